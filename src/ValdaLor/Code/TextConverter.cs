namespace ValdaLor.Code
{
    /// <summary>Display text with Persian digits, as the report builder writes it.</summary>
    public static class TextConverter
    {
        public static string Convert(string text)
        {
            return EasyGameClub.Printing.PrintText.PersianDigits(text);
        }
    }
}
