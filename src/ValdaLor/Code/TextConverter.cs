namespace ValdaLor.Code
{
    /// <summary>Display text with Persian digits, as the report builder writes it.</summary>
    public static class TextConverter
    {
        public static string Convert(string text)
        {
            return X0gPxR4ucSfd3qygy6K.b4avdY9zbmCwkFmn96q.lOm4UVM945(text);
        }
    }
}
