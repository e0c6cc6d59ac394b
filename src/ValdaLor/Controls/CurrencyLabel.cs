using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A label that always shows the program's currency, whatever text the designer gave it.
    /// The currency is shared by every label; DisplayInfo sets it from the settings.
    /// </summary>
    public class CurrencyLabel : Label
    {
        private static string currency = "ریال";

        public static string Currency
        {
            get { return currency; }
            set { currency = value ?? ""; }
        }

        public override string Text
        {
            get { return Currency; }
            set { base.Text = value; }
        }
    }
}
