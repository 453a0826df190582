using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;

namespace FenvaRo
{
    /// <summary>
    /// Represents a database of market data.
    /// </summary>
    public class Database
    {
        #region Private Data Members

        private SQLiteConnection m_Connection;

        #endregion

        #region Public Functions

        /// <summary>
        /// Constructs a database with the given directory and database name.
        /// </summary>
        /// <param name="directory"> The directory in which to store the data source. </param>
        /// <param name="name"> The name of the database to use. </param>
        public Database(string directory, string name)
        {
            InitDatabase(directory, name);
        }

        /// <summary>
        /// Gets the market data specified by the given fields.
        /// </summary>
        public object[,] GetData(DataSourceDef source, string ticker,
            string[] columns, DateTime start, DateTime end, bool headers)
        {
            // Every overload builds the column list the same way. Names are wrapped in backticks
            // so a name with spaces, such as "Company Name", stays a single identifier.
            string query = "SELECT ";

            for (int i = 0; i < columns.Length; i++)
            {
                query += QuoteIdentifier(columns[i]);

                if (i < columns.Length - 1)
                    query += ", ";
            }

            // The table name and key column names go into the SQL as they are. Only the ticker
            // value is escaped, because it is a quoted literal.
            query += " FROM " + source.TableName + " WHERE "
                + source.Columns[source.TickerCol] + "='" + Escape(ticker) + "'";

            // A DateCol of -1 means the source has no date column. In that case every row for the
            // ticker is returned and start and end are ignored.
            if (source.DateCol > -1)
            {
                // Dates are written as "yyyy-MM-dd HH:mm:ss", the same format used when storing
                // them. Text in this fixed-width form sorts in date order, so >= and <= give the
                // range, both ends inclusive.
                query += " AND " + source.Columns[source.DateCol] + ">='"
                    + start.ToString("yyyy-MM-dd HH:mm:ss")
                    + "' AND " + source.Columns[source.DateCol] + "<='"
                    + end.ToString("yyyy-MM-dd HH:mm:ss") + "'";
            }

            query += ";";

            DataTable results;
            ExecuteQuery(query, out results);

            object[,] o = null;

            if (results != null)
            {
                // With headers, row 0 holds the requested column names and the data starts at row
                // 1. A query with no matches gives a 1 x n array of headers, or a 0 x n array
                // without them.
                int cHeaders = (headers ? 1 : 0); 

                o = new object[ results.Rows.Count + cHeaders, results.Columns.Count ];

                // Add headers if necessary.
                if (headers)
                {
                    for (int i = 0; i < columns.Length; i++)
                        o[0, i] = columns[i];
                }

                for (int r = 0; r < results.Rows.Count; r++)
                {
                    for (int c = 0; c < results.Columns.Count; c++)
                    {
                        o[r + cHeaders, c] = results.Rows[r][c];
                    }
                }
            }

            return o;
        }

        public object[,] GetData(DataSourceDef source, string ticker,
            string[] columns, DateTime date, bool recent, bool headers)
        {
            string query = "SELECT ";

            for (int i = 0; i < columns.Length; i++)
            {
                query += QuoteIdentifier(columns[i]);

                if (i < columns.Length - 1)
                    query += ", ";
            }

            query += " FROM " + source.TableName + " WHERE "
                + source.Columns[source.TickerCol] + "='" + Escape(ticker) + "'";

            if (source.DateCol > -1)
            {
                // If recent is false, only a row dated exactly at date matches. If it is true, the
                // latest row on or before date is taken, using ORDER BY ... DESC LIMIT 1.
                if (!recent)
                {
                    query += " AND " + source.Columns[source.DateCol] + "='"
                        + date.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }
                else
                {
                    query += " AND " + source.Columns[source.DateCol] + "<='"
                        + date.ToString("yyyy-MM-dd HH:mm:ss")
                        + "' ORDER BY " + source.Columns[source.DateCol]
                        + " DESC LIMIT 1";
                }
            }

            query += ";";

            DataTable results;
            ExecuteQuery(query, out results);

            object[ , ] o = null;

            if (results != null)
            {
                int cHeaders = (headers ? 1 : 0); 

                o = new object[ results.Rows.Count + cHeaders, results.Columns.Count ];

                // Add headers if necessary.
                if (headers)
                {
                    for (int i = 0; i < columns.Length; i++)
                        o[0, i] = columns[i];
                }

                for (int r = 0; r < results.Rows.Count; r++)
                {
                    for (int c = 0; c < results.Columns.Count; c++)
                    {
                        o[r + cHeaders, c] = results.Rows[r][c];
                    }
                }
            }

            return o;
        }

        public object[,] GetData(DataSourceDef source, string ticker,
            string[] columns, bool headers)
        {
            string query = "SELECT ";

            for (int i = 0; i < columns.Length; i++)
            {
                query += QuoteIdentifier(columns[i]);

                if (i < columns.Length - 1)
                    query += ", ";
            }

            query += " FROM " + source.TableName + " WHERE "
                + source.Columns[source.TickerCol] + "='" + Escape(ticker) + "';";

            DataTable results;
            ExecuteQuery(query, out results);

            object[,] o = null;

            if (results != null)
            {
                int cHeaders = (headers ? 1 : 0); 

                o = new object[ results.Rows.Count + cHeaders, results.Columns.Count ];

                // Add headers if necessary.
                if (headers)
                {
                    for (int i = 0; i < columns.Length; i++)
                        o[0, i] = columns[i];
                }

                for (int r = 0; r < results.Rows.Count; r++)
                {
                    for (int c = 0; c < results.Columns.Count; c++)
                    {
                        o[r + cHeaders, c] = results.Rows[r][c];
                    }
                }
            }

            return o;
        }

