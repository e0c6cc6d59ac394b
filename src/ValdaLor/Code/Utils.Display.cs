using System.Drawing;

namespace ValdaLor.Code
{
    public static partial class Utils
    {
        /// <summary>
        /// The display and print settings, read from the Display table by DisplayData.Read().
        /// </summary>
        public static DisplayInfo DisplayData = new DisplayInfo();

        /// <summary>
        /// The font families the program's text can be set in; the setting keeps the index.
        /// </summary>
        public static readonly string[] SoftwareFontNames = { "Tahoma", "Arial", "Microsoft Sans Serif" };

        /// <summary>
        /// The program font of the given index, 9 points; an unknown index gives Tahoma.
        /// </summary>
        public static Font GetSoftwareFont(int index)
        {
            var name = index >= 0 && index < SoftwareFontNames.Length ? SoftwareFontNames[index] : "Tahoma";
            return new Font(name, 9F, FontStyle.Regular);
        }

        /// <summary>
        /// Reads a font written in the invariant text form, e.g. "Tahoma, 10pt, style=Bold".
        /// </summary>
        public static Font ParseFont(string text)
        {
            return (Font)new FontConverter().ConvertFromInvariantString(text);
        }
    }
}
