using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.MdiTabStrip
{
    /// <summary>The tab of one MDI child window.</summary>
    public class MdiTab
    {
        public MdiTab(Form form)
        {
            Form = form;
        }

        public Form Form { get; private set; }

        /// <summary>Where the tab was last drawn, in the strip's coordinates.</summary>
        internal Rectangle Bounds { get; set; }

        internal Rectangle CloseBounds { get; set; }
    }
}
