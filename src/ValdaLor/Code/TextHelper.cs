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
    }
}
