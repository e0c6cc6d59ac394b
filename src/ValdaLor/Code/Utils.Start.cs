using System.Drawing.Text;
using System.IO;
using ValdaLor.Classes;

namespace ValdaLor.Code
{
    static partial class Utils
    {
        /// <summary>
        /// The fonts shipped in the Fonts folder of the install that this machine lacks.
        /// </summary>
        public static PrivateFontCollection SoftwareFonts = new PrivateFontCollection();

        /// <summary>
        /// Loads each font file of the install's Fonts folder whose family is not installed, before
        /// any message is shown. A missing folder loads nothing.
        /// </summary>
        public static void InitSoftwareFonts()
        {
            string folder = Path.Combine(Spec.CurrentDirectory, "Fonts");
            if (!Directory.Exists(folder))
                return;
            foreach (string file in Directory.GetFiles(folder, "*.ttf"))
            {
                if (!FontHelper.HasFont(Path.GetFileNameWithoutExtension(file)))
                    SoftwareFonts.AddFontFile(file);
            }
        }

        /// <summary>
        /// Runs after the login, before the main window: reads the display settings that the main
        /// window and the forms use, the SMS sections' stored patterns and the bill-number patterns.
        /// </summary>
        public static void InitValues()
        {
            DisplayData.Read();
            EasyGameClub.SMS.ReadSections();
            Pattern.ReadDB();
        }
    }
}
