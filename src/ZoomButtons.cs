using System;
using System.Drawing;
using System.Windows.Forms;

namespace MSIS
{
    /// <summary>
    /// The zoom buttons that MapSheet draws: "+" on the left half, "-" on the right. Like LocationPin
    /// the control stays hidden, so that MapSheet gets the taps.
    /// </summary>
    public class ZoomButtons : Control
    {
        public ZoomButtons(Point location)
        {
            this.Location = location;
            this.Size = new Size(48, 24);
            this.Visible = false;
        }

        public void Draw(Graphics g)
        {
            DrawButton(g, "+", this.Left);
            DrawButton(g, "-", this.Left + this.Width / 2);
        }

        private void DrawButton(Graphics g, String text, int x)
        {
            Rectangle button = new Rectangle(x, this.Top, this.Width / 2 - 1, this.Height - 1);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;

            g.FillRectangle(new SolidBrush(Color.WhiteSmoke), button);
            g.DrawRectangle(new Pen(Color.Black), button);
            g.DrawString(text, new Font("Tahoma", 12F, FontStyle.Bold), new SolidBrush(Color.Black), button, format);
        }
    }
}
