namespace FenbeVex
{
    partial class Chart
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Chart));
            this.chtUpper = new ZedGraph.ZedGraphControl();
            this.txtTickers = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chtLower = new ZedGraph.ZedGraphControl();
            this.cmdOptions = new System.Windows.Forms.Button();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.grpAdditionalData = new System.Windows.Forms.GroupBox();
            this.cboAdditionalColumn = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cboAdditionalSource = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.grpUpper = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.chkUpperPercentage = new System.Windows.Forms.CheckBox();
            this.lblUpperValue2 = new System.Windows.Forms.Label();
            this.lblUpperValue1 = new System.Windows.Forms.Label();
            this.txtUpperValue2 = new System.Windows.Forms.TextBox();
            this.txtUpperValue1 = new System.Windows.Forms.TextBox();
            this.chkUpperLogScale = new System.Windows.Forms.CheckBox();
            this.txtUpperMovingAverage3 = new System.Windows.Forms.TextBox();
            this.txtUpperMovingAverage2 = new System.Windows.Forms.TextBox();
            this.txtUpperMovingAverage1 = new System.Windows.Forms.TextBox();
            this.chkUpperMovingAverage3 = new System.Windows.Forms.CheckBox();
            this.chkUpperMovingAverage2 = new System.Windows.Forms.CheckBox();
            this.chkUpperMovingAverage1 = new System.Windows.Forms.CheckBox();
            this.cboUpperType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboUpperOverlay = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.grpLower = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtLowerPeriods = new System.Windows.Forms.TextBox();
            this.lblLowerPeriods = new System.Windows.Forms.Label();
            this.lblLowerValue2 = new System.Windows.Forms.Label();
            this.lblLowerValue1 = new System.Windows.Forms.Label();
            this.txtLowerValue2 = new System.Windows.Forms.TextBox();
            this.txtLowerValue1 = new System.Windows.Forms.TextBox();
            this.chkLowerLogScale = new System.Windows.Forms.CheckBox();
            this.txtLowerMovingAverage3 = new System.Windows.Forms.TextBox();
            this.txtLowerMovingAverage2 = new System.Windows.Forms.TextBox();
            this.txtLowerMovingAverage1 = new System.Windows.Forms.TextBox();
            this.chkLowerMovingAverage3 = new System.Windows.Forms.CheckBox();
            this.chkLowerMovingAverage2 = new System.Windows.Forms.CheckBox();
            this.chkLowerMovingAverage1 = new System.Windows.Forms.CheckBox();
            this.cboLowerType = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cboLowerOverlay = new System.Windows.Forms.ComboBox();
            this.lblLowerOverlay = new System.Windows.Forms.Label();
            this.grpData = new System.Windows.Forms.GroupBox();
            this.cboVolume = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cboClose = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cboLow = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cboHigh = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cboOpen = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cboSource = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.splitChart = new System.Windows.Forms.SplitContainer();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.pnlOptions.SuspendLayout();
            this.grpAdditionalData.SuspendLayout();
            this.grpUpper.SuspendLayout();
            this.grpLower.SuspendLayout();
            this.grpData.SuspendLayout();
            this.splitChart.Panel1.SuspendLayout();
            this.splitChart.Panel2.SuspendLayout();
            this.splitChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // chtUpper
            // 
            this.chtUpper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chtUpper.Location = new System.Drawing.Point(0, 0);
            this.chtUpper.Name = "chtUpper";
            this.chtUpper.ScrollGrace = 0D;
            this.chtUpper.ScrollMaxX = 0D;
            this.chtUpper.ScrollMaxY = 0D;
            this.chtUpper.ScrollMaxY2 = 0D;
            this.chtUpper.ScrollMinX = 0D;
            this.chtUpper.ScrollMinY = 0D;
            this.chtUpper.ScrollMinY2 = 0D;
            this.chtUpper.Size = new System.Drawing.Size(620, 204);
            this.chtUpper.TabIndex = 1;
            // 
            // txtTickers
            // 
            this.txtTickers.Location = new System.Drawing.Point(54, 3);
            this.txtTickers.Name = "txtTickers";
            this.txtTickers.Size = new System.Drawing.Size(169, 20);
            this.txtTickers.TabIndex = 0;
            this.txtTickers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTickers_KeyDown);
            this.txtTickers.Leave += new System.EventHandler(this.txtTickers_Leave);
            this.txtTickers.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTickers_KeyPress);
            this.txtTickers.Enter += new System.EventHandler(this.txtTickers_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Ticker(s)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(266, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Start";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(412, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "End";
            // 
            // chtLower
            // 
            this.chtLower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chtLower.Location = new System.Drawing.Point(0, 0);
            this.chtLower.Name = "chtLower";
            this.chtLower.ScrollGrace = 0D;
            this.chtLower.ScrollMaxX = 0D;
            this.chtLower.ScrollMaxY = 0D;
            this.chtLower.ScrollMaxY2 = 0D;
            this.chtLower.ScrollMinX = 0D;
            this.chtLower.ScrollMinY = 0D;
            this.chtLower.ScrollMinY2 = 0D;
            this.chtLower.Size = new System.Drawing.Size(620, 139);
            this.chtLower.TabIndex = 8;
            // 
            // cmdOptions
            // 
            this.cmdOptions.Location = new System.Drawing.Point(549, 3);
            this.cmdOptions.Name = "cmdOptions";
            this.cmdOptions.Size = new System.Drawing.Size(75, 20);
            this.cmdOptions.TabIndex = 3;
            this.cmdOptions.Text = "Options";
            this.cmdOptions.UseVisualStyleBackColor = true;
            this.cmdOptions.Click += new System.EventHandler(this.cmdOptions_Click);
            // 
            // pnlOptions
            // 
            this.pnlOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOptions.Controls.Add(this.grpAdditionalData);
            this.pnlOptions.Controls.Add(this.grpUpper);
            this.pnlOptions.Controls.Add(this.grpLower);
            this.pnlOptions.Controls.Add(this.grpData);
            this.pnlOptions.Location = new System.Drawing.Point(4, 28);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(731, 432);
            this.pnlOptions.TabIndex = 11;
            this.pnlOptions.Visible = false;
            // 
            // grpAdditionalData
            // 
            this.grpAdditionalData.Controls.Add(this.cboAdditionalColumn);
            this.grpAdditionalData.Controls.Add(this.label19);
            this.grpAdditionalData.Controls.Add(this.cboAdditionalSource);
            this.grpAdditionalData.Controls.Add(this.label20);
            this.grpAdditionalData.Location = new System.Drawing.Point(444, 314);
            this.grpAdditionalData.Name = "grpAdditionalData";
            this.grpAdditionalData.Size = new System.Drawing.Size(277, 107);
            this.grpAdditionalData.TabIndex = 100;
            this.grpAdditionalData.TabStop = false;
            this.grpAdditionalData.Text = "Additional Data";
            // 
            // cboAdditionalColumn
            // 
            this.cboAdditionalColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAdditionalColumn.Enabled = false;
            this.cboAdditionalColumn.FormattingEnabled = true;
            this.cboAdditionalColumn.Location = new System.Drawing.Point(9, 77);
            this.cboAdditionalColumn.Name = "cboAdditionalColumn";
            this.cboAdditionalColumn.Size = new System.Drawing.Size(262, 21);
            this.cboAdditionalColumn.TabIndex = 29;
            this.cboAdditionalColumn.SelectedIndexChanged += new System.EventHandler(this.cboAdditionalColumn_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 61);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(42, 13);
            this.label19.TabIndex = 8;
            this.label19.Text = "Column";
            // 
            // cboAdditionalSource
            // 
            this.cboAdditionalSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAdditionalSource.Enabled = false;
            this.cboAdditionalSource.FormattingEnabled = true;
            this.cboAdditionalSource.Location = new System.Drawing.Point(9, 33);
            this.cboAdditionalSource.Name = "cboAdditionalSource";
            this.cboAdditionalSource.Size = new System.Drawing.Size(262, 21);
            this.cboAdditionalSource.TabIndex = 28;
            this.cboAdditionalSource.SelectedIndexChanged += new System.EventHandler(this.cboAdditionalSource_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 17);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(41, 13);
            this.label20.TabIndex = 6;
            this.label20.Text = "Source";
            // 
            // grpUpper
            // 
            this.grpUpper.Controls.Add(this.label13);
            this.grpUpper.Controls.Add(this.chkUpperPercentage);
            this.grpUpper.Controls.Add(this.lblUpperValue2);
            this.grpUpper.Controls.Add(this.lblUpperValue1);
            this.grpUpper.Controls.Add(this.txtUpperValue2);
            this.grpUpper.Controls.Add(this.txtUpperValue1);
            this.grpUpper.Controls.Add(this.chkUpperLogScale);
            this.grpUpper.Controls.Add(this.txtUpperMovingAverage3);
            this.grpUpper.Controls.Add(this.txtUpperMovingAverage2);
            this.grpUpper.Controls.Add(this.txtUpperMovingAverage1);
            this.grpUpper.Controls.Add(this.chkUpperMovingAverage3);
            this.grpUpper.Controls.Add(this.chkUpperMovingAverage2);
            this.grpUpper.Controls.Add(this.chkUpperMovingAverage1);
            this.grpUpper.Controls.Add(this.cboUpperType);
            this.grpUpper.Controls.Add(this.label6);
            this.grpUpper.Controls.Add(this.cboUpperOverlay);
            this.grpUpper.Controls.Add(this.label5);
            this.grpUpper.Location = new System.Drawing.Point(3, 2);
            this.grpUpper.Name = "grpUpper";
            this.grpUpper.Size = new System.Drawing.Size(215, 419);
            this.grpUpper.TabIndex = 97;
            this.grpUpper.TabStop = false;
            this.grpUpper.Text = "Upper Chart";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(113, 165);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(42, 13);
            this.label13.TabIndex = 26;
            this.label13.Text = "Periods";
            // 
            // chkUpperPercentage
            // 
            this.chkUpperPercentage.AutoSize = true;
            this.chkUpperPercentage.Location = new System.Drawing.Point(6, 289);
            this.chkUpperPercentage.Name = "chkUpperPercentage";
            this.chkUpperPercentage.Size = new System.Drawing.Size(116, 17);
            this.chkUpperPercentage.TabIndex = 14;
            this.chkUpperPercentage.Text = "Show Percentages";
            this.chkUpperPercentage.UseVisualStyleBackColor = true;
            // 
            // lblUpperValue2
            // 
            this.lblUpperValue2.AutoSize = true;
            this.lblUpperValue2.Location = new System.Drawing.Point(7, 133);
            this.lblUpperValue2.Name = "lblUpperValue2";
            this.lblUpperValue2.Size = new System.Drawing.Size(43, 13);
            this.lblUpperValue2.TabIndex = 17;
            this.lblUpperValue2.Text = "Value 2";
            this.lblUpperValue2.Visible = false;
            // 
            // lblUpperValue1
            // 
            this.lblUpperValue1.AutoSize = true;
            this.lblUpperValue1.Location = new System.Drawing.Point(6, 107);
            this.lblUpperValue1.Name = "lblUpperValue1";
            this.lblUpperValue1.Size = new System.Drawing.Size(43, 13);
            this.lblUpperValue1.TabIndex = 16;
            this.lblUpperValue1.Text = "Value 1";
            this.lblUpperValue1.Visible = false;
            // 
            // txtUpperValue2
            // 
            this.txtUpperValue2.Location = new System.Drawing.Point(116, 130);
            this.txtUpperValue2.Name = "txtUpperValue2";
            this.txtUpperValue2.Size = new System.Drawing.Size(30, 20);
            this.txtUpperValue2.TabIndex = 7;
            this.txtUpperValue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUpperValue2.Visible = false;
            // 
            // txtUpperValue1
            // 
            this.txtUpperValue1.Location = new System.Drawing.Point(116, 104);
            this.txtUpperValue1.Name = "txtUpperValue1";
            this.txtUpperValue1.Size = new System.Drawing.Size(30, 20);
            this.txtUpperValue1.TabIndex = 6;
            this.txtUpperValue1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUpperValue1.Visible = false;
            // 
            // chkUpperLogScale
            // 
            this.chkUpperLogScale.AutoSize = true;
            this.chkUpperLogScale.Location = new System.Drawing.Point(6, 312);
            this.chkUpperLogScale.Name = "chkUpperLogScale";
            this.chkUpperLogScale.Size = new System.Drawing.Size(110, 17);
            this.chkUpperLogScale.TabIndex = 15;
            this.chkUpperLogScale.Text = "Logarithmic Scale";
            this.chkUpperLogScale.UseVisualStyleBackColor = true;
            // 
            // txtUpperMovingAverage3
            // 
            this.txtUpperMovingAverage3.Location = new System.Drawing.Point(116, 228);
            this.txtUpperMovingAverage3.Name = "txtUpperMovingAverage3";
            this.txtUpperMovingAverage3.Size = new System.Drawing.Size(30, 20);
            this.txtUpperMovingAverage3.TabIndex = 13;
            this.txtUpperMovingAverage3.Text = "50";
            this.txtUpperMovingAverage3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtUpperMovingAverage2
            // 
            this.txtUpperMovingAverage2.Location = new System.Drawing.Point(116, 205);
            this.txtUpperMovingAverage2.Name = "txtUpperMovingAverage2";
            this.txtUpperMovingAverage2.Size = new System.Drawing.Size(30, 20);
            this.txtUpperMovingAverage2.TabIndex = 11;
            this.txtUpperMovingAverage2.Text = "20";
            this.txtUpperMovingAverage2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtUpperMovingAverage1
            // 
            this.txtUpperMovingAverage1.Location = new System.Drawing.Point(116, 181);
            this.txtUpperMovingAverage1.Name = "txtUpperMovingAverage1";
            this.txtUpperMovingAverage1.Size = new System.Drawing.Size(30, 20);
            this.txtUpperMovingAverage1.TabIndex = 9;
            this.txtUpperMovingAverage1.Text = "10";
            this.txtUpperMovingAverage1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkUpperMovingAverage3
            // 
            this.chkUpperMovingAverage3.AutoSize = true;
            this.chkUpperMovingAverage3.Location = new System.Drawing.Point(6, 231);
            this.chkUpperMovingAverage3.Name = "chkUpperMovingAverage3";
            this.chkUpperMovingAverage3.Size = new System.Drawing.Size(104, 17);
            this.chkUpperMovingAverage3.TabIndex = 12;
            this.chkUpperMovingAverage3.Text = "Moving Average";
            this.chkUpperMovingAverage3.UseVisualStyleBackColor = true;
            // 
            // chkUpperMovingAverage2
            // 
            this.chkUpperMovingAverage2.AutoSize = true;
            this.chkUpperMovingAverage2.Location = new System.Drawing.Point(6, 208);
            this.chkUpperMovingAverage2.Name = "chkUpperMovingAverage2";
            this.chkUpperMovingAverage2.Size = new System.Drawing.Size(104, 17);
            this.chkUpperMovingAverage2.TabIndex = 10;
            this.chkUpperMovingAverage2.Text = "Moving Average";
            this.chkUpperMovingAverage2.UseVisualStyleBackColor = true;
            // 
            // chkUpperMovingAverage1
            // 
            this.chkUpperMovingAverage1.AutoSize = true;
            this.chkUpperMovingAverage1.Location = new System.Drawing.Point(6, 184);
            this.chkUpperMovingAverage1.Name = "chkUpperMovingAverage1";
            this.chkUpperMovingAverage1.Size = new System.Drawing.Size(104, 17);
            this.chkUpperMovingAverage1.TabIndex = 8;
            this.chkUpperMovingAverage1.Text = "Moving Average";
            this.chkUpperMovingAverage1.UseVisualStyleBackColor = true;
            // 
            // cboUpperType
            // 
            this.cboUpperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUpperType.FormattingEnabled = true;
            this.cboUpperType.Items.AddRange(new object[] {
            "Line",
            "OHLC",
            "Candlestick"});
            this.cboUpperType.Location = new System.Drawing.Point(6, 33);
            this.cboUpperType.Name = "cboUpperType";
            this.cboUpperType.Size = new System.Drawing.Size(140, 21);
            this.cboUpperType.TabIndex = 4;
            this.cboUpperType.SelectedIndexChanged += new System.EventHandler(this.cboUpperType_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Chart Type";
            // 
            // cboUpperOverlay
            // 
            this.cboUpperOverlay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUpperOverlay.FormattingEnabled = true;
            this.cboUpperOverlay.Items.AddRange(new object[] {
            "None",
            "Bands",
            "Channels"});
            this.cboUpperOverlay.Location = new System.Drawing.Point(6, 77);
            this.cboUpperOverlay.Name = "cboUpperOverlay";
            this.cboUpperOverlay.Size = new System.Drawing.Size(140, 21);
            this.cboUpperOverlay.TabIndex = 5;
            this.cboUpperOverlay.SelectedIndexChanged += new System.EventHandler(this.cboUpperOverlay_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Overlay";
            // 
            // grpLower
            // 
            this.grpLower.Controls.Add(this.label4);
            this.grpLower.Controls.Add(this.txtLowerPeriods);
            this.grpLower.Controls.Add(this.lblLowerPeriods);
            this.grpLower.Controls.Add(this.lblLowerValue2);
            this.grpLower.Controls.Add(this.lblLowerValue1);
            this.grpLower.Controls.Add(this.txtLowerValue2);
            this.grpLower.Controls.Add(this.txtLowerValue1);
            this.grpLower.Controls.Add(this.chkLowerLogScale);
            this.grpLower.Controls.Add(this.txtLowerMovingAverage3);
            this.grpLower.Controls.Add(this.txtLowerMovingAverage2);
            this.grpLower.Controls.Add(this.txtLowerMovingAverage1);
            this.grpLower.Controls.Add(this.chkLowerMovingAverage3);
            this.grpLower.Controls.Add(this.chkLowerMovingAverage2);
            this.grpLower.Controls.Add(this.chkLowerMovingAverage1);
            this.grpLower.Controls.Add(this.cboLowerType);
            this.grpLower.Controls.Add(this.label14);
            this.grpLower.Controls.Add(this.cboLowerOverlay);
            this.grpLower.Controls.Add(this.lblLowerOverlay);
            this.grpLower.Location = new System.Drawing.Point(224, 2);
            this.grpLower.Name = "grpLower";
            this.grpLower.Size = new System.Drawing.Size(215, 419);
            this.grpLower.TabIndex = 98;
            this.grpLower.TabStop = false;
            this.grpLower.Text = "Lower Chart";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(114, 165);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "Periods";
            // 
            // txtLowerPeriods
            // 
            this.txtLowerPeriods.Location = new System.Drawing.Point(155, 33);
            this.txtLowerPeriods.Name = "txtLowerPeriods";
            this.txtLowerPeriods.Size = new System.Drawing.Size(39, 20);
            this.txtLowerPeriods.TabIndex = 17;
            this.txtLowerPeriods.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLowerPeriods.Visible = false;
            // 
            // lblLowerPeriods
            // 
            this.lblLowerPeriods.AutoSize = true;
            this.lblLowerPeriods.Location = new System.Drawing.Point(152, 18);
            this.lblLowerPeriods.Name = "lblLowerPeriods";
            this.lblLowerPeriods.Size = new System.Drawing.Size(42, 13);
            this.lblLowerPeriods.TabIndex = 23;
            this.lblLowerPeriods.Text = "Periods";
            this.lblLowerPeriods.Visible = false;
            // 
            // lblLowerValue2
            // 
            this.lblLowerValue2.AutoSize = true;
            this.lblLowerValue2.Location = new System.Drawing.Point(8, 133);
            this.lblLowerValue2.Name = "lblLowerValue2";
            this.lblLowerValue2.Size = new System.Drawing.Size(43, 13);
            this.lblLowerValue2.TabIndex = 21;
            this.lblLowerValue2.Text = "Value 2";
            this.lblLowerValue2.Visible = false;
            // 
            // lblLowerValue1
            // 
            this.lblLowerValue1.AutoSize = true;
            this.lblLowerValue1.Location = new System.Drawing.Point(7, 107);
            this.lblLowerValue1.Name = "lblLowerValue1";
            this.lblLowerValue1.Size = new System.Drawing.Size(43, 13);
            this.lblLowerValue1.TabIndex = 20;
            this.lblLowerValue1.Text = "Value 1";
            this.lblLowerValue1.Visible = false;
            // 
            // txtLowerValue2
            // 
            this.txtLowerValue2.Location = new System.Drawing.Point(117, 130);
            this.txtLowerValue2.Name = "txtLowerValue2";
            this.txtLowerValue2.Size = new System.Drawing.Size(30, 20);
            this.txtLowerValue2.TabIndex = 20;
            this.txtLowerValue2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLowerValue2.Visible = false;
            // 
            // txtLowerValue1
            // 
            this.txtLowerValue1.Location = new System.Drawing.Point(117, 104);
            this.txtLowerValue1.Name = "txtLowerValue1";
            this.txtLowerValue1.Size = new System.Drawing.Size(30, 20);
            this.txtLowerValue1.TabIndex = 19;
            this.txtLowerValue1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLowerValue1.Visible = false;
            // 
            // chkLowerLogScale
            // 
            this.chkLowerLogScale.AutoSize = true;
            this.chkLowerLogScale.Location = new System.Drawing.Point(6, 312);
            this.chkLowerLogScale.Name = "chkLowerLogScale";
            this.chkLowerLogScale.Size = new System.Drawing.Size(110, 17);
            this.chkLowerLogScale.TabIndex = 27;
            this.chkLowerLogScale.Text = "Logarithmic Scale";
            this.chkLowerLogScale.UseVisualStyleBackColor = true;
            // 
            // txtLowerMovingAverage3
            // 
            this.txtLowerMovingAverage3.Location = new System.Drawing.Point(117, 228);
            this.txtLowerMovingAverage3.Name = "txtLowerMovingAverage3";
            this.txtLowerMovingAverage3.Size = new System.Drawing.Size(30, 20);
            this.txtLowerMovingAverage3.TabIndex = 26;
            this.txtLowerMovingAverage3.Text = "50";
            this.txtLowerMovingAverage3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtLowerMovingAverage2
            // 
            this.txtLowerMovingAverage2.Location = new System.Drawing.Point(117, 205);
            this.txtLowerMovingAverage2.Name = "txtLowerMovingAverage2";
            this.txtLowerMovingAverage2.Size = new System.Drawing.Size(30, 20);
            this.txtLowerMovingAverage2.TabIndex = 24;
            this.txtLowerMovingAverage2.Text = "20";
            this.txtLowerMovingAverage2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtLowerMovingAverage1
            // 
            this.txtLowerMovingAverage1.Location = new System.Drawing.Point(117, 181);
            this.txtLowerMovingAverage1.Name = "txtLowerMovingAverage1";
            this.txtLowerMovingAverage1.Size = new System.Drawing.Size(30, 20);
            this.txtLowerMovingAverage1.TabIndex = 22;
            this.txtLowerMovingAverage1.Text = "10";
            this.txtLowerMovingAverage1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkLowerMovingAverage3
            // 
            this.chkLowerMovingAverage3.AutoSize = true;
            this.chkLowerMovingAverage3.Location = new System.Drawing.Point(6, 231);
            this.chkLowerMovingAverage3.Name = "chkLowerMovingAverage3";
            this.chkLowerMovingAverage3.Size = new System.Drawing.Size(104, 17);
            this.chkLowerMovingAverage3.TabIndex = 25;
            this.chkLowerMovingAverage3.Text = "Moving Average";
            this.chkLowerMovingAverage3.UseVisualStyleBackColor = true;
            // 
            // chkLowerMovingAverage2
            // 
            this.chkLowerMovingAverage2.AutoSize = true;
            this.chkLowerMovingAverage2.Location = new System.Drawing.Point(6, 208);
            this.chkLowerMovingAverage2.Name = "chkLowerMovingAverage2";
            this.chkLowerMovingAverage2.Size = new System.Drawing.Size(104, 17);
            this.chkLowerMovingAverage2.TabIndex = 23;
            this.chkLowerMovingAverage2.Text = "Moving Average";
            this.chkLowerMovingAverage2.UseVisualStyleBackColor = true;
            // 
            // chkLowerMovingAverage1
            // 
            this.chkLowerMovingAverage1.AutoSize = true;
            this.chkLowerMovingAverage1.Location = new System.Drawing.Point(6, 184);
            this.chkLowerMovingAverage1.Name = "chkLowerMovingAverage1";
            this.chkLowerMovingAverage1.Size = new System.Drawing.Size(104, 17);
            this.chkLowerMovingAverage1.TabIndex = 21;
            this.chkLowerMovingAverage1.Text = "Moving Average";
            this.chkLowerMovingAverage1.UseVisualStyleBackColor = true;
            // 
            // cboLowerType
            // 
            this.cboLowerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLowerType.FormattingEnabled = true;
            this.cboLowerType.Items.AddRange(new object[] {
            "None",
            "Data Source",
            "Ratio",
            "Spread",
            "Technical",
            "Volume"});
            this.cboLowerType.Location = new System.Drawing.Point(6, 33);
            this.cboLowerType.Name = "cboLowerType";
            this.cboLowerType.Size = new System.Drawing.Size(140, 21);
            this.cboLowerType.TabIndex = 16;
            this.cboLowerType.SelectedIndexChanged += new System.EventHandler(this.cboLowerType_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(7, 17);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 13);
            this.label14.TabIndex = 4;
            this.label14.Text = "Chart Type";
            // 
            // cboLowerOverlay
            // 
            this.cboLowerOverlay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLowerOverlay.FormattingEnabled = true;
            this.cboLowerOverlay.Location = new System.Drawing.Point(6, 77);
            this.cboLowerOverlay.Name = "cboLowerOverlay";
            this.cboLowerOverlay.Size = new System.Drawing.Size(140, 21);
            this.cboLowerOverlay.TabIndex = 18;
            this.cboLowerOverlay.SelectedIndexChanged += new System.EventHandler(this.cboLowerOverlay_SelectedIndexChanged);
            // 
            // lblLowerOverlay
            // 
            this.lblLowerOverlay.AutoSize = true;
            this.lblLowerOverlay.Location = new System.Drawing.Point(7, 61);
            this.lblLowerOverlay.Name = "lblLowerOverlay";
            this.lblLowerOverlay.Size = new System.Drawing.Size(43, 13);
            this.lblLowerOverlay.TabIndex = 2;
            this.lblLowerOverlay.Text = "Overlay";
            // 
            // grpData
            // 
            this.grpData.Controls.Add(this.cboVolume);
            this.grpData.Controls.Add(this.label12);
            this.grpData.Controls.Add(this.cboClose);
            this.grpData.Controls.Add(this.label11);
            this.grpData.Controls.Add(this.cboLow);
            this.grpData.Controls.Add(this.label10);
            this.grpData.Controls.Add(this.cboHigh);
            this.grpData.Controls.Add(this.label9);
            this.grpData.Controls.Add(this.cboOpen);
            this.grpData.Controls.Add(this.label8);
            this.grpData.Controls.Add(this.cboSource);
            this.grpData.Controls.Add(this.label7);
            this.grpData.Location = new System.Drawing.Point(444, 3);
            this.grpData.Name = "grpData";
            this.grpData.Size = new System.Drawing.Size(277, 305);
            this.grpData.TabIndex = 99;
            this.grpData.TabStop = false;
            this.grpData.Text = "Data";
            // 
            // cboVolume
            // 
            this.cboVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVolume.FormattingEnabled = true;
            this.cboVolume.Location = new System.Drawing.Point(9, 267);
            this.cboVolume.Name = "cboVolume";
            this.cboVolume.Size = new System.Drawing.Size(262, 21);
            this.cboVolume.TabIndex = 33;
            this.cboVolume.SelectedIndexChanged += new System.EventHandler(this.cboVolume_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 251);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Volume";
            // 
            // cboClose
            // 
            this.cboClose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClose.FormattingEnabled = true;
            this.cboClose.Location = new System.Drawing.Point(9, 221);
            this.cboClose.Name = "cboClose";
            this.cboClose.Size = new System.Drawing.Size(262, 21);
            this.cboClose.TabIndex = 32;
            this.cboClose.SelectedIndexChanged += new System.EventHandler(this.cboClose_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 205);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 13);
            this.label11.TabIndex = 14;
            this.label11.Text = "Close";
            // 
            // cboLow
            // 
            this.cboLow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLow.FormattingEnabled = true;
            this.cboLow.Location = new System.Drawing.Point(9, 172);
            this.cboLow.Name = "cboLow";
            this.cboLow.Size = new System.Drawing.Size(262, 21);
            this.cboLow.TabIndex = 31;
            this.cboLow.SelectedIndexChanged += new System.EventHandler(this.cboLow_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 156);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(27, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Low";
            // 
            // cboHigh
            // 
            this.cboHigh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHigh.FormattingEnabled = true;
            this.cboHigh.Location = new System.Drawing.Point(9, 123);
            this.cboHigh.Name = "cboHigh";
            this.cboHigh.Size = new System.Drawing.Size(262, 21);
            this.cboHigh.TabIndex = 30;
            this.cboHigh.SelectedIndexChanged += new System.EventHandler(this.cboHigh_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 107);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "High";
            // 
            // cboOpen
            // 
            this.cboOpen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOpen.FormattingEnabled = true;
            this.cboOpen.Location = new System.Drawing.Point(9, 77);
            this.cboOpen.Name = "cboOpen";
            this.cboOpen.Size = new System.Drawing.Size(262, 21);
            this.cboOpen.TabIndex = 29;
            this.cboOpen.SelectedIndexChanged += new System.EventHandler(this.cboOpen_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Open";
            // 
            // cboSource
            // 
            this.cboSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSource.FormattingEnabled = true;
            this.cboSource.Location = new System.Drawing.Point(9, 33);
            this.cboSource.Name = "cboSource";
            this.cboSource.Size = new System.Drawing.Size(262, 21);
            this.cboSource.TabIndex = 28;
            this.cboSource.SelectedIndexChanged += new System.EventHandler(this.cboSource_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Source";
            // 
            // splitChart
            // 
            this.splitChart.Location = new System.Drawing.Point(4, 28);
            this.splitChart.Name = "splitChart";
            this.splitChart.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitChart.Panel1
            // 
            this.splitChart.Panel1.Controls.Add(this.chtUpper);
            // 
            // splitChart.Panel2
            // 
            this.splitChart.Panel2.Controls.Add(this.chtLower);
            this.splitChart.Size = new System.Drawing.Size(620, 347);
            this.splitChart.SplitterDistance = 204;
            this.splitChart.TabIndex = 12;
            // 
            // dtpStart
            // 
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(301, 2);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(99, 20);
            this.dtpStart.TabIndex = 1;
            this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
            this.dtpStart.Leave += new System.EventHandler(this.dtpStart_Leave);
            this.dtpStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpStart_KeyPress);
            this.dtpStart.Enter += new System.EventHandler(this.dtpStart_Enter);
            this.dtpStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpStart_KeyDown);
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(444, 3);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(99, 20);
            this.dtpEnd.TabIndex = 2;
            this.dtpEnd.ValueChanged += new System.EventHandler(this.dtpEnd_ValueChanged);
            this.dtpEnd.Leave += new System.EventHandler(this.dtpEnd_Leave);
            this.dtpEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpEnd_KeyPress);
            this.dtpEnd.Enter += new System.EventHandler(this.dtpEnd_Enter);
            this.dtpEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpEnd_KeyDown);
            // 
            // Chart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 467);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.pnlOptions);
            this.Controls.Add(this.cmdOptions);
            this.Controls.Add(this.splitChart);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTickers);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Chart";
            this.Text = "EdgeChart";
            this.Load += new System.EventHandler(this.Chart_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Chart_FormClosing);
            this.Resize += new System.EventHandler(this.Chart_Resize);
            this.ResizeEnd += new System.EventHandler(this.Chart_ResizeEnd);
            this.pnlOptions.ResumeLayout(false);
            this.grpAdditionalData.ResumeLayout(false);
            this.grpAdditionalData.PerformLayout();
            this.grpUpper.ResumeLayout(false);
            this.grpUpper.PerformLayout();
            this.grpLower.ResumeLayout(false);
            this.grpLower.PerformLayout();
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.splitChart.Panel1.ResumeLayout(false);
            this.splitChart.Panel2.ResumeLayout(false);
            this.splitChart.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ZedGraph.ZedGraphControl chtUpper;
        private System.Windows.Forms.TextBox txtTickers;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private ZedGraph.ZedGraphControl chtLower;
        private System.Windows.Forms.Button cmdOptions;
        private System.Windows.Forms.Panel pnlOptions;
        private System.Windows.Forms.SplitContainer splitChart;
        private System.Windows.Forms.ComboBox cboUpperType;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboUpperOverlay;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox grpUpper;
        private System.Windows.Forms.CheckBox chkUpperMovingAverage1;
        private System.Windows.Forms.TextBox txtUpperMovingAverage3;
        private System.Windows.Forms.TextBox txtUpperMovingAverage2;
        private System.Windows.Forms.TextBox txtUpperMovingAverage1;
        private System.Windows.Forms.CheckBox chkUpperMovingAverage3;
        private System.Windows.Forms.CheckBox chkUpperMovingAverage2;
        private System.Windows.Forms.GroupBox grpData;
        private System.Windows.Forms.ComboBox cboVolume;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cboClose;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cboLow;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboHigh;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboOpen;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboSource;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.GroupBox grpLower;
        private System.Windows.Forms.TextBox txtLowerMovingAverage3;
        private System.Windows.Forms.TextBox txtLowerMovingAverage2;
        private System.Windows.Forms.TextBox txtLowerMovingAverage1;
        private System.Windows.Forms.CheckBox chkLowerMovingAverage3;
        private System.Windows.Forms.CheckBox chkLowerMovingAverage2;
        private System.Windows.Forms.CheckBox chkLowerMovingAverage1;
        private System.Windows.Forms.ComboBox cboLowerType;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cboLowerOverlay;
        private System.Windows.Forms.Label lblLowerOverlay;
        private System.Windows.Forms.CheckBox chkLowerLogScale;
        private System.Windows.Forms.CheckBox chkUpperLogScale;
        private System.Windows.Forms.TextBox txtUpperValue2;
        private System.Windows.Forms.TextBox txtUpperValue1;
        private System.Windows.Forms.Label lblLowerValue2;
        private System.Windows.Forms.Label lblLowerValue1;
        private System.Windows.Forms.TextBox txtLowerValue2;
        private System.Windows.Forms.TextBox txtLowerValue1;
        private System.Windows.Forms.Label lblUpperValue2;
        private System.Windows.Forms.Label lblUpperValue1;
        private System.Windows.Forms.CheckBox chkUpperPercentage;
        private System.Windows.Forms.TextBox txtLowerPeriods;
        private System.Windows.Forms.Label lblLowerPeriods;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox grpAdditionalData;
        private System.Windows.Forms.ComboBox cboAdditionalColumn;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cboAdditionalSource;
        private System.Windows.Forms.Label label20;
    }
}
