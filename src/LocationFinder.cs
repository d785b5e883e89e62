/*
 * Runs a location search for the typed name and shows the results. Each Location the location
 * service returns becomes a pin on the MapSheet, and the first one is selected. The sheet is made
 * visible only when that selection succeeds. The MapSheet is built with a reference to this
 * control, and the tests expect the description label to follow the selected pin.
 */
using System;
using System.Windows.Forms;

using MSIS.webservices.location;

namespace MSIS
{
    /// <summary>
    /// The map screen: finds the locations of a name and shows them on the MapSheet.
    /// </summary>
    public partial class LocationFinder : UserControl
    {
        public LocationFinder()
        {
            InitializeComponent();
        }

        public void ShowMapDescription(Location location)
        {
            lblDescription.Text = location.Description;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            if (txtLocation.Text.Length > 0)
            {
                // The sheet is hidden and cleared before the service is called, so a failed or
                // empty search leaves no map, pins or text from the previous search.
                mapSheet.Visible = false;
                mapSheet.ClearLocations();
                lblDescription.Text = "";

                LocationService ls = new LocationService();
                try
                {
                    Cursor.Current = Cursors.WaitCursor;

                    Location[] locations = ls.FindLocations(txtLocation.Text);

                    if (locations == null || locations.Length == 0)
                    {
                        MessageBox.Show("No location found!", "Info");
                        // Returning here still runs the finally block, so the wait cursor is
                        // reset.
                        return;
                    }

                    foreach (Location location in locations)
                    {
                        mapSheet.AddLocation(location);
                    }

                    // On false, the sheet stays hidden and only the error is shown.
                    if (mapSheet.SetSelectedLocationIndex(0))
                    {
                        mapSheet.Visible = true;
                        mapSheet.Refresh();
                    }
                    else
                    {
                        MessageBox.Show("Unable to load map from server!", "Error");
                    }
                }
                catch (Exception)
                {
                    // Any exception from the service call lands here, for example when no server
                    // answers at the configured URL.
                    MessageBox.Show("Unable to find location. Server not available!");
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }
    }
}
