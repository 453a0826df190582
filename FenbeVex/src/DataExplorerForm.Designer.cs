namespace FenbeVex
{
    partial class DataExplorerForm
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
            this.cboDataSources = new System.Windows.Forms.ComboBox();
            this.grdData = new FenbeVex.JalnerioDataGridView();
            this.cmdClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).BeginInit();
            this.SuspendLayout();
            // 
            // cboDataSources
            // 
            this.cboDataSources.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataSources.Location = new System.Drawing.Point(12, 12);
            this.cboDataSources.Name = "cboDataSources";
            this.cboDataSources.Size = new System.Drawing.Size(300, 21);
            this.cboDataSources.TabIndex = 0;
            this.cboDataSources.SelectedIndexChanged += new System.EventHandler(this.cboDataSources_SelectedIndexChanged);
            // 
            // grdData
            // 
            this.grdData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdData.Location = new System.Drawing.Point(12, 39);
            this.grdData.Name = "grdData";
            this.grdData.ReadOnly = true;
            this.grdData.Size = new System.Drawing.Size(640, 360);
            this.grdData.TabIndex = 1;
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClose.Location = new System.Drawing.Point(577, 405);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 2;
            this.cmdClose.Text = "&Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // DataExplorerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(664, 440);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.grdData);
            this.Controls.Add(this.cboDataSources);
            this.Name = "DataExplorerForm";
            this.Text = "Data Explorer";
            ((System.ComponentModel.ISupportInitialize)(this.grdData)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cboDataSources;
        private FenbeVex.JalnerioDataGridView grdData;
        private System.Windows.Forms.Button cmdClose;
    }
}
