using System;
using System.Globalization;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A text box that takes only a number: digits (Persian and Arabic digits are turned into
    /// Latin ones), a decimal point when HasDecimal is set and a leading minus sign when
    /// AcceptNegative is set. On leaving, the number is written again with Format when one is set.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        public bool AcceptNegative { get; set; }

        public bool HasDecimal { get; set; }

        public string Format { get; set; } = "";

        /// <summary>The number in the box; 0 when the box is empty or holds no number.</summary>
        public double GetValue()
        {
            double value;
            string text = ToLatinDigits(Text).Replace(",", "").Replace("٬", "").Replace("٫", ".").Trim();
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = ToLatinDigits(e.KeyChar.ToString())[0];
            if (char.IsDigit(c))
            {
                e.KeyChar = c;
            }
            else if ((c == '.' || c == '٫' || c == '/') && HasDecimal && !Text.Contains("."))
            {
                e.KeyChar = '.';
            }
            else if (c == '-' && AcceptNegative && SelectionStart == 0 && !Text.Contains("-"))
            {
            }
            else if (!char.IsControl(c))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (!string.IsNullOrEmpty(Format) && Text.Trim() != "")
            {
                Text = GetValue().ToString(Format, CultureInfo.InvariantCulture);
            }
            base.OnLeave(e);
        }

        private static string ToLatinDigits(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] >= '۰' && chars[i] <= '۹') chars[i] = (char)('0' + chars[i] - '۰');
                else if (chars[i] >= '٠' && chars[i] <= '٩') chars[i] = (char)('0' + chars[i] - '٠');
            }
            return new string(chars);
        }
    }
}
