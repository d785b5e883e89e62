/*
 * Shows the login screen. When no config file exists it opens the configuration dialog during
 * construction, and when WiFi reports no interface it warns the user and calls Application.Exit. A
 * login press hashes the password and sends it with the username to UserService.Login. Main opens
 * as a modal dialog only when the returned profile is authenticated. The reminder link and the
 * Settings menu open the same Configuration dialog.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;

using MSIS.webservices.user;
using MSIS.webservices;
using MSIS.webservices.location;

namespace MSIS
{
    public partial class Login : Form
    {
        private UserProfile user = null;
        private bool userIsAuthenticated = false;

        public Login()
        {
            InitializeComponent();

            this.Text = OpenNETCF.AppSettings.AppSettings.AppTitle;

            // Runs before the form is shown, so the dialog appears ahead of the login screen and
            // Login_Load checks the file again after it closes.
            if (!OpenNETCF.AppSettings.AppSettings.ConfigFileExists)
            {
                ShowConfiguration();
            }

            WiFi wifi = new WiFi();
            if (wifi.Interface == null)
            {
                MessageBox.Show("No supported wireless network interfaces found. This application will not run without a working Wifi connection.", "NIC not found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                Application.Exit();
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // With either box empty the press does nothing.
            if (txtUsername.Text.Length > 0 && txtPassword.Text.Length > 0)
            {

                String username = this.txtUsername.Text;
                System.Security.Cryptography.SHA1 sha1 = new SHA1CryptoServiceProvider();
                // SHA-1 of the password's bytes in Encoding.Default, written as uppercase hex with
                // the dashes removed, so the 20-byte hash becomes 40 characters.
                String password = BitConverter.ToString(sha1.ComputeHash(System.Text.Encoding.Default.GetBytes(this.txtPassword.Text))).Replace("-", "");

                UserService us = new UserService();
                // Reset before each attempt, so a failed attempt after an earlier success does not
                // open Main from the finally block.
                userIsAuthenticated = false;
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    user = us.Login(username, password);

                    Cursor.Current = Cursors.Default;

                    // A null profile is reported as a connection failure and a profile with
                    // IsAuthenticated false as wrong credentials.
                    if (user == null)
                    {
                        MessageBox.Show("An error occured: unable to connect to database server.");
                    }
                    else if (user.IsAuthenticated)
                    {
                        userIsAuthenticated = true;
                    }
                    else
                    {
                        MessageBox.Show("Wrong username or password!", "Warning");
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to log in. Server not available!");
                }
                finally
                {
                    // Also restores the cursor when Login throws before the reset above.
                    Cursor.Current = Cursors.Default;

                    if (userIsAuthenticated)
                    {
                        // ShowDialog blocks until Main closes, and control then returns to this
                        // form.
                        new Main(user).ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every activation, so the boxes are empty again when the form returns after Main
        /// or Configuration closes.
        /// </summary>
        private void Login_Activated(object sender, EventArgs e)
        {
            txtUsername.Text = "";
            txtPassword.Text = "";
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void txtUsername_GotFocus(object sender, EventArgs e)
        {
            // Enabling the InputPanel brings up the on-screen keyboard for typing.
            inputPanel.Enabled = true;
        }

        private void txtPassword_GotFocus(object sender, EventArgs e)
        {
            inputPanel.Enabled = true;
        }

        private void menuItemShowSettings_Click(object sender, EventArgs e)
        {
            ShowConfiguration();
        }

        private void Login_Load(object sender, EventArgs e)
        {
            // Visible only while no configuration file exists at load time.
            this.panelConfigurationReminder.Visible = !OpenNETCF.AppSettings.AppSettings.ConfigFileExists;
        }

        private void linkShowConfig_Click(object sender, EventArgs e)
        {
            ShowConfiguration();
        }

        private void ShowConfiguration()
        {
            Configuration configDialog = new Configuration();
            configDialog.ShowDialog();
        }
    }
}
