/*
 * Runs a Windows Forms dialog where the user picks data sources and tickers, then starts a data
 * load through DataManager and shows its progress. When the host is Excel, the dialog listens for
 * sheet selection changes, so clicking cells while the ticker box has focus writes their address
 * into it. Start validates the form and then calls DownloadFiles, which collects tickers and
 * selected sources, hands them to LoadData together with the form itself, and starts a 500 ms
 * timer. UpdateProgress and DownloadComplete only store m_Progress; each timer tick copies that
 * value to the bar and resets the buttons once it reaches 100. m_Loading is shared by the Start,
 * Close and timer handlers to decide whether a click starts, stops or closes, and whether
 * completion is announced.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;

using Excel = Microsoft.Office.Interop.Excel;

using FenvaRo;

namespace FenbeVex
{
    public class DataLoaderForm : Form, IProgressForm, IValidate
    {
        #region Controls

        private System.ComponentModel.IContainer components = null;
        private GroupBox grpProgress;
        private ProgressBar prgDownload;
        private Button cmdStart;
        private Button cmdClose;
        private GroupBox groupBox2;
        private TextBox txtTickers;
        private ListBox lstDataSources;
        private GroupBox groupBox4;
        private CheckBox chkUpdateOnly;
        private CheckBox chkDetectSplits;

        #endregion

        #region Private Members

        /// <summary>
        /// Held as object and cast to Excel.Application only on the Excel paths in GetTickers,
        /// SelectionChange and FormClosing.
        /// </summary>
        private object m_App;            // Excel app object
        private DataManager m_DataManager;// load manager
        /// <summary>
        /// Chooses how GetTickers splits the text; this form assigns it only here, to Excel.
        /// </summary>
        private OwnerType m_OwnerType = OwnerType.Excel;
        /// <summary>
        /// Set in DownloadFiles and cleared when the timer sees 100 or when the user confirms a
        /// stop through Start or Close.
        /// </summary>
        private bool m_Loading = false;
        private Timer m_Timer;
        /// <summary>
        /// Percentage expected between 0 and 100, written by the progress callbacks and
        /// cmdStart_Click and read by Timer_Tick.
        /// </summary>
        private int m_Progress;
        private Validator m_Validator;
        private ToolTip m_ToolTip;
        /// <summary>
        /// Name of the source to preselect in Load; empty means none.
        /// </summary>
        private string m_Source;
        /// <summary>
        /// Last worksheet and workbook names seen by SelectionChange, both empty until the first
        /// selection.
        /// </summary>
        private string m_Worksheet;
        private string m_Workbook;
        /// <summary>
        /// Kept in a field so FormClosing can remove the same delegate it added.
        /// </summary>
        private Excel.AppEvents_SheetSelectionChangeEventHandler EventDel_SelectionChange;
        /// <summary>
        /// Points at the ticker box only while that box has focus, and is null otherwise;
        /// SelectionChange writes only when it is set.
        /// </summary>
        private TextBox m_ActiveBox;
       
        #endregion

        #region Initialization
        /// <summary>
        /// Builds the controls only, leaving the application, manager, timer and validator fields
        /// at their defaults.
        /// </summary>
        public DataLoaderForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Passing a null source leaves m_Source empty, so nothing is preselected.
        /// </summary>
        public DataLoaderForm(object app, DataManager manager) : this(app, manager, null)
        {
        }
        /// <summary>
        /// The given source, if any, is preselected when the form loads.
        /// </summary>
        public DataLoaderForm(object app, DataManager manager, DataSourceDef source)
        {
            InitializeComponent();

            m_App = app;
            m_DataManager = manager;
            m_Source = (source != null) ? source.Name : string.Empty;
            m_Workbook = "";
            m_Worksheet = "";
            m_Timer = new Timer();
            InitValidator();

            // pick ranges from excel into the ticker box
            if (ExcelHelper.IsExcel(app))
            {
                // The handler is attached only when the host is Excel, which leaves
                // EventDel_SelectionChange null otherwise and lets FormClosing test it.
                EventDel_SelectionChange = new Excel.AppEvents_SheetSelectionChangeEventHandler(SelectionChange);
                ((Excel.Application)app).SheetSelectionChange += EventDel_SelectionChange;
            }
            // Enter and Leave track focus so that cell picks reach the ticker box only while it is
            // active.
            txtTickers.Enter += new EventHandler(txtTickers_Enter);
            txtTickers.Leave += new EventHandler(txtTickers_Leave);
        }
        private void txtTickers_Enter(object sender, EventArgs e)
        {
            m_ActiveBox = txtTickers;
        }
        private void txtTickers_Leave(object sender, EventArgs e)
        {
            m_ActiveBox = null;
        }
        /// <summary>
        /// Needs m_App set first and must run before Start is clicked, because cmdStart_Click calls
        /// m_Validator directly.
        /// </summary>
        private void InitValidator()
        {
            m_Validator = new Validator(m_App, this);
        }
        #endregion 

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataLoaderForm));
            this.grpProgress = new System.Windows.Forms.GroupBox();
            this.prgDownload = new System.Windows.Forms.ProgressBar();
            this.cmdStart = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtTickers = new System.Windows.Forms.TextBox();
            this.lstDataSources = new System.Windows.Forms.ListBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkDetectSplits = new System.Windows.Forms.CheckBox();
            this.chkUpdateOnly = new System.Windows.Forms.CheckBox();
            this.grpProgress.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpProgress
            // 
            this.grpProgress.Controls.Add(this.prgDownload);
            this.grpProgress.Location = new System.Drawing.Point(12, 222);
            this.grpProgress.Name = "grpProgress";
            this.grpProgress.Size = new System.Drawing.Size(375, 48);
            this.grpProgress.TabIndex = 15;
            this.grpProgress.TabStop = false;
            this.grpProgress.Text = "Progress";
            // 
            // prgDownload
            // 
            this.prgDownload.Location = new System.Drawing.Point(6, 19);
            this.prgDownload.Name = "prgDownload";
            this.prgDownload.Size = new System.Drawing.Size(363, 20);
            this.prgDownload.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prgDownload.TabIndex = 0;
            // 
            // cmdStart
            // 
            this.cmdStart.Enabled = false;
            this.cmdStart.Location = new System.Drawing.Point(393, 222);
            this.cmdStart.Name = "cmdStart";
            this.cmdStart.Size = new System.Drawing.Size(75, 23);
            this.cmdStart.TabIndex = 5;
            this.cmdStart.Text = "&Start";
            this.cmdStart.UseVisualStyleBackColor = true;
            this.cmdStart.Click += new System.EventHandler(this.cmdStart_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(393, 247);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 6;
            this.cmdClose.Text = "&Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtTickers);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(456, 49);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tickers";
            // 
            // txtTickers
            // 
            this.txtTickers.Location = new System.Drawing.Point(6, 19);
            this.txtTickers.Name = "txtTickers";
            this.txtTickers.Size = new System.Drawing.Size(444, 20);
            this.txtTickers.TabIndex = 0;
            // 
            // lstDataSources
            // 
            this.lstDataSources.FormattingEnabled = true;
            this.lstDataSources.Location = new System.Drawing.Point(12, 121);
            this.lstDataSources.Name = "lstDataSources";
            this.lstDataSources.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstDataSources.Size = new System.Drawing.Size(456, 95);
            this.lstDataSources.TabIndex = 4;
            this.lstDataSources.SelectedIndexChanged += new System.EventHandler(this.lstDataSources_SelectedIndexChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkDetectSplits);
            this.groupBox4.Controls.Add(this.chkUpdateOnly);
            this.groupBox4.Location = new System.Drawing.Point(12, 67);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(456, 48);
            this.groupBox4.TabIndex = 29;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Options";
            // 
            // chkDetectSplits
            // 
            this.chkDetectSplits.AutoSize = true;
            this.chkDetectSplits.Checked = true;
            this.chkDetectSplits.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDetectSplits.Location = new System.Drawing.Point(100, 19);
            this.chkDetectSplits.Name = "chkDetectSplits";
            this.chkDetectSplits.Size = new System.Drawing.Size(84, 17);
            this.chkDetectSplits.TabIndex = 3;
            this.chkDetectSplits.Text = "Detect splits";
            this.chkDetectSplits.UseVisualStyleBackColor = true;
            // 
            // chkUpdateOnly
            // 
            this.chkUpdateOnly.AutoSize = true;
            this.chkUpdateOnly.Checked = true;
            this.chkUpdateOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUpdateOnly.Location = new System.Drawing.Point(6, 19);
            this.chkUpdateOnly.Name = "chkUpdateOnly";
            this.chkUpdateOnly.Size = new System.Drawing.Size(88, 17);
            this.chkUpdateOnly.TabIndex = 2;
            this.chkUpdateOnly.Text = "Updates only";
            this.chkUpdateOnly.UseVisualStyleBackColor = true;
            // 
            // DataLoaderForm
            // 
            this.AcceptButton = this.cmdStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(474, 278);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.lstDataSources);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grpProgress);
            this.Controls.Add(this.cmdStart);
            this.Controls.Add(this.cmdClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DataLoaderForm";
            this.Text = "Data Loader";
            this.Load += new System.EventHandler(this.DataLoaderForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataLoaderForm_FormClosing);
            this.grpProgress.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region IProgressForm Members

        /// <summary>
        /// Only records the value. The timer tick applies it to the bar.
        /// </summary>
        public void UpdateProgress(int progress)
        {
            m_Progress = progress;
        }

        public void DownloadAborted()
        {
            
        }

        /// <summary>
        /// Setting 100 makes the next timer tick reset the buttons, stop the timer and show the
        /// completion message.
        /// </summary>
        public void DownloadComplete()
        {
            m_Progress = 100;
        }
        #endregion
        #region Event Outlets
        /// <summary>
        /// The same button both starts and stops a load, depending on m_Loading.
        /// </summary>
        private void cmdStart_Click(object sender, EventArgs e)
        {
            if (!m_Loading)
            {
                // Nothing is reset and no load starts unless validation succeeds.
                if (m_Validator.ValidateForm(this, cmdStart))
                {
                    m_Progress = 0;
                    cmdStart.Text = "Stop";
                    cmdClose.Enabled = false;
                    m_Timer.Enabled = true;

                    // The timer is already enabled by this point; DownloadFiles then sets its
                    // interval and starts it.
                    DownloadFiles();
                }
            }
            else
            {
                string message = "This will stop the current download. Do you wish to continue?";
                // The default button is No, so pressing Enter does not stop the load.
                if (MessageBox.Show(message, "Download Manager", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    if (m_DataManager != null)
                    {
                        m_DataManager.StopDataLoad();

                        m_Loading = false;
                        cmdStart.Text = "Start";
                        cmdClose.Enabled = true;
                    }
                }
            }
        }
        private void DownloadFiles()
        {
            // The flag is set before LoadData, so a completion reported during LoadData is still
            // announced on the next tick.
            m_Loading = true;

            // Get the tickers
            string[] tickers = GetTickers();
            // Null when no source is selected; it is passed on unchanged.
            string[] dataSources = GetDataSources();

            // Load the quotes
            m_DataManager.LoadData(this, dataSources, tickers, false, chkUpdateOnly.Checked, chkDetectSplits.Checked, true);

            m_Timer.Interval = 500;
            // Removing before adding keeps exactly one Tick handler, so repeated loads do not
            // stack handlers that would each run per tick.
            m_Timer.Tick -= new EventHandler(Timer_Tick);
            m_Timer.Tick +=new EventHandler(Timer_Tick);
            m_Timer.Start();
        }
        /// <summary>
        /// In Excel mode the text is either a range address, whose cells are read, or a comma list.
        /// Only commas split there, so "A, B" gives "A" and " B". Other modes also split on spaces.
        /// </summary>
        private string[] GetTickers()
        {
            string[] tickers = null;

            if (m_OwnerType == OwnerType.Excel)
            {
                // Text such as "$A$1:$A$5" that Excel accepts as a range is read cell by cell
                // instead of being split.
                if (ExcelHelper.IsValidRange(txtTickers.Text, (Excel.Application)m_App))
                {
                    tickers = ExcelHelper.GetContents(txtTickers.Text, (Excel.Application)m_App);
                }
                else
                {
                    tickers = txtTickers.Text.Split(',');
                }
            }
            else if (m_OwnerType == OwnerType.Access) 
            {
                // Spaces become commas, so "IBM GE" gives "IBM,GE", and "IBM, GE" gives "IBM,,GE",
                // whose empty entry is dropped below.
                string _tickers = txtTickers.Text.Replace(" ", ",");
                tickers = _tickers.Split(',');
            }
            else 
            {
                string _tickers = txtTickers.Text.Replace(" ", ",");
                tickers  = _tickers.Split(',');
            }

            // Empty entries from doubled or trailing separators are dropped, e.g. "IBM,,GE,"
            // becomes ["IBM","GE"]. An empty box gives an empty array.
            ArrayList cleanedTickerList = new ArrayList();
            foreach (string ticker in tickers)
            {
                // Only exactly empty strings are removed; an entry made only of spaces, such as "
                // " from "A, ,B" in Excel mode, is kept.
                if (ticker != string.Empty)
                {
                    cleanedTickerList.Add(ticker);
                }
            }

            return (string[])cleanedTickerList.ToArray(typeof(string));
        }
        /// <summary>
        /// Returns null, not an empty array, when nothing is selected.
        /// </summary>
        private string[] GetDataSources()
        {
            string[] dataSources = null;

            if (lstDataSources.SelectedItems.Count > 0)
            {
                dataSources = new string[lstDataSources.SelectedItems.Count];

                // Sources keep the order of the list's SelectedItems collection.
                for (int i = 0; i < lstDataSources.SelectedItems.Count; i++)
                {
                    object selectedItem = lstDataSources.SelectedItems[i];
                    dataSources[i] = selectedItem.ToString(); 
                }
            }
            return dataSources;
        }
        /// <summary>
        /// Runs on the UI thread every 500 ms and is the only place that writes the progress bar.
        /// UpdateProgress and DownloadComplete just store the value.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs eArgs)
        {
            // Progress must stay within the bar's 0 to 100 range, or assigning Value throws
            // ArgumentOutOfRangeException.
            prgDownload.Value = m_Progress;
            // From this point the timer is disabled, so no later tick runs until Start enables it
            // again.
            if(m_Progress >= 100)
            {
                cmdStart.Text = "Start";
                cmdClose.Enabled = true;
                m_Timer.Enabled = false;

                // Fills the bar completely even if the last stored value was below the maximum.
                prgDownload.Value = prgDownload.Maximum;

                // The message appears only while m_Loading is still set. Stopping the load clears
                // it first, so a stopped load never reports "Download complete."
                if (m_Loading)
                {
                    // Cleared before the modal message, so the Close button closes the form while
                    // the message is shown and afterwards.
                    m_Loading = false;
                    string message = "Download complete.";
                    MessageBox.Show(message, "Download", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// While a load runs, a confirmed stop clears m_Loading but leaves the form open and the
        /// button text unchanged; when idle, the form closes, which runs FormClosing.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            if (m_Loading)
            {
                // stop download
                if (m_DataManager != null)
                {
                    string message = "This will stop the current download. Do you wish to continue?";
                    if (MessageBox.Show(message, "Download Manager", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        m_DataManager.StopDataLoad();
                        m_Loading = false;
                    }
                }
                else
                {
                    // With no manager there is nothing to stop, so only the flag is cleared.
                    m_Loading = false;
                }
            }
            else
            {
                this.Close();
            }
        }
        /// <summary>
        /// Excel raises this when the user selects cells. The chosen address goes into m_ActiveBox
        /// so a range can be picked instead of typed. Errors are shown rather than passed back into
        /// Excel.
        /// </summary>
        private void SelectionChange(object Sender, Excel.Range Target)
        {
            try
            {
                if (m_ActiveBox != null)
                {
                    // Takes the application's active workbook rather than reading the workbook
                    // from Target.
                    Excel.Workbook book = ((Microsoft.Office.Interop.Excel.Application)m_App).ActiveWorkbook;

                    // Prefixes stay empty unless the workbook or sheet differs from the last one
                    // seen. An empty m_Workbook or m_Worksheet means nothing has been seen yet.
                    // For example, the first pick on Sheet1 gives "$A$1:$A$5", and a later pick on
                    // Sheet2 gives "Sheet2!$B$2".
                    string wbk = "";
                    string wks = "";

                    // get workbook
                    if (m_Workbook == "")
                    {
                        // The first selection only records the names, so its address gets no
                        // prefix.
                        m_Workbook = book.Name;
                    }
                    else if (m_Workbook != book.Name)
                    {
                        m_Workbook = book.Name;
                        // A changed workbook is written in brackets ahead of any sheet prefix, for
                        // example "[Book2]Sheet2!$B$2" when both workbook and sheet change.
                        wbk = "[" + m_Workbook + "]";
                    }
                    // get worksheet
                    Excel.Worksheet sheet = Target.Worksheet;
                    if (m_Worksheet == "")
                    {
                        m_Worksheet = sheet.Name;
                    }
                    else if (m_Worksheet != sheet.Name)
                    {
                        m_Worksheet = sheet.Name;
                        wks = m_Worksheet + '!';
                    }
                    // Uses A1 style with absolute references, e.g. "$A$1:$A$5".
                    string address = Target.get_Address(Missing.Value, Missing.Value, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, Missing.Value, Missing.Value);
                    address = wbk + wks + address;
                    // Focus then returns to this dialog, away from the worksheet.
                    m_ActiveBox.Text = address;

                    // set focus to form
                    this.Focus();
                }
            }
            catch (Exception e)
            {
                // Any failure while reading the selection is shown in a message box and swallowed
                // here.
                MessageBox.Show(e.Message);
            }
        }

        #endregion

        #region ToolTip
        /// <summary>
        /// Returns null until InitToolTip has run; no constructor in this form calls it.
        /// </summary>
        public ToolTip GetToolTip()
        {
            return m_ToolTip;
        }
        public void InitToolTip()
        {
            m_ToolTip = new ToolTip();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container only when called with disposing true, then defers to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        /// <summary>
        /// The ticker box and both options are enabled only when at least one selected source
        /// reports IsNative.
        /// </summary>
        private void lstDataSources_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Everything is disabled first, so clearing the selection leaves the ticker box, the
            // options and Start off until the checks below turn them back on.
            txtTickers.Enabled = false;
            cmdStart.Enabled = false;

            chkDetectSplits.Enabled = false;
            chkUpdateOnly.Enabled = false;

            // Set to true when any selected source reports IsNative, whatever its name.
            bool yahooIsSelected = false;
            foreach (object selecteditem in lstDataSources.SelectedItems)
            {
                // Names the manager does not recognise return null and are skipped.
                DataSourceDef ds = m_DataManager.GetDataSource(selecteditem.ToString());
                if (ds != null)
                {
                    if (ds.IsNative)
                    {
                        yahooIsSelected = true;
                    }
                }
            }
            if (yahooIsSelected)
            {
                txtTickers.Enabled = true;
                chkDetectSplits.Enabled = true;
                chkUpdateOnly.Enabled = true;
            }

            // Start depends only on the list having items, not on the selection, so it can be
            // enabled when nothing is selected.
            if (lstDataSources.Items.Count > 0)
            {
                cmdStart.Enabled = true;
            }
        }

        /// <summary>
        /// Restores the position saved in FormClosing.
        /// </summary>
        private void DataLoaderForm_Load(object sender, EventArgs e)
        {
            // Values come from user settings, saved on closing.
            Top = Properties.Settings.Default.DataLoaderFormTop;
            Left = Properties.Settings.Default.DataLoaderFormLeft;

            string[] dataSourceNames = m_DataManager.GetDataSourceNames();
            foreach (string dataSourceName in dataSourceNames)
            {
                lstDataSources.Items.Add(dataSourceName);
            }

            // Preselects only the first entry whose text equals m_Source.
            if (m_Source != string.Empty)
            {
                for (int i = 0; i < lstDataSources.Items.Count; i++)
                {
                    if (lstDataSources.Items[i].ToString() == m_Source)
                    {
                        // SetSelected raises SelectedIndexChanged, so a preselected native source
                        // also enables the ticker box and options.
                        lstDataSources.SetSelected(i, true);
                        break;
                    }
                }
            }
        }

        private void DataLoaderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The delegate exists only on the Excel path, so the cast runs only when the host is
            // Excel.
            if (EventDel_SelectionChange != null)
            {
                ((Excel.Application)m_App).SheetSelectionChange -= EventDel_SelectionChange;
            }
            // RestoreBounds gives the normal-state position, so closing while minimized still
            // stores usable coordinates.
            Properties.Settings.Default.DataLoaderFormTop = RestoreBounds.Top;
            Properties.Settings.Default.DataLoaderFormLeft = RestoreBounds.Left;
            // Save persists the position so the next Load can restore it.
            Properties.Settings.Default.Save();
        }
    }
}
