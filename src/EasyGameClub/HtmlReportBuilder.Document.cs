/*
 * Each helper passes its call unchanged to the matching HtmlPageBuilder method, so the report
 * builder's page head, closing, styled text and font description all come from that one page
 * builder.
 */
namespace EasyGameClub
{
    using System.Drawing;
    using EasyGameClub.Printing;

    /// <summary>The page head, closing and font text of HtmlReportBuilder, from the report builder.</summary>
    internal partial class HtmlReportBuilder
    {
        private static string BeginDocument(bool forPrint, out Font[] fonts, out string footer)
        {
            return HtmlPageBuilder.BuildDocumentHead(forPrint, out fonts, out footer);
        }

        private static string EndDocument(string footer)
        {
            return HtmlPageBuilder.PageHeadEnd(footer);
        }

        private static string ApplyFont(Font font, string text)
        {
            return HtmlPageBuilder.StyledText(font, text);
        }

        private static string FontStyle(Font font)
        {
            return HtmlPageBuilder.FontDescription(font);
        }
    }
}
