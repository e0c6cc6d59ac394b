using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// Checks the required fields of a form. Validate raises ValidatePro for every control marked
    /// with SetRequired, in the order they were marked; unless the handler turns PerformDefault
    /// off, an empty field fails. A failing field gets an error mark with its message, and the
    /// first failing field takes the focus.
    /// </summary>
    public class ValidatorExtender : Component
    {
        private const string EmptyError = "این کادر نباید خالی باشد";

        private readonly List<Control> required = new List<Control>();
        private readonly ErrorProvider errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink, RightToLeft = true };

        public ValidatorExtender(IContainer container)
        {
            container?.Add(this);
        }

        public event EventHandler<ValidateProEventArgs> ValidatePro;

        public void SetRequired(Control control, bool isRequired)
        {
            required.Remove(control);
            if (isRequired)
            {
                required.Add(control);
            }
        }

        public bool Validate()
        {
            Control firstFailed = null;
            foreach (Control control in required)
            {
                ValidateProEventArgs e = new ValidateProEventArgs(control);
                ValidatePro?.Invoke(this, e);
                if (e.PerformDefault && IsEmpty(control))
                {
                    e.ValidateOK = false;
                    e.ErrorString = e.ErrorString ?? EmptyError;
                }
                errors.SetError(control, e.ValidateOK ? "" : (e.ErrorString ?? EmptyError));
                if (!e.ValidateOK && firstFailed == null)
                {
                    firstFailed = control;
                }
            }
            firstFailed?.Focus();
            return firstFailed == null;
        }

        private static bool IsEmpty(Control control)
        {
            if (control is EasyDateTime)
            {
                return !((EasyDateTime)control).Value.HasValue;
            }
            return control.Text.Trim() == "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                errors.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
