namespace FenbeVex
{
    partial class DataSourceSettingsForm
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

        private void InitializeComponent()
        {
            this.chkLoadOnDemand = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboFrequency = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numDay = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numHour = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numMinute = new System.Windows.Forms.NumericUpDown();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinute)).BeginInit();
            this.SuspendLayout();
            // 
            // chkLoadOnDemand
            // 
            this.chkLoadOnDemand.AutoSize = true;
            this.chkLoadOnDemand.Location = new System.Drawing.Point(12, 12);
            this.chkLoadOnDemand.Name = "chkLoadOnDemand";
            this.chkLoadOnDemand.Size = new System.Drawing.Size(105, 17);
            this.chkLoadOnDemand.TabIndex = 0;
            this.chkLoadOnDemand.Text = "Load on demand";
            this.chkLoadOnDemand.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.Text = "Frequency";
            // 
            // cboFrequency
            // 
            this.cboFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrequency.Items.AddRange(new object[] {
            "Daily",
            "Weekly",
            "Monthly",
            "Annually"});
            this.cboFrequency.Location = new System.Drawing.Point(80, 38);
            this.cboFrequency.Name = "cboFrequency";
            this.cboFrequency.Size = new System.Drawing.Size(100, 21);
            this.cboFrequency.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.Text = "Day";
            // 
            // numDay
            // 
            this.numDay.Location = new System.Drawing.Point(80, 66);
            this.numDay.Maximum = new decimal(new int[] { 366, 0, 0, 0 });
            this.numDay.Name = "numDay";
            this.numDay.Size = new System.Drawing.Size(60, 20);
            this.numDay.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.Text = "Hour";
            // 
            // numHour
            // 
            this.numHour.Location = new System.Drawing.Point(80, 92);
            this.numHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            this.numHour.Name = "numHour";
            this.numHour.Size = new System.Drawing.Size(60, 20);
            this.numHour.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.Text = "Minute";
            // 
            // numMinute
            // 
            this.numMinute.Location = new System.Drawing.Point(80, 118);
            this.numMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
            this.numMinute.Name = "numMinute";
            this.numMinute.Size = new System.Drawing.Size(60, 20);
            this.numMinute.TabIndex = 4;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(197, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(197, 37);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // DataSourceSettingsForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(284, 150);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.numMinute);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numHour);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numDay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboFrequency);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkLoadOnDemand);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataSourceSettingsForm";
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.numDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinute)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkLoadOnDemand;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboFrequency;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numDay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numHour;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numMinute;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
    }
}
