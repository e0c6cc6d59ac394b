// Stand-in for the obfuscator's numbered string table that Report/ReportUtil.cs reads
// (StringTable.Get). The real table is outside code and its strings stay hidden: this stand-in
// hands back the number it is given, as text.
namespace EasyGameClub.Common
{
    internal static class StringTable
    {
        public static string Get(int id)
        {
            return id.ToString();
        }
    }
}
