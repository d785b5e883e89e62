/*
 * Drives the location finder inside a Main window against the shared test server. The constructor
 * saves the server's URLs, shows Main for a fixed user and picks out the MapSheet, and Dispose
 * closes the window. Helpers type a name and click Find, tap the sheet with a mouse down and up,
 * list the pins' positions and read the description. The tests cover search results, zoom levels,
 * dragging, pin selection and error messages, plus MapSheet's own line, removal and empty-sheet
 * behaviour.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MSIS.webservices.location;
using MSIS.webservices.user;
using OpenNETCF.AppSettings;
using Xunit;

namespace MSIS.Tests
{
    [Collection("server")]
    public sealed class MapTests : IDisposable
    {
        private readonly Server server;
        private readonly Main main;
        private readonly MapSheet sheet;

        public MapTests(Server server)
        {
            this.server = server;
            // The map URL ends in maps/ because the server serves images only under /maps/{name}.
            AppSettings.Save(server.Url, server.Url + "maps/");
            main = new Main(new UserProfile { IsAuthenticated = true, Name = "Anna Berg" });
            main.Show();
            Application.DoEvents();
            sheet = Ui.Find<MapSheet>(main, "mapSheet");
        }

        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets a fresh Main and a fresh
        /// sheet.
        /// </summary>
        public void Dispose() => main.Close();

        private string[] Find(string name) => Ui.Messages(() =>
        {
            Ui.Find<TextBox>(main, "txtLocation").Text = name;
            Ui.Find<Button>(main, "btnFind").PerformClick();
        }).ToArray();

        private string[] Tap(int x, int y) => Tap(sheet, x, y);

        private static string[] Tap(MapSheet sheet, int x, int y) => Ui.Messages(() =>
        {
            Ui.Mouse(sheet, "Down", x, y);
            Ui.Mouse(sheet, "Up", x, y);
        }).ToArray();

        /// <summary>
        /// The pins are the sheet's LocationPin child controls; the expected arrays list them in
        /// the order of the found locations.
        /// </summary>
        private Point[] Pins() => sheet.Controls.OfType<LocationPin>().Select(pin => pin.Location).ToArray();

        private string Description => Ui.Find<Label>(main, "lblDescription").Text;

        private static bool IsYellow(Bitmap map, int x, int y) => map.GetPixel(x, y).ToArgb() == Color.Yellow.ToArgb();

        [Fact]
        public void FindShowsTheFirstLocationWithAPinForEach()
        {
            // The test expects "campus" to match two locations, because the server keeps each line
            // whose name contains the search text, ignoring case.
            Assert.Empty(Find("campus"));

            Assert.True(sheet.Visible);
            Assert.Equal(2, sheet.NumberOfLocations);
            Assert.Equal(new[] { new Point(50, 60), new Point(170, 110) }, Pins());
            Assert.Equal("Campus library, building A, ground floor", Description);
            Bitmap map = Ui.Render(sheet);
            Assert.Equal(Color.FromArgb(220, 0, 0).ToArgb(), map.GetPixel(176, 100).ToArgb());
            // This yellow pixel near the first, selected pin is expected to go when the second pin
            // is chosen, as TappingAPinSelectsIt checks.
            Assert.True(IsYellow(map, 55, 30));
        }

        [Fact]
        public void ZoomButtonsChangeTheLevelAndMoveThePins()
        {
            Find("campus");

            // A tap at (10,10) is expected to zoom in and a tap at (40,10) to zoom out. The pins
            // spread with each level: the second goes from (170,110) to (340,180) and then to
            // (600,280).
            Assert.Empty(Tap(10, 10));
            Assert.Equal(new[] { new Point(100, 80), new Point(340, 180) }, Pins());
            Assert.Empty(Tap(10, 10));
            Assert.Equal(new[] { new Point(120, 80), new Point(600, 280) }, Pins());
            // There are three levels, so the third tap on "+" shows the limit message instead of
            // zooming.
            Assert.Equal(new[] { "Info: Maximum zoom level reached" }, Tap(10, 10));

            Assert.Empty(Tap(40, 10));
            Assert.Empty(Tap(40, 10));
            // Two zoom-out taps bring back the pin positions of the first level.
            Assert.Equal(new[] { new Point(50, 60), new Point(170, 110) }, Pins());
            Assert.Equal(new[] { "Info: Minimum zoom level reached" }, Tap(40, 10));
        }

        [Fact]
        public void DraggingALargerMapMovesThePins()
        {
            Find("campus");
            Tap(10, 10);

            Ui.Mouse(sheet, "Down", 150, 100);
            // The drag from (150,100) to (110,70) is a move of (-40,-30), and each pin on the
            // zoomed map moves by the same amount: (100,80) becomes (60,50) and (340,180) becomes
            // (300,150).
            Ui.Mouse(sheet, "Move", 110, 70);
            Ui.Mouse(sheet, "Up", 110, 70);

            Assert.Equal(new[] { new Point(60, 50), new Point(300, 150) }, Pins());
        }

        [Fact]
        public void TappingAPinSelectsIt()
        {
            Find("campus");

            // This tap is expected to select the second location: its description replaces the
            // first one, and the yellow mark moves to near (175,80).
            Assert.Empty(Tap(176, 96));

            Assert.Equal("Cafeteria, building B, first floor", Description);
            Bitmap map = Ui.Render(sheet);
            Assert.True(IsYellow(map, 175, 80));
            Assert.False(IsYellow(map, 55, 30));
        }

        [Fact]
        public void FindTellsWhatWentWrong()
        {
            // With an empty name, btnFind_Click does nothing, so no message appears.
            Assert.Empty(Find(""));
            // "harbour" is expected to match nothing, and the sheet stays hidden because
            // btnFind_Click hid it before calling the service.
            Assert.Equal(new[] { "Info: No location found!" }, Find("harbour"));
            Assert.False(sheet.Visible);

            // The server serves images only under /maps/, so with nomaps/ the first map cannot
            // load and the "Unable to load map" branch runs.
            AppSettings.Save(server.Url, server.Url + "nomaps/");
            Assert.Equal(new[] { "Error: Unable to load map from server!" }, Find("campus"));
            Assert.False(sheet.Visible);

            // With no server at the web service URL, FindLocations throws and the catch block
            // gives the message.
            AppSettings.Save("http://127.0.0.1:" + Ui.FreePort() + "/", server.Url + "maps/");
            Assert.Equal(new[] { ": Unable to find location. Server not available!" }, Find("campus"));
        }

        [Fact]
        public void LinesAndRemovedLocationsAreDrawnAsTheCallerSays()
        {
            // Calls the service and the MapSheet directly, without the Find button, so the test
            // can use the Location objects themselves.
            Location[] found = new LocationService().FindLocations("campus");
            sheet.ClearLocations();
            Array.ForEach(found, location => sheet.AddLocation(location));
            sheet.SetSelectedLocationIndex(0);
            sheet.Visible = true;

            // (110,85) is the midpoint of the pins at (50,60) and (170,110), so a yellow pixel
            // there shows the line.
            sheet.DrawLine(found[0], found[1]);
            Assert.True(IsYellow(Ui.Render(sheet), 110, 85));

            // Removing the second location drops its pin and also the line drawn to it.
            Assert.True(sheet.RemoveLocation(found[1]));
            Assert.Equal(1, sheet.NumberOfLocations);
            Assert.Equal(new[] { new Point(50, 60) }, Pins());
            Assert.False(IsYellow(Ui.Render(sheet), 110, 85));

            // Zooms in before removing the last location; the zoom-out tap that follows is
            // expected to give no message even with no locations left.
            Tap(10, 10);
            Assert.True(sheet.RemoveLocation(found[0]));
            Assert.Empty(Tap(40, 10));

            sheet.ClearLocations();
            Assert.Equal(0, sheet.NumberOfLocations);
            Assert.Empty(Pins());
            // A sheet with no locations must still paint and accept zoom taps.
            Ui.Render(sheet);
            Assert.Empty(Tap(10, 10));
        }

        [Fact]
        public void ASheetWithNoMapYetPaintsAndTakesTaps()
        {
            // A sheet built without a LocationFinder and with no map loaded must paint and take a
            // tap without any message.
            var empty = new MapSheet(null);
            Ui.Render(empty);
            Assert.Empty(Tap(empty, 100, 50));
        }
    }
}
