using System;
using System.Windows.Forms;

namespace FenbeVex
{
    public partial class AboutForm : Form
    {
        /// <summary>
        /// Shows the product name and the add-in's version.
        /// </summary>
        public AboutForm()
        {
            InitializeComponent();

            lblVersion.Text = "Version " + typeof(AboutForm).Assembly.GetName().Version.ToString();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
