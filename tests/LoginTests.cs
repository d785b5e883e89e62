/*
 * Drives the Login form against the running test server that the "server" collection shares. Each
 * test saves the server's URLs, shows a Login, fills txtUsername and txtPassword and clicks
 * btnLogin. The tests check the greeting in Main and that the fields are cleared for the next
 * user. They also check the messages for a wrong password, an unreadable user list and an
 * unreachable server, as well as the soft keyboard and the exit menu item.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OpenNETCF.AppSettings;
using Xunit;

namespace MSIS.Tests
{
    [Collection("server")]
    public class LoginTests
    {
        private readonly Server server;

        public LoginTests(Server server)
        {
            this.server = server;
            // This must run before every test, because AppSettings reads the file on each access
            // and other tests overwrite it.
            AppSettings.Save(server.Url, server.Url + "maps/");
        }

        private static Login Start()
        {
            var login = new Login();
            login.Show();
            // Lets the form handle its pending messages before the test touches its controls.
            Application.DoEvents();
            return login;
        }

        private static void LogIn(Login login, string username, string password)
        {
            Ui.Find<TextBox>(login, "txtUsername").Text = username;
            Ui.Find<TextBox>(login, "txtPassword").Text = password;
            Ui.Find<Button>(login, "btnLogin").PerformClick();
        }

        [Fact]
        public void RightPasswordOpensMainAndLogOutBringsLoginBackClearedForTheNextUser()
        {
            Login login = Start();
            string shown = null;
            Ui.Answer<Main>(main =>
            {
                shown = Ui.Find<Label>(main, "lblUser").Text;
                Ui.Click(main, "Log out");
            });

            LogIn(login, "anna", "tulip");
            // Mono's X11 driver raises no Activated when a dialog closes: here it comes as the window system's would.
            typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, new object[] { EventArgs.Empty });

            // The test expects anna/tulip to log in as Anna Berg; Main's constructor adds the
            // "Logged in as " prefix.
            Assert.Equal("Logged in as Anna Berg", shown);
            // Once Main has closed and Login is activated again, both boxes are expected to be
            // empty.
            Assert.Equal("", Ui.Find<TextBox>(login, "txtUsername").Text);
            Assert.Equal("", Ui.Find<TextBox>(login, "txtPassword").Text);

            bool reopened = false;
            // A wrong password must not open Main, so reopened has to stay false.
            using (Ui.Answer<Main>(main => { reopened = true; main.Close(); }))
            {
                Assert.Equal(new[] { "Warning: Wrong username or password!" }, Ui.Messages(() => LogIn(login, "anna", "maple")));
            }
            Assert.False(reopened);
            login.Close();
        }

        [Fact]
        public void FailedLogInTellsWhy()
        {
            Login login = Start();

            Assert.Equal(new[] { "Warning: Wrong username or password!" }, Ui.Messages(() => LogIn(login, "anna", "maple")));
            // An empty password is expected to show no message at all.
            Assert.Empty(Ui.Messages(() => LogIn(login, "anna", "")));

            string users = Path.Combine(server.Folder, "users.txt");
            // With users.txt moved away, the server's File.ReadAllLines throws and Login answers
            // null. The finally block puts the file back for the other tests.
            File.Move(users, users + ".away");
            try
            {
                Assert.Equal(new[] { ": An error occured: unable to connect to database server." }, Ui.Messages(() => LogIn(login, "anna", "tulip")));
            }
            finally
            {
                File.Move(users + ".away", users);
            }

            // With the web service URL on another local port, where the test expects no server,
            // the call itself fails.
            AppSettings.Save("http://127.0.0.1:" + Ui.FreePort() + "/", "");
            Assert.Equal(new[] { ": Unable to log in. Server not available!" }, Ui.Messages(() => LogIn(login, "anna", "tulip")));
            login.Close();
        }

        [Fact]
        public void FocusInAFieldEnablesTheSoftKeyboard()
        {
            Login login = Start();
            // The field is private, so it is read by reflection. Each pass sets it to false first,
            // so only the focus can turn it on.
            var inputPanel = (Microsoft.WindowsCE.Forms.InputPanel)typeof(Login).GetField("inputPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(login);

            foreach (string field in new[] { "txtPassword", "txtUsername" })
            {
                inputPanel.Enabled = false;
                Ui.Find<TextBox>(login, field).Focus();
                Application.DoEvents();
                Assert.True(inputPanel.Enabled);
            }
            login.Close();
        }

        [Fact]
        public void ExitApplicationEndsTheProgram()
        {
            bool ended = false;
            // Application.Run blocks until the form closes, so it gets its own thread. Join waits
            // at most 30000 ms, so a form that never closes fails the test instead of hanging the
            // run.
            var program = new Thread(() =>
            {
                var login = new Login();
                Ui.Answer<Login>(form => Ui.Click(form, "Exit Application"));
                Application.Run(login);
                // A disposed Login after Run returns shows that Exit Application closed it.
                ended = login.IsDisposed;
            });
            program.Start();

            Assert.True(program.Join(30000));
            Assert.True(ended);
        }
    }
}
