/*
 * Two UI tests. The first drives the Login form and its Configuration dialog through the Ui
 * helpers: with no config file, Login shows its reminder panel; values saved from the dialog are
 * written to the file and read back by AppSettings; a new Login then hides the reminder and fills
 * the dialog with the saved URL. The second draws the pin image resource over a blue bitmap and
 * checks pixels to confirm that its alpha is honoured.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OpenNETCF.AppSettings;
using Xunit;

namespace MSIS.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void FirstStartAsksForTheSettingsAndSaveKeepsThem()
        {
            // Removes the config file next to the AppSettings assembly so the test starts from a
            // first run; File.Delete does not throw when the file is absent.
            File.Delete(Path.Combine(Path.GetDirectoryName(typeof(AppSettings).Assembly.Location), "MSIS.config.xml"));

            // Armed before Show, so any Configuration dialog that appears while the message loop
            // runs is cancelled.
            Ui.Answer<Configuration>(dialog => Ui.Click(dialog, "Cancel"));
            var login = new Login();
            login.Show();
            // Pumps pending messages so Load handlers and timer ticks run before the asserts.
            Application.DoEvents();
            Assert.Equal("MSIS", login.Text);
            Assert.True(Ui.Find<Panel>(login, "panelConfigurationReminder").Visible);
            Assert.False(AppSettings.ConfigFileExists);

            Ui.Answer<Configuration>(dialog =>
            {
                Ui.Find<TextBox>(dialog, "txtWebServiceUrl").Text = "http://127.0.0.1:1/";
                Ui.Find<TextBox>(dialog, "txtMapUrl").Text = "http://127.0.0.1:1/maps/";
                Ui.Click(dialog, "Save");
            });
            // Settings opens the dialog modally; the timer armed above fills both URLs and saves
            // while that modal loop runs.
            Ui.Click(login, "Settings");
            login.Close();
            Assert.True(AppSettings.ConfigFileExists);
            Assert.Equal("http://127.0.0.1:1/maps/", AppSettings.MapUrl);

            string shown = null;
            Ui.Answer<Configuration>(dialog =>
            {
                shown = Ui.Find<TextBox>(dialog, "txtWebServiceUrl").Text;
                Ui.Click(dialog, "Cancel");
            });
            login = new Login();
            login.Show();
            Application.DoEvents();
            // Still null here shows the second start did not open the dialog on its own; only the
            // Settings click below captures the field.
            Assert.Null(shown);
            Assert.False(Ui.Find<Panel>(login, "panelConfigurationReminder").Visible);
            Ui.Click(login, "Settings");
            Assert.Equal("http://127.0.0.1:1/", shown);
            login.Close();
        }

        [Fact]
        public void PinIsDrawnWithItsAlpha()
        {
            var pin = AlphaImage.CreateFromAssemblyResource(typeof(Login).Assembly, "MSIS.resources.pin.png");
            var surface = new Bitmap(40, 40);
            using (Graphics g = Graphics.FromImage(surface))
            {
                g.Clear(Color.Blue);
                pin.Draw(g, new Rectangle(10, 10, 10 + pin.Size.Width, 10 + pin.Size.Height));
            }

            Assert.Equal(new Size(12, 24), pin.Size);
            // Blue is expected where the pin's transparent pixels leave the background showing;
            // the red pixel lies inside the opaque body.
            Assert.Equal(Color.Blue.ToArgb(), surface.GetPixel(10, 33).ToArgb());
            Assert.Equal(Color.FromArgb(220, 0, 0).ToArgb(), surface.GetPixel(16, 16).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), surface.GetPixel(23, 16).ToArgb());
        }
    }
}
