/*
 * Lists the data sources held by a FenvaRo.DataManager and passes the user's actions on the
 * selected one either to other forms or to the manager. PopulateSources shows each source's name
 * plus a suffix for its default role. Every handler strips that suffix again so it can look the
 * source up by name, which means the suffix texts must match in all these places. Selecting an
 * entry enables only the buttons and menu items that apply to it. Window position and height are
 * restored on load and stored on closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenbeVex
{
    public partial class DataManagerForm : Form
    {
        /// <summary>
        /// Passed unchanged to DataSourceForm and DataLoaderForm; this form never reads it itself.
        /// </summary>
        private object m_App;
        /// <summary>
        /// Shared with every form opened from here, so changes they make appear in this list once
        /// PopulateSources runs again.
        /// </summary>
        private FenvaRo.DataManager m_DataManager;

        public DataManagerForm(object app, FenvaRo.DataManager manager)
        {
            InitializeComponent();

            m_App = app;
            m_DataManager = manager;

            PopulateSources();
        }

        /// <summary>
        /// Rebuilds the list from scratch; it is public so DefaultTypeForm can refresh it after
        /// changing a default.
        /// </summary>
        public void PopulateSources()
        {
            string[] names = m_DataManager.GetDataSourceNames();
            lstSources.Items.Clear();

            foreach (string name in names)
            {
                FenvaRo.DataSourceDef dataSource = m_DataManager.GetDataSource(name);
                string sourceName = dataSource.Name;

                // A source with none of these three default types is shown by its bare name. For
                // example, a price default named Quotes appears as "Quotes (default price
                // source)".
                if (dataSource.Default == FenvaRo.DataSourceDefaultType.Company)
                    sourceName += " (default company source)";
                else if (dataSource.Default == FenvaRo.DataSourceDefaultType.Fundamental)
                    sourceName += " (default fundamental source)";
                else if (dataSource.Default == FenvaRo.DataSourceDefaultType.Price)
                    sourceName += " (default price source)";

                lstSources.Items.Add(sourceName);
            }

            // Selecting the first entry raises SelectedIndexChanged, which enables the buttons for
            // it; with an empty list nothing is selected and those buttons stay disabled.
            if (lstSources.Items.Count > 0)
                lstSources.SelectedIndex = 0;
        }

        /// <summary>
        /// Opens the editor for the selected source, but only for a non-native source that the
        /// manager still finds by name.
        /// </summary>
        private void ModifySource()
        {
            if (lstSources.SelectedIndex >= 0)
            {
                // Get data source.
                string source = lstSources.Text.Replace(" (default price source)", "");
                // The three Replace calls undo the suffixes added in PopulateSources, leaving the
                // bare name that GetDataSource expects.
                source = source.Replace(" (default company source)", "");
                source = source.Replace(" (default fundamental source)", "");

                FenvaRo.DataSourceDef dataSource = m_DataManager.GetDataSource(source);

                if (dataSource != null && !dataSource.IsNative)
                {
                    DataSourceForm form = new DataSourceForm(m_App, m_DataManager, this, dataSource);
                    form.Show();
                }
            }
        }

        /// <summary>
        /// Opens the settings form for the selected source; unlike ModifySource it does this for
        /// native sources too.
        /// </summary>
        private void ModifySettings()
        {
            if (lstSources.SelectedIndex > -1)
            {
                // Get data source.
                string source = lstSources.Text.Replace(" (default price source)", "");
                source = source.Replace(" (default company source)", "");
                source = source.Replace(" (default fundamental source)", "");

                FenvaRo.DataSourceDef dataSource = m_DataManager.GetDataSource(source);

                DataSourceSettingsForm form = new DataSourceSettingsForm(m_DataManager, dataSource);
                form.Show();
            }
        }

        /// <summary>
        /// Keeps the width fixed and stretches only the list: a form 475 pixels high gives a list
        /// 375 pixels high, leaving room for the label and the button panel.
        /// </summary>
        private void FormResized()
        {
            this.Width = 670;

            lstSources.Height = this.Height - 100;
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            // Hides instead of closing, so the same instance, with its list and selection, can be
            // shown again.
            this.Hide();
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            NewDataSource();
        }

        private void NewDataSource()
        {
            // Show data source dialog.
            DataSourceForm form = new DataSourceForm(m_App, m_DataManager, this);
            form.Show();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            DeleteSource();
        }

        /// <summary>
        /// Asks first, with No as the default button, then deletes the source by its bare name and
        /// rebuilds the list, which also moves the selection back to the first entry.
        /// </summary>
        private void DeleteSource()
        {
            if (lstSources.SelectedIndex >= 0)
            {
                string message = "Are you sure you want to permanently delete this data source?";

                DialogResult result = MessageBox.Show(message, "Delete", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {
                    // Get data source.
                    string source = lstSources.Text.Replace(" (default price source)", "");
                    source = source.Replace(" (default company source)", "");
                    source = source.Replace(" (default fundamental source)", "");

                    m_DataManager.DeleteDataSource(source);

                    PopulateSources();
                }
            }
        }

        private void lstSources_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Everything starts disabled, so a cleared selection or a name the manager no longer
            // knows leaves no action enabled; New and Load Data are not touched here.
            cmdDefault.Enabled = false;
            cmdDelData.Enabled = false;
            cmdDelSource.Enabled = false;
            cmdEdit.Enabled = false;
            cmdAutoLoadSettings.Enabled = false;

            // Context menu.
            mnuDefault.Enabled = false;
            mnuDeleteData.Enabled = false;
            mnuDeleteSource.Enabled = false;
            mnuEdit.Enabled = false;

            if (lstSources.SelectedIndex > -1)
            {
                // Get data source.
                string source = lstSources.Text.Replace(" (default price source)", "");
                source = source.Replace(" (default company source)", "");
                source = source.Replace(" (default fundamental source)", "");

                FenvaRo.DataSourceDef dataSource = m_DataManager.GetDataSource(source);

                // Any known source may be given a default role, have its data deleted or have its
                // settings changed; native sources cannot be edited or deleted, so those four
                // controls stay off for them.
                if (dataSource != null)
                {
                    cmdDefault.Enabled = true;
                    mnuDefault.Enabled = true;
                    cmdDelData.Enabled = true;
                    mnuDeleteData.Enabled = true;
                    cmdAutoLoadSettings.Enabled = true;

                    if (!dataSource.IsNative)
                    {
                        cmdDelSource.Enabled = true;
                        cmdEdit.Enabled = true;
                        mnuDeleteSource.Enabled = true;
                        mnuEdit.Enabled = true;
                    }
                }
            }
        }

        private void lstSources_DoubleClick(object sender, EventArgs e)
        {
            ModifySettings();
        }

        private void cmdOpen_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            DataLoaderForm form = new DataLoaderForm(m_App, m_DataManager);
            // Passing this makes the loader an owned window of this form.
            form.Show(this);
        }

        private void DataManagerForm_Load(object sender, EventArgs e)
        {
            // Restores the saved position and height; FormResized then forces the width and fits
            // the list to that height.
            this.Top = Properties.Settings.Default.DataManagerFormTop;
            this.Left = Properties.Settings.Default.DataManagerFormLeft;
            this.Height = Properties.Settings.Default.DataManagerFormHeight;

            FormResized();
        }

        private void mnuNew_Click(object sender, EventArgs e)
        {
            NewDataSource();
        }

        private void mnuEdit_Click(object sender, EventArgs e)
        {
            ModifySource();
        }

        private void cmdDeleteData_Click(object sender, EventArgs e)
        {
            DeleteData();
        }

        private void DeleteData()
        {
            if (lstSources.SelectedIndices.Count > 0)
            {
                string message = "Are you sure you want to permanently delete all data from this data source(s)?";

                DialogResult result = MessageBox.Show(message, "Delete", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {
                    if (m_DataManager != null)
                    {
                        foreach (object o in lstSources.SelectedItems)
                        {
                            string source = o.ToString();

                            // Strip (default...) from selection to get source name.
                            int i = source.IndexOf(" (default ");
                            if (i > -1)
                                source = source.Remove(i, source.Length - i);

                            FenvaRo.DataSourceDef dataSource = m_DataManager.GetDataSource(source);

                            if (dataSource != null)
                                m_DataManager.DeleteAllDataFromSource(dataSource.TableName);
                        }
                    }
                }
            }
        }

        private void cmdDefault_Click(object sender, EventArgs e)
        {
            // Strip (default xxx source) from the name.
            string source = lstSources.Text.Replace(" (default price source)", "");
            source = source.Replace(" (default company source)", "");
            source = source.Replace(" (default fundamental source)", "");

            // The stripped name is what DefaultTypeForm looks up and later passes to
            // SetAsDefaultSource.
            DefaultTypeForm form = new DefaultTypeForm(this, m_DataManager, source);
            form.Show(this);
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            ModifySource();
        }

        private void cmdAutoLoadSettings_Click(object sender, EventArgs e)
        {
            ModifySettings();
        }

        private void DataManagerForm_ResizeEnd(object sender, EventArgs e)
        {
            FormResized();
        }

        private void DataManagerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // RestoreBounds gives the normal-window bounds even when the form is minimised or
            // maximised, so Load gets a usable size and position back.
            Properties.Settings.Default.DataManagerFormHeight = this.RestoreBounds.Height;
            Properties.Settings.Default.DataManagerFormLeft = this.RestoreBounds.Left;
            Properties.Settings.Default.DataManagerFormTop = this.RestoreBounds.Top;
        }
    }
}
