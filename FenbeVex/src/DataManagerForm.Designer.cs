namespace FenbeVex
{
    partial class DataManagerForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataManagerForm));
            this.lstSources = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdNew = new System.Windows.Forms.Button();
            this.cmdEdit = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdDelSource = new System.Windows.Forms.Button();
            this.cmdLoadData = new System.Windows.Forms.Button();
            this.cmdDelData = new System.Windows.Forms.Button();
            this.cmdDefault = new System.Windows.Forms.Button();
            this.cmsDataManager = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoadData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteSource = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.cmdAutoLoadSettings = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmsDataManager.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstSources
            // 
            this.lstSources.FormattingEnabled = true;
            this.lstSources.Location = new System.Drawing.Point(12, 25);
            this.lstSources.Name = "lstSources";
            this.lstSources.Size = new System.Drawing.Size(642, 342);
            this.lstSources.TabIndex = 0;
            this.lstSources.SelectedIndexChanged += new System.EventHandler(this.lstSources_SelectedIndexChanged);
            this.lstSources.DoubleClick += new System.EventHandler(this.lstSources_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sources";
            // 
            // cmdNew
            // 
            this.cmdNew.Location = new System.Drawing.Point(12, 3);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new System.Drawing.Size(75, 23);
            this.cmdNew.TabIndex = 1;
            this.cmdNew.Text = "&New...";
            this.cmdNew.UseVisualStyleBackColor = true;
            this.cmdNew.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Enabled = false;
            this.cmdEdit.Location = new System.Drawing.Point(93, 3);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(75, 23);
            this.cmdEdit.TabIndex = 2;
            this.cmdEdit.Text = "&Edit...";
            this.cmdEdit.UseVisualStyleBackColor = true;
            this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(579, 3);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 8;
            this.cmdClose.Text = "&Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdDelSource
            // 
            this.cmdDelSource.Enabled = false;
            this.cmdDelSource.Location = new System.Drawing.Point(417, 3);
            this.cmdDelSource.Name = "cmdDelSource";
            this.cmdDelSource.Size = new System.Drawing.Size(75, 23);
            this.cmdDelSource.TabIndex = 6;
            this.cmdDelSource.Text = "Del &Source";
            this.cmdDelSource.UseVisualStyleBackColor = true;
            this.cmdDelSource.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdLoadData
            // 
            this.cmdLoadData.Location = new System.Drawing.Point(174, 3);
            this.cmdLoadData.Name = "cmdLoadData";
            this.cmdLoadData.Size = new System.Drawing.Size(75, 23);
            this.cmdLoadData.TabIndex = 3;
            this.cmdLoadData.Text = "&Load Data...";
            this.cmdLoadData.UseVisualStyleBackColor = true;
            this.cmdLoadData.Click += new System.EventHandler(this.cmdOpen_Click);
            // 
            // cmdDelData
            // 
            this.cmdDelData.Enabled = false;
            this.cmdDelData.Location = new System.Drawing.Point(336, 3);
            this.cmdDelData.Name = "cmdDelData";
            this.cmdDelData.Size = new System.Drawing.Size(75, 23);
            this.cmdDelData.TabIndex = 5;
            this.cmdDelData.Text = "&Del Data";
            this.cmdDelData.UseVisualStyleBackColor = true;
            this.cmdDelData.Click += new System.EventHandler(this.cmdDeleteData_Click);
            // 
            // cmdDefault
            // 
            this.cmdDefault.Enabled = false;
            this.cmdDefault.Location = new System.Drawing.Point(498, 3);
            this.cmdDefault.Name = "cmdDefault";
            this.cmdDefault.Size = new System.Drawing.Size(75, 23);
            this.cmdDefault.TabIndex = 7;
            this.cmdDefault.Text = "Defaul&t";
            this.cmdDefault.UseVisualStyleBackColor = true;
            this.cmdDefault.Click += new System.EventHandler(this.cmdDefault_Click);
            // 
            // cmsDataManager
            // 
            this.cmsDataManager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNew,
            this.mnuEdit,
            this.mnuLoadData,
            this.mnuDeleteData,
            this.mnuDeleteSource,
            this.mnuDefault});
            this.cmsDataManager.Name = "cmsDataManager";
            this.cmsDataManager.Size = new System.Drawing.Size(154, 136);
            // 
            // mnuNew
            // 
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.Size = new System.Drawing.Size(153, 22);
            this.mnuNew.Text = "New...";
            this.mnuNew.Click += new System.EventHandler(this.mnuNew_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(153, 22);
            this.mnuEdit.Text = "Edit...";
            this.mnuEdit.Click += new System.EventHandler(this.mnuEdit_Click);
            // 
            // mnuLoadData
            // 
            this.mnuLoadData.Name = "mnuLoadData";
            this.mnuLoadData.Size = new System.Drawing.Size(153, 22);
            this.mnuLoadData.Text = "Load Data...";
            this.mnuLoadData.Click += new System.EventHandler(this.cmdOpen_Click);
            // 
            // mnuDeleteData
            // 
            this.mnuDeleteData.Name = "mnuDeleteData";
            this.mnuDeleteData.Size = new System.Drawing.Size(153, 22);
            this.mnuDeleteData.Text = "Delete Data";
            this.mnuDeleteData.Click += new System.EventHandler(this.cmdDeleteData_Click);
            // 
            // mnuDeleteSource
            // 
            this.mnuDeleteSource.Name = "mnuDeleteSource";
            this.mnuDeleteSource.Size = new System.Drawing.Size(153, 22);
            this.mnuDeleteSource.Text = "Delete Source";
            this.mnuDeleteSource.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // mnuDefault
            // 
            this.mnuDefault.Name = "mnuDefault";
            this.mnuDefault.Size = new System.Drawing.Size(153, 22);
            this.mnuDefault.Text = "Set as Default";
            this.mnuDefault.Click += new System.EventHandler(this.cmdDefault_Click);
            // 
            // cmdAutoLoadSettings
            // 
            this.cmdAutoLoadSettings.Enabled = false;
            this.cmdAutoLoadSettings.Location = new System.Drawing.Point(255, 3);
            this.cmdAutoLoadSettings.Name = "cmdAutoLoadSettings";
            this.cmdAutoLoadSettings.Size = new System.Drawing.Size(75, 23);
            this.cmdAutoLoadSettings.TabIndex = 4;
            this.cmdAutoLoadSettings.Text = "&Settings...";
            this.cmdAutoLoadSettings.UseVisualStyleBackColor = true;
            this.cmdAutoLoadSettings.Click += new System.EventHandler(this.cmdAutoLoadSettings_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmdAutoLoadSettings);
            this.panel1.Controls.Add(this.cmdDefault);
            this.panel1.Controls.Add(this.cmdDelData);
            this.panel1.Controls.Add(this.cmdLoadData);
            this.panel1.Controls.Add(this.cmdDelSource);
            this.panel1.Controls.Add(this.cmdEdit);
            this.panel1.Controls.Add(this.cmdClose);
            this.panel1.Controls.Add(this.cmdNew);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 375);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(664, 33);
            this.panel1.TabIndex = 9;
            // 
            // DataManagerForm
            // 
            this.AcceptButton = this.cmdClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(664, 408);
            this.ContextMenuStrip = this.cmsDataManager;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lstSources);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DataManagerForm";
            this.Text = "Data Manager";
            this.Load += new System.EventHandler(this.DataManagerForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataManagerForm_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.DataManagerForm_ResizeEnd);
            this.cmsDataManager.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox lstSources;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdNew;
        private System.Windows.Forms.Button cmdEdit;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Button cmdDelSource;
        private System.Windows.Forms.Button cmdLoadData;
        private System.Windows.Forms.Button cmdDelData;
        private System.Windows.Forms.Button cmdDefault;
        private System.Windows.Forms.ContextMenuStrip cmsDataManager;
        private System.Windows.Forms.ToolStripMenuItem mnuNew;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuLoadData;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteData;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteSource;
        private System.Windows.Forms.ToolStripMenuItem mnuDefault;
        private System.Windows.Forms.Button cmdAutoLoadSettings;
        private System.Windows.Forms.Panel panel1;
    }
}
