/*
 * Draws one tab for each MDI child of the form hosting the control, and turns clicks on those tabs
 * into activating or closing that child. Tabs are added from the owner's MdiChildActivate event
 * and removed by each child's own FormClosed handler, and those two handlers raise TabShown and
 * TabClosed. OnPaint computes and stores every tab's Bounds and CloseBounds, and OnMouseUp
 * hit-tests against those stored rectangles, so clicks match whatever was last painted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.MdiTabStrip
{
    /// <summary>
    /// A strip of tabs, one for each MDI child of the form it is placed on, in the order of Tabs.
    /// A child gets its tab when it is first activated (TabShown) and loses it when it closes
    /// (TabClosed). Clicking a tab activates its window; the × on a tab, or a middle click,
    /// closes it. The active window's tab is drawn raised.
    /// </summary>
    public class MdiTabStrip : Control
    {
        /// <summary>
        /// Maximum tab width in pixels; when the tabs don't fit at this width, they shrink to share
        /// the strip.
        /// </summary>
        private const int TabWidth = 150;
        /// <summary>
        /// The form whose MdiChildActivate is subscribed, kept so the handler can be detached again
        /// when the strip gets a new parent.
        /// </summary>
        private Form owner;

        public MdiTabStrip()
        {
            Tabs = new List<MdiTab>();
            Dock = DockStyle.Top;
            Height = 26;
            // UserPaint with double buffering lets OnPaint draw everything without flicker, and
            // ResizeRedraw makes a width change recompute the tab widths.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public List<MdiTab> Tabs { get; private set; }

        public event EventHandler<MdiTabStripTabEventArgs> TabShown;

        public event EventHandler<MdiTabStripTabEventArgs> TabClosed;

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Detach from the previous form first, or a re-parented strip would also keep adding
            // tabs for its old form's children.
            if (owner != null) owner.MdiChildActivate -= Owner_MdiChildActivate;
            owner = FindForm();
            if (owner != null) owner.MdiChildActivate += Owner_MdiChildActivate;
        }

        private void Owner_MdiChildActivate(object sender, EventArgs e)
        {
            Form child = owner.ActiveMdiChild;
            // The Find check means a child that is activated again keeps its single tab instead of
            // getting a duplicate.
            if (child != null && Tabs.Find(t => t.Form == child) == null)
            {
                MdiTab tab = new MdiTab(child);
                Tabs.Add(tab);
                // Repaint on a title change, because the tab text is read from Form.Text on every
                // paint.
                child.TextChanged += (s, a) => Invalidate();
                child.FormClosed += (s, a) =>
                {
                    // The lambda captured this tab object, so it removes exactly the entry that
                    // was added for this child.
                    Tabs.Remove(tab);
                    Invalidate();
                    TabClosed?.Invoke(this, new MdiTabStripTabEventArgs(tab));
                };
                TabShown?.Invoke(this, new MdiTabStripTabEventArgs(tab));
            }
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(SystemColors.Control);
            bool rtl = RightToLeft == RightToLeft.Yes || (owner != null && owner.RightToLeft == RightToLeft.Yes);
            // Example: a strip 602 wide with 5 tabs gives (602 - 2) / 5 = 120, which is under 150,
            // so each tab is 120 wide; with 2 tabs the 300 is capped at 150.
            int width = Tabs.Count == 0 ? TabWidth : Math.Min(TabWidth, (Width - 2) / Tabs.Count);
            Form active = owner?.ActiveMdiChild;
            for (int i = 0; i < Tabs.Count; i++)
            {
                MdiTab tab = Tabs[i];
                // In right-to-left mode tabs run leftward from the right edge: with width 120 and
                // Width 602, tab 0 starts at 602 - 1 - 120 = 481.
                int x = rtl ? Width - 1 - (i + 1) * width : 1 + i * width;
                bool current = tab.Form == active;
                // The active tab starts 2 pixels higher and is 2 pixels taller than the others,
                // which draws it raised.
                tab.Bounds = new Rectangle(x, current ? 2 : 4, width - 2, Height - (current ? 2 : 4));
                // A 14 by 14 box, vertically centred, at the left end of the tab in right-to-left
                // mode and at the right end otherwise.
                tab.CloseBounds = new Rectangle(rtl ? tab.Bounds.Left + 3 : tab.Bounds.Right - 17, tab.Bounds.Top + (tab.Bounds.Height - 14) / 2, 14, 14);
                e.Graphics.FillRectangle(current ? SystemBrushes.Window : SystemBrushes.ControlLight, tab.Bounds);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, tab.Bounds);
                // The text box is 22 pixels narrower than the tab and is shifted away from the
                // close box, so the title never runs under the ×.
                Rectangle text = new Rectangle(tab.Bounds.Left + (rtl ? 18 : 4), tab.Bounds.Top, tab.Bounds.Width - 22, tab.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, tab.Form.Text, current ? new Font(Font, FontStyle.Bold) : Font, text, ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | (rtl ? TextFormatFlags.RightToLeft | TextFormatFlags.Right : 0));
                TextRenderer.DrawText(e.Graphics, "×", Font, tab.CloseBounds, SystemColors.ControlDarkDark, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            MdiTab tab = Tabs.Find(t => t.Bounds.Contains(e.Location));
            if (tab == null)
            {
                return;
            }
            // A middle click anywhere on a tab closes its window, and so does a left click inside
            // the close box.
            if (e.Button == MouseButtons.Middle || (e.Button == MouseButtons.Left && tab.CloseBounds.Contains(e.Location)))
            {
                tab.Form.Close();
            }
            else if (e.Button == MouseButtons.Left)
            {
                tab.Form.Activate();
                // Repaint so the newly activated tab is drawn raised.
                Invalidate();
            }
        }
    }
}
