/*
 * Builds a daily profit-and-return history for a portfolio from trade or holding rows, reading
 * each ticker's price series through DataManager. CalculateReturns first merges every ticker's
 * daily P&L and portfolio values into one date-keyed summary and adds each ticker's snapshot
 * exposure to per-classification group totals. It then derives cumulative profit and compounded
 * return in date order and regresses daily returns on factor price returns. InputType decides both
 * how SetTrades parses raw rows and whether positions follow trades or stay fixed, so it should be
 * set first. SetFactors must come before CalculateReturns, because the factor step reads
 * m_Factors.Length.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using GarriRa;

namespace FenvaRo
{
	#region ReturnsCalculator
	/// <summary>
	/// All results are held in fields and filled by CalculateReturns; the Get methods and
	/// properties only read them, so they return null or zero until it has run with trades set.
	/// </summary>
	public class ReturnsCalculator
	{
		object m_App = null;
		DataManager m_DataManager = null;
		DataSourceDef m_PriceDataSource = null;
		DataSourceDef m_ClassificationDataSource = null;
		/// <summary>
		/// Trades mode rebuilds the position from dated trades on each price day; Holdings mode
		/// holds one fixed position per ticker.
		/// </summary>
		PortfolioDoctorInputType m_AnalysisType = PortfolioDoctorInputType.Trades;
		int m_PriceCol = -1;
		/// <summary>
		/// Passed as the Columns of the classification query, so each chosen column becomes one
		/// classification in m_Exposures.
		/// </summary>
		int[] m_ClassificationCols = null;
		/// <summary>
		/// Price rows dated before m_Start are read only to supply a previous price and create no
		/// summary; m_Snapshot picks the date whose exposure is recorded.
		/// </summary>
		DateTime m_Start = DateTime.Now;
		DateTime m_End = DateTime.Now;
		DateTime m_Snapshot = DateTime.Now;
		Trade[] m_Trades = null;
		/// <summary>
		/// Maps classification name to a SortedList of group name to net exposure, summed over all
		/// tickers in that group.
		/// </summary>
		Hashtable m_Exposures = null;
		string[] m_Factors = null;
		DateSummary[] m_Summary = null;
		/// <summary>
		/// Working map from date to DateSummary, used only while CalculateReturns runs; m_Summary
		/// keeps the same records as an array in ascending date order.
		/// </summary>
		SortedList m_DateSummaries = null;
		/// <summary>
		/// One row per m_Summary entry and one column per factor, so row i lines up with the return
		/// of summary i in the regression.
		/// </summary>
		double[,] m_FactorReturns = null;
		double m_FactorR2 = 0d;
		double[] m_Coefficients = null;
		/// <summary>
		/// Sum of the absolute traded quantities over all dates.
		/// </summary>
		double m_TotalVolume = 0d;

		public ReturnsCalculator(object app, DataManager dataManager, DataSourceDef priceDataSource, DataSourceDef sectorDataSource, int priceCol, int[] classificationCols, DateTime start, DateTime end, DateTime snapshot)
		{
			m_App = app;
			m_DataManager = dataManager;
			m_PriceDataSource = priceDataSource;
			m_ClassificationDataSource = sectorDataSource;
			m_PriceCol = priceCol;
			m_ClassificationCols = classificationCols;
			m_Start = start;
			m_End = end;
			m_Snapshot = snapshot;
		}

		/// <summary>
		/// Same as the other constructor but also stores the trades, so CalculateReturns can run
		/// without a SetTrades call.
		/// </summary>
		public ReturnsCalculator(Trade[] trades, object app, DataManager dataManager, DataSourceDef priceDataSource, DataSourceDef sectorDataSource, int priceCol, int[] classificationCols, DateTime start, DateTime end, DateTime snapshot)
		{
			m_Trades = trades;
			m_App = app;
			m_DataManager = dataManager;
			m_PriceDataSource = priceDataSource;
			m_ClassificationDataSource = sectorDataSource;
			m_PriceCol = priceCol;
			m_ClassificationCols = classificationCols;
			m_Start = start;
			m_End = end;
			m_Snapshot = snapshot;
		}

		/// <summary>
		/// Does nothing when no trades are set. Each ticker adds its figures into the shared date
		/// summaries, then one pass in date order derives cumulative values, and the factor
		/// regression runs last.
		/// </summary>
		public void CalculateReturns()
		{
			if (null != m_Trades)
			{
				m_DateSummaries = new SortedList();
				m_Exposures = new Hashtable();
				
				// Each distinct ticker is processed once, since AddToDateSummaries already handles
				// all of that ticker's trades.
				ArrayList tickers = new ArrayList();
				foreach (Trade t in m_Trades)
				{
					if (!tickers.Contains(t.Ticker))
					{
						AddToDateSummaries(t.Ticker);
						tickers.Add(t.Ticker);
					}
				}					
				
				// post-process (compute percentages, etc.)
				m_Summary = new DateSummary[m_DateSummaries.Count];
				int i = 0;
				// SortedList enumerates by ascending date key, which the cumulative fields need
				// because each builds on the entry before it.
				foreach (DictionaryEntry entry in m_DateSummaries)
				{
					m_Summary[i] = (DateSummary)m_DateSummaries[entry.Key];

					// Running total, e.g. daily profits 100, -40 and 25 give cumulative profits
					// 100, 60 and 85.
					m_Summary[i].CumProfit = (0 == i) ? m_Summary[i].Profit : (m_Summary[i-1].CumProfit + m_Summary[i].Profit);

					// The base is ending value, then starting value, then value traded, whichever
					// is first positive; if none is, Return stays at its default 0. E.g. profit
					// 125 on ending value 1650 gives 0.0758.
					if (m_Summary[i].EndingPortfolioValue > 0)
					{
						m_Summary[i].Return = m_Summary[i].Profit / m_Summary[i].EndingPortfolioValue;
					}
					else if (m_Summary[i].StartingPortfolioValue > 0)
					{
						m_Summary[i].Return = m_Summary[i].Profit / m_Summary[i].StartingPortfolioValue;
					}
					else if (m_Summary[i].ValueTraded > 0)
					{
						m_Summary[i].Return = m_Summary[i].Profit / m_Summary[i].ValueTraded;
					}
					
					// Daily returns compound, e.g. a cumulative 0.10 followed by a 0.05 day gives
					// 1.10 × 1.05 − 1 = 0.155.
					m_Summary[i].CumReturn = (0 == i) ? m_Summary[i].Return : ((1+m_Summary[i-1].CumReturn)*(1+m_Summary[i].Return) - 1);
					m_TotalVolume += m_Summary[i].Volume;
					i++;
				}
				// The map is no longer needed once m_Summary holds the records in order.
				m_DateSummaries = null;

				FactorAnalysis();
			}
		}

		/// <summary>
		/// Computes factor returns on the summary dates, then fits the portfolio's daily returns
		/// against them and keeps the coefficients and R².
		/// </summary>
		private void FactorAnalysis()
		{
			// compute factor returns
			CalcFactorReturns();
		
			// get date summary returns into an array
			double[] depReturns = GetReturns();
		
			// run regression on returns
			Regression r = new Regression();
			// Both series have one row per m_Summary entry, in the same order, so observations
			// match by date.
			r.Yvars = depReturns;
			r.Xvars = m_FactorReturns;
			r.RegressLeastSquares();
		
			m_Coefficients = r.Coef;
			m_FactorR2 = r.R2;
		}

		/// <summary>
		/// Walks one ticker's price rows from oldest to newest, adding its profit, portfolio values
		/// and traded volume into the shared summary for each date on or after m_Start, and finally
		/// records its exposure at the snapshot date.
		/// </summary>
		private void AddToDateSummaries(string ticker)
		{
			// get prices
			object[,] prices = GetPriceData(ticker);
			
			// store trades if analyzing by trade
			Trade[] tickerTrades = null;
			if (PortfolioDoctorInputType.Trades == m_AnalysisType)
			{
				tickerTrades = this.GetTrades(ticker);
			}
			
			// In Trades mode a ticker with no trades is skipped entirely, because GetTrades
			// returns null for it.
			if ((null != prices) && ((null != tickerTrades) || (PortfolioDoctorInputType.Holdings == m_AnalysisType)))
			{
				// determine initial position (for prices input)
				double position = 0d;
				if (PortfolioDoctorInputType.Holdings == m_AnalysisType)
				{
					// Holdings mode sums every row's quantity for the ticker and keeps that
					// position for all dates.
					position = GetConstantPosition(ticker);
				}
				
				// MinValue makes the first in-range row in Trades mode go through UpdateSummary;
				// after that only rows reaching the next trade date do.
				DateTime nextTrade = DateTime.MinValue;
				// Tracks the latest price date not after m_Snapshot; stays at year 1 when no
				// in-range date qualifies, and exposure then stays 0.
				DateTime lastSnapshot = new DateTime(1, 1, 1);
				double lastExposure = 0;

				for (int i = 0; i < prices.GetLength(0); ++i)
				{
					// Rows whose date or price cell has another type, such as a missing value, are
					// skipped.
					if ((prices[i, 0].GetType() == typeof(System.DateTime)) && (prices[i, 1].GetType() == typeof(double)))
					{
						// get current date/price
						DateTime currDate = (DateTime)prices[i,0];
						double price = (double)prices[i,1];
					
						// evaluate dates after start
						if (currDate >= m_Start)
						{
							// create summary record for date
							DateSummary summary = null;
							// Other tickers may already have created this date's record; each
							// ticker adds to the same totals.
							if (m_DateSummaries.Contains(currDate))
							{
								summary = (DateSummary)m_DateSummaries[currDate];
							}
							else
							{
								summary = new DateSummary();
								summary.Date = currDate;
								m_DateSummaries.Add(currDate, summary);
							}
							
							// determine previous price
							double prevPrice = price;
							// With no usable previous price, prevPrice equals price, so the
							// carried position earns nothing that day.
							if ((i > 0) && (prices[i-1, 1].GetType() == typeof(double)))
							{
								prevPrice = (double)prices[i-1, 1];
							}
							
							// Between trade dates the position is unchanged, so the cheaper else
							// branch just marks it to market.
							if ((currDate >= nextTrade) && (PortfolioDoctorInputType.Trades == m_AnalysisType))
							{
								// Trades are credited in the window after the previous price date
								// up to the current one, and on the first price row every trade up
								// to it. Trades dated on non-price days, such as weekends, are
								// therefore picked up on the next price day.
								DateTime lastPriceDate = DateTime.MinValue;
								if ((i > 0) && (prices[i-1,0].GetType() == typeof(DateTime)))
								{
									lastPriceDate = (DateTime)prices[i-1,0];
								}
								// calculate P&L, positions, trades
								this.UpdateSummary(summary, tickerTrades, lastPriceDate, currDate, prevPrice, price, position, out position, out nextTrade);
							}
							else
							{
								// scale factor profit by shares held
								summary.Profit += position * (price - prevPrice);
								summary.StartingPortfolioValue += (Math.Abs(position) * prevPrice);
								summary.EndingPortfolioValue += (Math.Abs(position) * price);
							}
							
							// determine exposure for snapshot
							if ((currDate <= m_Snapshot) && (currDate > lastSnapshot)) // first before date
							{
								// Rows arrive in date order, so this ends on the latest qualifying
								// date, and exposure is position × price there.
								lastSnapshot = currDate;
								lastExposure = position * price;
							}
						}
					}
				}
				
				// update snapshot
				AddToSnapshot(ticker, lastSnapshot, lastExposure);
			}
		}

		/// <summary>
		/// Trades dated in (startDate, currDate] earn price − trade price on their quantity, and
		/// the incoming position earns the day's move. E.g. incoming 100, prices 10→11 and a buy of
		/// 50 at 10.5 give profit 100 + 25 = 125, volume 50, value traded 525 and starting value
		/// 1000; if all trades to date total 150, ending value is 1650. The new position and the
		/// earliest later trade date go back through the out parameters.
		/// </summary>
		private void UpdateSummary(DateSummary summary, Trade[] trades, DateTime startDate, DateTime currDate, double prevPrice, double price, double incomingPosition, out double position, out DateTime nextTrade)
		{
			// store new summary details
			double tradePnl = 0d;
			
			double activity = 0d;
			// Stays MaxValue when no later trade exists, so no later row calls this method again
			// for the ticker.
			DateTime nt = DateTime.MaxValue; // next date to check
			double newPosition = 0d;
			
			// evaluate trades separately
			foreach (Trade t in trades)
			{
				// The lower bound is exclusive, so a trade dated on the previous price date was
				// already credited in that day's window.
				if ((t.Date > startDate) && (t.Date <= currDate))
				{
					tradePnl += (t.Quantity * (price - t.Price));
					activity += t.Quantity;
					
                    summary.Volume += Math.Abs(t.Quantity);
                    summary.ValueTraded += Math.Abs(t.Quantity) * t.Price;
				}
				else if ((t.Date > currDate) && (t.Date < nt))
				{
					nt = t.Date;
				}
				
				// The position is rebuilt from every trade up to currDate, not only those in the
				// window, so it is correct even where earlier trades fell outside any window.
				if (t.Date <= currDate)
				{
					newPosition += t.Quantity;
				}
			}
			
			// record profit
			summary.Profit += ((incomingPosition * (price - prevPrice)) + tradePnl);

			// record position change P&L - deposit base however is trade adjusted
			{
				// Absolute values make long and short holdings both add to the value bases.
				summary.StartingPortfolioValue += Math.Abs(incomingPosition) * prevPrice;
					summary.EndingPortfolioValue += Math.Abs(newPosition) * price;
			}
			
			// set new position and next trade date
			position = newPosition;
			nextTrade = nt;
		}

		/// <summary>
		/// Adds a ticker's exposure to the running total of each group the ticker belongs to, for
		/// every classification column that has a value.
		/// </summary>
		private void AddToSnapshot(string ticker, DateTime dt, double exposure)
		{
			// get classifications
			object[,] classifications = this.GetClassificationData(ticker);
			
			// The query asks for headers, so row 0 holds classification names and row 1 the
			// ticker's groups; fewer than two rows means no data.
			if ((0 < classifications.GetLength(1)) && (2 <= classifications.GetLength(0)))
			{
				// store classification contributions to return
				for (int col = 0; col < classifications.GetLength(1); ++col)
				{	
					// Only string group values are counted; any other cell type leaves that
					// classification untouched for this ticker.
					if (typeof(string) == classifications[1, col].GetType())
					{
						// store
						string classification = (string)classifications[0, col];
						string group = (string)classifications[1, col];
						
						double curExp = 0d;
						
						SortedList groups = null;
						if (m_Exposures.Contains(classification))
						{
							groups = (SortedList)m_Exposures[classification];
						}
						else
						{
							groups = new SortedList();
						}
						
						if (groups.Contains(group))
						{
							curExp = (double)groups[group];
						}
						curExp += exposure;
						
						// Writing back into m_Exposures is needed because a newly created list is
						// not stored anywhere else.
						groups[group] = curExp;
						m_Exposures[classification] = groups;
					}
				}
			}
		}

		/// <summary>
		/// Net quantity over all rows for the ticker, e.g. rows of 100 and −30 give 70.
		/// </summary>
		private double GetConstantPosition(string ticker)
		{
			double position = 0;
			
			if (null != m_Trades)
			{
				foreach (Trade t in m_Trades)
				{
					if (t.Ticker == ticker)
					{
						position += t.Quantity;
					}
				}
			}
			
			return position;
		}

		/// <summary>
		/// Also used for factor names in CalcFactorReturns, so a factor is read as a ticker from
		/// the same price source.
		/// </summary>
		private object[,] GetPriceData(string ticker)
		{
			// [date, price] rows in date order up to the end date, with the rows before the start
			// date so that the first day has a previous price.
			return m_DataManager.GetData(m_PriceDataSource, ticker, new int[] { m_PriceDataSource.DateCol, m_PriceCol }, new DateTime(1900, 1, 1), m_End, false, true);
		}

		/// <summary>
		/// calculates factor returns for all factors
		/// </summary>
		private void CalcFactorReturns()
		{
			// Every cell starts at 0, which stays as the return for dates a factor has no matching
			// price for.
			m_FactorReturns = new double[m_Summary.Length, m_Factors.Length];
			
			// get factor return series for each
			for (int factor = 0; factor < m_Factors.Length; ++factor)
			{
				object[,] data = this.GetPriceData(m_Factors[factor]);
				CreateFactorReturnSeries(factor, data);
			}
		}

		/// <summary>
		/// Returns null when there are no summary dates; otherwise the daily returns in m_Summary
		/// order.
		/// </summary>
		private double[] GetReturns()
		{
			double[] ret = null;
			if (m_Summary.Length > 0)
			{
				ret = new double[m_Summary.Length];
				
				int i = 0;
				foreach (DateSummary summary in m_Summary)
				{
					ret[i] = summary.Return;
					i++;
				}
			}
			
			return ret;
		}

		/// <summary>
		/// creates factor return series based on date summary
		/// </summary>
		/// <param name="index">index of output factor return series</param>
		/// <param name="data">factor data</param>
		private void CreateFactorReturnSeries(int index, object[,] data)
		{
			int i = 0;
			foreach (DateSummary sum in m_Summary)
			{		
				// determine return from prices
				double ret = 0.0;
				// Linear scan for the row matching the summary date; the row before it supplies
				// the previous price.
				for (int j = 0; j < data.GetLength(0); ++j)
				{
					// ensure data type
					if (data[j, 0].GetType() == typeof(DateTime))
					{
						DateTime curDate = (DateTime)data[j, 0];
						if ((curDate == sum.Date) && (j > 0) && (data[j, 1].GetType() == typeof(double)) && (data[j-1, 1].GetType() == typeof(double)))
						{
							double cur = (double)data[j, 1];
							double prev = (double)data[j-1, 1];
							// A zero previous price leaves that date's return at 0 instead of
							// dividing by zero.
							if (0d == prev)
							{
								break; // exit loop
							}
							// E.g. prices 200 then 202 give 202 / 200 − 1 = 0.01.
							ret = (cur / prev) - 1.0;
							break;
						}
					}
				}
				m_FactorReturns[i, index] = ret;
				i++;
			}
		}

		/// <summary>
		/// Returns null for an empty ticker; otherwise a static query for the ticker's chosen
		/// classification columns with a header row.
		/// </summary>
		private object[,] GetClassificationData(string ticker)
		{
			object[,] cData = null;
			
			if (ticker != "")
			{
				cData = m_DataManager.ExecuteQuery(new QueryDef[]
			                                   	{
			                                   	new QueryDef(){
					ReadType = ReadType.Static,
					Source = m_ClassificationDataSource.Name,
					Tickers = new string[] {ticker},
					Recent = false,
					Columns = m_ClassificationCols,
					Headers = true
				}
			                                   });
			}
			
			return cData;
		}

		/// <summary>
		/// Returns null rather than an empty array when the ticker has no trades, which
		/// AddToDateSummaries treats as nothing to process.
		/// </summary>
		private Trade[] GetTrades(string ticker)
		{
			ArrayList trades = new ArrayList();
			foreach (Trade t in m_Trades)
			{
				if (t.Ticker == ticker)
				{
					trades.Add(t);
				}
			}
			
			Trade[] r = null;
			if (trades.Count > 0)
			{
				r = (Trade[])trades.ToArray(typeof(Trade));
			}
			
			return r;
		}

		/// <summary>
		/// Builds a date-to-DatePrice list keeping the first valid row per date, and as a side
		/// effect adds an empty DateSummary for each new date, so m_DateSummaries must already
		/// exist.
		/// </summary>
		private SortedList ConvertToDatePrices(object[,] o)
		{
			SortedList datePrices = new SortedList();
			
			for (int i = 0; i < o.GetLength(0); ++i)
			{	
				if ((o[i, 0].GetType() == typeof(System.DateTime)) && (o[i, 1].GetType() == typeof(Double)))
				{
					DatePrice dp = new DatePrice();
					dp.Date = (DateTime)o[i, 0];
					dp.Price = (double)o[i, 1];
					
					if (!datePrices.Contains(dp.Date))
					{
						datePrices.Add(dp.Date, dp);
						
						// create date summary if necessary
						if (!m_DateSummaries.Contains(dp.Date))
						{
							DateSummary ds = new DateSummary();
							ds.Date = dp.Date;
							m_DateSummaries.Add(ds.Date, ds);
						}
					}
				}
			}
			
			return datePrices;
		}

		/// <summary>
		/// Leaves m_Trades unchanged when the array is null or has too few columns for the current
		/// InputType.
		/// </summary>
		public void SetTrades(object[,] trades)
		{
			// Rows need four columns in trades mode, whose layout is date, ticker, quantity, price,
			// and two in shares mode: ticker, quantity.
			if ((null != trades) && ((PortfolioDoctorInputType.Trades == m_AnalysisType ? 4 : 2) <= trades.GetLength(1)))
			{
				ArrayList tl = new ArrayList();
				
				// create trade objects
				for (int i = 0; i < trades.GetLength(0); ++i)
				{
					Trade t = new Trade();
					
					// verify inputs
					string ticker = "";
					double qty = 0;
					double price = 0;
					bool goodDate = true;
					DateTime d;
					// Holdings rows carry no date or price, so the date defaults to year 1 and the
					// price to 0 and both count as valid.
					if (PortfolioDoctorInputType.Trades == m_AnalysisType)
					{
						goodDate = DateTime.TryParse(trades[i, 0].ToString(), out d);
					}
					else
					{
						d = new DateTime(1, 1, 1);
					}
					bool goodTicker = false;
					if (PortfolioDoctorInputType.Trades == m_AnalysisType)
					{
						goodTicker = (trades[i, 1].ToString() != "");
						ticker = trades[i, 1].ToString();
					}
					else
					{
						goodTicker = (trades[i, 0].ToString() != "");
						ticker = trades[i, 0].ToString();
					}
					bool goodQty = false;
					if (PortfolioDoctorInputType.Trades == m_AnalysisType)
					{
						goodQty = double.TryParse(trades[i, 2].ToString(), out qty);
					}
					else
					{
						goodQty = double.TryParse(trades[i, 1].ToString(), out qty);
					}
					bool goodPrice = true;
					if (PortfolioDoctorInputType.Trades == m_AnalysisType)
					{
						goodPrice = double.TryParse(trades[i, 3].ToString(), out price);
					}
					
					// A row failing any check is dropped silently, so m_Trades may hold fewer
					// entries than the input rows.
					if (goodDate && goodTicker && goodQty && goodPrice)
					{
						t.Date = d;
						t.Ticker = ticker;
						t.Quantity = qty;
						t.Price = price;
						// The sign of the quantity sets the side: negative means short.
						t.Side = ((t.Quantity < 0)?Side.Short:Side.Long);
						tl.Add(t);
					}
				}
				
				// store trades
				Trade[] tr = (Trade[])tl.ToArray(typeof(Trade));
				m_Trades = tr;		
			}
		}

		/// <summary>
		/// Stores the array as given, with no filtering or validation.
		/// </summary>
		public void SetTrades(Trade[] trades)
		{
			m_Trades = trades;
		}

		public void SetFactors(string[] factors)
		{
			m_Factors = factors;
		}

		#region Result Outputs
		public DateSummary[] GetSummary()
		{
			return m_Summary;
		}

		public int GetNumTrades()
		{
			if (m_Trades != null)
			{
				return m_Trades.Length;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Cumulative returns as percentages, e.g. 0.155 becomes 15.5.
		/// </summary>
		public double[] GetCumReturn()
		{
			double[] ret = null;
			
			if (m_Summary != null)
			{
				ret = new double[m_Summary.Length];
				for (int i = 0; i < m_Summary.Length; ++i)
				{
					ret[i] = m_Summary[i].CumReturn * 100;
				}
			}
			
			return ret;
		}

		public double[] GetCumProfit()
		{
			double[] ret = null;
			
			if (m_Summary != null)
			{
				ret = new double[m_Summary.Length];
				for (int i = 0; i < m_Summary.Length; ++i)
				{
					ret[i] = m_Summary[i].CumProfit;
				}
			}
			
			return ret;
		}

		/// <summary>
		/// Final cumulative return as a fraction rounded to four places, e.g. 0.154987 becomes
		/// 0.155.
		/// </summary>
		public double GetTotalReturn()
		{
			double tret = 0;
			
			if ((m_Summary != null) && (m_Summary.Length > 0))
			{
				tret = Math.Round(m_Summary[m_Summary.Length-1].CumReturn, 4);
			}
			
			return tret;
		}

		public double GetTotalProfit()
		{
			double tprof = 0;
			
			if ((m_Summary != null) && (m_Summary.Length > 0))
			{
				tprof = Math.Round(m_Summary[m_Summary.Length-1].CumProfit, 2);
			}
			
			return tprof;
		}

		/// <summary>
		/// Returns 0 until m_Summary has been built.
		/// </summary>
		public double GetTotalVolume()
		{
			double tvol = 0;
			
			if (m_Summary != null)
			{
				tvol = Math.Round(m_TotalVolume, 5);
			}
			
			return tvol;
		}

		public DateTime[] GetDates()
		{
			DateTime[] dates = null;
			
			if (null != m_Summary)
			{
				dates = new DateTime[m_Summary.Length];
				for (int i = 0; i < m_Summary.Length; ++i)
				{
					dates[i] = m_Summary[i].Date;
				}
			}
			
			return dates;
		}

		/// <summary>
		/// Returns one Exposure per group with nonzero net total, in the SortedList's group-name
		/// order; an unknown classification gives an empty array, not null.
		/// </summary>
		public Exposure[] GetExposures(string classification)
		{
			ArrayList exps = new ArrayList();

			if ((m_Exposures != null) && m_Exposures.Contains(classification))
			{
				SortedList c = (SortedList)m_Exposures[classification];
				foreach (string group in c.Keys)
				{
					double net = (double)c[group];
					if (net != 0)
					{
						Exposure ex = new Exposure();
						ex.Group = group;
						ex.Net = net;
						ex.Gross = Math.Abs(net);
						exps.Add(ex);
					}
				}
			}

			return (Exposure[])exps.ToArray(typeof(Exposure));			
		}

		/// <summary>
		/// Order follows Hashtable enumeration, which is not sorted.
		/// </summary>
		public string[] GetExposureClassifications()
		{
			string[] c = null;
			if (null != m_Exposures)
			{
				int i = 0;
				c = new string[m_Exposures.Count];
				foreach (string cl in m_Exposures.Keys)
				{
					c[i] = cl;
					++i;
				}	
			}
			return c;
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Set before SetTrades(object[,]) and CalculateReturns, since both read it to choose
		/// layout and position handling.
		/// </summary>
		public PortfolioDoctorInputType InputType
		{
			get
			{
				return m_AnalysisType;
			}
			set
			{
				m_AnalysisType = value;
			}
		}

		/// <summary>
		/// Regression coefficients as produced by Regression for the factor columns in m_Factors
		/// order.
		/// </summary>
		public double[] Coefficients
		{
			get
			{
				return m_Coefficients;
			}
		}

		public double R2
		{
			get
			{
				return m_FactorR2;
			}
		}
		#endregion
	}
	
	/// <summary>
	/// Net is the summed signed exposure of one group; Gross is its absolute value, set by
	/// GetExposures.
	/// </summary>
	public class Exposure {
		string m_Group = "";
		private double m_Net = 0;
		private double m_Gross = 0;
		
		#region Properties
		public string Group
		{
			get {return m_Group;}
			set {m_Group = value;}
		}
		
		public double Net
		{
			get {return m_Net;}
			set {m_Net = value;}
		}
		
		public double Gross
		{
			get {return m_Gross;}
			set {m_Gross = value;}
		}
		#endregion
	}

	/// <summary>
	/// Quantity is signed, with negative values for sales or shorts; Date and Price are only filled
	/// in Trades mode.
	/// </summary>
	public class Trade {
		string m_Ticker = "";
		DateTime m_Date;
		Side m_Side = Side.Long;
		double m_Quantity = 0;
		double m_Price = 0;
		
		#region Properties
		public string Ticker
		{
			get {return m_Ticker;}
			set {m_Ticker = value;}
		}
		
		public DateTime Date
		{
			get {return m_Date;}
			set {m_Date = value;}
		}
		
		public Side Side
		{
			get {return m_Side;}
			set {m_Side = value;}
		}
		
		public double Quantity
		{
			get {return m_Quantity;}
			set {m_Quantity = value;}
		}
		
		public double Price
		{
			get {return m_Price;}
			set {m_Price = value;}
		}
		#endregion
	}

	public class DatePrice {
		private DateTime m_Date;
		private double m_Price;
		
		public DateTime Date
		{
			get {return m_Date;}
			set {m_Date = value;}
		}
		
		public double Price
		{
			get {return m_Price;}
			set {m_Price = value;}
		}
	}

	public class DatePosition {
		private DateTime m_Date;
		private double m_Position;
		
		public DateTime Date
		{
			get {return m_Date;}
			set {m_Date = value;}
		}
		
		public double Position
		{
			get {return m_Position;}
			set {m_Position = value;}
		}
	}

	/// <summary>
	/// One record per price date, shared by all tickers: value, profit and volume fields are totals
	/// over tickers, and the return and cumulative fields are set after all tickers are added.
	/// </summary>
	public class DateSummary {
		private DateTime m_Date;
		private double m_StartingPortfolioValue = 0;
		private double m_CapitalContribution = 0;
		private double m_EndingPortfolioValue = 0;
		private double m_Volume = 0;
		private double m_ValueTraded = 0;
		private double m_Profit = 0;
		private double m_CumProfit = 0;
		private double m_Return = 0;
		private double m_CumReturn = 0;
		
		#region Properties
		public DateTime Date
		{
			get {return m_Date;}
			set {m_Date = value;}
		}
		
		public double StartingPortfolioValue
		{
			get {return m_StartingPortfolioValue;}
			set {m_StartingPortfolioValue = value;}
		}
		
		public double CapitalContribution
		{
			get {return m_CapitalContribution;}
			set {m_CapitalContribution = value;}
		}
		
		public double EndingPortfolioValue
		{
			get {return m_EndingPortfolioValue;}
			set {m_EndingPortfolioValue = value;}
		}
		
		public double Profit
		{
			get {return m_Profit;}
			set {m_Profit = value;}
		}		
		
		public double CumProfit
		{
			get {return m_CumProfit;}
			set {m_CumProfit = value;}
		}
		
		public double Volume
		{
			get {return m_Volume;}
			set {m_Volume = value;}
		}		
		
		public double ValueTraded
		{
			get {return m_ValueTraded;}
			set {m_ValueTraded = value;}
		}
		
		public double Return
		{
			get {return m_Return;}
			set {m_Return = value;}
		}
		
		public double CumReturn
		{
			get {return m_CumReturn;}
			set {m_CumReturn = value;}
		}
		#endregion
	}

	/// <summary>
	/// Describes one data source: its files or table, column names and positions, and load schedule
	/// settings.
	/// </summary>
	public class DataSourceDef
	{
		private int m_DataRow;
		private string[] m_Files = null;
		private string m_Name = "";
		private string m_TableName = "";
		private string[] m_Columns = null;
		private string m_Separator = ",";
		private int m_DateCol = -1;
		private int m_TickerCol = -1;
		private int m_Wait = 0;
		private bool m_IsNative = false;
		private bool m_IsHTML = false;
		private DataSourceDefaultType m_Default;
		private DateTime m_StartDate;
		private bool m_LoadOnDemand = false;
		private Frequency m_Frequency;
		private int m_LoadHour = 16;	// 24 hr
		private int m_LoadMinute = 0;
		
		// for weekly/monthly scheduling
		private int m_LoadDay = 1;
		
		#region Constructors
		public DataSourceDef() { }
		
		public DataSourceDef(string name)
		{
			m_Name = name;
			// Table name is the name with spaces replaced by underscores, e.g. "Daily Prices"
			// becomes "Daily_Prices".
			m_TableName = name.Replace(" ", "_");
		}
		#endregion
		
		/// <summary>
		/// Maps column indices to names; an index past the end of Columns leaves that entry null.
		/// </summary>
		public string[] GetColumns(int[] columns)
		{
			string[] cols = null;
			
			if (null != columns)
			{
				cols = new string[columns.Length];
				for (int i = 0; i < columns.Length; ++i)
				{
					if (columns[i] < m_Columns.Length)
					{
						cols[i] = m_Columns[columns[i]];
					}
				}
			}
			return cols;
		}

		#region Properties
		public string Name {
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
				m_TableName = m_Name.Replace(" ", "_");
			}
		}

		public string TableName 
		{
			get
			{
				return m_TableName;
			}
		}

		public int DataRow {
			get
			{
				return m_DataRow;
			}
			set
			{
				m_DataRow = value;
			}
		}
		
		public string[] Columns {
			get
			{
				return m_Columns;
			}
			set
			{
				m_Columns = value;
			}
		}
		
		public string[] Files {
			get
			{
				return m_Files;
			}
			set
			{
				m_Files = value;
			}
		}
		
		public string Separator {
			get
			{
				return m_Separator;
			}
			set
			{
				m_Separator = value;
			}
		}
		
		public int DateCol {
			get
			{
				return m_DateCol;
			}
			set
			{
				m_DateCol = value;
			}
		}
		
		public int TickerCol {
			get
			{
				return m_TickerCol;
			}
			set
			{
				m_TickerCol = value;
			}
		}
		
		public DataSourceDefaultType Default {
			get
			{
				return m_Default;
			}
			set
			{
				m_Default = value;
			}
		}
		
		public bool IsNative {
			get
			{
				return m_IsNative;
			}
			set
			{
				m_IsNative = value;
			}
		}
		
		public bool IsHTML {
			get
			{
				return m_IsHTML;
			}
			set
			{
				m_IsHTML = value;
			}
		}
		
		public int Wait {
			get
			{
				return m_Wait;
			}
			set
			{
				m_Wait = value;
			}
		}
		
		public DateTime StartDate {
			get
			{
				return m_StartDate;
			}
			set
			{
				m_StartDate = value;
			}
		}
		
		public bool LoadOnDemand {
			get
			{
				return m_LoadOnDemand;
			}
			set
			{
				m_LoadOnDemand = value;
			}
		}

		public Frequency LoadFrequency {
			get
			{
				return m_Frequency;
			}
			set
			{
				m_Frequency = value;
			}
		}

		public int LoadHour {
			get
			{
				return m_LoadHour;
			}
			set
			{
				m_LoadHour = value;
			}
		}

		public int LoadMinute {
			get
			{
				return m_LoadMinute;
			}
			set
			{
				m_LoadMinute = value;
			}
		}
		
		public int LoadDay {
			get
			{
				return m_LoadDay;
			}
			set
			{
				m_LoadDay = value;
			}
		}
		#endregion

		/// <summary>
		/// Get column locations based on specified columns
		/// </summary>
		/// <param name="columns">specified columns</param>
		/// <returns>array of column locations</returns>
		public int[] GetColumnLocs(string[] columns)
		{
			// Returns, for each requested name, its first position in Columns or −1, e.g. Columns
			// {"Date","Close"} and request {"Close","Volume"} give {1, −1}.
			int[] colLocs = new int[columns.Length];
			string[] columnList = Columns;
			
			int x = 0;
			// Any exception during lookup is swallowed, so names not yet matched, or all of them
			// when Columns is null, keep −1.
			try
			{
				// init
				for (int i = 0; i < colLocs.Length; ++i)
				{
					colLocs[i] = -1;
				}
				
				// lookup locations
				foreach (string q in columns)
				{
					int j = 0;
					foreach (string cn in columnList)
					{
						if (cn == q)
						{
							colLocs[x] = j;
							break;
						}
						++j;
					}
					++x;
				}
			}
			catch
			{
			}
			
			return colLocs;
		}
	}
	#endregion 
}
