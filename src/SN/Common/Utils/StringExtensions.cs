namespace SN.Common.Utils
{
    public static class StringExtensions
    {
        /// <summary>A printed receipt's text as the report builder writes its cells: Persian digits.</summary>
        public static string ToUnicode(this string text)
        {
            return EasyGameClub.Printing.PrintText.PersianDigits(text);
        }
    }
}
