using System;
using ValdaLor.Code;

namespace EasyGameClub.Report
{
    /// <summary>
    /// One cell of a report laid out as rows of cells: its text and the number of columns it
    /// spans. HtmlReport.GetHtml turns such rows into the report page.
    /// </summary>
    public class ReportCell
    {
        public string Text;
        public int Span;

        public ReportCell(string text, int span)
        {
            Text = text;
            Span = span;
        }
    }

    /// <summary>Style of a LineItem: the report's subtitle, a heading or total cell, or a data cell.</summary>
    public enum ReportCssClass
    {
        subTitle,
        rowHeader,
        tdText
    }

    /// <summary>A cell of the invoice reports (FactorReportForm).</summary>
    public class LineItem : ReportCell
    {
        public ReportCssClass CssClass;

        public LineItem(string text, ReportCssClass cssClass) : this(text, cssClass, 1)
        {
        }

        public LineItem(string text, ReportCssClass cssClass, int span) : base(text, span)
        {
            CssClass = cssClass;
        }
    }

    /// <summary>A cell of the performance reports, with its font size (ReportForm.fontSizeEnum).</summary>
    public class ReportItem : ReportCell
    {
        public Enum FontSize;

        public ReportItem(string text, Enum fontSize, int span) : base(text, span)
        {
            FontSize = fontSize;
        }
    }
}

namespace ValdaLor.Code
{
    public partial class Helper
    {
        /// <summary>A cell of the ledger report (DaftarMoeenReportForm).</summary>
        public class Box : EasyGameClub.Report.ReportCell
        {
            public ValdaLor.Reports.FontStyle Style;

            public Box(string text, ValdaLor.Reports.FontStyle style, int span) : base(text, span)
            {
                Style = style;
            }
        }
    }
}
