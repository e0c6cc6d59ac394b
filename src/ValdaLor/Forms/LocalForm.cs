using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Forms
{
    /// <summary>
    /// The base of the program's windows: a right-to-left Persian form.
    /// </summary>
    public class LocalForm : Form
    {
        public LocalForm()
        {
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            Font = new Font("Tahoma", 8.25F);
        }

        /// <summary>
        /// Gives the form and the controls under it the software font chosen in the settings.
        /// </summary>
        protected void SetFormFont(Form form)
        {
            Font font = Code.Utils.DisplayData?.SoftwareFont;
            if (font != null)
                form.Font = font;
        }
    }
}