        /// <summary>
        /// Returns one row per entry in dates, in the same order, so the caller gets an aligned
        /// grid. A date with no match is left null unless recent is true. Then the last earlier
        /// value is carried forward. The result is null when source, columns or dates is null or
        /// dates is empty. It is also null when the source has no date column.
        /// </summary>
        public object[,] GetData(DataSourceDef source, string ticker,
            string[] columns, DateTime[] dates, bool recent, bool headers)
        {
            object[,] o = null;

            int cHeaderRows = (headers ? 1 : 0);

            if (source != null && columns != null && dates != null
                && source.DateCol > -1 && dates.Length > 0)
            {
                // The shape is fixed by dates and columns, not by what the database returns.
                // Unmatched cells therefore stay null instead of the array shrinking.
                o = new object[dates.Length + cHeaderRows, columns.Length];

                if (headers)
                {
                    for (int i = 0; i < columns.Length; i++)
                        o[0, i] = columns[i];
                }

                // Get 'last available' data of different intervals
                // in case there isn't data for the first date.

                int[] intervals = new int[] { 1, 8, 32, 93, 367 };

                object[,] temp = null;
                DateTime firstAvailableDate = dates[0];

                // This looks back 1, 8, 32, 93 and then 367 days before dates[0], stopping at the
                // first window that holds any row. A value from before the first date can then
                // seed the carry-forward when recent is true. If all windows are empty,
                // firstAvailableDate stays dates[0].
                for (int i = 0; i < intervals.Length; i++)
                {
                    temp = GetData(source, ticker, new string[] { source.Columns[source.DateCol] },
                        dates[0].AddDays(-intervals[i]), dates[0], false);

                    if (temp != null && temp.GetLength(0) > 0 && temp.GetLength(1) > 0
                        && DateTime.TryParse(temp[0, 0].ToString(), out firstAvailableDate)
                        && firstAvailableDate <= dates[0])
                    {
                        // Get to last available date.

                        break;
                    }
                }

                // Get available dates.

                object[,] data = GetData(source, ticker, columns, firstAvailableDate, dates[dates.Length - 1], false);
                // The date column is read by a second, separate query over the same range. The
                // matching below assumes row i of temp and row i of data describe the same record.
                temp = GetData(source, ticker, new string[] { source.Columns[source.DateCol] }, firstAvailableDate, dates[dates.Length - 1], false);

                if (data != null && data.GetLength(0) > 0 && data.GetLength(1) > 0)
                {
                    // n is a cursor into data and is never moved back. This only works if dates is
                    // sorted ascending. Each later date resumes the search from the last match
                    // instead of rescanning.
                    int n = 0;
                    bool foundLowerBound = false;

                    for (int d = 0; d < dates.Length; d++)
                    {
                        bool foundVal = false;

                        for (int i = n; i < data.GetLength(0); i++)
                        {
                            if (DateTime.TryParse(temp[i, 0].ToString(), out firstAvailableDate))
                            {
                                if (firstAvailableDate == dates[d])
                                {
                                    foundVal = true;
                                    foundLowerBound = true;
                                    n = i;

                                    break;
                                }
                                else if (firstAvailableDate > dates[d])
                                {
                                    break;
                                }
                                else if (firstAvailableDate <= dates[d])
                                {
                                    n = i;
                                    foundLowerBound = true;
                                }
                            }
                        }

                        if (foundLowerBound && n < data.GetLength(0))
                        {
                            // foundLowerBound stays true once any row has been passed. When recent
                            // is false, only exact matches are copied and every other date stays
                            // null.
                            if (foundVal || recent)
                            {
                                for (int i = 0; i < data.GetLength(1); i++)
                                    o[d + cHeaderRows, i] = data[n, i];
                            }
                        }
                    }
                }
            }

            return o;
        }

        /// <summary>
        /// Returns the requested Return, Log Return and Change columns, in that order, for the
        /// query's AdditionalColumn. Each value compares a row's value with the previous numeric
        /// value. For example, 100 then 105 gives a return of 0.05, a log return of ln(1.05) ≈
        /// 0.0488 and a change of 5.
        /// </summary>
        public object[,] GetAdditionalData(DataSourceDef source, string ticker, QueryDef query, DateTime[] dates)
        {
            object[,] o = null;

