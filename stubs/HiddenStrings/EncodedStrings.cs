// Stand-in for the obfuscator's numbered string table that HtmlReportBuilder.cs reads
// (EncodedStrings.Get). The real table is outside code and its strings stay hidden: this
// stand-in hands back the number it is given, as text.
namespace EasyGameClub
{
    internal static class EncodedStrings
    {
        public static string Get(int id)
        {
            return id.ToString();
        }
    }
}
