namespace FenbeVex
{
    partial class DataQueryForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenbeVex.DataQueryForm));
            this.tcDataQuery = new System.Windows.Forms.TabControl();
            this.tabQuick = new System.Windows.Forms.TabPage();
            this.grpAdditional = new System.Windows.Forms.GroupBox();
            this.chkChange = new System.Windows.Forms.CheckBox();
            this.chkLog = new System.Windows.Forms.CheckBox();
            this.chkSimple = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboReturnsColumn = new System.Windows.Forms.ComboBox();
            this.grpInsertionQuick = new System.Windows.Forms.GroupBox();
            this.rdoNewWorksheetQuick = new System.Windows.Forms.RadioButton();
            this.rdoExistingSheetQuick = new System.Windows.Forms.RadioButton();
            this.txtAnchorCellQuick = new System.Windows.Forms.TextBox();
            this.grpDatesQuick = new System.Windows.Forms.GroupBox();
            this.chkMatchDatesQuick = new System.Windows.Forms.CheckBox();
            this.chkDescendingQuick = new System.Windows.Forms.CheckBox();
            this.lblMaxRowsQuick = new System.Windows.Forms.Label();
            this.txtMaxRowsQuick = new System.Windows.Forms.TextBox();
            this.lblEndQuick = new System.Windows.Forms.Label();
            this.txtEndDateQuick = new System.Windows.Forms.TextBox();
            this.lblStartQuick = new System.Windows.Forms.Label();
            this.txtStartDateQuick = new System.Windows.Forms.TextBox();
            this.grpTickersQuick = new System.Windows.Forms.GroupBox();
            this.txtTickersQuick = new System.Windows.Forms.TextBox();
            this.grpDataQuick = new System.Windows.Forms.GroupBox();
            this.chkHeadersQuick = new System.Windows.Forms.CheckBox();
            this.lblColumnsQuick = new System.Windows.Forms.Label();
            this.lstColumnsQuick = new System.Windows.Forms.ListBox();
            this.lblDataSourceQuick = new System.Windows.Forms.Label();
            this.cboDataSourceQuick = new System.Windows.Forms.ComboBox();
            this.tabAdvanced = new System.Windows.Forms.TabPage();
            this.grpInsertion = new System.Windows.Forms.GroupBox();
            this.rdoNewSheetAdvanced = new System.Windows.Forms.RadioButton();
            this.rdoExistingSheetAdvanced = new System.Windows.Forms.RadioButton();
            this.txtAnchorCellAdvanced = new System.Windows.Forms.TextBox();
            this.grpSource = new System.Windows.Forms.GroupBox();
            this.chkHeadersAdvanced = new System.Windows.Forms.CheckBox();
            this.cmdDown = new System.Windows.Forms.Button();
            this.cmdUp = new System.Windows.Forms.Button();
            this.chkRecent = new System.Windows.Forms.CheckBox();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.lblReturnColumns = new System.Windows.Forms.Label();
            this.lblAvailableColumns = new System.Windows.Forms.Label();
            this.lstAvailableColsAdvanced = new System.Windows.Forms.ListBox();
            this.lblDataSourceAdvanced = new System.Windows.Forms.Label();
            this.cboDataSourcesAdvanced = new System.Windows.Forms.ComboBox();
            this.lstReturnColsAdvanced = new System.Windows.Forms.ListBox();
            this.grpDates = new System.Windows.Forms.GroupBox();
            this.chkMatchDatesAdvanced = new System.Windows.Forms.CheckBox();
            this.chkDescendingAdvanced = new System.Windows.Forms.CheckBox();
            this.rdoSpecDates = new System.Windows.Forms.RadioButton();
            this.lblSpecificDates = new System.Windows.Forms.Label();
            this.txtSpecDates = new System.Windows.Forms.TextBox();
            this.rdoDateRange = new System.Windows.Forms.RadioButton();
            this.lblMaxRowsAdvanced = new System.Windows.Forms.Label();
            this.txtMaxRowsAdvanced = new System.Windows.Forms.TextBox();
            this.lblEndAdvanced = new System.Windows.Forms.Label();
            this.txtEndDateAdvanced = new System.Windows.Forms.TextBox();
            this.lblStartAdvanced = new System.Windows.Forms.Label();
            this.txtStartDateAdvanced = new System.Windows.Forms.TextBox();
            this.grpTickersAdvanced = new System.Windows.Forms.GroupBox();
            this.txtTickersAdvanced = new System.Windows.Forms.TextBox();
            this.grpType = new System.Windows.Forms.GroupBox();
            this.rdoStatic = new System.Windows.Forms.RadioButton();
            this.rdoPIT = new System.Windows.Forms.RadioButton();
            this.rdoTimeSeries = new System.Windows.Forms.RadioButton();
            this.cmdRun = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.tcDataQuery.SuspendLayout();
            this.tabQuick.SuspendLayout();
            this.grpAdditional.SuspendLayout();
            this.grpInsertionQuick.SuspendLayout();
            this.grpDatesQuick.SuspendLayout();
            this.grpTickersQuick.SuspendLayout();
            this.grpDataQuick.SuspendLayout();
            this.tabAdvanced.SuspendLayout();
            this.grpInsertion.SuspendLayout();
            this.grpSource.SuspendLayout();
            this.grpDates.SuspendLayout();
            this.grpTickersAdvanced.SuspendLayout();
            this.grpType.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcDataQuery
            // 
            this.tcDataQuery.Controls.Add(this.tabQuick);
            this.tcDataQuery.Controls.Add(this.tabAdvanced);
            this.tcDataQuery.Location = new System.Drawing.Point(-2, 1);
            this.tcDataQuery.Name = "tcDataQuery";
            this.tcDataQuery.SelectedIndex = 0;
            this.tcDataQuery.Size = new System.Drawing.Size(574, 392);
            this.tcDataQuery.TabIndex = 0;
            this.tcDataQuery.SelectedIndexChanged += new System.EventHandler(this.tcDataQuery_SelectedIndexChanged);
            // 
            // tabQuick
            // 
            this.tabQuick.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabQuick.Controls.Add(this.grpAdditional);
            this.tabQuick.Controls.Add(this.grpInsertionQuick);
            this.tabQuick.Controls.Add(this.grpDatesQuick);
            this.tabQuick.Controls.Add(this.grpTickersQuick);
            this.tabQuick.Controls.Add(this.grpDataQuick);
            this.tabQuick.Location = new System.Drawing.Point(4, 22);
            this.tabQuick.Name = "tabQuick";
            this.tabQuick.Padding = new System.Windows.Forms.Padding(3);
            this.tabQuick.Size = new System.Drawing.Size(566, 366);
            this.tabQuick.TabIndex = 0;
            this.tabQuick.Text = "Quick";
            // 
            // grpAdditional
            // 
            this.grpAdditional.Controls.Add(this.chkChange);
            this.grpAdditional.Controls.Add(this.chkLog);
            this.grpAdditional.Controls.Add(this.chkSimple);
            this.grpAdditional.Controls.Add(this.label1);
            this.grpAdditional.Controls.Add(this.cboReturnsColumn);
            this.grpAdditional.Location = new System.Drawing.Point(278, 159);
            this.grpAdditional.Name = "grpAdditional";
            this.grpAdditional.Size = new System.Drawing.Size(282, 94);
            this.grpAdditional.TabIndex = 18;
            this.grpAdditional.TabStop = false;
            this.grpAdditional.Text = "Additional";
            // 
            // chkChange
            // 
            this.chkChange.AutoSize = true;
            this.chkChange.Location = new System.Drawing.Point(189, 59);
            this.chkChange.Name = "chkChange";
            this.chkChange.Size = new System.Drawing.Size(63, 17);
            this.chkChange.TabIndex = 14;
            this.chkChange.Text = "Change";
            this.chkChange.UseVisualStyleBackColor = true;
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.Location = new System.Drawing.Point(104, 59);
            this.chkLog.Name = "chkLog";
            this.chkLog.Size = new System.Drawing.Size(79, 17);
            this.chkLog.TabIndex = 13;
            this.chkLog.Text = "Log returns";
            this.chkLog.UseVisualStyleBackColor = true;
            // 
            // chkSimple
            // 
            this.chkSimple.AutoSize = true;
            this.chkSimple.Location = new System.Drawing.Point(6, 59);
            this.chkSimple.Name = "chkSimple";
            this.chkSimple.Size = new System.Drawing.Size(92, 17);
            this.chkSimple.TabIndex = 12;
            this.chkSimple.Text = "Simple returns";
            this.chkSimple.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Column";
            // 
            // cboReturnsColumn
            // 
            this.cboReturnsColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReturnsColumn.FormattingEnabled = true;
            this.cboReturnsColumn.Location = new System.Drawing.Point(6, 32);
            this.cboReturnsColumn.Name = "cboReturnsColumn";
            this.cboReturnsColumn.Size = new System.Drawing.Size(270, 21);
            this.cboReturnsColumn.TabIndex = 10;
            // 
            // grpInsertionQuick
            // 
            this.grpInsertionQuick.Controls.Add(this.rdoNewWorksheetQuick);
            this.grpInsertionQuick.Controls.Add(this.rdoExistingSheetQuick);
            this.grpInsertionQuick.Controls.Add(this.txtAnchorCellQuick);
            this.grpInsertionQuick.Location = new System.Drawing.Point(278, 259);
            this.grpInsertionQuick.Name = "grpInsertionQuick";
            this.grpInsertionQuick.Size = new System.Drawing.Size(269, 69);
            this.grpInsertionQuick.TabIndex = 16;
            this.grpInsertionQuick.TabStop = false;
            this.grpInsertionQuick.Text = "Insertion";
            // 
            // rdoNewWorksheetQuick
            // 
            this.rdoNewWorksheetQuick.AutoSize = true;
            this.rdoNewWorksheetQuick.Location = new System.Drawing.Point(6, 44);
            this.rdoNewWorksheetQuick.Name = "rdoNewWorksheetQuick";
            this.rdoNewWorksheetQuick.Size = new System.Drawing.Size(102, 17);
            this.rdoNewWorksheetQuick.TabIndex = 17;
            this.rdoNewWorksheetQuick.Text = "New Worksheet";
            this.rdoNewWorksheetQuick.UseVisualStyleBackColor = true;
            // 
            // rdoExistingSheetQuick
            // 
            this.rdoExistingSheetQuick.AutoSize = true;
            this.rdoExistingSheetQuick.Checked = true;
            this.rdoExistingSheetQuick.Location = new System.Drawing.Point(6, 21);
            this.rdoExistingSheetQuick.Name = "rdoExistingSheetQuick";
            this.rdoExistingSheetQuick.Size = new System.Drawing.Size(92, 17);
            this.rdoExistingSheetQuick.TabIndex = 15;
            this.rdoExistingSheetQuick.TabStop = true;
            this.rdoExistingSheetQuick.Text = "Existing Sheet";
            this.rdoExistingSheetQuick.UseVisualStyleBackColor = true;
            // 
            // txtAnchorCellQuick
            // 
            this.txtAnchorCellQuick.Location = new System.Drawing.Point(114, 18);
            this.txtAnchorCellQuick.Name = "txtAnchorCellQuick";
            this.txtAnchorCellQuick.Size = new System.Drawing.Size(149, 20);
            this.txtAnchorCellQuick.TabIndex = 16;
            this.txtAnchorCellQuick.Leave += new System.EventHandler(this.txtAnchorCellQuick_Leave);
            this.txtAnchorCellQuick.Enter += new System.EventHandler(this.txtAnchorCellQuick_Enter);
            // 
            // grpDatesQuick
            // 
            this.grpDatesQuick.Controls.Add(this.chkMatchDatesQuick);
            this.grpDatesQuick.Controls.Add(this.chkDescendingQuick);
            this.grpDatesQuick.Controls.Add(this.lblMaxRowsQuick);
            this.grpDatesQuick.Controls.Add(this.txtMaxRowsQuick);
            this.grpDatesQuick.Controls.Add(this.lblEndQuick);
            this.grpDatesQuick.Controls.Add(this.txtEndDateQuick);
            this.grpDatesQuick.Controls.Add(this.lblStartQuick);
            this.grpDatesQuick.Controls.Add(this.txtStartDateQuick);
            this.grpDatesQuick.Location = new System.Drawing.Point(278, 61);
            this.grpDatesQuick.Name = "grpDatesQuick";
            this.grpDatesQuick.Size = new System.Drawing.Size(282, 92);
            this.grpDatesQuick.TabIndex = 15;
            this.grpDatesQuick.TabStop = false;
            this.grpDatesQuick.Text = "Dates";
            // 
            // chkMatchDatesQuick
            // 
            this.chkMatchDatesQuick.AutoSize = true;
            this.chkMatchDatesQuick.Checked = true;
            this.chkMatchDatesQuick.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMatchDatesQuick.Enabled = false;
            this.chkMatchDatesQuick.Location = new System.Drawing.Point(95, 64);
            this.chkMatchDatesQuick.Name = "chkMatchDatesQuick";
            this.chkMatchDatesQuick.Size = new System.Drawing.Size(85, 17);
            this.chkMatchDatesQuick.TabIndex = 9;
            this.chkMatchDatesQuick.Text = "Match dates";
            this.chkMatchDatesQuick.UseVisualStyleBackColor = true;
            // 
            // chkDescendingQuick
            // 
            this.chkDescendingQuick.AutoSize = true;
            this.chkDescendingQuick.Location = new System.Drawing.Point(6, 64);
            this.chkDescendingQuick.Name = "chkDescendingQuick";
            this.chkDescendingQuick.Size = new System.Drawing.Size(83, 17);
            this.chkDescendingQuick.TabIndex = 8;
            this.chkDescendingQuick.Text = "Descending";
            this.chkDescendingQuick.UseVisualStyleBackColor = true;
            // 
            // lblMaxRowsQuick
            // 
            this.lblMaxRowsQuick.AutoSize = true;
            this.lblMaxRowsQuick.Location = new System.Drawing.Point(196, 19);
            this.lblMaxRowsQuick.Name = "lblMaxRowsQuick";
            this.lblMaxRowsQuick.Size = new System.Drawing.Size(57, 13);
            this.lblMaxRowsQuick.TabIndex = 6;
            this.lblMaxRowsQuick.Text = "Max Rows";
            // 
            // txtMaxRowsQuick
            // 
            this.txtMaxRowsQuick.Location = new System.Drawing.Point(199, 35);
            this.txtMaxRowsQuick.Name = "txtMaxRowsQuick";
            this.txtMaxRowsQuick.Size = new System.Drawing.Size(77, 20);
            this.txtMaxRowsQuick.TabIndex = 7;
            this.txtMaxRowsQuick.Leave += new System.EventHandler(this.txtMaxRowsQuick_Leave);
            this.txtMaxRowsQuick.Enter += new System.EventHandler(this.txtMaxRowsQuick_Enter);
            // 
            // lblEndQuick
            // 
            this.lblEndQuick.AutoSize = true;
            this.lblEndQuick.Location = new System.Drawing.Point(100, 19);
            this.lblEndQuick.Name = "lblEndQuick";
            this.lblEndQuick.Size = new System.Drawing.Size(26, 13);
            this.lblEndQuick.TabIndex = 4;
            this.lblEndQuick.Text = "End";
            // 
            // txtEndDateQuick
            // 
            this.txtEndDateQuick.Location = new System.Drawing.Point(103, 35);
            this.txtEndDateQuick.Name = "txtEndDateQuick";
            this.txtEndDateQuick.Size = new System.Drawing.Size(90, 20);
            this.txtEndDateQuick.TabIndex = 6;
            this.txtEndDateQuick.Leave += new System.EventHandler(this.txtEndDateQuick_Leave);
            this.txtEndDateQuick.Enter += new System.EventHandler(this.txtEndDateQuick_Enter);
            // 
            // lblStartQuick
            // 
            this.lblStartQuick.AutoSize = true;
            this.lblStartQuick.Location = new System.Drawing.Point(3, 19);
            this.lblStartQuick.Name = "lblStartQuick";
            this.lblStartQuick.Size = new System.Drawing.Size(29, 13);
            this.lblStartQuick.TabIndex = 2;
            this.lblStartQuick.Text = "Start";
            // 
            // txtStartDateQuick
            // 
            this.txtStartDateQuick.Location = new System.Drawing.Point(6, 35);
            this.txtStartDateQuick.Name = "txtStartDateQuick";
            this.txtStartDateQuick.Size = new System.Drawing.Size(90, 20);
            this.txtStartDateQuick.TabIndex = 5;
            this.txtStartDateQuick.Leave += new System.EventHandler(this.txtStartDateQuick_Leave);
            this.txtStartDateQuick.Enter += new System.EventHandler(this.txtStartDateQuick_Enter);
            // 
            // grpTickersQuick
            // 
            this.grpTickersQuick.Controls.Add(this.txtTickersQuick);
            this.grpTickersQuick.Location = new System.Drawing.Point(278, 3);
            this.grpTickersQuick.Name = "grpTickersQuick";
            this.grpTickersQuick.Size = new System.Drawing.Size(282, 52);
            this.grpTickersQuick.TabIndex = 14;
            this.grpTickersQuick.TabStop = false;
            this.grpTickersQuick.Text = "Ticker(s)";
            // 
            // txtTickersQuick
            // 
            this.txtTickersQuick.Location = new System.Drawing.Point(6, 19);
            this.txtTickersQuick.Name = "txtTickersQuick";
            this.txtTickersQuick.Size = new System.Drawing.Size(270, 20);
            this.txtTickersQuick.TabIndex = 4;
            this.txtTickersQuick.TextChanged += new System.EventHandler(this.txtTickersQuick_TextChanged);
            this.txtTickersQuick.Leave += new System.EventHandler(this.txtTickersQuick_Leave);
            this.txtTickersQuick.Enter += new System.EventHandler(this.txtTickersQuick_Enter);
            // 
            // grpDataQuick
            // 
            this.grpDataQuick.Controls.Add(this.chkHeadersQuick);
            this.grpDataQuick.Controls.Add(this.lblColumnsQuick);
            this.grpDataQuick.Controls.Add(this.lstColumnsQuick);
            this.grpDataQuick.Controls.Add(this.lblDataSourceQuick);
            this.grpDataQuick.Controls.Add(this.cboDataSourceQuick);
            this.grpDataQuick.Location = new System.Drawing.Point(3, 3);
            this.grpDataQuick.Name = "grpDataQuick";
            this.grpDataQuick.Size = new System.Drawing.Size(269, 362);
            this.grpDataQuick.TabIndex = 10;
            this.grpDataQuick.TabStop = false;
            this.grpDataQuick.Text = "Data";
            // 
            // chkHeadersQuick
            // 
            this.chkHeadersQuick.AutoSize = true;
            this.chkHeadersQuick.Checked = true;
            this.chkHeadersQuick.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHeadersQuick.Location = new System.Drawing.Point(9, 331);
            this.chkHeadersQuick.Name = "chkHeadersQuick";
            this.chkHeadersQuick.Size = new System.Drawing.Size(66, 17);
            this.chkHeadersQuick.TabIndex = 3;
            this.chkHeadersQuick.Text = "Headers";
            this.chkHeadersQuick.UseVisualStyleBackColor = true;
            // 
            // lblColumnsQuick
            // 
            this.lblColumnsQuick.AutoSize = true;
            this.lblColumnsQuick.Location = new System.Drawing.Point(6, 71);
            this.lblColumnsQuick.Name = "lblColumnsQuick";
            this.lblColumnsQuick.Size = new System.Drawing.Size(47, 13);
            this.lblColumnsQuick.TabIndex = 2;
            this.lblColumnsQuick.Text = "Columns";
            // 
            // lstColumnsQuick
            // 
            this.lstColumnsQuick.FormattingEnabled = true;
            this.lstColumnsQuick.Location = new System.Drawing.Point(6, 87);
            this.lstColumnsQuick.Name = "lstColumnsQuick";
            this.lstColumnsQuick.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstColumnsQuick.Size = new System.Drawing.Size(257, 238);
            this.lstColumnsQuick.TabIndex = 2;
            // 
            // lblDataSourceQuick
            // 
            this.lblDataSourceQuick.AutoSize = true;
            this.lblDataSourceQuick.Location = new System.Drawing.Point(6, 19);
            this.lblDataSourceQuick.Name = "lblDataSourceQuick";
            this.lblDataSourceQuick.Size = new System.Drawing.Size(67, 13);
            this.lblDataSourceQuick.TabIndex = 0;
            this.lblDataSourceQuick.Text = "Data Source";
            // 
            // cboDataSourceQuick
            // 
            this.cboDataSourceQuick.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataSourceQuick.FormattingEnabled = true;
            this.cboDataSourceQuick.Location = new System.Drawing.Point(6, 35);
            this.cboDataSourceQuick.Name = "cboDataSourceQuick";
            this.cboDataSourceQuick.Size = new System.Drawing.Size(257, 21);
            this.cboDataSourceQuick.TabIndex = 1;
            this.cboDataSourceQuick.SelectedIndexChanged += new System.EventHandler(this.cboDataSourceQuick_SelectedIndexChanged);
            // 
            // tabAdvanced
            // 
            this.tabAdvanced.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabAdvanced.Controls.Add(this.grpInsertion);
            this.tabAdvanced.Controls.Add(this.grpSource);
            this.tabAdvanced.Controls.Add(this.grpDates);
            this.tabAdvanced.Controls.Add(this.grpTickersAdvanced);
            this.tabAdvanced.Controls.Add(this.grpType);
            this.tabAdvanced.Location = new System.Drawing.Point(4, 22);
            this.tabAdvanced.Name = "tabAdvanced";
            this.tabAdvanced.Padding = new System.Windows.Forms.Padding(3);
            this.tabAdvanced.Size = new System.Drawing.Size(566, 366);
            this.tabAdvanced.TabIndex = 1;
            this.tabAdvanced.Text = "Advanced";
            // 
            // grpInsertion
            // 
            this.grpInsertion.Controls.Add(this.rdoNewSheetAdvanced);
            this.grpInsertion.Controls.Add(this.rdoExistingSheetAdvanced);
            this.grpInsertion.Controls.Add(this.txtAnchorCellAdvanced);
            this.grpInsertion.Location = new System.Drawing.Point(278, 262);
            this.grpInsertion.Name = "grpInsertion";
            this.grpInsertion.Size = new System.Drawing.Size(282, 64);
            this.grpInsertion.TabIndex = 13;
            this.grpInsertion.TabStop = false;
            this.grpInsertion.Text = "Insertion";
            // 
            // rdoNewSheetAdvanced
            // 
            this.rdoNewSheetAdvanced.AutoSize = true;
            this.rdoNewSheetAdvanced.Location = new System.Drawing.Point(6, 44);
            this.rdoNewSheetAdvanced.Name = "rdoNewSheetAdvanced";
            this.rdoNewSheetAdvanced.Size = new System.Drawing.Size(102, 17);
            this.rdoNewSheetAdvanced.TabIndex = 24;
            this.rdoNewSheetAdvanced.Text = "New Worksheet";
            this.rdoNewSheetAdvanced.UseVisualStyleBackColor = true;
            // 
            // rdoExistingSheetAdvanced
            // 
            this.rdoExistingSheetAdvanced.AutoSize = true;
            this.rdoExistingSheetAdvanced.Checked = true;
            this.rdoExistingSheetAdvanced.Location = new System.Drawing.Point(6, 21);
            this.rdoExistingSheetAdvanced.Name = "rdoExistingSheetAdvanced";
            this.rdoExistingSheetAdvanced.Size = new System.Drawing.Size(92, 17);
            this.rdoExistingSheetAdvanced.TabIndex = 22;
            this.rdoExistingSheetAdvanced.TabStop = true;
            this.rdoExistingSheetAdvanced.Text = "Existing Sheet";
            this.rdoExistingSheetAdvanced.UseVisualStyleBackColor = true;
            // 
            // txtAnchorCellAdvanced
            // 
            this.txtAnchorCellAdvanced.Location = new System.Drawing.Point(114, 18);
            this.txtAnchorCellAdvanced.Name = "txtAnchorCellAdvanced";
            this.txtAnchorCellAdvanced.Size = new System.Drawing.Size(162, 20);
            this.txtAnchorCellAdvanced.TabIndex = 23;
            this.txtAnchorCellAdvanced.Leave += new System.EventHandler(this.txtAnchorCellAdvanced_Leave);
            this.txtAnchorCellAdvanced.Enter += new System.EventHandler(this.txtAnchorCellAdvanced_Enter);
            // 
            // grpSource
            // 
            this.grpSource.Controls.Add(this.chkHeadersAdvanced);
            this.grpSource.Controls.Add(this.cmdDown);
            this.grpSource.Controls.Add(this.cmdUp);
            this.grpSource.Controls.Add(this.chkRecent);
            this.grpSource.Controls.Add(this.cmdRemove);
            this.grpSource.Controls.Add(this.cmdAdd);
            this.grpSource.Controls.Add(this.lblReturnColumns);
            this.grpSource.Controls.Add(this.lblAvailableColumns);
            this.grpSource.Controls.Add(this.lstAvailableColsAdvanced);
            this.grpSource.Controls.Add(this.lblDataSourceAdvanced);
            this.grpSource.Controls.Add(this.cboDataSourcesAdvanced);
            this.grpSource.Controls.Add(this.lstReturnColsAdvanced);
            this.grpSource.Location = new System.Drawing.Point(3, 3);
            this.grpSource.Name = "grpSource";
            this.grpSource.Size = new System.Drawing.Size(269, 362);
            this.grpSource.TabIndex = 9;
            this.grpSource.TabStop = false;
            this.grpSource.Text = "Return Data";
            // 
            // chkHeadersAdvanced
            // 
            this.chkHeadersAdvanced.AutoSize = true;
            this.chkHeadersAdvanced.Checked = true;
            this.chkHeadersAdvanced.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHeadersAdvanced.Location = new System.Drawing.Point(185, 333);
            this.chkHeadersAdvanced.Name = "chkHeadersAdvanced";
            this.chkHeadersAdvanced.Size = new System.Drawing.Size(66, 17);
            this.chkHeadersAdvanced.TabIndex = 9;
            this.chkHeadersAdvanced.Text = "Headers";
            this.chkHeadersAdvanced.UseVisualStyleBackColor = true;
            // 
            // cmdDown
            // 
            this.cmdDown.Enabled = false;
            this.cmdDown.Location = new System.Drawing.Point(135, 329);
            this.cmdDown.Name = "cmdDown";
            this.cmdDown.Size = new System.Drawing.Size(23, 23);
            this.cmdDown.TabIndex = 8;
            this.cmdDown.Text = "-";
            this.cmdDown.UseVisualStyleBackColor = true;
            this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
            // 
            // cmdUp
            // 
            this.cmdUp.Enabled = false;
            this.cmdUp.Location = new System.Drawing.Point(106, 329);
            this.cmdUp.Name = "cmdUp";
            this.cmdUp.Size = new System.Drawing.Size(23, 23);
            this.cmdUp.TabIndex = 7;
            this.cmdUp.Text = "+";
            this.cmdUp.UseVisualStyleBackColor = true;
            this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
            // 
            // chkRecent
            // 
            this.chkRecent.AutoSize = true;
            this.chkRecent.Checked = true;
            this.chkRecent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRecent.Location = new System.Drawing.Point(185, 168);
            this.chkRecent.Name = "chkRecent";
            this.chkRecent.Size = new System.Drawing.Size(61, 17);
            this.chkRecent.TabIndex = 5;
            this.chkRecent.Text = "Recent";
            this.chkRecent.UseVisualStyleBackColor = true;
            // 
            // cmdRemove
            // 
            this.cmdRemove.Location = new System.Drawing.Point(135, 162);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(23, 23);
            this.cmdRemove.TabIndex = 4;
            this.cmdRemove.Text = "-";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cmdAdd.Location = new System.Drawing.Point(106, 162);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(23, 23);
            this.cmdAdd.TabIndex = 3;
            this.cmdAdd.Text = "+";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // lblReturnColumns
            // 
            this.lblReturnColumns.AutoSize = true;
            this.lblReturnColumns.Location = new System.Drawing.Point(6, 186);
            this.lblReturnColumns.Name = "lblReturnColumns";
            this.lblReturnColumns.Size = new System.Drawing.Size(82, 13);
            this.lblReturnColumns.TabIndex = 7;
            this.lblReturnColumns.Text = "Return Columns";
            // 
            // lblAvailableColumns
            // 
            this.lblAvailableColumns.AutoSize = true;
            this.lblAvailableColumns.Location = new System.Drawing.Point(6, 71);
            this.lblAvailableColumns.Name = "lblAvailableColumns";
            this.lblAvailableColumns.Size = new System.Drawing.Size(93, 13);
            this.lblAvailableColumns.TabIndex = 2;
            this.lblAvailableColumns.Text = "Available Columns";
            // 
            // lstAvailableColsAdvanced
            // 
            this.lstAvailableColsAdvanced.FormattingEnabled = true;
            this.lstAvailableColsAdvanced.Location = new System.Drawing.Point(6, 87);
            this.lstAvailableColsAdvanced.Name = "lstAvailableColsAdvanced";
            this.lstAvailableColsAdvanced.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstAvailableColsAdvanced.Size = new System.Drawing.Size(257, 69);
            this.lstAvailableColsAdvanced.TabIndex = 2;
            this.lstAvailableColsAdvanced.SelectedIndexChanged += new System.EventHandler(this.lstAvailableColsAdvanced_SelectedIndexChanged);
            // 
            // lblDataSourceAdvanced
            // 
            this.lblDataSourceAdvanced.AutoSize = true;
            this.lblDataSourceAdvanced.Location = new System.Drawing.Point(6, 19);
            this.lblDataSourceAdvanced.Name = "lblDataSourceAdvanced";
            this.lblDataSourceAdvanced.Size = new System.Drawing.Size(67, 13);
            this.lblDataSourceAdvanced.TabIndex = 0;
            this.lblDataSourceAdvanced.Text = "Data Source";
            // 
            // cboDataSourcesAdvanced
            // 
            this.cboDataSourcesAdvanced.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataSourcesAdvanced.FormattingEnabled = true;
            this.cboDataSourcesAdvanced.Location = new System.Drawing.Point(6, 35);
            this.cboDataSourcesAdvanced.Name = "cboDataSourcesAdvanced";
            this.cboDataSourcesAdvanced.Size = new System.Drawing.Size(257, 21);
            this.cboDataSourcesAdvanced.TabIndex = 1;
            this.cboDataSourcesAdvanced.SelectedIndexChanged += new System.EventHandler(this.cboDataSourcesAdvanced_SelectedIndexChanged);
            // 
            // lstReturnColsAdvanced
            // 
            this.lstReturnColsAdvanced.FormattingEnabled = true;
            this.lstReturnColsAdvanced.Location = new System.Drawing.Point(6, 202);
            this.lstReturnColsAdvanced.Name = "lstReturnColsAdvanced";
            this.lstReturnColsAdvanced.Size = new System.Drawing.Size(257, 121);
            this.lstReturnColsAdvanced.TabIndex = 6;
            this.lstReturnColsAdvanced.SelectedIndexChanged += new System.EventHandler(this.lstReturnColsAdvanced_SelectedIndexChanged);
            // 
            // grpDates
            // 
            this.grpDates.Controls.Add(this.chkMatchDatesAdvanced);
            this.grpDates.Controls.Add(this.chkDescendingAdvanced);
            this.grpDates.Controls.Add(this.rdoSpecDates);
            this.grpDates.Controls.Add(this.lblSpecificDates);
            this.grpDates.Controls.Add(this.txtSpecDates);
            this.grpDates.Controls.Add(this.rdoDateRange);
            this.grpDates.Controls.Add(this.lblMaxRowsAdvanced);
            this.grpDates.Controls.Add(this.txtMaxRowsAdvanced);
            this.grpDates.Controls.Add(this.lblEndAdvanced);
            this.grpDates.Controls.Add(this.txtEndDateAdvanced);
            this.grpDates.Controls.Add(this.lblStartAdvanced);
            this.grpDates.Controls.Add(this.txtStartDateAdvanced);
            this.grpDates.Location = new System.Drawing.Point(278, 118);
            this.grpDates.Name = "grpDates";
            this.grpDates.Size = new System.Drawing.Size(282, 138);
            this.grpDates.TabIndex = 12;
            this.grpDates.TabStop = false;
            this.grpDates.Text = "Dates";
            // 
            // chkMatchDatesAdvanced
            // 
            this.chkMatchDatesAdvanced.AutoSize = true;
            this.chkMatchDatesAdvanced.Checked = true;
            this.chkMatchDatesAdvanced.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMatchDatesAdvanced.Enabled = false;
            this.chkMatchDatesAdvanced.Location = new System.Drawing.Point(112, 115);
            this.chkMatchDatesAdvanced.Name = "chkMatchDatesAdvanced";
            this.chkMatchDatesAdvanced.Size = new System.Drawing.Size(85, 17);
            this.chkMatchDatesAdvanced.TabIndex = 21;
            this.chkMatchDatesAdvanced.Text = "Match dates";
            this.chkMatchDatesAdvanced.UseVisualStyleBackColor = true;
            // 
            // chkDescendingAdvanced
            // 
            this.chkDescendingAdvanced.AutoSize = true;
            this.chkDescendingAdvanced.Location = new System.Drawing.Point(23, 115);
            this.chkDescendingAdvanced.Name = "chkDescendingAdvanced";
            this.chkDescendingAdvanced.Size = new System.Drawing.Size(83, 17);
            this.chkDescendingAdvanced.TabIndex = 20;
            this.chkDescendingAdvanced.Text = "Descending";
            this.chkDescendingAdvanced.UseVisualStyleBackColor = true;
            // 
            // rdoSpecDates
            // 
            this.rdoSpecDates.AutoSize = true;
            this.rdoSpecDates.Location = new System.Drawing.Point(6, 87);
            this.rdoSpecDates.Name = "rdoSpecDates";
            this.rdoSpecDates.Size = new System.Drawing.Size(14, 13);
            this.rdoSpecDates.TabIndex = 18;
            this.rdoSpecDates.UseVisualStyleBackColor = true;
            // 
            // lblSpecificDates
            // 
            this.lblSpecificDates.AutoSize = true;
            this.lblSpecificDates.Location = new System.Drawing.Point(20, 68);
            this.lblSpecificDates.Name = "lblSpecificDates";
            this.lblSpecificDates.Size = new System.Drawing.Size(76, 13);
            this.lblSpecificDates.TabIndex = 8;
            this.lblSpecificDates.Text = "Specific Dates";
            // 
            // txtSpecDates
            // 
            this.txtSpecDates.Enabled = false;
            this.txtSpecDates.Location = new System.Drawing.Point(23, 84);
            this.txtSpecDates.Name = "txtSpecDates";
            this.txtSpecDates.Size = new System.Drawing.Size(253, 20);
            this.txtSpecDates.TabIndex = 19;
            this.txtSpecDates.Leave += new System.EventHandler(this.txtSpecDates_Leave);
            this.txtSpecDates.Enter += new System.EventHandler(this.txtSpecDates_Enter);
            // 
            // rdoDateRange
            // 
            this.rdoDateRange.AutoSize = true;
            this.rdoDateRange.Checked = true;
            this.rdoDateRange.Location = new System.Drawing.Point(6, 38);
            this.rdoDateRange.Name = "rdoDateRange";
            this.rdoDateRange.Size = new System.Drawing.Size(14, 13);
            this.rdoDateRange.TabIndex = 14;
            this.rdoDateRange.TabStop = true;
            this.rdoDateRange.UseVisualStyleBackColor = true;
            this.rdoDateRange.CheckedChanged += new System.EventHandler(this.rdoDateRange_CheckedChanged);
            // 
            // lblMaxRowsAdvanced
            // 
            this.lblMaxRowsAdvanced.AutoSize = true;
            this.lblMaxRowsAdvanced.Location = new System.Drawing.Point(203, 19);
            this.lblMaxRowsAdvanced.Name = "lblMaxRowsAdvanced";
            this.lblMaxRowsAdvanced.Size = new System.Drawing.Size(57, 13);
            this.lblMaxRowsAdvanced.TabIndex = 6;
            this.lblMaxRowsAdvanced.Text = "Max Rows";
            // 
            // txtMaxRowsAdvanced
            // 
            this.txtMaxRowsAdvanced.Location = new System.Drawing.Point(206, 35);
            this.txtMaxRowsAdvanced.Name = "txtMaxRowsAdvanced";
            this.txtMaxRowsAdvanced.Size = new System.Drawing.Size(70, 20);
            this.txtMaxRowsAdvanced.TabIndex = 17;
            this.txtMaxRowsAdvanced.Leave += new System.EventHandler(this.txtMaxRowsAdvanced_Leave);
            this.txtMaxRowsAdvanced.Enter += new System.EventHandler(this.txtMaxRowsAdvanced_Enter);
            // 
            // lblEndAdvanced
            // 
            this.lblEndAdvanced.AutoSize = true;
            this.lblEndAdvanced.Location = new System.Drawing.Point(111, 19);
            this.lblEndAdvanced.Name = "lblEndAdvanced";
            this.lblEndAdvanced.Size = new System.Drawing.Size(26, 13);
            this.lblEndAdvanced.TabIndex = 4;
            this.lblEndAdvanced.Text = "End";
            // 
            // txtEndDateAdvanced
            // 
            this.txtEndDateAdvanced.Location = new System.Drawing.Point(114, 35);
            this.txtEndDateAdvanced.Name = "txtEndDateAdvanced";
            this.txtEndDateAdvanced.Size = new System.Drawing.Size(80, 20);
            this.txtEndDateAdvanced.TabIndex = 16;
            this.txtEndDateAdvanced.Leave += new System.EventHandler(this.txtEndDateAdvanced_Leave);
            this.txtEndDateAdvanced.Enter += new System.EventHandler(this.txtEndDateAdvanced_Enter);
            // 
            // lblStartAdvanced
            // 
            this.lblStartAdvanced.AutoSize = true;
            this.lblStartAdvanced.Location = new System.Drawing.Point(20, 19);
            this.lblStartAdvanced.Name = "lblStartAdvanced";
            this.lblStartAdvanced.Size = new System.Drawing.Size(29, 13);
            this.lblStartAdvanced.TabIndex = 2;
            this.lblStartAdvanced.Text = "Start";
            // 
            // txtStartDateAdvanced
            // 
            this.txtStartDateAdvanced.Location = new System.Drawing.Point(23, 35);
            this.txtStartDateAdvanced.Name = "txtStartDateAdvanced";
            this.txtStartDateAdvanced.Size = new System.Drawing.Size(80, 20);
            this.txtStartDateAdvanced.TabIndex = 15;
            this.txtStartDateAdvanced.Leave += new System.EventHandler(this.txtStartDateAdvanced_Leave);
            this.txtStartDateAdvanced.Enter += new System.EventHandler(this.txtStartDateAdvanced_Enter);
            // 
            // grpTickersAdvanced
            // 
            this.grpTickersAdvanced.Controls.Add(this.txtTickersAdvanced);
            this.grpTickersAdvanced.Location = new System.Drawing.Point(278, 60);
            this.grpTickersAdvanced.Name = "grpTickersAdvanced";
            this.grpTickersAdvanced.Size = new System.Drawing.Size(282, 52);
            this.grpTickersAdvanced.TabIndex = 11;
            this.grpTickersAdvanced.TabStop = false;
            this.grpTickersAdvanced.Text = "Ticker(s)";
            // 
            // txtTickersAdvanced
            // 
            this.txtTickersAdvanced.Location = new System.Drawing.Point(6, 19);
            this.txtTickersAdvanced.Name = "txtTickersAdvanced";
            this.txtTickersAdvanced.Size = new System.Drawing.Size(270, 20);
            this.txtTickersAdvanced.TabIndex = 13;
            this.txtTickersAdvanced.TextChanged += new System.EventHandler(this.txtTickersAdvanced_TextChanged);
            this.txtTickersAdvanced.Leave += new System.EventHandler(this.txtTickersAdvanced_Leave);
            this.txtTickersAdvanced.Enter += new System.EventHandler(this.txtTickersAdvanced_Enter);
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.rdoStatic);
            this.grpType.Controls.Add(this.rdoPIT);
            this.grpType.Controls.Add(this.rdoTimeSeries);
            this.grpType.Location = new System.Drawing.Point(278, 3);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(282, 51);
            this.grpType.TabIndex = 10;
            this.grpType.TabStop = false;
            this.grpType.Text = "Query Type";
            // 
            // rdoStatic
            // 
            this.rdoStatic.AutoSize = true;
            this.rdoStatic.Location = new System.Drawing.Point(184, 19);
            this.rdoStatic.Name = "rdoStatic";
            this.rdoStatic.Size = new System.Drawing.Size(52, 17);
            this.rdoStatic.TabIndex = 12;
            this.rdoStatic.Text = "Static";
            this.rdoStatic.UseVisualStyleBackColor = true;
            // 
            // rdoPIT
            // 
            this.rdoPIT.AutoSize = true;
            this.rdoPIT.Location = new System.Drawing.Point(92, 19);
            this.rdoPIT.Name = "rdoPIT";
            this.rdoPIT.Size = new System.Drawing.Size(86, 17);
            this.rdoPIT.TabIndex = 11;
            this.rdoPIT.Text = "Point-in-Time";
            this.rdoPIT.UseVisualStyleBackColor = true;
            this.rdoPIT.CheckedChanged += new System.EventHandler(this.rdoPIT_CheckedChanged);
            // 
            // rdoTimeSeries
            // 
            this.rdoTimeSeries.AutoSize = true;
            this.rdoTimeSeries.Checked = true;
            this.rdoTimeSeries.Location = new System.Drawing.Point(6, 19);
            this.rdoTimeSeries.Name = "rdoTimeSeries";
            this.rdoTimeSeries.Size = new System.Drawing.Size(80, 17);
            this.rdoTimeSeries.TabIndex = 10;
            this.rdoTimeSeries.TabStop = true;
            this.rdoTimeSeries.Text = "Time Series";
            this.rdoTimeSeries.UseVisualStyleBackColor = true;
            this.rdoTimeSeries.CheckedChanged += new System.EventHandler(this.rdoTimeSeries_CheckedChanged);
            // 
            // cmdRun
            // 
            this.cmdRun.Location = new System.Drawing.Point(410, 399);
            this.cmdRun.Name = "cmdRun";
            this.cmdRun.Size = new System.Drawing.Size(75, 23);
            this.cmdRun.TabIndex = 25;
            this.cmdRun.Text = "&Run";
            this.cmdRun.UseVisualStyleBackColor = true;
            this.cmdRun.Click += new System.EventHandler(this.cmdRun_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(489, 399);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 26;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // DataQueryForm
            // 
            this.AcceptButton = this.cmdRun;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(569, 427);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdRun);
            this.Controls.Add(this.tcDataQuery);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataQueryForm";
            this.Text = "Data Query";
            this.Load += new System.EventHandler(this.DataQueryForm_Load);
            this.VisibleChanged += new System.EventHandler(this.DataQueryForm_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataQueryForm_FormClosing);
            this.tcDataQuery.ResumeLayout(false);
            this.tabQuick.ResumeLayout(false);
            this.grpAdditional.ResumeLayout(false);
            this.grpAdditional.PerformLayout();
            this.grpInsertionQuick.ResumeLayout(false);
            this.grpInsertionQuick.PerformLayout();
            this.grpDatesQuick.ResumeLayout(false);
            this.grpDatesQuick.PerformLayout();
            this.grpTickersQuick.ResumeLayout(false);
            this.grpTickersQuick.PerformLayout();
            this.grpDataQuick.ResumeLayout(false);
            this.grpDataQuick.PerformLayout();
            this.tabAdvanced.ResumeLayout(false);
            this.grpInsertion.ResumeLayout(false);
            this.grpInsertion.PerformLayout();
            this.grpSource.ResumeLayout(false);
            this.grpSource.PerformLayout();
            this.grpDates.ResumeLayout(false);
            this.grpDates.PerformLayout();
            this.grpTickersAdvanced.ResumeLayout(false);
            this.grpTickersAdvanced.PerformLayout();
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.TabPage tabQuick;
        private System.Windows.Forms.TabPage tabAdvanced;
        private System.Windows.Forms.GroupBox grpInsertion;
        private System.Windows.Forms.RadioButton rdoNewSheetAdvanced;
        public System.Windows.Forms.RadioButton rdoExistingSheetAdvanced;
        public System.Windows.Forms.TextBox txtAnchorCellAdvanced;
        private System.Windows.Forms.GroupBox grpSource;
        private System.Windows.Forms.CheckBox chkHeadersAdvanced;
        private System.Windows.Forms.Button cmdDown;
        private System.Windows.Forms.Button cmdUp;
        private System.Windows.Forms.CheckBox chkRecent;
        private System.Windows.Forms.Button cmdRemove;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.Label lblReturnColumns;
        private System.Windows.Forms.Label lblAvailableColumns;
        private System.Windows.Forms.ListBox lstAvailableColsAdvanced;
        private System.Windows.Forms.Label lblDataSourceAdvanced;
        public System.Windows.Forms.ComboBox cboDataSourcesAdvanced;
        public System.Windows.Forms.ListBox lstReturnColsAdvanced;
        private System.Windows.Forms.GroupBox grpDates;
        private System.Windows.Forms.CheckBox chkDescendingAdvanced;
        private System.Windows.Forms.RadioButton rdoSpecDates;
        private System.Windows.Forms.Label lblSpecificDates;
        public System.Windows.Forms.TextBox txtSpecDates;
        public System.Windows.Forms.RadioButton rdoDateRange;
        private System.Windows.Forms.Label lblMaxRowsAdvanced;
        public System.Windows.Forms.TextBox txtMaxRowsAdvanced;
        private System.Windows.Forms.Label lblEndAdvanced;
        private System.Windows.Forms.Label lblStartAdvanced;
        private System.Windows.Forms.GroupBox grpTickersAdvanced;
        public System.Windows.Forms.TextBox txtTickersAdvanced;
        private System.Windows.Forms.GroupBox grpType;
        private System.Windows.Forms.Button cmdRun;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.GroupBox grpDataQuick;
        private System.Windows.Forms.CheckBox chkHeadersQuick;
        private System.Windows.Forms.Label lblColumnsQuick;
        private System.Windows.Forms.Label lblDataSourceQuick;
        public System.Windows.Forms.ComboBox cboDataSourceQuick;
        private System.Windows.Forms.GroupBox grpInsertionQuick;
        private System.Windows.Forms.RadioButton rdoNewWorksheetQuick;
        public System.Windows.Forms.RadioButton rdoExistingSheetQuick;
        public System.Windows.Forms.TextBox txtAnchorCellQuick;
        private System.Windows.Forms.GroupBox grpDatesQuick;
        private System.Windows.Forms.CheckBox chkDescendingQuick;
        private System.Windows.Forms.Label lblMaxRowsQuick;
        public System.Windows.Forms.TextBox txtMaxRowsQuick;
        private System.Windows.Forms.Label lblEndQuick;
        private System.Windows.Forms.Label lblStartQuick;
        private System.Windows.Forms.GroupBox grpTickersQuick;
        public System.Windows.Forms.TextBox txtTickersQuick;
        public System.Windows.Forms.TabControl tcDataQuery;
        public System.Windows.Forms.ListBox lstColumnsQuick;
        public System.Windows.Forms.RadioButton rdoPIT;
        public System.Windows.Forms.RadioButton rdoTimeSeries;
        public System.Windows.Forms.RadioButton rdoStatic;
        public System.Windows.Forms.TextBox txtEndDateAdvanced;
        public System.Windows.Forms.TextBox txtStartDateAdvanced;
        public System.Windows.Forms.TextBox txtEndDateQuick;
        public System.Windows.Forms.TextBox txtStartDateQuick;
        private System.Windows.Forms.GroupBox grpAdditional;
        private System.Windows.Forms.CheckBox chkChange;
        private System.Windows.Forms.CheckBox chkLog;
        private System.Windows.Forms.CheckBox chkSimple;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cboReturnsColumn;
        private System.Windows.Forms.CheckBox chkMatchDatesQuick;
        private System.Windows.Forms.CheckBox chkMatchDatesAdvanced;
    }
}
