/*
 * Turns a report, given as column headers, string rows, an optional totals array and chart points,
 * into one HTML page string. BuildTableReport drives the work. It gets fonts and a size from
 * BuildPageHead and writes the table. It calls BuildChartSection only when there are chart points,
 * then adds contact lines from the shared display settings. It ends with PageHeadEnd, using the
 * size BuildPageHead returned. BuildChartSection turns the points into a two-column label and
 * amount table under a chart block, and the period code chooses how each point is labelled.
 */
using System.Collections.Generic;
using System.Text;
using ValdaLor.Classes;
using ValdaLor.Classes.Chart;
using ValdaLor.Code;
using System.Drawing;
using EasyGameClub.Printing;

namespace EasyGameClub.Printing
{

    using System;

    internal partial class HtmlPageBuilder
    {
        /// <summary>
        /// Builds the whole report page in this order: opening markup from BuildPageHead, a title row
        /// spanning every header column, the header row, the data rows, an optional totals row, an
        /// optional chart section, a contact footer, and then the closing markup.
        /// </summary>
        public static string BuildTableReport(string title, List<string> headers, List<string[]> rows,
            string[] footer, bool useMainFonts, List<ChartData> chartData, ChartModel chartModel, int period)
        {
            DisplayInfo display = Utils.DisplayData;
            string fontSize;
            Font[] fonts;
            StringBuilder html = new StringBuilder();
            // BuildPageHead fills fonts and fontSize. fonts needs at least five entries because
            // indices 1 to 4 are read below, and fontSize is handed on near the end.
            html.Append(BuildPageHead(useMainFonts, out fonts, out fontSize));
            // The header count sets the title's colspan and is also the number of columns the
            // totals row divides between its label and its values.
            int columnCount = headers.Count;
            html.Append("<TABLE class=\"font" + FontDescription(fonts[4]) + "\">");
            html.Append("<tbody>");
            html.Append("<TR><TD align=center colspan=" + columnCount.ToString() + ">" + StyledText(fonts[3], PrintText.PersianDigits(title)) + "</TR><TR>");
            html.Append("<TR>");
            foreach (string header in headers)
            {
                html.Append("<TD align=center>" + StyledText(fonts[3], PrintText.PersianDigits(header)) + "</TD>");
            }
            html.Append("</TR>");
            html.Append("<tbody>");
            foreach (string[] row in rows)
            {
                html.Append("<TR>");
                // The cell count for every row is taken from the first row, so each row needs at
                // least that many cells; an empty rows list writes no data rows.
                for (int col = 0; col < rows[0].Length; col++)
                {
                    // A cell that already holds a closing FONT tag is written as it is, so its
                    // markup survives. Every other cell, null included, goes through PersianDigits.
                    if (row[col] != null && row[col].Contains("</FONT>"))
                    {
                        html.Append("<TD align=center width=\"10\">" + row[col] + "</TD>");
                    }
                    else
                    {
                        html.Append("<TD align=center width=\"10\">" + PrintText.PersianDigits(row[col]) + "</TD>");
                    }
                }
                html.Append("</TR>");
            }
            if (footer != null)
            {
                // filledCount counts the nonblank totals after the label at index 0. Each of them
                // gets its own cell, and the label spans the columns left over. Example: 5 headers
                // and footer {"Total", "", "120", "45"} give filledCount 2, a label spanning 3
                // columns, then cells 120 and 45.
                int filledCount = 0;
                for (int i = 1; i < footer.Length; i++)
                {
                    if (footer[i] != "")
                    {
                        filledCount++;
                    }
                }
                // When the nonblank totals fill or exceed the column count, no totals row is
                // written at all.
                if (columnCount - filledCount > 0)
                {
                    html.Append("<TR><TD align=center colspan=" + (columnCount - filledCount).ToString() + ">" + StyledText(fonts[3], PrintText.PersianDigits(footer[0])) + "</TD>");
                    for (int j = 1; j < footer.Length; j++)
                    {
                        if (footer[j] != "")
                        {
                            html.Append("<TD align=center>" + StyledText(fonts[3], PrintText.PersianDigits(footer[j])) + "</TD>");
                        }
                    }
                    html.Append("</TR>");
                }
            }
            html.Append("</TABLE>");
            // chartData must not be null. An empty list skips the chart, so BuildChartSection is
            // only reached with at least one point.
            if (chartData.Count > 0)
            {
                html.Append(BuildChartSection(headers, chartData, chartModel, period, useMainFonts));
            }
            // Read is called before the phone and address flags are tested, so the tests use the
            // values Read loads into the shared display object.
            display.Read();
            // The contact block is added only when a flag equals 3. The phone line comes first and
            // the address line second, both between two horizontal rules.
            if (display.Tel == 3 || display.Address == 3)
            {
                string contact = "";
                if (display.Tel == 3)
                {
                    contact = contact + StyledText(fonts[1], PrintText.PersianDigits(display.TelText)) + "\r\n";
                }
                if (display.Address == 3)
                {
                    // Unlike the phone text, the address text does not go through PersianDigits, so
                    // any markup in it is kept.
                    contact = contact + StyledText(fonts[2], display.AddressText) + "\r\n";
                }
                html.Append("<BR>");
                html.Append("<BR><HR Width=\"100%\"  align=\"center\" SIZE=\"1\" COLOR=\"BLACK\">" + contact +
                         "<HR Width=\"100%\"  align=\"center\" SIZE=\"1\" COLOR=\"BLACK\">");
                html.Append("<BR>");
            }
            // fontSize, filled by BuildPageHead at the start, is handed to PageHeadEnd here to
            // write the closing markup.
            html.Append(PageHeadEnd(fontSize));
            html.Append("</body>");
            return html.ToString();
        }

