/*
 * Tests the data layer and the portfolio maths directly, without forms: DataManager loading web
 * and custom sources, answering GetData and ExecuteQuery, stopping loads and loading on demand,
 * plus Database batches, ReturnsCalculator and Metric. Most tests build their data through the
 * Support helpers LoadedManager, CustomSource and StartServer. They then compare what comes back
 * with the price CSVs under the test's data folder, which Close reads. A manager made with new
 * DataManager() works on the database in the user's Personal folder, so a test that changes stored
 * settings puts them back in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using FenvaRo;
using Xunit;

namespace Jalnerio.Tests
{
    public class FenvaRoTests
    {
        /// <summary>
        /// Returns the close a test expects for a ticker on a date. It takes the fifth comma field,
        /// parsed with the invariant culture, of the first line of
        /// data/Yahoo_Price_Data/&lt;ticker&gt;.csv under the base directory that starts with the
        /// date text. A date with no line, such as a weekend, throws ArgumentException carrying
        /// that date, so a wrong date fails at once.
        /// </summary>
        internal static double Close(string ticker, string date)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "Yahoo_Price_Data", ticker + ".csv")))
                if (line.StartsWith(date))
                    return double.Parse(line.Split(',')[4], System.Globalization.CultureInfo.InvariantCulture);
            throw new ArgumentException(date);
        }

        [Fact]
        public void LoadingAWebSourceStoresTheTickersRowsOnce()
        {
            // IBM goes through LoadedManager and is then loaded once more here, so the count below
            // checks that a repeat load adds no duplicate rows.
            DataManager manager = Support.LoadedManager("IBM");
            DataSourceDef source = manager.GetDataSource("Yahoo Price Data");
            manager.LoadData(null, new string[] { "Yahoo Price Data" }, new string[] { "IBM" }, false, true, true, false);

            object[,] rows = manager.GetData(source, "IBM", new DateTime(2009, 1, 1), new DateTime(2009, 12, 31), false, false);
            // One row per data line of the CSV, header line excluded. This holds only while every
            // line of IBM.csv falls in 2009, because the query asks for that year alone.
            Assert.Equal(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "Yahoo_Price_Data", "IBM.csv")).Length - 1, rows.GetLength(0));
            Assert.Equal(new DateTime(2009, 1, 2), rows[0, 0]);
            // A stored row puts the date in column 0 and the ticker in column 1 ahead of the
            // file's values, so the close in CSV field 4 comes back in column 5.
            Assert.Equal("IBM", rows[0, 1]);
            Assert.Equal(Close("IBM", "2009-01-02"), rows[0, 5]);
        }

        [Fact]
        public void AWebSourceWithoutTheTickersFileStoresNothing()
        {
            DataManager manager = Support.LoadedManager("NOSUCH");
            // NOSUCH has no CSV. The query spans 1900 to today so that a row stored under any date
            // would be counted.
            object[,] rows = manager.GetData(manager.GetDataSource("Yahoo Price Data"), "NOSUCH", new DateTime(1900, 1, 1), DateTime.Today, false, false);
            Assert.Equal(0, rows.GetLength(0));
        }

        [Fact]
        public void AQueryOnALoadOnDemandSourceFetchesTheTickerFirst()
        {
            // The dividend rows are fetched over HTTP during the query, so the server is started
            // first.
            Support.StartServer();
            DataManager manager = new DataManager();
            DataSourceDef source = manager.GetDataSource("Yahoo Dividend Data");
            // Clearing the table makes ShouldUpdate report JNJ as due, which is the state the
            // query must act on.
            manager.DeleteAllDataFromSource(source.TableName);
            Assert.True(manager.ShouldUpdate(source, "JNJ"));

            QueryDef query = new QueryDef();
            query.Source = source.Name;
            query.Tickers = new string[] { "JNJ" };
            query.Columns = new int[] { 0, 2 };
            query.Start = new DateTime(2009, 1, 1);
            query.End = new DateTime(2009, 6, 30);
            // ExecuteQuery must load JNJ by itself before answering. Only columns 0 and 2 are
            // asked for, so each row holds the date and one value.
            object[,] result = manager.ExecuteQuery(new QueryDef[] { query });

            // Two rows for January to June 2009, the second being the 2009-05-22 dividend of 0.49.
            // ShouldUpdate turning false shows that the fetch was recorded.
            Assert.Equal(2, result.GetLength(0));
            Assert.Equal(new DateTime(2009, 5, 22), result[1, 0]);
            Assert.Equal(0.49, result[1, 1]);
            Assert.False(manager.ShouldUpdate(source, "JNJ"));
        }

        [Fact]
        public void ACustomSourceWithoutADateColumnLoadsOneRowPerTicker()
        {
            DataManager manager = new DataManager();
            // -1 is passed where the dated sources below pass 0, and the file holds a header line
            // and then one line each for IBM and GE.
            DataSourceDef source = Support.CustomSource(manager, "Ticker,Sector", -1, "Ticker,Sector", "IBM,Technology", "GE,Industrial");
            // Loaded twice on purpose. With its fourth argument true, GetData also returns the
            // column-name row, so GE's expected two rows are that row plus one data row; a
            // duplicate from the second load would make three.
            manager.LoadData(null, new string[] { source.Name }, new string[] { "" }, false, true, true, false);
            manager.LoadData(null, new string[] { source.Name }, new string[] { "" }, false, true, true, false);

            object[,] rows = manager.GetData(source, "GE", new int[] { 0, 1 }, true, false);
            Assert.Equal(2, rows.GetLength(0));
            Assert.Equal("Sector", rows[0, 1]);
            Assert.Equal("Industrial", rows[1, 1]);
        }

        /// <summary>
        /// Calls StopDataLoad at the first progress report it receives, so the load is stopped
        /// early in its first ticker.
        /// </summary>
        class StopAtFirstTicker : IProgressForm
        {
            public DataManager Manager;
            public void UpdateProgress(int progress) { Manager.StopDataLoad(); }
            public void DownloadComplete() { }
            public void DownloadAborted() { }
        }

        [Fact]
        public void StopEndsTheWholeLoad()
        {
            Support.StartServer();
            DataManager manager = new DataManager();
            DataSourceDef custom = Support.CustomSource(manager, "Ticker,Sector", -1, "Ticker,Sector", "IBM,Technology");
            // Two sources and two tickers are queued, with the custom source second. Its zero IBM
            // rows show that the stop ended the rest of the load, not only the source in hand.
            manager.LoadData(new StopAtFirstTicker { Manager = manager }, new string[] { "Yahoo Price Data", custom.Name }, new string[] { "IBM", "GE" }, false, true, true, false);
            Assert.Equal(0, manager.GetData(custom, "IBM", new int[] { 1 }, false, false).GetLength(0));

            // a load on demand after the stop still loads
            DataSourceDef dividends = manager.GetDataSource("Yahoo Dividend Data");
            // A new load on demand after StopDataLoad still returns rows, so the stop does not
            // carry over to later loads.
            manager.DeleteAllDataFromSource(dividends.TableName);
            Assert.Equal(4, manager.GetData(dividends, "JNJ", new int[] { 0, 2 }, false, true).GetLength(0));
        }

        /// <summary>
        /// Sets Done when the load reports DownloadComplete, which lets the test wait for a load
        /// that runs on after LoadData returns.
        /// </summary>
        class Finished : IProgressForm
        {
            public ManualResetEvent Done = new ManualResetEvent(false);
            public void UpdateProgress(int progress) { }
            public void DownloadComplete() { Done.Set(); }
            public void DownloadAborted() { }
        }

        [Fact]
        public void ALoadOnDemandWaitsForABackgroundLoad()
        {
            Support.StartServer();
            DataManager manager = new DataManager();
            DataSourceDef prices = manager.GetDataSource("Yahoo Price Data"), dividends = manager.GetDataSource("Yahoo Dividend Data");
            manager.DeleteAllDataFromSource(prices.TableName);
            manager.DeleteAllDataFromSource(dividends.TableName);
            // Wait is saved through UpdateSettings into the database that later DataManagers read,
            // which is why finally puts 0 back and saves it again.
            prices.Wait = 1;
            manager.UpdateSettings(prices);
            try
            {
                Finished loader = new Finished();
                // The last argument is true here, unlike in the other LoadData calls. The test
                // then waits on Done, so the load of IBM and GE is expected to run on after
                // LoadData returns.
                manager.LoadData(loader, new string[] { prices.Name }, new string[] { "IBM", "GE" }, false, true, true, true);
                // The JNJ dividend load on demand is asked for while the price load may still be
                // running, and it must still return its rows. Done is then awaited for up to 10
                // seconds before GE's price rows are checked.
                Assert.Equal(4, manager.GetData(dividends, "JNJ", new int[] { 0, 2 }, false, true).GetLength(0));
                Assert.True(loader.Done.WaitOne(10000));
                Assert.True(manager.GetData(prices, "GE", new int[] { 0 }, false, false).GetLength(0) > 200);
            }
            finally
            {
                prices.Wait = 0;
                manager.UpdateSettings(prices);
            }
        }

        [Fact]
        public void AdditionalReturnsForDatesBeforeTheFirstRowAndANoneColumn()
        {
            DataManager manager = new DataManager();
            // The date is in column 0, and ACME closes at 10 on 2009-01-05 and at 11 on
            // 2009-01-06.
            DataSourceDef source = Support.CustomSource(manager, "Date,Ticker,Close", 0, "Date,Ticker,Close", "2009-01-05,ACME,10", "2009-01-06,ACME,11");
            manager.LoadData(null, new string[] { source.Name }, new string[] { "" }, false, true, true, false);
            // first asks for ACME's date and close on three fixed dates, plus a return on Close.
            // second uses the same source with only column 2 and an additional column of (none).
            QueryDef first = new QueryDef(), second = new QueryDef();
            first.Source = second.Source = source.Name;
            first.Tickers = new string[] { "ACME" };
            first.Columns = new int[] { 0, 2 };
            second.Columns = new int[] { 2 };
            first.Start = second.Start = new DateTime(2009, 1, 1);
            first.End = second.End = new DateTime(2009, 1, 31);
            first.Dates = new DateTime[] { new DateTime(2009, 1, 2), new DateTime(2009, 1, 5), new DateTime(2009, 1, 6) };
            first.AdditionalColumn = "Close";
            second.AdditionalColumn = "(none)";
            first.AdditionalReturn = second.AdditionalReturn = true;

            // Both queries' columns sit side by side in one result, four columns in all, and the
            // rows follow first.Dates.
            object[,] result = manager.ExecuteQuery(new QueryDef[] { first, second });
            Assert.Equal(4, result.GetLength(1));
            // 2009-01-02 comes before ACME's first row, so it has no earlier close and its return
            // is NaN. 2009-01-06 gives 11 / 10 - 1 = 0.1, compared to 9 places to absorb
            // floating-point error.
            Assert.Equal(double.NaN, result[0, 2]);
            Assert.Equal(0.1, (double)result[2, 2], 9);
        }

        [Fact]
        public void ReloadingAChangedCustomFileUpdatesItsRow()
        {
            DataManager manager = new DataManager();
            DataSourceDef source = Support.CustomSource(manager, "Date,Ticker,Close", 0, "Date,Ticker,Close", "2009-01-07,ACME,11.05", "2009-01-08,ACME,11.20");
            manager.LoadData(null, new string[] { source.Name }, new string[] { "" }, false, true, true, false);
            // Only the last close changes, from 11.20 to 12.34, on a date already stored. The
            // reload must replace that row rather than add one, so two rows remain, with the new
            // value in column 2.
            File.WriteAllLines(source.Files[0], new string[] { "Date,Ticker,Close", "2009-01-07,ACME,11.05", "2009-01-08,ACME,12.34" });
            manager.LoadData(null, new string[] { source.Name }, new string[] { "" }, false, true, true, false);

            object[,] rows = manager.GetData(source, "ACME", new DateTime(2009, 1, 1), new DateTime(2009, 1, 31), false, false);
            Assert.Equal(2, rows.GetLength(0));
            Assert.Equal("12.34", rows[1, 2].ToString());
        }

        [Fact]
        public void ANewDatabaseHasOneDefaultPriceSource()
        {
            // the user's database (made here if there is none) is set aside and put back after
            new DataManager();
            // This is the file the DataManager just above works on, so moving it aside makes the
            // next DataManager build a fresh database.
            string db = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Jalnerio", "data.db");
            File.Move(db, db + ".kept");
            try
            {
                DataManager manager = new DataManager();
                // In the fresh database exactly one source is the default price source, and it is
                // Yahoo Price Data.
                Assert.Equal(new string[] { "Yahoo Price Data" }, manager.GetDataSourceNames().Where(name => manager.GetDataSource(name).Default == DataSourceDefaultType.Price));
            }
            finally
            {
                // The database the test made is deleted before the kept one is moved back, because
                // File.Move will not overwrite an existing file.
                File.Delete(db);
                File.Move(db + ".kept", db);
            }
        }

        [Fact]
        public void AFailedStatementRollsItsBatchBackAndLeavesTheDatabaseUsable()
        {
            // A folder named from the clock's ticks gives each run its own empty database, apart
            // from the user's.
            string folder = Path.Combine(Path.GetTempPath(), "db" + DateTime.Now.Ticks) + Path.DirectorySeparatorChar;
            Database database = new Database(folder, "test.db");
            // The batch's second statement names a table that does not exist, so the batch throws.
            // kept being absent afterwards shows that the CREATE TABLE which ran before it was
            // rolled back.
            Assert.ThrowsAny<Exception>(() => database.ExecuteNonQuery(new string[] { "CREATE TABLE kept (a int);", "INSERT INTO nosuch VALUES (1);" }));
            // A lone failing statement throws too, and the CREATE TABLE after it still succeeds,
            // so the database takes statements again after a failure.
            Assert.ThrowsAny<Exception>(() => database.ExecuteNonQuery("INSERT INTO nosuch VALUES (1);"));
            database.ExecuteNonQuery("CREATE TABLE later (a int);");
            Assert.False(database.TableExists("kept"));
            Assert.True(database.TableExists("later"));
        }

        [Fact]
        public void PortfolioReturnsComeFromThePriceSource()
        {
            DataManager manager = Support.LoadedManager("IBM", "GE");
            ReturnsCalculator calc = new ReturnsCalculator(null, manager, manager.GetDataSource("Yahoo Price Data"), manager.GetDataSource("Yahoo Company Data"),
                5, new int[] { 2 }, new DateTime(2009, 1, 5), new DateTime(2009, 1, 7), new DateTime(2009, 1, 7));
            double ibm5 = Close("IBM", "2009-01-05"), ibm6 = Close("IBM", "2009-01-06"), ibm7 = Close("IBM", "2009-01-07");
            // buy 100 IBM at the close of the 5th, sell them at 1 above the close of the 7th
            calc.SetTrades(new object[,] { { "2009-01-05", "IBM", 100.0, ibm5 }, { "2009-01-07", "IBM", -100.0, ibm7 + 1 } });
            calc.SetFactors(new string[] { "IBM" });
            calc.CalculateReturns();

            // Day 1 ends flat because the buy is at the 5th's close. Day 2 earns 100 × (ibm6 −
            // ibm5), and its return divides that by the position's value at the 6th's close: with
            // 80 then 84 that is 400 / 8400 ≈ 0.048. Day 3 adds the price move plus 100 for
            // selling 100 shares at 1 above the close. Volume counts both 100-share trades, and
            // the two coefficients are one factor plus the intercept.
            DateSummary[] days = calc.GetSummary();
            Assert.Equal(3, days.Length);
            Assert.Equal(0, days[0].Profit, 6);
            Assert.Equal(100 * (ibm6 - ibm5), days[1].Profit, 6);
            Assert.Equal(100 * (ibm6 - ibm5) / (100 * ibm6), days[1].Return, 9);
            Assert.Equal(100 * (ibm7 - ibm6) + 100, days[2].Profit, 6);
            Assert.Equal(100 * (ibm7 - ibm5) + 100, calc.GetTotalProfit(), 6);
            Assert.Equal(200, calc.GetTotalVolume());
            Assert.Equal(2, calc.Coefficients.Length);

            // a trade on the ticker's first price row counts; a range without the price column is not read
            calc = new ReturnsCalculator(null, manager, manager.GetDataSource("Yahoo Price Data"), manager.GetDataSource("Yahoo Company Data"),
                5, new int[] { 2 }, new DateTime(2009, 1, 2), new DateTime(2009, 1, 5), new DateTime(2009, 1, 5));
            // 2009-01-02 is IBM's first price row, as the first test finds, and a volume of 100
            // shows that the trade on it was counted.
            calc.SetTrades(new object[,] { { "2009-01-02", "IBM", 100.0, Close("IBM", "2009-01-02") } });
            calc.SetFactors(new string[] { "IBM" });
            calc.CalculateReturns();
            Assert.Equal(100, calc.GetTotalVolume());
            // Three fields per trade, with no price, and GetNumTrades still gives 1.
            calc.SetTrades(new object[,] { { "2009-01-02", "IBM", 100.0 } });
            Assert.Equal(1, calc.GetNumTrades());
        }

        [Fact]
        public void FactorRegressionPutsTheInterceptFirst()
        {
            DataManager manager = Support.LoadedManager("SPY");
            ReturnsCalculator calc = new ReturnsCalculator(null, manager, manager.GetDataSource("Yahoo Price Data"), manager.GetDataSource("Yahoo Company Data"),
                5, new int[] { 2 }, new DateTime(2009, 2, 1), new DateTime(2009, 6, 30), new DateTime(2009, 6, 30));
            // With Holdings input, each trade row is a ticker and a share count only.
            calc.InputType = PortfolioDoctorInputType.Holdings;
            calc.SetTrades(new object[,] { { "SPY", 1000.0 } });
            // The factor is the held ticker itself, so the regression compares SPY with SPY.
            calc.SetFactors(new string[] { "SPY" });
            calc.CalculateReturns();

            // a holding's daily return 1 - p0/p1 follows the factor's p1/p0 - 1 almost one for one
            Assert.Equal(0, calc.Coefficients[0], 3);
            // The slope is not exactly 1 because the two returns differ: prices of 100 then 102
            // give 1 − 100/102 ≈ 0.0196 for the holding and 102/100 − 1 = 0.02 for the factor. The
            // slope sits at index 1 and the near-zero intercept at index 0.
            Assert.InRange(calc.Coefficients[1], 0.95, 1.05);
            Assert.True(calc.R2 > 0.99);
        }

        [Fact]
        public void MetricTermsAndFunctions()
        {
            Metric metric = new Metric();
            Term a = new Term(), b = new Term(), c = new Term();
            metric.AddTerm(a);
            metric.AddTerm(b);
            metric.AddTerm(c);
            // DeleteTerm(int) removes by position, here b. Position 5 lies past the end and is
            // ignored without throwing. DeleteTerm(Term) then removes by reference.
            metric.DeleteTerm(1);
            metric.DeleteTerm(5);
            Assert.Equal(new Term[] { a, c }, metric.GetTerms());
            metric.DeleteTerm(a);
            Assert.Equal(new Term[] { c }, metric.GetTerms());
            // The metric functions come back in this order.
            Assert.Equal(new string[] { "AVERAGE", "STDEV", "SUM" }, Metric.GetMetricFunctions());
        }
    }
}
