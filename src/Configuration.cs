/*
 * Edits the two server addresses: the constructor fills both boxes from AppSettings, Save writes
 * them back to the settings file and closes, and Cancel just closes without writing.
 */
using System;
using System.Windows.Forms;

using OpenNETCF.AppSettings;

namespace MSIS
{
    public partial class Configuration : Form
    {
        public Configuration()
        {
            InitializeComponent();

            this.Text = AppSettings.AppTitle;
            txtWebServiceUrl.Text = AppSettings.WebServiceUrl;
            txtMapUrl.Text = AppSettings.MapUrl;
        }

        private void menuItemSave_Click(object sender, EventArgs e)
        {
            AppSettings.Save(txtWebServiceUrl.Text, txtMapUrl.Text);
            this.Close();
        }

        private void menuItemCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