        /// <summary>
        /// headers must hold at least three entries, because entries 1 and 2 title the two table
        /// columns. period picks each point's label: 1 a Shamsi date, 2 a month name, 3 a season
        /// name, 4 the year, 5 the free text. Any other value leaves only the header row. Labels
        /// pass through PersianDigits, but amounts are written as they are.
        /// </summary>
        internal static string BuildChartSection(List<string> headers, List<ChartData> data, ChartModel model, int period,
            bool useMainFonts)
        {
            string table = "<TABLE><TR>" + "<TD>" + headers[1] + "</TD>" + "<TD>" + headers[2] + "</TD></TR>";
            string pageParam;
            string pieParam;
            string fontTag;
            string chartObject;
            if (period == 1)
            {
                // In each branch the loop writes every point but the last, and the line after it
                // writes the last point in the same form, so data must not be empty.
                for (int i = 0; i < data.Count - 1; i++)
                {
                    table = table + "<TR><TD>" + PrintText.PersianDigits(PrintText.ShamsiDate(data[i].date)) + "</TD><TD>" +
                        data[i].amount + "</TD></TR>";
                }
                table = table + "<TR><TD>" + PrintText.PersianDigits(PrintText.ShamsiDate(data[data.Count - 1].date)) +
                    "</TD><TD>" + data[data.Count - 1].amount + "</TD></TR>";
            }
            else if (period == 2)
            {
                for (int i = 0; i < data.Count - 1; i++)
                {
                    table = table + "<TR><TD>" + PrintText.PersianDigits(PrintText.MonthName(data[i].month)) + "</TD><TD>" +
                        data[i].amount + "</TD></TR>";
                }
                table = table + "<TR><TD>" + PrintText.PersianDigits(PrintText.MonthName(data[data.Count - 1].month)) +
                    "</TD><TD>" + data[data.Count - 1].amount + "</TD></TR>";
            }
            else if (period == 3)
            {
                for (int i = 0; i < data.Count - 1; i++)
                {
                    table = table + "<TR><TD>" + PrintText.PersianDigits(PrintText.SeasonName(data[i].season)) + "</TD><TD>" +
                        data[i].amount + "</TD></TR>";
                }
                table = table + "<TR><TD>" + PrintText.PersianDigits(PrintText.SeasonName(data[data.Count - 1].season)) +
                    "</TD><TD>" + data[data.Count - 1].amount + "</TD></TR>";
            }
            else if (period == 4)
            {
                for (int i = 0; i < data.Count - 1; i++)
                {
                    table = table + "<TR><TD>" + PrintText.PersianDigits(data[i].year.ToString()) + "</TD><TD>" + data[i].amount +
                        "</TD></TR>";
                }
                table = table + "<TR><TD>" + PrintText.PersianDigits(data[data.Count - 1].year.ToString()) + "</TD><TD>" +
                    data[data.Count - 1].amount + "</TD></TR>";
            }
            else if (period == 5)
            {
                for (int i = 0; i < data.Count - 1; i++)
                {
                    table = table + "<TR><TD>" + PrintText.PersianDigits(data[i].text) + "</TD><TD>" + data[i].amount + "</TD></TR>";
                }
                table = table + "<TR><TD>" + PrintText.PersianDigits(data[data.Count - 1].text) + "</TD><TD>" + data[data.Count - 1].amount +
                    "</TD></TR>";
            }
            pageParam = "<PARAM name=\"Page\" value=\"1\">";
            pieParam = "";
            // A 3D pie is written as a Pie3D parameter plus the Pie model, so the Table parameter
            // at the end never names Pie3D.
            if (model == ChartModel.Pie3D)
            {
                pieParam = "<PARAM name=\"Pie3D\" value=true>";
                model = ChartModel.Pie;
            }
            // Font entry 4 of the display settings is used with the main fonts and entry 9
            // otherwise. The same tag is repeated after each chart parameter.
            fontTag = "<Font size=\"" + Utils.DisplayData.Fonts[4].Size.ToString() + "\" face=\"" + Utils.DisplayData.Fonts[4].Name + "\">";
            if (!useMainFonts)
            {
                fontTag = "<Font size=\"" + Utils.DisplayData.Fonts[9].Size.ToString() + "\" face=\"" + Utils.DisplayData.Fonts[9].Name + "\">";
            }
            chartObject = "<CENTER>" + pieParam + "<PARAM name=\"DrawMode\" value=OpaqueWand>" + fontTag + "<PARAM name=\"ShowLegend1\" value=false>" + fontTag + "<PARAM name=\"ShowLegend\" value=true>" + fontTag + "<PARAM name=\"TitleText\" value=\"\">" + fontTag + "</OBJECT></CENTER>";
            // The output order is the page parameter, a blue rule, the chart block, the data
            // table, and last the Table parameter naming the model.
            return "<BR>" + pageParam + "<HR width=\"100%\" color=\"#1122FF\">" + chartObject + "<BR>" + table + "<PARAM name=\"Table\" value=" +
                   model + ">" + "<BR>";
        }
    }
}
