/*
 * Keeps a local SQLite store of market and financial data sources: it holds source definitions,
 * downloads or reads data files into per-source tables, and answers queries as object[row, col]
 * arrays. The constructor opens the database under the user's Personal folder and seeds any
 * missing built-in source definitions. LoadData copies its arguments into shared fields and runs
 * the private loader either inline or on one worker thread. The read methods reuse those same
 * fields for synchronous load-on-demand refreshes whenever ShouldUpdate finds stored data stale.
 * ExecuteQuery gathers per-query, per-ticker arrays, and CombineResults joins, reverses and trims
 * them.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Data;
using System.Collections;
using System.Data.SQLite;

namespace FenvaRo {
	/// <summary>
	/// Main data manager for the Jalnerio system.
	/// </summary>
	public class DataManager {

		#region Public Methods
		/// <summary>
		/// Constructor method for DataManager class.
		/// </summary>
		public DataManager() : this(null, string.Empty) {}

		/// <summary>
		/// Constructor method for DataManager class.
		/// </summary>
		/// <param name="app">Application referring to this class.</param>
		/// <param name="startPath">Path of main startup executable file.</param>
		public DataManager(object app, string startPath) {
			// The app object and start path are only kept to be passed on. Both go to every
			// DownloadManager this class creates, and GetStartupPath returns the path unchanged.
			// The parameterless constructor passes null and an empty string, so those managers
			// then get no application object.
			m_App = app;
			m_StartPath = startPath;
			// The database file is data.db inside a Jalnerio folder under the user's Personal
			// folder. The path is built by string concatenation with backslashes, so it follows
			// Windows path rules. Every later storage call, from the caller's thread or the worker
			// thread, goes through this one instance.
			m_Database = new Database(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Jalnerio\\", "data.db");
			// This manager is built with the same app and path. The private loader makes its own
			// DownloadManager for each run instead of taking this one.
			m_DownloadManager = new DownloadManager(app, startPath);
			// Seeding runs on every construction but only adds definitions whose table is not yet
			// present, so repeated starts never add a built-in source twice.
			CheckForStandardDataSources();
		}

		/// <summary>
		/// Add a new data source.
		/// </summary>
		/// <param name="source">Definition object of data source to add.</param>
		/// <param name="promptBeforeReplace">Whether or not to ask the user before replacing an existing source in the event that the two have the same name.</param>
		/// <returns>Whether or not data source was created.</returns>
		public bool AddDataSource(DataSourceDef source, bool promptBeforeReplace) {
			// retVal stays false only when the user declines the replace prompt. Every other path
			// reaches the add call and returns true.
			bool retVal = false;
			// Existence is decided by name alone, through IsDataSourceLoaded, which asks the
			// database for a definition with that name.
			bool dataLoaded = IsDataSourceLoaded(source.Name);
			// newDataPulled starts true. A new name, or an existing name with promptBeforeReplace
			// false, therefore goes straight to the add and replaces the stored source without
			// asking.
			bool newDataPulled = true;
			if (dataLoaded) {
				if (promptBeforeReplace) {
					string msg = "A data source with the name " + source.Name + " is already loaded. ";
					msg += "Would you like to replace the data source?";
					// The dialog runs on whatever thread calls this method and blocks it until
					// answered. Yes is the default button, so pressing Enter replaces the source.
					DialogResult result = MessageBox.Show(msg, "Source Exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					// Only an explicit No cancels. Any other answer keeps newDataPulled true and
					// the source is replaced.
					if (result == DialogResult.No) { newDataPulled = false; }
				}
			}
			if (newDataPulled) {
				// The second argument is true here, while seeding of built-in sources passes
				// false. What the flag changes is decided inside Database.AddDataSource.
				m_Database.AddDataSource(source, true);
				retVal = true;
			}
			return retVal;
		}

		/// <summary>
		/// Update data source settings given definition object.
		/// </summary>
		/// <param name="source">Data source object.</param>
		public void UpdateSettings(DataSourceDef source) {
			// Passed straight to the database with no null check on source. The constructor always
			// assigns m_Database, so the call reaches the database whenever construction
			// succeeded.
			m_Database.UpdateSettings(source);
		}

		/// <summary>
		/// Delete a data source given the source name.
		/// </summary>
		/// <param name="name">Name of data source.</param>
		/// <returns>Whether or not delete was successful.</returns>
		public bool DeleteDataSource(string name) {
			bool retVal = false;
			if (m_Database != null) {
				// The Boolean comes back from the database layer unchanged. The null guard only
				// matters if m_Database were never assigned, and then false is returned.
				retVal = m_Database.DeleteDataSource(name);
			}
			return retVal;
		}

		/// <summary>
		/// Delete all data from a data source given the source name. Does not delete data source itself.
		/// </summary>
		/// <param name="source">Name of data source.</param>
		/// <returns>Whether or not delete was successful.</returns>
		public bool DeleteAllDataFromSource(string source) {
			bool retVal = false;
			if (m_Database != null) {
				// False is passed as the database's second argument. Per the summary, the
				// definition itself stays and only its stored rows are removed.
				retVal = m_Database.DeleteAllDataFromSource(source, false);
			}
			return retVal;
		}

		/// <summary>
		/// Set a data source as the default for a specific type (i.e. quarterly, annual, price data).
		/// </summary>
		/// <param name="source">Name of data source.</param>
		/// <param name="type">Type of data</param>
		/// <returns>Whether or not default source was updated successfully.</returns>
		public bool SetAsDefaultSource(string source, DataSourceDefaultType type) {
			bool retVal = false;
			if (m_Database != null) {
				// The chosen source is marked first and the others are cleared afterwards. The
				// definitions read back on the next line therefore already include the new
				// default, and the name check below keeps it from being cleared.
				m_Database.SetAsDefaultSource(source, type);
				// Definitions are re-read from the database rather than cached, so the scan sees
				// the state just written.
				DataSourceDef[] defs = m_Database.GetDataSources();
				foreach (DataSourceDef def in defs) {
					// Any other source holding the same default type is reset to None, which
					// leaves at most one default per type. Example: A and B are both marked Price.
					// Setting B resets A to None, and B is skipped by the name check. Passing None
					// as the type resets sources that already hold None, which changes nothing.
					if (def.Default == type && def.Name != source) {
						m_Database.SetAsDefaultSource(def.Name, DataSourceDefaultType.None);
					}
				}
				// True is returned whenever the database exists, whether or not a source with that
				// name was found.
				retVal = true;
			}
			return retVal;
		}

		/// <summary>
		/// Get all data source definitions that are stored in the system.
		/// </summary>
		/// <returns>Array of definition objects for all sources.</returns>
		public DataSourceDef[] GetDataSources() {
			// null, not an empty array, signals that no database is available, so callers must
			// check for it before iterating.
			DataSourceDef[] defs = null;
			if (m_Database != null) {
				defs = m_Database.GetDataSources();
			}
			return defs;
		}

		/// <summary>
		/// Get a specific data source's details given a source name.
		/// </summary>
		/// <param name="name">Name of data source.</param>
		/// <returns>Definition object of the data source.</returns>
		public DataSourceDef GetDataSource(string name) {
			DataSourceDef def = null;
			if (m_Database != null) {
				// An unknown name gives null. IsDataSourceLoaded, GetDates and the loader all
				// treat that null as "no such source".
				def = m_Database.GetDataSource(name);
			}
			return def;
		}

		/// <summary>
		/// Get array list of just data source names from the system.
		/// </summary>
		/// <returns>String array of all sources.</returns>
		public string[] GetDataSourceNames() {
			string[] sources = null;
			if (m_Database != null) {
				// Returns null only when m_Database is null. Otherwise the database's array is
				// returned as it is.
				sources = m_Database.GetDataSourceNames();
			}
			return sources;
		}

		/// <summary>
		/// Check if a particular data source has already been loaded in the system.
		/// </summary>
		/// <param name="name">Name of the data source.</param>
		/// <returns>Whether or not data source exists in system.</returns>
		public bool IsDataSourceLoaded(string name) {
			bool retVal = false;
			if (m_Database != null) {
				// A source counts as loaded exactly when the database returns a non-null
				// definition for the name. No data rows are checked.
				DataSourceDef def = m_Database.GetDataSource(name);
				if (def != null) {
					retVal = true;
				}
			}
			return retVal;
		}

		/// <summary>
		/// Load new data from data sources given specific variables.
		/// </summary>
		/// <param name="loader">Form object to update upon loading percent completion.</param>
		/// <param name="sources">Data sources from which to pull data.</param>
		/// <param name="variables">Tickers or variables from which to pull data.</param>
		/// <param name="removeOutsideData">Whether or not to remove data that is outside.</param>
		/// <param name="updatesOnly">Whether or not to perform a complete refresh or only load new data.</param>
		/// <param name="detectSplits">Whether or not to check for splits and complete data re-load.</param>
		/// <param name="async">Whether or not the data should be loaded asynchronously.</param>
		public void LoadData(IProgressForm loader, string[] sources, string[] variables, bool removeOutsideData, bool updatesOnly, bool detectSplits, bool async) {
			// All arguments are stored in fields because the private LoadData takes none, which
			// ThreadStart requires. The read methods overwrite these same fields for
			// load-on-demand refreshes after ShouldUpdate has waited for any running worker.
			m_LoaderForm = loader;
			m_DataSources = sources;
			m_Variables = variables;
			m_RemoveOutsideData = removeOutsideData;
			m_UpdatesOnly = updatesOnly;
			m_DetectSplits = detectSplits;
			// With async true, one new thread runs the loader and this method returns at once.
			// Progress and completion then reach the caller only through loader.UpdateProgress and
			// loader.DownloadComplete, which are called from the worker thread.
			if (async) {		
				// m_WorkerThread is recorded before Start so that ShouldUpdate can join it. The
				// loader clears it when it finishes on that same thread.
				m_WorkerThread = new Thread(new ThreadStart(LoadData));
				m_WorkerThread.Start();
			}
			else { LoadData(); }
		}

		/// <summary>
		/// Method to load asynchronously.
		/// </summary>
		private void LoadData() {
			// The cancel flag is reset at the start of every run. A StopDataLoad call therefore
			// only stops a run that has already passed this line.
			m_CancelLoad = false;
			// With no sources set, the loop is skipped, but DownloadComplete below is still
			// called, so the progress form always learns the run ended.
			if (m_DataSources != null) {
				// A fresh DownloadManager is created per run from the stored app object and start
				// path.
				DownloadManager dlManager = new DownloadManager(m_App, m_StartPath);
				int row = 0;
				// Progress counts one step per ticker per source. Example: 3 tickers and 2 sources
				// give 6 steps; after the fourth step the form gets (int)(4/6*100) = 66.
				int totalRows = m_Variables.Length * m_DataSources.Length;
				foreach (string sourceName in m_DataSources) {
					// Cancellation is checked between sources here and between tickers below. A
					// download or file read that is already running is never interrupted.
					if (m_CancelLoad) { break; }
					// Each source is looked up by name on every run. A name with no stored
					// definition is skipped without advancing row, so its tickers never add
					// progress.
					DataSourceDef source = GetDataSource(sourceName);
					if (source != null) {
						// Native sources are downloaded ticker by ticker. Other sources are read
						// from their own files in one pass in the else branch.
						if (source.IsNative) {
							foreach (string tmpTicker in m_Variables) {
								// Spaces are removed from the ticker. A ticker that becomes empty
								// is skipped with no download, no progress step and no
								// last-download stamp.
								string ticker = tmpTicker.Replace(" ", "");
								if (ticker != string.Empty) {
									// CleanUpData trims rows outside the source's date range, but
									// only when removeOutsideData was requested and the source has
									// a date column.
									CleanUpData(source, ticker);
									DateTime startDate, endDate;
									// The range depends on m_UpdatesOnly. It is either the full
									// range from source.StartDate to today, or, when updating, a
									// window that overlaps the stored data and ends today; see
									// GetDownloadDates.
									GetDownloadDates(source, ticker, out startDate, out endDate);
									// The download has to land in the temp.data file that
									// ReadNativeFileToDatabase reads. The order download,
									// snapshot, delete, read must be kept, because the delete
									// clears exactly the range the new file refills.
									dlManager.DownloadDataFile(source, ticker, startDate, endDate);
									// The stored row at startDate is captured before the delete,
									// so CompareData can check it against the freshly read row at
									// the same date. An empty result means no row existed there.
									object[,] lastRow = GetData(source, ticker, startDate, startDate, false, false);
									// Rows from startDate through endDate are removed
									// (outsideRange false), so re-reading the file does not
									// duplicate them.
									DeleteData(source, ticker, startDate, endDate, false);
									ReadNativeFileToDatabase(source, ticker);
									// With split detection on, a mismatch at startDate triggers a
									// full history download and replacement from source.StartDate
									// to today. A null snapshot also counts as a mismatch.
									// Example: a stored close of 100 that now reads 50 at the same
									// date fails the comparison and triggers the full reload.
									if (m_DetectSplits && !CompareData(source, ticker, startDate, lastRow)) {
										dlManager.DownloadDataFile(source, ticker, source.StartDate, DateTime.Today);
										DeleteData(source, ticker, source.StartDate, DateTime.Today, false);
										ReadNativeFileToDatabase(source, ticker);
									}
									// row advances only after a ticker is fully handled, so the
									// percentage reflects finished tickers.
									row++;
									if (m_LoaderForm != null) { m_LoaderForm.UpdateProgress((int)((double)row/totalRows*100)); }
									// The last-download stamp is written with the current time
									// after the data is stored, and ShouldUpdate compares against
									// it. A step that throws before this line leaves the ticker
									// still counting as stale.
									m_Database.SetLastDownloadDate(source, ticker, DateTime.Now);
								}
								// A cancel is honoured after the current ticker is finished and
								// before the pause.
								if (m_CancelLoad) { break;}
								// Wait is multiplied by 1000 because Thread.Sleep takes
								// milliseconds. Wait 2 pauses 2000 ms after every ticker,
								// including blank ones and the last one.
								if (source.Wait > 0) { Thread.Sleep(source.Wait * 1000); }
							}
						}
						else {
							// A non-native source reads every file listed in its definition,
							// whatever tickers were asked for. The tickers only set how many
							// progress steps this source counts for.
							ReadCustomFilesToDatabase(source);
							// The whole block of steps for this source is added at once; 5 tickers
							// advance row by 5.
							row  = row + m_Variables.Length;
							if (m_LoaderForm != null) { m_LoaderForm.UpdateProgress((int)((double)row/totalRows*100)); }
						}
					}
				}
			}
			// Completion is reported even after cancellation or when nothing was loaded. It is
			// also reported at the end of every synchronous load-on-demand run, to whatever form
			// the last public LoadData call stored.
			if (m_LoaderForm != null) { m_LoaderForm.DownloadComplete(); }
			// The worker reference is cleared only when the run is on that worker. A synchronous
			// run started from a read method leaves a background thread's reference in place for
			// ShouldUpdate to join.
			if (m_WorkerThread == Thread.CurrentThread) { m_WorkerThread = null; }
		}

		/// <summary>
		/// Stop loading data.
		/// </summary>
		public void StopDataLoad() {
			// Sets the flag the loader reads at its checkpoints. The running download finishes
			// first, and the next loader run resets the flag.
			m_CancelLoad = true;
		}

		/// <summary>
		/// Get an array of dates for data source given the start and end dates.
		/// </summary>
		/// <param name="source">Name of data source.</param>
		/// <param name="ticker">Ticker or investable asset for which to retrieve dates.</param>
		/// <param name="earliestDate">Earliest date of data in array.</param>
		/// <param name="latestDate">Latest date of data in array.</param>
		/// <returns>Array of dates.</returns>
		public DateTime[] GetDates(string source, string ticker, DateTime earliestDate, DateTime latestDate) {
			DateTime[] retVal = null;
			// The name is resolved to a definition first. An unknown name returns null without any
			// date query.
			DataSourceDef def = GetDataSource(source);
			if (def != null) {
				retVal = GetDates(def, ticker, earliestDate, latestDate);
			}
			return retVal;
		}

		/// <summary>
		/// Get an array of dates for data source given the start and end dates.
		/// </summary>
		/// <param name="source">Data source definition object.</param>
		/// <param name="ticker">Ticker or investable asset for which to retrieve dates.</param>
		/// <param name="earliestDate">Earliest date of data in array.</param>
		/// <param name="latestDate">Latest date of data in array.</param>
		/// <returns>Array of dates.</returns>
		public DateTime[] GetDates(DataSourceDef source, string ticker, DateTime earliestDate, DateTime latestDate) {
			DateTime[] retVal = null;
			// Dates exist only for sources with columns and a date column (DateCol above -1).
			// Other sources return null, which ExecuteQuery treats as having no date list.
			if (source != null && source.Columns != null && source.DateCol > -1) {
				retVal = m_Database.GetDates(source, ticker, earliestDate, latestDate);
			}
			return retVal;
		}

		/// <summary>
		/// Execute custom query on SQLite database on disk.
		/// </summary>
		/// <param name="query">Query string to be executed.</param>
		/// <param name="dataAdapter">Resulting data adapter object.</param>
		/// <param name="dataSet">Resulting data set object.</param>
		public void ExecuteQuery(string query, out SQLiteDataAdapter dataAdapter, out DataSet dataSet) {
			// Both out values must be assigned before the inner call. The Database call must
			// assign them again, so the objects created here are replaced by the ones it returns.
			dataAdapter = new SQLiteDataAdapter();
			dataSet = new DataSet();
			m_Database.ExecuteQuery(query, out dataAdapter, out dataSet);
		}

		/// <summary>
		/// Performs query based on QueryDef object which contains all parameters necessary to perform the query.
		/// </summary>
		/// <param name="queries">Query definition array for which to retrieve data.</param>
		/// <returns>Resulting object array of data.</returns>
		public object[,] ExecuteQuery(QueryDef[] queries) {
			// null is returned for no queries, a null ticker list or an empty ticker list.
			// queries[0] alone decides the tickers, read type, periods, date mode, ordering and
			// headers; each query adds only its own source, columns and extras.
			object[,] retVal = null;
			if (queries != null && queries.Length > 0 && queries[0].Tickers != null) {
				// Periods becomes the row limit passed to CombineResults; 0 keeps all rows.
				int limit = queries[0].Periods;
				if (queries[0].Tickers.Length > 0) {
					string[] tickers = queries[0].Tickers;
					ReadType readType = queries[0].ReadType;
					// Horizontal places each ticker's block side by side. The read branches below
					// switch to Vertical for point-in-time and plain reads, so those tickers stack
					// as rows.
					Orientation orientation = Orientation.Horizontal;
					ArrayList tickerArray = new ArrayList();
					// Date modes are checked in order. First come explicit dates from
					// queries[0].Dates. Next, for time series with UseDateMatching, the main
					// source's dates for the first ticker are shared by all tickers. Last, when
					// several time-series queries are combined, dates are taken per ticker. Each
					// flag excludes the earlier ones, so at most one mode is active.
					bool dateMatching = (queries[0].Dates != null);
					bool mergeWithDataSource = (readType == ReadType.TimeSeries) && queries[0].UseDateMatching && !dateMatching;
					bool mergeWithColumns = (readType == ReadType.TimeSeries) && (queries.Length > 1) && !dateMatching && !mergeWithDataSource;

					DateTime[] dates = null;
					if (dateMatching) {
						dates = queries[0].Dates;
					}
					else if (mergeWithDataSource) {
						// The main source is the one named by queries[0]. It is refreshed for the
						// first ticker before its dates are read, so the date list reflects the
						// latest stored rows.
						DataSourceDef mainSource = GetDataSource(queries[0].Source);
						if (ShouldUpdate(mainSource, tickers[0])) {
                            // A load-on-demand refresh sets the shared loader fields to one source
                            // and one ticker, then runs the private loader on this thread.
                            // Updates-only and split detection are always on for such refreshes,
                            // and out-of-range rows are kept. The same pattern recurs in every
                            // read method below.
                            this.m_DataSources = new string[] { mainSource.Name };
							this.m_Variables = new string[] { tickers[0] };
							this.m_RemoveOutsideData = false;
							this.m_UpdatesOnly = true;
							this.m_DetectSplits = true;
							LoadData();
						}
						// Dates are read by source name. An unknown or dateless main source yields
						// null, and the per-query reads below then fall back to the time-series
						// range read.
						dates = GetDates(queries[0].Source, tickers[0], queries[0].Start, queries[0].End);
					}
					foreach (string tmpTicker in tickers) {
						// In per-ticker merge mode the date list is rebuilt for each ticker from
						// the main source, so each ticker's columns line up on that ticker's own
						// dates.
						if (mergeWithColumns) {
							DataSourceDef mainSource = GetDataSource(queries[0].Source);
							if (ShouldUpdate(mainSource, tickers[0])) {
								this.m_DataSources = new string[] { mainSource.Name };
								this.m_Variables = new string[] { tickers[0] };
								this.m_RemoveOutsideData = false;
								this.m_UpdatesOnly = true;
								this.m_DetectSplits = true;
								LoadData();
							}
							// tmpTicker, not tickers[0], is used to read the dates, so every
							// ticker gets its own list.
							dates = GetDates(queries[0].Source, tmpTicker, queries[0].Start, queries[0].End);
						}
						// dataArray collects one block per query for this ticker, plus any
						// additional-column block. These blocks are joined side by side after the
						// query loop.
						ArrayList dataArray = new ArrayList();
						foreach (QueryDef query in queries) {
							DataSourceDef source = GetDataSource(query.Source);
							// When the source name is unknown, this one-row array of nulls is what
							// gets added. It keeps the requested number of columns in the ticker's
							// block.
							object[,] data = new object[1,query.Columns.Length];
							if (source != null) {
								// Each query's own source is refreshed for the current ticker when
								// stale, using the same field-setting pattern as above.
								if (ShouldUpdate(source, tmpTicker)) {
									this.m_DataSources = new string[] { source.Name };
									this.m_Variables = new string[] { tmpTicker };
									this.m_RemoveOutsideData = false;
									this.m_UpdatesOnly = true;
									this.m_DetectSplits = true;
									LoadData();
								}
								// Read paths are tried in order. A date list from any mode aligns
								// rows to those dates, with query.Recent passed along. Otherwise
								// time series reads the Start–End range, point-in-time reads as of
								// End, and any other read type reads without dates.
								if (dates != null) {
									data = m_Database.GetData(source, tmpTicker, source.GetColumns(query.Columns), dates, query.Recent, query.Headers);
								}
								else if (readType == ReadType.TimeSeries) {
									// This goes through the public overload, so
									// source.LoadOnDemand governs one more staleness check. After
									// the refresh above, the new last-download stamp normally
									// makes that check return false.
									data = GetData(source, tmpTicker, source.GetColumns(query.Columns), query.Start, query.End, query.Headers, source.LoadOnDemand);														
								}
								else if (readType == ReadType.PointInTime) {
									data = m_Database.GetData(source, tmpTicker, source.GetColumns(query.Columns), query.End, query.Recent, query.Headers);
									// Point-in-time and plain reads give rows per ticker, so the
									// final combine stacks tickers vertically. All queries share
									// queries[0]'s read type, so every pass sets the same value.
									orientation = Orientation.Vertical;
								}
								else {
									data = m_Database.GetData(source, tmpTicker, source.GetColumns(query.Columns), query.Headers);
									orientation = Orientation.Vertical;
								}
							}
							dataArray.Add(data);
							// Additional data is fetched only when a real column is named (neither
							// empty nor "(none)") and at least one of return, log return or change
							// is requested. It receives the date list, which may be null, and a
							// null result adds no block.
							if (query.AdditionalColumn != string.Empty && query.AdditionalColumn != "(none)") {
								if (query.AdditionalReturn || query.AdditionalLogReturn || query.AdditionalChange) {
									object[,] addlData = m_Database.GetAdditionalData(source, tmpTicker, query, dates);
									if (addlData != null) { dataArray.Add(addlData); }
								}
							}
						}
						// Blocks for one ticker are joined side by side, with queries[0]'s limit,
						// ordering and header settings applied to that ticker's rows.
						tickerArray.Add(CombineResults(dataArray, limit, queries[0].Descending, queries[0].Headers, Orientation.Horizontal));
					}
					// Tickers are then joined in the chosen orientation with the same limit.
					// descending is false here, so rows already reversed per ticker are not
					// reversed again. Example: two time-series tickers of 10 rows and 3 columns
					// each give 10 rows by 6 columns.
					retVal = CombineResults(tickerArray, limit, false, queries[0].Headers, orientation);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Given input of object results, combine together object vertically or horizontally, depending on orientation parameter.
		/// </summary>
		/// <param name="data">Array of object results to combine.</param>
		/// <param name="limit">Max number of results to combine, up to the limit. If 0, combine all results.</param>
		/// <param name="descending">Results combined in parameter order or reverse order.</param>
		/// <param name="headers">Whether or not rows include headers.</param>
		/// <param name="orientation">Direction to combine results (vertically or horizontally).</param>
		/// <returns>Resulting object[row,col] array.</returns>
		private object[,] CombineResults(ArrayList data, int limit, bool descending, bool headers, Orientation orientation) {
			object[,] results = null;
			// Null or empty input returns null. Null entries are skipped in every pass, so they
			// add no rows or columns.
			if (data != null && data.Count > 0) {

				int rows = 0;
				int cols = 0;
				int hRows = 0;
				// hRows is 1 when every block carries a header in row 0. It is subtracted when
				// stacking, so only one header row remains in the result.
				if (headers) { hRows = 1; }

				for (int i = 0; i < data.Count; i++) {
					if (data[i] != null) {
						// The block at index 0 sets the starting rows and columns. Vertical
						// stacking adds each later block's data rows and keeps the first width.
						// Horizontal joining takes the tallest height and sums the widths. Example
						// with headers: blocks of 3×2 and 4×2 stacked give 3 + (4 − 1) = 6 rows by
						// 2 columns; joined side by side they give 4 rows by 4 columns.
						if (i < 1) { rows = ((object[,])data[i]).GetLength(0); }
						else if (orientation == Orientation.Vertical) { rows += ((object[,])data[i]).GetLength(0) - hRows; }
						else {  rows = Math.Max(rows, ((object[,])data[i]).GetLength(0)); }
						if (i < 1) { cols = ((object[,])data[i]).GetLength(1); }
						else if (orientation == Orientation.Horizontal) { cols = cols + ((object[,])data[i]).GetLength(1); }
					}
				}
				// Cells not filled below stay null, for example the lower rows of a shorter block
				// in horizontal mode.
				results = new object[rows,cols];

				// Transfer column header info
				if (headers) {
					// Horizontal mode copies every block's row 0 across in order. Vertical mode
					// copies only the first non-null block's header and stops, since the result is
					// only as wide as that first block.
					int currCol = 0;
					for (int i = 0; i < data.Count; i++) {
						if (data[i] != null) {
							int dataCols = ((object[,])data[i]).GetLength(1);
							for (int j = 0; j < dataCols; j++) {
								results[0,currCol] = ((object[,])data[i])[0,j];
								currCol++;
							}
							if (orientation == Orientation.Vertical) { break; }
						}
					}
				}

				// Transfer specific data
				if (orientation == Orientation.Horizontal) {
					// Each block's columns are copied into the next free result columns. With
					// headers, row 0 is skipped because the header pass already wrote it.
					int currCol = 0;
					for (int i = 0; i < data.Count; i++) {
						if (data[i] != null) {
							object[,] dataRow = (object[,])data[i];
							int dataRows = dataRow.GetLength(0);
							int dataCols = dataRow.GetLength(1);
							for (int j = 0; j < dataCols; j++) {
								for (int k = 0; k < dataRows; k++) {
									if (!headers || k > 0) { results[k,currCol] = dataRow[k,j]; }
								}
								currCol++;
							}
						}
					}
				}
				else {
					// currRow counts the data rows written so far, and hRows shifts them below the
					// header. Example with headers: the first block's rows 1–2 land at result rows
					// 1–2, and the next block's rows 1–3 land at 3–5.
					int currRow = 0;
					for (int i = 0; i < data.Count; i++) {
						if (data[i] != null) {
							object[,] dataRow = (object[,])data[i];
							int dataRows = dataRow.GetLength(0);
							int dataCols = dataRow.GetLength(1);
							for (int j = 0; j < dataRows; j++) {
								for (int k = 0; k < dataCols; k++) {
									if (!headers || j > 0) { results[currRow + hRows,k] = dataRow[j,k]; }
								}
								// currRow advances only for data rows, which is how each block's
								// own header row is dropped.
								if (!headers || j > 0) { currRow++; }
							}
						}
					}
				}

				// Reversal keeps row 0 as the header when headers are on and mirrors the data
				// rows: descResults[i] = results[rows − i + hRows − 1]. Example with rows 4 and
				// hRows 1: rows 1, 2 and 3 take old rows 3, 2 and 1.
				if (descending) {
					object[,] descResults = new object[rows,cols];
					if (headers) {
						for (int j = 0; j < cols; j++) {
							descResults[0,j] = results[0,j];
						}
					}
					for (int j = 0; j < cols; j++) {
						for (int i = hRows; i < rows; i++) {
							descResults[i,j] = results[rows-i+hRows-1,j];
						}
					}
					results = descResults;
				}

				// Limiting runs after reversal and keeps the header plus the first limit data
				// rows. It applies only when limit is positive and smaller than the data row
				// count. Example: limit 2 with 5 rows and a header keeps rows 0–2.
				if ((limit > 0) && (limit < results.GetLength(0) - hRows)) {
					object[,] limitResults = new object[limit + hRows, cols];
					for (int j = 0; j < cols; j++) {
						for (int i = 0; i < limit + hRows; i++) {
							limitResults[i,j] = results[i,j];
						}
					}
					results = limitResults;
				}
			}
			return results;
		}

		/// <summary>
		/// Get data from the Database as standard object array [row, col].
		/// </summary>
		/// <param name="source">Data source definition object.</param>
		/// <param name="ticker">Ticker or investable asset for which to retrieve data.</param>
		/// <param name="start">Start date of data.</param>
		/// <param name="end">End date of data.</param>
		/// <param name="headers">Whether or not to include headers in first row.</param>
		/// <param name="allowLoadOnDemand">Whether or not to pull from web if not found in database.</param>
		/// <returns>Standard object array [row, col].</returns>
		public object[,] GetData(DataSourceDef source, string ticker, DateTime start, DateTime end, bool headers, bool allowLoadOnDemand) {
			object[,] results = null;
			// A null source, or a source without columns, returns null before any refresh is
			// tried.
			if (source != null && source.Columns != null) {
				// This staleness check runs before delegating, and the delegated overload checks
				// again. After a finished refresh, the updated last-download stamp normally makes
				// the second check false.
				if (allowLoadOnDemand && ShouldUpdate(source, ticker)) {
					this.m_DataSources = new string[] { source.Name };
					this.m_Variables = new string[] { ticker };
					this.m_RemoveOutsideData = false;
					this.m_UpdatesOnly = true;
					this.m_DetectSplits = true;
					LoadData();
				}
				// Every defined column name is copied, in definition order, so the whole row is
				// requested.
				string[] columns = new string[source.Columns.Length];
				for (int i = 0; i < source.Columns.Length; i++) {
					columns[i] = source.Columns[i];
				}
				results = GetData(source, ticker, columns, start, end, headers, allowLoadOnDemand);
			}
			return results;
		}

		/// <summary>
		/// Get data from the Database as standard object array [row, col].
		/// </summary>
		/// <param name="source">Data source definition object.</param>
		/// <param name="ticker">Ticker or investable asset for which to retrieve data.</param>
		/// <param name="columns">An array of column names to retrieve.</param>
		/// <param name="start">Start date of data.</param>
		/// <param name="end">End date of data.</param>
		/// <param name="headers">Whether or not to include headers in first row.</param>
		/// <param name="allowLoadOnDemand">Whether or not to pull from web if not found in database.</param>
		/// <returns>Standard object array [row, col].</returns>
		public object[,] GetData(DataSourceDef source, string ticker, string[] columns, DateTime start, DateTime end, bool headers, bool allowLoadOnDemand) {
			object[,] results;
			// When allowLoadOnDemand is true, source must be non-null, because ShouldUpdate reads
			// its fields and this overload has no null guard of its own.
			if (allowLoadOnDemand && ShouldUpdate(source, ticker)) {
				this.m_DataSources = new string[] { source.Name };
				this.m_Variables = new string[] { ticker };
				this.m_RemoveOutsideData = false;
				this.m_UpdatesOnly = true;
				this.m_DetectSplits = true;
				LoadData();
			}
			// The database builds the array from the column names, date range and header flag.
			// This overload adds only the optional refresh.
			results = m_Database.GetData(source, ticker, columns, start, end, headers);
			return results;
		}

		/// <summary>
		/// Get data from the Database as standard object array [row, col].
		/// </summary>
		/// <param name="source">Data source definition object.</param>
		/// <param name="ticker">Ticker or investable asset for which to retrieve data.</param>
		/// <param name="columns">An array of column indexes to retrieve.</param>
		/// <param name="start">Start date of data.</param>
		/// <param name="end">End date of data.</param>
		/// <param name="headers">Whether or not to include headers in first row.</param>
		/// <param name="allowLoadOnDemand">Whether or not to pull from web if not found in database.</param>
		/// <returns>Standard object array [row, col].</returns>
		public object[,] GetData(DataSourceDef source, string ticker, int[] columns, DateTime start, DateTime end, bool headers, bool allowLoadOnDemand) {
			object[,] results = null;
			if (source != null && columns != null) {
				if (allowLoadOnDemand && ShouldUpdate(source, ticker)) {
					this.m_DataSources = new string[] { source.Name };
					this.m_Variables = new string[] { ticker };
					this.m_RemoveOutsideData = false;
					this.m_UpdatesOnly = true;
					this.m_DetectSplits = true;
					LoadData();
				}
				string[] colNames = new string[columns.Length];
				for (int i = 0; i < columns.Length; i++) {
					// Index positions map to names in source.Columns. An index at or past the end
					// leaves a null name in that slot instead of failing. Example: with 8 columns,
					// indexes {0, 5, 9} give {Columns[0], Columns[5], null}.
					if (columns[i] < source.Columns.Length) {
						colNames[i] = source.Columns[columns[i]];
					}
				}
				// Passing allowLoadOnDemand on repeats the staleness check inside the name
				// overload.
				results = GetData(source, ticker, colNames, start, end, headers, allowLoadOnDemand);
			}
			return results;
		}

		/// <summary>
		/// Get data from the Database as standard object array [row, col].
		/// </summary>
		/// <param name="source">Data source definition object.</param>
		/// <param name="ticker">Ticker or investable asset for which to retrieve data.</param>
		/// <param name="columns">An array of column indexes to retrieve.</param>
		/// <param name="headers">Whether or not to include headers in first row.</param>
		/// <param name="allowLoadOnDemand">Whether or not to pull from web if not found in database.</param>
		/// <returns>Standard object array [row, col].</returns>
		public object[,] GetData(DataSourceDef source, string ticker, int[] columns, bool headers, bool allowLoadOnDemand) {
			object[,] results = null;
			if (source != null && columns != null) {
				if (allowLoadOnDemand && ShouldUpdate(source, ticker)) {
					this.m_DataSources = new string[] { source.Name };
					this.m_Variables = new string[] { ticker };
					this.m_RemoveOutsideData = false;
					this.m_UpdatesOnly = true;
					this.m_DetectSplits = true;
					LoadData();
				}
				// No date range is passed here. The indexes are turned into the form the database
				// read expects by source.GetColumns.
				results = m_Database.GetData(source, ticker, source.GetColumns(columns), headers);
			}
			return results;
		}

		/// <summary>
		/// Delete data from database for particular ticker in the given range of dates.
		/// </summary>
		/// <param name="source">Data source definition object.</param>
		/// <param name="ticker">Ticker or investable asset for which to delete data.</param>
		/// <param name="start">Start date of data.</param>
		/// <param name="end">End date of data.</param>
		/// <param name="outsideRange">If true, delete everything outside date range; if false, delete everything inside date range.</param>
		public void DeleteData(DataSourceDef source, string ticker, DateTime start, DateTime end, bool outsideRange) {
			// outsideRange true deletes everything outside start–end, and false deletes everything
			// inside. The loader uses false to clear a range before re-reading it, and CleanUpData
			// uses true to trim to the source's range.
			m_Database.DeleteData(source, ticker, start, end, outsideRange);
		}

		/// <summary>
		/// Given the source definition and ticker, determine if data should be reloaded from the web.
		/// </summary>
		/// <param name="source">Data source definition object.</param>
		/// <param name="ticker">Ticker or investable asset.</param>
		/// <returns>Whether or not to update data.</returns>
		public bool ShouldUpdate(DataSourceDef source, string ticker) {
			bool retVal = false;
			// A background load ends first, so a load on demand does not set its fields under it.
			Thread worker = m_WorkerThread;
			if (worker != null && worker != Thread.CurrentThread) { worker.Join(); }
			// Only sources with LoadOnDemand set can be stale, and a frequency outside the four
			// handled values never triggers a load. Each branch builds the current period's
			// threshold. It returns true when the last download precedes the previous period's
			// threshold, or precedes the current threshold once that has passed.
			if (source.LoadOnDemand && m_Database != null) {
				DateTime lastDownload = m_Database.GetLastDownloadDate(source, ticker);
				if (source.LoadFrequency == Frequency.Daily) {
					// Daily example with LoadHour 17 and LoadMinute 0. At 18:00, a last download
					// at 10:00 today is before today's 17:00, which has passed, so true. At 12:00,
					// a download at 18:00 yesterday is after yesterday's 17:00 and today's 17:00
					// has not come, so false. A download two days ago is before yesterday's 17:00,
					// so true.
					DateTime dly = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, source.LoadHour, source.LoadMinute, 0);
					if (lastDownload < dly.AddDays(-1)) { retVal = true; }
					else if (lastDownload < dly && DateTime.Now >= dly) { retVal = true; }
				}
				else if (source.LoadFrequency == Frequency.Weekly) {
					// The weekly threshold moves today to the LoadDay weekday, with DayOfWeek
					// counting Sunday as 0. Example: LoadDay 1 on a Wednesday (3) shifts by −2 to
					// this week's Monday at the load time. On a Sunday (0) it shifts by +1 to the
					// coming Monday, so only the seven-day-earlier check can trigger.
					DateTime wly = (new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, source.LoadHour, source.LoadMinute, 0)).AddDays(source.LoadDay - (int)DateTime.Now.DayOfWeek);
					if (lastDownload < wly.AddDays(-7)) { retVal = true; }
					else if (lastDownload < wly && DateTime.Now >= wly) { retVal = true; }
				}
				else if (source.LoadFrequency == Frequency.Monthly) {
					// The monthly threshold is day LoadDay of the current month at the load time.
					// A last download before that day of the previous month is stale at once;
					// otherwise it becomes stale once this month's day and time have passed.
					DateTime mly = new DateTime(DateTime.Now.Year, DateTime.Now.Month, source.LoadDay, source.LoadHour, source.LoadMinute, 0);
					if (lastDownload < mly.AddMonths(-1)) { retVal = true; }
					else if (lastDownload < mly && DateTime.Now >= mly) { retVal = true; }
				}
				else if (source.LoadFrequency == Frequency.Annually) {
					// The yearly threshold is the start of the year plus LoadDay days, at
					// midnight, since LoadHour and LoadMinute are not applied here. LoadDay 1 puts
					// it one day after the year begins.
					DateTime yly = new DateTime(DateTime.Now.Year, 1, 1).AddDays(source.LoadDay);
					if (lastDownload < yly.AddYears(-1)) { retVal = true; }
					else if (lastDownload < yly && DateTime.Now >= yly) { retVal = true; }
				}
			}
			return retVal;
		}

		/// <summary>
		/// Get startup executable path as string value.
		/// </summary>
		/// <returns>Startup path.</returns>
		public string GetStartupPath() {
			return m_StartPath;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Read the downloaded temporary data file of a native source into the database.
		/// </summary>
		/// <param name="source">Data source definition object.</param>
		/// <param name="ticker">Ticker or investable asset the file belongs to.</param>
		private void ReadNativeFileToDatabase(DataSourceDef source, string ticker) {
			// The downloaded file is expected at a fixed path in the same Jalnerio folder as the
			// database. If it is missing, nothing is read, and any rows the loader just deleted
			// stay deleted.
			string tempFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Jalnerio\\temp.data";
			if (File.Exists(tempFile)) {
				// The file is opened read-only with FileShare.Read, so other readers may open it
				// at the same time but writers may not.
				StreamReader reader = new StreamReader(new FileStream(tempFile, FileMode.Open, FileAccess.Read, FileShare.Read));
				ArrayList queries = new ArrayList();
				long lineNum = 0;
				// Every line is read and counted, including header lines, because lineNum is
				// compared with DataRow only after the ticker insertion.
				while (!reader.EndOfStream) {
					lineNum++;
					string line = reader.ReadLine();
					// For non-HTML files the ticker becomes a new field right after the first
					// comma, matching definitions whose second column is Ticker. Example:
					// "d,10,11" for ticker ABC becomes "d,ABC,10,11". A line with no comma gets
					// "ABC," at its start, since IndexOf returns −1. HTML-sourced lines are kept
					// as they are.
					if (!source.IsHTML) {
						int pos = line.IndexOf(",");
						line = line.Insert(pos + 1, ticker + ",");
					}
					// Lines up to DataRow are skipped: DataRow 1 drops the header line, and 6
					// drops the first six lines.
					if (lineNum > source.DataRow) {
						// Each character of Separator counts as a split character.
						string[] values = line.Split(source.Separator.ToCharArray());
						// Lines whose field count differs from the column count are dropped
						// without notice, so a short or malformed line never reaches the database.
						if (values.Length == source.Columns.Length) {
							string query = m_Database.GetInsertQuery(source, values);
							queries.Add(query);
						}
					}
				}
				// The reader is closed before the inserts run. All inserts then go to the database
				// as one batch, in file order.
				reader.Close();
				m_Database.ExecuteNonQuery((string[])queries.ToArray(typeof(string)));
			}
		}

		/// <summary>
		/// Read all files of a custom data source into the database, updating rows that already exist.
		/// </summary>
		/// <param name="source">Data source definition object.</param>
		private void ReadCustomFilesToDatabase(DataSourceDef source) {
			// Each listed file that exists is read and written as its own batch. Missing files are
			// skipped without notice.
			foreach (string file in source.Files) {
				if (File.Exists(file)) {
					StreamReader reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read));
					ArrayList queries = new ArrayList();
					long lineNum = 0;
					while (!reader.EndOfStream) {
						lineNum++;
						string line = reader.ReadLine();
						// Header lines up to DataRow are skipped as for native files, but no
						// ticker is inserted, since custom rows carry their own ticker at
						// TickerCol.
						if (lineNum > source.DataRow) {
							string[] values = line.Split(source.Separator.ToCharArray());
							if (values.Length == source.Columns.Length) {
								string ticker = values[source.TickerCol];
								// An empty 0×0 array means no match, so a row whose date fails to
								// parse is always inserted.
								object[,] existing = new object[0,0];
								// Rows are matched by ticker and date when the source has a date
								// column, and by ticker alone otherwise. A match produces an
								// update, no match an insert. Lookups see only rows stored before
								// this file's batch runs, not earlier lines of the same file.
								if (source.DateCol > -1) {
									DateTime date;
									if (DateTime.TryParse(values[source.DateCol], out date)) {
										// All columns are requested for the single date start =
										// end. Load-on-demand is off, so reading a custom file
										// never starts a download.
										existing = GetData(source, ticker, source.Columns, date, date, false, false);
									}
								}
								else {
									existing = GetData(source, ticker, source.GetColumnLocs(source.Columns), false, false);
								}
								string query = string.Empty;
								// Any returned row, however many, selects an update query for this
								// line.
								if (existing.GetLength(0) > 0) {
									query = m_Database.GetUpdateQuery(source, values);
								}
								else {
									query = m_Database.GetInsertQuery(source, values);
								}
								queries.Add(query);
							}
						}
					}
					// The reader is closed before the file's queries run, so the batch executes
					// only after the whole file has been parsed.
					reader.Close();
					m_Database.ExecuteNonQuery((string[])queries.ToArray(typeof(string)));
				}
			}
		}

		/// <summary>
		/// Compare previously stored data with the data now in the database for the given date.
		/// </summary>
		/// <param name="source">Data source definition object.</param>
		/// <param name="ticker">Ticker or investable asset.</param>
		/// <param name="dt">Date of the data row to compare.</param>
		/// <param name="data">Previously stored data.</param>
		/// <returns>Whether or not the data matches.</returns>
		private bool CompareData(DataSourceDef source, string ticker, DateTime dt, object[,] data) {
			// A null snapshot gives false, and so does a null current read. An empty snapshot
			// gives true, since there is nothing to compare. Otherwise every column of the first
			// row is compared as text and any difference gives false. Example: a snapshot value of
			// 100 against a current 50 gives false.
			bool retVal = false;
			if (data != null) {
				// Both sides come from the same GetData overload for the single date dt, so their
				// column order matches. Load-on-demand is off, so this check never starts another
				// load from inside the loader.
				object[,] current = GetData(source, ticker, dt, dt, false, false);
				if (current != null) {
					retVal = true;
					if (data.GetLength(0) > 0) {
						for (int i = 0; i < data.GetLength(1); i++) {
							if (data[0,i].ToString() != current[0,i].ToString()) {
								retVal = false;
							}
						}
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Remove data outside of the source's date range, if requested.
		/// </summary>
		/// <param name="source">Data source definition object.</param>
		/// <param name="ticker">Ticker or investable asset.</param>
		private void CleanUpData(DataSourceDef source, string ticker) {
			// Runs only when the caller asked to remove outside data and the source has a date
			// column. It keeps rows from source.StartDate through today and deletes the rest
			// (outsideRange true).
			if (m_RemoveOutsideData && source.DateCol > -1) {
				m_Database.DeleteData(source, ticker, source.StartDate, DateTime.Today, true);
			}
		}

		/// <summary>
		/// Determine the date range to download for a source and ticker.
		/// </summary>
		/// <param name="source">Data source definition object.</param>
		/// <param name="ticker">Ticker or investable asset.</param>
		/// <param name="start">Start date of download.</param>
		/// <param name="end">End date of download.</param>
		private void GetDownloadDates(DataSourceDef source, string ticker, out DateTime start, out DateTime end) {
			// The defaults are the source's full range, StartDate to today. They stay unless
			// updates-only is set and the source has a date column.
			start = source.StartDate;
			end = DateTime.Today;
			if (m_UpdatesOnly && source.DateCol > -1) {
				// Both stored extremes are read before the HTML check, even though HTML sources
				// return without using them.
				DateTime earliest = m_Database.GetDateExtreme(source, ticker, true);
				DateTime latest = m_Database.GetDateExtreme(source, ticker, false);
				// HTML sources in update mode download from a fixed early year instead, so their
				// whole range is fetched again and, after the loader's delete, replaced.
				if (source.IsHTML) {
					start = new DateTime(1900, 1, 1);
					return;
				}
				// With two distinct stored dates, the download restarts seven days before the
				// latest one. That week of overlap is deleted, re-read and used for split
				// detection. Example: a latest stored Friday gives a start on the previous Friday.
				// When earliest is not before latest, the full range is kept.
				if (earliest < latest) {
					start = latest.AddDays(-7);
				}
			}
		}

		/// <summary>
		/// Check to see if standard sources exist in the system: Yahoo, Google, etc.
		/// </summary>
		private void CheckForStandardDataSources() {
			// Each built-in definition is added only when no table with that exact name exists.
			// The name checked must match the string the definition is created with, or the source
			// would be added again on every start. These calls pass false as AddDataSource's
			// second argument.
			if (!m_Database.TableExists("Yahoo Price Data")) { DataSourceDef src = GetYahooPriceDataSource(); m_Database.AddDataSource(src, false); }			
			if (!m_Database.TableExists("Yahoo Dividend Data")) { DataSourceDef src = GetYahooDividendDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Yahoo Company Data")) { DataSourceDef src = GetYahooCompanyDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Yahoo Quarterly Income Statement Data")) { DataSourceDef src = GetYahooQuarterlyIncomeStatementDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Yahoo Quarterly Balance Sheet Data")) { DataSourceDef src = GetYahooQuarterlyBalanceSheetDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Yahoo Quarterly Cash Flow Data")) { DataSourceDef src = GetYahooQuarterlyCashFlowDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Yahoo Annual Income Statement Data")) { DataSourceDef src = GetYahooAnnualIncomeStatementDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Yahoo Annual Balance Sheet Data")) { DataSourceDef src = GetYahooAnnualBalanceSheetDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Yahoo Annual Cash Flow Data")) { DataSourceDef src = GetYahooAnnualCashFlowDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Google Price Data")) { DataSourceDef src = GetGooglePriceDataSource(); m_Database.AddDataSource(src, false); }			
			if (!m_Database.TableExists("Google Company Data")) { DataSourceDef src = GetGoogleCompanyDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Google Quarterly Income Statement Data")) { DataSourceDef src = GetGoogleQuarterlyIncomeStatementDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Google Quarterly Balance Sheet Data")) { DataSourceDef src = GetGoogleQuarterlyBalanceSheetDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Google Quarterly Cash Flow Data")) { DataSourceDef src = GetGoogleQuarterlyCashFlowDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Google Annual Income Statement Data")) { DataSourceDef src = GetGoogleAnnualIncomeStatementDataSource(); m_Database.AddDataSource(src, false);}
			if (!m_Database.TableExists("Google Annual Balance Sheet Data")) { DataSourceDef src = GetGoogleAnnualBalanceSheetDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Google Annual Cash Flow Data")) { DataSourceDef src = GetGoogleAnnualCashFlowDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Zacks Quarterly Income Statement Data")) { DataSourceDef src = GetZacksQuarterlyIncomeStatementDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Zacks Quarterly Balance Sheet Data")) { DataSourceDef src = GetZacksQuarterlyBalanceSheetDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Zacks Annual Income Statement Data")) { DataSourceDef src = GetZacksAnnualIncomeStatementDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Zacks Annual Balance Sheet Data")) { DataSourceDef src = GetZacksAnnualBalanceSheetDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("Zacks Annual Cash Flow Data")) { DataSourceDef src = GetZacksAnnualCashFlowDataSource(); m_Database.AddDataSource(src, false); }			
			if (!m_Database.TableExists("MSN Monthly Price Data")) { DataSourceDef src = GetMSNMonthlyPriceDataSource(); m_Database.AddDataSource(src, false); }	
			if (!m_Database.TableExists("MarketWatch Annual Income Statement Data")) { DataSourceDef src = GetMarketWatchAnnualIncomeStatementDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("MarketWatch Annual Balance Sheet Data")) { DataSourceDef src = GetMarketWatchAnnualBalanceSheetDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("MarketWatch Annual Cash Flow Data")) { DataSourceDef src = GetMarketWatchAnnualCashFlowDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("MarketWatch Quarterly Income Statement Data")) { DataSourceDef src = GetMarketWatchQuarterlyIncomeStatementDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("MarketWatch Quarterly Balance Sheet Data")) { DataSourceDef src = GetMarketWatchQuarterlyBalanceSheetDataSource(); m_Database.AddDataSource(src, false); }
			if (!m_Database.TableExists("MarketWatch Quarterly Cash Flow Data")) { DataSourceDef src = GetMarketWatchQuarterlyCashFlowDataSource(); m_Database.AddDataSource(src, false); }
		}

		/// <summary>
		/// Get the Yahoo Price Data source definition.
		/// </summary>
		/// <returns>Yahoo Price Data DataSourceDef object.</returns>
		private DataSourceDef GetYahooPriceDataSource() {
			// Conventions for the definitions below: Columns lists fields in stored order after
			// any ticker insertion, DateCol and TickerCol index into that list, and DataRow is how
			// many leading lines are skipped. LoadHour, LoadMinute and LoadDay feed ShouldUpdate's
			// threshold for the chosen LoadFrequency.
			DataSourceDef src = new DataSourceDef("Yahoo Price Data");
			// Ticker sits at index 1 because ReadNativeFileToDatabase inserts it after the first
			// comma of each non-HTML line. With eight columns, only lines that have exactly eight
			// fields after that insertion are stored.
			src.Columns = new string[] {"Date","Ticker","Open","High","Low","Close","Volume","Adj Close"};
			src.DataRow = 1;
			src.DateCol = 0;
			// Seeded as the Price default. The first company source is seeded as the Company
			// default, and every other built-in source starts as None.
			src.Default = DataSourceDefaultType.Price;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			// Daily with LoadHour 17 and LoadMinute 0 makes stored prices stale once 17:00 passes
			// after the last download. LoadDay is not used by the daily rule.
			src.LoadFrequency = Frequency.Daily;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Yahoo Dividend Data source definition.
		/// </summary>
		/// <returns>Yahoo Dividend Data DataSourceDef object.</returns>
		private DataSourceDef GetYahooDividendDataSource() {
			// Same layout rules as the price source, with three fields per stored line.
			DataSourceDef src = new DataSourceDef("Yahoo Dividend Data");
			src.Columns = new string[] {"Date","Ticker","Dividends"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			// Weekly with LoadDay 1 puts the threshold on Monday at 17:00, since DayOfWeek counts
			// Sunday as 0.
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Yahoo Company Data source definition.
		/// </summary>
		/// <returns>Yahoo Company Data DataSourceDef object.</returns>
		private DataSourceDef GetYahooCompanyDataSource() {
			DataSourceDef src = new DataSourceDef("Yahoo Company Data");
			// IsHTML skips the ticker insertion, so each stored line must already contain its
			// ticker, here at index 0.
			src.IsHTML = true;
			// No DateCol or StartDate is set, so the DataSourceDef defaults decide them. GetDates,
			// GetDownloadDates and CleanUpData all depend on DateCol being above -1.
			src.Columns = new string[] {"Ticker","Company Name","Sector","Industry","Employees"};
			src.DataRow = 1;
			src.Default = DataSourceDefaultType.Company;
			src.IsNative = true;
			src.TickerCol = 0;
			src.LoadOnDemand = true;
			// Monthly with LoadDay 1 puts the threshold on the first of each month at 17:00.
			src.LoadFrequency = Frequency.Monthly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Yahoo Quarterly Income Statement Data source definition.
		/// </summary>
		/// <returns>Yahoo Quarterly Income Statement Data DataSourceDef object.</returns>
		private DataSourceDef GetYahooQuarterlyIncomeStatementDataSource() {
			DataSourceDef src = new DataSourceDef("Yahoo Quarterly Income Statement Data");
			// The statement sources are flagged HTML, so in update mode GetDownloadDates asks for
			// their whole range rather than a one-week overlap.
			src.IsHTML = true;
			// The column count must match the fields per stored line exactly. Adding or removing a
			// name here changes which downloaded lines are accepted.
			src.Columns = new string[] {"Date","Ticker","Total Revenue","Cost of Revenue","Gross Profit","Research Development","Selling General and Administrative","Non Recurring","Others",
										"Total Operating Expenses","Operating Income or Loss",	"Total Other Income/Expenses Net","Earnings Before Interest And Taxes","Interest Expense",
										"Income Before Tax","Income Tax Expense","Minority Interest","Net Income From Continuing Ops","Discontinued Operations","Extraordinary Items",
										"Effect Of Accounting Changes","Other Items","Net Income","Preferred Stock And Other Adjustments","Net Income Applicable To Common Shares"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			// Statement sources refresh weekly, on the same Monday 17:00 threshold as the dividend
			// source.
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Yahoo Quarterly Balance Sheet Data source definition.
		/// </summary>
		/// <returns>Yahoo Quarterly Balance Sheet Data DataSourceDef object.</returns>
		private DataSourceDef GetYahooQuarterlyBalanceSheetDataSource() {
			DataSourceDef src = new DataSourceDef("Yahoo Quarterly Balance Sheet Data");
			src.IsHTML = true;
			src.Columns = new string[] {"Date","Ticker","Cash And Cash Equivalents","Short Term Investments","Net Receivables","Inventory","Other Current Assets","Total Current Assets",
										"Long Term Investments", "Property Plant and Equipment","Goodwill","Intangible Assets","Accumulated Amortization","Other Assets",
										"Deferred Long Term Asset Charges","Total Assets","Accounts Payable","Short/Current Long Term Debt","Other Current Liabilities",
										"Total Current Liabilities","Long Term Debt","Other Liabilities","Deferred Long Term Liability Charges","Minority Interest","Negative Goodwill",
										"Total Liabilities","Misc Stocks Options Warrants","Redeemable Preferred Stock","Preferred Stock","Common Stock","Retained Earnings","Treasury Stock",
										"Capital Surplus","Other Stockholder Equity","Total Stockholder Equity","Net Tangible Assets"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Yahoo Quarterly Cash Flow Data source definition.
		/// </summary>
		/// <returns>Yahoo Quarterly Cash Flow Data DataSourceDef object.</returns>
		private DataSourceDef GetYahooQuarterlyCashFlowDataSource() {
			DataSourceDef src = new DataSourceDef("Yahoo Quarterly Cash Flow Data");
			src.IsHTML = true;
			src.Columns = new string[] {"Date","Ticker","Net Income","Depreciation","Adjustments To Net Income","Changes In Accounts Receivables","Changes In Liabilities","Changes In Inventories",
										"Changes In Other Operating Activities","Total Cash Flow From Operating Activities","Capital Expenditures","Investments",
										"Other Cash flows from Investing Activities","Total Cash Flows From Investing Activities","Dividends Paid","Sale Purchase of Stock","Net Borrowings",
										"Other Cash Flows from Financing Activities","Total Cash Flows From Financing Activities","Effect Of Exchange Rate Changes","Change In Cash and Cash Equivalents"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Yahoo Annual Income Statement Data source definition.
		/// </summary>
		/// <returns>Yahoo Annual Income Statement Data DataSourceDef object.</returns>
		private DataSourceDef GetYahooAnnualIncomeStatementDataSource() {
			DataSourceDef src = new DataSourceDef("Yahoo Annual Income Statement Data");
			src.IsHTML = true;
			// Repeats the quarterly income column list; only the name, and with it the table,
			// differs.
			src.Columns = new string[] {"Date","Ticker","Total Revenue","Cost of Revenue","Gross Profit","Research Development","Selling General and Administrative","Non Recurring","Others",
										   "Total Operating Expenses","Operating Income or Loss","Total Other Income/Expenses Net","Earnings Before Interest And Taxes","Interest Expense",
										   "Income Before Tax","Income Tax Expense","Minority Interest","Net Income From Continuing Ops","Discontinued Operations","Extraordinary Items",
										   "Effect Of Accounting Changes","Other Items","Net Income","Preferred Stock And Other Adjustments","Net Income Applicable To Common Shares"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Yahoo Annual Balance Sheet Data source definition.
		/// </summary>
		/// <returns>Yahoo Annual Balance Sheet Data DataSourceDef object.</returns>
		private DataSourceDef GetYahooAnnualBalanceSheetDataSource() {
			DataSourceDef src = new DataSourceDef("Yahoo Annual Balance Sheet Data");
			src.IsHTML = true;
			// Repeats the quarterly balance-sheet column list under the annual name.
			src.Columns = new string[] {"Date","Ticker","Cash And Cash Equivalents","Short Term Investments","Net Receivables","Inventory","Other Current Assets","Total Current Assets",
										"Long Term Investments", "Property Plant and Equipment","Goodwill","Intangible Assets","Accumulated Amortization","Other Assets",
										"Deferred Long Term Asset Charges","Total Assets","Accounts Payable","Short/Current Long Term Debt","Other Current Liabilities",
										"Total Current Liabilities","Long Term Debt","Other Liabilities","Deferred Long Term Liability Charges","Minority Interest","Negative Goodwill",
										"Total Liabilities","Misc Stocks Options Warrants","Redeemable Preferred Stock","Preferred Stock","Common Stock","Retained Earnings","Treasury Stock",
										"Capital Surplus","Other Stockholder Equity","Total Stockholder Equity","Net Tangible Assets"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Yahoo Annual Cash Flow Data source definition.
		/// </summary>
		/// <returns>Yahoo Annual Cash Flow Data DataSourceDef object.</returns>
		private DataSourceDef GetYahooAnnualCashFlowDataSource() {
			DataSourceDef src = new DataSourceDef("Yahoo Annual Cash Flow Data");
			src.IsHTML = true;
			// Repeats the quarterly cash-flow column list under the annual name.
			src.Columns = new string[] {"Date","Ticker","Net Income","Depreciation","Adjustments To Net Income","Changes In Accounts Receivables","Changes In Liabilities","Changes In Inventories",
										"Changes In Other Operating Activities","Total Cash Flow From Operating Activities","Capital Expenditures","Investments",
										"Other Cash flows from Investing Activities","Total Cash Flows From Investing Activities","Dividends Paid","Sale Purchase of Stock","Net Borrowings",
										"Other Cash Flows from Financing Activities","Total Cash Flows From Financing Activities","Effect Of Exchange Rate Changes","Change In Cash and Cash Equivalents"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Google Price Data source definition.
		/// </summary>
		/// <returns>Google Price Data DataSourceDef object.</returns>
		private DataSourceDef GetGooglePriceDataSource() {
			DataSourceDef src = new DataSourceDef("Google Price Data");
			// This price source has no Adj Close column, so its lines need seven fields after
			// ticker insertion. It is not HTML, so the insertion applies.
			src.Columns = new string[] {"Date","Ticker","Open","High","Low","Close","Volume"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			// A later StartDate than the other price source limits its full reloads and
			// CleanUpData trimming to that year onward.
			src.StartDate = new DateTime(1970, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			// Daily refresh, with the same 17:00 threshold as the other daily price source.
			src.LoadFrequency = Frequency.Daily;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Google Company Data source definition.
		/// </summary>
		/// <returns>Google Company Data DataSourceDef object.</returns>
		private DataSourceDef GetGoogleCompanyDataSource() {
			DataSourceDef src = new DataSourceDef("Google Company Data");
			src.IsHTML = true;
			// Same layout as the other company source, but seeded with Default None.
			src.Columns = new string[] {"Ticker","Company Name","Sector","Industry","Employees"};
			src.DataRow = 1;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.TickerCol = 0;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Monthly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Google Quarterly Income Statement Data source definition.
		/// </summary>
		/// <returns>Google Quarterly Income Statement Data DataSourceDef object.</returns>
		private DataSourceDef GetGoogleQuarterlyIncomeStatementDataSource() {
			DataSourceDef src = new DataSourceDef("Google Quarterly Income Statement Data");
			// No StartDate is set for this provider's statements, so full reloads and trimming use
			// the DataSourceDef default. IsHTML is set after Columns here, which has the same
			// effect as setting it first.
			src.Columns = new string[] {"Date","Ticker","Revenue","Other Revenue, Total","Total Revenue","Cost of Revenue, Total","Gross Profit","Selling/General/Admin. Expenses, Total",
										"Research & Development","Depreciation/Amortization","Interest Expense(Income) - Net Operating","Unusual Expense (Income)","Other Operating Expenses, Total",
										"Total Operating Expense","Operating Income","Interest Income(Expense), Net Non-Operating","Gain (Loss) on Sale of Assets","Other, Net","Income Before Tax",
										"Income After Tax","Minority Interest","Equity In Affiliates","Net Income Before Extra. Items","Accounting Change","Discontinued Operations",
										"Extraordinary Item","Net Income","Preferred Dividends","Income Available to Common Excl. Extra Items","Income Available to Common Incl. Extra Items",
										"Basic Weighted Average Shares","Basic EPS Excluding Extraordinary Items","Basic EPS Including Extraordinary Items","Dilution Adjustment","Diluted Weighted Average Shares",
										"Diluted EPS Excluding Extraordinary Items","Diluted EPS Including Extraordinary Items","Dividends per Share - Common Stock Primary Issue","Gross Dividends - Common Stock",
										"Net Income after Stock Based Comp. Expense","Basic EPS after Stock Based Comp. Expense","Diluted EPS after Stock Based Comp. Expense","Depreciation, Supplemental",
										"Total Special Items","Normalized Income Before Taxes","Effect of Special Items on Income Taxes","Income Taxes Ex. Impact of Special Items","Normalized Income After Taxes",
										"Normalized Income Avail to Common","Basic Normalized EPS","Diluted Normalized EPS"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.IsHTML = true;
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Google Quarterly Balance Sheet Data source definition.
		/// </summary>
		/// <returns>Google Quarterly Balance Sheet Data DataSourceDef object.</returns>
		private DataSourceDef GetGoogleQuarterlyBalanceSheetDataSource() {
			DataSourceDef src = new DataSourceDef("Google Quarterly Balance Sheet Data");
			// Several column names contain commas, but names are never split; only stored lines
			// are split by Separator.
			src.Columns = new string[] {"Date","Ticker","Cash & Equivalents","Short Term Investments","Cash and Short Term Investments","Accounts Receivable - Trade, Net","Receivables - Other",
										"Total Receivables, Net","Total Inventory","Prepaid Expenses","Other Current Assets, Total","Total Current Assets","Property/Plant/Equipment, Total - Gross",
										"Accumulated Depreciation, Total","Goodwill, Net","Intangibles, Net","Long Term Investments","Other Long Term Assets, Total","Total Assets","Accounts Payable",
										"Accrued Expenses","Notes Payable/Short Term Debt","Current Port. of LT Debt/Capital Leases","Other Current liabilities, Total",
										"Total Current Liabilities","Long Term Debt","Capital Lease Obligations","Total Long Term Debt","Total Debt","Deferred Income Tax","Minority Interest",
										"Other Liabilities, Total","Total Liabilities","Redeemable Preferred Stock, Total","Preferred Stock - Non Redeemable, Net","Common Stock, Total","Additional Paid-In Capital",
										"Retained Earnings (Accumulated Deficit)","Treasury Stock - Common","Other Equity, Total","Total Equity","Total Liabilities & Shareholders Equity","Shares Outs - Common Stock Primary Issue","Total Common Shares Outstanding"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.IsHTML = true;
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Google Quarterly Cash Flow Data source definition.
		/// </summary>
		/// <returns>Google Quarterly Cash Flow Data DataSourceDef object.</returns>
		private DataSourceDef GetGoogleQuarterlyCashFlowDataSource() {
			DataSourceDef src = new DataSourceDef("Google Quarterly Cash Flow Data");
			// Cash-flow layout with 21 columns, including Date and Ticker at indexes 0 and 1.
			src.Columns = new string[] {"Date","Ticker","Net Income/Starting Line","Depreciation/Depletion","Amortization","Deferred Taxes","Non-Cash Items","Changes in Working Capital",
										"Cash from Operating Activities","Capital Expenditures","Other Investing Cash Flow Items, Total",	"Cash from Investing Activities","Financing Cash Flow Items",
										"Total Cash Dividends Paid","Issuance (Retirement) of Stock, Net","Issuance (Retirement) of Debt, Net","Cash from Financing Activities",
										"Foreign Exchange Effects","Net Change in Cash","Cash Interest Paid, Supplemental","Cash Taxes Paid, Supplemental"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.IsHTML = true;
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Google Annual Income Statement Data source definition.
		/// </summary>
		/// <returns>Google Annual Income Statement Data DataSourceDef object.</returns>
		private DataSourceDef GetGoogleAnnualIncomeStatementDataSource() {
			DataSourceDef src = new DataSourceDef("Google Annual Income Statement Data");
			// Same column list as this provider's quarterly income definition; only the table name
			// differs.
			src.Columns = new string[] {"Date","Ticker","Revenue","Other Revenue, Total","Total Revenue","Cost of Revenue, Total","Gross Profit","Selling/General/Admin. Expenses, Total",
										"Research & Development","Depreciation/Amortization","Interest Expense(Income) - Net Operating","Unusual Expense (Income)","Other Operating Expenses, Total",
										"Total Operating Expense","Operating Income","Interest Income(Expense), Net Non-Operating","Gain (Loss) on Sale of Assets","Other, Net","Income Before Tax",
										"Income After Tax","Minority Interest","Equity In Affiliates","Net Income Before Extra. Items","Accounting Change","Discontinued Operations",
										"Extraordinary Item","Net Income","Preferred Dividends","Income Available to Common Excl. Extra Items","Income Available to Common Incl. Extra Items",
										"Basic Weighted Average Shares","Basic EPS Excluding Extraordinary Items","Basic EPS Including Extraordinary Items","Dilution Adjustment","Diluted Weighted Average Shares",
										"Diluted EPS Excluding Extraordinary Items","Diluted EPS Including Extraordinary Items","Dividends per Share - Common Stock Primary Issue","Gross Dividends - Common Stock",
										"Net Income after Stock Based Comp. Expense","Basic EPS after Stock Based Comp. Expense","Diluted EPS after Stock Based Comp. Expense","Depreciation, Supplemental",
										"Total Special Items","Normalized Income Before Taxes","Effect of Special Items on Income Taxes","Income Taxes Ex. Impact of Special Items","Normalized Income After Taxes",
										"Normalized Income Avail to Common","Basic Normalized EPS","Diluted Normalized EPS"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.IsHTML = true;
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Google Annual Balance Sheet Data source definition.
		/// </summary>
		/// <returns>Google Annual Balance Sheet Data DataSourceDef object.</returns>
		private DataSourceDef GetGoogleAnnualBalanceSheetDataSource() {
			DataSourceDef src = new DataSourceDef("Google Annual Balance Sheet Data");
			// Same column list as this provider's quarterly balance-sheet definition.
			src.Columns = new string[] {"Date","Ticker","Cash & Equivalents","Short Term Investments","Cash and Short Term Investments","Accounts Receivable - Trade, Net","Receivables - Other",
										"Total Receivables, Net","Total Inventory","Prepaid Expenses","Other Current Assets, Total","Total Current Assets","Property/Plant/Equipment, Total - Gross",
										"Accumulated Depreciation, Total","Goodwill, Net","Intangibles, Net","Long Term Investments","Other Long Term Assets, Total","Total Assets","Accounts Payable",
										"Accrued Expenses","Notes Payable/Short Term Debt","Current Port. of LT Debt/Capital Leases","Other Current liabilities, Total",
										"Total Current Liabilities","Long Term Debt","Capital Lease Obligations","Total Long Term Debt","Total Debt","Deferred Income Tax","Minority Interest",
										"Other Liabilities, Total","Total Liabilities","Redeemable Preferred Stock, Total","Preferred Stock - Non Redeemable, Net","Common Stock, Total","Additional Paid-In Capital",
										"Retained Earnings (Accumulated Deficit)","Treasury Stock - Common","Other Equity, Total","Total Equity","Total Liabilities & Shareholders Equity","Shares Outs - Common Stock Primary Issue","Total Common Shares Outstanding"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.IsHTML = true;
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Google Annual Cash Flow Data source definition.
		/// </summary>
		/// <returns>Google Annual Cash Flow Data DataSourceDef object.</returns>
		private DataSourceDef GetGoogleAnnualCashFlowDataSource() {
			DataSourceDef src = new DataSourceDef("Google Annual Cash Flow Data");
			// Same column list as this provider's quarterly cash-flow definition.
			src.Columns = new string[] {"Date","Ticker","Net Income/Starting Line","Depreciation/Depletion","Amortization","Deferred Taxes","Non-Cash Items","Changes in Working Capital",
										"Cash from Operating Activities","Capital Expenditures","Other Investing Cash Flow Items, Total",	"Cash from Investing Activities","Financing Cash Flow Items",
										"Total Cash Dividends Paid","Issuance (Retirement) of Stock, Net","Issuance (Retirement) of Debt, Net","Cash from Financing Activities",
										"Foreign Exchange Effects","Net Change in Cash","Cash Interest Paid, Supplemental","Cash Taxes Paid, Supplemental"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.IsHTML = true;
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Zacks Quarterly Income Statement Data source definition.
		/// </summary>
		/// <returns>Zacks Quarterly Income Statement Data DataSourceDef object.</returns>
		private DataSourceDef GetZacksQuarterlyIncomeStatementDataSource() {
			DataSourceDef src = new DataSourceDef("Zacks Quarterly Income Statement Data");
			src.IsHTML = true;
			// Unlike the previous provider's statements, this provider's definitions set StartDate
			// explicitly.
			src.Columns = new string[] {"Date","Ticker","Sales","Cost Of Goods","Gross Profit","SG&A, R&D, and Dept/Amort Expenses","Income After SG&A, R&D, and Dept/Amort Expenses",
										   "Non-Operating Income","Interest Expense","Pretax Income","Income Taxes","Minority Interest","Investment Gains/Losses","Other Income/Charges",
										   "Income From Cont. Operations","Extras & Discontinued Operations","Net Income","Average Shares","Diluted EPS Before Non-Recurring Items","Diluted Net EPS"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Zacks Annual Income Statement Data source definition.
		/// </summary>
		/// <returns>Zacks Annual Income Statement Data DataSourceDef object.</returns>
		private DataSourceDef GetZacksAnnualIncomeStatementDataSource() {
			DataSourceDef src = new DataSourceDef("Zacks Annual Income Statement Data");
			src.IsHTML = true;
			// Unlike the quarterly list, this one adds two depreciation-related columns, 22 in
			// all, so its lines must carry 22 fields.
			src.Columns = new string[] {"Date","Ticker","Sales","Cost Of Goods","Gross Profit","Selling & Adminstrative & Depr. & Amort Expenses","Income After Depreciation & Amortization","Non-Operating Income",
										"Interest Expense","Pretax Income","Income Taxes","Minority Interest","Investment Gains/Losses","Other Income/Charges","Income From Cont. Operations","Extras & Discontinued Operations",
										"Net Income","Income Before Depreciation & Amortization","Depreciation & Amortization (Cash Flow)","Average Shares","Diluted EPS Before Non-Recurring Items","Diluted Net EPS"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Zacks Quarterly Balance Sheet Data source definition.
		/// </summary>
		/// <returns>Zacks Quarterly Balance Sheet Data DataSourceDef object.</returns>
		private DataSourceDef GetZacksQuarterlyBalanceSheetDataSource() {
			DataSourceDef src = new DataSourceDef("Zacks Quarterly Balance Sheet Data");
			src.IsHTML = true;
			// The quarterly and annual balance-sheet lists for this provider are identical.
			src.Columns = new string[] {"Date","Ticker","Cash & Equivalents","Receivables","Notes Receivable","Inventories","Other Current Assets","Total Current Assets","Net Property & Equipment","Investments & Advances",
										   "Other Non-Current Assets","Deferred Charges","Intangibles","Deposits & Other Assets","Total Assets","Notes Payable","Accounts Payable","Current Portion Long-Term Debt","Current Portion Capital Leases",
										   "Accrued Expenses","Income Taxes Payable","Other Current Liabilities","Total Current Liabilities","Mortgages","Deferred Taxes/Income","Convertible Debt","Long-Term Debt","Non-Current Capital Leases",
										   "Other Non-Current Liabilities","Minority Interest (Liabilities)","Total Liabilities","Preferred Stock","Common Stock (Par)","Capital Surplus","Retained Earnings","Other Equity","Treasury Stock",
										   "Total Shareholders Equity","Total Liabilities & Shareholders Equity","Total Common Equity","Shares Outstanding","Book Value Per Share"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Zacks Annual Balance Sheet Data source definition.
		/// </summary>
		/// <returns>Zacks Annual Balance Sheet Data DataSourceDef object.</returns>
		private DataSourceDef GetZacksAnnualBalanceSheetDataSource() {
			DataSourceDef src = new DataSourceDef("Zacks Annual Balance Sheet Data");
			src.IsHTML = true;
			src.Columns = new string[] {"Date","Ticker","Cash & Equivalents","Receivables","Notes Receivable","Inventories","Other Current Assets","Total Current Assets","Net Property & Equipment","Investments & Advances",
										   "Other Non-Current Assets","Deferred Charges","Intangibles","Deposits & Other Assets","Total Assets","Notes Payable","Accounts Payable","Current Portion Long-Term Debt","Current Portion Capital Leases",
										   "Accrued Expenses","Income Taxes Payable","Other Current Liabilities","Total Current Liabilities","Mortgages","Deferred Taxes/Income","Convertible Debt","Long-Term Debt","Non-Current Capital Leases",
										   "Other Non-Current Liabilities","Minority Interest (Liabilities)","Total Liabilities","Preferred Stock","Common Stock (Par)","Capital Surplus","Retained Earnings","Other Equity","Treasury Stock",
										   "Total Shareholders Equity","Total Liabilities & Shareholders Equity","Total Common Equity","Shares Outstanding","Book Value Per Share"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the Zacks Annual Cash Flow Data source definition.
		/// </summary>
		/// <returns>Zacks Annual Cash Flow Data DataSourceDef object.</returns>
		private DataSourceDef GetZacksAnnualCashFlowDataSource() {
			DataSourceDef src = new DataSourceDef("Zacks Annual Cash Flow Data");
			src.IsHTML = true;
			// This provider has only an annual cash-flow definition among the seeded sources.
			src.Columns = new string[] {"Date","Ticker","Net Income (Loss)","Depreciation/Amortization & Depletion","Net Change from Assets/Liabilities","Net Cash from Discontinued Operations",
										"Other Operating Activities","Net Cash From Operating Activities","Property & Equipment","Acquisition/ Disposition of Subsidiaries","Investments",
										"Other Investing Activities","Net Cash from Investing Activities","Issuance (Repurchase) of Capital Stock","Issuance (Repayment) of Debt","Increase (Decrease) Short-Term Debt",
										"Payment of Dividends & Other Distributions","Other Financing Activities","Net Cash from Financing Activities","Effect of Exchange Rate Changes","Net Change In Cash & Equivalents",
										"Cash at Beginning of Period","Cash at End of Period","Diluted Net EPS"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the MarketWatch Annual Income Statement Data source definition.
		/// </summary>
		/// <returns>MarketWatch Annual Income Statement Data DataSourceDef object.</returns>
		private DataSourceDef GetMarketWatchAnnualIncomeStatementDataSource() {
			DataSourceDef src = new DataSourceDef("MarketWatch Annual Income Statement Data");
			src.IsHTML = true;
			// The longest income layout; a line is stored only when it carries exactly this many
			// fields, in this order.
			src.Columns = new string[] {"Date","Ticker","Operating Revenue","Total Revenue","Adjustment to Revenue","Cost of Sales","Cost of Sales with Depreciation","Gross Margin",
										   "Gross Operating Profit","R&D","SG&A","Advertising","Operating Profit","Operating Profit before Depreciation (EBITDA)","Depreciation","Depreciation Unreconciled",
										   "Amortization","Amortization of Intangibles","Operating Income After Depreciation","Interest Income","Earnings from Equity Interest","Other Income, Net",
										   "Income Acquired in Process R&D","Interest Restructuring and M&A","Other Special Charges","Total Income Avail for Interest Expense (EBIT)","Interest Expense",
										   "Income Before Tax (EBT)","Income Taxes","Minority Interest","Preferred Securities of Subsidiary Trust","Net Income from Continuing Operations","Net Income from Discontinued Ops.",
										   "Net Income from Total Operations","Extraordinary Income/Losses","Income from Cum. Effect of Acct Chg","Income from Tax Loss Carryforward","Other Gains (Losses)","Total Net Income",
										   "Normalized Income","Net Income Available for Common","Preferred Dividends","Excise Taxes","Basic EPS from Continuing Ops.","Basic EPS from Discontinued Ops.",
										   "Basic EPS from Total Operations","Basic EPS from Extraordinary Inc.","Basic EPS from Cum Effect of Accounting Chg","Basic EPS from Other Gains (Losses)","Basic EPS Total",
										   "Basic Normalized Net Income/Share","Diluted EPS from Continuing Ops.","Diluted EPS from Discontinued Ops.","Diluted EPS from Total Operations",
										   "Diluted EPS from Extraordinary Inc.","Diluted EPS from Cum Effect of Accounting Chg","Diluted EPS from Other Gains (Losses)","Diluted EPS Total",
										   "Diluted Normalized Net Income/Share","Dividends Paid per Share","Basic Weighted Shares Outstanding","Diluted Weighted Shares Outstanding"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the MarketWatch Annual Balance Sheet Data source definition.
		/// </summary>
		/// <returns>MarketWatch Annual Balance Sheet Data DataSourceDef object.</returns>
		private DataSourceDef GetMarketWatchAnnualBalanceSheetDataSource() {
			DataSourceDef src = new DataSourceDef("MarketWatch Annual Balance Sheet Data");
			src.IsHTML = true;
			// The balance-sheet layout also holds derived figures such as Working Capital and Free
			// Cash Flow as ordinary columns.
			src.Columns = new string[] {"Date","Ticker","Cash and Equivalents","Restricted Cash","Marketable Securities","Accounts Receivable","Loans Receivable","Other Receivable",
										   "Receivables","Raw Materials","Work In Progress","Purchased Components","Finished Goods","Other Inventories","Inventories -Adj Allowances","Inventories",
										   "Prepaid Expenses","Current Deferred Income Taxes (asset)","Other Current Assets","Total Current Assets","Gross Fixed Assets (Plant, Prop. & Equip.)",
										   "Accumulated Depreciation & Depletion","Net Fixed Assets","Intangibles","Cost in Excess","Non-Current Deferred Income Taxes","Other Non-Current Assets",
										   "Total Non Current Assets","Total Assets","Accounts Payable","Notes Payable","Short Term Debt","Accrued Expenses","Accrued Liabilities","Deferred Revenues",
										   "Current Deferred Income Taxes (liab)","Other Current Liabilities","Total Current Liabilities","Long Term Debt","Capital Lease Obligations","Deferred Income Taxes",
										   "Other Non-Current Liabilities","Minority Interest","Preferred Securities of Subsidiary Trust","Preferred Equity outside Stock Equity","Total Non-Current Liabilities",
										   "Total Liabilities","Preferred Stock Equity","Common Stock Equity","Common Par","Additional Paid In Capital","Cumulative Translation Adjustment","Retained Earnings",
										   "Treasury Stock","Other Equity Adjustments","Total Equity","Total Capitalization","Total Liabilities & Stock Equity",	"Cash Flow","Working Capital","Free Cash Flow",
										   "Invested Capital","Shares Outstanding Common Class Only","Preferred Shares","Total Ordinary Shares","Total Common Shares Outstanding","Treasury Shares"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the MarketWatch Annual Cash Flow Data source definition.
		/// </summary>
		/// <returns>MarketWatch Annual Cash Flow Data DataSourceDef object.</returns>
		private DataSourceDef GetMarketWatchAnnualCashFlowDataSource() {
			DataSourceDef src = new DataSourceDef("MarketWatch Annual Cash Flow Data");
			src.IsHTML = true;
			// The cash-flow layout shared by the annual and quarterly definitions of this
			// provider.
			src.Columns = new string[] {"Date","Ticker","Net Income (Loss)","Depreciation","Amortization","Amortization of Intangibles","Deferred Income Taxes","Operating (Gains) Losses",
										   "Extraordinary (Gains) Losses","(Increase) Decrease in Receivables","(Increase) Decrease in Inventories","(Increase) Decrease in Prepaid Expenses",
										   "(Increase) Decrease in Other Current Assets","(Increase) Decrease in Payables","(Increase) Decrease in Other Curr Liabs.","(Increase) Decrease in Other Working Capital",
										   "Other Non-Cash Items","Net Cash from Continuing Operations","Net Cash from Discontinued Operations","Net Cash from Operating Activities","Sale of Property, Plant, Equipment",
										   "Sale of Long Term Investments","Sale of Short Term Investments","Purchase of Property, Plant, Equipment","Acquisitions","Purchase of Long Term Investments",
										   "Purchase of Short Term Investments","Other Investing Changes Net","Cash from Disc. Investing Activities","Net Cash from Investing Activities","Issuance of Debt",
										   "Issuance of Capital Stock","Repayment of Debt","Repurchase of Capital Stock","Payment of Cash Dividends","Other Financing Charges, Net","Cash from Disc. Financing Activities",
										   "Net Cash from Financing Activities","Effect of Exchange Rate Changes","Net Change in Cash & Cash Equivalents","Cash at Beginning of Period","Cash at End of Period"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the MarketWatch Quarterly Income Statement Data source definition.
		/// </summary>
		/// <returns>MarketWatch Quarterly Income Statement Data DataSourceDef object.</returns>
		private DataSourceDef GetMarketWatchQuarterlyIncomeStatementDataSource() {
			DataSourceDef src = new DataSourceDef("MarketWatch Quarterly Income Statement Data");
			src.IsHTML = true;
			// Repeats the annual income column list under the quarterly name.
			src.Columns = new string[] {"Date","Ticker","Operating Revenue","Total Revenue","Adjustment to Revenue","Cost of Sales","Cost of Sales with Depreciation","Gross Margin",
										   "Gross Operating Profit","R&D","SG&A","Advertising","Operating Profit","Operating Profit before Depreciation (EBITDA)","Depreciation","Depreciation Unreconciled",
										   "Amortization","Amortization of Intangibles","Operating Income After Depreciation","Interest Income","Earnings from Equity Interest","Other Income, Net",
										   "Income Acquired in Process R&D","Interest Restructuring and M&A","Other Special Charges","Total Income Avail for Interest Expense (EBIT)","Interest Expense",
										   "Income Before Tax (EBT)","Income Taxes","Minority Interest","Preferred Securities of Subsidiary Trust","Net Income from Continuing Operations","Net Income from Discontinued Ops.",
										   "Net Income from Total Operations","Extraordinary Income/Losses","Income from Cum. Effect of Acct Chg","Income from Tax Loss Carryforward","Other Gains (Losses)","Total Net Income",
										   "Normalized Income","Net Income Available for Common","Preferred Dividends","Excise Taxes","Basic EPS from Continuing Ops.","Basic EPS from Discontinued Ops.",
										   "Basic EPS from Total Operations","Basic EPS from Extraordinary Inc.","Basic EPS from Cum Effect of Accounting Chg","Basic EPS from Other Gains (Losses)","Basic EPS Total",
										   "Basic Normalized Net Income/Share","Diluted EPS from Continuing Ops.","Diluted EPS from Discontinued Ops.","Diluted EPS from Total Operations",
										   "Diluted EPS from Extraordinary Inc.","Diluted EPS from Cum Effect of Accounting Chg","Diluted EPS from Other Gains (Losses)","Diluted EPS Total",	
										   "Diluted Normalized Net Income/Share","Dividends Paid per Share","Basic Weighted Shares Outstanding","Diluted Weighted Shares Outstanding"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the MarketWatch Quarterly Balance Sheet Data source definition.
		/// </summary>
		/// <returns>MarketWatch Quarterly Balance Sheet Data DataSourceDef object.</returns>
		private DataSourceDef GetMarketWatchQuarterlyBalanceSheetDataSource() {
			DataSourceDef src = new DataSourceDef("MarketWatch Quarterly Balance Sheet Data");
			src.IsHTML = true;
			// Repeats the annual balance-sheet column list under the quarterly name.
			src.Columns = new string[] {"Date","Ticker","Cash and Equivalents","Restricted Cash","Marketable Securities","Accounts Receivable","Loans Receivable","Other Receivable",
										   "Receivables","Raw Materials","Work In Progress","Purchased Components","Finished Goods","Other Inventories","Inventories -Adj Allowances","Inventories",
										   "Prepaid Expenses","Current Deferred Income Taxes (asset)","Other Current Assets","Total Current Assets","Gross Fixed Assets (Plant, Prop. & Equip.)",
										   "Accumulated Depreciation & Depletion","Net Fixed Assets","Intangibles","Cost in Excess","Non-Current Deferred Income Taxes","Other Non-Current Assets",
										   "Total Non Current Assets","Total Assets",	"Accounts Payable","Notes Payable","Short Term Debt","Accrued Expenses","Accrued Liabilities","Deferred Revenues",
										   "Current Deferred Income Taxes (liab)","Other Current Liabilities","Total Current Liabilities","Long Term Debt","Capital Lease Obligations","Deferred Income Taxes",
										   "Other Non-Current Liabilities","Minority Interest","Preferred Securities of Subsidiary Trust","Preferred Equity outside Stock Equity","Total Non-Current Liabilities",
										   "Total Liabilities","Preferred Stock Equity","Common Stock Equity","Common Par","Additional Paid In Capital","Cumulative Translation Adjustment","Retained Earnings",
										   "Treasury Stock","Other Equity Adjustments","Total Equity","Total Capitalization","Total Liabilities & Stock Equity",	"Cash Flow","Working Capital","Free Cash Flow",
										   "Invested Capital","Shares Outstanding Common Class Only","Preferred Shares","Total Ordinary Shares","Total Common Shares Outstanding","Treasury Shares"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the MarketWatch Quarterly Cash Flow Data source definition.
		/// </summary>
		/// <returns>MarketWatch Quarterly Cash Flow Data DataSourceDef object.</returns>
		private DataSourceDef GetMarketWatchQuarterlyCashFlowDataSource() {
			DataSourceDef src = new DataSourceDef("MarketWatch Quarterly Cash Flow Data");
			src.IsHTML = true;
			// Repeats the annual cash-flow column list under the quarterly name.
			src.Columns = new string[] {"Date","Ticker","Net Income (Loss)","Depreciation","Amortization","Amortization of Intangibles","Deferred Income Taxes","Operating (Gains) Losses",
										   "Extraordinary (Gains) Losses","(Increase) Decrease in Receivables","(Increase) Decrease in Inventories","(Increase) Decrease in Prepaid Expenses",
										   "(Increase) Decrease in Other Current Assets","(Increase) Decrease in Payables","(Increase) Decrease in Other Curr Liabs.","(Increase) Decrease in Other Working Capital",
										   "Other Non-Cash Items","Net Cash from Continuing Operations","Net Cash from Discontinued Operations","Net Cash from Operating Activities","Sale of Property, Plant, Equipment",
										   "Sale of Long Term Investments","Sale of Short Term Investments","Purchase of Property, Plant, Equipment","Acquisitions","Purchase of Long Term Investments",
										   "Purchase of Short Term Investments","Other Investing Changes Net","Cash from Disc. Investing Activities","Net Cash from Investing Activities","Issuance of Debt",
										   "Issuance of Capital Stock","Repayment of Debt","Repurchase of Capital Stock","Payment of Cash Dividends","Other Financing Charges, Net","Cash from Disc. Financing Activities",
										   "Net Cash from Financing Activities","Effect of Exchange Rate Changes","Net Change in Cash & Cash Equivalents","Cash at Beginning of Period","Cash at End of Period"};
			src.DataRow = 1;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Weekly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the MSN Price Data source definition.
		/// </summary>
		/// <returns>MSN Price Data DataSourceDef object.</returns>
		private DataSourceDef GetMSNMonthlyPriceDataSource() {
			DataSourceDef src = new DataSourceDef("MSN Monthly Price Data");
			src.Columns = new string[] {"Date","Ticker","Open","High","Low","Close","Volume"};
			// DataRow 6 makes ReadNativeFileToDatabase skip the first six lines of the downloaded
			// file before any line is stored.
			src.DataRow = 6;
			src.DateCol = 0;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.StartDate = new DateTime(1950, 1, 1);
			src.TickerCol = 1;
			src.LoadOnDemand = true;
			// Monthly with LoadDay 1: stale after 17:00 on the first of the month, or at once if
			// the last download is older than the first of the previous month.
			src.LoadFrequency = Frequency.Monthly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}

		/// <summary>
		/// Get the MSN Company Data source definition.
		/// </summary>
		/// <returns>MSN Company Data DataSourceDef object.</returns>
		private DataSourceDef GetMSNCompanyDataSource() {
			DataSourceDef src = new DataSourceDef("MSN Company Data");
			src.IsHTML = true;
			// This company layout has an Exchange column and no Sector column, with the ticker at
			// index 0 as in the other company sources.
			src.Columns = new string[] {"Ticker","Company Name","Industry","Employees","Exchange"};
			src.DataRow = 1;
			src.Default = DataSourceDefaultType.None;
			src.IsNative = true;
			src.TickerCol = 0;
			src.LoadOnDemand = true;
			src.LoadFrequency = Frequency.Monthly;
			src.LoadHour = 17;
			src.LoadMinute = 0;
			src.LoadDay = 1;
			return src;
		}
		#endregion
		#region Private Variables
		/// <summary>
		/// Only passed on to DownloadManager instances.
		/// </summary>
		private object						m_App;
		/// <summary>
		/// Assigned once in the constructor. All storage goes through it, from the caller's thread
		/// and from the worker thread.
		/// </summary>
		private Database					m_Database;
		private DownloadManager				m_DownloadManager;
		/// <summary>
		/// Progress target for every loader run, including load-on-demand runs started by read
		/// methods; null turns reporting off.
		/// </summary>
		private IProgressForm				m_LoaderForm;
		/// <summary>
		/// Holds the thread of a running asynchronous load. ShouldUpdate joins it so that no
		/// refresh overlaps the background run.
		/// </summary>
		private Thread						m_WorkerThread;
		/// <summary>
		/// Source names and tickers for the next loader run, rewritten by LoadData and by every
		/// load-on-demand refresh.
		/// </summary>
		private string[]					m_DataSources;
		private string[]					m_Variables;
        /// <summary>
        /// Returned by GetStartupPath and passed to DownloadManager; empty when the parameterless
        /// constructor is used.
        /// </summary>
        private string m_StartPath = "";
		/// <summary>
		/// Loader options. Updates-only and split detection start true and are forced true by each
		/// load-on-demand refresh, while removing outside data is forced false.
		/// </summary>
		private bool						m_RemoveOutsideData;
        private bool m_UpdatesOnly = true;
        private bool m_DetectSplits = true;
		/// <summary>
		/// Set by StopDataLoad and reset at the start of each loader run.
		/// </summary>
		private bool						m_CancelLoad;
		#endregion
	}
}
