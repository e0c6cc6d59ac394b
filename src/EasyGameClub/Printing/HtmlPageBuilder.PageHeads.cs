using System.Drawing;
using System.Text;
using ValdaLor.Code;
using EasyGameClub.Printing;

namespace EasyGameClub.Printing
{
	internal partial class HtmlPageBuilder
	{
		/// <summary>
		/// Opening of the table report (.2) and the invoice (.3): the same page head as
		/// BuildPageHead, with the same A4 or A5 fonts and base font size.
		/// </summary>
		internal static string BuildDocumentHead(bool isA4, out Font[] fonts, out string fontSize)
		{
			return BuildPageHead(isA4, out fonts, out fontSize);
		}

		/// <summary>
		/// Closes what the page head opened: the outer table body and table. The head's base font
		/// size is handed back here by every caller; the closing tags do not need it.
		/// </summary>
		internal static string PageHeadEnd(string fontSize)
		{
			return "</tbody></table>";
		}

		/// <summary>
		/// Receipt head: the receipt fonts 10 to 14 and LogoSizeFish, with no A4 or A5 choice; the
		/// out string is the small font size that the receipt's date and footer lines use.
		/// </summary>
		internal static string BuildReceiptHead(out Font[] fonts, out string fontSize)
		{
			DisplayInfo displayData = Utils.DisplayData;
			fonts = new Font[5];
			for (int i = 0; i < 5; i++)
			{
				fonts[i] = displayData.Fonts[10 + i];
			}
			fontSize = "2";
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\">");
			stringBuilder.Append("<head><meta charset=\"utf-8\"></head><body dir=\"rtl\">");
			stringBuilder.Append("<DIV style=\"TEXT-ALIGN: center\">" + BuildLogoBlock(fonts, displayData.LogoSizeFish) + "</DIV>");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// The club's name, phone and address block of a page head. A setting of 2 on Name, Tel
		/// or Address shows that line, in fonts[0], fonts[1] and fonts[2]. Logo 1 means text only;
		/// the logo picture's file name is one of the hidden strings, so no picture is written.
		/// logoSize is the "width/height" setting of the page size.
		/// </summary>
		internal static string BuildLogoBlock(Font[] fonts, string logoSize)
		{
			DisplayInfo displayData = Utils.DisplayData;
			string html = "";
			if (displayData.Name == 2)
			{
				html += StyledText(fonts[0], PrintText.PersianDigits(displayData.NameText)) + "<br>";
			}
			if (displayData.Tel == 2)
			{
				html += StyledText(fonts[1], PrintText.PersianDigits(displayData.TelText)) + "<br>";
			}
			if (displayData.Address == 2)
			{
				html += StyledText(fonts[2], displayData.AddressText) + "<br>";
			}
			return html;
		}
	}
}
