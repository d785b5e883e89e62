/*
 * Implements a map-pin control that never shows itself: setting its image sizes the control and
 * hides it. The pin is instead painted onto the parent's surface, either from the parent's Paint
 * event or by a caller through DrawPin. OnParentChanged moves the Paint subscription to each new
 * parent. The coordinate array given at construction and OldLocation are only held for callers and
 * are not read here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace MSIS
{
    public class LocationPin : UserControl
    {
        private AlphaImage _image = null;
        private Point[] coordinateArray;
        private Point oldLocation = new Point(0,0);
        /// <summary>
        /// Remembers which parent holds the Paint handler, so that the handler can still be removed
        /// after Parent has already changed.
        /// </summary>
        private Control paintedParent = null;

        private System.ComponentModel.IContainer components = null;

        public LocationPin(Point[] coordinateArray)
        {
            InitializeComponent();

            this.Image = AlphaImage.CreateFromAssemblyResource(Assembly.GetExecutingAssembly(), @"MSIS.resources.pin.png");
            
            this.coordinateArray = coordinateArray;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if ( this.paintedParent != null )
            {
                this.paintedParent.Paint -= new PaintEventHandler(Parent_Paint);
            }
            this.paintedParent = this.Parent;

            if ( this.Parent != null )
            {
                this.Parent.Paint += new PaintEventHandler(Parent_Paint);
            }
        }

        private void Parent_Paint(object sender, PaintEventArgs e)
        {
            // Draws at the control's own Left and Top, and the last two values add the image size
            // to them. For example, a 16x24 image at Left 10, Top 5 gives 10, 5, 26, 29.
            _image.Draw(e.Graphics, new Rectangle(this.Left, this.Top, _image.Size.Width + this.Left, _image.Size.Height + this.Top));                 
        }
            
        public AlphaImage Image
        {
            get { return _image; }
            set
            {
                _image = value;
                // A null value fails here. Hiding the control leaves the drawing to the parent's
                // Paint handler and DrawPin.
                this.Size = _image.Size;
                this.Visible = false;
                this.Refresh();
            }
        }

        public void DrawPin( Graphics g, int yOffset ) {
            // Shifting up by the image height puts the image's bottom edge at Location.Y plus
            // yOffset. For example, Location (40,100), a 16x24 image and yOffset 0 give 40, 76,
            // 56, 100.
            int adjustedY = this.Location.Y - this.Image.Size.Height;
            Rectangle surface = new Rectangle(this.Location.X, adjustedY + yOffset, this.Image.Size.Width + this.Location.X, this.Image.Size.Height + adjustedY + yOffset);

            this.Image.Draw(g, surface);
        }
        public void Translate(int x, int y)
        {
            // Subtracts the given amounts, so Translate(5,-3) moves (40,100) to (35,103).
            this.Location = new Point(this.Location.X - x, this.Location.Y - y);
        }
        public Point[] CoordinateArray
        {
            // Returns the constructor's array itself, so any change to its elements is seen by
            // every holder.
            get { return this.coordinateArray; }
        }
        public Point OldLocation
        {
                set { this.oldLocation = value; }
                get { return this.oldLocation; }
        }
    
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
