using System.Drawing;
using EasyGameClub.Printing;

namespace EasyGameClub.Reports
{
	partial class clsReport
	{
		static string FontText(Font font, string text)
		{
			return HtmlPageBuilder.StyledText(font, text);
		}

		static string GetLogoHtml(Font[] fonts, string logoSize)
		{
			return HtmlPageBuilder.BuildLogoBlock(fonts, logoSize);
		}

		/// <summary>The A4 or A5 title line: the program's report name in the given font height.</summary>
		static string GetTitleHtml(string fontHeight)
		{
			return "<div style=\"font-size:" + fontHeight + "\">" + ValdaLor.Code.Spec.SoftwareNameFaReport + "</div>";
		}
	}

	/// <summary>clsReport's and FactorService's Utils: the display settings and a query's date condition.</summary>
	internal static class Utils
	{
		public static ValdaLor.Code.DisplayInfo DisplayData
		{
			get { return ValdaLor.Code.Utils.DisplayData; }
		}

		/// <summary>
		/// With use false, the condition is left out (GetDateCmd binds the date range itself);
		/// with use true, the format's {0} and {1} become the two parameters for the range.
		/// </summary>
		public static string GetCondition(string format, bool use, SearchFilter sf)
		{
			return use ? string.Format(format, "?", "?") : "";
		}
	}
}

namespace ValdaLor.Helper
{
}
