/*
 * Connects the host application to the add-in's windows and to a worksheet data function. The
 * constructor builds one DataManager that every form shares. When the host is Excel, it also
 * subscribes to selection, sheet and workbook activation events so that a visible query form can
 * follow where the user is. Most Show methods add one to a usage counter in the user settings and
 * save it, then run a throttled report that sends the counters to the data server and clears them
 * only on a confirmed reply. CheckForUpdates compares the assembly version with a version string
 * fetched from the same server, at most weekly unless forced. ESGETDATA replaces any
 * cell-reference arguments with the cell's content, then asks the DataManager for the rows.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Net;
using System.IO;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using FenvaRo;

namespace FenbeVex
{
    /// <summary>
    /// The fixed Guid gives the class a stable identity when it is exposed through COM.
    /// </summary>
    [Guid("e1e467ce-da24-4dc4-bbae-89e311940b90")]
    public class GUIhandler
    {
        /// <summary>
        /// The host is kept as a plain object and cast to the Excel Application type at each
        /// Excel-specific use.
        /// </summary>
        private object m_App;
        private string m_StartPath = "";
        /// <summary>
        /// Created once in the constructor and passed to every form, so all windows work against
        /// the same data sources.
        /// </summary>
        private DataManager m_DataManager;
        /// <summary>
        /// Stays at its default value unless the constructor detects Excel; ShowQueryForm anchors
        /// to the active cell only when this is Excel.
        /// </summary>
        private OwnerType m_OwnerType;
        /// <summary>
        /// Null until the first ShowQueryForm call, so the event handlers below do nothing before
        /// that.
        /// </summary>
        private DataQueryForm m_QueryForm;
        /// <summary>
        /// The delegates are kept in fields rather than locals so the subscribed instances stay
        /// referenced by this object.
        /// </summary>
        private AppEvents_SheetSelectionChangeEventHandler EventDel_SelectionChange;
        private AppEvents_SheetActivateEventHandler EventDel_SheetActivate;
        private AppEvents_WorkbookActivateEventHandler EventDel_WorkbookActivate;

        /// <summary>
        /// Leaves the host, the DataManager and the event hooks unset.
        /// </summary>
        public GUIhandler() { }

        public GUIhandler(object app, string startPath)
        {
            this.m_App = app;
            this.m_StartPath = startPath;
            // Built before the host check so that it exists whatever the host type is.
            this.m_DataManager = new DataManager(app, this.m_StartPath);
            // hook excel's selection events for the query form
            if (ExcelHelper.IsExcel(app))
            {
                this.m_OwnerType = OwnerType.Excel;
                Microsoft.Office.Interop.Excel.Application excelApp = (Microsoft.Office.Interop.Excel.Application)app;
                this.EventDel_SelectionChange = new AppEvents_SheetSelectionChangeEventHandler(this.SelectionChange);
                this.EventDel_SheetActivate = new AppEvents_SheetActivateEventHandler(this.SheetActivate);
                this.EventDel_WorkbookActivate = new AppEvents_WorkbookActivateEventHandler(this.WorkbookActivate);
                excelApp.SheetSelectionChange += this.EventDel_SelectionChange;
                excelApp.SheetActivate += this.EventDel_SheetActivate;
                excelApp.WorkbookActivate += this.EventDel_WorkbookActivate;
            }
            // Runs the throttled usage report at start-up; it does nothing if the last confirmed
            // report was less than six hours ago.
            this.PhoneHomeCheck();
        }

        public void ShowQueryForm()
        {
            // increase query cnt
            Properties.Settings.Default.UsageQueries = Properties.Settings.Default.UsageQueries + 1;
            // Saving before the report puts the new count on disk even if reporting fails; a
            // confirmed report then resets it to zero.
            Properties.Settings.Default.Save();
            // phone home
            this.PhoneHomeCheck();
            // One query form is reused across calls, so its state and the event forwarding carry
            // over between openings.
            if (this.m_QueryForm == null)
                this.m_QueryForm = new DataQueryForm(this.m_App, this.m_DataManager);
            // if excel anchor active cell
            if (this.m_OwnerType == OwnerType.Excel)
            {
                try
                {
                    // Only the top-left cell of the selection is used. For example, "A1:C5" splits
                    // into "A1" and "C5" and "A1" is kept, while a single cell such as "B2" is
                    // kept as it is.
                    String anchor = ExcelHelper.GetCurrentSelection((Microsoft.Office.Interop.Excel.Application)this.m_App);
                    string[] arrCell = anchor.Split(':');
                    if (arrCell.Length > 0)
                        anchor = arrCell[0];
                    this.m_QueryForm.SetAnchor(anchor);
                }
                catch (Exception ex)
                {
                    // A failure while reading the selection is only reported; the form is still
                    // shown below.
                    MessageBox.Show(ex.Message);
                }
            }
            this.m_QueryForm.Show();
        }

        public void ShowDataManagerForm()
        {
            // Each call builds a new window, so several can be open at once, all sharing the one
            // DataManager.
            DataManagerForm form = new DataManagerForm(this.m_App, this.m_DataManager);
            form.Show();
        }

        public void ShowDataLoaderForm()
        {
            // increase download cnt
            Properties.Settings.Default.UsageDownloads = Properties.Settings.Default.UsageDownloads + 1;
            Properties.Settings.Default.Save();
            // phone home
            this.PhoneHomeCheck();
            // The download counter was already saved and reported above, so it counts an opening
            // of the loader, not a finished download.
            DataLoaderForm form = new DataLoaderForm(this.m_App, this.m_DataManager);
            form.Show();
        }

        public void ShowDataExplorerForm()
        {
            DataExplorerForm form = new DataExplorerForm(this.m_App, this.m_DataManager);
            form.Show();
        }

        public void ShowChart()
        {
            // increase chart view cnt
            Properties.Settings.Default.UsageChartViews = Properties.Settings.Default.UsageChartViews + 1;
            Properties.Settings.Default.Save();
            // phone home
            this.PhoneHomeCheck();
            Chart form = new Chart(this.m_App, this.m_DataManager);
            form.Show();
        }

        public void ShowUserManual()
        {
            Process.Start("http://www.jalnerio.example/images/UserManual.pdf");
        }

        /// <summary>
        /// showWindowIfCurrent and showWindowIfError decide whether the quiet outcomes produce a
        /// message box; overrideTimeCheck skips the seven-day throttle, for example when the user
        /// asks for a check directly.
        /// </summary>
        public void CheckForUpdates(bool showWindowIfCurrent, bool showWindowIfError, bool overrideTimeCheck)
        {
            string URLString = DownloadManager.DataServerUrl + "version.txt";
            // The local version is the four-part assembly version, which is what the server text
            // is compared against.
            string VersionString = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            try
            {
                if (overrideTimeCheck || this.TimeToCheck())
                {
                    StringBuilder builder = new StringBuilder();
                    // The response is read in 64-byte chunks and joined in the builder, so a
                    // longer reply is still read in full.
                    byte[] buf = new byte[64];
                    HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(URLString);
                    myReq.Timeout = 5000;
                    HttpWebResponse response = (HttpWebResponse)myReq.GetResponse();
                    Stream resStream = response.GetResponseStream();
                    string tempString = null;
                    int count = 0;

                    // read version string from server
                    do
                    {
                        // Read returns zero only at the end of the stream, which ends the loop.
                        count = resStream.Read(buf, 0, buf.Length);
                        if (count != 0)
                        {
                            tempString = Encoding.ASCII.GetString(buf, 0, count);
                            builder.Append(tempString);
                        }
                    } while (count > 0);
                    response.Close();

                    // check read data for format
                    string[] parts = builder.ToString().Split('.');
                    if (parts.Length == 4)
                    {
                        // compare to local version
                        if (builder.ToString().Trim() != VersionString.Trim())
                        {
                            string mssg = "A newer version of Jalnerio is available. Would you like to download the latest version now?";
                            if (MessageBox.Show(mssg, "Jalnerio Update", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                Process.Start("https://www.jalnerio.example/install/JalnerioSetup.exe");
                            }
                        }
                        else if (showWindowIfCurrent)
                        {
                            string mssg = "You are running the latest version of Jalnerio.";
                            MessageBox.Show(mssg, "Jalnerio Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    // save local time checked for new version
                    Properties.Settings.Default.LastUpdateCheck = DateTime.Now;
                    Properties.Settings.Default.Save();
                }
            }
            catch
            {
                // Covers the five-second timeout, connection failures and bad responses alike, all
                // of which are caught here.
                if (showWindowIfError)
                {
                    string mssg = "Could not connect to www.jalnerio.example. Make sure your internet connection is active and try again.";
                    MessageBox.Show(mssg, "Jalnerio Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        public void ShowAboutForm()
        {
            AboutForm form = new AboutForm();
            form.Show();
        }

        public void ShowPortfolioDoctorForm()
        {
            PortfolioDrForm form = new PortfolioDrForm(this.m_App, this.m_DataManager);
            form.Show();
        }

        /// <summary>
        /// Forwards the new selection's address only while the query form is open and visible. All
        /// exceptions are swallowed so that nothing is thrown back into Excel's event dispatch.
        /// </summary>
        private void SelectionChange(Object Sender, Range Target)
        {
            try
            {
                if (this.m_QueryForm != null)
                {
                    if (this.m_QueryForm.Visible)
                    {
                        // Passing Missing.Value for the optional arguments gives Excel's default
                        // absolute A1 address, such as "$B$3".
                        string anchor = Target.get_Address(Missing.Value, Missing.Value, XlReferenceStyle.xlA1, Missing.Value, Missing.Value);
                        if (this.m_QueryForm != null)
                            this.m_QueryForm.SelectionChange(anchor);
                    }
                }
            }
            catch 
            {}
        }
        
        /// <summary>
        /// Tells a visible query form which sheet became active. Activating a sheet that is not a
        /// worksheet fails the cast, and that failure is swallowed.
        /// </summary>
        private void SheetActivate(object Sh)
        {
            try
            {
                if (m_QueryForm != null)
                {
                    if (m_QueryForm.Visible)
                    {
                        string sheet = ((_Worksheet)(Microsoft.Office.Interop.Excel.Worksheet)Sh).Name;
                        if (this.m_QueryForm != null)
                            this.m_QueryForm.SheetChange(sheet);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Tells a visible query form the name of the workbook that became active, ignoring any
        /// failure.
        /// </summary>
        private void WorkbookActivate(Workbook Wb)
        {
            try
            {
                if (m_QueryForm != null)
                {
                    if (m_QueryForm.Visible)
                    {
                        string book = ((_Workbook)Wb).Name;
                        if (this.m_QueryForm != null)
                            this.m_QueryForm.WorkbookChange(book);
                    }
                }
            }
            catch
            {}
        }

        ////return true if enough days have passed to check for new version
        private bool TimeToCheck()
        {
            bool retVal = true;

            try
            {
                DateTime lastTime = Properties.Settings.Default.LastUpdateCheck;
                TimeSpan span = DateTime.Now.Subtract(lastTime);

                if (span.Days < 7)
                    retVal = false;
            }
            catch
            { }
            
            return retVal;
        }

        /// <summary>
        /// Runs at most once per six hours after a confirmed report. Only counters above zero are
        /// added to the query string; for example, 3 queries and 1 download add
        /// "&amp;qries=3&amp;dwn=1". When every counter is zero, no request is made and the
        /// timestamp is not updated, so later calls check again. Every failure is swallowed so that
        /// reporting never interrupts the caller.
        /// </summary>
        private void PhoneHomeCheck()
        {
            try
            {
                // every 6 hours
                if (Properties.Settings.Default.UsageLastPhoneHome.AddHours(6) < DateTime.Now)
                {
                    bool shouldSend = false;

                    string URLString = DownloadManager.DataServerUrl + "scripts/stats2.php?ver='" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + "'";

                    if (Properties.Settings.Default.UsageLaunches > 0)
                    {
                        URLString = URLString + "&lnch=" + Properties.Settings.Default.UsageLaunches;
                        shouldSend = true;
                    }
                    if (Properties.Settings.Default.UsageFirstLaunches > 0)
                    {
                        URLString = URLString + "&frst=" + Properties.Settings.Default.UsageFirstLaunches;
                        shouldSend = true;
                    }
                    if (Properties.Settings.Default.UsageQueries > 0)
                    {
                        URLString = URLString + "&qries=" + Properties.Settings.Default.UsageQueries;
                        shouldSend = true;
                    }
                    if (Properties.Settings.Default.UsageChartViews > 0)
                    {
                        URLString = URLString + "&cht=" + Properties.Settings.Default.UsageChartViews;
                        shouldSend = true;
                    }
                    if (Properties.Settings.Default.UsageDownloads > 0)
                    {
                        URLString = URLString + "&dwn=" + Properties.Settings.Default.UsageDownloads;
                        shouldSend = true;
                    }

                    if (shouldSend)
                    {
                        // create a downloader and send the stats
                        DownloadManager downloader = new DownloadManager(this.m_App, m_StartPath);
                        string response = downloader.GetHTTPContent(URLString);

                        // phone home successful; 
                        if (response == "<html>\n \n\nThank you!</html>")
                        {
                            // Recording the time and clearing every counter together means each
                            // use is reported once after a confirmed send.
                            Properties.Settings.Default.UsageLastPhoneHome = DateTime.Now;
                            Properties.Settings.Default.UsageLaunches = 0;
                            Properties.Settings.Default.UsageFirstLaunches = 0;
                            Properties.Settings.Default.UsageQueries = 0;
                            Properties.Settings.Default.UsageChartViews = 0;
                            Properties.Settings.Default.UsageDownloads = 0;
                            Properties.Settings.Default.Save();
                        }
                    }
                }
            }
            catch
            {}
        }
	
        /// <summary>
        /// Each text argument may be a literal or a cell reference; for a reference, the first
        /// cell's content replaces it. Returns null when the source does not name a known data
        /// source.
        /// </summary>
        public object[,] ESGETDATA(string source, string ticker, string columns, string start, string end, bool headers)
        {
            object[,] retObj = null;

            //////// extract from range if provided as a range 
            if (ExcelHelper.IsValidRange(source, (Microsoft.Office.Interop.Excel.Application)this.m_App))
            {
                string[] range = ExcelHelper.GetContents(source, (Microsoft.Office.Interop.Excel.Application)this.m_App);

                if (range != null && range.Length > 0)
                    source = range[0];
            }

            DataSourceDef ds = this.m_DataManager.GetDataSource(source);
            if (ds != null)
            {
                ///////// extract from range if provided as a range 
                if (ExcelHelper.IsValidRange(ticker, (Microsoft.Office.Interop.Excel.Application)this.m_App))
                {
                    string[] range = ExcelHelper.GetContents(ticker, (Microsoft.Office.Interop.Excel.Application)this.m_App);

                    if (range != null && range.Length > 0)
                        ticker = range[0];
                }

                ///////// extract from range if provided as a range 
                if (ExcelHelper.IsValidRange(start, (Microsoft.Office.Interop.Excel.Application)this.m_App))
                {
                    string[] range = ExcelHelper.GetContents(start, (Microsoft.Office.Interop.Excel.Application)this.m_App);

                    if (range != null && range.Length > 0)
                        start = range[0];
                }

                ///////// extract from range if provided as a range 
                if (ExcelHelper.IsValidRange(end, (Microsoft.Office.Interop.Excel.Application)this.m_App))
                {
                    string[] range = ExcelHelper.GetContents(end, (Microsoft.Office.Interop.Excel.Application)this.m_App);

                    if (range != null && range.Length > 0)
                        end = range[0];
                }

                ///////// extract columns and split into strings
                string[] strCols;
                // Columns is a comma-separated list, given directly or in the first cell of a
                // referenced range. For example, "Close, Volume" becomes "Close" and "Volume"
                // after the trim below.
                if (ExcelHelper.IsValidRange(columns, (Microsoft.Office.Interop.Excel.Application)this.m_App))
                {
                    strCols = ExcelHelper.GetContents(columns, (Microsoft.Office.Interop.Excel.Application)this.m_App);
                    // If the range has no contents, strCols stays empty and no columns are
                    // requested.
                    if (strCols.Length > 0)
                    {
                        string tmpString = strCols[0];
                        strCols = tmpString.Split(',');
                    }
                }
                else
                {
                    strCols = columns.Split(',');
                }
                for (int i = 0; i < strCols.Length; i++)
                    strCols[i] = strCols[i].Trim();

                ////// perform appropriate GetData call
                DateTime start_d = new DateTime(1900, 1, 1);
                DateTime end_d = DateTime.Today;
                // If both dates parse, the full range is used. If only start parses, the request
                // covers that single day. If start fails, the range runs from 1900-01-01 to today
                // and end is ignored.
                if (DateTime.TryParse(start, out start_d))
                {
                    if (DateTime.TryParse(end, out end_d))
                    {
                        retObj = this.m_DataManager.GetData(ds, ticker, ds.GetColumnLocs(strCols), start_d, end_d, headers, true);
                    }
                    else
                    {
                        retObj = this.m_DataManager.GetData(ds, ticker, ds.GetColumnLocs(strCols), start_d, start_d, headers, true);
                    }
                }
                else
                {
                    // Resets start_d, since the failed TryParse above left it at the default value
                    // and not the 1900 fallback.
                    start_d = new DateTime(1900, 1, 1);
                    retObj = this.m_DataManager.GetData(ds, ticker, ds.GetColumnLocs(strCols), start_d, end_d, headers, true);
                }
            }

            return retObj;
        }

    }
}
