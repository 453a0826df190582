/*
 * Drives the add-in's Windows Forms dialogs from xUnit the way a user would, through a new Excel
 * application and its GUIhandler. Each test opens a form with a GUIhandler Show method and fetches
 * the open instance with Support.OpenForm. It then fills the form's controls, found by name,
 * clicks buttons or calls event handlers directly, and answers message boxes through
 * Support.Answer, whose returned text some tests check. Results are checked both in the controls
 * (list items, grids and ZedGraph curves) and in the DataManager the form works on, with expected
 * prices taken from FenvaRoTests.Close. Each test closes its form at the end.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenbeVex;
using FenvaRo;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Jalnerio.Tests
{
    public class FormsTests
    {
        /// <summary>
        /// Makes item the only selection. ClearSelected comes first because, in a multi-select
        /// ListBox, setting SelectedIndex adds to the selection. FindStringExact gives -1 for an
        /// item not in the list, which leaves nothing selected.
        /// </summary>
        static void Select(ListBox list, string item)
        {
            list.ClearSelected();
            list.SelectedIndex = list.FindStringExact(item);
        }

        [Fact]
        public void TheDataManagerAddsSetsAndDeletesACustomSource()
        {
            GUIhandler handler = Support.Handler(Support.NewExcel());
            handler.ShowDataManagerForm();
            DataManagerForm form = Support.OpenForm<DataManagerForm>();
            DataManager manager = Support.Get<DataManager>(form, "m_DataManager");
            ListBox sources = Support.Get<ListBox>(form, "lstSources");
            // The name carries ticks so that runs against the same database never clash with an
            // earlier source.
            string name = "Sectors" + DateTime.Now.Ticks;
            // CustomSource is used only for the CSV it writes. The source typed into the form
            // below points at that same file.
            string file = Support.CustomSource(manager, "Ticker,Sector", -1, "Ticker,Sector", "IBM,Technology").Files[0];

            Support.Click(form, "cmdNew");
            DataSourceForm source = Support.OpenForm<DataSourceForm>();
            // Bad Name is refused: after Add the form stays open and the manager holds no such
            // source.
            source.txtName.Text = "Bad Name";
            source.txtColNames.Text = "Ticker,Sector";
            // Row and column count from 1: data starts on the line after the header, and the
            // ticker is the first field.
            source.txtDataRow.Text = "2";
            source.txtTickerCol.Text = "1";
            source.lstFiles.Items.Add(file);
            Support.Click(source, "cmdAdd");
            Assert.True(source.Visible);
            Assert.Null(manager.GetDataSource("Bad Name"));

            source.txtName.Text = name;
            // Adding asks whether to load the file. Answering No adds the source without loading
            // it, and the main list shows it at once.
            Assert.Contains("load the file", Support.Answer(DialogResult.No, () => Support.Click(source, "cmdAdd")));
            Assert.Contains(name, sources.Items.Cast<object>().Select(o => o.ToString()));

            Select(sources, name);
            // OK on DefaultTypeForm makes the selected source the default price source. Its list
            // entry gains the suffix and Yahoo Price Data loses it, so only one source holds that
            // role.
            Support.Click(form, "cmdDefault");
            Support.Click(Support.OpenForm<DefaultTypeForm>(), "cmdOK");
            Assert.Contains(name + " (default price source)", sources.Items.Cast<object>().Select(o => o.ToString()));
            Assert.Contains("Yahoo Price Data", sources.Items.Cast<object>().Select(o => o.ToString()));
            // Yahoo Price Data is made default again so the database is left as before. The list
            // is refilled so the new source's entry loses its suffix, which the exact-match Select
            // below needs.
            manager.SetAsDefaultSource("Yahoo Price Data", DataSourceDefaultType.Price);
            form.PopulateSources();

            Select(sources, name);
            Support.Click(form, "cmdAutoLoadSettings");
            DataSourceSettingsForm settings = Support.OpenForm<DataSourceSettingsForm>();
            Support.Get<CheckBox>(settings, "chkLoadOnDemand").Checked = true;
            // Frequency list index 2 is stored as Frequency.Monthly, and day 15, hour 9 and minute
            // 30 read back as 15, 9 and 30.
            Support.Get<ComboBox>(settings, "cboFrequency").SelectedIndex = 2;
            Support.Get<NumericUpDown>(settings, "numDay").Value = 15;
            Support.Get<NumericUpDown>(settings, "numHour").Value = 9;
            Support.Get<NumericUpDown>(settings, "numMinute").Value = 30;
            Support.Click(settings, "cmdOK");
            DataSourceDef stored = manager.GetDataSource(name);
            Assert.True(stored.LoadOnDemand);
            Assert.Equal(Frequency.Monthly, stored.LoadFrequency);
            Assert.Equal(new int[] { 15, 9, 30 }, new int[] { stored.LoadDay, stored.LoadHour, stored.LoadMinute });

            // The Load Data menu only opens the loader, which is closed unused. The load itself is
            // run through the manager directly.
            Support.Get<ToolStripMenuItem>(form, "mnuLoadData").PerformClick();
            Support.OpenForm<DataLoaderForm>().Close();
            // With the fourth GetData argument false no header row comes back, so the one IBM line
            // gives one row.
            manager.LoadData(null, new string[] { name }, new string[] { "" }, false, true, true, false);
            Assert.Equal(1, manager.GetData(stored, "IBM", new int[] { 1 }, false, false).GetLength(0));
            Select(sources, name);
            // Delete Data, confirmed with Yes, empties the source's rows but keeps the source.
            // Delete Source then removes it from both the manager and the list.
            Support.Answer(DialogResult.Yes, () => Support.Get<ToolStripMenuItem>(form, "mnuDeleteData").PerformClick());
            Assert.Equal(0, manager.GetData(stored, "IBM", new int[] { 1 }, false, false).GetLength(0));

            Support.Answer(DialogResult.Yes, () => Support.Click(form, "cmdDelSource"));
            Assert.Null(manager.GetDataSource(name));
            Assert.DoesNotContain(name, sources.Items.Cast<object>().Select(o => o.ToString()));
            form.Close();
        }

        [Fact]
        public void TheDataLoaderLoadsACustomSourcesFiles()
        {
            Excel.Application app = Support.NewExcel();
            GUIhandler handler = Support.Handler(app);
            DataManager manager = Support.Get<DataManager>(handler, "m_DataManager");
            // The date is in column 0, with two IBM lines, both in January 2009.
            DataSourceDef source = Support.CustomSource(manager, "Date,Ticker,Value", 0, "Date,Ticker,Value", "2009-01-02,IBM,1.5", "2009-01-05,IBM,2.5");
            handler.ShowDataLoaderForm();
            DataLoaderForm form = Support.OpenForm<DataLoaderForm>();
            // With txtTickers active, selecting B1:B2 on the sheet writes that range's absolute
            // address into the box.
            form.ActiveControl = Support.Get<TextBox>(form, "txtTickers");
            Support.Sheet(app).get_Range("B1", "B2").Select();
            Assert.Equal("$B$1:$B$2", Support.Get<TextBox>(form, "txtTickers").Text);
            Select(Support.Get<ListBox>(form, "lstDataSources"), source.Name);

            // The click starts the load, and the wait lasts until m_Loading turns false. The
            // completion message box is answered OK and its text returned.
            string said = Support.Answer(DialogResult.OK, () =>
            {
                Support.Click(form, "cmdStart");
                Support.Wait(() => Support.Get<bool>(form, "m_Loading") == false);
            });
            Assert.Contains("Download complete.", said);
            // After completion the progress bar reads 100 and both January lines are stored.
            Assert.Equal(100, Support.Get<ProgressBar>(form, "prgDownload").Value);
            Assert.Equal(2, manager.GetData(source, "IBM", new DateTime(2009, 1, 1), new DateTime(2009, 1, 31), false, false).GetLength(0));
            form.Close();
        }

        /// <summary>
        /// The chart as ShowChart opens it, reading Yahoo Price Data over the given dates.
        /// </summary>
        static Chart OpenChart(DateTime start, DateTime end)
        {
            // Prices for IBM and GE are loaded before the chart opens. The source and dates are
            // set before any tickers are entered, because entering tickers is what makes the chart
            // read data.
            Support.LoadedManager("IBM", "GE");
            Support.Handler(Support.NewExcel()).ShowChart();
            Chart chart = Support.OpenForm<Chart>();
            Support.Get<ComboBox>(chart, "cboSource").SelectedItem = "Yahoo Price Data";
            Support.Get<DateTimePicker>(chart, "dtpStart").Value = start;
            Support.Get<DateTimePicker>(chart, "dtpEnd").Value = end;
            return chart;
        }

        /// <summary>
        /// Types the tickers into the chart's box and presses Enter.
        /// </summary>
        static void EnterTickers(Chart chart, string tickers)
        {
            Support.Get<TextBox>(chart, "txtTickers").Text = tickers;
            // The KeyDown handler is called directly with Return, the key on which the chart reads
            // the box.
            Support.Call(chart, "txtTickers_KeyDown", null, new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void TheChartPlotsBothTickersAndTheirRatio()
        {
            Chart chart = OpenChart(new DateTime(2009, 1, 2), new DateTime(2009, 1, 30));
            Support.Get<ComboBox>(chart, "cboClose").SelectedItem = "Close";
            Support.Get<ComboBox>(chart, "cboLowerType").SelectedItem = "Ratio";
            EnterTickers(chart, "IBM, GE");

            // m_Dates holds one entry per date with a price, 21 for these dates. m_Close holds one
            // column per ticker in entry order: IBM, then GE.
            DateTime[] dates = Support.Get<DateTime[]>(chart, "m_Dates");
            double[,] close = Support.Get<double[,]>(chart, "m_Close");
            Assert.Equal(21, dates.Length);
            Assert.Equal(new DateTime(2009, 1, 2), dates[0]);
            // The lower pane's first curve is the ratio, with each point being IBM's close over
            // GE's; closes of 80 and 16 would give 5.
            ZedGraph.CurveItem ratio = Support.Get<ZedGraph.ZedGraphControl>(chart, "chtLower").GraphPane.CurveList[0];
            Assert.Equal("IBM/GE", ratio.Label.Text);
            for (int i = 0; i < dates.Length; i++)
            {
                Assert.True(close[i, 0] > 0 && close[i, 1] > 0);
                Assert.Equal(close[i, 0] / close[i, 1], ratio.Points[i].Y, 9);
            }

            // an empty ratio box means a ratio of 1
            Support.Get<TextBox>(chart, "txtLowerPeriods").Text = "";
            Support.Get<ComboBox>(chart, "cboLowerType").SelectedItem = "Spread";
            // Entering the same tickers over the same dates yields the same closes, which is why
            // close from the first entry still serves. The spread is IBM × 1 − GE, so 80 and 16
            // would give 64.
            EnterTickers(chart, "IBM, GE");
            ZedGraph.CurveItem spread = Support.Get<ZedGraph.ZedGraphControl>(chart, "chtLower").GraphPane.CurveList[0];
            Assert.Equal("IBM * 1 - GE", spread.Label.Text);
            Assert.Equal(close[0, 0] - close[0, 1], spread.Points[0].Y, 9);
            chart.Close();
        }

        [Fact]
        public void TheChartsMoneyFlowIndexMissingTickerAndEmptyBox()
        {
            Chart chart = OpenChart(new DateTime(2009, 1, 1), new DateTime(2009, 6, 30));
            // The High, Low, Close and Volume lists are set to the fields of the same names, all
            // of which the money flow index uses.
            foreach (string field in new string[] { "High", "Low", "Close", "Volume" })
                Support.Get<ComboBox>(chart, "cbo" + field).SelectedItem = field;
            Support.Get<ComboBox>(chart, "cboLowerType").SelectedItem = "Technical";
            Support.Get<ComboBox>(chart, "cboLowerOverlay").SelectedItem = "Money Flow Index (MFI)";
            Support.Get<TextBox>(chart, "txtLowerValue1").Text = "14";
            EnterTickers(chart, "IBM");

            ZedGraph.IPointList mfi = Support.Get<ZedGraph.ZedGraphControl>(chart, "chtLower").GraphPane.CurveList[0].Points;
            // One MFI point per date. Indices 0 to 13 hold double.MaxValue, ZedGraph's value for a
            // missing point, and every later point lies in the index's 0 to 100 range.
            int days = Support.Get<DateTime[]>(chart, "m_Dates").Length;
            Assert.Equal(days, mfi.Count);
            for (int i = 0; i < days; i++)
                Assert.True(i < 14 ? mfi[i].Y == double.MaxValue : mfi[i].Y >= 0 && mfi[i].Y <= 100);

            // an empty periods box means 14
            Support.Get<TextBox>(chart, "txtLowerValue1").Text = "";
            Support.Get<ComboBox>(chart, "cboLowerOverlay").SelectedItem = "RSI";
            EnterTickers(chart, "IBM");
            // The label shows the period actually used.
            Assert.Equal("RSI(14)", Support.Get<ZedGraph.ZedGraphControl>(chart, "chtLower").GraphPane.CurveList[0].Label.Text);

            // XYZ has no prices, yet GE still sits in column 2 with its own closes, so an unknown
            // ticker keeps its column and does not shift the tickers after it.
            EnterTickers(chart, "IBM,XYZ,GE");
            DateTime[] dates = Support.Get<DateTime[]>(chart, "m_Dates");
            double[,] close = Support.Get<double[,]>(chart, "m_Close");
            for (int i = 0; i < dates.Length; i++)
                Assert.Equal(FenvaRoTests.Close("GE", dates[i].ToString("yyyy-MM-dd")), close[i, 2]);

            // An empty entry leaves the upper pane with three curves, as many as the three tickers
            // entered before it.
            EnterTickers(chart, "");
            Assert.Equal(3, Support.Get<ZedGraph.ZedGraphControl>(chart, "chtUpper").GraphPane.CurveList.Count);
            chart.Close();
        }

        [Fact]
        public void TheDataExplorerShowsASourcesRows()
        {
            GUIhandler handler = Support.Handler(Support.NewExcel());
            DataManager manager = Support.Get<DataManager>(handler, "m_DataManager");
            DataSourceDef source = Support.CustomSource(manager, "Ticker,Sector", -1, "Ticker,Sector", "IBM,Technology", "GE,Industrial");
            // The data is loaded before the explorer opens, so choosing the source fills the grid
            // straight away.
            manager.LoadData(null, new string[] { source.Name }, new string[] { "" }, false, true, true, false);
            handler.ShowDataExplorerForm();
            DataExplorerForm form = Support.OpenForm<DataExplorerForm>();
            Support.Get<ComboBox>(form, "cboDataSources").SelectedItem = source.Name;

            DataGridView grid = Support.Get<DataGridView>(form, "grdData");
            // Three grid rows: the column names first, then IBM and GE in file order.
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal("Sector", grid.Rows[0].Cells[1].Value);
            Assert.Equal("Industrial", grid.Rows[2].Cells[1].Value);
            form.Close();
        }

        [Fact]
        public void ThePortfolioDoctorRunsTradesFromASheet()
        {
            Support.LoadedManager("IBM", "GE", "JNJ", "SPY");
            // Company data for the three traded tickers supplies the Sector classification chosen
            // below.
            new DataManager().LoadData(null, new string[] { "Yahoo Company Data" }, new string[] { "IBM", "GE", "JNJ" }, false, true, true, false);
            Excel.Application app = Support.NewExcel();
            // Three trades on 2009-01-05, one per row as date, ticker, signed shares and price:
            // long IBM and JNJ, short GE.
            Support.Sheet(app).get_Range("A1", "D3").Value2 = new object[,] {
                { new DateTime(2009, 1, 5), "IBM", 100.0, 85.0 }, { new DateTime(2009, 1, 5), "GE", -100.0, 16.0 }, { new DateTime(2009, 1, 5), "JNJ", 100.0, 59.0 } };
            Support.Handler(app).ShowPortfolioDoctorForm();
            PortfolioDrForm form = Support.OpenForm<PortfolioDrForm>();

            // The second tab takes a sheet range, and Load reads A1:D3 into the form.
            Support.Get<TabControl>(form, "tcPortfolioDr").SelectedIndex = 1;
            Support.Get<TextBox>(form, "txtInputRange").Text = "A1:D3";
            Support.Click(form, "cmdLoad");
            // Each source box's Click handler is called before its item is set, in the order a
            // user's click and then choice would run.
            Support.Call(form, "cboDataSourcesPrice_Click", null, EventArgs.Empty);
            form.cboDataSourcesPrice.SelectedItem = "Yahoo Price Data";
            Support.Get<ListBox>(form, "lstPrice").SelectedItem = "Close";
            Support.Call(form, "cboDataSourcesClassification_Click", null, EventArgs.Empty);
            form.cboDataSourcesClassification.SelectedItem = "Yahoo Company Data";
            Support.Get<ListBox>(form, "lstClassifications").SelectedItem = "Sector";
            Support.Get<DateTimePicker>(form, "dtpStart").Value = new DateTime(2009, 1, 5);
            Support.Get<DateTimePicker>(form, "dtpEnd").Value = new DateTime(2009, 3, 31);
            Support.Get<DateTimePicker>(form, "dtpSnapshot").Value = new DateTime(2009, 3, 31);
            form.txtFactors.Text = "SPY";
            form.cboPerformanceMetric.SelectedItem = "Profit";
            // The run covers 2009-01-05 to 2009-03-31, with SPY as the only factor and Profit as
            // the metric.
            Support.Click(form, "cmdRun");

            Assert.Equal("Total Profit", Support.Get<DataGridView>(form, "grdSummary").Rows[0].Cells[0].Value);
            // 62 return rows cover that span. The exposure chart defaults to the chosen Sector,
            // and the factor grid lists Intercept ahead of SPY.
            Assert.Equal(62, Support.Get<DataGridView>(form, "grdReturns").Rows.Count);
            Assert.NotEmpty(Support.Get<ZedGraph.ZedGraphControl>(form, "chtSummary").GraphPane.CurveList);
            Assert.Equal("Sector", form.cboExposureMetric.Text);
            Assert.NotEmpty(Support.Get<ZedGraph.ZedGraphControl>(form, "chtExposures").GraphPane.CurveList);
            DataGridView factors = Support.Get<DataGridView>(form, "grdFactors");
            Assert.Equal("Intercept", factors.Rows[0].Cells[0].Value);
            Assert.Equal("SPY", factors.Rows[1].Cells[0].Value);
            form.Close();
        }

        [Fact]
        public void ThePortfolioDoctorRunsHoldingsTypedIntoTheGrid()
        {
            Support.LoadedManager("IBM", "GE", "JNJ");
            Support.Handler(Support.NewExcel()).ShowPortfolioDoctorForm();
            PortfolioDrForm form = Support.OpenForm<PortfolioDrForm>();
            // rdoPortfolio switches the input to holdings typed into grdInput, each row a ticker
            // and a signed share count.
            Support.Get<RadioButton>(form, "rdoPortfolio").Checked = true;
            DataGridView input = Support.Get<DataGridView>(form, "grdInput");
            input.Rows.Add("IBM", 100.0);
            input.Rows.Add("GE", -100.0);
            input.Rows.Add("JNJ", 100.0);
            Support.Call(form, "cboDataSourcesPrice_Click", null, EventArgs.Empty);
            form.cboDataSourcesPrice.SelectedItem = "Yahoo Price Data";
            Support.Get<ListBox>(form, "lstPrice").SelectedItem = "Close";
            Support.Call(form, "cboDataSourcesClassification_Click", null, EventArgs.Empty);
            form.cboDataSourcesClassification.SelectedItem = "Yahoo Company Data";
            Support.Get<ListBox>(form, "lstClassifications").SelectedItem = "Sector";

            // clicking the boxes again keeps the choices; an empty first cell still leaves data;
            // answering No to a new input type keeps the grid's type
            Support.Call(form, "cboDataSourcesPrice_Click", null, EventArgs.Empty);
            Support.Call(form, "cboDataSourcesClassification_Click", null, EventArgs.Empty);
            Assert.Equal("Yahoo Price Data", form.cboDataSourcesPrice.SelectedItem);
            Assert.Equal("Close", Support.Get<ListBox>(form, "lstPrice").SelectedItem);
            Assert.Equal("Sector", Support.Get<ListBox>(form, "lstClassifications").SelectedItem);
            // With the first ticker blank, the other rows still count as data; the ticker is put
            // back before the run.
            input.Rows[0].Cells[0].Value = "";
            Assert.True((bool)Support.Call(form, "InputGridHasData"));
            input.Rows[0].Cells[0].Value = "IBM";
            // Checking Weights asks whether to change the input type. Answering No leaves
            // m_InputType at Holdings, and the box is unchecked again before the run.
            Support.Answer(DialogResult.No, () => Support.Get<CheckBox>(form, "chkWeights").Checked = true);
            Assert.Equal(PortfolioDoctorInputType.Holdings, Support.Get<PortfolioDoctorInputType>(form, "m_InputType"));
            Support.Get<CheckBox>(form, "chkWeights").Checked = false;
            Support.Get<DateTimePicker>(form, "dtpStart").Value = new DateTime(2009, 1, 5);
            Support.Get<DateTimePicker>(form, "dtpEnd").Value = new DateTime(2009, 3, 31);
            Support.Click(form, "cmdRun");

            DataGridView returns = Support.Get<DataGridView>(form, "grdReturns");
            // Row 0 is the start date, 2009-01-05, and row 1 holds the day from the 5th's close to
            // the 6th's.
            Assert.Equal(new DateTime(2009, 1, 6), returns.Rows[1].Cells[0].Value);
            double profit = 0;
            // Expected profit is each holding's shares times its close change, so -100 GE falling
            // by 0.5 adds 50. The grid holds that sum rounded to cents.
            foreach (var holding in new[] { Tuple.Create("IBM", 100), Tuple.Create("GE", -100), Tuple.Create("JNJ", 100) })
                profit += holding.Item2 * (FenvaRoTests.Close(holding.Item1, "2009-01-06") - FenvaRoTests.Close(holding.Item1, "2009-01-05"));
            Assert.Equal(Math.Round(profit, 2), (double)returns.Rows[1].Cells[1].Value, 6);
            // 62 rows, as in the sheet-driven run over the same dates.
            Assert.Equal(62, returns.Rows.Count);
            form.Close();
        }
    }
}
