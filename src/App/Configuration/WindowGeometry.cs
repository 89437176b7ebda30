using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Configuration
{
    /// <summary>
    /// A window's size, place, maximised state and whether it was open, kept between runs. Its
    /// text form is those values joined by ','.
    /// </summary>
    class WindowGeometry
    {
        private const char Separator = ',';

        private Size size;
        private Point location;
        private bool maximized;
        internal bool IsOpen;

        internal WindowGeometry(Size size, Point location, bool open)
        {
            this.size = size;
            this.location = location;
            IsOpen = open;
        }

        internal WindowGeometry(WindowGeometry other)
        {
            size = other.size;
            location = other.location;
            maximized = other.maximized;
            IsOpen = other.IsOpen;
        }

        internal WindowGeometry(string serialized)
        {
            string[] values = serialized.Split(Separator);
            size = new Size(int.Parse(values[0]), int.Parse(values[1]));
            location = new Point(int.Parse(values[2]), int.Parse(values[3]));
            maximized = bool.Parse(values[4]);
            IsOpen = bool.Parse(values[5]);
        }

        internal string Serialize()
        {
            return size.Width.ToString() + Separator + size.Height + Separator +
                location.X + Separator + location.Y + Separator + maximized + Separator + IsOpen;
        }

        // The font dimensions the forms are designed at (their AutoScaleDimensions); once a form
        // is scaled, Windows Forms sets its AutoScaleDimensions to the current ones.
        private static readonly SizeF DesignDimensions = new SizeF(6F, 13F);

        /// <summary>
        /// The form's font scale: the size is stored at the scale the forms were designed for.
        /// </summary>
        private static SizeF ScaleOf(Form form)
        {
            if (form.AutoScaleMode != AutoScaleMode.Font)
                return new SizeF(1, 1);
            SizeF current = form.CurrentAutoScaleDimensions;
            return new SizeF(current.Width / DesignDimensions.Width, current.Height / DesignDimensions.Height);
        }

        /// <summary>
        /// Applies the stored place to the form, its size scaled by the form's font scale and
        /// moved inside the working area of the screen nearest to it.
        /// </summary>
        internal void Track(Form form)
        {
            SizeF scale = ScaleOf(form);
            Size size = new Size((int)Math.Round(this.size.Width * scale.Width), (int)Math.Round(this.size.Height * scale.Height));
            Rectangle area = Screen.GetWorkingArea(new Rectangle(location, size));
            int x = Math.Max(area.Left, Math.Min(location.X, area.Right - size.Width));
            int y = Math.Max(area.Top, Math.Min(location.Y, area.Bottom - size.Height));

            form.StartPosition = FormStartPosition.Manual;
            form.Size = size;
            form.Location = new Point(x, y);
            if (maximized)
                form.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Stores the form's place (its normal bounds when it is maximised or minimised), its size
        /// unscaled, and the open flag.
        /// </summary>
        internal void Track(Form form, bool open)
        {
            Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            SizeF scale = ScaleOf(form);
            size = new Size((int)Math.Round(bounds.Width / scale.Width), (int)Math.Round(bounds.Height / scale.Height));
            location = bounds.Location;
            maximized = form.WindowState == FormWindowState.Maximized;
            IsOpen = open;
        }
    }
}
