// Stand-in for the obfuscator's runtime string decoder (outside code, not in the first commit).
// The real decoder turns a number into a hidden text; this stand-in decodes nothing and returns
// the number it is given, as text.
namespace b6FWYswpCaAakTY5OKY4
{
    internal static class nL38lxwprJBE3T9tpUiC
    {
        internal static string Eumw7R3vvPV(int n)
        {
            return n.ToString();
        }
    }
}
