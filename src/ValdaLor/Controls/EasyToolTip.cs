using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A tool tip that draws itself right to left, on its BackColor, when OwnerDraw is set.
    /// </summary>
    public class EasyToolTip : ToolTip
    {
        public EasyToolTip()
        {
            Draw += (sender, e) =>
            {
                using (SolidBrush back = new SolidBrush(BackColor))
                {
                    e.Graphics.FillRectangle(back, e.Bounds);
                }
                e.DrawBorder();
                TextRenderer.DrawText(e.Graphics, e.ToolTipText, e.Font, e.Bounds, ForeColor,
                    TextFormatFlags.RightToLeft | TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            };
        }
    }
}
