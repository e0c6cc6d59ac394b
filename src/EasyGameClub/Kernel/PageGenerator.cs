using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Text;
using ValdaLor.Code;

namespace EasyGameClub.Kernel
{
    /// <summary>
    /// How a printed cell looks: its size, weight and colour on the page.
    /// </summary>
    public enum DisplayFont
    {
        None,
        Normal,
        Small,
        Bold,
        Large,
        LargeTitle,
        SumTitle,
        Highlight,
        HighlightTitle,
        Description,
        Footer
    }

    /// <summary>
    /// One cell of a printed row: its text, look and width on a grid 10 units wide.
    /// </summary>
    public class DisplayData
    {
        public string Text;
        public DisplayFont Font;
        public int Width;

        public DisplayData(string text, DisplayFont font, int width)
        {
            Text = text;
            Font = font;
            Width = width;
        }
    }

    /// <summary>
    /// Lays printed rows out as an HTML page for the print window's browser.
    /// </summary>
    public static class PageGenerator
    {
        /// <summary>
        /// The customer's line: the name, then the phone, mobile and address that the print
        /// settings show (a setting of 2), each only when it is not empty, for any paper.
        /// </summary>
        public static string GetFullInfo(string name, string tel, string mobile, string address, PrintTypes paper)
        {
            DisplayInfo di = Utils.DisplayData;
            List<string> parts = new List<string> { name };
            if (di.FactorTel == 2) parts.Add(tel);
            if (di.FactorMobile == 2) parts.Add(mobile);
            if (di.FactorAddress == 2) parts.Add(address);
            return string.Join(" - ", parts.Where(p => !string.IsNullOrEmpty(p)).Select(p => p.Trim()));
        }

        /// <summary>
        /// The page: the club's name, phone and address as the settings show them, then one
        /// table per row, each cell as wide as its share of the 10 units. A4 and A5 fill their
        /// paper; roll and thermal paper are a narrow strip (the receipt width of the settings).
        /// </summary>
        public static string GetAnnounceHtml(List<List<DisplayData>> data, PrintTypes paper)
        {
            DisplayInfo di = Utils.DisplayData;
            int first = paper == PrintTypes.A4 ? 0 : paper == PrintTypes.A5 ? 5 : 10;
            Font font = di.Fonts[first] ?? new Font("Tahoma", 10F);
            int width;
            string pageWidth = paper == PrintTypes.A4 ? "190mm" : paper == PrintTypes.A5 ? "138mm"
                : (int.TryParse(di.FishWidth, out width) ? width : 220) + "px";
            double size = paper == PrintTypes.Thermal || paper == PrintTypes.Roll ? 8 : paper == PrintTypes.A5 ? 9 : 10;

            StringBuilder html = new StringBuilder();
            html.Append("<!DOCTYPE html><html dir=\"rtl\"><head><meta charset=\"utf-8\"><style>");
            html.Append("body{margin:0;font-family:'" + font.FontFamily.Name + "',Tahoma,sans-serif;font-size:" + size + "pt;}");
            html.Append("div.page{width:" + pageWidth + ";margin:0 auto;}");
            html.Append("table{width:100%;border-collapse:collapse;table-layout:fixed;}td{padding:2px 4px;vertical-align:top;}");
            html.Append(".Small{font-size:" + (size - 1.5) + "pt;}.Bold{font-weight:bold;background:" + di.BackColorHeader + ";}");
            html.Append(".Large{font-size:" + (size + 3) + "pt;font-weight:bold;}.LargeTitle{font-size:" + (size + 3) + "pt;font-weight:bold;text-align:left;}");
            html.Append(".SumTitle{font-weight:bold;text-align:left;}.Highlight{font-weight:bold;color:#a00000;}");
            html.Append(".HighlightTitle{font-weight:bold;color:#a00000;text-align:left;}.Description{color:#404040;}");
            html.Append(".Footer{border-top:1px solid #000;height:4px;}.None{height:" + size + "pt;}");
            html.Append(".head{text-align:center;border-bottom:1px solid #000;margin-bottom:4px;}</style></head><body><div class=\"page\">");

            html.Append("<div class=\"head\">");
            if (di.Name == 2 && di.NameText != "")
                html.Append("<div class=\"Large\">" + Encode(di.NameText) + "</div>");
            if (di.Tel == 2 && di.TelText != "")
                html.Append("<div>" + Encode(di.TelText) + "</div>");
            if (di.Address == 2 && di.AddressText != "")
                html.Append("<div>" + Encode(di.AddressText) + "</div>");
            html.Append("</div>");

            foreach (List<DisplayData> row in data)
            {
                html.Append("<table><tr>");
                foreach (DisplayData cell in row)
                    html.Append("<td class=\"" + cell.Font + "\" style=\"width:" + cell.Width * 10 + "%\">" + Encode(cell.Text) + "</td>");
                html.Append("</tr></table>");
            }
            html.Append("</div></body></html>");
            return html.ToString();
        }

        private static string Encode(string text)
        {
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
    }
}
