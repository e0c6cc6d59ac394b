using System.Drawing;
using EasyGameClub.Printing;

namespace EasyGameClub.Report
{
    internal partial class ReportUtil
    {
        /// <summary>The club's name, phone and address block, from the report builder.</summary>
        public static string GetLogoHtml(Font[] pFon, string pLogoSize)
        {
            return HtmlPageBuilder.BuildLogoBlock(pFon, pLogoSize);
        }

        /// <summary>The invoice header's block; the builder has one block for both.</summary>
        public static string GetFactorLogoHtml(Font[] pFon, string pLogoSize)
        {
            return HtmlPageBuilder.BuildLogoBlock(pFon, pLogoSize);
        }
    }
}
