/*
 * Tells whether a font is installed on this machine by scanning the installed font families.
 */
using System;
using System.Linq;
using System.Drawing.Text;

namespace ValdaLor.Classes
{
    public class FontHelper
    {
        public static bool HasFont(string fontName)
        {
            var installed = new InstalledFontCollection();
            foreach (var fontFamily in installed.Families)
            {
                // This is a case-sensitive substring test, so asking for "Arial" also matches a
                // family named "Arial Black".
                if (fontFamily.Name.Contains(fontName))
                {
                    return true;       //found!
                }
            }
            return false;
        }
    }
}
