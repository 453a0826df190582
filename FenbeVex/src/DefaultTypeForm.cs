/*
 * Lets the user choose the default role of a data source, writes the choice to the shared
 * DataManager and refreshes the owning DataManagerForm's list.
 */
using System;
using System.Windows.Forms;
using FenvaRo;

namespace FenbeVex
{
    public partial class DefaultTypeForm : Form
    {
        // Private member variables.
        private DataManagerForm m_Owner;
        private FenvaRo.DataManager m_DataManager;
        private string m_Source;

        public DefaultTypeForm(DataManagerForm owner, FenvaRo.DataManager dataManager, string source)
        {
            InitializeComponent();

            m_Owner = owner;
            m_DataManager = dataManager;
            m_Source = source;

            // Preselects the current role; Prices is checked by the designer, so a price default
            // or any other value leaves Prices selected.
            FenvaRo.DataSourceDef def = m_DataManager.GetDataSource(source);

            if (def.Default == DataSourceDefaultType.Company)
                rdoCompany.Checked = true;
            else if (def.Default == DataSourceDefaultType.Fundamental)
                rdoFundamental.Checked = true;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Without an owner nothing is saved and the form just closes.
            if (m_Owner != null)
            {
                // If neither Fundamental nor Prices is checked, Company is the remaining choice.
                if (rdoFundamental.Checked)
                {
                    m_DataManager.SetAsDefaultSource(m_Source, DataSourceDefaultType.Fundamental);
                }
                else if (rdoPrices.Checked)
                {
                    m_DataManager.SetAsDefaultSource(m_Source, DataSourceDefaultType.Price);
                }
                else
                {
                    m_DataManager.SetAsDefaultSource(m_Source, DataSourceDefaultType.Company);
                }

                // Rebuilds the owner's list so its default suffixes show the new role.
                m_Owner.PopulateSources();
            }

            Close();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
