/*
 * Window for a logged-in user: it shows the title and the user's name above the location finder;
 * Log out only closes it.
 */
using System;
using System.Windows.Forms;

using MSIS.webservices.user;

namespace MSIS
{
    public partial class Main : Form
    {
        public Main(UserProfile user)
        {
            InitializeComponent();

            this.Text = OpenNETCF.AppSettings.AppSettings.AppTitle;
            this.lblUser.Text = "Logged in as " + user.Name;
        }

        private void menuItemLogOut_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