            if (source != null && ticker != "" && query != null)
            {
                if (query.AdditionalReturn || query.AdditionalLogReturn || query.AdditionalChange)
                {
                    if (source.DateCol > -1)
                    {
                        // This finds the value just before query.Start, so the first row in the
                        // range has something to compare with. The window widens over 1, 8, 32, 93
                        // and 367 days until a row dated strictly before Start turns up.
                        int[] intervals = new int[] { 1, 8, 32, 93, 367 };

                        object[,] temp = null;
                        double d_prev = 0;

                        for (int i = 0; i < intervals.Length; i++)
                        {
                            temp = GetData(source, ticker, new string[] { source.Columns[source.DateCol],
                                query.AdditionalColumn }, query.Start.AddDays(-intervals[i]), query.Start, false);

                            if (temp != null && temp.GetLength(0) > 0 && temp.GetLength(1) > 0)
                            {
                                bool foundPrev = false;

                                // The loop does not stop at the first match, so the last
                                // qualifying row in the returned order sets d_prev. If the value
                                // does not parse, d_prev becomes 0.
                                for (int j = 0; j < temp.GetLength(0); j++)
                                {
                                    DateTime dtm;

                                    if (DateTime.TryParse(temp[j, 0].ToString(), out dtm)
                                        && dtm < query.Start)
                                    {
                                        foundPrev = true;

                                        double.TryParse(temp[j, 1].ToString(), out d_prev);
                                    }
                                }

                                if (foundPrev)
                                    break;
                            }
                        }

                        // If dates is null, all rows from Start to End are used. Otherwise there
                        // is one row per given date, with the last earlier value carried forward
                        // because recent is true.
                        if (dates == null)
                        {
                            temp = GetData(source, ticker, new string[] { source.Columns[source.DateCol],
                                query.AdditionalColumn }, query.Start, query.End, false);
                        }
                        else
                        {
                            temp = GetData(source, ticker, new string[] { source.Columns[source.DateCol],
                                query.AdditionalColumn }, dates, true, false);
                        }

                        if (temp != null)
                        {
                            System.Collections.ArrayList returnVals = new System.Collections.ArrayList();
                            System.Collections.ArrayList logReturnVals = new System.Collections.ArrayList();
                            System.Collections.ArrayList changeVals = new System.Collections.ArrayList();

                            for (int i = 0; i < temp.GetLength(0); i++)
                            {
                                double d = 0;
                                // DateTime.Parse throws when a row's date cell does not parse.
                                // With a dates list, an unmatched date leaves its row null; the
                                // row keeps its date from the list and gets NaN values.
                                DateTime dtm = (temp[i, 0] == null) ? dates[i] : DateTime.Parse(temp[i, 0].ToString());

                                if (double.TryParse(Convert.ToString(temp[i, 1]), out d))
                                {
                                    // Rows outside Start..End still update d_prev below but add no
                                    // output. A row just before the range therefore feeds the
                                    // first return.
                                    if (dtm >= query.Start && dtm <= query.End)
                                    {
                                        if (query.AdditionalReturn)
                                        {
                                            // A previous value of 0 or below gives NaN for both
                                            // return forms, which avoids dividing by zero and
                                            // taking the log of a non-positive number. Change has
                                            // no such guard, so with no earlier value it is the
                                            // value itself minus 0.
                                            if (d_prev > 0)
                                                returnVals.Add((d / d_prev) - 1.0);
                                            else
                                                returnVals.Add(double.NaN);
                                        }

                                        if (query.AdditionalLogReturn)
                                        {
                                            if (d_prev > 0)
                                                logReturnVals.Add(Math.Log(d / d_prev));
                                            else
                                                logReturnVals.Add(double.NaN);
                                        }

                                        if (query.AdditionalChange)
                                            changeVals.Add(d - d_prev);
                                    }

                                    // Only numeric values become the new previous value. A
                                    // non-numeric row yields NaN, and the next return is measured
                                    // against the last good value.
                                    d_prev = d;
                                }
                                else
                                {
                                    if (dtm >= query.Start && dtm <= query.End)
                                    {
                                        if (query.AdditionalReturn)
                                            returnVals.Add(double.NaN);

                                        if (query.AdditionalLogReturn)
                                            logReturnVals.Add(double.NaN);

                                        if (query.AdditionalChange)
                                            changeVals.Add(double.NaN);
                                    }
                                }
                            }

                            int maxCount = 0, columns = 0, colCount = 0, headerOffset = 0;

                            if (query.AdditionalReturn)
                                columns++;
                            
                            if (query.AdditionalLogReturn)
                                columns++;

                            if (query.AdditionalChange)
                                columns++;

                            if (query.Headers)
                                headerOffset = 1;

                            if (returnVals.Count + headerOffset > maxCount)
                                maxCount = returnVals.Count;

                            if (logReturnVals.Count + headerOffset > maxCount)
                                maxCount = logReturnVals.Count;

                            if (changeVals.Count + headerOffset > maxCount)
                                maxCount = changeVals.Count;

                            // The header row, if any, takes row 0, and each enabled measure gets
                            // one column in the fixed order Return, Log Return, Change.
                            o = new object[maxCount + headerOffset, columns];

                            if (query.AdditionalReturn)
                            {
                                if (query.Headers)
                                    o[0, colCount] = "Return";

                                for (int i = 0; i < returnVals.Count; i++)
                                    o[i + headerOffset, colCount] = (double)returnVals[i];

                                colCount++;
                            }

                            if (query.AdditionalLogReturn)
                            {
                                if (query.Headers)
                                    o[0, colCount] = "Log Return";

                                for (int i = 0; i < logReturnVals.Count; i++)
                                    o[i + headerOffset, colCount] = (double)logReturnVals[i];

                                colCount++;
                            }

                            if (query.AdditionalChange)
                            {
                                if (query.Headers)
                                    o[0, colCount] = "Change";

                                for (int i = 0; i < changeVals.Count; i++)
                                    o[i + headerOffset, colCount] = (double)changeVals[i];

                                colCount++;
                            }
                        }
                    }
                }
            }

            return o;
        }

        public DateTime[] GetDates(DataSourceDef source, string ticker, DateTime earliestDate, DateTime latestDate)
        {
            // Dates come back distinct and ascending, both ends inclusive. The cast to DateTime
            // expects the provider to return the date column as DateTime.
            string query = "SELECT DISTINCT " + source.Columns[source.DateCol]
                + " FROM " + source.TableName + " WHERE " + source.Columns[source.TickerCol]
                + "='" + Escape(ticker) + "' AND " + source.Columns[source.DateCol] + ">='"
                + earliestDate.ToString("yyyy-MM-dd HH:mm:ss") + "' AND "
                + source.Columns[source.DateCol] + "<='" + latestDate.ToString("yyyy-MM-dd HH:mm:ss")
                + "' ORDER BY " + source.Columns[source.DateCol] + ";";


            DataTable results;
            ExecuteQuery(query, out results);

            DateTime[] dates = null;

            if (results != null)
            {
                dates = new DateTime[results.Rows.Count];

                for (int i = 0; i < results.Rows.Count; i++)
                    dates[i] = (DateTime)results.Rows[i][0];
            }

            return dates;
        }

        public DateTime GetLastDownloadDate(DataSourceDef source, string ticker)
        {
            // 1/1/1 is returned when the ticker has no download record, so callers should treat it
            // as "never downloaded".
            DateTime lastDownload = new DateTime(1, 1, 1);  // DateTime.minvalue creates conversion errors.
            string query = "SELECT last_download FROM " + source.TableName + "_download_dates"
                + " WHERE ticker='" + Escape(ticker) + "';";

            DataTable results;
            ExecuteQuery(query, out results);

            if (results != null && results.Rows.Count > 0)
            {
                lastDownload = (DateTime)results.Rows[0][0];
            }

            return lastDownload;
        }

