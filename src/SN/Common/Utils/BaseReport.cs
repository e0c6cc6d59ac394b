using System.Drawing;
using EasyGameClub.Printing;
using ValdaLor.Code;

namespace SN.Common.Utils
{
    /// <summary>
    /// The head and font text of the receipt printer's lines (ReceiptPrinterText): "^^T" lines
    /// carry text at x,y, and the font text comes from the report builder.
    /// </summary>
    class BaseReport
    {
        /// <summary>
        /// The head for the A4 fonts (0 to 4) when isOpen, else the A5 fonts (5 to 9), as the
        /// report builder chooses them.
        /// </summary>
        protected static string SetDevicePrinterData(bool isOpen, out Font[] fonts, out string emptyLine)
        {
            return Head(isOpen ? 0 : 5, out fonts, out emptyLine);
        }

        /// <summary>The head for the receipt fonts (10 to 14).</summary>
        protected static string SetDevicePrinterData(out Font[] fonts, out string emptyLine)
        {
            return Head(10, out fonts, out emptyLine);
        }

        /// <summary>
        /// The club's name, phone and address lines that the settings show in the head (a setting
        /// of 2), in fonts[0] to fonts[2]; emptyLine is the rule line the receipt closes with.
        /// </summary>
        static string Head(int first, out Font[] fonts, out string emptyLine)
        {
            DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
            fonts = new Font[5];
            for (int i = 0; i < 5; i++)
                fonts[i] = displayData.Fonts[first + i];
            emptyLine = "--------------------------------";
            string head = "";
            if (displayData.Name == 2)
                head += "^^T15,0," + PritinerText(fonts[0], displayData.NameText.ToUnicode()) + "\n";
            if (displayData.Tel == 2)
                head += "^^T15,0," + PritinerText(fonts[1], displayData.TelText.ToUnicode()) + "\n";
            if (displayData.Address == 2)
                head += "^^T15,0," + PritinerText(fonts[2], displayData.AddressText) + "\n";
            return head;
        }

        protected static string PritinerFont(Font font)
        {
            return HtmlPageBuilder.FontDescription(font);
        }

        protected static string PritinerText(Font font, string text)
        {
            return HtmlPageBuilder.StyledText(font, text);
        }

        protected static string PritinerLine(Font font, int width)
        {
            return HtmlPageBuilder.FontDescriptionWithSize(font, width);
        }
    }
}
