namespace FenbeVex
{
    partial class DefaultTypeForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultTypeForm));
            this.rdoPrices = new System.Windows.Forms.RadioButton();
            this.rdoFundamental = new System.Windows.Forms.RadioButton();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.rdoCompany = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // rdoPrices
            // 
            this.rdoPrices.AutoSize = true;
            this.rdoPrices.Checked = true;
            this.rdoPrices.Location = new System.Drawing.Point(12, 12);
            this.rdoPrices.Name = "rdoPrices";
            this.rdoPrices.Size = new System.Drawing.Size(54, 17);
            this.rdoPrices.TabIndex = 0;
            this.rdoPrices.TabStop = true;
            this.rdoPrices.Text = "Prices";
            this.rdoPrices.UseVisualStyleBackColor = true;
            // 
            // rdoFundamental
            // 
            this.rdoFundamental.AutoSize = true;
            this.rdoFundamental.Location = new System.Drawing.Point(12, 35);
            this.rdoFundamental.Name = "rdoFundamental";
            this.rdoFundamental.Size = new System.Drawing.Size(86, 17);
            this.rdoFundamental.TabIndex = 1;
            this.rdoFundamental.Text = "Fundamental";
            this.rdoFundamental.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdOK.Location = new System.Drawing.Point(197, 6);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(197, 35);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 4;
            this.cmdClose.Text = "&Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // rdoCompany
            // 
            this.rdoCompany.AutoSize = true;
            this.rdoCompany.Location = new System.Drawing.Point(12, 58);
            this.rdoCompany.Name = "rdoCompany";
            this.rdoCompany.Size = new System.Drawing.Size(69, 17);
            this.rdoCompany.TabIndex = 2;
            this.rdoCompany.Text = "Company";
            this.rdoCompany.UseVisualStyleBackColor = true;
            // 
            // DefaultTypeForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(284, 80);
            this.ControlBox = false;
            this.Controls.Add(this.rdoCompany);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.rdoFundamental);
            this.Controls.Add(this.rdoPrices);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DefaultTypeForm";
            this.Text = "Default Type";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rdoPrices;
        private System.Windows.Forms.RadioButton rdoFundamental;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.RadioButton rdoCompany;
    }
}
