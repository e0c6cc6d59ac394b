using System.Collections.Generic;
using System.Linq;
using EasyGameClub.Printing;
using ValdaLor.Classes;
using ValdaLor.Classes.Chart;
using ValdaLor.Code;

namespace EasyGameClub.Report
{
    /// <summary>
    /// The report forms' names for the report builder HtmlPageBuilder: a plain table goes to
    /// its table report BuildTableReport (with no chart), and rows of cells are first read as that
    /// table's title, headings, rows and totals row.
    /// </summary>
    public static class HtmlReport
    {
        /// <summary>
        /// Row 0 holds the title. The first later row of single-column cells that fills the width
        /// is the headings row; a last row with a cell that spans columns is the totals row (its
        /// label spans the columns left of its values). Every other row is a table row: a cell
        /// spanning n columns is followed by n - 1 empty cells, so it keeps its place.
        /// </summary>
        public static string GetHtml(IEnumerable<IEnumerable<ReportCell>> lines, bool a4)
        {
            List<List<ReportCell>> grid = lines.Select(l => l.ToList()).ToList();
            int columns = grid.Max(l => l.Sum(c => c.Span));
            string title = grid[0].Count > 0 ? grid[0][0].Text : "";
            List<string> headers = null;
            List<string[]> rows = new List<string[]>();
            string[] totals = null;
            for (int r = 1; r < grid.Count; r++)
            {
                List<ReportCell> line = grid[r];
                bool plain = line.Count == columns && line.All(c => c.Span == 1);
                if (headers == null && plain)
                {
                    headers = line.Select(c => c.Text).ToList();
                }
                else if (r == grid.Count - 1 && !plain && headers != null)
                {
                    totals = line.Select(c => c.Text).ToArray();
                }
                else
                {
                    List<string> cells = new List<string>();
                    foreach (ReportCell cell in line)
                    {
                        cells.Add(cell.Text);
                        cells.AddRange(Enumerable.Repeat("", cell.Span - 1));
                    }
                    cells.AddRange(Enumerable.Repeat("", columns - cells.Count));
                    rows.Add(cells.ToArray());
                }
            }
            return ExcelTool.HTMLTable(title, headers ?? new List<string>(), rows, totals, a4);
        }

        public static string GetHtml(IEnumerable<IEnumerable<ReportCell>> lines, PaperSize paper)
        {
            return GetHtml(lines, paper == PaperSize.A4);
        }
    }

    /// <summary>The ledger report's name for HtmlReport.GetHtml.</summary>
    public static class ReportHelper
    {
        public static string MakeReport(List<List<Helper.Box>> rows, PaperSize paper)
        {
            return HtmlReport.GetHtml(rows, paper);
        }
    }

    /// <summary>The performance reports' name for HtmlReport.GetHtml.</summary>
    public static class PerformanceReport
    {
        public static string ToHTML(List<List<ReportItem>> rows, PaperSize paper)
        {
            return HtmlReport.GetHtml(rows, paper);
        }
    }

    /// <summary>
    /// The list reports' table (the same headings and rows they export to Excel), built by the
    /// report builder's table report with no chart.
    /// </summary>
    public static class ExcelTool
    {
        public static string HTMLTable(string title, List<string> headers, List<string[]> rows, string[] totals, bool a4)
        {
            return HtmlPageBuilder.BuildTableReport(title, headers, rows, totals, a4, new List<ChartData>(), ChartModel.Pie, 0);
        }
    }
}
