/*
 * Lists the names a DataManager reports in a drop-down, and when the user picks one, reads every
 * row of that source's table through the manager and hands the grid a two-dimensional array whose
 * first row holds the column names. Nothing is queried until a selection changes.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using FenvaRo;

namespace FenbeVex
{
    public partial class DataExplorerForm : Form
    {
        private object m_App;
        private DataManager m_DataManager;

        public DataExplorerForm(object app, DataManager manager)
        {
            InitializeComponent();

            m_App = app;
            m_DataManager = manager;

            foreach (string source in m_DataManager.GetDataSourceNames())
            {
                cboDataSources.Items.Add(source);
            }
        }

        /// <summary>
        /// Shows the stored rows of the chosen source, with the column names as the first row.
        /// </summary>
        private void cboDataSources_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A name for which GetDataSource returns null skips the query and leaves the grid
            // unchanged.
            DataSourceDef source = m_DataManager.GetDataSource(cboDataSources.Text);
            if (source != null)
            {
                SQLiteDataAdapter adapter;
                DataSet dataSet;
                m_DataManager.ExecuteQuery("SELECT * FROM " + source.TableName + ";", out adapter, out dataSet);

                DataTable table = dataSet.Tables[0];
                // One extra row holds the headers: a 3-row, 2-column table gives a 4-by-2 array,
                // and stored row r lands at array row r + 1.
                object[,] data = new object[table.Rows.Count + 1, table.Columns.Count];
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    data[0, c] = table.Columns[c].ColumnName;
                    for (int r = 0; r < table.Rows.Count; r++)
                    {
                        data[r + 1, c] = table.Rows[r][c];
                    }
                }
                grdData.AddData(data);
            }
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
