namespace EasyGameClub
{
    using System.Drawing;
    using nbtiUw41lkyaL1yxHRU;

    /// <summary>The page head, closing and font text of HtmlReportBuilder, from the report builder.</summary>
    internal partial class HtmlReportBuilder
    {
        private static string BeginDocument(bool forPrint, out Font[] fonts, out string footer)
        {
            return laRM1N4ORjdir68EgsR.sAn4nr3qec(forPrint, out fonts, out footer);
        }

        private static string EndDocument(string footer)
        {
            return laRM1N4ORjdir68EgsR.KPTxu9L8ny(footer);
        }

        private static string ApplyFont(Font font, string text)
        {
            return laRM1N4ORjdir68EgsR.tfJ4mlKH2o(font, text);
        }

        private static string FontStyle(Font font)
        {
            return laRM1N4ORjdir68EgsR.DWX48WfAhL(font);
        }
    }
}
