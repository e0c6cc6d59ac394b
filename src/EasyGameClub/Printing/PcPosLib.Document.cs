using System.Collections.Generic;
using System.Drawing;
using ValdaLor.Classes;
using ValdaLor.Classes.Chart;
using ValdaLor.Code;

namespace EasyGameClub.Printing
{
    /// <summary>The page head and foot, chart and font text of PcPosLib, from the report builder.</summary>
    partial class PcPosLib
    {
        /// <summary>
        /// The receipt head (fonts 10 to 14) for a thermal printer, else the A4 or A5 head; it
        /// opens the hClass that GetPcPosString closes.
        /// </summary>
        static string GetPrintHeader(PrintTypes type, out Font[] fonts)
        {
            string fontSize;
            return (type == PrintTypes.Thermal ? HtmlPageBuilder.BuildReceiptHead(out fonts, out fontSize)
                : HtmlPageBuilder.BuildPageHead(type == PrintTypes.A4, out fonts, out fontSize)) + "<hClass>";
        }

        /// <summary>Closes what GetPrintHeader opened for the same printer.</summary>
        static string GetPrintFooter(PrintTypes type, Font[] fonts)
        {
            return (type == PrintTypes.Thermal ? "" : HtmlPageBuilder.PageHeadEnd(null)) + "</body>";
        }

        static string GetPrintHeaderBackground(bool isA4, out Font[] fonts, out string fontSize)
        {
            return HtmlPageBuilder.BuildPageHead(isA4, out fonts, out fontSize);
        }

        static string GetChartFooter(string fontSize)
        {
            return HtmlPageBuilder.PageHeadEnd(fontSize);
        }

        static string GetChartString(List<string> contents, List<ChartData> data, ChartModel model, int period, bool useMainFonts)
        {
            return HtmlPageBuilder.BuildChartSection(contents, data, model, period, useMainFonts);
        }

        static string GetFontText(Font font, string text)
        {
            return HtmlPageBuilder.StyledText(font, text);
        }

        static string GetPcPosFont(Font font)
        {
            return HtmlPageBuilder.FontDescription(font);
        }

        static string GetPcPosInteger(Font font, int width)
        {
            return HtmlPageBuilder.FontDescriptionWithSize(font, width);
        }
    }
}
