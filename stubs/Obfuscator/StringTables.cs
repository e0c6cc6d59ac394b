// Stand-ins for the obfuscator's numbered string tables StringTable.Get(int) and
// EncodedStrings.Get(int) (outside code, not in the first commit). They decode nothing and return
// the number they are given, as text.
namespace EasyGameClub
{
    internal static class StringTable
    {
        internal static string Get(int n)
        {
            return n.ToString();
        }
    }

    internal static class EncodedStrings
    {
        internal static string Get(int n)
        {
            return n.ToString();
        }
    }
}
