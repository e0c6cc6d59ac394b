namespace SN.Common.Utils
{
    public static class StringExtensions
    {
        /// <summary>A printed receipt's text as the report builder writes its cells: Persian digits.</summary>
        public static string ToUnicode(this string text)
        {
            return X0gPxR4ucSfd3qygy6K.b4avdY9zbmCwkFmn96q.lOm4UVM945(text);
        }
    }
}
