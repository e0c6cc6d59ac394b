using System;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// Raised by ValidatorExtender for each required control. A handler may set ValidateOK and
    /// ErrorString itself, and turn PerformDefault off so that the empty-field check is skipped.
    /// </summary>
    public class ValidateProEventArgs : EventArgs
    {
        public ValidateProEventArgs(Control control)
        {
            Control = control;
        }

        public Control Control { get; private set; }

        public bool ValidateOK { get; set; } = true;

        public bool PerformDefault { get; set; } = true;

        public string ErrorString { get; set; }
    }
}
