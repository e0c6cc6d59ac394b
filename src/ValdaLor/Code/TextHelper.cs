namespace ValdaLor.Code
{
    public static class TextHelper
    {
        /// <summary>
        /// The text with Persian and Arabic digits as English ones, as number parsing needs.
        /// </summary>
        public static string ConvertToEnglish(string text)
        {
            return text.ToEnDigit();
        }

        /// <summary>A receipt cell's text as the report builder writes its cells: Persian digits.</summary>
        public static string Escape(string text)
        {
            return EasyGameClub.Printing.PrintText.PersianDigits(text);
        }
    }
}
