using System;
using System.Collections.Generic;
using System.Text;

namespace ValdaLor.Code
{
    /// <summary>
    /// Builds the HTML page of a printed document (a financial voucher) from its labels and values.
    /// The two lists go in step: label i stands before value i. A label may begin with a marker that
    /// places its row: HeaderTitr (a heading row), PageTitr (a title row), FooterTitr (the footer);
    /// the marker becomes the row's class, and "CommentPrint" after PageTitr is a marker alone. A
    /// label equal to the document's title is not written again, and an empty label continues the
    /// row before it.
    /// </summary>
    public static class PrintHtml
    {
        private static readonly string[] Markers = { "HeaderTitr", "PageTitr", "FooterTitr" };

        /// <summary>
        /// A bank account in one text: its name, bank, branch and number, on one line for A4 and
        /// on lines of their own for the narrow papers.
        /// </summary>
        public static string AccountText(string name, string bank, string branch, string number, PrintTypes type)
        {
            List<string> parts = new List<string>();
            foreach (string part in new[] { name, bank, branch, number })
                if (!string.IsNullOrWhiteSpace(part))
                    parts.Add(part.Trim());
            return string.Join(type == PrintTypes.A4 ? " - " : "<br>", parts);
        }

        /// <summary>
        /// The page on A4 when a4 is set, else on A5. The title is "Template_Title"; the part after
        /// the first underscore is shown. fa and editAct add nothing when null.
        /// </summary>
        public static string Page(string title, bool a4, List<string> headers, List<string> contents, List<string> fa, List<string[]> editAct)
        {
            return Build(title, a4 ? "190mm" : "148mm", "10pt", headers, contents);
        }

        /// <summary>
        /// The page on a thermal roll (72 mm wide).
        /// </summary>
        public static string ThermalPage(string title, List<string> headers, List<string> contents, List<string> fa, List<string[]> editAct)
        {
            return Build(title, "72mm", "8pt", headers, contents);
        }

        private static string Build(string title, string width, string fontSize, List<string> headers, List<string> contents)
        {
            string docTitle = title.Substring(title.IndexOf('_') + 1);
            StringBuilder html = new StringBuilder();
            html.Append("<html dir=\"rtl\"><head><meta charset=\"utf-8\"><title>").Append(docTitle).Append("</title><style>")
                .Append("body{font-family:Tahoma;font-size:").Append(fontSize).Append(";width:").Append(width).Append(";margin:auto}")
                .Append("h1{font-size:150%;text-align:center}table{width:100%;border-collapse:collapse}th{text-align:right;white-space:nowrap;padding:2px 4px}td{padding:2px 4px}")
                .Append(".HeaderTitr th,.HeaderTitr td{font-weight:bold}.FooterTitr td{border-top:1px solid #000}.sign td{height:50px;vertical-align:bottom;text-align:center}")
                .Append("</style></head><body><h1>").Append(docTitle).Append("</h1><table>");

            string rowClass = null, rowLabel = null, rowValue = null;
            for (int i = 0; i < headers.Count; i++)
            {
                string label = headers[i] ?? "";
                string value = i < contents.Count ? contents[i] ?? "" : "";
                string marker = Array.Find(Markers, m => label.StartsWith(m)) ?? "";
                label = label.Substring(marker.Length);
                if (label == "CommentPrint")
                {
                    marker += label;
                    label = "";
                }
                if (label.Trim() == docTitle)
                    label = "";
                if (headers[i] == "" && rowValue != null)
                {
                    // An empty label continues the row before it.
                    if (value != "")
                        rowValue = rowValue == "" ? value : rowValue + " - " + value;
                    continue;
                }
                AppendRow(html, rowClass, rowLabel, rowValue);
                rowClass = marker;
                rowLabel = label;
                rowValue = value;
            }
            AppendRow(html, rowClass, rowLabel, rowValue);

            html.Append("</table><table><tr class=\"sign\"><td>امضا تحویل دهنده</td><td>امضا تحویل گیرنده</td></tr></table>")
                .Append("<div class=\"CTitrTimePrint\">").Append(Utils.MiladiToShamsi(DateTime.Now)).Append(" ").Append(DateTime.Now.ToString("HH:mm")).Append("</div>")
                .Append("</body></html>");
            return html.ToString();
        }

        private static void AppendRow(StringBuilder html, string rowClass, string label, string value)
        {
            if (rowClass == null || (label.Trim() == "" && value == ""))
                return;
            html.Append("<tr class=\"").Append(rowClass).Append("\">");
            if (label.Trim() == "")
                html.Append("<td colspan=\"2\">").Append(value).Append("</td>");
            else
                html.Append("<th>").Append(label).Append("</th><td>").Append(value).Append("</td>");
            html.Append("</tr>");
        }
    }
}
