/*
 * Each test drives the add-in against a fresh Excel application with one workbook, through a
 * handler from Support, which also starts the local data server. Tests open the query form, reach
 * its private controls by reflection, fill them and press buttons with PerformClick. They then
 * read the sheet's cells back. Some tests write shared user settings, so they clear them again
 * before other tests run.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenbeVex;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Jalnerio.Tests
{
    public class GUIhandlerTests
    {
        /// <summary>
        /// Opens the form, fetches it from the handler's private field and fills the quick tab with
        /// a known baseline that callers then override. Column items 0 and 5 are selected, which
        /// the assertions below read as Date and Close headers. Max rows is empty, ordering is
        /// ascending and headers are on.
        /// </summary>
        static DataQueryForm QuickQuery(GUIhandler handler, string tickers, string start, string end)
        {
            handler.ShowQueryForm();
            DataQueryForm form = Support.Get<DataQueryForm>(handler, "m_QueryForm");
            form.tcDataQuery.SelectedIndex = 0;
            form.cboDataSourceQuick.SelectedItem = "Yahoo Price Data";
            // Clears whatever the list opened with, so that only items 0 and 5 end up selected.
            form.lstColumnsQuick.ClearSelected();
            form.lstColumnsQuick.SetSelected(0, true);
            form.lstColumnsQuick.SetSelected(5, true);
            form.txtTickersQuick.Text = tickers;
            form.txtStartDateQuick.Text = start;
            form.txtEndDateQuick.Text = end;
            form.txtMaxRowsQuick.Text = "";
            Support.Get<CheckBox>(form, "chkDescendingQuick").Checked = false;
            Support.Get<CheckBox>(form, "chkHeadersQuick").Checked = true;
            form.cboReturnsColumn.SelectedIndex = 0;
            return form;
        }

        [Fact]
        public void TheQueryFormOpensAtTheActiveCellAndTakesSelectedRanges()
        {
            Excel.Application app = Support.NewExcel();
            Support.Sheet(app).get_Range("C5", Missing.Value).Select();
            GUIhandler handler = Support.Handler(app);
            // saved advanced entries, one of a source that is gone, keep their own columns and flags
            Support.Setting("DataQueryFormSelectedSources", "Gone Source|Yahoo Price Data|Yahoo Price Data|");
            // Entries split on ';' into per-source groups of '|'-separated column indices: "1|",
            // "0|5|" and "0|". The recent flags "False|True|False|" line up with the same three
            // sources.
            Support.Setting("DataQueryFormSelectedColumnsAdvanced", "1|;0|5|;0|;");
            Support.Setting("DataQueryFormRecentAdvanced", "False|True|False|");
            handler.ShowQueryForm();
            // The form has already read the saved entries, so blanking them here keeps later tests
            // from restoring them.
            foreach (string setting in new string[] { "DataQueryFormSelectedSources", "DataQueryFormSelectedColumnsAdvanced", "DataQueryFormRecentAdvanced" })
                Support.Setting(setting, "");
            DataQueryForm form = Support.Get<DataQueryForm>(handler, "m_QueryForm");
            // The quick anchor defaults to the selected cell as an absolute address.
            Assert.Equal("$C$5", form.txtAnchorCellQuick.Text);
            // The missing source is dropped. The second entry, columns 0 and 5 with recent set,
            // shows as "2 columns, recent", and the third as "1 column".
            Assert.Equal(new object[] { "Yahoo Price Data (2 columns, recent)", "Yahoo Price Data (1 column)" }, Support.Get<ListBox>(form, "lstReturnColsAdvanced").Items.Cast<object>());

            form.tcDataQuery.SelectedIndex = 0;
            // With the tickers box active, a range selected in the sheet is copied into it as an
            // absolute address.
            form.ActiveControl = form.txtTickersQuick;
            Support.Sheet(app).get_Range("A1", "A3").Select();
            Assert.Equal("$A$1:$A$3", form.txtTickersQuick.Text);
            form.Close();
        }

        [Fact]
        public void AQuickQueryWritesTheColumnsAtTheAnchor()
        {
            Support.LoadedManager("IBM");
            Excel.Application app = Support.NewExcel();
            Support.Sheet(app).get_Range("B2", Missing.Value).Select();
            DataQueryForm form = QuickQuery(Support.Handler(app), "IBM", "2009-01-05", "2009-01-09");
            // Three rows, newest first, plus a simple-return column computed from Close.
            form.txtMaxRowsQuick.Text = "3";
            Support.Get<CheckBox>(form, "chkDescendingQuick").Checked = true;
            form.cboReturnsColumn.SelectedItem = "Close";
            Support.Get<CheckBox>(form, "chkSimple").Checked = true;
            Support.Click(form, "cmdRun");

            // A successful run hides the form.
            Assert.False(form.Visible);
            Assert.Equal("Date", Support.Cell(app, "B2"));
            Assert.Equal("Close", Support.Cell(app, "C2"));
            Assert.Equal("Return", Support.Cell(app, "D2"));
            // Descending order puts 9 Jan in the first data row; with three rows the last is 7 Jan
            // in B5, so B6 stays empty.
            Assert.Equal(new DateTime(2009, 1, 9), Support.Cell(app, "B3"));
            Assert.Equal(new DateTime(2009, 1, 7), Support.Cell(app, "B5"));
            Assert.Null(Support.Cell(app, "B6"));
            object[,] closes = (object[,])Support.Sheet(app).get_Range("C3", "D4").Value2;
            // Each row's return is its close over the close in the row below, minus one; in
            // descending order that row is the previous day.
            Assert.Equal((double)closes[1, 1] / (double)closes[2, 1] - 1, (double)closes[1, 2], 9);
        }

        [Fact]
        public void APointInTimeQueryTakesTheLastRowOnOrBeforeTheDate()
        {
            Support.LoadedManager("IBM", "GE");
            Excel.Application app = Support.NewExcel();
            GUIhandler handler = Support.Handler(app);
            handler.ShowQueryForm();
            DataQueryForm form = Support.Get<DataQueryForm>(handler, "m_QueryForm");
            // Tab 1 is the advanced tab, where a source and its columns are added to a list before
            // running.
            form.tcDataQuery.SelectedIndex = 1;
            form.cboDataSourcesAdvanced.SelectedItem = "Yahoo Price Data";
            ListBox columns = Support.Get<ListBox>(form, "lstAvailableColsAdvanced");
            columns.ClearSelected();
            columns.SetSelected(0, true);
            columns.SetSelected(5, true);
            Support.Get<CheckBox>(form, "chkRecent").Checked = true;
            Support.Click(form, "cmdAdd");
            form.rdoPIT.Checked = true;
            form.txtTickersAdvanced.Text = "IBM,GE";
            form.txtStartDateAdvanced.Text = "2009-01-04";
            form.rdoExistingSheetAdvanced.Checked = true;
            form.txtAnchorCellAdvanced.Text = "A1";
            Support.Get<CheckBox>(form, "chkHeadersAdvanced").Checked = false;
            Support.Click(form, "cmdRun");

            // 4 Jan 2009 was a Sunday, so the last row on or before it for both tickers is Friday
            // 2 Jan.
            Assert.Equal(new DateTime(2009, 1, 2), Support.Cell(app, "A1"));
            Assert.Equal(new DateTime(2009, 1, 2), Support.Cell(app, "A2"));
            // Rows follow the ticker order, IBM in row 1 and GE in row 2.
            Assert.True((double)Support.Cell(app, "B1") > (double)Support.Cell(app, "B2"));
        }

        [Fact]
        public void AnEmptyTickerBoxFailsValidationAndWritesNothing()
        {
            Excel.Application app = Support.NewExcel();
            DataQueryForm form = QuickQuery(Support.Handler(app), "", "2009-01-05", "2009-01-09");
            Support.Click(form, "cmdRun");

            // Failed validation leaves the form open and marks the offending box in khaki.
            Assert.True(form.Visible);
            Assert.Equal(System.Drawing.Color.Khaki, form.txtTickersQuick.BackColor);
            Assert.Null(Support.Cell(app, "A1"));
            form.Close();
        }

        [Fact]
        public void EsGetDataReadsItsArgumentsFromCells()
        {
            Support.LoadedManager("GE");
            Excel.Application app = Support.NewExcel();
            Support.Sheet(app).get_Range("A1", "D1").Value2 = new object[] { "Yahoo Price Data", "GE", "2009-01-05", new DateTime(2009, 1, 7) };
            // Source, ticker and dates come from cell addresses, while the column list is a
            // literal. The start date is text and the end date is a DateTime.
            object[,] data = Support.Handler(app).ESGETDATA("A1", "B1", "Date, Close", "C1", "D1", true);

            // A header row plus the three days 5, 6 and 7 Jan gives four rows.
            Assert.Equal(4, data.GetLength(0));
            Assert.Equal("Close", data[0, 1]);
            Assert.Equal(new DateTime(2009, 1, 5), data[1, 0]);
            Assert.Equal(new DateTime(2009, 1, 7), data[3, 0]);
        }

        [Fact]
        public void UsageCountsAreSentAndResetOnTheThankYou()
        {
            GUIhandler handler = Support.Handler(Support.NewExcel());
            Support.Setting("UsageQueries", 0);
            // A last report far in the past makes the first form opening send the counts.
            Support.Setting("UsageLastPhoneHome", new DateTime(2000, 1, 1));
            handler.ShowQueryForm();
            // The server records the sent count of 1, and the setting drops back to 0 after
            // sending.
            Assert.Contains("queries=1 ", JalnerioServer.Program.LastStats);
            Assert.Equal(0, Support.Setting("UsageQueries"));

            handler.ShowQueryForm();
            // The second opening only increments the count; no report goes out right after one was
            // sent.
            Assert.Equal(1, Support.Setting("UsageQueries"));
            Support.Get<DataQueryForm>(handler, "m_QueryForm").Close();
        }

        [Fact]
        public void CheckForUpdatesComparesTheServersVersion()
        {
            GUIhandler handler = Support.Handler(Support.NewExcel());
            // The message box is dismissed with OK and its text is returned for the check below.
            string said = Support.Answer(DialogResult.OK, () => handler.CheckForUpdates(true, true, true));
            Assert.Contains("latest version", said);
            // The check time is stamped to now, so it must fall within the last minute.
            Assert.True((DateTime)Support.Setting("LastUpdateCheck") > DateTime.Now.AddMinutes(-1));
        }

        [Fact]
        public void AboutShowsTheAddInsVersion()
        {
            Support.Handler(Support.NewExcel()).ShowAboutForm();
            // The About form is found among Application.OpenForms because the handler keeps no
            // reference the test can read.
            AboutForm form = Support.OpenForm<AboutForm>();
            Assert.Contains(Support.Version, Support.Get<Label>(form, "lblVersion").Text);
            form.Close();
        }
    }
}
