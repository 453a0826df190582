/*
 * Edits the load schedule of one data source. The constructor copies the source's flag, frequency,
 * day, hour and minute into the controls, OK writes them back onto that same DataSourceDef object
 * before passing it to DataManager.UpdateSettings, and Cancel closes without touching it.
 */
using System;
using System.Windows.Forms;
using FenvaRo;

namespace FenbeVex
{
    public partial class DataSourceSettingsForm : Form
    {
        private DataManager m_DataManager;
        private DataSourceDef m_Source;

        /// <summary>
        /// Shows the source's auto-load settings; OK stores them.
        /// </summary>
        public DataSourceSettingsForm(DataManager manager, DataSourceDef source)
        {
            InitializeComponent();

            m_DataManager = manager;
            m_Source = source;

            this.Text = "Settings - " + source.Name;
            chkLoadOnDemand.Checked = source.LoadOnDemand;
            // The combo's item order must match Frequency's numeric values, because the index is
            // cast straight to it here and back in cmdOK_Click.
            cboFrequency.SelectedIndex = (int)source.LoadFrequency;
            // NumericUpDown rejects values outside 0 to 366, 23 and 59 respectively, so a stored
            // value beyond those limits throws here.
            numDay.Value = source.LoadDay;
            numHour.Value = source.LoadHour;
            numMinute.Value = source.LoadMinute;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            m_Source.LoadOnDemand = chkLoadOnDemand.Checked;
            m_Source.LoadFrequency = (Frequency)cboFrequency.SelectedIndex;
            m_Source.LoadDay = (int)numDay.Value;
            m_Source.LoadHour = (int)numHour.Value;
            m_Source.LoadMinute = (int)numMinute.Value;
            m_DataManager.UpdateSettings(m_Source);

            this.Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
