/*
 * Hosts a tabbed window that gathers portfolio input (trades, holdings or weights) from a grid, an
 * Excel range or the clipboard, along with dates, factor tickers and data-source columns, and then
 * runs a ReturnsCalculator and shows its results. Run checks the form, builds a fresh calculator
 * in RunCheckup, and then the summary, returns, performance, exposure, stress and factor views
 * each read that one shared m_ReturnsCalculator. Setting controls call NeedsUpdate so Run comes
 * back on after a change, while grid edits go through CheckGridForData. With an Excel owner, a
 * sheet-selection handler copies selected addresses into the range box while it has focus, and the
 * subscription is removed on closing. Window position and most settings are saved on close and
 * restored on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using FenvaRo;
using ZedGraph;
using Microsoft.Office.Interop.Excel;
using FenbeVex.Properties;


namespace FenbeVex
{
    /// <summary>
    /// Portfolio analysis window whose owner may be Excel (see m_OwnerType). It keeps the last
    /// ReturnsCalculator and redraws the summary, returns, performance, exposure, factor and stress
    /// views from it.
    /// </summary>
    public class PortfolioDrForm : Form, IValidate
    {
        /// <summary>
        /// Holds the components created with this container, among them the input grid's context
        /// menu; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// ArrangePanels resizes this tab control from the window size and places the Run and Close
        /// buttons below it.
        /// </summary>
        private System.Windows.Forms.TabControl tcPortfolioDr;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.TabPage tabPerformance;
        private System.Windows.Forms.TabPage tabSummary;
        private System.Windows.Forms.TabPage tabFactors;
        private System.Windows.Forms.TabPage tabStress;
        private System.Windows.Forms.TabPage tabExposures;
        private System.Windows.Forms.ListBox lstMessages;
        private System.Windows.Forms.SplitContainer splFactors;
        private ZedGraph.ZedGraphControl chtFactors;
        private System.Windows.Forms.DataGridView grdFactors;
        private System.Windows.Forms.SplitContainer splStressPrimary;
        private System.Windows.Forms.SplitContainer splStress;
        private System.Windows.Forms.GroupBox grpProfit;
        private ZedGraph.ZedGraphControl chtStress;
        private System.Windows.Forms.DataGridView grdSummary;
        private System.Windows.Forms.TabPage tabReturns;
        private System.Windows.Forms.DataGridView grdReturns;
        private System.Windows.Forms.Label lblPnL;
        private System.Windows.Forms.TabPage tabInput;
        private System.Windows.Forms.SplitContainer splInput;
        private System.Windows.Forms.GroupBox grpClassifications;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstClassifications;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The source name chosen here is looked up through m_DataManager, and its column names
        /// fill lstClassifications.
        /// </summary>
        public System.Windows.Forms.ComboBox cboDataSourcesClassification;
        private System.Windows.Forms.GroupBox grpPriceData;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListBox lstPrice;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox cboDataSourcesPrice;
        private System.Windows.Forms.GroupBox grpInputData;
        private System.Windows.Forms.CheckBox chkWeights;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rdoPortfolio;
        private System.Windows.Forms.RadioButton rdoTrades;
        private System.Windows.Forms.TextBox txtInputRange;
        private System.Windows.Forms.Label lblRange;
        /// <summary>
        /// SetupInputGrid rebuilds the column set for each input type. GetInputFromGrid copies by
        /// column position, so the order of the columns here is the order the calculator receives.
        /// </summary>
        private System.Windows.Forms.DataGridView grdInput;
        private System.Windows.Forms.Button cmdLoad;
        private System.Windows.Forms.SplitContainer splSettings;
        private System.Windows.Forms.GroupBox grpDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.ContextMenuStrip conInputGrid;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteInputGrid;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyInputGrid;
        private System.Windows.Forms.ToolStripMenuItem mnuPasteInputGrid;
        private System.Windows.Forms.GroupBox grpOptions;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txtBetaLength;
        private System.Windows.Forms.GroupBox grpFactors;
        public System.Windows.Forms.TextBox txtFactors;
        private System.Windows.Forms.GroupBox grpDates;
        private System.Windows.Forms.DateTimePicker dtpSnapshot;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button cmdRun;
        private System.Windows.Forms.Button cmdClose;
        /// <summary>
        /// These four designer columns last only until the first change of input type.
        /// SetupInputGrid then clears them and adds new columns by name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colInputDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInputTicker;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInputQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInputPrice;
        private System.Windows.Forms.Button cmdClear;
        /// <summary>
        /// SetupReturnsGrid later replaces these designer columns in the same way, with a set that
        /// depends on the input type.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colReturnsDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReturnsProfit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReturnsCumProfit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReturnsReturn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReturnsCumReturn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReturnsStartCap;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReturnsEndCap;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReturnsVolume;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReturnsValueTraded;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFactorsFactor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFactorsCoefficient;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFactorsTstat;
        private System.Windows.Forms.SplitContainer splPerformance;
        private ZedGraph.ZedGraphControl chtSummary;
        /// <summary>
        /// The items "Profit" and "Return" are the exact texts PlotPerformance compares against.
        /// </summary>
        public System.Windows.Forms.ComboBox cboPerformanceMetric;
        private System.Windows.Forms.SplitContainer splExposures;
        /// <summary>
        /// Has no items until a run. PlotExposures(true) fills it from the calculator's
        /// classification names.
        /// </summary>
        public System.Windows.Forms.ComboBox cboExposureMetric;
        private ZedGraph.ZedGraphControl chtExposures;
        private System.Windows.Forms.CheckBox chkGross;
        private System.Windows.Forms.CheckBox chkNet;
        /// <summary>
        /// Only the change column can be edited, because the factor column is read-only. Each
        /// finished edit redraws the stress chart.
        /// </summary>
        private System.Windows.Forms.DataGridView grdStress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStressFactor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStressFactorChange;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSummaryMetric;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSummaryValue;
        private System.Windows.Forms.TabPage tabMessages;

        /// <summary>
        /// The Excel Application, held as object and cast where it is used.
        /// </summary>
        object m_App;
        /// <summary>
        /// Supplies data-source names and definitions for both combo boxes and for RunCheckup.
        /// </summary>
        DataManager m_DataManager;
        /// <summary>
        /// Set to Excel in the constructor only when the owner is Excel. cmdLoad branches on it
        /// between reading a sheet range and adding sample rows.
        /// </summary>
        OwnerType m_OwnerType;

        /// <summary>
        /// Null until the first run that finds grid rows and a price source. Each method here that
        /// reads it checks for null first.
        /// </summary>
        ReturnsCalculator m_ReturnsCalculator;
        /// <summary>
        /// Becomes true after the first maximize or minimize and is not reset.
        /// </summary>
        bool m_LastStateMinMax = false;

        /// <summary>
        /// Tracks the current shape of the input grid. It starts at Trades, matching the designer's
        /// four columns and the checked Trades button, and changes only when SetupInputGrid goes
        /// ahead.
        /// </summary>
        PortfolioDoctorInputType m_InputType = PortfolioDoctorInputType.Trades;
        /// <summary>
        /// Checks the form before a run. It is built in the constructor from the owner object and
        /// this form.
        /// </summary>
        Validator m_Validator;
        /// <summary>
        /// Null until InitToolTip is called, and GetToolTip returns whatever it holds at that
        /// moment.
        /// </summary>
        ToolTip m_ToolTip;

        //use this to update the active box on excel
        string m_Worksheet = "";
        /// <summary>
        /// Last workbook and sheet names seen by SelectionChange, empty until the first selection;
        /// they decide whether an address needs a prefix.
        /// </summary>
        string m_Workbook = "";
        /// <summary>
        /// Kept in a field so FormClosing can remove the same delegate instance. It stays null when
        /// the owner is not Excel, and FormClosing tests for that.
        /// </summary>
        AppEvents_SheetSelectionChangeEventHandler EventDel_SelectionChange;
        /// <summary>
        /// The box that receives selected addresses; while null, selections are ignored.
        /// </summary>
        System.Windows.Forms.TextBox m_ActiveBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never created it. base.Dispose runs
            // either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with layout suspended on every container, so sizes and docking
        /// are worked out once at the end. The designer sizes, a 659 x 489 tab control in a 659 x
        /// 524 client area, are the ones ArrangePanels later recomputes from the window size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortfolioDrForm));
            this.tabMessages = new System.Windows.Forms.TabPage();
            this.lstMessages = new System.Windows.Forms.ListBox();
            this.tcPortfolioDr = new System.Windows.Forms.TabControl();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.splSettings = new System.Windows.Forms.SplitContainer();
            this.grpOptions = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtBetaLength = new System.Windows.Forms.TextBox();
            this.grpFactors = new System.Windows.Forms.GroupBox();
            this.txtFactors = new System.Windows.Forms.TextBox();
            this.grpDates = new System.Windows.Forms.GroupBox();
            this.dtpSnapshot = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.grpDescription = new System.Windows.Forms.GroupBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.tabInput = new System.Windows.Forms.TabPage();
            this.splInput = new System.Windows.Forms.SplitContainer();
            this.grpClassifications = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lstClassifications = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboDataSourcesClassification = new System.Windows.Forms.ComboBox();
            this.grpPriceData = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lstPrice = new System.Windows.Forms.ListBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboDataSourcesPrice = new System.Windows.Forms.ComboBox();
            this.grpInputData = new System.Windows.Forms.GroupBox();
            this.cmdClear = new System.Windows.Forms.Button();
            this.cmdLoad = new System.Windows.Forms.Button();
            this.chkWeights = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rdoPortfolio = new System.Windows.Forms.RadioButton();
            this.rdoTrades = new System.Windows.Forms.RadioButton();
            this.txtInputRange = new System.Windows.Forms.TextBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.grdInput = new System.Windows.Forms.DataGridView();
            this.colInputDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInputTicker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInputQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInputPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.conInputGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCopyInputGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPasteInputGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteInputGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.tabSummary = new System.Windows.Forms.TabPage();
            this.grdSummary = new System.Windows.Forms.DataGridView();
            this.colSummaryMetric = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSummaryValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPerformance = new System.Windows.Forms.TabPage();
            this.splPerformance = new System.Windows.Forms.SplitContainer();
            this.cboPerformanceMetric = new System.Windows.Forms.ComboBox();
            this.chtSummary = new ZedGraph.ZedGraphControl();
            this.tabReturns = new System.Windows.Forms.TabPage();
            this.grdReturns = new System.Windows.Forms.DataGridView();
            this.colReturnsDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReturnsProfit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReturnsCumProfit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReturnsReturn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReturnsCumReturn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReturnsStartCap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReturnsEndCap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReturnsVolume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReturnsValueTraded = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabExposures = new System.Windows.Forms.TabPage();
            this.splExposures = new System.Windows.Forms.SplitContainer();
            this.chkGross = new System.Windows.Forms.CheckBox();
            this.chkNet = new System.Windows.Forms.CheckBox();
            this.cboExposureMetric = new System.Windows.Forms.ComboBox();
            this.chtExposures = new ZedGraph.ZedGraphControl();
            this.tabFactors = new System.Windows.Forms.TabPage();
            this.splFactors = new System.Windows.Forms.SplitContainer();
            this.grdFactors = new System.Windows.Forms.DataGridView();
            this.colFactorsFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFactorsCoefficient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFactorsTstat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chtFactors = new ZedGraph.ZedGraphControl();
            this.tabStress = new System.Windows.Forms.TabPage();
            this.splStressPrimary = new System.Windows.Forms.SplitContainer();
            this.splStress = new System.Windows.Forms.SplitContainer();
            this.grdStress = new System.Windows.Forms.DataGridView();
            this.colStressFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStressFactorChange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpProfit = new System.Windows.Forms.GroupBox();
            this.lblPnL = new System.Windows.Forms.Label();
            this.chtStress = new ZedGraph.ZedGraphControl();
            this.cmdRun = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.tabMessages.SuspendLayout();
            this.tcPortfolioDr.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.splSettings.Panel1.SuspendLayout();
            this.splSettings.Panel2.SuspendLayout();
            this.splSettings.SuspendLayout();
            this.grpOptions.SuspendLayout();
            this.grpFactors.SuspendLayout();
            this.grpDates.SuspendLayout();
            this.grpDescription.SuspendLayout();
            this.tabInput.SuspendLayout();
            this.splInput.Panel1.SuspendLayout();
            this.splInput.Panel2.SuspendLayout();
            this.splInput.SuspendLayout();
            this.grpClassifications.SuspendLayout();
            this.grpPriceData.SuspendLayout();
            this.grpInputData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdInput)).BeginInit();
            this.conInputGrid.SuspendLayout();
            this.tabSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSummary)).BeginInit();
            this.tabPerformance.SuspendLayout();
            this.splPerformance.Panel1.SuspendLayout();
            this.splPerformance.Panel2.SuspendLayout();
            this.splPerformance.SuspendLayout();
            this.tabReturns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdReturns)).BeginInit();
            this.tabExposures.SuspendLayout();
            this.splExposures.Panel1.SuspendLayout();
            this.splExposures.Panel2.SuspendLayout();
            this.splExposures.SuspendLayout();
            this.tabFactors.SuspendLayout();
            this.splFactors.Panel1.SuspendLayout();
            this.splFactors.Panel2.SuspendLayout();
            this.splFactors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFactors)).BeginInit();
            this.tabStress.SuspendLayout();
            this.splStressPrimary.Panel1.SuspendLayout();
            this.splStressPrimary.Panel2.SuspendLayout();
            this.splStressPrimary.SuspendLayout();
            this.splStress.Panel1.SuspendLayout();
            this.splStress.Panel2.SuspendLayout();
            this.splStress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdStress)).BeginInit();
            this.grpProfit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMessages
            // 
            this.tabMessages.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabMessages.Controls.Add(this.lstMessages);
            this.tabMessages.Location = new System.Drawing.Point(4, 22);
            this.tabMessages.Margin = new System.Windows.Forms.Padding(2);
            this.tabMessages.Name = "tabMessages";
            this.tabMessages.Padding = new System.Windows.Forms.Padding(2);
            this.tabMessages.Size = new System.Drawing.Size(651, 463);
            this.tabMessages.TabIndex = 8;
            this.tabMessages.Text = "Messages";
            this.tabMessages.UseVisualStyleBackColor = true;
            // 
            // lstMessages
            // 
            this.lstMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMessages.FormattingEnabled = true;
            this.lstMessages.Location = new System.Drawing.Point(2, 2);
            this.lstMessages.Name = "lstMessages";
            this.lstMessages.Size = new System.Drawing.Size(647, 459);
            this.lstMessages.TabIndex = 0;
            // 
            // tcPortfolioDr
            // 
            this.tcPortfolioDr.Controls.Add(this.tabSettings);
            this.tcPortfolioDr.Controls.Add(this.tabInput);
            this.tcPortfolioDr.Controls.Add(this.tabSummary);
            this.tcPortfolioDr.Controls.Add(this.tabPerformance);
            this.tcPortfolioDr.Controls.Add(this.tabReturns);
            this.tcPortfolioDr.Controls.Add(this.tabExposures);
            this.tcPortfolioDr.Controls.Add(this.tabFactors);
            this.tcPortfolioDr.Controls.Add(this.tabStress);
            this.tcPortfolioDr.Controls.Add(this.tabMessages);
            this.tcPortfolioDr.Location = new System.Drawing.Point(0, 0);
            this.tcPortfolioDr.Name = "tcPortfolioDr";
            this.tcPortfolioDr.Padding = new System.Drawing.Point(0, 0);
            this.tcPortfolioDr.SelectedIndex = 0;
            this.tcPortfolioDr.Size = new System.Drawing.Size(659, 489);
            this.tcPortfolioDr.TabIndex = 0;
            // 
            // tabSettings
            // 
            this.tabSettings.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabSettings.Controls.Add(this.splSettings);
            this.tabSettings.Location = new System.Drawing.Point(4, 22);
            this.tabSettings.Margin = new System.Windows.Forms.Padding(2);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Padding = new System.Windows.Forms.Padding(2);
            this.tabSettings.Size = new System.Drawing.Size(651, 463);
            this.tabSettings.TabIndex = 0;
            this.tabSettings.Text = "Settings";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // splSettings
            // 
            this.splSettings.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.splSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splSettings.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splSettings.IsSplitterFixed = true;
            this.splSettings.Location = new System.Drawing.Point(2, 2);
            this.splSettings.Margin = new System.Windows.Forms.Padding(2);
            this.splSettings.Name = "splSettings";
            // 
            // splSettings.Panel1
            // 
            this.splSettings.Panel1.Controls.Add(this.grpOptions);
            this.splSettings.Panel1.Controls.Add(this.grpFactors);
            this.splSettings.Panel1.Controls.Add(this.grpDates);
            this.splSettings.Panel1.Margin = new System.Windows.Forms.Padding(2);
            this.splSettings.Panel1.Padding = new System.Windows.Forms.Padding(2);
            // 
            // splSettings.Panel2
            // 
            this.splSettings.Panel2.Controls.Add(this.grpDescription);
            this.splSettings.Size = new System.Drawing.Size(647, 459);
            this.splSettings.SplitterDistance = 373;
            this.splSettings.SplitterWidth = 2;
            this.splSettings.TabIndex = 28;
            // 
            // grpOptions
            // 
            this.grpOptions.Controls.Add(this.label7);
            this.grpOptions.Controls.Add(this.txtBetaLength);
            this.grpOptions.Location = new System.Drawing.Point(3, 135);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(361, 316);
            this.grpOptions.TabIndex = 14;
            this.grpOptions.TabStop = false;
            this.grpOptions.Text = "Options";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Beta Length (days)";
            // 
            // txtBetaLength
            // 
            this.txtBetaLength.Location = new System.Drawing.Point(116, 13);
            this.txtBetaLength.Name = "txtBetaLength";
            this.txtBetaLength.Size = new System.Drawing.Size(39, 20);
            this.txtBetaLength.TabIndex = 3;
            this.txtBetaLength.Text = "365";
            this.txtBetaLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // grpFactors
            // 
            this.grpFactors.Controls.Add(this.txtFactors);
            this.grpFactors.Location = new System.Drawing.Point(3, 76);
            this.grpFactors.Name = "grpFactors";
            this.grpFactors.Size = new System.Drawing.Size(362, 53);
            this.grpFactors.TabIndex = 13;
            this.grpFactors.TabStop = false;
            this.grpFactors.Text = "Factors";
            // 
            // txtFactors
            // 
            this.txtFactors.Location = new System.Drawing.Point(6, 19);
            this.txtFactors.Name = "txtFactors";
            this.txtFactors.Size = new System.Drawing.Size(350, 20);
            this.txtFactors.TabIndex = 3;
            this.txtFactors.Text = "SPY";
            this.txtFactors.TextChanged += new System.EventHandler(this.txtFactors_TextChanged);
            // 
            // grpDates
            // 
            this.grpDates.Controls.Add(this.dtpSnapshot);
            this.grpDates.Controls.Add(this.dtpEnd);
            this.grpDates.Controls.Add(this.dtpStart);
            this.grpDates.Controls.Add(this.label4);
            this.grpDates.Controls.Add(this.label9);
            this.grpDates.Controls.Add(this.label8);
            this.grpDates.Location = new System.Drawing.Point(3, 3);
            this.grpDates.Name = "grpDates";
            this.grpDates.Size = new System.Drawing.Size(362, 67);
            this.grpDates.TabIndex = 12;
            this.grpDates.TabStop = false;
            this.grpDates.Text = "Dates";
            // 
            // dtpSnapshot
            // 
            this.dtpSnapshot.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSnapshot.Location = new System.Drawing.Point(238, 36);
            this.dtpSnapshot.Name = "dtpSnapshot";
            this.dtpSnapshot.Size = new System.Drawing.Size(110, 20);
            this.dtpSnapshot.TabIndex = 13;
            this.dtpSnapshot.ValueChanged += new System.EventHandler(this.dtpSnapshot_ValueChanged);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(122, 36);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(110, 20);
            this.dtpEnd.TabIndex = 13;
            this.dtpEnd.ValueChanged += new System.EventHandler(this.dtpEnd_ValueChanged);
            // 
            // dtpStart
            // 
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(6, 36);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(110, 20);
            this.dtpStart.TabIndex = 12;
            this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(244, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Snapshot";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Start";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(129, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "End";
            // 
            // grpDescription
            // 
            this.grpDescription.Controls.Add(this.txtDescription);
            this.grpDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDescription.Location = new System.Drawing.Point(0, 0);
            this.grpDescription.Name = "grpDescription";
            this.grpDescription.Size = new System.Drawing.Size(270, 457);
            this.grpDescription.TabIndex = 13;
            this.grpDescription.TabStop = false;
            this.grpDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescription.Location = new System.Drawing.Point(3, 16);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(10);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(264, 438);
            this.txtDescription.TabIndex = 4;
            this.txtDescription.Text = "Hello...";
            // 
            // tabInput
            // 
            this.tabInput.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabInput.Controls.Add(this.splInput);
            this.tabInput.Location = new System.Drawing.Point(4, 22);
            this.tabInput.Margin = new System.Windows.Forms.Padding(2);
            this.tabInput.Name = "tabInput";
            this.tabInput.Padding = new System.Windows.Forms.Padding(2);
            this.tabInput.Size = new System.Drawing.Size(651, 463);
            this.tabInput.TabIndex = 10;
            this.tabInput.Text = "Input";
            this.tabInput.UseVisualStyleBackColor = true;
            // 
            // splInput
            // 
            this.splInput.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.splInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splInput.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splInput.IsSplitterFixed = true;
            this.splInput.Location = new System.Drawing.Point(2, 2);
            this.splInput.Margin = new System.Windows.Forms.Padding(2);
            this.splInput.Name = "splInput";
            // 
            // splInput.Panel1
            // 
            this.splInput.Panel1.Controls.Add(this.grpClassifications);
            this.splInput.Panel1.Controls.Add(this.grpPriceData);
            this.splInput.Panel1.Controls.Add(this.grpInputData);
            this.splInput.Panel1.Margin = new System.Windows.Forms.Padding(2);
            this.splInput.Panel1.Padding = new System.Windows.Forms.Padding(2);
            // 
            // splInput.Panel2
            // 
            this.splInput.Panel2.Controls.Add(this.grdInput);
            this.splInput.Size = new System.Drawing.Size(647, 459);
            this.splInput.SplitterDistance = 282;
            this.splInput.SplitterWidth = 2;
            this.splInput.TabIndex = 0;
            // 
            // grpClassifications
            // 
            this.grpClassifications.Controls.Add(this.label1);
            this.grpClassifications.Controls.Add(this.lstClassifications);
            this.grpClassifications.Controls.Add(this.label2);
            this.grpClassifications.Controls.Add(this.cboDataSourcesClassification);
            this.grpClassifications.Location = new System.Drawing.Point(5, 278);
            this.grpClassifications.Name = "grpClassifications";
            this.grpClassifications.Size = new System.Drawing.Size(269, 176);
            this.grpClassifications.TabIndex = 7;
            this.grpClassifications.TabStop = false;
            this.grpClassifications.Text = "Classification Data";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Column(s)";
            // 
            // lstClassifications
            // 
            this.lstClassifications.FormattingEnabled = true;
            this.lstClassifications.Location = new System.Drawing.Point(6, 87);
            this.lstClassifications.Name = "lstClassifications";
            this.lstClassifications.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstClassifications.Size = new System.Drawing.Size(257, 82);
            this.lstClassifications.TabIndex = 3;
            this.lstClassifications.SelectedIndexChanged += new System.EventHandler(this.lstClassifications_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Data Source";
            // 
            // cboDataSourcesClassification
            // 
            this.cboDataSourcesClassification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataSourcesClassification.FormattingEnabled = true;
            this.cboDataSourcesClassification.Location = new System.Drawing.Point(6, 35);
            this.cboDataSourcesClassification.Name = "cboDataSourcesClassification";
            this.cboDataSourcesClassification.Size = new System.Drawing.Size(257, 21);
            this.cboDataSourcesClassification.TabIndex = 1;
            this.cboDataSourcesClassification.SelectedIndexChanged += new System.EventHandler(this.cboDataSourcesClassification_SelectedIndexChanged);
            this.cboDataSourcesClassification.Click += new System.EventHandler(this.cboDataSourcesClassification_Click);
            // 
            // grpPriceData
            // 
            this.grpPriceData.Controls.Add(this.label6);
            this.grpPriceData.Controls.Add(this.lstPrice);
            this.grpPriceData.Controls.Add(this.label5);
            this.grpPriceData.Controls.Add(this.cboDataSourcesPrice);
            this.grpPriceData.Location = new System.Drawing.Point(5, 103);
            this.grpPriceData.Name = "grpPriceData";
            this.grpPriceData.Size = new System.Drawing.Size(269, 173);
            this.grpPriceData.TabIndex = 6;
            this.grpPriceData.TabStop = false;
            this.grpPriceData.Text = "Price Data";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Price Column";
            // 
            // lstPrice
            // 
            this.lstPrice.FormattingEnabled = true;
            this.lstPrice.Location = new System.Drawing.Point(6, 87);
            this.lstPrice.Name = "lstPrice";
            this.lstPrice.Size = new System.Drawing.Size(257, 82);
            this.lstPrice.TabIndex = 3;
            this.lstPrice.SelectedIndexChanged += new System.EventHandler(this.lstPrice_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Data Source";
            // 
            // cboDataSourcesPrice
            // 
            this.cboDataSourcesPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataSourcesPrice.FormattingEnabled = true;
            this.cboDataSourcesPrice.Location = new System.Drawing.Point(6, 35);
            this.cboDataSourcesPrice.Name = "cboDataSourcesPrice";
            this.cboDataSourcesPrice.Size = new System.Drawing.Size(257, 21);
            this.cboDataSourcesPrice.TabIndex = 1;
            this.cboDataSourcesPrice.SelectedIndexChanged += new System.EventHandler(this.cboDataSourcesPrice_SelectedIndexChanged);
            this.cboDataSourcesPrice.Click += new System.EventHandler(this.cboDataSourcesPrice_Click);
            // 
            // grpInputData
            // 
            this.grpInputData.Controls.Add(this.cmdClear);
            this.grpInputData.Controls.Add(this.cmdLoad);
            this.grpInputData.Controls.Add(this.chkWeights);
            this.grpInputData.Controls.Add(this.label3);
            this.grpInputData.Controls.Add(this.rdoPortfolio);
            this.grpInputData.Controls.Add(this.rdoTrades);
            this.grpInputData.Controls.Add(this.txtInputRange);
            this.grpInputData.Controls.Add(this.lblRange);
            this.grpInputData.Location = new System.Drawing.Point(5, 2);
            this.grpInputData.Name = "grpInputData";
            this.grpInputData.Size = new System.Drawing.Size(269, 95);
            this.grpInputData.TabIndex = 5;
            this.grpInputData.TabStop = false;
            this.grpInputData.Text = "Input Data";
            // 
            // cmdClear
            // 
            this.cmdClear.Location = new System.Drawing.Point(90, 61);
            this.cmdClear.Name = "cmdClear";
            this.cmdClear.Size = new System.Drawing.Size(75, 23);
            this.cmdClear.TabIndex = 16;
            this.cmdClear.Text = "&Clear";
            this.cmdClear.UseVisualStyleBackColor = true;
            this.cmdClear.Click += new System.EventHandler(this.cmdClear_Click);
            // 
            // cmdLoad
            // 
            this.cmdLoad.Location = new System.Drawing.Point(9, 61);
            this.cmdLoad.Name = "cmdLoad";
            this.cmdLoad.Size = new System.Drawing.Size(75, 23);
            this.cmdLoad.TabIndex = 15;
            this.cmdLoad.Text = "&Load";
            this.cmdLoad.UseVisualStyleBackColor = true;
            this.cmdLoad.Click += new System.EventHandler(this.cmdLoad_Click);
            // 
            // chkWeights
            // 
            this.chkWeights.AutoSize = true;
            this.chkWeights.Enabled = false;
            this.chkWeights.Location = new System.Drawing.Point(176, 39);
            this.chkWeights.Name = "chkWeights";
            this.chkWeights.Size = new System.Drawing.Size(65, 17);
            this.chkWeights.TabIndex = 14;
            this.chkWeights.Text = "Weights";
            this.chkWeights.UseVisualStyleBackColor = true;
            this.chkWeights.CheckedChanged += new System.EventHandler(this.chkWeights_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Type:";
            // 
            // rdoPortfolio
            // 
            this.rdoPortfolio.AutoSize = true;
            this.rdoPortfolio.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.rdoPortfolio.Location = new System.Drawing.Point(107, 38);
            this.rdoPortfolio.Name = "rdoPortfolio";
            this.rdoPortfolio.Size = new System.Drawing.Size(63, 17);
            this.rdoPortfolio.TabIndex = 12;
            this.rdoPortfolio.Text = "Portfolio";
            this.rdoPortfolio.UseVisualStyleBackColor = false;
            this.rdoPortfolio.CheckedChanged += new System.EventHandler(this.rdoPortfolio_CheckedChanged);
            // 
            // rdoTrades
            // 
            this.rdoTrades.AutoSize = true;
            this.rdoTrades.Checked = true;
            this.rdoTrades.Location = new System.Drawing.Point(43, 38);
            this.rdoTrades.Name = "rdoTrades";
            this.rdoTrades.Size = new System.Drawing.Size(58, 17);
            this.rdoTrades.TabIndex = 11;
            this.rdoTrades.TabStop = true;
            this.rdoTrades.Text = "Trades";
            this.rdoTrades.UseVisualStyleBackColor = true;
            // 
            // txtInputRange
            // 
            this.txtInputRange.Location = new System.Drawing.Point(43, 13);
            this.txtInputRange.Name = "txtInputRange";
            this.txtInputRange.Size = new System.Drawing.Size(220, 20);
            this.txtInputRange.TabIndex = 10;
            this.txtInputRange.TextChanged += new System.EventHandler(this.txtInputRange_TextChanged);
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new System.Drawing.Point(6, 16);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(39, 13);
            this.lblRange.TabIndex = 9;
            this.lblRange.Text = "Range";
            // 
            // grdInput
            // 
            this.grdInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdInput.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdInput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colInputDate,
            this.colInputTicker,
            this.colInputQuantity,
            this.colInputPrice});
            this.grdInput.ContextMenuStrip = this.conInputGrid;
            this.grdInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdInput.Location = new System.Drawing.Point(0, 0);
            this.grdInput.Name = "grdInput";
            this.grdInput.Size = new System.Drawing.Size(361, 457);
            this.grdInput.TabIndex = 0;
            this.grdInput.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grdInput_RowsAdded);
            this.grdInput.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdInput_CellEndEdit);
            this.grdInput.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grdInput_RowsRemoved);
            // 
            // colInputDate
            // 
            this.colInputDate.HeaderText = "Date";
            this.colInputDate.Name = "colInputDate";
            // 
            // colInputTicker
            // 
            this.colInputTicker.HeaderText = "Ticker";
            this.colInputTicker.Name = "colInputTicker";
            // 
            // colInputQuantity
            // 
            this.colInputQuantity.HeaderText = "Quantity";
            this.colInputQuantity.Name = "colInputQuantity";
            // 
            // colInputPrice
            // 
            this.colInputPrice.HeaderText = "Price";
            this.colInputPrice.Name = "colInputPrice";
            // 
            // conInputGrid
            // 
            this.conInputGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCopyInputGrid,
            this.mnuPasteInputGrid,
            this.mnuDeleteInputGrid});
            this.conInputGrid.Name = "conInputGrid";
            this.conInputGrid.Size = new System.Drawing.Size(145, 70);
            // 
            // mnuCopyInputGrid
            // 
            this.mnuCopyInputGrid.Name = "mnuCopyInputGrid";
            this.mnuCopyInputGrid.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnuCopyInputGrid.Size = new System.Drawing.Size(144, 22);
            this.mnuCopyInputGrid.Text = "&Copy";
            this.mnuCopyInputGrid.Click += new System.EventHandler(this.mnuCopyInputGrid_Click);
            // 
            // mnuPasteInputGrid
            // 
            this.mnuPasteInputGrid.Name = "mnuPasteInputGrid";
            this.mnuPasteInputGrid.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.mnuPasteInputGrid.Size = new System.Drawing.Size(144, 22);
            this.mnuPasteInputGrid.Text = "&Paste";
            this.mnuPasteInputGrid.Click += new System.EventHandler(this.mnuPasteInputGrid_Click);
            // 
            // mnuDeleteInputGrid
            // 
            this.mnuDeleteInputGrid.Name = "mnuDeleteInputGrid";
            this.mnuDeleteInputGrid.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnuDeleteInputGrid.Size = new System.Drawing.Size(144, 22);
            this.mnuDeleteInputGrid.Text = "&Delete";
            this.mnuDeleteInputGrid.Click += new System.EventHandler(this.mnuDeleteInputGrid_Click);
            // 
            // tabSummary
            // 
            this.tabSummary.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabSummary.Controls.Add(this.grdSummary);
            this.tabSummary.Location = new System.Drawing.Point(4, 22);
            this.tabSummary.Margin = new System.Windows.Forms.Padding(2);
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.Padding = new System.Windows.Forms.Padding(2);
            this.tabSummary.Size = new System.Drawing.Size(651, 463);
            this.tabSummary.TabIndex = 2;
            this.tabSummary.Text = "Summary";
            this.tabSummary.UseVisualStyleBackColor = true;
            // 
            // grdSummary
            // 
            this.grdSummary.AllowUserToAddRows = false;
            this.grdSummary.AllowUserToDeleteRows = false;
            this.grdSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSummaryMetric,
            this.colSummaryValue});
            this.grdSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSummary.Location = new System.Drawing.Point(2, 2);
            this.grdSummary.Name = "grdSummary";
            this.grdSummary.RowHeadersVisible = false;
            this.grdSummary.Size = new System.Drawing.Size(647, 459);
            this.grdSummary.TabIndex = 3;
            // 
            // colSummaryMetric
            // 
            this.colSummaryMetric.HeaderText = "Metric";
            this.colSummaryMetric.Name = "colSummaryMetric";
            this.colSummaryMetric.ReadOnly = true;
            this.colSummaryMetric.Width = 200;
            // 
            // colSummaryValue
            // 
            this.colSummaryValue.HeaderText = "Value";
            this.colSummaryValue.Name = "colSummaryValue";
            this.colSummaryValue.ReadOnly = true;
            // 
            // tabPerformance
            // 
            this.tabPerformance.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPerformance.Controls.Add(this.splPerformance);
            this.tabPerformance.Location = new System.Drawing.Point(4, 22);
            this.tabPerformance.Margin = new System.Windows.Forms.Padding(2);
            this.tabPerformance.Name = "tabPerformance";
            this.tabPerformance.Padding = new System.Windows.Forms.Padding(2);
            this.tabPerformance.Size = new System.Drawing.Size(651, 463);
            this.tabPerformance.TabIndex = 1;
            this.tabPerformance.Text = "Performance";
            this.tabPerformance.UseVisualStyleBackColor = true;
            // 
            // splPerformance
            // 
            this.splPerformance.BackColor = System.Drawing.SystemColors.Window;
            this.splPerformance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splPerformance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splPerformance.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splPerformance.IsSplitterFixed = true;
            this.splPerformance.Location = new System.Drawing.Point(2, 2);
            this.splPerformance.Name = "splPerformance";
            this.splPerformance.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splPerformance.Panel1
            // 
            this.splPerformance.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splPerformance.Panel1.Controls.Add(this.cboPerformanceMetric);
            // 
            // splPerformance.Panel2
            // 
            this.splPerformance.Panel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.splPerformance.Panel2.Controls.Add(this.chtSummary);
            this.splPerformance.Size = new System.Drawing.Size(647, 459);
            this.splPerformance.SplitterDistance = 28;
            this.splPerformance.SplitterWidth = 2;
            this.splPerformance.TabIndex = 0;
            // 
            // cboPerformanceMetric
            // 
            this.cboPerformanceMetric.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPerformanceMetric.FormattingEnabled = true;
            this.cboPerformanceMetric.Items.AddRange(new object[] {
            "Profit",
            "Return"});
            this.cboPerformanceMetric.Location = new System.Drawing.Point(3, 3);
            this.cboPerformanceMetric.Name = "cboPerformanceMetric";
            this.cboPerformanceMetric.Size = new System.Drawing.Size(230, 21);
            this.cboPerformanceMetric.TabIndex = 7;
            this.cboPerformanceMetric.SelectedIndexChanged += new System.EventHandler(this.cboPerformanceMetric_SelectedIndexChanged);
            // 
            // chtSummary
            // 
            this.chtSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chtSummary.Location = new System.Drawing.Point(0, 0);
            this.chtSummary.Name = "chtSummary";
            this.chtSummary.ScrollGrace = 0;
            this.chtSummary.ScrollMaxX = 0;
            this.chtSummary.ScrollMaxY = 0;
            this.chtSummary.ScrollMaxY2 = 0;
            this.chtSummary.ScrollMinX = 0;
            this.chtSummary.ScrollMinY = 0;
            this.chtSummary.ScrollMinY2 = 0;
            this.chtSummary.Size = new System.Drawing.Size(645, 427);
            this.chtSummary.TabIndex = 5;
            // 
            // tabReturns
            // 
            this.tabReturns.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabReturns.Controls.Add(this.grdReturns);
            this.tabReturns.Location = new System.Drawing.Point(4, 22);
            this.tabReturns.Margin = new System.Windows.Forms.Padding(2);
            this.tabReturns.Name = "tabReturns";
            this.tabReturns.Padding = new System.Windows.Forms.Padding(2);
            this.tabReturns.Size = new System.Drawing.Size(651, 463);
            this.tabReturns.TabIndex = 9;
            this.tabReturns.Text = "Returns";
            this.tabReturns.UseVisualStyleBackColor = true;
            // 
            // grdReturns
            // 
            this.grdReturns.AllowUserToAddRows = false;
            this.grdReturns.AllowUserToDeleteRows = false;
            this.grdReturns.AllowUserToOrderColumns = true;
            this.grdReturns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdReturns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colReturnsDate,
            this.colReturnsProfit,
            this.colReturnsCumProfit,
            this.colReturnsReturn,
            this.colReturnsCumReturn,
            this.colReturnsStartCap,
            this.colReturnsEndCap,
            this.colReturnsVolume,
            this.colReturnsValueTraded});
            this.grdReturns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdReturns.Location = new System.Drawing.Point(2, 2);
            this.grdReturns.Name = "grdReturns";
            this.grdReturns.Size = new System.Drawing.Size(647, 459);
            this.grdReturns.TabIndex = 1;
            // 
            // colReturnsDate
            // 
            this.colReturnsDate.Frozen = true;
            this.colReturnsDate.HeaderText = "Date";
            this.colReturnsDate.Name = "colReturnsDate";
            this.colReturnsDate.ReadOnly = true;
            // 
            // colReturnsProfit
            // 
            this.colReturnsProfit.HeaderText = "Profit";
            this.colReturnsProfit.Name = "colReturnsProfit";
            this.colReturnsProfit.ReadOnly = true;
            // 
            // colReturnsCumProfit
            // 
            this.colReturnsCumProfit.HeaderText = "Cum Profit";
            this.colReturnsCumProfit.Name = "colReturnsCumProfit";
            this.colReturnsCumProfit.ReadOnly = true;
            // 
            // colReturnsReturn
            // 
            this.colReturnsReturn.HeaderText = "Return";
            this.colReturnsReturn.Name = "colReturnsReturn";
            this.colReturnsReturn.ReadOnly = true;
            // 
            // colReturnsCumReturn
            // 
            this.colReturnsCumReturn.HeaderText = "Cum Return";
            this.colReturnsCumReturn.Name = "colReturnsCumReturn";
            this.colReturnsCumReturn.ReadOnly = true;
            // 
            // colReturnsStartCap
            // 
            this.colReturnsStartCap.HeaderText = "Start Cap";
            this.colReturnsStartCap.Name = "colReturnsStartCap";
            this.colReturnsStartCap.ReadOnly = true;
            // 
            // colReturnsEndCap
            // 
            this.colReturnsEndCap.HeaderText = "Ending Cap";
            this.colReturnsEndCap.Name = "colReturnsEndCap";
            this.colReturnsEndCap.ReadOnly = true;
            // 
            // colReturnsVolume
            // 
            this.colReturnsVolume.HeaderText = "Volume";
            this.colReturnsVolume.Name = "colReturnsVolume";
            this.colReturnsVolume.ReadOnly = true;
            // 
            // colReturnsValueTraded
            // 
            this.colReturnsValueTraded.HeaderText = "Val Traded";
            this.colReturnsValueTraded.Name = "colReturnsValueTraded";
            this.colReturnsValueTraded.ReadOnly = true;
            // 
            // tabExposures
            // 
            this.tabExposures.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabExposures.Controls.Add(this.splExposures);
            this.tabExposures.Location = new System.Drawing.Point(4, 22);
            this.tabExposures.Margin = new System.Windows.Forms.Padding(2);
            this.tabExposures.Name = "tabExposures";
            this.tabExposures.Padding = new System.Windows.Forms.Padding(2);
            this.tabExposures.Size = new System.Drawing.Size(651, 463);
            this.tabExposures.TabIndex = 7;
            this.tabExposures.Text = "Exposures";
            this.tabExposures.UseVisualStyleBackColor = true;
            // 
            // splExposures
            // 
            this.splExposures.BackColor = System.Drawing.SystemColors.Window;
            this.splExposures.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splExposures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splExposures.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splExposures.IsSplitterFixed = true;
            this.splExposures.Location = new System.Drawing.Point(2, 2);
            this.splExposures.Name = "splExposures";
            this.splExposures.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splExposures.Panel1
            // 
            this.splExposures.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splExposures.Panel1.Controls.Add(this.chkGross);
            this.splExposures.Panel1.Controls.Add(this.chkNet);
            this.splExposures.Panel1.Controls.Add(this.cboExposureMetric);
            // 
            // splExposures.Panel2
            // 
            this.splExposures.Panel2.Controls.Add(this.chtExposures);
            this.splExposures.Size = new System.Drawing.Size(647, 459);
            this.splExposures.SplitterDistance = 28;
            this.splExposures.SplitterWidth = 2;
            this.splExposures.TabIndex = 0;
            // 
            // chkGross
            // 
            this.chkGross.AutoSize = true;
            this.chkGross.Checked = true;
            this.chkGross.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGross.Location = new System.Drawing.Point(299, 5);
            this.chkGross.Name = "chkGross";
            this.chkGross.Size = new System.Drawing.Size(53, 17);
            this.chkGross.TabIndex = 14;
            this.chkGross.Text = "Gross";
            this.chkGross.UseVisualStyleBackColor = true;
            this.chkGross.CheckedChanged += new System.EventHandler(this.chkGross_CheckedChanged);
            // 
            // chkNet
            // 
            this.chkNet.AutoSize = true;
            this.chkNet.Checked = true;
            this.chkNet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNet.Location = new System.Drawing.Point(250, 5);
            this.chkNet.Name = "chkNet";
            this.chkNet.Size = new System.Drawing.Size(43, 17);
            this.chkNet.TabIndex = 13;
            this.chkNet.Text = "Net";
            this.chkNet.UseVisualStyleBackColor = true;
            this.chkNet.CheckedChanged += new System.EventHandler(this.chkNet_CheckedChanged);
            // 
            // cboExposureMetric
            // 
            this.cboExposureMetric.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExposureMetric.FormattingEnabled = true;
            this.cboExposureMetric.Location = new System.Drawing.Point(3, 3);
            this.cboExposureMetric.Name = "cboExposureMetric";
            this.cboExposureMetric.Size = new System.Drawing.Size(230, 21);
            this.cboExposureMetric.TabIndex = 12;
            this.cboExposureMetric.SelectedIndexChanged += new System.EventHandler(this.cboExposureMetric_SelectedIndexChanged);
            // 
            // chtExposures
            // 
            this.chtExposures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chtExposures.Location = new System.Drawing.Point(0, 0);
            this.chtExposures.Name = "chtExposures";
            this.chtExposures.ScrollGrace = 0;
            this.chtExposures.ScrollMaxX = 0;
            this.chtExposures.ScrollMaxY = 0;
            this.chtExposures.ScrollMaxY2 = 0;
            this.chtExposures.ScrollMinX = 0;
            this.chtExposures.ScrollMinY = 0;
            this.chtExposures.ScrollMinY2 = 0;
            this.chtExposures.Size = new System.Drawing.Size(645, 427);
            this.chtExposures.TabIndex = 8;
            // 
            // tabFactors
            // 
            this.tabFactors.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabFactors.Controls.Add(this.splFactors);
            this.tabFactors.Location = new System.Drawing.Point(4, 22);
            this.tabFactors.Margin = new System.Windows.Forms.Padding(2);
            this.tabFactors.Name = "tabFactors";
            this.tabFactors.Padding = new System.Windows.Forms.Padding(2);
            this.tabFactors.Size = new System.Drawing.Size(651, 463);
            this.tabFactors.TabIndex = 5;
            this.tabFactors.Text = "Factors";
            this.tabFactors.UseVisualStyleBackColor = true;
            // 
            // splFactors
            // 
            this.splFactors.BackColor = System.Drawing.SystemColors.Window;
            this.splFactors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splFactors.Location = new System.Drawing.Point(2, 2);
            this.splFactors.Name = "splFactors";
            this.splFactors.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splFactors.Panel1
            // 
            this.splFactors.Panel1.Controls.Add(this.grdFactors);
            // 
            // splFactors.Panel2
            // 
            this.splFactors.Panel2.Controls.Add(this.chtFactors);
            this.splFactors.Size = new System.Drawing.Size(647, 459);
            this.splFactors.SplitterDistance = 191;
            this.splFactors.TabIndex = 6;
            // 
            // grdFactors
            // 
            this.grdFactors.AllowUserToAddRows = false;
            this.grdFactors.AllowUserToDeleteRows = false;
            this.grdFactors.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.grdFactors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdFactors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFactorsFactor,
            this.colFactorsCoefficient,
            this.colFactorsTstat});
            this.grdFactors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFactors.Location = new System.Drawing.Point(0, 0);
            this.grdFactors.Name = "grdFactors";
            this.grdFactors.ReadOnly = true;
            this.grdFactors.RowHeadersVisible = false;
            this.grdFactors.Size = new System.Drawing.Size(647, 191);
            this.grdFactors.TabIndex = 0;
            // 
            // colFactorsFactor
            // 
            this.colFactorsFactor.HeaderText = "Factor";
            this.colFactorsFactor.Name = "colFactorsFactor";
            this.colFactorsFactor.ReadOnly = true;
            // 
            // colFactorsCoefficient
            // 
            this.colFactorsCoefficient.HeaderText = "Coefficient";
            this.colFactorsCoefficient.Name = "colFactorsCoefficient";
            this.colFactorsCoefficient.ReadOnly = true;
            // 
            // colFactorsTstat
            // 
            this.colFactorsTstat.HeaderText = "t-Stat";
            this.colFactorsTstat.Name = "colFactorsTstat";
            this.colFactorsTstat.ReadOnly = true;
            // 
            // chtFactors
            // 
            this.chtFactors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chtFactors.Location = new System.Drawing.Point(0, 0);
            this.chtFactors.Name = "chtFactors";
            this.chtFactors.ScrollGrace = 0;
            this.chtFactors.ScrollMaxX = 0;
            this.chtFactors.ScrollMaxY = 0;
            this.chtFactors.ScrollMaxY2 = 0;
            this.chtFactors.ScrollMinX = 0;
            this.chtFactors.ScrollMinY = 0;
            this.chtFactors.ScrollMinY2 = 0;
            this.chtFactors.Size = new System.Drawing.Size(647, 264);
            this.chtFactors.TabIndex = 4;
            // 
            // tabStress
            // 
            this.tabStress.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabStress.Controls.Add(this.splStressPrimary);
            this.tabStress.Location = new System.Drawing.Point(4, 22);
            this.tabStress.Margin = new System.Windows.Forms.Padding(2);
            this.tabStress.Name = "tabStress";
            this.tabStress.Padding = new System.Windows.Forms.Padding(2);
            this.tabStress.Size = new System.Drawing.Size(651, 463);
            this.tabStress.TabIndex = 6;
            this.tabStress.Text = "Stress";
            this.tabStress.UseVisualStyleBackColor = true;
            // 
            // splStressPrimary
            // 
            this.splStressPrimary.BackColor = System.Drawing.SystemColors.Window;
            this.splStressPrimary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splStressPrimary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splStressPrimary.Location = new System.Drawing.Point(2, 2);
            this.splStressPrimary.Name = "splStressPrimary";
            // 
            // splStressPrimary.Panel1
            // 
            this.splStressPrimary.Panel1.Controls.Add(this.splStress);
            // 
            // splStressPrimary.Panel2
            // 
            this.splStressPrimary.Panel2.Controls.Add(this.chtStress);
            this.splStressPrimary.Size = new System.Drawing.Size(647, 459);
            this.splStressPrimary.SplitterDistance = 215;
            this.splStressPrimary.TabIndex = 0;
            // 
            // splStress
            // 
            this.splStress.BackColor = System.Drawing.SystemColors.Window;
            this.splStress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splStress.Location = new System.Drawing.Point(0, 0);
            this.splStress.Name = "splStress";
            this.splStress.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splStress.Panel1
            // 
            this.splStress.Panel1.Controls.Add(this.grdStress);
            // 
            // splStress.Panel2
            // 
            this.splStress.Panel2.Controls.Add(this.grpProfit);
            this.splStress.Size = new System.Drawing.Size(213, 457);
            this.splStress.SplitterDistance = 277;
            this.splStress.SplitterWidth = 2;
            this.splStress.TabIndex = 0;
            // 
            // grdStress
            // 
            this.grdStress.AllowUserToAddRows = false;
            this.grdStress.AllowUserToDeleteRows = false;
            this.grdStress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdStress.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStressFactor,
            this.colStressFactorChange});
            this.grdStress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdStress.Location = new System.Drawing.Point(0, 0);
            this.grdStress.Name = "grdStress";
            this.grdStress.RowHeadersVisible = false;
            this.grdStress.Size = new System.Drawing.Size(213, 277);
            this.grdStress.TabIndex = 8;
            this.grdStress.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdStress_CellEndEdit);
            // 
            // colStressFactor
            // 
            this.colStressFactor.HeaderText = "Factor";
            this.colStressFactor.Name = "colStressFactor";
            this.colStressFactor.ReadOnly = true;
            // 
            // colStressFactorChange
            // 
            this.colStressFactorChange.HeaderText = "Change (%)";
            this.colStressFactorChange.Name = "colStressFactorChange";
            // 
            // grpProfit
            // 
            this.grpProfit.Controls.Add(this.lblPnL);
            this.grpProfit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpProfit.Location = new System.Drawing.Point(0, 0);
            this.grpProfit.Name = "grpProfit";
            this.grpProfit.Size = new System.Drawing.Size(213, 178);
            this.grpProfit.TabIndex = 8;
            this.grpProfit.TabStop = false;
            this.grpProfit.Text = "Projected Profit (Loss)";
            // 
            // lblPnL
            // 
            this.lblPnL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPnL.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPnL.Location = new System.Drawing.Point(3, 16);
            this.lblPnL.Name = "lblPnL";
            this.lblPnL.Size = new System.Drawing.Size(207, 159);
            this.lblPnL.TabIndex = 0;
            this.lblPnL.Text = "0.0%";
            this.lblPnL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chtStress
            // 
            this.chtStress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chtStress.Location = new System.Drawing.Point(0, 0);
            this.chtStress.Name = "chtStress";
            this.chtStress.ScrollGrace = 0;
            this.chtStress.ScrollMaxX = 0;
            this.chtStress.ScrollMaxY = 0;
            this.chtStress.ScrollMaxY2 = 0;
            this.chtStress.ScrollMinX = 0;
            this.chtStress.ScrollMinY = 0;
            this.chtStress.ScrollMinY2 = 0;
            this.chtStress.Size = new System.Drawing.Size(426, 457);
            this.chtStress.TabIndex = 5;
            // 
            // cmdRun
            // 
            this.cmdRun.Enabled = false;
            this.cmdRun.Location = new System.Drawing.Point(499, 495);
            this.cmdRun.Name = "cmdRun";
            this.cmdRun.Size = new System.Drawing.Size(75, 23);
            this.cmdRun.TabIndex = 28;
            this.cmdRun.Text = "&Run";
            this.cmdRun.UseVisualStyleBackColor = true;
            this.cmdRun.Click += new System.EventHandler(this.cmdRun_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(580, 495);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 29;
            this.cmdClose.Text = "&Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // PortfolioDrForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(659, 524);
            this.Controls.Add(this.cmdRun);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.tcPortfolioDr);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PortfolioDrForm";
            this.Text = "Portfolio Doctor";
            this.Load += new System.EventHandler(this.PortfolioDrForm_Load);
            this.SizeChanged += new System.EventHandler(this.PortfolioDrForm_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PortfolioDrForm_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.PortfolioDrForm_Resize);
            this.tabMessages.ResumeLayout(false);
            this.tcPortfolioDr.ResumeLayout(false);
            this.tabSettings.ResumeLayout(false);
            this.splSettings.Panel1.ResumeLayout(false);
            this.splSettings.Panel2.ResumeLayout(false);
            this.splSettings.ResumeLayout(false);
            this.grpOptions.ResumeLayout(false);
            this.grpOptions.PerformLayout();
            this.grpFactors.ResumeLayout(false);
            this.grpFactors.PerformLayout();
            this.grpDates.ResumeLayout(false);
            this.grpDates.PerformLayout();
            this.grpDescription.ResumeLayout(false);
            this.grpDescription.PerformLayout();
            this.tabInput.ResumeLayout(false);
            this.splInput.Panel1.ResumeLayout(false);
            this.splInput.Panel2.ResumeLayout(false);
            this.splInput.ResumeLayout(false);
            this.grpClassifications.ResumeLayout(false);
            this.grpClassifications.PerformLayout();
            this.grpPriceData.ResumeLayout(false);
            this.grpPriceData.PerformLayout();
            this.grpInputData.ResumeLayout(false);
            this.grpInputData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdInput)).EndInit();
            this.conInputGrid.ResumeLayout(false);
            this.tabSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSummary)).EndInit();
            this.tabPerformance.ResumeLayout(false);
            this.splPerformance.Panel1.ResumeLayout(false);
            this.splPerformance.Panel2.ResumeLayout(false);
            this.splPerformance.ResumeLayout(false);
            this.tabReturns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdReturns)).EndInit();
            this.tabExposures.ResumeLayout(false);
            this.splExposures.Panel1.ResumeLayout(false);
            this.splExposures.Panel1.PerformLayout();
            this.splExposures.Panel2.ResumeLayout(false);
            this.splExposures.ResumeLayout(false);
            this.tabFactors.ResumeLayout(false);
            this.splFactors.Panel1.ResumeLayout(false);
            this.splFactors.Panel2.ResumeLayout(false);
            this.splFactors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFactors)).EndInit();
            this.tabStress.ResumeLayout(false);
            this.splStressPrimary.Panel1.ResumeLayout(false);
            this.splStressPrimary.Panel2.ResumeLayout(false);
            this.splStressPrimary.ResumeLayout(false);
            this.splStress.Panel1.ResumeLayout(false);
            this.splStress.Panel2.ResumeLayout(false);
            this.splStress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdStress)).EndInit();
            this.grpProfit.ResumeLayout(false);
            this.ResumeLayout(false);
            
        }

        /// <summary>
        /// handle re-sizing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PortfolioDrForm_Resize(object sender, EventArgs e)
        {
            // Wired to ResizeEnd, so the panels are laid out once when the user finishes dragging
            // rather than at every intermediate size.
            ArrangePanels();
        }

        /// <summary>
        /// Handles size changes that raise no ResizeEnd, such as maximizing or restoring through
        /// the caption buttons.
        /// </summary>
        private void PortfolioDrForm_SizeChanged(object sender, EventArgs e)
        {
            // Once the window has been maximized or minimized, m_LastStateMinMax stays true, so
            // every later size change also re-arranges. Before that, only maximizing does, and
            // ordinary drags are handled at ResizeEnd.
            if (this.WindowState == FormWindowState.Maximized || m_LastStateMinMax == true)
            {
                ArrangePanels();
                
            }
            // The flag is set after the check above. The change that first maximizes arranges
            // through the Maximized test, and the first minimize arranges nothing.
            if (this.WindowState == FormWindowState.Maximized || this.WindowState == FormWindowState.Minimized)
            {
                m_LastStateMinMax = true;
            }
        }

        /// <summary>
        /// Assigning Width or Height raises SizeChanged, so once m_LastStateMinMax is true this
        /// method can run again from inside itself. The nested call sees the size already raised to
        /// the minimum and does the same layout.
        /// </summary>
        private void ArrangePanels()
        {
            // A minimized window reports a small size. Skipping here avoids forcing it back to 675
            // x 560 and laying out against it.
            if (this.WindowState != FormWindowState.Minimized)
            {
                // The window is kept at least 675 x 560. With the offsets below, 675 wide gives a
                // 659-wide tab control and 560 high gives 489, which match the designer sizes.
                if (this.Width < 675)
                {
                    this.Width = 675;
                }

                if (this.Height < 560)
                {
                    this.Height = 560;
                }

                // The 71 pixels left over cover the caption bar, the borders and the Run and Close
                // row.
                tcPortfolioDr.Height = Height - 71;
                tcPortfolioDr.Width = Width - 16;

                // The buttons sit 7 pixels below the bottom edge of the tab control. That edge is
                // at its Height, because the control is placed at y 0.
                cmdRun.Top = tcPortfolioDr.Height + 7;
                // With 75-pixel buttons, Run sits at Width - 180 and Close at Width - 99. At the
                // minimum width that is 495 and 576, leaving a 6-pixel gap between them.
                cmdRun.Left = Width - cmdRun.Width * 2 - 30;

                cmdClose.Top = tcPortfolioDr.Height + 7;
                // cmdRun's width is used for Close as well. Both buttons are 75 wide in the
                // designer, so the result is the same as using Close's own width.
                cmdClose.Left = Width - cmdRun.Width - 24;

                // grpOptions starts at y 135, so this stretches it down to the bottom of the
                // settings panel.
                grpOptions.Height = splSettings.Height - 136;
            }
        }

        /// <summary>
        /// Handler for Excel's sheet selection change. It writes the selected address into
        /// m_ActiveBox and does nothing while that is null. A workbook or sheet prefix is added
        /// only on the selection where the name differs from the last one seen. For example, the
        /// first selection gives "$A$1:$D$10", a switch to another sheet gives "Sheet2!$A$1", and a
        /// later selection on that same sheet gives "$B$2" again.
        /// </summary>
        private void SelectionChange(object Sender, Microsoft.Office.Interop.Excel.Range Target)
        {
            // Every Excel property read below is a COM call, so the whole body sits in one try.
            try
            {
                if (m_ActiveBox != null)
                {
                    // The workbook comes from the application's active workbook, while the sheet
                    // comes from the selected range. Each is tracked on its own.
                    Workbook wb = ((Microsoft.Office.Interop.Excel.Application)m_App).ActiveWorkbook;
                    string wbName = "";
                    string wsName = "";
                    // The first selection only records the names, so its address carries no
                    // prefix.
                    if (m_Workbook == "")
                    {
                        m_Workbook = wb.Name;
                    }
                    else if (m_Workbook != wb.Name)
                    {
                        m_Workbook = wb.Name;
                        
                        // Square brackets mark a workbook name in an Excel reference, giving a
                        // prefix of the form "[Name]".
                        wbName = "[" + m_Workbook + "]";
                    }
                    Worksheet ws = Target.Worksheet;
                    if (m_Worksheet == "")
                    {
                        m_Worksheet = ws.Name;
                        
                    }
                    else if (m_Worksheet != ws.Name)
                    {
                        m_Worksheet = ws.Name;
                        
                        wsName = m_Worksheet + "!";
                    }

                    // Absolute A1-style address such as "$A$1:$D$10". Missing.Value leaves the
                    // other arguments at Excel's defaults.
                    string address = Target.get_Address(Missing.Value, Missing.Value, 
                        Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, Missing.Value, Missing.Value);
                    // Workbook prefix, then sheet prefix, then the address. When both names
                    // changed, this gives for example "[Other]Sheet1!$A$1".
                    address = wbName + wsName + address;
                    // Replaces whatever is in the box rather than appending to it.
                    m_ActiveBox.Text = address;

                    // Returns focus to this form once the address is written.
                    this.Focus();
                }

            }
            catch (Exception er)
            {
                // Any COM failure is shown to the user instead of escaping from Excel's event
                // callback.
                MessageBox.Show(er.Message);
            }
        }

        /// <summary>
        /// InitializeComponent runs first, so the text boxes exist before their Enter and Leave
        /// handlers are attached below.
        /// </summary>
        public PortfolioDrForm(object app, DataManager manager)
        {
            InitializeComponent();

            m_App = app;
            m_DataManager = manager;
            // Only an Excel owner gets the selection hook and the Excel owner type. For any other
            // owner the field keeps its default value.
            if (ExcelHelper.IsExcel(app))
            {
                m_OwnerType = OwnerType.Excel;
                EventDel_SelectionChange = new AppEvents_SheetSelectionChangeEventHandler(SelectionChange);
                ((Microsoft.Office.Interop.Excel.Application)app).SheetSelectionChange += EventDel_SelectionChange;
            }
            // The validator receives the same owner object, so it is created after m_App is set.
            InitValidator();
            // Enter and Leave are attached here rather than in the designer. txtInputRange is the
            // only box these handlers make active for Excel selections.
            txtInputRange.Enter += new EventHandler(txtRange_Enter);
            txtInputRange.Leave += new EventHandler(txtRange_Leave);
        }

        private void InitValidator()
        {
            m_Validator = new Validator(m_App, this);
        }

        public ToolTip GetToolTip()
        {
            return m_ToolTip;
        }

        public void InitToolTip()
        {
            m_ToolTip = new ToolTip();
        }
        #region Selection Range Event Code
        private void txtRange_Enter(object sender, EventArgs e)
        {
            // While the range box has focus, SelectionChange writes each new selection into it.
            m_ActiveBox = txtInputRange;
        }

        private void txtRange_Leave(object sender, EventArgs e)
        {
            // Clearing on Leave stops selections made after focus has moved away from overwriting
            // the box.
            m_ActiveBox = null;
        }
        #endregion


        /// <summary>
        /// The list is rebuilt on each click so it shows the data sources currently in
        /// m_DataManager. The chosen source and its chosen columns are chosen again.
        /// </summary>
        private void cboDataSourcesPrice_Click(object sender, EventArgs e)
        {
            // The current source and column are saved before Items.Clear empties the list. Setting
            // Text on a drop-down list selects the matching item, so the source comes back if its
            // name is still listed, and otherwise nothing is selected.
            string source = cboDataSourcesPrice.Text;
            // This is -1 when no column is chosen. The bound check below then passes, and setting
            // -1 just leaves no selection.
            int column = lstPrice.SelectedIndex;
            cboDataSourcesPrice.Items.Clear();
            if (m_DataManager != null)
            {
                string[] sources = m_DataManager.GetDataSourceNames();

                foreach (string name in sources)
                {
                    cboDataSourcesPrice.Items.Add(name);
                }
            }
            cboDataSourcesPrice.Text = source;
            // Restored last because reselecting the source can refill lstPrice through
            // SelectedIndexChanged. An index beyond the refilled list is dropped, since the source
            // may now have fewer columns.
            if (column < lstPrice.Items.Count) { lstPrice.SelectedIndex = column; }
        }

        private void cboDataSourcesClassification_Click(object sender, EventArgs e)
        {
            string source = cboDataSourcesClassification.Text;
            // Copied into an array because SelectedIndices is a live view of the list and can
            // change once the source is reselected.
            int[] columns = new int[lstClassifications.SelectedIndices.Count];
            lstClassifications.SelectedIndices.CopyTo(columns, 0);
            cboDataSourcesClassification.Items.Clear();
            if (m_DataManager != null)
            {
                string[] sources = m_DataManager.GetDataSourceNames();

                foreach (string name in sources)
                {
                    cboDataSourcesClassification.Items.Add(name);
                }
            }
            cboDataSourcesClassification.Text = source;
            // Each saved index is selected one by one. The multi-select list keeps the earlier
            // selections as each new one is added.
            foreach (int column in columns) { if (column < lstClassifications.Items.Count) { lstClassifications.SetSelected(column, true); } }
        }

        /// <summary>
        /// Refills the price column list from the chosen source. The list order gives the column
        /// index later passed to ReturnsCalculator, and any change here marks the results as
        /// needing a new run.
        /// </summary>
        private void cboDataSourcesPrice_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstPrice.Items.Clear();
            if (cboDataSourcesPrice.Text != "" && m_DataManager != null)
            {
                DataSourceDef def = m_DataManager.GetDataSource(cboDataSourcesPrice.Text);
                if (def != null)
                {
                    string[] columns = def.Columns;

                    foreach (string column in columns)
                    {
                        lstPrice.Items.Add(column);
                    }
                }
            }
            NeedsUpdate(true);
        }

        private void cboDataSourcesClassification_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works like the price handler, and any selection in this multi-select list is lost
            // whenever it runs.
            lstClassifications.Items.Clear();
            if (cboDataSourcesClassification.Text != "" && m_DataManager != null)
            {
                DataSourceDef def = m_DataManager.GetDataSource(cboDataSourcesClassification.Text);
                if (def != null)
                {
                    string[] columns = def.Columns;

                    foreach (string column in columns)
                    {
                        lstClassifications.Items.Add(column);
                    }
                }
            }
            NeedsUpdate(true);
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// When validation fails nothing runs and Run keeps its state. ValidateForm is handed the
        /// form and cmdRun.
        /// </summary>
        private void cmdRun_Click(object sender, EventArgs e)
        {
            if (m_Validator.ValidateForm(this, cmdRun))
            {
                this.Cursor = Cursors.WaitCursor;
                // The order matters. Every display reads the m_ReturnsCalculator that RunCheckup
                // builds, and PlotStressGraph reads the rows that SetupStressGrid has just
                // written. NeedsUpdate(false) then leaves Run disabled until a setting or the
                // input changes.
                RunCheckup();
                PopulateSummary();
                PopulateReturns();
                PlotPerformance();
                PlotExposures(true);      //first plot - repopulate combobox box with classifications
                SetupStressGrid();
                PlotStressGraph();
                SetupFactorGrid();
                NeedsUpdate(false);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds a new ReturnsCalculator from the grid and the settings, then calculates. Nothing
        /// is built when the grid has no rows or the price source name does not resolve. In that
        /// case m_ReturnsCalculator still holds the previous run, and the displays show that.
        /// </summary>
        private void RunCheckup()
        {

            // The grid is read before any setting, so a null input skips the whole build.
            object[,] input = GetInputFromGrid();
            if (input != null)
            {
                DateTime start = dtpStart.Value;
                DateTime end = dtpEnd.Value;
                DateTime snapShot = dtpSnapshot.Value;

                DataSourceDef priceDef = m_DataManager.GetDataSource(cboDataSourcesPrice.Text);
                // classiDef is passed on as it comes. priceDef, by contrast, must be non-null for
                // a calculator to be built.
                DataSourceDef classiDef = m_DataManager.GetDataSource(cboDataSourcesClassification.Text);

                // SelectedIndex is -1 when no price column is chosen. Both the price index and the
                // classification indexes are positions in def.Columns, the order in which the
                // lists were filled.
                int priceColumn = lstPrice.SelectedIndex;
                int[] classiColumns = new int[lstClassifications.SelectedIndices.Count];
                lstClassifications.SelectedIndices.CopyTo(classiColumns, 0);
                string factors = txtFactors.Text;
                // Spaces are removed before splitting, so "SPY, QQQ" gives {"SPY", "QQQ"}, and an
                // empty box gives one empty name. SetupStressGrid and SetupFactorGrid repeat this
                // parse, and it must stay identical for the factor rows to line up with the
                // coefficients.
                factors = factors.Replace(" ", "");
                string[] factorArray = factors.Split(',');

                if (priceDef != null)
                {
                    m_ReturnsCalculator = new ReturnsCalculator(m_App, m_DataManager, priceDef, 
                        classiDef, priceColumn, classiColumns, start, end, snapShot);

                    // Trades takes precedence. Weights needs both Portfolio and the Weights box
                    // checked, and anything else is Holdings.
                    if (rdoTrades.Checked)
                    {
                        m_ReturnsCalculator.InputType = PortfolioDoctorInputType.Trades;
                    }
                    else
                    {
                        if (rdoPortfolio.Checked && chkWeights.Checked)
                        {
                            m_ReturnsCalculator.InputType = PortfolioDoctorInputType.Weights;
                        }
                        else
                        {
                            m_ReturnsCalculator.InputType = PortfolioDoctorInputType.Holdings;
                        }
                    }

                    // The input, the input type and the factor list are all handed over before
                    // CalculateReturns is called.
                    m_ReturnsCalculator.SetTrades(input);
                    m_ReturnsCalculator.SetFactors(factorArray);
                    m_ReturnsCalculator.CalculateReturns();
                    
                }
            }
            
        }

        /// <summary>
        /// Copies the grid cell by cell into a rows x columns array, turning null cells into "" so
        /// the calculator receives no nulls. A grid with no rows returns null. Rows.Count includes
        /// the uncommitted new row at the bottom while the grid allows adding rows, so that row
        /// arrives as all "".
        /// </summary>
        private object[,] GetInputFromGrid()
        {
            object[,] result = null;

            if (grdInput.Rows.Count > 0)
            {
                // Sized from the grid's current columns, so a Trades grid gives 4 columns and a
                // Holdings or Weights grid gives 2. For example, two entered Holdings rows plus
                // the new row give a 3 x 2 array.
                result = new object[grdInput.Rows.Count, grdInput.ColumnCount];
                for (int i = 0; i < grdInput.Rows.Count; i++)
                {
                    for (int j = 0; j < grdInput.ColumnCount; j++)
                    {                        
                        if(grdInput.Rows[i].Cells[j].Value != null)
                        {
                            // Values pass through unconverted, so one array can mix strings that
                            // were typed or pasted with the DateTime and double objects cmdLoad
                            // adds.
                            result[i, j] = grdInput.Rows[i].Cells[j].Value;
                        }
                        else
                        {
                            result[i, j] = "";
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Redraws the cumulative series chosen in cboPerformanceMetric; any other text plots
        /// nothing.
        /// </summary>
        private void PlotPerformance()
        {
            if (m_ReturnsCalculator != null)
            {
                // Point i pairs date i with value i, so the date array and the chosen series are
                // used index by index.
                DateTime[] dates = m_ReturnsCalculator.GetDates();
                double[] plotValues = null;
                string yAxisTitle = "";

                // A metric restored from settings that matches neither text leaves plotValues
                // null, and the chart keeps its previous contents.
                if (cboPerformanceMetric.Text == "Profit")
                {
                    plotValues = m_ReturnsCalculator.GetCumProfit();
                    yAxisTitle = "Profit";
                }
                else if (cboPerformanceMetric.Text == "Return")
                {
                    plotValues = m_ReturnsCalculator.GetCumReturn();
                    yAxisTitle = "Return (%)";
                }

                if (dates != null && plotValues != null)
                {
                    // ZedGraph date axes take XDate values, which are days held as doubles, hence
                    // the conversion.
                    double[] xAxis = new double[dates.Length];
                    for (int i = 0; i < dates.Length; i++)
                    {
                        xAxis[i] = new XDate(dates[i]);
                    }

                    GraphPane pane = chtSummary.GraphPane;
                    // Old curves are cleared so each call shows a single line. Titles and axis
                    // settings are written again on every call.
                    pane.CurveList.Clear();

                    pane.Title.Text = "Performance";
                    pane.XAxis.Title.Text = "Date";
                    pane.YAxis.Title.Text = yAxisTitle;
                    pane.Legend.IsVisible = false;
                    pane.XAxis.Type = AxisType.Date;
                    // Needs at least one date. The axis is pinned to the first and last dates
                    // rather than to ZedGraph's rounded range.
                    pane.XAxis.Scale.Min = xAxis[0];
                    pane.XAxis.Scale.Max = xAxis[dates.Length - 1];
                    pane.XAxis.MajorGrid.IsVisible = true;
                    pane.YAxis.MajorGrid.IsVisible = true;
                    
                    // SymbolType.None draws only the line, with no marker at each date.
                    LineItem curve = pane.AddCurve("Performance", xAxis, plotValues, Color.Black, SymbolType.None);
                    curve.Line.Width = 2.0F;

                    // A white-to-goldenrod gradient at 45 degrees, the same background the
                    // exposure and stress charts use.
                    pane.Chart.Fill = new Fill(Color.White, Color.Goldenrod, 45);
                    // AxisChange recomputes the scales after the data changes, and Refresh then
                    // repaints the control.
                    pane.AxisChange();
                    chtSummary.Refresh();
                }
            }
        }

        /// <summary>
        /// firstPlot rebuilds the classification list after a run; other callers only redraw.
        /// Setting SelectedIndex and the check boxes here raises their change handlers, which call
        /// this method with false, so the chart may be drawn more than once. The last draw reflects
        /// the final state.
        /// </summary>
        private void PlotExposures(bool firstPlot)
        {
            if (m_ReturnsCalculator != null)
            {
                if (firstPlot)
                {
                    // Cleared and refilled from the new calculator, so classification names from
                    // an earlier run do not remain.
                    cboExposureMetric.Items.Clear();
                    string[] exposures = m_ReturnsCalculator.GetExposureClassifications();

                    foreach (string exposure in exposures)
                    {
                        cboExposureMetric.Items.Add(exposure);
                    }

                    // With no classifications the box stays empty, and GetExposures below is
                    // called with an empty name.
                    if (cboExposureMetric.Items.Count > 0)
                    {
                        cboExposureMetric.SelectedIndex = 0;
                    }

                    // Setting Checked raises CheckedChanged only when the value actually changes.
                    // If both boxes were already checked, nothing redraws here.
                    chkNet.Checked = true;
                    chkGross.Checked = true;
                }

                // Called with whatever text the box holds. A null result leaves the previous chart
                // as it was.
                Exposure[] groupedExposures = m_ReturnsCalculator.GetExposures(cboExposureMetric.Text);

                if (groupedExposures != null)
                {
                    GraphPane pane = chtExposures.GraphPane;
                    pane.CurveList.Clear();

                    // The title reads the snapshot picker when the chart is drawn, formatted with
                    // the current culture's default date and time pattern.
                    pane.Title.Text = "Exposure by " + cboExposureMetric.Text + " (" + dtpSnapshot.Value.ToString() + ")";
                    pane.XAxis.Title.Text = cboExposureMetric.Text;
                    pane.YAxis.Title.Text = "Exposure";
                    // The legend is needed only to tell the two series apart.
                    if (chkGross.Checked && chkNet.Checked)
                    {
                        pane.Legend.IsVisible = true;
                    }
                    else
                    {
                        pane.Legend.IsVisible = false;
                    }
                    int count = 0;
                    // The arrays are sized to the group count. For example, three groups give
                    // three labels and three values for each series.
                    string[] grossGroups = new string[groupedExposures.Length];
                    double[] grossValues = new double[groupedExposures.Length];
                    double[] netValues = new double[groupedExposures.Length];
                    // Groups and values are copied in the same order, so label i on the text axis
                    // names bar i of each series.
                    foreach (Exposure grossExpo in groupedExposures)
                    {
                        grossGroups[count] = grossExpo.Group;
                        grossValues[count] = grossExpo.Gross;
                        netValues[count] = grossExpo.Net;
                        count++;
                    }
                    
                    if (chkGross.Checked)
                    {
                        // With null X values, ZedGraph places bars at ordinal positions 1..n,
                        // which match the TextLabels set below.
                        pane.AddBar("Gross Exposure", null, grossValues, Color.Black);
                    }
                    if (chkNet.Checked)
                    {
                        // With both boxes checked, ZedGraph draws the two bars side by side within
                        // each group. With neither checked, the axis and labels are drawn but no
                        // bars.
                        pane.AddBar("Net Exposure", null, netValues, Color.LightGray);
                    }

                    pane.XAxis.Type = AxisType.Text;
                    pane.XAxis.Scale.TextLabels = grossGroups;

                    pane.Chart.Fill = new Fill(Color.White, Color.Goldenrod, 45);
                    pane.AxisChange();
                    chtExposures.Refresh();
                }
            }
        }

        /// <summary>
        /// Reads factor names and percentage changes straight from grdStress, so edits show without
        /// a new run. The cells must be non-null: SetupStressGrid seeds each change with "0", and
        /// text that does not parse as a number plots as 0.
        /// </summary>
        private void PlotStressGraph()
        {
            GraphPane pane = chtStress.GraphPane;
            pane.CurveList.Clear();

            pane.Title.Text = "Stress Test Factors Changes";
            pane.XAxis.Title.Text = "Factor";
            pane.YAxis.Title.Text = "Change (%)";
            pane.Legend.IsVisible = false;

            if (grdStress.Rows.Count > 0)
            {
                // Labels and changes share the row index, so bar i is labelled with the factor in
                // row i.
                string[] factorLabels = new string[grdStress.Rows.Count];
                double[] changes = new double[grdStress.Rows.Count];

                for (int i = 0; i < grdStress.Rows.Count; i++)
                {
                    factorLabels[i] = grdStress.Rows[i].Cells[0].Value.ToString();
                    double change = 0;
                    // TryParse uses the current culture and leaves change at 0 when parsing fails.
                    // For example, "-10" plots as -10 and "ten" plots as 0.
                    double.TryParse(grdStress.Rows[i].Cells[1].Value.ToString(), out change);
                    changes[i] = change;
                }

                pane.AddBar("Factor Changes", null, changes, Color.Black);

                pane.XAxis.Type = AxisType.Text;
                pane.XAxis.Scale.TextLabels = factorLabels;

                pane.Chart.Fill = new Fill(Color.White, Color.Goldenrod, 45);
            }

            // AxisChange runs even when there are no rows, so an empty grid also clears the chart.
            pane.AxisChange();
            chtStress.Refresh();
        }

        /// <summary>
        /// Adds one row per factor with a 0% change, in the order the factors were entered.
        /// </summary>
        private void SetupStressGrid()
        {
            // Cleared even when there is no calculator, so the stress chart drawn next shows no
            // bars in that case.
            grdStress.Rows.Clear();
            if (m_ReturnsCalculator != null)
            {
                string factors = txtFactors.Text.Replace(" ", "");
                string[] factorArray = factors.Split(',');
                foreach (string factor in factorArray)
                {
                    // For example, "SPY,QQQ" gives the rows SPY/0 and QQQ/0, so PlotStressGraph
                    // finds a value in every row.
                    grdStress.Rows.Add(new string[]{factor, "0"});
                }
            }
        }

        /// <summary>
        /// Coefficients are expected intercept first, then one per factor in the order entered; for
        /// example, "SPY,QQQ" needs 3 values. Any other length, or none after a failed fit, leaves
        /// the grid empty. Only the factor and coefficient columns are filled.
        /// </summary>
        private void SetupFactorGrid()
        {
            grdFactors.Rows.Clear();
            if (m_ReturnsCalculator != null)
            {
                double[] coefficients = m_ReturnsCalculator.Coefficients;
                string factors = txtFactors.Text.Replace(" ", "");
                string[] factorArray = factors.Split(',');

                int count = 0;

                if (coefficients != null && coefficients.Length == factorArray.Length + 1)
                {
                    // Coefficients are shown with the default ToString, so they appear at full
                    // precision rather than rounded.
                    grdFactors.Rows.Add(new string[] { "Intercept", coefficients[0].ToString() });
                    foreach (string factor in factorArray)
                    {
                        // count walks the factors, offset by one past the intercept. With
                        // "SPY,QQQ", SPY takes coefficients[1] and QQQ takes coefficients[2].
                        grdFactors.Rows.Add(new string[] { factor, coefficients[count + 1].ToString() });
                        count++;
                    }
                }
            }
        }

        private void PopulateSummary()
        {
            if (m_ReturnsCalculator != null)
            {
                // The rows are cleared only when a calculator exists, so without one the previous
                // summary stays on screen.
                grdSummary.Rows.Clear();
                string[] profit = new string[] { "Total Profit", null };
                // "#,###.00" turns 1234.5 into "1,234.50" and 0.5 into ".50". "#.00%" multiplies
                // by 100, so 0.1234 becomes "12.34%". "#,###" turns a volume of 0 into an empty
                // string.
                profit[1] = m_ReturnsCalculator.GetTotalProfit().ToString("#,###.00");
                string[] returns = new string[] { "Total Return", null };
                returns[1] = m_ReturnsCalculator.GetTotalReturn().ToString("#.00%");
                string[] volume = new string[] { "Total Volume", null };
                volume[1] = m_ReturnsCalculator.GetTotalVolume().ToString("#,###");

                // Each two-element array fills the Metric and Value columns in that order.
                grdSummary.Rows.Add(profit);
                grdSummary.Rows.Add(returns);
                grdSummary.Rows.Add(volume);
            }
        }

        /// <summary>
        /// Values go into the columns in this order: date, profit, cum profit, return, cum return,
        /// start cap, ending cap, volume, value traded. Money is rounded to 2 places and returns to
        /// 4.
        /// </summary>
        private void PopulateReturns()
        {
            grdReturns.Rows.Clear();
            // Unbinds the grid so the rows below can be added directly.
            grdReturns.DataSource = null;
            DateSummary[] summary = (m_ReturnsCalculator == null) ? null : m_ReturnsCalculator.GetSummary();

            if (summary != null)
            {
                for (int i = 0; i < summary.Length; i++)
                {
                    object[] result = new object[9];
                    result[0] = summary[i].Date;
                    result[1] = Math.Round(summary[i].Profit, 2);
                    result[2] = Math.Round(summary[i].CumProfit, 2);
                    result[3] = Math.Round(summary[i].Return, 4);
                    result[4] = Math.Round(summary[i].CumReturn, 4);
                    result[5] = Math.Round(summary[i].StartingPortfolioValue, 2);
                    result[6] = Math.Round(summary[i].EndingPortfolioValue, 2);
                    result[7] = summary[i].Volume;
                    result[8] = Math.Round(summary[i].ValueTraded, 2);

                    // In Weights mode only date, return and cum return are kept, which matches the
                    // three columns SetupReturnsGrid builds for that type.
                    if (m_InputType == PortfolioDoctorInputType.Weights) { result = new object[] { result[0], result[3], result[4] }; }
                    // Array.Resize pads with nulls or truncates to the current column count. For
                    // example, nine values in the seven-column Holdings grid lose volume and value
                    // traded.
                    Array.Resize(ref result, grdReturns.Columns.Count);
                    grdReturns.Rows.Add(result);
                }
            }
            
        }

        /// <summary>
        /// Restores what FormClosing saved. Dates were written with DateTime.ToString() and are
        /// read back with TryParse under the current culture; a value that does not parse leaves
        /// its picker unchanged.
        /// </summary>
        private void PortfolioDrForm_Load(object sender, EventArgs e)
        {
            // The saved position is applied before the window is first shown.
            this.Top = Settings.Default.PortfolioDoctorFormTop;
            this.Left = Settings.Default.PortfolioDoctorFormLeft;

            // The date pickers below raise ValueChanged and so call NeedsUpdate, but Run stays off
            // while the grid has no data.
            txtInputRange.Text = Settings.Default.PortfolioDoctorRange;

            DateTime dtTemp;

            if (DateTime.TryParse(Settings.Default.PortfolioDoctorStartDate, out dtTemp))
            {
                dtpStart.Value = dtTemp;
            }

            if (DateTime.TryParse(Settings.Default.PortfolioDoctorEndDate, out dtTemp))
            {
                dtpEnd.Value = dtTemp;
            }

            if (DateTime.TryParse(Settings.Default.PortfolioDoctorSnapshot, out dtTemp))
            {
                dtpSnapshot.Value = dtTemp;
            }

            // On a drop-down list, Text selects a matching item and raises SelectedIndexChanged. A
            // saved performance metric therefore calls PlotPerformance, which draws nothing
            // without a calculator. The exposure box has no items yet, so its saved text matches
            // nothing.
            cboPerformanceMetric.Text = Settings.Default.PortfolioDoctorPerformanceMetric;
            cboExposureMetric.Text = Settings.Default.PortfolioDoctorGrossMetric;
        }

        /// <summary>
        /// Every setting is saved on any close, not only a close through cmdClose.
        /// </summary>
        private void PortfolioDrForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsubscribes first, so Excel stops calling the handler once the form is closing.
            if (EventDel_SelectionChange != null)
            {
                ((Microsoft.Office.Interop.Excel.Application)m_App).SheetSelectionChange -= EventDel_SelectionChange;
            }
            // RestoreBounds gives the normal-state position and size even when the window is
            // maximized or minimized at close.
            Settings.Default.PortfolioDoctorFormTop = this.RestoreBounds.Top;
            Settings.Default.PortfolioDoctorFormLeft = this.RestoreBounds.Left;
            Settings.Default.PortfolioDoctorFormHeight = this.RestoreBounds.Height;
            Settings.Default.PortfolioDoctorFormWidth = this.RestoreBounds.Width;
            Settings.Default.PortfolioDoctorRange = txtInputRange.Text;
            // Dates are written in the current culture's default format, the same culture TryParse
            // uses when they are loaded.
            Settings.Default.PortfolioDoctorStartDate = dtpStart.Value.ToString();
            Settings.Default.PortfolioDoctorEndDate = dtpEnd.Value.ToString();
            Settings.Default.PortfolioDoctorSnapshot = dtpSnapshot.Value.ToString();
            Settings.Default.PortfolioDoctorPerformanceMetric = cboPerformanceMetric.Text;
            Settings.Default.PortfolioDoctorGrossMetric = cboExposureMetric.Text;
            // Save writes the values to the user settings store, so they are there the next time
            // the form loads.
            Settings.Default.Save();
        }

        private void rdoTrades_CheckedChanged(object sender, EventArgs e)
        {
            // The Weights box only applies to portfolio input, so it is disabled while Trades is
            // chosen.
            if (rdoTrades.Checked)
            {
                chkWeights.Enabled = false;
            }
            else
            {
                chkWeights.Enabled = true;
            }
        }

        /// <summary>
        /// With an Excel owner, the range text is checked and the sheet is loaded. Otherwise fixed
        /// sample rows for the current input type are added to the grid.
        /// </summary>
        private void cmdLoad_Click(object sender, EventArgs e)
        {
            if (m_OwnerType == OwnerType.Excel)
            {
                // The range text is checked against the owning application before any values are
                // read.
                if (ExcelHelper.IsValidRange(txtInputRange.Text, (Microsoft.Office.Interop.Excel.Application)m_App))
                {
                    LoadInputFromExcel();
                }
                else
                {
                    MessageBox.Show("Not a valid worksheet range.", "Bad Input",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                if (m_InputType == PortfolioDoctorInputType.Trades)
                {
                    // Sample rows follow the Trades columns of date, ticker, quantity and price,
                    // one with a negative quantity. Each added row raises RowsAdded, which turns
                    // Run on.
                    grdInput.Rows.Add(new object[]{new DateTime(2009,1,1), "IBM", 100.0, 86.0});
                    grdInput.Rows.Add(new object[] { new DateTime(2009, 1, 1), "GE", -100.0, 15.0 });
                    grdInput.Rows.Add(new object[] { new DateTime(2009, 1, 1), "JNJ", 100.0, 59.0 });
                }
                else if (m_InputType == PortfolioDoctorInputType.Holdings)
                {
                    grdInput.Rows.Add(new object[] { "IBM", 100.0, null, null });
                    grdInput.Rows.Add(new object[] { "GE", -100.0, null, null });
                    grdInput.Rows.Add(new object[] { "JNJ", 100.0, null, null });
                }
                else
                {
                    grdInput.Rows.Add(new object[] { "IBM", 0.4, null, 86.0 });
                    grdInput.Rows.Add(new object[] { "GE", 0.3, null, null });
                    grdInput.Rows.Add(new object[] { "JNJ", 0.3, null, null });
                }
            }
           

            
        }

        /// <summary>
        /// Loads only Trades input with at least 4 columns. Each sheet row is appended after any
        /// existing grid rows; other modes load nothing.
        /// </summary>
        private void LoadInputFromExcel()
        {
            // A null result from GetValues loads nothing.
            object[,] values = ExcelHelper.GetValues(txtInputRange.Text, (Microsoft.Office.Interop.Excel.Application)m_App);

            if (values != null)
            {
                if (rdoTrades.Checked)
                {
                    if (values.GetLength(1) >= 4)
                    {
                        for (int i = 0; i < values.GetLength(0); i++)
                        {
                            // A row gets one value per range column in sheet order, so the first
                            // four fill date, ticker, quantity and price.
                            object[] data = new object[values.GetLength(1)];
                            for (int j = 0; j < values.GetLength(1); j++)
                            {
                                data[j] = values[i, j];
                            }
                            // Each added row raises RowsAdded, so Run is enabled once any loaded
                            // cell holds data.
                            grdInput.Rows.Add(data);
                        }
                    }
                }
            }
        }

        private void rdoPortfolio_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoPortfolio.Checked)
            {
                chkWeights.Enabled = true;
                
            }
            else
            {
                chkWeights.Enabled = false;
                
            }
            // Runs on both checking and unchecking, because switching between the two radio
            // buttons raises this event either way.
            SetupInputGrid();
        }

        /// <summary>
        /// Maps the radio buttons and the Weights box to an input type. When the type changes, it
        /// rebuilds the input and returns grids, asking first if the grid holds data. Trades gets
        /// four columns; Holdings and Weights get two each.
        /// </summary>
        private void SetupInputGrid()
        {
            PortfolioDoctorInputType type = PortfolioDoctorInputType.Trades;
            // Trades is the fallback. Portfolio with Weights unchecked gives Holdings, and
            // Portfolio with Weights checked gives Weights.
            if (rdoPortfolio.Checked && !chkWeights.Checked)
            {
                type = PortfolioDoctorInputType.Holdings;
            }
            else if(rdoPortfolio.Checked)
            {
                type = PortfolioDoctorInputType.Weights;
            }

            // An unchanged type leaves the grid and its data alone.
            if (type != m_InputType)
            {
                // get confirmation if we are going to clear an existing grid

                bool proceed = true;

                if (InputGridHasData())
                {
                    string message = "The input grid already contains data. Changing the input type will" + 
                        " remove the exisiting data. Do you wish to continue?";
                    // No is the default button, so pressing Enter keeps the existing data.
                    if (MessageBox.Show(message, "Input Type", MessageBoxButtons.YesNo, 
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        // Declining leaves m_InputType and the grid as they were.
                        proceed = false;
                    }
                }
                

                if (proceed)
                {
                    m_InputType = type;
                    // Columns are removed before new ones are added, so the same column names can
                    // be reused across types.
                    ClearInputGrid(true);

                    switch (type)
                    {
                        case PortfolioDoctorInputType.Trades:
                            {
                                grdInput.Columns.Add("colInputDate", "Date");
                                grdInput.Columns.Add("colInputTicker", "Ticker");
                                grdInput.Columns.Add("colInputQuantity", "Qty");
                                grdInput.Columns.Add("colInputPrice", "Price");

                                break;
                            }
                        case PortfolioDoctorInputType.Holdings:
                            {
                                grdInput.Columns.Add("colInputTicker", "Ticker");
                                grdInput.Columns.Add("colInputQuantity", "Quantity");

                                break;
                            }
                        case PortfolioDoctorInputType.Weights:
                            {
                                grdInput.Columns.Add("colInputTicker", "Ticker");
                                grdInput.Columns.Add("colInputWeight", "Weight");

                                break;
                            }
                    }
                    // The returns grid is rebuilt so its columns fit the new type.
                    SetupReturnsGrid();
                }
            }
        }
        /// <summary>
        /// Clears rows only for the Clear button, and both rows and columns when the input type
        /// changes.
        /// </summary>
        private void ClearInputGrid(bool clearCols)
        {
            // Rows.Clear raises RowsRemoved, which checks the grid again and turns Run off once it
            // is empty.
            grdInput.Rows.Clear();
            if (clearCols)
            {
                grdInput.Columns.Clear();
            }
        }

        private void grdInput_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CheckGridForData();
        }

        /// <summary>
        /// Returns at the first cell whose text is not empty. A grid holding only the blank new row
        /// gives false, while a cell holding a space counts as data.
        /// </summary>
        private bool InputGridHasData()
        {
            bool result = false;
            if (grdInput.Rows.Count > 0)
            {
                for (int i = 0; i < grdInput.Rows.Count; i++)
                {
                    for (int j = 0; j < grdInput.Columns.Count; j++)
                    {
                        if (grdInput.Rows[i].Cells[j].Value != null)
                        {
                            string cellValue = grdInput.Rows[i].Cells[j].Value.ToString();
                            if (cellValue != "")
                            {
                                result = true;
                                return(result);
                            }
                        }
                    }
                }
            }
            return result;
        }

        private void grdInput_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            CheckGridForData();
        }

        private void grdInput_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            CheckGridForData();
        }

        /// <summary>
        /// Any grid change enables Run while the grid has data, even if no setting has changed
        /// since the last run.
        /// </summary>
        private void CheckGridForData()
        {
            if (InputGridHasData())
            {
                cmdRun.Enabled = true;
            }
            else
            {
                cmdRun.Enabled = false;
            }
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            // Passes false so the columns for the current input type stay in place.
            ClearInputGrid(false);
        }

        private void chkWeights_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling Weights switches portfolio input between Holdings and Weights.
            SetupInputGrid();
        }

        /// <summary>
        /// Trades show all nine columns, Holdings drop volume and value traded, and Weights keep
        /// only the date and the two return columns.
        /// </summary>
        private void SetupReturnsGrid()
        {
            grdReturns.Rows.Clear();
            // Columns are rebuilt with names and header texts only. PopulateReturns fills them by
            // position, so the order below must match the order of its values.
            grdReturns.Columns.Clear();

            switch (m_InputType)
            {
                case PortfolioDoctorInputType.Trades:
                    {
                        grdReturns.Columns.Add("colReturnsDate", "Date");
                        grdReturns.Columns.Add("colReturnsProfit", "Profit");
                        grdReturns.Columns.Add("colReturnsCumProfit", "Cum Profit");
                        grdReturns.Columns.Add("colReturnsReturn", "Return");
                        grdReturns.Columns.Add("colReturnsCumReturn", "Cum Return");
                        grdReturns.Columns.Add("colReturnsStartCap", "Start Cap");
                        grdReturns.Columns.Add("colReturnsEndingCap", "Ending Cap");
                        grdReturns.Columns.Add("colReturnsVolume", "Volume");
                        grdReturns.Columns.Add("colReturnsValTraded", "Val Traded");
                        break;
                    }
                case PortfolioDoctorInputType.Holdings:
                    {
                        grdReturns.Columns.Add("colReturnsDate", "Date");
                        grdReturns.Columns.Add("colReturnsProfit", "Profit");
                        grdReturns.Columns.Add("colReturnsCumProfit", "Cum Profit");
                        grdReturns.Columns.Add("colReturnsReturn", "Return");
                        grdReturns.Columns.Add("colReturnsCumReturn", "Cum Return");
                        grdReturns.Columns.Add("colReturnsStartCap", "Start Cap");
                        grdReturns.Columns.Add("colReturnsEndingCap", "Ending Cap");
                        break;
                    }
                case PortfolioDoctorInputType.Weights:
                    {
                        grdReturns.Columns.Add("colReturnsDate", "Date");
                        grdReturns.Columns.Add("colReturnsReturn", "Return");
                        grdReturns.Columns.Add("colReturnsCumReturn", "Cum Return");
                        break;
                    }
            }
           
        }

        /// <summary>
        /// Run can be enabled only while the input grid has data. Passing false after a run keeps
        /// it disabled until something changes.
        /// </summary>
        private void NeedsUpdate(bool value)
        {
            // For example, changing a date while the grid is empty leaves Run disabled.
            if (!InputGridHasData())
            {
                value = false;
            }
            cmdRun.Enabled = value;
        }

        private void cboExposureMetric_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Draws with the chosen classification without rebuilding the list or running again.
            PlotExposures(false);
        }

        /// <summary>
        /// Toggling either series redraws from the existing calculator. The legend appears only
        /// when both are checked.
        /// </summary>
        private void chkNet_CheckedChanged(object sender, EventArgs e)
        {
            PlotExposures(false);
        }

        private void chkGross_CheckedChanged(object sender, EventArgs e)
        {
            PlotExposures(false);
        }

        private void cboPerformanceMetric_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Redraws from the existing calculator, so switching between Profit and Return needs
            // no new run.
            PlotPerformance();
        }

        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            // The dates are passed to the calculator at the next run, so any change turns Run back
            // on.
            NeedsUpdate(true);
        }

        private void dtpEnd_ValueChanged(object sender, EventArgs e)
        {
            NeedsUpdate(true);
        }

        private void dtpSnapshot_ValueChanged(object sender, EventArgs e)
        {
            NeedsUpdate(true);
        }

        /// <summary>
        /// The factor text is parsed again at the next run and by the stress and factor grids, so
        /// each keystroke turns Run back on.
        /// </summary>
        private void txtFactors_TextChanged(object sender, EventArgs e)
        {
            NeedsUpdate(true);
        }

        private void txtInputRange_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void lstPrice_SelectedIndexChanged(object sender, EventArgs e)
        {
            NeedsUpdate(true);
        }

        private void lstClassifications_SelectedIndexChanged(object sender, EventArgs e)
        {
            NeedsUpdate(true);
        }

        private void grdStress_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Each finished edit redraws the stress chart straight from the grid, with no new run.
            PlotStressGraph();
        }

        private void mnuCopyInputGrid_Click(object sender, EventArgs e)
        {
            // GetClipboardContent packs the selected cells in several formats, including
            // tab-separated text, which the paste handler reads back.
            DataObject data = grdInput.GetClipboardContent();
            // Passing true keeps the data on the clipboard after this process exits.
            Clipboard.SetDataObject(data, true);
        }

        /// <summary>
        /// Text is split on CR and LF separately, so each "\r\n" line end yields an empty entry,
        /// which is skipped. Each remaining line is split on tabs and appended as a new row; for
        /// example, "1/1/2009\tIBM\t100\t86" gives one row of four cells.
        /// </summary>
        private void mnuPasteInputGrid_Click(object sender, EventArgs e)
        {
            IDataObject data = Clipboard.GetDataObject();
            // Only plain text is read, and the cast holds because text-format clipboard data is a
            // string. Null means the clipboard holds no text.
            string strData = (string)data.GetData(DataFormats.Text);
            if (strData == null) { return; }

            string[] rows = strData.Split(new char[] { '\r', '\n' });

            for (int i = 0; i < rows.Length; i++)
            {
                if (rows[i] != "")
                {
                    // Each tab-separated piece becomes one string cell, filled from left to right.
                    // Each added row raises RowsAdded, so Run is re-checked.
                    grdInput.Rows.Add(rows[i].Split(new char[] { '\t'}));
                }
            }
        }

        /// <summary>
        /// Clears the values of the selected cells while the rows stay. The cast holds because
        /// every input column is a text box column, including those added through Columns.Add(name,
        /// header).
        /// </summary>
        private void mnuDeleteInputGrid_Click(object sender, EventArgs e)
        {
            if (grdInput.SelectedCells.Count > 0)
            {
                foreach (Object item in grdInput.SelectedCells)
                {
                    if (item != null)
                    {
                        DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)item;
                        // Setting Value directly raises no CellEndEdit, so the state of Run is not
                        // re-checked here.
                        cell.Value = null;
                    }
                }
            }
        }

    }
}
