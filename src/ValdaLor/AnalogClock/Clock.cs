/*
 * Draws a clock face for the current time plus UtcOffset each time the control paints. The timer
 * only invalidates the control, so painting happens once a second on the UI thread. A changed
 * UtcOffset shows at the next tick.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValdaLor.AnalogClock
{
    /// <summary>
    /// An analog clock: a round face with hour, minute and second hands, showing the UTC time
    /// moved by UtcOffset, redrawn every second.
    /// </summary>
    public class Clock : Control
    {
        private readonly Timer timer = new Timer { Interval = 1000 };

        public Clock()
        {
            // Double buffering keeps the once-a-second repaint from flickering, and ResizeRedraw
            // repaints the whole face when the control is resized.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Size = new Size(100, 100);
            timer.Tick += (sender, e) => Invalidate();
            timer.Start();
        }

        public TimeSpan UtcOffset { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DateTime now = DateTime.UtcNow + UtcOffset;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Two pixels are held back so the outline fits inside the client area. A control 2
            // pixels or less across draws nothing.
            float size = Math.Min(ClientSize.Width, ClientSize.Height) - 2;
            if (size <= 0) return;
            float cx = ClientSize.Width / 2f, cy = ClientSize.Height / 2f, r = size / 2f;
            g.FillEllipse(SystemBrushes.Window, cx - r, cy - r, size, size);
            g.DrawEllipse(SystemPens.ControlDarkDark, cx - r, cy - r, size, size);
            for (int i = 0; i < 12; i++)
            {
                double a = i * Math.PI / 6;
                // Ticks sit every 30 degrees, and the four at 12, 3, 6 and 9 start nearer the
                // centre.
                float inner = i % 3 == 0 ? r * 0.8f : r * 0.88f;
                g.DrawLine(SystemPens.ControlDarkDark, cx + (float)Math.Sin(a) * inner, cy - (float)Math.Cos(a) * inner,
                    cx + (float)Math.Sin(a) * r * 0.95f, cy - (float)Math.Cos(a) * r * 0.95f);
            }
            // Each hand takes a fraction of a full turn: at 15:30 the hour hand gets (3 + 30/60) /
            // 12 = 0.29, about 105 degrees.
            Hand(g, cx, cy, (now.Hour % 12 + now.Minute / 60.0) / 12, r * 0.5f, 4, ForeColor);
            Hand(g, cx, cy, (now.Minute + now.Second / 60.0) / 60, r * 0.75f, 3, ForeColor);
            Hand(g, cx, cy, now.Second / 60.0, r * 0.85f, 1, Color.Red);
        }

        private static void Hand(Graphics g, float cx, float cy, double turn, float length, float width, Color color)
        {
            double a = turn * 2 * Math.PI;
            using (Pen pen = new Pen(color, width) { StartCap = LineCap.Round, EndCap = LineCap.Round })
            {
                // x uses sine and y uses minus cosine, so a turn of 0 points straight up and
                // angles grow clockwise on a screen where y runs downward.
                g.DrawLine(pen, cx, cy, cx + (float)Math.Sin(a) * length, cy - (float)Math.Cos(a) * length);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