        /// <summary>
        /// This is an upsert on the per-source _download_dates table. It updates the existing row
        /// for the ticker or inserts the first one. The ticker is that table's primary key, so
        /// there is at most one row per ticker.
        /// </summary>
        public void SetLastDownloadDate(DataSourceDef source, string ticker, DateTime dtm)
        {
            string query = "SELECT last_download FROM " + source.TableName + "_download_dates"
                + " WHERE ticker='" + Escape(ticker) + "';";

            DataTable results;
            ExecuteQuery(query, out results);

            if (results.Rows.Count > 0)
            {
                query = "UPDATE " + source.TableName + "_download_dates"
                    + " SET last_download='" + dtm.ToString("yyyy-MM-dd HH:mm:ss")
                    + "' WHERE ticker='" + Escape(ticker) + "';";
            }
            else
            {
                query = "INSERT INTO " + source.TableName + "_download_dates"
                    + " (ticker, last_download) VALUES ('" + Escape(ticker)
                    + "', '" + dtm.ToString("yyyy-MM-dd HH:mm:ss") + "');";
            }

            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Executes a SQL query on the database. 
        /// </summary>
        /// <param name="query"> The query to execute. </param>
        public void ExecuteNonQuery(string query)
        {
            SQLiteCommand command = new SQLiteCommand(query, m_Connection);
            
            // The shared connection is opened and closed around every command. Each call therefore
            // stands alone and leaves the connection closed for the adapter-based queries.
            m_Connection.Open();
            try
            {
                command.ExecuteNonQuery();
            }
            finally
            {
                m_Connection.Close();

                command.Dispose();
            }
        }

        /// <summary>
        /// Executes a series of queries on the database, using a transaction. 
        /// </summary>
        /// <param name="queries"> The string array of queries to execute. </param>
        public void ExecuteNonQuery(string[] queries)
        {
            SQLiteCommand command = new SQLiteCommand(m_Connection);

            m_Connection.Open();

            command.CommandType = CommandType.Text;
            // All queries run in one transaction on one open connection, which batches many
            // inserts into a single commit. If a query throws, closing the connection rolls the
            // transaction back.
            try
            {
                command.CommandText = "BEGIN TRANSACTION T1;";
                command.ExecuteNonQuery();

                foreach (string query in queries)
                {
                    command.CommandText = query;
                    command.ExecuteNonQuery(); 
                }

                command.CommandText = "END TRANSACTION T1;";
                command.ExecuteNonQuery();           
            }
            finally
            {
                m_Connection.Close();

                command.Dispose();
            }
        }
        
        /// <summary>
        /// Executes a SQL query on the database. 
        /// </summary>
        /// <param name="query"> The query to execute. </param>
        public void ExecuteQuery(string query)
        {   
            // The adapter opens and closes the connection itself during Fill, because the
            // connection is closed here. That is why these methods never call Open.
            SQLiteDataAdapter da = new SQLiteDataAdapter(query, m_Connection);
            DataSet ds = new DataSet();
            // The command builder attaches to the adapter; the instance itself is not kept.
            new SQLiteCommandBuilder(da);
            da.Fill(ds);
        }

        /// <summary>
        /// Executes a SQL query on the database. 
        /// </summary>
        /// <param name="query"> The query to execute. </param>
        /// <param name="dataAdapter"> The SQLite data adapter used for the query execution. </param>
        public void ExecuteQuery(string query, out SQLiteDataAdapter dataAdapter)
        {
            // Create an SQLiteDataAdapter.
            SQLiteDataAdapter da = new SQLiteDataAdapter(query, m_Connection);

            // Data table for results.
            DataSet ds = new DataSet();

            // Create query.
            new SQLiteCommandBuilder(da);

            // Fill dataset and table with results of query.
            da.Fill(ds);

            dataAdapter = da;

        }

        /// <summary>
        /// Executes a SQL query on the database. 
        /// </summary>
        /// <param name="query"> The query to execute. </param>
        /// <param name="dataAdapter"> The SQLite data adapter used for the query execution. </param>
        /// <param name="dataSet"> The DataSet contained in the SQLite data adapter. </param>
        public void ExecuteQuery(string query, out SQLiteDataAdapter dataAdapter, out DataSet dataSet)
        {
            // Create an SQLiteDataAdapter.
            SQLiteDataAdapter da = new SQLiteDataAdapter(query, m_Connection);

            // Data table for results.
            DataSet ds = new DataSet();

            // Create query.
            new SQLiteCommandBuilder(da);

            // Fill dataset and table with results of query.
            da.Fill(ds);
            
            dataAdapter = da;
            dataSet = ds;
        }

        /// <summary>
        /// Executes a SQL query on the database. 
        /// </summary>
        /// <param name="query"> The query to execute. </param>
        /// <param name="dataSet"> The DataSet contained in the SQLite data adapter. </param>
        public void ExecuteQuery(string query, out DataSet dataSet)
        {
            // Create an SQLiteDataAdapter.
            SQLiteDataAdapter da = new SQLiteDataAdapter(query, m_Connection);

            // Data table for results.
            DataSet ds = new DataSet();

            // Create query.
            new SQLiteCommandBuilder(da);

            // Fill dataset and table with results of query.
            da.Fill(ds);

            dataSet = ds;
        }

        /// <summary>
        /// Executes a SQL query on the database.
        /// </summary>
        /// <param name="query"> The query to execute. </param>
        /// <param name="dataTable"> The results of the query. The first table of the internal DataSet
        /// that the SQLite data adapter internally uses to store the results of the query. </param>
        public void ExecuteQuery(string query, out DataTable dataTable)
        {
            // Create an SQLiteDataAdapter.
            SQLiteDataAdapter da = new SQLiteDataAdapter(query, m_Connection);

            // Data table for results.
            DataSet ds = new DataSet();

            // Create query.
            new SQLiteCommandBuilder(da);

            // Fill dataset and table with results of query.
            da.Fill(ds);

            // This is null when the statement produces no result set, as with DDL, DELETE or
            // INSERT. It is an empty table when a SELECT matches nothing.
            dataTable = null;

            if (ds.Tables.Count >= 1)
                dataTable = ds.Tables[0];
        }

        /// <summary>
        /// Returns the set of data sources currently loaded in the database.
        /// </summary>
        public DataSourceDef[] GetDataSources()
        {
            // The array follows the name order from GetDataSourceNames, which is alphabetical.
            DataSourceDef[] sources = null;
            string[] sourceNames = GetDataSourceNames();

            if (sourceNames != null)
            {
                sources = new DataSourceDef[sourceNames.Length];

                for (int i = 0; i < sourceNames.Length; i++)
                    sources[i] = GetDataSource(sourceNames[i]);
            }

            return sources;
        }

        /// <summary>
        /// Returns the set of data source names currently loaded in the database.
        /// </summary>
        public string[] GetDataSourceNames()
        {
            string query = "SELECT name FROM data_sources ORDER BY name;";
            DataTable results;
            string[] names = null;
            ExecuteQuery(query, out results);

            if (results != null)
            {
                names = new string[results.Rows.Count];

                for (int i = 0; i < results.Rows.Count; i++)
                {
                    DataRow row = results.Rows[i];
                    names[i] = row[0].ToString();
                }
            }

            return names;
        }

        /// <summary>
        /// Returns the DataSourceDef representation of the data source with the given name.
        /// </summary>
        /// <param name="name"> The name of the data source to retrieve. </param>
        /// <returns> The DataSourceDef for the given data source name. </returns>
        public DataSourceDef GetDataSource(string name)
        {
            // Query to get data source from database.
            string query = "SELECT columns, data_row, date_col, date_format, default_type, files, is_native, name, separator, start_date, ticker_col, wait, load_on_demand, load_frequency, load_hour, load_minute, load_day, is_html FROM data_sources WHERE name='" + Escape(name) + "';";
            DataTable results;
            DataSourceDef source = null;

            // Get results of query.
            ExecuteQuery(query, out results);

            // Copy over data from rows to DataSourceDef classes.
            if (results != null && results.Rows.Count > 0)
            {
                for (int i = 0; i < results.Rows.Count; i++)
                {
                    DataRow row = results.Rows[i];
                    source = new DataSourceDef();

                    // Read data into DataSourceDef.

                    source.Columns = row[0].ToString().Split('|');
                    // The (int) casts expect the provider to hand back these integer columns as
                    // Int32.
                    source.DataRow = (int)row[1];
                    source.DateCol = (int)row[2];
                    source.Default = (DataSourceDefaultType)row[4];
                    source.Files = row[5].ToString().Split('|');
                    source.IsNative = ((int)row[6] == 0 ? false : true);
                    source.Name = row[7].ToString();
                    source.Separator = row[8].ToString();
                    source.StartDate = (DateTime)row[9];
                    source.TickerCol = (int)row[10];
                    source.Wait = (int)row[11];

                    {
                        // Only 1 sets LoadOnDemand. Any other value leaves the definition's
                        // default.
                        int temp = (int)row[12];
                        if (temp == 1)
                            source.LoadOnDemand = true;
                    }

                    {
                        int temp = (int)row[13];
                        // This mapping of 0..3 must match the one in AddDataSource and
                        // UpdateSettings. An unknown number leaves LoadFrequency at its default.
                        switch (temp)
                        {
                            case 0:
                                source.LoadFrequency = Frequency.Daily;
                                break;
                            case 1:
                                source.LoadFrequency = Frequency.Weekly;
                                break;
                            case 2:
                                source.LoadFrequency = Frequency.Monthly;
                                break;
                            case 3:
                                source.LoadFrequency = Frequency.Annually;
                                break;
                        }
                    }

                    source.LoadHour = (int)row[14];
                    source.LoadMinute = (int)row[15];
                    source.LoadDay = (int)row[16];
                    source.IsHTML = ((int)row[17] == 0 ? false : true);
                }
            }

            // name is the primary key, so at most one row is expected. If none matches, null is
            // returned.
            return source;
        }

        /// <summary>
        /// Inserts a row of data into the database, after making sure that a row with the same
        /// ID does not already exist in the DB.
        /// </summary>
        /// <param name="source"> The DataSourceDef that defines the table the data is inserted into. </param>
        /// <param name="values"> The array of data to be inserted. </param>
        public bool InsertRow(DataSourceDef source, string[] values)
        {
            bool b = false;

            // Make sure table exists.
            if (TableExists(source.TableName) &&
                values.Length == source.Columns.Length)
            {
                // Check for values already existing in db.
                string query = "SELECT * FROM " + source.TableName
                    + " WHERE " + source.Columns[source.TickerCol] + "='" + Escape(values[source.TickerCol]) + "'";

                if (source.DateCol > -1)
                    query += " AND " + source.Columns[source.DateCol] + "='" + Escape(values[source.DateCol]) + "';";
                
                DataTable results = null;
                ExecuteQuery(query, out results);

                // If doesn't exist, add to database.
                if (results.Rows.Count == 0)
                {
                    query = "INSERT INTO " + source.TableName + " (";

                    // Insert values.
                    for (int i = 0; i < source.Columns.Length; i++)
                    {
                        query += source.Columns[i];

                        if (i < source.Columns.Length - 1)
                            query += ", ";
                    }

                    query += ") VALUES (";

                    for (int i = 0; i < values.Length; i++)
                    {
                        {
                            // For numerical data don't use surrounding ' ' characters.

                            double result = 0;

                            // Finite numbers are written bare in invariant form. Anything else,
                            // NaN and Infinity included, becomes a quoted, escaped string.
                            if (IsNumber(values[i], out result))
                                query += FormatNumber(result);
                            else
                                query += "'" + Escape(values[i]) + "'";
                        }

                        if (i < values.Length - 1)
                            query += ", ";
                    }

                    query += ");";

                    // Execute query.
                    ExecuteNonQuery(query);

                    b = true;
                }
            }

            return b;
        }

        /// <summary>
        /// Gets an 'INSERT' query that will insert a row of data into the database.
        /// </summary>
        /// <param name="source"> The DataSourceDef that defines the table the data is inserted into. </param>
        /// <param name="values"> The array of data to be inserted. </param>
        public string GetInsertQuery(DataSourceDef source, string[] values)
        {
            // REPLACE with no column list fills columns in table order, so values must follow
            // source.Columns. A row with the same ticker and date key replaces the existing one
            // instead of failing.
            string query = "REPLACE INTO " + source.TableName + " VALUES (";

            // Insert values.
            for (int i = 0; i < values.Length; i++)
            {
                double result = 0;
                DateTime dtm;

                if (IsNumber(values[i], out result))
                {
                    // For numerical data don't use surrounding ' ' characters.

                    query += FormatNumber(result);
                }
                else if (DateTime.TryParse(values[i], out dtm))
                {
                    // Make sure all dates are properly formatted for the database,
                    // mainly resetting the date format to YYYY-MM-DD HH:MM:SS.

                    query += "'" + dtm.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }
                else
                {
                    query += "'" + Escape(values[i]) + "'";
                }

                if (i < values.Length - 1)
                    query += ", ";
            }

            query += ");";

            return query;
        }

        /// <summary>
        /// Gets an 'UPDATE' query that will update a row of data with the given values.
        /// </summary>
        /// <param name="source"> The DataSourceDef that defines the table the data is in. </param>
        /// <param name="values"> The new values for the row. </param>
        public string GetUpdateQuery(DataSourceDef source, string[] values)
        {
            string query = "";

            // Error check.
            if (source.Columns.Length != values.Length)
                return query;

            query = "UPDATE " + source.TableName + " SET ";

            for (int i = 0; i < values.Length; i++)
            {
                // The key columns are left out of SET because they select the row in the WHERE
                // clause.
                if (i != source.DateCol && i != source.TickerCol)
                {
                    double result = 0;
                    DateTime dtm;

                    query += source.Columns[i] + "=";

                    if (IsNumber(values[i], out result))
                    {
                        // For numerical data don't use surrounding ' ' characters.

                        query += FormatNumber(result);
                    }
                    else if (DateTime.TryParse(values[i], out dtm))
                    {
                        // Make sure all dates are properly formatted for the database,
                        // mainly resetting the date format to YYYY-MM-DD HH:MM:SS.

                        query += "'" + dtm.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    }
                    else
                    {
                        query += "'" + Escape(values[i]) + "'";
                    }

                    if (i < values.Length - 1)
                        query += ", ";
                }
            }

            query += " WHERE " + source.Columns[source.TickerCol] + "='"
                + Escape(values[source.TickerCol]) + "'";

            if (source.DateCol > -1)
            {
                DateTime dtm;

                // An unparseable date returns an empty string, so callers must check for it before
                // running the query.
                if (DateTime.TryParse(values[source.DateCol], out dtm))
                {
                    query += " AND " + source.Columns[source.DateCol] + "='" +
                        dtm.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }
                else
                {
                    {
                        return string.Empty;
                    }
                }
            }

            query += ";";

            return query;
        }

        /// <summary>
        /// Deletes data from the given source table within the given date range.
        /// </summary>
        /// <param name="source"> The source we're deleting data from.</param>
        /// <param name="ticker"> The ticker symbol for the data we're deleting.</param>
        /// <param name="startDate"> The start of the range of data to delete.</param>
        /// <param name="endDate"> The end of the range of data to delete.</param>
        /// <param name="outsideRange">
        /// True if this function should delete all data outside of the given range, false if this function should delete all data inside of the given range. 
        /// </param>
        public void DeleteData(DataSourceDef source, string ticker, DateTime startDate, DateTime endDate, bool outsideRange)
        {
            // With outsideRange set, this keeps only startDate..endDate inclusive. Otherwise it
            // removes exactly that range. Without a date column, every row for the ticker is
            // deleted.
            string query = "DELETE FROM " + source.TableName + " WHERE "
                + source.Columns[source.TickerCol] + "='" + Escape(ticker) + "'";

            if (source.DateCol > -1)
            {
                if (outsideRange)
                {
                    query += " AND (" + source.Columns[source.DateCol] + " < '" + startDate.ToString("yyyy-MM-dd HH:mm:ss")
                        + "' ";

                    query += " OR " + source.Columns[source.DateCol] + " > '" + endDate.ToString("yyyy-MM-dd HH:mm:ss")
                        + "')";
                }
                else
                {
                    query += " AND " + source.Columns[source.DateCol] + " >= '" + startDate.ToString("yyyy-MM-dd HH:mm:ss")
                        + "' ";

                    query += " AND " + source.Columns[source.DateCol] + " <= '" + endDate.ToString("yyyy-MM-dd HH:mm:ss")
                        + "'";
                }
            }

            query += ";";

            ExecuteNonQuery(query);
        }

        /// <summary>
        /// Returns either the earliest or latest date of data for the given ticker in the given data source.
        /// </summary>
        /// <param name="source"> The data source to search. </param>
        /// <param name="ticker"> The ticker for the given data. </param>
        /// <param name="earliest"> True if this function should search for the earliest date, false if searching for the latest date. </param>
        public DateTime GetDateExtreme(DataSourceDef source, string ticker, bool earliest)
        {
            DateTime dtm;

            // Get appropriate infinite value for the minimum/maximum date.
            if (!earliest)
                dtm = new DateTime(1, 1, 1);  // DateTime.minvalue creates conversion errors.
            else
                dtm = new DateTime(7999, 12, 31);

            // Don't try to get a date from sources without a date column.
            if (source.DateCol > -1)
            {
                // Create query to get the extreme.
                string query = "SELECT ";

                if (earliest)
                    query += "min(";
                else
                    query += "max(";
                    
                query += source.Columns[source.DateCol] + ") FROM " + source.TableName + " WHERE "
                    + source.Columns[source.TickerCol] + "='";

                query += Escape(ticker) + "';";

                // Run query.
                DataTable results;
                ExecuteQuery(query, out results);

                // Make sure data was returned and that it is indeed a datetime.
                if (results.Rows.Count == 1)
                {
                    DataRow row = results.Rows[0];
                    DateTime parsed;

                    if (DateTime.TryParse(row[0].ToString(), out parsed))
                    {
                        // Set return value.
                        dtm = parsed;
                    }
                }
            }

            return dtm;
        }

        public void SetAsDefaultSource(string source, DataSourceDefaultType type)
        {
            DataSourceDef def = GetDataSource(source);

            if (def != null)
            {
                def.Default = type;
                UpdateDefaultType(def);
            }
        }

        /// <summary>
        /// Adds the given data source definition to the database's definition, which holds the records of
        /// all tables tracked in the database. If the given data source already exists and overwrite
        /// is false, the function will not add that data source.
        /// </summary>
        /// <param name="source"> The data source definition.</param>
        public bool AddDataSource(DataSourceDef source, bool overwrite)
        {
            bool b = true;
            bool retValue = false;

            // Make sure this source doesn't already exist.
            {
                DataSourceDef s = GetDataSource(source.Name);

                if (s != null)
                {
                    if (!overwrite)
                    {
                        // Database already exists and we're not asked to overwrite it.
                        b = false;
                    }
                    else
                    {
                        // Delete existing data source.
                        DeleteDataSource(source.Name);
                    }
                }
            }

            if (b)
            {
                string columns = "";

                // Save individual columns as single string.
                for (int i = 0; i < source.Columns.Length; i++)
                {
                    columns += Escape(source.Columns[i]);

                    if (i < source.Columns.Length - 1)
                        columns += "|";
                }

                // The files value includes its own quotes and the trailing ", ". A null Files list
                // is stored as an empty string.
                string files = "'";
                
                if (source.Files != null)
                {
                    for (int i = 0; i < source.Files.Length; i++)
                    {
                        files += Escape(source.Files[i]);
                                                
                        if (i < source.Files.Length - 1)
                            files += "|";
                    }
                }

                files += "', ";
                
                string defaultType = ((int)source.Default).ToString();
                // Daily is 0 and is the fallback. These numbers must match the ones read back in
                // GetDataSource.
                string frequency = "0";

                switch (source.LoadFrequency)
                {
                    case Frequency.Weekly:
                        frequency = "1";
                        break;
                    case Frequency.Monthly:
                        frequency = "2";
                        break;
                    case Frequency.Annually:
                        frequency = "3";
                        break;
                }

                string query = "INSERT INTO data_sources (columns, data_row, date_col, default_type, files, is_native, name, separator, start_date, ticker_col, wait, load_on_demand, load_frequency, load_hour, load_minute, load_day, is_html) VALUES ('" +
                    columns + "', " +
                    source.DataRow.ToString() + ", " +
                    source.DateCol + ", " + 
                    defaultType + ", " +
                    files + ((source.IsNative) ? "1, '" : "0, '") +
                    Escape(source.Name) + "', '" + 
                    Escape(source.Separator) + "', '" +
                    source.StartDate.ToString("yyyy-MM-dd HH:mm:ss") + "', " + 
                    source.TickerCol.ToString() + ", " +
                    source.Wait.ToString() + ", " +
                    ((source.LoadOnDemand) ? "1, " : "0, ") +
                    frequency + ", " +
                    source.LoadHour.ToString() + ", " +
                    source.LoadMinute.ToString() + ", " +
                    source.LoadDay.ToString() +
                    ((source.IsHTML) ? ", 1" : ", 0") +
                    ");";

                // The definition row is written first, then the data table, then the
                // _download_dates table. Because ExecuteQuery is used here, these three statements
                // run without a transaction.
                ExecuteQuery(query);

                // Create data table for the data.
                query = "CREATE TABLE " + source.TableName + " (";

                // Add columns.
                for (int i = 0; i < source.Columns.Length; i++)
                {
                    query += "'" + Escape(source.Columns[i]) + "' ";

                    string columnType = GetColumnType(source, i);
                    query += columnType;

                    if (i < source.Columns.Length - 1)
                        query += ", ";
                }

                // Make primary key definition.
                query += ", PRIMARY KEY (" + source.Columns[source.TickerCol];

                if (source.DateCol > -1)
                {
                    query += ", " + source.Columns[source.DateCol];
                }

                query += "));";

                // Execute creation query.
                ExecuteQuery(query);

                // Create download dates table for this source.

                query = "CREATE TABLE " + source.TableName + "_download_dates (ticker text,"
                    + " last_download datetime, PRIMARY KEY (ticker));";

                ExecuteQuery(query);

                retValue = true;
            }

            return retValue;
        }

        public void UpdateSettings(DataSourceDef source)
        {
            if (source != null)
            {
                string frequency = "0";

                switch (source.LoadFrequency)
                {
                    case Frequency.Weekly:
                        frequency = "1";
                        break;
                    case Frequency.Monthly:
                        frequency = "2";
                        break;
                    case Frequency.Annually:
                        frequency = "3";
                        break;
                }

                string files = "'";

                if (source.Files != null)
                {
                    for (int i = 0; i < source.Files.Length; i++)
                    {
                        files += Escape(source.Files[i]);
                                                                    
                        if (i < source.Files.Length - 1)
                            files += "|";
                    }
                }

                files += "' ";

                // The row is matched by name, so this cannot rename a source. Columns and is_html
                // are not updated here.
                string query = "UPDATE data_sources SET data_row=" + source.DataRow.ToString() +
                    ", date_col=" + source.DateCol + 
                    ", default_type=" + ((int)source.Default).ToString() + 
                    ", files=" + files +
                    ", name='" + Escape(source.Name) + 
                    "', separator='" + Escape(source.Separator) + 
                    "', start_date='" + source.StartDate.ToString("yyyy-MM-dd HH:mm:ss") + 
                    "', ticker_col=" + source.TickerCol.ToString() + 
                    ", wait=" + source.Wait.ToString() +
                    ", load_on_demand=" + ((source.LoadOnDemand) ? "1, " : "0, ") +
                    "load_frequency=" + frequency.ToString() +
                    ", load_hour=" + source.LoadHour.ToString() +
                    ", load_minute=" + source.LoadMinute.ToString() +
                    ", load_day=" + source.LoadDay.ToString() +
                    " WHERE name='" + Escape(source.Name) + "';";

                ExecuteNonQuery(query);
            }
        }

        public void UpdateDefaultType(DataSourceDef source)
        {
            if (source != null)
            {
                string query = "UPDATE data_sources SET default_type=" + ((int)source.Default).ToString()
                    + " WHERE name='" + Escape(source.Name) + "';";

                ExecuteNonQuery(query);
            }
        }

        /// <summary>
        /// The date column is always a non-null DATETIME. Native sources use DOUBLE except for
        /// Ticker and the three descriptive text columns. Non-native columns are all TEXT.
        /// </summary>
        private string GetColumnType(DataSourceDef source, int index)
        {
            string retValue = "TEXT";

            if (source.DateCol == index)
            {
                //Date column type.

                retValue = "DATETIME NOT NULL";
            }
            else if (source.IsNative)
            {
                // Native table.

                if (source.Columns[index] == "Ticker")
                {                    
                    retValue = "TEXT NOT NULL";
                }
                else if (source.Columns[index] == "Company Name"
                    || source.Columns[index] == "Sector" || source.Columns[index] == "Industry")
                {
                    retValue = "TEXT";
                }
                else
                {
                    retValue = "DOUBLE";
                }
            }

            return retValue;
        }

        /// <summary>
        /// Deletes all data from the given source.
        /// </summary>
        /// <param name="source"> The name of the table to delete all data from. </param>
        /// <param name="drop"> True if the source table should also be dropped from the database. </param>
        public bool DeleteAllDataFromSource(string source, bool drop)
        {
            bool b = false;

            // Make sure source isn't restricted and the table exists.
            if (!IsRestrictedTableName(source) && TableExists(source))
            {
                // Delete all data in DB for this data source.

                string query = "DELETE FROM " + source + ";";
                ExecuteQuery(query);

                query = "DELETE FROM " + source + "_download_dates;";
                ExecuteQuery(query);

                if (drop)
                {
                    query = "DROP TABLE " + source + ";";
                    ExecuteQuery(query);
                }

                b = true;
            }

            return b;
        }

        /// <summary>
        /// Removes both tables and the definition row, in that order. Restricted names and unknown
        /// sources return false.
        /// </summary>
        public bool DeleteDataSource(string source)
        {
            bool b = false;

            if (!IsRestrictedTableName(source))
            {
                DataSourceDef def = GetDataSource(source);

                if (def != null)
                {
                    string query = "DROP TABLE " + def.TableName + ";";
                    ExecuteQuery(query);

                    query = "DROP TABLE " + def.TableName + "_download_dates;";
                    ExecuteQuery(query);

                    query = "DELETE FROM data_sources WHERE name='" + Escape(source) + "';";
                    ExecuteQuery(query);

                    b = true;
                }
            }

            return b;
        }

        #endregion

        #region Private Functions

        private void InitDatabase(string directory, string name)
        {
            // This assumes a Windows path separator. An empty directory string throws here from
            // Substring.
            if (directory.Substring(directory.Length - 1, 1) != "\\")
                directory += "\\";

            // Create the directory if it doesn't exist.
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            // Establish the connection.
            m_Connection = new SQLiteConnection("Data Source=" + directory + name);

            // Check for the main data_sources table.
            if (!TableExists("data_sources"))
            {
                CreateDataSourcesTable();
            }
        }

        private void CreateDataSourcesTable()
        {
            // name is the primary key, which keeps data source names unique.
            string query = "CREATE TABLE data_sources (columns text, data_row int, date_col int, date_format text, default_type int, files text, is_native int, name text, separator text, start_date datetime, ticker_col int, wait int, load_on_demand int, load_frequency int, load_hour int, load_minute int, load_day int, is_html int, PRIMARY KEY (name));";
            ExecuteQuery(query);
        }

        /// <summary>
        /// Doubles single quotes so the value can be placed inside a quoted SQL literal.
        /// </summary>
        private static string Escape(string value)
        {
            return (value == null ? null : value.Replace("'", "''"));
        }

        /// <summary>
        /// Wraps a column name in backticks, doubling any backticks it contains.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "`" + (name == null ? null : name.Replace("`", "``")) + "`";
        }

