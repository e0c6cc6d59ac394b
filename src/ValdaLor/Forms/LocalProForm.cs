using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Forms
{
    /// <summary>
    /// A right-to-left form without a system frame: its own title label, a separator under it and
    /// a close button; the form is moved by dragging the title.
    /// </summary>
    public class LocalProForm : LocalForm
    {
        protected Label lblFormName;
        protected Label lblSep;
        protected Button btnClose;
        private Point dragStart;

        public LocalProForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.White;

            lblFormName = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleRight, Font = new Font("Tahoma", 10F, FontStyle.Bold), Padding = new Padding(0, 0, 8, 0) };
            lblSep = new Label { Dock = DockStyle.Top, Height = 2, BackColor = Color.SteelBlue };
            btnClose = new Button { Text = "X", Size = new Size(26, 26), Location = new Point(2, 2), FlatStyle = FlatStyle.Flat, TabStop = false, Anchor = AnchorStyles.Top | AnchorStyles.Left };
            btnClose.Click += (s, e) => Close();
            lblFormName.MouseDown += (s, e) => dragStart = e.Location;
            lblFormName.MouseMove += (s, e) =>
            {
                if (e.Button == MouseButtons.Left)
                    Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
            };
            Controls.Add(lblSep);
            Controls.Add(lblFormName);
            Controls.Add(btnClose);
        }

        /// <summary>
        /// Called by the form after its designer code: the title shows the form's Text and the
        /// close button stays on top.
        /// </summary>
        protected void Init()
        {
            lblFormName.Text = Text;
            btnClose.BringToFront();
        }
    }
}
