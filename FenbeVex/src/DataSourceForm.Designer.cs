namespace FenbeVex
{
    partial class DataSourceForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceForm));
            this.txtDateCol = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.grpFiles = new System.Windows.Forms.GroupBox();
            this.cmdRemoveFiles = new System.Windows.Forms.Button();
            this.cmdAddFiles = new System.Windows.Forms.Button();
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.grpColumns = new System.Windows.Forms.GroupBox();
            this.txtColNames = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoOther = new System.Windows.Forms.RadioButton();
            this.rdoSpace = new System.Windows.Forms.RadioButton();
            this.rdoTab = new System.Windows.Forms.RadioButton();
            this.rdoComma = new System.Windows.Forms.RadioButton();
            this.txtOther = new System.Windows.Forms.TextBox();
            this.txtTickerCol = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.grpColumnLocations = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtDataRow = new System.Windows.Forms.TextBox();
            this.grpName.SuspendLayout();
            this.grpFiles.SuspendLayout();
            this.grpColumns.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpColumnLocations.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDateCol
            // 
            this.txtDateCol.Location = new System.Drawing.Point(175, 23);
            this.txtDateCol.Name = "txtDateCol";
            this.txtDateCol.Size = new System.Drawing.Size(48, 20);
            this.txtDateCol.TabIndex = 6;
            this.txtDateCol.TextChanged += new System.EventHandler(this.txtDateCol_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(121, 27);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Date Col";
            // 
            // grpName
            // 
            this.grpName.Controls.Add(this.txtName);
            this.grpName.Location = new System.Drawing.Point(3, 2);
            this.grpName.Name = "grpName";
            this.grpName.Size = new System.Drawing.Size(571, 45);
            this.grpName.TabIndex = 0;
            this.grpName.TabStop = false;
            this.grpName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(6, 19);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(559, 20);
            this.txtName.TabIndex = 0;
            // 
            // grpFiles
            // 
            this.grpFiles.Controls.Add(this.cmdRemoveFiles);
            this.grpFiles.Controls.Add(this.cmdAddFiles);
            this.grpFiles.Controls.Add(this.lstFiles);
            this.grpFiles.Location = new System.Drawing.Point(3, 53);
            this.grpFiles.Name = "grpFiles";
            this.grpFiles.Size = new System.Drawing.Size(571, 146);
            this.grpFiles.TabIndex = 2;
            this.grpFiles.TabStop = false;
            this.grpFiles.Text = "File(s)";
            // 
            // cmdRemoveFiles
            // 
            this.cmdRemoveFiles.Image = ((System.Drawing.Image)(resources.GetObject("cmdRemoveFiles.Image")));
            this.cmdRemoveFiles.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdRemoveFiles.Location = new System.Drawing.Point(509, 85);
            this.cmdRemoveFiles.Name = "cmdRemoveFiles";
            this.cmdRemoveFiles.Size = new System.Drawing.Size(56, 53);
            this.cmdRemoveFiles.TabIndex = 3;
            this.cmdRemoveFiles.Text = "Remove File(s)";
            this.cmdRemoveFiles.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdRemoveFiles.UseVisualStyleBackColor = true;
            this.cmdRemoveFiles.Click += new System.EventHandler(this.cmdRemoveFiles_Click);
            // 
            // cmdAddFiles
            // 
            this.cmdAddFiles.Image = ((System.Drawing.Image)(resources.GetObject("cmdAddFiles.Image")));
            this.cmdAddFiles.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.cmdAddFiles.Location = new System.Drawing.Point(509, 17);
            this.cmdAddFiles.Name = "cmdAddFiles";
            this.cmdAddFiles.Size = new System.Drawing.Size(56, 53);
            this.cmdAddFiles.TabIndex = 2;
            this.cmdAddFiles.Text = "Add Files";
            this.cmdAddFiles.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdAddFiles.UseVisualStyleBackColor = true;
            this.cmdAddFiles.Click += new System.EventHandler(this.cmdOpenFiles_Click);
            // 
            // lstFiles
            // 
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.Location = new System.Drawing.Point(9, 17);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(494, 121);
            this.lstFiles.TabIndex = 1;
            // 
            // grpColumns
            // 
            this.grpColumns.Controls.Add(this.txtColNames);
            this.grpColumns.Location = new System.Drawing.Point(3, 205);
            this.grpColumns.Name = "grpColumns";
            this.grpColumns.Size = new System.Drawing.Size(571, 46);
            this.grpColumns.TabIndex = 3;
            this.grpColumns.TabStop = false;
            this.grpColumns.Text = "Column Names (comma separated)";
            // 
            // txtColNames
            // 
            this.txtColNames.Location = new System.Drawing.Point(6, 19);
            this.txtColNames.Name = "txtColNames";
            this.txtColNames.Size = new System.Drawing.Size(559, 20);
            this.txtColNames.TabIndex = 4;
            this.txtColNames.TextChanged += new System.EventHandler(this.txtColNames_TextChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoOther);
            this.groupBox1.Controls.Add(this.rdoSpace);
            this.groupBox1.Controls.Add(this.rdoTab);
            this.groupBox1.Controls.Add(this.rdoComma);
            this.groupBox1.Controls.Add(this.txtOther);
            this.groupBox1.Location = new System.Drawing.Point(345, 257);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(148, 60);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Separator";
            // 
            // rdoOther
            // 
            this.rdoOther.AutoSize = true;
            this.rdoOther.Location = new System.Drawing.Point(52, 34);
            this.rdoOther.Name = "rdoOther";
            this.rdoOther.Size = new System.Drawing.Size(49, 17);
            this.rdoOther.TabIndex = 12;
            this.rdoOther.Text = "other";
            this.rdoOther.UseVisualStyleBackColor = true;
            // 
            // rdoSpace
            // 
            this.rdoSpace.AutoSize = true;
            this.rdoSpace.Location = new System.Drawing.Point(69, 14);
            this.rdoSpace.Name = "rdoSpace";
            this.rdoSpace.Size = new System.Drawing.Size(54, 17);
            this.rdoSpace.TabIndex = 11;
            this.rdoSpace.Text = "space";
            this.rdoSpace.UseVisualStyleBackColor = true;
            this.rdoSpace.CheckedChanged += new System.EventHandler(this.rdoPipe_CheckedChanged);
            // 
            // rdoTab
            // 
            this.rdoTab.AutoSize = true;
            this.rdoTab.Location = new System.Drawing.Point(6, 34);
            this.rdoTab.Name = "rdoTab";
            this.rdoTab.Size = new System.Drawing.Size(40, 17);
            this.rdoTab.TabIndex = 10;
            this.rdoTab.Text = "tab";
            this.rdoTab.UseVisualStyleBackColor = true;
            this.rdoTab.CheckedChanged += new System.EventHandler(this.rdoTab_CheckedChanged);
            // 
            // rdoComma
            // 
            this.rdoComma.AutoSize = true;
            this.rdoComma.Checked = true;
            this.rdoComma.Location = new System.Drawing.Point(6, 14);
            this.rdoComma.Name = "rdoComma";
            this.rdoComma.Size = new System.Drawing.Size(59, 17);
            this.rdoComma.TabIndex = 9;
            this.rdoComma.TabStop = true;
            this.rdoComma.Text = "comma";
            this.rdoComma.UseVisualStyleBackColor = true;
            this.rdoComma.CheckedChanged += new System.EventHandler(this.rdoComma_CheckedChanged);
            // 
            // txtOther
            // 
            this.txtOther.Enabled = false;
            this.txtOther.Location = new System.Drawing.Point(111, 31);
            this.txtOther.Name = "txtOther";
            this.txtOther.Size = new System.Drawing.Size(28, 20);
            this.txtOther.TabIndex = 13;
            // 
            // txtTickerCol
            // 
            this.txtTickerCol.Location = new System.Drawing.Point(67, 24);
            this.txtTickerCol.Name = "txtTickerCol";
            this.txtTickerCol.Size = new System.Drawing.Size(48, 20);
            this.txtTickerCol.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Ticker Col";
            // 
            // cmdAdd
            // 
            this.cmdAdd.Location = new System.Drawing.Point(499, 265);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 23);
            this.cmdAdd.TabIndex = 14;
            this.cmdAdd.Text = "&Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(499, 291);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 15;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // grpColumnLocations
            // 
            this.grpColumnLocations.Controls.Add(this.label9);
            this.grpColumnLocations.Controls.Add(this.txtDateCol);
            this.grpColumnLocations.Controls.Add(this.txtTickerCol);
            this.grpColumnLocations.Controls.Add(this.label1);
            this.grpColumnLocations.Location = new System.Drawing.Point(3, 257);
            this.grpColumnLocations.Name = "grpColumnLocations";
            this.grpColumnLocations.Size = new System.Drawing.Size(232, 60);
            this.grpColumnLocations.TabIndex = 10;
            this.grpColumnLocations.TabStop = false;
            this.grpColumnLocations.Text = "Column Locations";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtDataRow);
            this.groupBox2.Location = new System.Drawing.Point(241, 257);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(98, 60);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Data Start Row";
            // 
            // txtDataRow
            // 
            this.txtDataRow.Location = new System.Drawing.Point(26, 23);
            this.txtDataRow.Name = "txtDataRow";
            this.txtDataRow.Size = new System.Drawing.Size(48, 20);
            this.txtDataRow.TabIndex = 7;
            // 
            // DataSourceForm
            // 
            this.AcceptButton = this.cmdAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(579, 322);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grpColumnLocations);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpColumns);
            this.Controls.Add(this.grpFiles);
            this.Controls.Add(this.grpName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DataSourceForm";
            this.Text = "Data Source";
            this.Load += new System.EventHandler(this.DataSourceForm_Load);
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.grpFiles.ResumeLayout(false);
            this.grpColumns.ResumeLayout(false);
            this.grpColumns.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpColumnLocations.ResumeLayout(false);
            this.grpColumnLocations.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox grpName;
        private System.Windows.Forms.GroupBox grpFiles;
        private System.Windows.Forms.GroupBox grpColumns;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdoSpace;
        private System.Windows.Forms.RadioButton rdoTab;
        private System.Windows.Forms.RadioButton rdoComma;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdAddFiles;
        private System.Windows.Forms.GroupBox grpColumnLocations;
        private System.Windows.Forms.Button cmdRemoveFiles;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.TextBox txtName;
        public System.Windows.Forms.ListBox lstFiles;
        public System.Windows.Forms.TextBox txtDateCol;
        public System.Windows.Forms.TextBox txtColNames;
        public System.Windows.Forms.TextBox txtOther;
        public System.Windows.Forms.TextBox txtTickerCol;
        public System.Windows.Forms.TextBox txtDataRow;
        public System.Windows.Forms.RadioButton rdoOther;
    }
}
