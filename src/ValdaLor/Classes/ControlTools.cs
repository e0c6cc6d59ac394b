using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.Classes
{
    /// <summary>
    /// Helpers for a form's controls.
    /// </summary>
    public static class ControlTools
    {
        /// <summary>
        /// Sets the form, and so the controls that take their font from it, in the program font
        /// chosen in the settings.
        /// </summary>
        public static void SetFormFont(Form form)
        {
            form.Font = Utils.DisplayData.SoftwareFont;
        }
    }
}
