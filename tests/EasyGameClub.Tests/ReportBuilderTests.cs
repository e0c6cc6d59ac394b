/*
 * Tests the two HTML table builders: HtmlReport.GetHtml, which turns rows of LineItem cells into a
 * page, and ReportHelper.MakeReport, which turns rows of Helper.Box cells into a page. Each test
 * builds rows in memory, renders them and searches the page for exact cell markup. The checks
 * cover Persian digits, the column span of the totals label, row order, and padding for a spanning
 * row above the headings.
 */
using System.Collections.Generic;
using System.Linq;
using EasyGameClub.Report;
using ValdaLor.Code;
using Xunit;
using FontStyle = ValdaLor.Reports.FontStyle;

namespace EasyGameClub.Tests
{
    public class ReportBuilderTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts on a fresh database with
        /// the display settings read again.
        /// </summary>
        public ReportBuilderTests()
        {
            TestDb.Fresh();
            Utils.DisplayData.Read();
        }

        /// <summary>
        /// Gives one plain text cell per string; no span is passed, so each cell takes the
        /// constructor's default.
        /// </summary>
        static List<LineItem> Line(params string[] cells)
        {
            return cells.Select(c => new LineItem(c, ReportCssClass.tdText)).ToList();
        }

        [Fact]
        public void RowsAndTotalsBecomeTheTableWithTheLabelSpanningTheColumnsLeftOfTheSums()
        {
            // The title spans all three columns. The totals label spans two, so 1500 (1200 + 300)
            // falls under the third heading.
            var lines = new List<List<LineItem>>
            {
                new List<LineItem> { new LineItem("فاکتورها", ReportCssClass.subTitle, 3) },
                Line("ردیف", "شخص", "مبلغ"), Line("1", "علی", "1200"), Line("2", "رضا", "300"),
                new List<LineItem> { new LineItem("جمع کل", ReportCssClass.rowHeader, 2), new LineItem("1500", ReportCssClass.rowHeader) }
            };
            string html = HtmlReport.GetHtml(lines, true);

            // The amount comes out in Persian digits, so 1200 is expected as ۱۲۰۰.
            Assert.Contains("<TD align=center width=\"10\">علی</TD><TD align=center width=\"10\">۱۲۰۰</TD>", html);
            Assert.Contains("<TR><TD align=center colspan=2>", html);
            Assert.Contains("جمع کل", html);
            Assert.Contains("۱۵۰۰", html);
            // The last data row must come before the totals row.
            Assert.True(html.IndexOf("رضا") < html.IndexOf("جمع کل"));
            // The page head's title bar is in the title colour, not headed by its value.
            Assert.DoesNotContain(">" + Utils.DisplayData.BackColorTitle + "<", html);
        }

        [Fact]
        public void ARowThatSpansColumnsBeforeTheHeadingsKeepsItsPlaceAsAPaddedRow()
        {
            var lines = new List<List<Helper.Box>>
            {
                new List<Helper.Box> { new Helper.Box("دفتر معین", FontStyle.Title, 3) },
                new List<Helper.Box> { new Helper.Box("مانده قبل", FontStyle.Bold, 2), new Helper.Box("70", FontStyle.Bold, 1) },
                new List<Helper.Box> { new Helper.Box("شرح", FontStyle.Bold, 1), new Helper.Box("بدهکار", FontStyle.Bold, 1), new Helper.Box("مانده", FontStyle.Bold, 1) },
            };
            string html = ReportHelper.MakeReport(lines, PaperSize.A5);

            // The two-column label is followed by an empty cell, so the row keeps one cell under
            // each of the three headings.
            Assert.Contains("<TD align=center width=\"10\">مانده قبل</TD><TD align=center width=\"10\"></TD><TD align=center width=\"10\">۷۰</TD>", html);
        }
    }
}
