/*
 * Shows a two-pane price chart window for a list of tickers: an upper pane with lines, OHLC bars
 * or candlesticks, and a lower pane with volume, a ratio, a spread, a second data column or an
 * indicator. GetData turns the chosen source, columns and date range into one or two DataManager
 * queries and unpacks the returned grid into per-row, per-ticker arrays. DrawCharts then runs
 * PlotUpper, PlotLower and AlignGraphs, which read those arrays together with the option controls,
 * while moving averages, bands and channels are built from a full-length series array that each
 * plot method hands over. Ticker and date edits reload and redraw at once, but option changes wait
 * until the options panel closes, and m_NeedsDataUpdate decides whether that close also reloads.
 * Chart_Load restores saved settings in an order the combo handlers depend on, and
 * Chart_FormClosing writes them back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using FenvaRo;

namespace FenbeVex
{
    public partial class Chart : Form
    {
        /// <summary>
        /// Host object given to the constructor; the same object is tested there to set
        /// m_OwnerType.
        /// </summary>
        private object m_App;
        /// <summary>
        /// Supplies the data source names and definitions and runs the queries in GetData;
        /// LoadDataSources and the source combo handlers also read from it.
        /// </summary>
        private DataManager m_DataManager;
        /// <summary>
        /// Becomes OwnerType.Excel when ExcelHelper recognises the host object; otherwise it keeps
        /// the enum's default value.
        /// </summary>
        private OwnerType m_OwnerType;
        /// <summary>
        /// Parsed from the ticker box by SetTickers and null when the box is empty, in which case
        /// GetData leaves every array as it was. The ticker columns of the matrices below follow
        /// this order.
        /// </summary>
        private string[] m_Tickers;

        /// <summary>
        /// One entry per returned row, oldest first as requested in GetData; m_XDates holds the
        /// same dates as ZedGraph day numbers. Both are null before the first successful query and
        /// after a query that returns nothing.
        /// </summary>
        private DateTime[] m_Dates;
        private double[] m_XDates;
        /// <summary>
        /// Matrices indexed [row, ticker]. Cells the query did not supply as doubles stay 0, and
        /// the plotting code treats 0 or less as no value.
        /// </summary>
        private double[,] m_Open;
        private double[,] m_High;
        private double[,] m_Low;
        private double[,] m_Close;
        private double[,] m_Volume;
        /// <summary>
        /// Filled only when the lower chart type is Data Source and an additional column is chosen;
        /// read for the first ticker by GetLowerSeries_DataSource.
        /// </summary>
        private double[,] m_Additional;

        /// <summary>
        /// Tracks whether the options panel is open; cmdOptions_Click flips it on each click.
        /// </summary>
        private bool m_ShowingOptions = false;
        /// <summary>
        /// Set by the field combo handlers and by choosing a source; when the options panel closes,
        /// true triggers a fresh GetData before the redraw, and the flag is then cleared.
        /// </summary>
        private bool m_NeedsDataUpdate = false;
        /// <summary>
        /// Records which list cboLowerOverlay holds: true for the indicator names, false for
        /// None/Bands/Channels. Starting at true makes the first SetupLowerChartParameters(false)
        /// call, in Chart_Load, load the overlay list.
        /// </summary>
        private bool m_TechnicalsPopulated = true;

        /// <summary>
        /// Same signature as MouseDownEvent below; the handlers themselves are attached through
        /// ZedGraphControl's own delegate type.
        /// </summary>
        public delegate bool ZedMouseEventHandler(ZedGraphControl control, 
                                                MouseEventArgs e);
        
        /// <summary>
        /// InitializeComponent has to run first, because chtUpper and chtLower are created there
        /// and the handlers below attach to them.
        /// </summary>
        public Chart(object app, DataManager dataManager)
        {
            InitializeComponent();

            this.m_App = app;
            this.m_DataManager = dataManager;

            // determine the owner type
            if (ExcelHelper.IsExcel(app)) { m_OwnerType = OwnerType.Excel; }

            // set up mouse events for the graph control
            chtUpper.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(BuildMenu);
            // Both panes share one menu builder, so both lose the same default menu entries.
            chtLower.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(BuildMenu);
            // MouseDownEvent returns true, which tells ZedGraph the press was handled and keeps it
            // from running its own mouse-down actions such as zooming or panning.
            chtUpper.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(MouseDownEvent);
            chtLower.MouseDownEvent += new ZedGraphControl.ZedMouseEventHandler(MouseDownEvent);
        }

        /// <summary>
        /// Retrieves the proper data for the graph.
        /// </summary>
        private void GetData()
        {
            // Without tickers nothing is queried, so the previous arrays and the charts drawn from
            // them stay as they were.
            if (this.m_Tickers != null)
            {
                // get the source for the graph
                DataSourceDef source = m_DataManager.GetDataSource(cboSource.Text);
                // An unknown source name likewise leaves the arrays untouched.
                if (source != null)
                {
                    // one query for the tickers, a second for any special lower types

                    m_Dates = null;
                    // Cleared before querying so that a query returning nothing leaves null
                    // arrays, which both plot methods treat as no data.
                    m_XDates = null;
                    m_Open = null;
                    m_High = null;
                    m_Low = null;
                    m_Close = null;
                    m_Volume = null;
                    m_Additional = null;
                    // Query 0 always exists for the main tickers; a second is added only for a
                    // Data Source lower chart with both an additional source and an additional
                    // column chosen.
                    int queryCount = 1;

                    // see if there's an additional query string
                    if (cboLowerType.Text == "Data Source" &&
                        cboAdditionalSource.SelectedIndex > -1 &&
                        cboAdditionalColumn.SelectedIndex > -1)
                    { queryCount++; }

                    // These flags tell the unpacking loop which fields to expect in each ticker's
                    // block of the result, always in the order open, high, low, close, volume,
                    // additional.
                    bool findOpen, findHigh, findLow, findClose, findVolume, findAdd;
                    findOpen = cboOpen.SelectedIndex > -1;
                    findHigh = cboHigh.SelectedIndex > -1;
                    findLow = cboLow.SelectedIndex > -1;
                    findClose = cboClose.SelectedIndex > -1;
                    findVolume = cboVolume.SelectedIndex > -1;
                    // The additional field is expected only while the lower chart is of type Data
                    // Source.
                    findAdd = cboAdditionalColumn.SelectedIndex > -1 && cboLowerType.Text == "Data Source";

                    // create a list of the columns to connect to
                    // note - DateCol is mapped already!!
                    System.Collections.ArrayList columns = new System.Collections.ArrayList();
                    // The date column is requested first, so column 0 of the result holds the row
                    // date.
                    columns.Add(source.DateCol);
                    // A field combo's index is the column number in the source, because
                    // cboSource_SelectedIndexChanged fills each combo with source.Columns in
                    // order. Fields left unselected are not requested.
                    if (cboOpen.SelectedIndex > -1) { columns.Add(cboOpen.SelectedIndex); }
                    if (cboHigh.SelectedIndex > -1) { columns.Add(cboHigh.SelectedIndex); }
                    if (cboLow.SelectedIndex > -1) { columns.Add(cboLow.SelectedIndex); }
                    if (cboClose.SelectedIndex > -1) { columns.Add(cboClose.SelectedIndex); }
                    if (cboVolume.SelectedIndex > -1) { columns.Add(cboVolume.SelectedIndex); }

                    // load up the query objects
                    QueryDef[] queries = new QueryDef[queryCount];
                    // Main query: the chosen columns of every ticker between the two picker dates,
                    // oldest first, without headers.
                    queries[0] = new QueryDef();
                    queries[0].UseDateMatching = true;
                    queries[0].Tickers = m_Tickers;
                    queries[0].Source = cboSource.Text;
                        // note - is a mapped DataCol, has to be the same for all queries.
                    queries[0].Columns = (int[])columns.ToArray(typeof(int));
                    // Ascending order matters later: the plot methods take the first and last rows
                    // as the ends of the X scale, and GetStartingIndex scans forward for the start
                    // date.
                    queries[0].Descending = false;
                    queries[0].Start = dtpStart.Value;
                    queries[0].End = dtpEnd.Value;
                    queries[0].Headers = false;
                    queries[0].ReadType = ReadType.TimeSeries;
                    queries[0].Recent = false;

                    // if there are 2 queries load up the second one now
                    if (queryCount > 1)
                    {
                        // Second query: only the chosen column of the additional source, for the
                        // same tickers and date range.
                        queries[1] = new QueryDef();
                        queries[1].UseDateMatching = true;
                        queries[1].Tickers = m_Tickers;
                        queries[1].Source = cboAdditionalSource.Text;
                        // The index points into the additional source's column list, which
                        // cboAdditionalSource_SelectedIndexChanged loaded into cboAdditionalColumn
                        // in order.
                        queries[1].Columns = new int[] { cboAdditionalColumn.SelectedIndex };
                        queries[1].Descending = false;
                        queries[1].Start = dtpStart.Value;
                        queries[1].End = dtpEnd.Value;
                        queries[1].Headers = false;
                        queries[1].ReadType = ReadType.TimeSeries;
                        queries[1].Recent = true;
                    }

                    // execute the query or queries
                    object[,] data = m_DataManager.ExecuteQuery(queries);

                    // organize the data into the proper structures
                    if (data != null)
                    {
                        // One row per returned row and one column per ticker. New arrays start at
                        // 0, so any field not found below stays 0 and reads as missing to the
                        // plotting code.
                        m_Dates = new DateTime[data.GetLength(0)];
                        m_XDates = new double[data.GetLength(0)];
                        m_Open = new double[data.GetLength(0), m_Tickers.Length];
                        m_High = new double[data.GetLength(0), m_Tickers.Length];
                        m_Low = new double[data.GetLength(0), m_Tickers.Length];
                        m_Close = new double[data.GetLength(0), m_Tickers.Length];
                        m_Volume = new double[data.GetLength(0), m_Tickers.Length];
                        m_Additional = new double[data.GetLength(0), m_Tickers.Length];

                        for (int i = 0; i < data.GetLength(0); i++)
                        {
                            // column 0 is the date column
                            if (data[i, 0].GetType() == typeof(DateTime))
                            {
                                // A row whose first cell is not a DateTime keeps the default date
                                // and an X value of 0.
                                m_Dates[i] = (DateTime)data[i, 0];
                                // XDate converts the date into the double day number that
                                // ZedGraph's date axis plots.
                                m_XDates[i] = new ZedGraph.XDate(m_Dates[i]);
                            }

                            // start on column 1
                            int column = 1;
                            // Each ticker occupies a block of columns holding its selected fields
                            // in order. A field is read only while that column exists, and a
                            // non-double cell leaves 0 but still uses up its column.
                            for (int ticker = 0; ticker < m_Tickers.Length; ticker++)
                            {
                                if (findOpen && data.GetLength(1) > column)
                                {
                                    if (data[i, column] is double)
                                    {
                                        m_Open[i, ticker] = (double)data[i, column];
                                    }
                                    column++;
                                }

                                if (findHigh && data.GetLength(1) > column)
                                {
                                    if (data[i, column] is double)
                                    {
                                        m_High[i, ticker] = (double)data[i, column];
                                    }
                                    column++;
                                }

                                if (findLow && data.GetLength(1) > column)
                                {
                                    if (data[i, column] is double)
                                    {
                                        m_Low[i, ticker] = (double)data[i, column];
                                    }
                                    column++;
                                }

                                if (findClose && data.GetLength(1) > column)
                                {
                                    if (data[i, column] is double)
                                    {
                                        m_Close[i, ticker] = (double)data[i, column];
                                    }
                                    column++;
                                }

                                if (findVolume && data.GetLength(1) > column)
                                {
                                    if (data[i, column] is double)
                                    {
                                        m_Volume[i, ticker] = (double)data[i, column];
                                    }
                                    column++;
                                }

                                // The additional value is expected in the same ticker block, right
                                // after volume.
                                if (findAdd && data.GetLength(1) > column)
                                {
                                    if (data[i, column] is double)
                                    {
                                        m_Additional[i, ticker] = (double)data[i, column];
                                    }
                                    column++;
                                }

                                // After each ticker block one more column is skipped. With close
                                // and volume chosen for two tickers, ticker 0 reads columns 1 and
                                // 2, column 3 is skipped, ticker 1 reads columns 4 and 5, and
                                // column 6 is skipped.
                                column++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plots the upper graph.
        /// </summary>
        private void PlotUpper()
        {
            // With no tickers GetData kept the last arrays, so the last chart stays as drawn.
            if (m_Tickers == null && m_Dates != null) { return; }
            // Old curves are removed first, so each call rebuilds the pane; with no dates the pane
            // stays empty but still gets the formatting below.
            GraphPane gp = chtUpper.GraphPane;
            gp.CurveList.Clear();

            if (m_Dates != null && m_Dates.Length > 0)
            {
                gp.XAxis.Type = AxisType.Date;

                double start = new XDate(dtpStart.Value);
                double end = new XDate(dtpEnd.Value);
                // The visible range is the overlap of the loaded dates and the picker range: data
                // spanning day values 100 to 460 with pickers giving 90 to 455 yields an axis from
                // 100 to 455.
                gp.XAxis.Scale.Min = Math.Max(m_XDates[0], start);
                gp.XAxis.Scale.Max = Math.Min(m_XDates[m_XDates.Length - 1], end);
                gp.YAxis.Type = (chkUpperLogScale.Checked == true ? AxisType.Log : AxisType.Linear);

                // Row of the first date on or after the start picker; its close is the 0% base in
                // percentage mode, and -1 means no row reaches the start.
                int startIndex = GetStartingIndex();

                // One pass per ticker; m_Close has one column per entry of m_Tickers.
                for (int ticker = 0; ticker < m_Close.GetLength(1); ticker++)
                {
                    // points feeds the line chart and spl the OHLC and candlestick charts; only
                    // rows inside the picker range go into either.
                    PointPairList points = new PointPairList();
                    StockPointList spl = new StockPointList();
                    // Holds a value for every row, inside the range or not, so moving averages and
                    // overlays can look back over the whole loaded series.
                    object[] pointSource = new object[m_Dates.Length];

                    // plot all the points in the series
                    for (int i = 0; i < m_Dates.Length; i++)
                    {
                        // If no row reaches the start date, or the base close is 0 or less, raw
                        // prices are plotted even in percentage mode, high, low and open too.
                        bool percent = chkUpperPercentage.Checked && startIndex > -1 && m_Close[startIndex, ticker] > 0;

                        double val = m_Close[i, ticker];
                        if (percent)
                        {
                            // Example: a base close of 50 and a close of 55 give (55 / 50 - 1) *
                            // 100 = 10.
                            val = (m_Close[i, ticker] / m_Close[startIndex, ticker]) - 1;
                            val *= 100; // present as percentage
                        }
                        pointSource[i] = val;

                        if (m_Dates[i] >= dtpStart.Value && m_Dates[i] <= dtpEnd.Value)
                        {
                            // A close of 0 or less means no value. double.MaxValue is ZedGraph's
                            // missing-value marker, so the line and the bars show a gap at that
                            // date.
                            if (m_Close[i, ticker] > 0)
                            {
                                points.Add(m_XDates[i], val);

                                // A bar also needs positive open, high and low; if any is missing,
                                // the bar slot becomes a gap while the line still uses the close.
                                if (m_Open[i, ticker] > 0 && m_High[i, ticker] > 0 && m_Low[i, ticker] > 0)
                                {
                                    // High, low and open are scaled against the same base close as
                                    // the close, so bar shapes keep their proportions in
                                    // percentage mode.
                                    double high = (percent ? ((m_High[i, ticker] / m_Close[startIndex, ticker]) - 1) * 100 : m_High[i, ticker]);
                                    double low = (percent ? ((m_Low[i, ticker] / m_Close[startIndex, ticker]) - 1) * 100 : m_Low[i, ticker]);
                                    double open = (percent ? ((m_Open[i, ticker] / m_Close[startIndex, ticker]) - 1) * 100 : m_Open[i, ticker]);
                                    // ZedGraph's stock point order is date, high, low, open,
                                    // close, volume; volume is passed as 0.
                                    spl.Add(m_XDates[i], high, low, open, val, 0);
                                }
                                else
                                {
                                    spl.Add(m_XDates[i], double.MaxValue, double.MaxValue, double.MaxValue, double.MaxValue, double.MaxValue);
                                }
                            }
                            else
                            {
                                points.Add(m_XDates[i], double.MaxValue);
                                spl.Add(m_XDates[i], double.MaxValue);
                            }
                        }
                    }

                    // Colours follow the ticker's position through GetColor.
                    Color color = GetColor(ticker);
                    // The chart type text picks one curve kind; if it matches none of the three,
                    // no price curve is added, but ticker 0 still gets its moving averages and
                    // overlays.
                    if (cboUpperType.Text == "Line")
                    {
                        LineItem li = gp.AddCurve(m_Tickers[ticker], points, color, SymbolType.None);
                        li.Line.Width = 2f;
                    }
                    else if (cboUpperType.Text == "OHLC")
                    {
                        gp.AddOHLCBar(m_Tickers[ticker], spl, color);
                    }
                    else if (cboUpperType.Text == "Candlestick")
                    {
                        // No colour is passed here, so candles use ZedGraph's own colours rather
                        // than GetColor's.
                        gp.AddJapaneseCandleStick(m_Tickers[ticker], spl);
                    }

                    // Moving averages and overlays are drawn only for the first ticker, from the
                    // same percentage or price values as its line.
                    if (ticker == 0)
                    {
                        AddMovingAverages(pointSource, gp, false);
                        AddOverlays(pointSource, gp, false);
                    }
                }
            }

            // finish formatting the graph
            gp.Title.Text = this.txtTickers.Text;
            gp.XAxis.Title.IsVisible = false;
            // The Y title follows the percentage box alone, including the case where no usable
            // base close exists and raw prices are plotted.
            gp.YAxis.Title.Text = (chkUpperPercentage.Checked ? "Return (%)" : "Price");

            // Keeps font sizes and pen widths fixed when the control is resized instead of scaling
            // them with the pane.
            gp.IsFontsScaled = false;
            gp.IsPenWidthScaled = false;

            gp.Chart.Fill = new Fill(Color.White, Color.Goldenrod, 45.0f);
            gp.XAxis.MajorGrid.IsVisible = true;
            gp.YAxis.MajorGrid.IsVisible = true;

            // AxisChange recalculates the scales from the curves just added, so it has to run
            // before the repaint.
            gp.AxisChange();
            chtUpper.Refresh();
        }

        /// <summary>
        /// Plots the lower graph.
        /// </summary>
        private void PlotLower()
        {
            // Same scheme as PlotUpper: clear, rebuild, format; with no dates only the formatting
            // runs.
            GraphPane gp = chtLower.GraphPane;
            gp.CurveList.Clear();

            if (m_Dates != null && m_Dates.Length > 0)
            {
                // format the X and also show the date range
                gp.XAxis.Type = AxisType.Date;

                double start = new XDate(dtpStart.Value);
                double end = new XDate(dtpEnd.Value);
                // The X range is worked out exactly as in PlotUpper, so both panes span the same
                // dates before AlignGraphs matches their Y axis widths.
                gp.XAxis.Scale.Min = Math.Max(m_XDates[0], start);
                gp.XAxis.Scale.Max = Math.Min(m_XDates[m_XDates.Length - 1], end);
                gp.YAxis.Type = (chkUpperLogScale.Checked == true ? AxisType.Log : AxisType.Linear);

                bool isBar = false;
                string label = "";
                object[] series;
                // GetLowerSeries chooses the data from the lower chart type and returns the plot
                // points, the full-length series for averages and overlays, the legend label and
                // whether bars are wanted.
                PointPairList points = GetLowerSeries(out series, out label, out isBar);

                if (isBar == false)
                {
                    LineItem li = gp.AddCurve(label, points, Color.Black, SymbolType.None);
                    li.Line.Width = 2f;
                }
                else
                {
                    // Bars are requested by the Volume and MACD series.
                    gp.AddBar(label, points, Color.Black);
                }

                // Averages and overlays read the lower option controls and are built from the
                // full-length series, not from the plotted points.
                AddMovingAverages(series, gp, true);
                AddOverlays(series, gp, true);
            }

            // hide the title
            gp.Title.IsVisible = false;

            gp.XAxis.Title.IsVisible = false;
            // The Y title is the lower type name, blank for None or when nothing is selected.
            gp.YAxis.Title.Text = cboLowerType.Text == "" || cboLowerType.Text == "None" ? "" : cboLowerType.Text;
            // Set outside the data branch so that an empty pane still has a date axis.
            gp.XAxis.Type = AxisType.Date;
            gp.Chart.Fill = new Fill(Color.White, Color.Goldenrod, 45.0f);
            gp.XAxis.MajorGrid.IsVisible = true;
            gp.YAxis.MajorGrid.IsVisible = true;

            // As the last assignment to the Y axis type, this lets the lower checkbox decide the
            // lower pane's scale.
            gp.YAxis.Type = (chkLowerLogScale.Checked == true ? AxisType.Log : AxisType.Linear);

            gp.IsFontsScaled = false;
            gp.IsPenWidthScaled = false;

            // With no minimum gap, bars for neighbouring dates touch.
            gp.BarSettings.MinBarGap = 0.0f;
            gp.AxisChange();
            chtLower.Refresh();
        }

        /// <summary>
        /// Aligns the two graphs to each other.
        /// </summary>
        private void AlignGraphs()
        {
            // Each pane's plot area begins after its Y axis labels, so different label widths
            // would shift one pane's dates against the other's.
            GraphPane gp1 = chtUpper.GraphPane;
            GraphPane gp2 = chtLower.GraphPane;

            // fix the values to make them align
            Bitmap bitmap = new Bitmap(1, 1);
            // A 1 by 1 bitmap supplies a Graphics object for measuring without drawing on screen;
            // both are disposed at the end.
            Graphics g = Graphics.FromImage(bitmap);
            float scaleFactor;
            // CalcSpace measures the width each Y axis needs at scale factor 1; the scale factor
            // it returns is not used.
            float space1 = gp1.YAxis.CalcSpace(g, gp1, 1.0f, out scaleFactor);
            float space2 = gp2.YAxis.CalcSpace(g, gp2, 1.0f, out scaleFactor);

            // Giving both axes the larger width as their minimum makes both plot areas start at
            // the same horizontal position; widths of 42 and 55 both become 55.
            gp1.YAxis.MinSpace = Math.Max(space1, space2);
            gp2.YAxis.MinSpace = Math.Max(space1, space2);
            g.Dispose();
            bitmap.Dispose();
        }
      
        /// <summary>
        /// Retrieves the lower series.
        /// </summary>
        /// <returns>the lower series</returns>
        private PointPairList GetLowerSeries(out object[] series, out string label, out bool isBar)
        {
            // Returned as is for None, an unknown type or an unrecognised indicator: no points, a
            // series of nulls, an empty label and a line chart.
            PointPairList points = new PointPairList();
            label = "";
            isBar = false;
            // m_Dates must be non-null here; PlotLower calls this only after checking it.
            series = new object[m_Dates.Length];

            // Each helper sets all three out values afresh.
            if (cboLowerType.Text == "Volume") { points = GetLowerSeries_Volume(out series, out label, out isBar); }
            else if (cboLowerType.Text == "Ratio") { points = GetLowerSeries_Ratio(out series, out label, out isBar); }
            else if (cboLowerType.Text == "Spread") { points = GetLowerSeries_Spread(out series, out label, out isBar); }
            else if (cboLowerType.Text == "Data Source") { points = GetLowerSeries_DataSource(out series, out label, out isBar); }
            else if (cboLowerType.Text == "Technical")
            {
                // For Technical the overlay combo holds the indicator name, loaded by
                // SetupLowerChartParameters.
                if (cboLowerOverlay.Text == "RSI") { points = GetLowerSeries_RSI(out series, out label, out isBar); }
                else if (cboLowerOverlay.Text == "Williams %R") { points = GetLowerSeries_Williams(out series, out label, out isBar); }
                else if (cboLowerOverlay.Text == "Money Flow Index (MFI)") { points = GetLowerSeries_MFI(out series, out label, out isBar); }
                else if (cboLowerOverlay.Text == "MACD") { points = GetLowerSeries_MACD(out series, out label, out isBar); }
            }
            
            return points;
        }

        /// <summary>
        /// Retrieves the lower series for a volume chart.
        /// </summary>
        /// <returns>the lower series</returns>
        private PointPairList GetLowerSeries_Volume(out object[] series, out string label, out bool isBar)
        {
            PointPairList points = new PointPairList();
            label = "";
            // Volume is drawn as bars.
            isBar = true;
            series = new object[m_Dates.Length];

            // for a volume chart, use only the first volume series
            label = "Volume";

            // Volume rows must match the date rows; otherwise the label is set but no points are
            // produced.
            if (m_Volume != null && m_XDates != null && m_Volume.GetLength(0) == m_XDates.Length)
            {
                for (int i = 0; i < m_Volume.GetLength(0); i++)
                {
                    // series gets every row so averages can reach rows outside the range, while
                    // points gets only rows inside it.
                    series[i] = m_Volume[i, 0];
                    if (m_Dates[i] >= dtpStart.Value && m_Dates[i] <= dtpEnd.Value)
                    {
                        points.Add(m_XDates[i], m_Volume[i, 0]);
                    }
                }
            }

            return points;
        }

        /// <summary>
        /// Retrieves the lower series for a ratio chart.
        /// </summary>
        /// <returns>the lower series</returns>
        private PointPairList GetLowerSeries_Ratio(out object[] series, out string label, out bool isBar)
        {
            PointPairList points = new PointPairList();
            label = "";
            isBar = false;
            series = new object[m_Dates.Length];

            // Needs at least two tickers: the first ticker's close divided by the second's.
            if (m_Tickers != null && m_Tickers.Length > 1)
            {
                label = m_Tickers[0] + "/" + m_Tickers[1];

                if (m_XDates != null && m_Close.GetLength(1) > 1 && m_Close.GetLength(0) == m_XDates.Length)
                {
                    for (int i = 0; i < m_Close.GetLength(0); i++)
                    {
                        if (m_Close[i, 0] != double.NaN && m_Close[i, 1] != double.NaN)
                        {                            
                            // A second close of 0 or less leaves the series entry null, and the
                            // row becomes a gap. Example: closes 120 and 40 give 3.
                            if (m_Close[i, 1] > 0) { series[i] = m_Close[i, 0] / m_Close[i, 1]; }
                            
                            // Rows outside the picker range also get gap points; they lie beyond
                            // the X scale PlotLower sets.
                            if (m_Dates[i] >= dtpStart.Value && m_Dates[i] <= dtpEnd.Value && series[i] != null)
                            {
                                if (series[i].GetType() == typeof(double))
                                {
                                    points.Add(m_XDates[i], (double)series[i]);
                                }
                                else
                                {
                                    points.Add(m_XDates[i], double.MaxValue);
                                }
                            }
                            else
                            {
                                points.Add(m_XDates[i], double.MaxValue);
                            }
                        }
                        else
                        {
                            points.Add(m_XDates[i], double.MaxValue);
                        }
                    }
                }
            }

            return points;
        }

        /// <summary>
        /// Retrieves the lower series for a set of data from the data source.
        /// </summary>
        /// <returns>the lower series</returns>
        private PointPairList GetLowerSeries_DataSource(out object[] series, out string label, out bool isBar)
        {
            PointPairList points = new PointPairList();
            label = "";
            isBar = false;
            series = new object[m_Dates.Length];

            if (m_Tickers != null && m_Tickers.Length > 0)
            {
                // only use the first ticker
                label = cboAdditionalColumn.Text + " for " + m_Tickers[0];

                // The additional matrix must cover every date row; only the first ticker's column
                // is charted.
                if (m_XDates != null && m_Additional != null && m_Additional.GetLength(0) == m_XDates.Length)
                {
                    for (int i = 0; i < m_Additional.GetLength(0); i++)
                    {
                        if (m_Additional[i, 0] != double.NaN)
                        {
                            // Every row gets a value, and cells the query did not fill are plotted
                            // as 0 rather than as gaps.
                            series[i] = m_Additional[i, 0];

                            if (m_Dates[i] >= dtpStart.Value && m_Dates[i] <= dtpEnd.Value && series[i] != null)
                            {
                                if (series[i].GetType() == typeof(double))
                                {
                                    points.Add(m_XDates[i], (double)series[i]);
                                }
                                else
                                {
                                    points.Add(m_XDates[i], double.MaxValue);
                                }
                            }
                            else
                            {
                                points.Add(m_XDates[i], double.MaxValue);
                            }
                        }
                        else
                        {
                            points.Add(m_XDates[i], double.MaxValue);
                        }
                    }
                }
            }

            return points;
        }

        /// <summary>
        /// Retrieves the lower series for a spread chart.
        /// </summary>
        /// <returns>the lower series</returns>
        private PointPairList GetLowerSeries_Spread(out object[] series, out string label, out bool isBar)
        {
            PointPairList points = new PointPairList();
            label = "";
            isBar = false;
            series = new object[m_Dates.Length];

            if (m_Tickers != null && m_Tickers.Length > 1)
            {
                // parse the field for a ratio value
                double ratio = 1.0;
                // In Spread mode the periods box holds the ratio, and
                // cboLowerType_SelectedIndexChanged relabels it; text that does not parse falls
                // back to 1.
                if (!double.TryParse(txtLowerPeriods.Text, out ratio)) { ratio = 1.0; }

                label = m_Tickers[0] + " * " + ratio.ToString() + " - " + m_Tickers[1];
                if (m_XDates != null && m_Close.GetLength(1) > 1 && m_Close.GetLength(0) == m_XDates.Length)
                {
                    for (int i = 0; i < m_Close.GetLength(0); i++)
                    {
                        // Example: ratio 2 with closes 30 and 50 gives 30 * 2 - 50 = 10. Every row
                        // gets a value, but only rows inside the picker range become points.
                        series[i] = (m_Close[i, 0] * ratio) - m_Close[i, 1];

                        if (m_Dates[i] >= dtpStart.Value && m_Dates[i] <= dtpEnd.Value)
                        {
                            if (series[i].GetType() == typeof(double))
                            {
                                points.Add(m_XDates[i], (double)series[i]);
                            }
                            else
                            {
                                points.Add(m_XDates[i], double.MaxValue);
                            }
                        }
                    }
                }
            }

            return points;
        }

       
        /// <summary>
        /// Retrieves the lower series for a RSI chart.
        /// </summary>
        /// <returns>the lower series</returns>
        private PointPairList GetLowerSeries_RSI(out object[] series, out string label, out bool isBar)
        {
            PointPairList points = new PointPairList();
            label = "";
            isBar = false;
            series = new object[m_Dates.Length];

            // The period count comes from the first lower value box; text that does not parse
            // gives 14.
            int periods = 14;
            if (!int.TryParse(txtLowerValue1.Text, out periods)) { periods = 14; }
            label = "RSI(" + periods.ToString() + ")";

            if (m_Close != null && m_XDates != null && m_Close.GetLength(0) == m_XDates.Length)
            {
                // Running averages of the rises and falls of the first ticker's close.
                double avgU = 0;
                double avgD = 0;

                // need to loop through all the dates to get current value
                for (int i = 0; i < m_Close.GetLength(0); i++)
                {
                    // The first value appears at row periods; earlier rows keep a null series
                    // entry and, inside the range, become gap points.
                    if (i == periods)
                    {
                        // calculate the first average
                        for (int n=1; n<periods; n++)
                        {
                            // Seed: sums the rises and the falls between consecutive rows from 1
                            // up to periods - 1, skipping pairs with a non-positive close, then
                            // divides each sum by periods.
                            if (m_Close[n,0] > 0 && m_Close[n-1,0] > 0)
                            {
                                double diff = m_Close[n,0] - m_Close[n-1,0];
                                if (diff > 0) { avgU = avgU + diff; }
                                else { avgD = avgD - diff; }
                            }
                        }

                        avgU = avgU / periods;
                        avgD = avgD / periods;

                        // With no falls the ratio is taken as 99, giving 100 - 100 / 100 = 99.
                        // Example: avgU 2 and avgD 1 give a ratio of 2 and 100 - 100 / 3 ≈ 66.7.
                        double rs1 = avgD > 0 ? avgU / avgD : 99;
                        double result1 = 100 - (100 / (1 + rs1));

                        series[i] = result1;
                        if (m_Dates[i] >= dtpStart.Value && m_Dates[i] <= dtpEnd.Value)
                        {
                            points.Add(m_XDates[i], result1);
                        }
                    }
                    else if (i > periods)
                    {
                        // Later rows smooth each average: it keeps (periods - 1) / periods of its
                        // old value and adds the new move divided by periods. With 14 periods,
                        // avgU 1 and a rise of 2.8: (13 + 2.8) / 14 ≈ 1.13, while avgD shrinks by
                        // 13 / 14. A pair with a non-positive close leaves both averages
                        // unchanged.
                        if (m_Close[i,0] > 0 && m_Close[i-1,0] > 0)
                        {
                            double diff = m_Close[i,0] - m_Close[i-1,0];
                            if (diff > 0)
                            {
                                avgU = ((avgU * (periods - 1)) + diff) / periods;
                                avgD = (avgD * (periods - 1)) / periods;
                            }
                            else
                            {
                                avgU = (avgU * (periods - 1)) / periods;
                                avgD = ((avgD * (periods - 1)) - diff) / periods;
                            }
                        }

                        double rs2 = avgD > 0 ? avgU / avgD : 99;
                        double result2 = 100 - (100 / (1 + rs2));

                        series[i] = result2;
                        if (m_Dates[i] >= dtpStart.Value && m_Dates[i] <= dtpEnd.Value)
                        {
                            points.Add(m_XDates[i], result2);
                        }
                    }
                    else if (m_Dates[i] >= dtpStart.Value && m_Dates[i] <= dtpEnd.Value)
                    {
                        points.Add(m_XDates[i], double.MaxValue);
                    }
                }
            }

            return points;
        }

        /// <summary>
        /// Retrieves the lower series for a Williams %R chart.
        /// </summary>
        /// <returns>the lower series</returns>
        private PointPairList GetLowerSeries_Williams(out object[] series, out string label, out bool isBar)
        {
            PointPairList points = new PointPairList();
            label = "";
            isBar = false;
            series = new object[m_Dates.Length];

            int periods = 14;
            if (!int.TryParse(txtLowerValue1.Text, out periods)) { periods = 14; }
            label = "Williams %R(" + periods.ToString() + ")";

            // Only rows inside the picker range are computed, so series stays null outside it, and
            // averages or bands whose window reaches before the start date show a gap.
            for (int i = 0; i < m_Dates.Length; i++)
            {
                if (m_Dates[i] >= dtpStart.Value && m_Dates[i] <= dtpEnd.Value)
                {
                    // Needs a full window of periods rows ending at row i.
                    if (i >= periods - 1 && periods > 0)
                    {
                        double max = double.MinValue;
                        double min = double.MaxValue;
                        bool any = false;

                        for (int n = i - periods + 1; n <= i; n++)
                        {
                            // Highest and lowest positive close of the first ticker within the
                            // window.
                            if (m_Close[n, 0] > 0)
                            {
                                any = true;
                                double price = m_Close[n, 0];
                                if (price > max) { max = price; }
                                if (price < min) { min = price; }
                            }
                        }

                        if (any == true)
                        {
                            // Example: high 110, low 90 and close 105 give (110 - 105) / 20 * -100
                            // = -25; values run from -100 at the low to 0 at the high.
                            double result = ((max - m_Close[i,0]) / (max - min)) * -100;
                            points.Add(m_XDates[i], result);
                            series[i] = result;
                        }
                        else
                        {
                            points.Add(m_XDates[i], double.MaxValue);
                        }
                    }
                    else
                    {
                        points.Add(m_XDates[i], double.MaxValue);
                    }
                }
            }

            return points;
        }

        /// <summary>
        /// Retrieves the lower series for a MFI chart.
        /// </summary>
        /// <returns>the lower series</returns>
        private PointPairList GetLowerSeries_MFI(out object[] series, out string label, out bool isBar)
        {
            PointPairList points = new PointPairList();
            label = "";
            isBar = false;
            series = new object[m_Dates.Length];

            int periods = 14;
            if (!int.TryParse(txtLowerValue1.Text, out periods)) { periods = 14; }
            label = "MFI(" + periods.ToString() + ")";

            for (int i = 0; i < m_Dates.Length; i++)
            {
                if (m_Dates[i] >= dtpStart.Value && m_Dates[i] <= dtpEnd.Value)
                {
                    // Starts at row periods rather than periods - 1, because each window row is
                    // compared with the row before it; the earliest, i - periods + 1, is then at
                    // least 1.
                    if (i >= periods && periods > 0)
                    {
                        double up = 0;
                        double down = 0;
                        // Starts true, and any non-positive close in the window clears it, which
                        // makes that row a gap.
                        bool any = true;

                        for (int n = i - periods + 1; n <= i; n++)
                        {
                            if (m_Close[n, 0] > 0)
                            {
                                double close = m_Close[n, 0];
                                double high, low;
                                // A missing high or low falls back to the close.
                                high = (m_High[n, 0] > 0 ? m_High[n, 0] : close);
                                low = (m_Low[n, 0] > 0 ? m_Low[n, 0] : close);

                                // Typical price times volume is the row's money flow; it counts as
                                // up when the close rose from the previous row, down when it fell,
                                // and not at all when unchanged.
                                double typical = (high + low + close) / 3;
                                double moneyflow = typical * m_Volume[n, 0];
                                if (close > m_Close[n-1, 0]) { up = up + moneyflow; }
                                else if (close < m_Close[n-1, 0]) { down = down + moneyflow; }
                            }
                            else
                            {
                                any = false;
                            }
                        }

                        if (any == true)
                        {
                            // With no down flow the ratio is taken as 9999, giving about 99.99.
                            // Example: up 300 and down 100 give a ratio of 3 and 100 - 100 / 4 =
                            // 75.
                            double ratio = down > 0 ? up / down : 9999;
                            double result = 100 - (100 / (1 + ratio));

                            points.Add(m_XDates[i], result);
                            series[i] = result;
                        }
                        else
                        {
                            points.Add(m_XDates[i], double.MaxValue);
                        }
                    }
                    else
                    {
                        points.Add(m_XDates[i], double.MaxValue);
                    }
                }
            }

            return points;
        }

        /// <summary>
        /// Retrieves the lower series for a MACD chart.
        /// </summary>
        /// <returns>the lower series</returns>
        private PointPairList GetLowerSeries_MACD(out object[] series, out string label, out bool isBar)
        {
            PointPairList points = new PointPairList();
            label = "";
            // The difference is drawn as bars.
            isBar = true;
            series = new object[m_Dates.Length];
            // The periods are fixed at 12 and 26; cboLowerOverlay_SelectedIndexChanged hides the
            // value boxes when MACD is chosen.
            label = "MACD(12,26)";

            if (m_Close != null && m_XDates != null && m_Close.GetLength(0) == m_XDates.Length)
            {
                // 12 and 26 day exponential averages of the first ticker's close, both seeded
                // with its first close; the bar is their difference.
                double fast = 0;
                double slow = 0;
                for (int i = 0; i < m_Close.GetLength(0); i++)
                {
                    // A row with a non-positive close leaves both averages unchanged and its
                    // series entry null, so it shows as a gap.
                    if (m_Close[i, 0] > 0)
                    {
                        // 2/13 and 2/27 are the exponential weights 2 / (n + 1) for 12 and 26
                        // periods. Example: fast 100 and a close of 113 give 100 + 2/13 * 13 =
                        // 102.
                        fast = (fast == 0) ? m_Close[i, 0] : fast + (2.0 / 13.0) * (m_Close[i, 0] - fast);
                        slow = (slow == 0) ? m_Close[i, 0] : slow + (2.0 / 27.0) * (m_Close[i, 0] - slow);
                        series[i] = fast - slow;
                    }
                    if (m_Dates[i] >= dtpStart.Value && m_Dates[i] <= dtpEnd.Value)
                    {
                        // Rows in range without a value become gaps.
                        points.Add(m_XDates[i], series[i] != null ? (double)series[i] : double.MaxValue);
                    }
                }
            }
            return points;
        }

        /// <summary>
        /// Adds moving averages to the series.
        /// </summary>
        private void AddMovingAverages(object[] series, GraphPane pane, bool isLower)
        {
            // A null pane or series adds nothing.
            if (pane != null && series != null)
            {
                // Upper and lower each have three independent average slots; a slot is drawn only
                // when ticked and its period text parses as an integer.
                if (isLower == false)
                {
                    if (chkUpperMovingAverage1.Checked == true)
                    {
                        int periods = 0;
                        // The slot number, 1 to 3, chooses the curve colour in AddMovingAverage.
                        if (int.TryParse(txtUpperMovingAverage1.Text, out periods)) { AddMovingAverage(series, pane, 1, periods); }
                    }

                    if (chkUpperMovingAverage2.Checked == true)
                    {
                        int periods = 0;
                        if (int.TryParse(txtUpperMovingAverage2.Text, out periods)) { AddMovingAverage(series, pane, 2, periods); }
                    }

                    if (chkUpperMovingAverage3.Checked == true)
                    {
                        int periods = 0;
                        if (int.TryParse(txtUpperMovingAverage3.Text, out periods)) { AddMovingAverage(series, pane, 3, periods); }
                    }
                }
                else
                {
                    if (chkLowerMovingAverage1.Checked == true)
                    {
                        int periods = 0;
                        if (int.TryParse(txtLowerMovingAverage1.Text, out periods)) { AddMovingAverage(series, pane, 1, periods); }
                    }

                    if (chkLowerMovingAverage2.Checked == true)
                    {
                        int periods = 0;
                        if (int.TryParse(txtLowerMovingAverage2.Text, out periods)) { AddMovingAverage(series, pane, 2, periods); }
                    }

                    if (chkLowerMovingAverage3.Checked == true)
                    {
                        int periods = 0;
                        if (int.TryParse(txtLowerMovingAverage3.Text, out periods)) { AddMovingAverage(series, pane, 3, periods); }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a moving average to the series
        /// </summary>
        private void AddMovingAverage(object[] series, GraphPane pane, int index, int periods)
        {
            // Simple average of the last periods series values, computed only for rows inside the
            // picker range.
            PointPairList list = new PointPairList();

            for (int i = 0; i < m_Dates.Length; i++)
            {
                if (m_Dates[i] >= dtpStart.Value && m_Dates[i] <= dtpEnd.Value)
                {
                    // Rows without a full window before them, and any period count of 0 or less,
                    // give a gap.
                    if (i >= periods - 1 && periods > 0)
                    {
                        double sum = 0.0;
                        bool any = false;

                        for (int n = i - periods + 1; n <= i; n++)
                        {
                            // any is set as soon as a null entry is met, meaning the window is
                            // incomplete; that row then becomes a gap.
                            if (series[n] != null)
                            {
                                sum = sum + (double)series[n];
                            }
                            else
                            {
                                any = true;
                                break;
                            }
                        }

                        if (any == false)
                        {
                            // Example: periods 3 with values 10, 11 and 12 give 33 / 3 = 11.
                            double stock = sum / periods;
                            list.Add(m_XDates[i], stock);
                        }
                        else
                        {
                            list.Add(m_XDates[i], double.MaxValue);
                        }
                    }
                    else
                    {
                        list.Add(m_XDates[i], double.MaxValue);
                    }
                }
            }

            // add the new series
            if (list.Count > 0)
            {
                // Slot 1 is red, slot 2 blue, slot 3 green; the legend shows MA with the period
                // count.
                Color color = new Color();
                if (index == 1) { color = Color.Red; }
                else if (index == 2) { color = Color.Blue; }
                else { color = Color.Green; }
                LineItem li = pane.AddCurve("MA(" + periods.ToString() + ")", list, color, SymbolType.None);
            }
        }

        /// <summary>
        /// Adds an overlay consisting of bands or channels
        /// </summary>
        private void AddOverlays(object[] series, GraphPane pane, bool isLower)
        {
            // The upper overlay reads the upper value boxes and the lower one the lower boxes.
            // Bands needs both a period count and a deviation multiple to parse, Channels only the
            // period count, and a failed parse adds nothing.
            if (isLower == false)
            {
                // upper item is numeric always
                if (cboUpperOverlay.Text == "Bands")
                {
                    int periods = 0;
                    double stdevs = 0.0;
                    if (int.TryParse(txtUpperValue1.Text, out periods) && double.TryParse(txtUpperValue2.Text, out stdevs))
                    {
                        AddBands(series, periods, stdevs, pane);
                    }
                }
                else if (cboUpperOverlay.Text == "Channels")
                {
                    int periods = 0;
                    if (int.TryParse(txtUpperValue1.Text, out periods))
                    {
                        AddChannels(series, periods, pane);
                    }
                }
            }
            else
            {
                // In Technical mode the lower overlay combo holds indicator names, so neither
                // branch matches and no overlay is drawn.
                if (cboLowerOverlay.Text == "Bands")
                {
                    int periods = 0;
                    double stdevs = 0.0;
                    if (int.TryParse(txtLowerValue1.Text, out periods) && double.TryParse(txtLowerValue2.Text, out stdevs))
                    {
                        AddBands(series, periods, stdevs, pane);
                    }
                }
                else if (cboLowerOverlay.Text == "Channels")
                {
                    int periods = 0;
                    if (int.TryParse(txtLowerValue1.Text, out periods))
                    {
                        AddChannels(series, periods, pane);
                    }
                }
            }
        }

        /// <summary>
        /// Adds channels to the graph
        /// </summary>
        private void AddChannels(object[] series, int periods, GraphPane pane)
        {
            // For each row in range, the highest and lowest series value over the last periods
            // rows.
            PointPairList up = new PointPairList();
            PointPairList down = new PointPairList();

            for (int i = 0; i < m_Dates.Length; i++)
            {
                double max = double.MinValue;
                double min = double.MaxValue;
                bool any = false;

                if (m_Dates[i] >= dtpStart.Value && m_Dates[i] <= dtpEnd.Value)
                {
                    if (i >= periods-1 && periods > 0)
                    {
                        for (int n = i - periods + 1; n <= i; n++)
                        {
                            // Null or non-double entries are skipped, so a partly filled window
                            // still gives a channel and only an empty window makes a gap. Example:
                            // 5, 8 and 6 give 8 and 5.
                            if (series[n] != null && series[n].GetType() == typeof(double))
                            {
                                double val = (double)series[n];
                                any = true;
                                if (val > max) { max = val; }
                                if (val < min) { min = val; }
                            }
                        }
                    }

                    if (any == true)
                    {
                        up.Add(m_XDates[i], max);
                        down.Add(m_XDates[i], min);
                    }
                    else
                    {
                        up.Add(m_XDates[i], double.MaxValue);
                        down.Add(m_XDates[i], double.MaxValue);
                    }
                }
            }

            if (up.Count > 0 && down.Count > 0)
            {
                pane.AddCurve("Upper Band", up, Color.Gray, SymbolType.None);
                // The lower line's legend entry is hidden, so the legend lists only Upper Band.
                LineItem li = pane.AddCurve("Lower Band", down, Color.Gray, SymbolType.None);
                li.Label.IsVisible = false;
            }
        }

        /// <summary>
        /// Adds bands to the series
        /// </summary>
        private void AddBands(object[] series, int periods, double stdev, GraphPane pane)
        {
            // Only the upper and lower lines are drawn; the centre average is not.
            PointPairList up = new PointPairList();
            PointPairList down = new PointPairList();

            for (int i = 0; i < m_Dates.Length; i++)
            {
                if (m_Dates[i] >= dtpStart.Value && m_Dates[i] <= dtpEnd.Value)
                {
                    if (i >= periods-1 && periods > 0)
                    {
                        double sum = 0.0;
                        bool any = false;

                        // calc the avg
                        for (int n = i - periods + 1; n <= i; n++)
                        {
                            // Unlike channels, a single null or non-double entry in the window
                            // makes the whole row a gap.
                            if (series[n] != null)
                            {
                                if (series[n].GetType() == typeof(double))
                                {
                                    sum = sum + (double)series[n];
                                }
                                else
                                {
                                    any = true;
                                    break;
                                }
                            }
                            else
                            {
                                any = true;
                                break;
                            }
                        }

                        if (any == false)
                        {
                            // A second pass over the same window gives the deviation around this
                            // mean.
                            double avg = sum / periods;
                            sum = 0.0;

                            for (int n = i - periods + 1; n <= i; n++)
                            {
                                sum = sum + Math.Pow((double)series[n] - avg, 2);
                            }

                            // Sample standard deviation, dividing by periods - 1. Example: 10, 12
                            // and 14 give mean 12, squared deviations 4 + 0 + 4 = 8, 8 / 2 = 4 and
                            // sd 2; with 2 deviations the bands are 16 and 8.
                            double sd = Math.Pow(sum / (periods - 1), 0.5);
                            double u = avg + (sd * stdev);
                            double d = avg - (sd * stdev);

                            up.Add(m_XDates[i], u);
                            down.Add(m_XDates[i], d);
                        }
                        else
                        {
                            up.Add(m_XDates[i], double.MaxValue);
                            down.Add(m_XDates[i], double.MaxValue);
                        }
                    }
                    else
                    {
                        up.Add(m_XDates[i], double.MaxValue);
                        down.Add(m_XDates[i], double.MaxValue);
                    }
                }
            }

            if (up.Count > 0 && down.Count > 0)
            {
                pane.AddCurve("Bands(" + periods.ToString() + ", " + stdev.ToString() + ")", up, Color.Gray, SymbolType.None);
                // Both lines share one label and the second line's legend entry is hidden, so the
                // legend lists the bands once.
                LineItem li = pane.AddCurve("Bands(" + periods.ToString() + ", " + stdev.ToString() + ")", down, Color.Gray, SymbolType.None);
                li.Label.IsVisible = false;
            }
        }

        /// <summary>
        /// Finds the index of the first date on or after the start date.
        /// </summary>
        /// <returns>the index, or -1 if there is none</returns>
        private int GetStartingIndex()
        {
            // Relies on ascending dates: with dates on the 2nd, 3rd and 5th of a month and a start
            // on the 4th, it returns 2. Null dates, or all dates before the start, give -1.
            int index = -1;

            if (m_Dates != null)
            {
                for (int i = 0; i < m_Dates.Length; i++)
                {
                    if (m_Dates[i] >= dtpStart.Value)
                    {
                        index = i;
                        break;
                    }
                }
            }

            return index;
        }

        /// <summary>
        /// Retrieves the color for a series.
        /// </summary>
        private Color GetColor(int series)
        {
            Color color;

            // Tickers 0 to 4 get distinct colours; every ticker from the sixth on is red.
            switch (series)
            {
                case 0:
                    color = Color.Black;
                    break;
                case 1:
                    color = Color.Blue;
                    break;
                case 2:
                    color = Color.Green;
                    break;
                case 3:
                    color = Color.Orange;
                    break;
                case 4:
                    color = Color.Yellow;
                    break;
                default:
                    color = Color.Red;
                    break;
            }

            return color;
        }
        

        /// <summary>
        /// Resize end handler.
        /// </summary>
        private void Chart_ResizeEnd(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resize handler to keep charts alignment.
        /// </summary>
        private void Chart_Resize(object sender, EventArgs e)
        {
            // Enforces a minimum window size of 748 by 501 by pushing smaller sizes back up.
            if (this.Width < 748) { this.Width = 748; }
            if (this.Height < 501) { this.Height = 501; }
            
            // The chart area and the options panel get the same size and both sit at the same
            // position, so the panel covers the charts exactly when shown.
            this.splitChart.Width = this.Width - 18;
            this.splitChart.Height = this.Height - 65;

            this.pnlOptions.Width = this.Width - 18;
            this.pnlOptions.Height = this.Height - 65;
        }

        /// <summary>
        /// Click event for opening the options panel.
        /// </summary>
        private void cmdOptions_Click(object sender, EventArgs e)
        {
            // The button toggles the panel; BringToFront lifts it above the split container while
            // open.
            if (m_ShowingOptions == false)
            {
                m_ShowingOptions = true;
                this.pnlOptions.Visible = true;
                this.pnlOptions.BringToFront();
                this.cmdOptions.Text = "No Options";
            }
            else
            {
                m_ShowingOptions = false;
                this.pnlOptions.Visible = false;
                this.pnlOptions.SendToBack();
                this.cmdOptions.Text = "Options";

                // Option changes take effect only here, on closing: data is reloaded only when a
                // source or field combo changed, but the charts are always redrawn so display
                // settings apply.
                if (m_NeedsDataUpdate == true) { GetData(); }

                DrawCharts();
                m_NeedsDataUpdate = false;
            }
        }

        /// <summary>
        /// Load event which sets the defaults and makes data calls.
        /// </summary>
        private void Chart_Load(object sender, EventArgs e)
        {            
            // Default range is the past year up to today. Changing the pickers can raise their
            // ValueChanged handlers, which run GetData and DrawCharts while m_Tickers is still
            // null, so no query is made yet.
            this.dtpStart.Value = DateTime.Now.Date.AddYears(-1);
            this.dtpEnd.Value = DateTime.Now.Date;

            // Because m_TechnicalsPopulated starts true, this loads None/Bands/Channels into the
            // lower overlay combo before any saved index is applied.
            this.SetupLowerChartParameters(false);

            // load the data sources
            this.LoadDataSources();
            
            // Each restored bound passes through Chart_Resize, which keeps the minimum size and
            // sizes the chart area and panel.
            this.Top = Properties.Settings.Default.ChartTop;
            this.Left = Properties.Settings.Default.ChartLeft;
            this.Height = Properties.Settings.Default.ChartHeight;
            this.Width = Properties.Settings.Default.ChartWidth;
            Chart_ResizeEnd(null, null);
            
            // handle the triggers seperately since they don't use the same event as updates
            if (cboOpen.Items.Contains(Properties.Settings.Default.ChartOpenColumn)) { cboOpen.Text = Properties.Settings.Default.ChartOpenColumn; }
            // The field combos were filled when LoadDataSources set the source text, which is why
            // these lines must follow it; a saved name no longer in the list is ignored.
            if (cboHigh.Items.Contains(Properties.Settings.Default.ChartHighColumn)) { cboHigh.Text = Properties.Settings.Default.ChartHighColumn; }
            if (cboLow.Items.Contains(Properties.Settings.Default.ChartLowColumn)) { cboLow.Text = Properties.Settings.Default.ChartLowColumn; }
            if (cboClose.Items.Contains(Properties.Settings.Default.ChartCloseColumn)) { cboClose.Text = Properties.Settings.Default.ChartCloseColumn; }
            if (cboVolume.Items.Contains(Properties.Settings.Default.ChartVolumeColumn)) { cboVolume.Text = Properties.Settings.Default.ChartVolumeColumn; }
            // The additional column list exists only if LoadDataSources restored the additional
            // source.
            if (cboAdditionalColumn.Items.Contains(Properties.Settings.Default.ChartAdditionalColumn)) { cboAdditionalColumn.Text = Properties.Settings.Default.ChartAdditionalColumn; }

            // immediate update these
            txtTickers.Text = Properties.Settings.Default.ChartTickers;

            // upper chart parameters
            cboUpperType.SelectedIndex = Properties.Settings.Default.ChartUpperType;
            // Setting the overlay index raises cboUpperOverlay_SelectedIndexChanged, which shows
            // or hides the value boxes filled next.
            cboUpperOverlay.SelectedIndex = Properties.Settings.Default.ChartUpperOverlay;
            txtUpperValue1.Text = Properties.Settings.Default.ChartUpperValue1;
            txtUpperValue2.Text = Properties.Settings.Default.ChartUpperValue2;
            chkUpperMovingAverage1.Checked = Properties.Settings.Default.ChartUpperMA1;
            txtUpperMovingAverage1.Text = Properties.Settings.Default.ChartUpperMA1periods;
            chkUpperMovingAverage2.Checked = Properties.Settings.Default.ChartUpperMA2;
            txtUpperMovingAverage2.Text = Properties.Settings.Default.ChartUpperMA2periods;
            chkUpperMovingAverage3.Checked = Properties.Settings.Default.ChartUpperMA3;
            txtUpperMovingAverage3.Text = Properties.Settings.Default.ChartUpperMA3periods;
            chkUpperPercentage.Checked = Properties.Settings.Default.ChartUpperShowPercentages;
            chkUpperLogScale.Checked = Properties.Settings.Default.ChartUpperLog;

            // lower chart parameters
            cboLowerType.SelectedIndex = Properties.Settings.Default.ChartLowerType;
            txtLowerPeriods.Text = Properties.Settings.Default.ChartLowerPeriods;
            // Has to follow the lower type: changing the type reloads the overlay list through
            // SetupLowerChartParameters and resets its selection, so the saved index is applied to
            // the list that matches the saved type.
            cboLowerOverlay.SelectedIndex = Properties.Settings.Default.ChartLowerOverlay;
            txtLowerValue1.Text = Properties.Settings.Default.ChartLowerValue1;
            txtLowerValue2.Text = Properties.Settings.Default.ChartLowerValue2;
            chkLowerMovingAverage1.Checked = Properties.Settings.Default.ChartLowerMA1;
            txtLowerMovingAverage1.Text = Properties.Settings.Default.ChartLowerMA1periods;
            chkLowerMovingAverage2.Checked = Properties.Settings.Default.ChartLowerMA2;
            txtLowerMovingAverage2.Text = Properties.Settings.Default.ChartLowerMA2periods;
            chkLowerMovingAverage3.Checked = Properties.Settings.Default.ChartLowerMA3;
            txtLowerMovingAverage3.Text = Properties.Settings.Default.ChartLowerMA3periods;
            chkLowerLogScale.Checked = Properties.Settings.Default.ChartLowerLog;
            
            // Tickers are parsed only after all options are restored, so the GetData and
            // DrawCharts that follow use the restored settings.
            SetTickers();

            GetData();
            DrawCharts();
        }

        /// <summary>
        /// Populates the data sources.
        /// </summary>
        private void LoadDataSources()
        {
            // Both source combos get the same names; a saved source is remembered only if it is
            // still among them.
            string[] sources = m_DataManager.GetDataSourceNames();
            string source = string.Empty, additional = string.Empty;
            
            if (sources != null)
            {
                foreach(string item in sources)
                {
                    this.cboSource.Items.Add(item);
                    this.cboAdditionalSource.Items.Add(item);

                    if (item == Properties.Settings.Default.ChartDataSource) { source = item; }
                    if (item == Properties.Settings.Default.ChartAdditionalDataSource) { additional = item; }
                }
            }

            // Setting Text selects the item and raises the source combo's handler, which fills the
            // matching column combos.
            if (source != string.Empty) { cboSource.Text = source; }
            if (additional != string.Empty) { cboAdditionalSource.Text = additional; }
        }
        
        /// <summary>
        /// Enter key handler for the ticker window.
        /// </summary>
        private void txtTickers_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reparses, reloads and redraws; AcceptButton is null while this box has focus,
            // so the key arrives here instead of clicking Options.
            if (e.KeyCode == Keys.Return)
            {
                // set the tickers to the new value and update the chart
                SetTickers();
                GetData();
                DrawCharts();

                // Selecting the whole text lets the next typing replace it.
                txtTickers.SelectionStart = 0;
                txtTickers.SelectionLength = txtTickers.Text.Length;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Key press event handler for the ticker window.
        /// </summary>
        private void txtTickers_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter and Escape characters are marked handled so the text box does not act on them.
            if (e.KeyChar == '\r' || e.KeyChar == (char)27) { e.Handled = true; }
        }

        /// <summary>
        /// Sets the tickers.
        /// </summary>
        private void SetTickers()
        {
            // Spaces are removed and commas split the rest: "IBM, MSFT" becomes {"IBM", "MSFT"},
            // and a trailing comma leaves an empty last entry. An empty box gives null, which
            // stops GetData.
            string val = txtTickers.Text.Replace(" ", "");
            if (val != "")
            {
                m_Tickers = val.Split(',');
            }
            else
            {
                m_Tickers = null;
            }
        }

        /// <summary>
        /// Constructs the right click menu.
        /// </summary>
        private void BuildMenu(ZedGraphControl control, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            // remove these items from the context menu
            menuStrip.Items.Remove(menuStrip.Items["set_default"]);
            // Three of ZedGraph's default context menu entries are looked up by name and removed
            // each time a menu is built.
            menuStrip.Items.Remove(menuStrip.Items["undo_all"]);
            menuStrip.Items.Remove(menuStrip.Items["unzoom"]);
        }

        /// <summary>
        /// Handler for changing the upper chart type
        /// </summary>
        private void cboUpperType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Handler for changing the upper overlay
        /// </summary>
        private void cboUpperOverlay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes follow the designer list: 0 None hides both boxes, 1 Bands shows periods and
            // deviations, 2 Channels shows periods only.
            if (cboUpperOverlay.SelectedIndex == 0)
            {
                lblUpperValue1.Visible = false;
                lblUpperValue2.Visible = false;
                txtUpperValue1.Visible = false;
                txtUpperValue2.Visible = false;
            }
            else if (cboUpperOverlay.SelectedIndex == 1)
            {
                lblUpperValue1.Visible = true;
                lblUpperValue2.Visible = true;
                txtUpperValue1.Visible = true;
                txtUpperValue2.Visible = true;
                lblUpperValue1.Text = "Periods";
                lblUpperValue2.Text = "Std Deviations";
            }
            else if (cboUpperOverlay.SelectedIndex == 2)
            {
                lblUpperValue1.Visible = true;
                lblUpperValue2.Visible = false;
                txtUpperValue1.Visible = true;
                txtUpperValue2.Visible = false;
                lblUpperValue1.Text = "Periods";
            }
        }

        /// <summary>
        /// Starting date handler.
        /// </summary>
        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            // Every date change reloads, because the query is bounded by both picker dates.
            GetData();
            DrawCharts();
        }

        /// <summary>
        /// Ending date handler.
        /// </summary>
        private void dtpEnd_ValueChanged(object sender, EventArgs e)
        {
            GetData();
            DrawCharts();
        }
                
        /// <summary>
        /// Draws the charts.
        /// </summary>
        private void DrawCharts()
        {
            // Both plots must come before AlignGraphs, which measures the Y axes they have just
            // laid out.
            PlotUpper();
            PlotLower();
            AlignGraphs();
        }

        /// <summary>
        /// Handler for lower chart change.
        /// </summary>
        private void cboLowerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The additional source and column are usable only with the Data Source type; they are
            // disabled first and re-enabled in that branch.
            this.cboAdditionalSource.Enabled = false;
            this.cboAdditionalColumn.Enabled = false;

            if (cboLowerType.Text == "Data Source")
            {
                this.cboAdditionalSource.Enabled = true;
                this.cboAdditionalColumn.Enabled = true;
                SetupLowerChartParameters(false);
                
            }
            else if (cboLowerType.Text == "Technical")
            {
                // Technical switches the overlay combo to the indicator list.
                txtLowerPeriods.Visible = false;
                lblLowerPeriods.Visible = false;
                SetupLowerChartParameters(true);
            }
            else if (cboLowerType.Text == "Spread")
            {
                // Spread reuses the periods box for the ratio read by GetLowerSeries_Spread.
                txtLowerPeriods.Visible = true;
                lblLowerPeriods.Visible = true;
                lblLowerPeriods.Text = "Ratio";
                SetupLowerChartParameters(false);
            }
            else if (cboLowerType.Text == "Volatility")
            {
                txtLowerPeriods.Visible = true;
                lblLowerPeriods.Visible = true;
                lblLowerPeriods.Text = "Periods";
                SetupLowerChartParameters(false);
            }
            else
            {
                txtLowerPeriods.Visible = false;
                lblLowerPeriods.Visible = false;
                SetupLowerChartParameters(false);
            }
        }

        /// <summary>
        /// Setup chart parameters for the lower section.
        /// </summary>
        private void SetupLowerChartParameters(bool usingTechnicals)
        {
            // The indicator list is loaded when asked for and not yet present; otherwise, whenever
            // the indicator list is present, the overlay list replaces it. When overlays are
            // already loaded and asked for, nothing changes and the current overlay selection
            // survives.
            if (usingTechnicals == true && m_TechnicalsPopulated == false)
            {
                this.lblLowerOverlay.Text = "Indicator";
                string[] items = new string[] { "MACD", "Money Flow Index (MFI)", "RSI", "Williams %R" };
                this.cboLowerOverlay.Items.Clear();
                for (int i = 0; i < items.Length; i++)
                {
                    this.cboLowerOverlay.Items.Add(items[i]);
                }
                // Resetting to index 0 raises cboLowerOverlay_SelectedIndexChanged, which sets up
                // the value boxes for the new first entry.
                cboLowerOverlay.SelectedIndex = 0;
                m_TechnicalsPopulated = true;
            }
            else if (m_TechnicalsPopulated == true)
            {
                lblLowerOverlay.Text = "Overlay";
                string[] items = new string[] { "None", "Bands", "Channels" };
                cboLowerOverlay.Items.Clear();
                for (int i = 0; i < items.Length; i++)
                {
                    cboLowerOverlay.Items.Add(items[i]);
                }                
                cboLowerOverlay.SelectedIndex = 0;
                m_TechnicalsPopulated = false;
            }
        }
        
        /// <summary>
        /// Lower chart overlay selection change handler.
        /// </summary>
        private void cboLowerOverlay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bands shows both value boxes; Channels, RSI, Williams %R and MFI show only the
            // period box; None, MACD and anything else hide both.
            if (this.cboLowerOverlay.Text == "Bands")
            {
                lblLowerValue1.Visible = true;
                lblLowerValue2.Visible = true;
                txtLowerValue1.Visible = true;
                txtLowerValue2.Visible = true;
                lblLowerValue1.Text = "Periods";
                lblLowerValue2.Text = "Std Deviations";
            }
            else if (this.cboLowerOverlay.Text == "Channels" ||
                this.cboLowerOverlay.Text == "RSI" ||
                this.cboLowerOverlay.Text == "Williams %R" ||
                this.cboLowerOverlay.Text == "Money Flow Index (MFI)")
            {
                lblLowerValue1.Visible = true;
                lblLowerValue2.Visible = false;
                txtLowerValue1.Visible = true;
                txtLowerValue2.Visible = false;
                lblLowerValue1.Text = "Periods";
            }
            else 
            {
                lblLowerValue1.Visible = false;
                lblLowerValue2.Visible = false;
                txtLowerValue1.Visible = false;
                txtLowerValue2.Visible = false;
            }
        }

        /// <summary>
        /// Returning true reports the press to ZedGraph as handled.
        /// </summary>
        private bool MouseDownEvent(ZedGraphControl control, MouseEventArgs e)
        {
            return true;
        }

        /// <summary>
        /// While the ticker box has focus, Enter must reach txtTickers_KeyDown, so the form's
        /// default button is removed; leaving the box restores Options.
        /// </summary>
        private void txtTickers_Enter(object sender, EventArgs e)
        {
            this.AcceptButton = null;
        }

        private void txtTickers_Leave(object sender, EventArgs e)
        {
            this.AcceptButton = cmdOptions;
        }

        /// <summary>
        /// Same AcceptButton swap as the ticker box, so Enter in the picker reaches
        /// dtpStart_KeyDown.
        /// </summary>
        private void dtpStart_Enter(object sender, EventArgs e)
        {
            this.AcceptButton = null;
        }

        private void dtpStart_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reloads and redraws with the current picker values.
            if (e.KeyCode == Keys.Return)
            {
                GetData();
                DrawCharts();
            }
        }

        private void dtpEnd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                GetData();
                DrawCharts();
            }
        }

        private void dtpStart_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter and 27 is Escape; both are swallowed as in
            // txtTickers_KeyPress.
            if (e.KeyChar == (char)13 || e.KeyChar == (char)27) { e.Handled = true; }
        }

        private void dtpEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13 || e.KeyChar == (char)27) { e.Handled = true; }
        }

        private void dtpStart_Leave(object sender, EventArgs e)
        {
            this.AcceptButton = cmdOptions;
        }

        private void dtpEnd_Enter(object sender, EventArgs e)
        {
            this.AcceptButton = null;
        }

        private void dtpEnd_Leave(object sender, EventArgs e)
        {
            this.AcceptButton = cmdOptions;
        }

        private void cboSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // populate the columns
            cboOpen.Items.Clear();
            // Clearing first means a source with no definition leaves all five field lists empty.
            cboHigh.Items.Clear();
            cboLow.Items.Clear();
            cboClose.Items.Clear();
            cboVolume.Items.Clear();

            if (cboSource.Text != string.Empty)
            {
                DataSourceDef source = m_DataManager.GetDataSource(cboSource.Text);

                if (source != null)
                {
                    // Each field combo lists the source's columns in the same order, so a combo's
                    // SelectedIndex is the column number GetData requests.
                    foreach (string column in source.Columns)
                    {
                        cboOpen.Items.Add(column);
                        cboHigh.Items.Add(column);
                        cboLow.Items.Add(column);
                        cboClose.Items.Add(column);
                        cboVolume.Items.Add(column);
                    }
                }

                // The reload flag is set only when a source name is chosen, and is acted on when
                // the options panel closes.
                m_NeedsDataUpdate = true;
            }
        }

        private void cboAdditionalSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The additional column list is rebuilt from the newly chosen source; its index
            // becomes the column number of GetData's second query.
            cboAdditionalColumn.Items.Clear();

            if (cboAdditionalSource.Text != string.Empty)
            {
                DataSourceDef source = m_DataManager.GetDataSource(cboAdditionalSource.Text);

                if (source != null)
                {
                    foreach (string column in source.Columns)
                    {
                        cboAdditionalColumn.Items.Add(column);
                    }
                }
            }
        }

        private void cboAdditionalColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Field changes only mark a reload; the data is fetched when the options panel closes.
            m_NeedsDataUpdate = true;
        }

        private void cboOpen_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_NeedsDataUpdate = true;
        }

        private void cboHigh_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_NeedsDataUpdate = true;
        }

        private void cboLow_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_NeedsDataUpdate = true;
        }

        private void cboClose_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_NeedsDataUpdate = true;
        }

        private void cboVolume_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_NeedsDataUpdate = true;
        }

        /// <summary>
        /// Sets the location of the chart for next time, along with the sources
        /// </summary>
        private void Chart_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the window bounds and every chart option so Chart_Load can restore them; field
            // combos are saved by name, type and overlay combos by index.
            Properties.Settings.Default.ChartTop = this.Top;
            Properties.Settings.Default.ChartLeft = this.Left;
            Properties.Settings.Default.ChartHeight = this.Height;
            Properties.Settings.Default.ChartWidth = this.Width;

            Properties.Settings.Default.ChartAdditionalColumn = cboAdditionalColumn.Text;
            Properties.Settings.Default.ChartAdditionalDataSource = cboAdditionalSource.Text;
            Properties.Settings.Default.ChartCloseColumn = cboClose.Text;
            Properties.Settings.Default.ChartDataSource = cboSource.Text;
            Properties.Settings.Default.ChartHighColumn = cboHigh.Text;
            Properties.Settings.Default.ChartLowColumn = cboLow.Text;

            // save the lower chart params
            Properties.Settings.Default.ChartLowerLog = chkLowerLogScale.Checked;
            Properties.Settings.Default.ChartLowerMA1 = chkLowerMovingAverage1.Checked;
            Properties.Settings.Default.ChartLowerMA1periods = txtLowerMovingAverage1.Text;
            Properties.Settings.Default.ChartLowerMA2 = chkLowerMovingAverage2.Checked;
            Properties.Settings.Default.ChartLowerMA2periods = txtLowerMovingAverage2.Text;
            Properties.Settings.Default.ChartLowerMA3 = chkLowerMovingAverage3.Checked;
            Properties.Settings.Default.ChartLowerMA3periods = txtLowerMovingAverage3.Text;
            // The overlay index means an indicator or an overlay depending on the saved lower
            // type, which is why Chart_Load restores the type first.
            Properties.Settings.Default.ChartLowerOverlay = cboLowerOverlay.SelectedIndex;
            Properties.Settings.Default.ChartLowerPeriods = txtLowerPeriods.Text;
            Properties.Settings.Default.ChartLowerType = cboLowerType.SelectedIndex;
            Properties.Settings.Default.ChartLowerValue1 = txtLowerValue1.Text;
            Properties.Settings.Default.ChartLowerValue2 = txtLowerValue2.Text;

            Properties.Settings.Default.ChartOpenColumn = cboOpen.Text;
            Properties.Settings.Default.ChartTickers = txtTickers.Text;

            // save the upper chart params
            Properties.Settings.Default.ChartUpperLog = chkUpperLogScale.Checked;
            Properties.Settings.Default.ChartUpperMA1 = chkUpperMovingAverage1.Checked;
            Properties.Settings.Default.ChartUpperMA1periods = txtUpperMovingAverage1.Text;
            Properties.Settings.Default.ChartUpperMA2 = chkUpperMovingAverage2.Checked;
            Properties.Settings.Default.ChartUpperMA2periods = txtUpperMovingAverage2.Text;
            Properties.Settings.Default.ChartUpperMA3 = chkUpperMovingAverage3.Checked;
            Properties.Settings.Default.ChartUpperMA3periods = txtUpperMovingAverage3.Text;
            Properties.Settings.Default.ChartUpperOverlay = cboUpperOverlay.SelectedIndex;
            Properties.Settings.Default.ChartUpperShowPercentages = chkUpperPercentage.Checked;
            Properties.Settings.Default.ChartUpperType = cboUpperType.SelectedIndex;
            Properties.Settings.Default.ChartUpperValue1 = txtUpperValue1.Text;
            Properties.Settings.Default.ChartUpperValue2 = txtUpperValue2.Text;

            Properties.Settings.Default.ChartVolumeColumn = cboVolume.Text;
            
            // Save writes the collected values to the user's settings store so they persist.
            Properties.Settings.Default.Save();
        }
    }
}
