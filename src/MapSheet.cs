/*
 * Displays a map image for a set of locations and lets the user pan it by dragging and zoom it
 * with a button strip. The locations and locationPins lists are kept parallel, so one index names
 * both a location and its pin, and selectedLocationIndex and the line indices point into both.
 * Selecting a location downloads the image named in its MapData for the current zoom level,
 * scrolls the view to centre its pin and places the pins that lie on the same image. The mouse
 * handlers then shift the visible window imgX/imgY and the pins together, and OnPaint draws the
 * window, pins, selection circle and line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;

using MSIS.webservices.location;
using OpenNETCF.AppSettings;

namespace MSIS
{
    public class MapSheet : Panel
    {
        /// <summary>
        /// Holds the last downloaded map; LoadMap replaces it and disposes the old one.
        /// </summary>
        private Image mapImage = null;

        private List<Location> locations = new List<Location>();
        /// <summary>
        /// -1 means no location is selected; otherwise it is an index into both lists.
        /// </summary>
        private int selectedLocationIndex = -1;
        private List<LocationPin> locationPins = new List<LocationPin>();
        /// <summary>
        /// Index into each location's mapArray and into its pin's CoordinateArray.
        /// </summary>
        private int zoomLevel = 0;

        /// <summary>
        /// True when the pins' OldLocation must be recorded at the next press; set again after a
        /// pan is committed or a map loads.
        /// </summary>
        private bool newMove = true;
        private ZoomButtons zoomButtons;
        private bool clicked;
        private int oldX, oldY;
        /// <summary>
        /// imgX/imgY is the image pixel shown at the panel's top-left corner; oldImgX/oldImgY holds
        /// that value from the start of a drag.
        /// </summary>
        private int imgX, imgY, oldImgX, oldImgY;
        /// <summary>
        /// Vertical shift that centres an image shorter than the panel; set in OnPaint.
        /// </summary>
        private int yOffset = 0;
        private LocationFinder container;

        /// <summary>
        /// A line is drawn only while the two indices differ; -1 for both means no line.
        /// </summary>
        private int lineStartIdx = -1;
        private int lineEndIdx = -1;

        private bool showCircleAroundPin = true;

        public MapSheet(LocationFinder container)
        {
            this.container = container;
            this.AutoScroll = false;
            this.MouseMove += new MouseEventHandler(PanImage_MouseMove);
            this.MouseDown += new MouseEventHandler(PanImage_MouseDown);
            this.MouseUp += new MouseEventHandler(PanImage_MouseUp);

            this.zoomButtons = new ZoomButtons(new Point(4, 4));
            this.Controls.Add(this.zoomButtons);
        }

        public bool AddLocation(Location location)
        {
            // A location needs at least one map and one coordinate, otherwise it is rejected
            // without being added.
            if (location.MapData.mapArray.Length < 1 || location.MapData.coordinateArray.Length < 1) return false;

            locations.Add(location);
            String[] coords = location.MapData.coordinateArray;
            Point[] p = new Point[coords.Length];
            for (int i = 0; i < coords.Length; i++)
            {
                // Each entry has the form "x,y", so "120,45" becomes Point(120, 45).
                p[i] = new Point(int.Parse(coords[i].Split(',')[0]), int.Parse(coords[i].Split(',')[1]));
            }

            LocationPin pin = new LocationPin(p);
            // The pin starts at its coordinate for the current zoom level.
            pin.Location = p[zoomLevel];
            locationPins.Add(pin);
            this.Controls.Add(pin);

            return true;
        }

        public bool RemoveLocation(Location location)
        {
            // The location's index in locations is also its pin's index, so both lists change at
            // the same position.
            int index = locations.IndexOf(location);

            this.Controls.Remove(locationPins[index]);
            locationPins.RemoveAt(index);

            // The line and the selection go with the removed location; the indices behind it move down.
            if (lineStartIdx == index || lineEndIdx == index) lineStartIdx = lineEndIdx = -1;
            // For example, with a line from 0 to 3 and location 1 removed, the line becomes 0 to
            // 2, and a selection of 2 becomes 1.
            if (lineStartIdx > index) lineStartIdx--;
            if (lineEndIdx > index) lineEndIdx--;
            if (selectedLocationIndex == index) selectedLocationIndex = -1;
            if (selectedLocationIndex > index) selectedLocationIndex--;

            return locations.Remove(location);
        }

        public void ClearLocations()
        {
            // Zoom goes back to the first level, but mapImage is left as it is, so the last image
            // still paints until another map loads.
            zoomLevel = 0;
            selectedLocationIndex = -1;
            lineStartIdx = lineEndIdx = -1;

            locations.Clear();

            for (int i = 0; i < locationPins.Count; i++)
            {
                this.Controls.Remove(locationPins[i]);
            }

            locationPins.Clear();
        }

        public bool SetSelectedLocationIndex(int index)
        {
            // An out-of-range index leaves the selection unchanged and returns false.
            if (index >= 0 && index < locations.Count)
            {
                this.selectedLocationIndex = index;

                if (container != null)
                {
                    // The container is told before the map loads, so the description updates even
                    // if the download fails.
                    container.ShowMapDescription(locations[selectedLocationIndex]);
                }

                // Returns whether the image for the current zoom level could be fetched.
                return LoadMap(this.zoomLevel);
            }

            return false;
        }

        public void DrawLine(Location start, Location end)
        {
            // IndexOf yields -1 for a location not in the list, and the line appears on the next
            // paint.
            lineStartIdx = locations.IndexOf(start);
            lineEndIdx = locations.IndexOf(end);
        }

        public int NumberOfLocations
        {
            get { return locations.Count; }
        }

        public bool ShowCircleAroundPin
        {
            set { showCircleAroundPin = value; }
        }

        /// <summary>
        /// The parameter hides the field; callers pass the field itself.
        /// </summary>
        private bool LoadMap(int zoomLevel)
        {
            Cursor.Current = Cursors.WaitCursor;
            String[] maps = locations[selectedLocationIndex].MapData.mapArray;

            newMove = true;

            try
            {
                // The request is synchronous, so the UI waits until the image arrives; the URL is
                // AppSettings.MapUrl followed by the map name.
                WebRequest req = WebRequest.Create(AppSettings.MapUrl + maps[zoomLevel]);
                using (WebResponse resp = req.GetResponse())
                {
                    Stream s = resp.GetResponseStream();
                    // The old image is disposed only after the new bitmap is built, so a failed
                    // download or decode leaves the previous map showing.
                    Image oldImage = mapImage;
                    mapImage = new Bitmap(s);
                    if (oldImage != null) oldImage.Dispose();

                    s.Close();
                }
            }
            catch (Exception)
            {
                Cursor.Current = Cursors.Default;
                // On failure the view and pins are left as they were, and the zoom methods undo
                // their level change.
                return false;
            }

            imgX = imgY = oldImgX = oldImgY = 0;
            int x = 0;
            int y = 0;

            // Centres the selected pin horizontally and clamps the window inside the image. With
            // an image 600 wide, a panel 240 wide and the pin at 500, x is 380, which would end at
            // 620, so it becomes 360. A pin at 50 gives -70, which becomes 0. An image no wider
            // than the panel keeps x at 0.
            if (mapImage.Width > Width)
            {
                x = locationPins[selectedLocationIndex].CoordinateArray[zoomLevel].X - (Width / 2);

                if (x + Width > mapImage.Width)
                {
                    x = mapImage.Width - Width;
                }
                else if (x < 0 && mapImage.Width > Width)
                {
                    x = 0;
                }
            }

            // Same centring and clamping, vertically.
            if (mapImage.Height > Height)
            {
                y = locationPins[selectedLocationIndex].CoordinateArray[zoomLevel].Y - (Height / 2);

                if (y + Height > mapImage.Height)
                {
                    y = mapImage.Height - Height;
                }
                else if (y < 0 && mapImage.Height > Height)
                {
                    y = 0;
                }
            }

            imgX += x;
            imgY += y;
            oldImgX = imgX;
            oldImgY = imgY;

            for (int i = 0; i < locationPins.Count; i++)
            {
                locationPins[i].Enabled = false;

                // A pin stays hidden when its location has no map at this zoom level, and it is
                // shown only when that map name matches the selected location's, so it sits on the
                // same image.
                if (zoomLevel < locations[i].MapData.mapArray.Length)
                {
                    locationPins[i].Enabled = locations[i].MapData.mapArray[zoomLevel] == maps[zoomLevel];
                }

                if (locationPins[i].Enabled)
                {
                    locationPins[i].Location = locationPins[i].CoordinateArray[zoomLevel];                   
                    // The pin is placed at its coordinate for this zoom level, then given the same
                    // offset the view was scrolled by.
                    locationPins[i].Translate(x, y);
                }
            }

            Cursor.Current = Cursors.Default;

            return true;
        }

        private void ZoomIn()
        {
            if (selectedLocationIndex == -1) return;

            String[] maps = locations[selectedLocationIndex].MapData.mapArray;

            // The upper bound comes from the selected location's map count.
            if (zoomLevel < maps.Length - 1)
            {
                zoomLevel++;

                if (LoadMap(zoomLevel))
                {
                    this.Refresh();
                }
                else
                {
                    // Restored so that zoomLevel keeps matching the image still on screen.
                    zoomLevel--;
                    MessageBox.Show("Unable to load map from server!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Maximum zoom level reached", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void ZoomOut()
        {
            if (selectedLocationIndex == -1) return;

            if (zoomLevel > 0)
            {
                zoomLevel--;

                if (LoadMap(zoomLevel))
                {
                    this.Refresh();
                }
                else
                {
                    zoomLevel++;
                    MessageBox.Show("Unable to load map from server!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Minimum zoom level reached", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        private void PanImage_MouseDown(object Sender, MouseEventArgs e)
        {
            if (mapImage == null) return;

            // Each enabled pin whose square contains the press becomes selected, so when squares
            // overlap the last pin in the list wins. Selection does not reload the map. Handling
            // continues after it, so the same press can still zoom or start a pan.
            for (int i = 0; i < locationPins.Count; i++)
            {
                if (locationPins[i].Enabled)
                {
                    Rectangle selector = new Rectangle(locationPins[i].Bounds.X - locationPins[i].Bounds.Width, locationPins[i].Bounds.Y - locationPins[i].Bounds.Height - 7, locationPins[i].Bounds.Height + 10, locationPins[i].Bounds.Height + 10);

                    if (selector.Contains(e.X, e.Y))
                    {
                        selectedLocationIndex = i;

                        if (container != null)
                        {
                            container.ShowMapDescription(locations[selectedLocationIndex]);
                        }

                        this.Refresh();
                    }
                }
            }

            // The left half of the zoom button strip zooms in and the right half zooms out;
            // presses exactly on its edges match neither.
            if (e.X > zoomButtons.Location.X && e.X < zoomButtons.Location.X + zoomButtons.Width / 2 && e.Y > zoomButtons.Location.Y && e.Y < zoomButtons.Location.Y + zoomButtons.Height)
            {
                ZoomIn();
            }
            else if (e.X > zoomButtons.Location.X + zoomButtons.Width / 2 && e.X < zoomButtons.Location.X + zoomButtons.Width && e.Y > zoomButtons.Location.Y && e.Y < zoomButtons.Location.Y + zoomButtons.Height)
            {
                ZoomOut();
            }
            else if (mapImage.Width > Width || mapImage.Height > Height)
            {
                // Pin positions are recorded once per committed pan, and MouseUp computes the
                // pins' final places from them.
                if (newMove)
                {
                    for (int i = 0; i < locationPins.Count; i++)
                    {
                        if (locationPins[i].Enabled)
                        {
                            locationPins[i].OldLocation = new Point(locationPins[i].Location.X, locationPins[i].Location.Y);
                        }
                    }

                    newMove = false;
                }

                oldImgX = imgX;
                oldImgY = imgY;

                clicked = true;
                oldX = e.X;
                oldY = e.Y;
            }
        }

        private void PanImage_MouseMove(object Sender, MouseEventArgs e)
        {
            if (clicked)
            {
                // The shift is the previous pointer position minus the current one. Dragging right
                // by 10 gives -10, which moves the window left over the image, so the map follows
                // the finger.
                int x = oldX - e.X;
                int y = oldY - e.Y;

                if (CalculateMove(x, y))
                {
                    this.Invalidate(ClientRectangle);
                }

                for (int i = 0; i < locationPins.Count; i++)
                {
                    LocationPin pin = locationPins[i];

                    if (pin.Enabled)
                    {
                        // Pins move only while the window lies strictly inside the image on that
                        // axis and has changed since the press. MouseUp sets their final places
                        // from OldLocation either way.
                        if (imgX > 0 && imgX + Width < mapImage.Width && oldImgX != imgX)
                        {
                            pin.Translate(x, 0);
                        }

                        if (imgY > 0 && imgY + Height < mapImage.Height && oldImgY != imgY)
                        {
                            pin.Translate(0, y);
                        }
                    }
                }

                oldX = e.X;
                oldY = e.Y;
            }
        }

        private void PanImage_MouseUp(Object Sender, MouseEventArgs e)
        {
            if (mapImage == null) return;

            // An image shorter than the panel cannot pan vertically.
            if (this.Height > mapImage.Height)
            {
                imgY = oldImgY = 0;
            }

            if (imgX != oldImgX || imgY != oldImgY)
            {
                for (int i = 0; i < locationPins.Count; i++)
                {
                    LocationPin pin = locationPins[i];

                    if (pin.Enabled)
                    {
                        // Each pin moves against the window's total shift. With OldLocation (120,
                        // 80) and imgX going from 100 to 160, the pin lands at (60, 80).
                        pin.Location = new Point((pin.OldLocation.X - (imgX - oldImgX)), (pin.OldLocation.Y - (imgY - oldImgY)));
                    }
                }

                // The next press records fresh pin positions.
                newMove = true;
                this.Refresh();
            }

            oldImgY = oldImgX = 0;

            if (clicked)
            {
                clicked = false;

                oldY = oldX = 0;
            }
        }

        private bool CalculateMove(int x, int y)
        {
            // No movement means no repaint.
            if (x == 0 && y == 0) return false;

            imgY += y;
            imgX += x;

            if (imgY < 0) imgY = 0;
            if (imgX < 0) imgX = 0;

            // Keeps the window inside the image. With an image 400 high, a panel 268 high, imgY at
            // 120 and a shift of 30, imgY would be 150 and end at 418, so it becomes 132.
            if (imgY + Height > mapImage.Height) imgY = mapImage.Height - Height;
            if (imgX + Width > mapImage.Width) imgX = mapImage.Width - Width;
            // An image shorter than the panel stays at its top, and OnPaint centres it instead.
            if (this.Height > mapImage.Height)
            {
                imgY = 0;
            }

            return true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (mapImage == null) return;

            if (this.Height > mapImage.Height)
            {
                // Centres a short image: a panel 268 high and an image 200 high give 134 - 100 =
                // 34.
                yOffset = this.Height/2 - mapImage.Height/2;
            }
            else
            {
                yOffset = 0;
            }

            Rectangle imageRectangle = new Rectangle(ClientRectangle.X, ClientRectangle.Y + yOffset, ClientRectangle.Width, ClientRectangle.Height);

            using (SolidBrush white = new SolidBrush(Color.White))
            {
                e.Graphics.FillRectangle(white, ClientRectangle);
            }

            // Copies a panel-sized window at imgX/imgY from the image into the panel, shifted down
            // by yOffset.
            e.Graphics.DrawImage(mapImage, imageRectangle, new Rectangle(imgX, imgY, Width, Height), GraphicsUnit.Pixel);

            locationPins.ForEach(delegate(LocationPin pin)
            {
                if (pin.Enabled)
                {
                    pin.DrawPin(e.Graphics, yOffset);
                }
            });

            // The zoom buttons are drawn over the map and the pins.
            zoomButtons.Draw(e.Graphics);

            if (selectedLocationIndex != -1 && showCircleAroundPin)
            {
                Rectangle b = locationPins[selectedLocationIndex].Bounds;
                // Uses the same square that the MouseDown hit test checks, moved down by yOffset.
                Rectangle selector = new Rectangle(b.X - b.Width, b.Y - b.Height - 7 + yOffset, b.Height + 10, b.Height + 10);
                using (Pen yellow = new Pen(Color.Yellow,4))
                {
                    e.Graphics.DrawEllipse(yellow, selector);
                }
            }

            // Equal indices, including both at -1, mean no line. The line joins the two pins'
            // Location points and is drawn only when both pins are on the current image.
            if (lineStartIdx != lineEndIdx)
            {
                LocationPin start = locationPins[lineStartIdx];
                LocationPin end = locationPins[lineEndIdx];

                if (start.Enabled && end.Enabled)
                {
                    Point p1 = start.Location;
                    Point p2 = end.Location;

                    using (Pen yellow = new Pen(Color.Yellow,4))
                    {
                        e.Graphics.DrawLine(yellow, p1.X, p1.Y, p2.X, p2.Y);
                    }
                }
            }
        }

        /// <summary>
        /// Base background painting is skipped; OnPaint fills the whole client area itself before
        /// drawing.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            this.zoomButtons.Draw(e.Graphics);
        }
    }
}
