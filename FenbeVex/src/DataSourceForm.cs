/*
 * A dialog for defining a file-based data source or editing an existing one. Its controls are
 * turned into a DataSourceDef when Add is pressed, and an existing definition is loaded back into
 * those controls when editing. Column and row numbers are 1-based on screen and 0-based in the
 * definition. m_RequiresReload decides whether the DataManager gets the definition as a new source
 * or as a settings update. After saving, the user may be offered a DataLoaderForm to load the
 * source's files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using FenvaRo;

namespace FenbeVex
{
    public partial class DataSourceForm : Form, IValidate
    {
        private Object m_App;
        private DataManager m_DataManager;
        private DataManagerForm m_DataManagerForm;
        private Validator m_Validator;
        private ToolTip m_ToolTip;

        /// <summary>
        /// True for a new source. The editing constructor clears it, and edits to the column names
        /// or date column set it again, so AddDataSource knows whether the manager must re-add the
        /// source or only update its settings.
        /// </summary>
        private bool m_RequiresReload = true;

        private string[] m_VarTypes = { "None", "Ticker", "Date" };
        private string[] m_DateFormats = { "dd/MM/yyyy", "dd-MM-yyyy", "ddMMyyyy", "MM/dd/yyyy", "MM-dd-yyyy", "yyyyMMdd", "yyyy-MM-dd" };
        private string[] m_TimeFormats = { "HH:mm:ss", "hh:mm:ss tt" };

        /// <summary>
        /// Constructor for a new source: the fields start empty and m_RequiresReload stays true.
        /// </summary>
        public DataSourceForm(Object app, DataManager manager, DataManagerForm form)
        {
            m_App = app;
            m_DataManager = manager;
            m_DataManagerForm = form;
            m_Validator = new Validator(app, this);
            
            InitializeComponent();
        }

        /// <summary>
        /// PopulateFields runs before m_RequiresReload is cleared because filling txtColNames and
        /// txtDateCol can raise their TextChanged handlers, which set the flag to true; clearing it
        /// afterwards leaves an unedited source marked as not needing a reload.
        /// </summary>
        public DataSourceForm(Object app, DataManager manager, DataManagerForm form, DataSourceDef source)
        {
            m_App = app;
            m_DataManager = manager;
            m_DataManagerForm = form;
            m_Validator = new Validator(app, this);

            InitializeComponent();
            PopulateFields(source);
            m_RequiresReload = false;
        }

        /// <summary>
        /// Returns null until InitToolTip has created the tooltip.
        /// </summary>
        public ToolTip GetToolTip()
        {
            return m_ToolTip;
        }

        public void InitToolTip()
        {
            m_ToolTip = new ToolTip();
        }

        /// <summary>
        /// Reads rdoOther directly rather than the sender, so any separator radio's change event
        /// can call it to enable or disable the custom separator box.
        /// </summary>
        private void SeparatorChange()
        {
            if (rdoOther.Checked)
            {
                txtOther.Enabled = true;
            }
            else
            {
                txtOther.Enabled = false;
            }
        }

        /// <summary>
        /// Nothing happens unless the validator accepts the form. The DataManagerForm list is
        /// refreshed only when the manager reports the add succeeded, and only if a form was passed
        /// in. The offer to load files is made for non-native sources whether the source was added
        /// or updated, and the dialog closes afterwards.
        /// </summary>
        private void AddDataSource()
        {
            if (m_Validator.ValidateForm(this, cmdAdd))
            {
                DataSourceDef newSource = PopulateDataSource();

                if (m_RequiresReload)
                {
                    if (m_DataManager.AddDataSource(newSource, true))
                    {
                        if (m_DataManagerForm != null)
                        {
                            m_DataManagerForm.PopulateSources();
                        }
                    }
                }
                else
                {
                    m_DataManager.UpdateSettings(newSource);
                }

                if (!newSource.IsNative)
                {
                    string ask = "Would you like to load the file(s) for this data source now?";
                    DialogResult result = MessageBox.Show(ask, "Load Files", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.Yes)
                    {
                        DataLoaderForm form = new DataLoaderForm(m_App, m_DataManager, newSource);
                        form.Show();
                    }
                }

                Close();
            }
        }

        /// <summary>
        /// Builds a fresh definition from the controls. Any numeric field that fails to parse (for
        /// example an empty box) is left at DataSourceDef's own default.
        /// </summary>
        private DataSourceDef PopulateDataSource()
        {
            DataSourceDef newSource = new DataSourceDef(txtName.Text);

            string columns = txtColNames.Text;
            columns.Replace(" ", "");
            // Split on a comma, then each name is trimmed: "Open, High ,Low" gives
            // ["Open","High","Low"]. Empty text gives a single empty name.
            newSource.Columns = columns.Split(',');
            for (int i = 0; i < newSource.Columns.Length; i++)
            {
                newSource.Columns[i] = newSource.Columns[i].Trim();
            }

            string[] files = new string[lstFiles.Items.Count];
            if (lstFiles.Items.Count > 0)
            {
                for (int i = 0; i < lstFiles.Items.Count; i++)
                {
                    files[i] = lstFiles.Items[i].ToString();
                }
            }

            newSource.Files = files;

            int iData = -1;
            if (Int32.TryParse(txtDataRow.Text, out iData))
            {
                // Converts the 1-based row shown on screen to a 0-based index: "2" becomes 1.
                newSource.DataRow = iData - 1;
            }

            int iDate = -1;
            if (Int32.TryParse(txtDateCol.Text, out iDate))
            {
                newSource.DateCol = iDate - 1;
            }

            int iTicker = 0;
            if (Int32.TryParse(txtTickerCol.Text, out iTicker))
            {
                newSource.TickerCol = iTicker - 1;
            }

            if (rdoComma.Checked)
            {
                newSource.Separator = ",";
            }
            else if (rdoTab.Checked)
            {
                newSource.Separator = "\t";
            }
            else if (rdoSpace.Checked)
            {
                newSource.Separator = " ";
            }
            else
            {
                // Any state other than the three presets uses the custom text as given, which may
                // be empty or several characters long.
                newSource.Separator = txtOther.Text;
            }

            return newSource;
        }

        /// <summary>
        /// Reverses PopulateDataSource. It adds 1 to the stored indices for display, and a date or
        /// ticker column of -1 or less is shown as an empty box. DataRow is always shown, so a
        /// stored 0 appears as "1".
        /// </summary>
        private void PopulateFields(DataSourceDef source)
        {
            txtName.Text = source.Name;
            
            txtDataRow.Text = (source.DataRow + 1).ToString();
            txtDateCol.Text = source.DateCol > -1 ? (source.DateCol + 1).ToString() : "";
            txtTickerCol.Text = source.TickerCol > -1 ? (source.TickerCol + 1).ToString() : "";

            string columns = "";
            if (source.Columns.Length > 0)
            {
                for (int i = 0; i < source.Columns.Length; i++)
                {
                    columns += source.Columns[i];
                    if (i < source.Columns.Length - 1)
                    {
                        columns += ",";
                    }
                }
            }
            // Column names are joined with commas and no spaces, so "Open","High" becomes
            // "Open,High", which PopulateDataSource splits back to the same names.
            txtColNames.Text = columns;

            lstFiles.Items.Clear();
            if (source.Files.Length > 0)
            {
                foreach (string file in source.Files)
                {
                    lstFiles.Items.Add(file);
                }
            }

            StringBuilder sb = new StringBuilder();
            foreach (char ch in source.Separator)
            {
                sb.Append(ch);
            }

            string sep = sb.ToString();

            // The separator is matched exactly against the three presets; anything else, including
            // an empty or multi-character string, selects "other".
            if (sep == ",")
            {
                rdoComma.Checked = true;
            }
            else if (sep == "\t")
            {
                rdoTab.Checked = true;
            }
            else if (sep == " ")
            {
                rdoSpace.Checked = true;
            }
            else
            {
                rdoOther.Checked = true;
            }
            // The separator is copied into the custom box even when a preset matched, so switching
            // to "other" starts from the stored value.
            txtOther.Text = sep;
        }

        #region EventHandlers
        private void rdoComma_CheckedChanged(object sender, EventArgs e)
        {
            SeparatorChange();
        }

        private void txtDateCol_TextChanged(object sender, EventArgs e)
        {
            m_RequiresReload = true;
        }

        private void rdoTab_CheckedChanged(object sender, EventArgs e)
        {
            SeparatorChange();
        }

        private void rdoPipe_CheckedChanged(object sender, EventArgs e)
        {
            SeparatorChange();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            AddDataSource();
        }

        /// <summary>
        /// A cancelled dialog returns no file names and leaves the list unchanged. With files
        /// already listed, Yes replaces them, No (the default) appends the new files, and Cancel
        /// adds nothing. Duplicates are not filtered.
        /// </summary>
        private void GetFileList()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Multiselect = true;
            dlg.ShowDialog();
            if (dlg.FileNames.Length > 0)
            {
                if (this.lstFiles.Items.Count > 0)
                {
                    string ask = "Would you like to clear the current file list before adding new files?";
                    DialogResult cleanResult = MessageBox.Show(ask, "Add Files", MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (cleanResult == DialogResult.Cancel)
                    {
                        return;
                    }
                    else if (cleanResult == DialogResult.Yes)
                    {
                        lstFiles.Items.Clear();
                    }
                }

                foreach (string file in dlg.FileNames)
                {
                    lstFiles.Items.Add(file);
                }
            }
        }

        /// <summary>
        /// With prompt set, the list is cleared only on an explicit Yes; No is the default button.
        /// </summary>
        private void ClearFileList(bool prompt)
        {
            if (prompt)
            {
                string ask = "Are you sure you would like to clear the file list?";
                DialogResult confirmResult = MessageBox.Show(ask, "Remove Files", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (confirmResult == DialogResult.Yes)
                {
                    lstFiles.Items.Clear();
                }
            }
            else
            {
                lstFiles.Items.Clear();
            }
        }

        private void cmdOpenFiles_Click(object sender, EventArgs e)
        {
            GetFileList();
        }

        /// <summary>
        /// When every item is selected, including the case of an empty list with nothing selected,
        /// the whole list is cleared, with a confirmation only when more than one item would go.
        /// Otherwise the list is rebuilt without the selected entries.
        /// </summary>
        private void cmdRemoveFiles_Click(object sender, EventArgs e)
        {
            if (lstFiles.SelectedItems.Count == lstFiles.Items.Count)
            {
                ClearFileList(lstFiles.Items.Count > 1);
            }
            else
            {
                List<int> selected = new List<int>();
                // Sized to the survivors: with 5 items and indices 1 and 3 selected it holds 3
                // entries, filled from items 0, 2 and 4 in order.
                string[] newList = new string[lstFiles.Items.Count - lstFiles.SelectedItems.Count];

                foreach (int i in lstFiles.SelectedIndices)
                {
                    selected.Add(i);
                }

                int index = 0;
                for (int i = 0; i < lstFiles.Items.Count; i++)
                {
                    if (!selected.Contains(i))
                    {
                        newList[index] = lstFiles.Items[i].ToString();
                        index++;
                    }
                }

                lstFiles.Items.Clear();
                foreach (string file in newList)
                {
                    lstFiles.Items.Add(file);
                }
            }
        }

        private void DataSourceForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A change to the column names marks the source for a full reload rather than a settings
        /// update.
        /// </summary>
        private void txtColNames_TextChanged(object sender, EventArgs e)
        {
            m_RequiresReload = true;
        }
        #endregion EventHandlers
    }
}