        /// <summary>
        /// Returns true if the value parses as a finite number.
        /// </summary>
        private static bool IsNumber(string value, out double result)
        {
            // NaN and Infinity parse as doubles but are not valid SQL number literals, so they are
            // treated as text.
            return double.TryParse(value, out result)
                && !double.IsNaN(result) && !double.IsInfinity(result);
        }

        /// <summary>
        /// Formats a number as an SQL numeric literal.
        /// </summary>
        private static string FormatNumber(double value)
        {
            // "R" round-trips the double exactly, and the invariant culture keeps '.' as the
            // decimal separator whatever the machine locale.
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns true if the given table exists.
        /// </summary>
        public bool TableExists(string table)
        {
            // sqlite_master also lists indexes. The name comparison below is exact and
            // case-sensitive.
            string query = "SELECT name FROM sqlite_master;";
            bool b = false;

            DataTable results;
            ExecuteQuery(query, out results);

            if (results != null)
            {
                for (int i = 0; i < results.Rows.Count; i++)
                {
                    DataRow row = results.Rows[i];

                    if (row[0].ToString() == table)
                    {
                        b = true;
                    }
                }
            }

            return b;
        }

        /// <summary>
        /// Returns true if the given table name is restricted (and thus protected) in the database.
        /// </summary>
        public bool IsRestrictedTableName(string name)
        {
            bool b = false;
            // These tables must never be emptied or dropped through the delete methods.
            string[] restricted = new string[] { "sqlite_master", "data_sources" };

            for (int i = 0; i < restricted.Length; i++)
            {
                if (restricted[i] == name)
                {
                    b = true;
                }
            }

            return b;
        }

        #endregion
    }
}
