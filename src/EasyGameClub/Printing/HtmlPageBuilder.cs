/*
 * Turns System.Drawing fonts into short descriptive strings, parses a font string back into a
 * Font, and writes the HTML head and table header for printed reports. Both page-head builders
 * read colors, line width and fonts from the shared Utils.DisplayData. They return the five fonts
 * chosen for the paper size and a font size through out parameters. The describing methods and the
 * parser are independent static helpers.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.ComponentModel;
using System.Text;
using ValdaLor.Code;
namespace EasyGameClub.Printing
{
	internal partial class HtmlPageBuilder
	{
		/// <summary>
		/// Builds a description from the font's family, size and the given units. Bold and Italic
		/// markers are appended both before and after the suffix, so a bold italic font shows each
		/// marker twice around it.
		/// </summary>
		public static string StyledTextWithUnits(Font font, string suffix, string units)
		{
			string result = "Font: Name={0}" + font.FontFamily.Name;
			result = result + ", Size=" + font.Size.ToString() + "; ";
			result = result + ", Units=" + units + ", style=";
			if (font.Bold)
			{
				result += ", Bold";
			}
			if (font.Italic)
			{
				result += ", Italic";
			}
			result += suffix;
			if (font.Italic)
			{
				result += ", Italic";
			}
			if (font.Bold)
			{
				result += ", Bold";
			}
			result += "; ";
			return result;
		}
		/// <summary>
		/// Same layout as StyledTextWithUnits but without the units segment.
		/// </summary>
		public static string StyledText(Font font, string suffix)
		{
			string result = "Font: Name={0}" + font.FontFamily.Name;
			result = result + ", Size=" + font.Size.ToString() + ", style=";
			if (font.Bold)
			{
				result += ", Bold";
			}
			if (font.Italic)
			{
				result += ", Italic";
			}
			result += suffix;
			if (font.Italic)
			{
				result += ", Italic";
			}
			if (font.Bold)
			{
				result += ", Bold";
			}
			result += "; ";
			return result;
		}
		/// <summary>
		/// Describes family, size and Bold/Italic only; Underline and Strikeout are not reported.
		/// </summary>
		public static string FontDescription(Font font)
		{
			string result = "Font: Name=" + font.FontFamily.Name + ", Size=" + font.Size.ToString() + ", style=";
			if (font.Bold)
			{
				result += ", Bold";
			}
			if (font.Italic)
			{
				result += ", Italic";
			}
			result += "; ";
			return result;
		}
		/// <summary>
		/// The Height and Width pair appears only for a nonzero height; escapement and orientation
		/// are always written.
		/// </summary>
		public static string FontDescriptionWithAngle(Font font, int height, int escapement, int orientation)
		{
			string result = "Font: Name=" + font.FontFamily.Name + ", Size=" + font.Size.ToString() + ", style=";
			if (font.Bold)
			{
				result += ", Bold";
			}
			if (font.Italic)
			{
				result += ", Italic";
			}
			if (height != 0)
			{
				result = result + ", Height=" + height.ToString() + ", Width=0";
			}
			result = result + ", Escapement=" + escapement.ToString() + ", Orientation=";
			result = result + ", Orientation=" + orientation.ToString() + "; ";
			result += "; ";
			return result;
		}
		/// <summary>
		/// The single size argument is written as both Height and Width.
		/// </summary>
		public static string FontDescriptionWithSize(Font font, int size)
		{
			string result = "Font: Name=" + font.FontFamily.Name + ", Size=" + font.Size.ToString() + ", Height=" + size.ToString() + ", Width=" + size.ToString() + ", style=";
			if (font.Bold)
			{
				result += ", Bold";
			}
			if (font.Italic)
			{
				result += ", Italic";
			}
			result += "; ";
			return result;
		}
		/// <summary>
		/// Splits a string such as "Tahoma; 10pt - Bold, Italic" into family, size and style, then
		/// builds a Font from them. Null or blank input yields null rather than a font.
		/// </summary>
		public static Font ParseFontText(string fontString)
		{
			CultureInfo invariantCulture = CultureInfo.InvariantCulture;
			if (fontString == null)
			{
				return null;
			}
			string trimmed = fontString.Trim();
			if (trimmed.Length == 0)
			{
				return null;
			}
			// Separators are tried in this order. Slot 2 is replaced on the next line with the
			// invariant culture's list separator, which is a comma.
			char[] separators = new char[]
			{
				'؛',
				';',
				'\0',
				','
			};
			separators[2] = invariantCulture.TextInfo.ListSeparator[0];
			char chosenSeparator = separators[0];
			string familyName = trimmed;
			string styleText = null;
			float emSize = 8.25f;
			FontStyle fontStyle = FontStyle.Regular;
			GraphicsUnit graphicsUnit = GraphicsUnit.Point;
			int separatorIndex = -1;
			// The first separator found at an index above zero wins. One found only at index 0 is
			// skipped. If none qualifies, the whole trimmed text stays the family name with size
			// 8.25 and Regular style.
			for (int i = 0; i < separators.Length; i++)
			{
				char separator = separators[i];
				separatorIndex = trimmed.IndexOf(separator);
				chosenSeparator = separator;
				if (separatorIndex > 0)
				{
					break;
				}
			}
			if (separatorIndex > 0)
			{
				familyName = trimmed.Substring(0, separatorIndex);
				// A separator in the last position leaves only the family name, with default size
				// and style.
				if (separatorIndex < trimmed.Length - 1)
				{
					// Everything from the first hyphen after the separator to the end is treated as
					// the style list, and the size text stops just before it.
					int hyphenIndex = trimmed.IndexOf("-", separatorIndex + 1);
					string rawUnitSizeString;
					if (hyphenIndex != -1)
					{
						styleText = trimmed.Substring(hyphenIndex, trimmed.Length - hyphenIndex);
						if (!styleText.StartsWith("-"))
						{
							throw new Exception();
						}
						rawUnitSizeString = trimmed.Substring(separatorIndex + 1, hyphenIndex - separatorIndex - 1);
					}
					else
					{
						rawUnitSizeString = trimmed.Substring(separatorIndex + 1, trimmed.Length - separatorIndex - 1);
					}
					string sizeText = null;
					string unitText = null;
					rawUnitSizeString = rawUnitSizeString.Trim();
					int length = rawUnitSizeString.Length;
					if (length > 0)
					{
						// Digits and punctuation up to the first letter form the size, and the
						// rest forms the unit text. For "10pt", k stops at 'p' (k=2), giving size
						// "10" and unit "pt".
						int k = 0;
						while (k < length && !char.IsLetter(rawUnitSizeString[k]))
						{
							k++;
						}
						char[] trimChars = new char[]
						{
							chosenSeparator,
							' '
						};
						if (k > 0)
						{
							sizeText = rawUnitSizeString.Substring(0, k).Trim(trimChars);
						}
						if (k < length)
						{
							unitText = rawUnitSizeString.Substring(k).TrimEnd(trimChars);
						}
					}
					if (sizeText != null)
					{
						sizeText = sizeText.Replace("pt", "");
					}
					string[] sizeAndUnit = new string[]
					{
						sizeText,
						unitText
					};
					if (sizeAndUnit[0] != null)
					{
						try
						{
							// Parsing uses the invariant culture, so "10.5" reads as ten and a
							// half on any machine. Any conversion failure surfaces as a plain
							// Exception.
							emSize = (float)TypeDescriptor.GetConverter(typeof(float)).ConvertFromString(null, invariantCulture, sizeAndUnit[0]);
						}
						catch
						{
							throw new Exception();
						}
					}
					if (styleText != null)
					{
						int styleDashIndex = styleText.IndexOf("-");
						// styleText begins at the hyphen, so the dash index is 0 and value is
						// everything after it, e.g. " Bold, Italic".
						string value = styleText.Substring(styleDashIndex + 1, styleText.Length - "-".Length);
						char[] separator = new char[]
						{
							chosenSeparator
						};
						// Names are split on the separator chosen for the family. With ';' chosen,
						// "Bold, Italic" stays one piece, and Enum.Parse accepts comma-joined flag
						// names, so it yields Bold|Italic.
						string[] styleNames = value.Split(separator);
						for (int j = 0; j < styleNames.Length; j++)
						{
							string styleName = styleNames[j].Trim();
							try
							{
								fontStyle |= (FontStyle)Enum.Parse(typeof(FontStyle), styleName, true);
							}
							catch (Exception ex)
							{
								if (!(ex is InvalidEnumArgumentException))
								{
									throw new Exception();
								}
								throw;
							}
							FontStyle allowedStyles = FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout;
							// Rejects any accumulated bit outside the four named styles. Regular
							// is 0, so it always passes.
							if ((fontStyle | allowedStyles) != allowedStyles)
							{
								throw new InvalidEnumArgumentException("style", (int)fontStyle, typeof(FontStyle));
							}
						}
					}
				}
			}
			// The unit stays Point whatever unit text was read.
			return new Font(familyName, emSize, fontStyle, graphicsUnit);
		}
		/// <summary>
		/// Returns the row-opening tag used in BuildPageHead's header.
		/// </summary>
		private static string TableRowTag()
		{
			return "<tr>";
		}
		/// <summary>
		/// Builds the full report head: a CSS block, a title row, a logo block and an optional date
		/// row. A4 takes DisplayData fonts 0–4 with size "10". Other sizes take fonts 5–9, size
		/// "9", a right-to-left paragraph and the A5 logo size. The result ends with an opened
		/// tbody so body rows can follow.
		/// </summary>
		public static string BuildPageHead(bool isA4, out Font[] fonts, out string fontSize)
		{
			DisplayInfo displayData = Utils.DisplayData;
			fonts = new Font[5];
			fonts[0] = displayData.Fonts[0];
			fonts[1] = displayData.Fonts[1];
			fonts[2] = displayData.Fonts[2];
			fonts[3] = displayData.Fonts[3];
			fonts[4] = displayData.Fonts[4];
			string paragraphTag = "<p align=\"center\">";
			fontSize = "10";
			string logoSize = displayData.LogoSizeA4;
			string paperName = "A4";
			if (!isA4)
			{
				fonts[0] = displayData.Fonts[5];
				fonts[1] = displayData.Fonts[6];
				fonts[2] = displayData.Fonts[7];
				fonts[3] = displayData.Fonts[8];
				fonts[4] = displayData.Fonts[9];
				paragraphTag = "<p align=\"center\" dir=\"rtl\">";
				fontSize = "9";
				logoSize = displayData.LogoSizeA5;
				paperName = "A5";
			}
			// The logo block is built from the fonts already chosen for the paper size, so it must
			// come after the A5 override.
			string logoBlock = HtmlPageBuilder.BuildLogoBlock(fonts, logoSize);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\">");
			stringBuilder.Append("<head>	<style type=\"text/css\">");
			stringBuilder.Append(".even{background-color: " + displayData.BackColorEven + ";}");
			stringBuilder.Append(".odd{background-color: " + displayData.BackColorOdd + ";}");
			stringBuilder.Append("	#flat table td{border: solid " + displayData.Line + "px #3A84A5; padding: 2px 5px;font-family:Times New Roman; font-size:8.9pt;}");
			stringBuilder.Append("</style>");
			stringBuilder.Append("</head>");
			stringBuilder.Append("<table class=\"even\" id=\"flat\" align=\"center\">");
			stringBuilder.Append("<thead>");
			stringBuilder.Append("<tr bgcolor=\"" + displayData.BackColorHeader + "\">");
			stringBuilder.Append("<th bgcolor=\"" + displayData.BackColorHeader + "\">&nbsp;</th>");
			stringBuilder.Append("<th colspan=\"12\" bgcolor=\"" + displayData.BackColorTitle + "\">");
			stringBuilder.Append("<font size=\"6\">&nbsp;</font>");
			stringBuilder.Append("</th>");
			stringBuilder.Append("<th bgcolor=\"" + displayData.BackColorHeader + "\">&nbsp;</th>");
			stringBuilder.Append("<th bgcolor=\"" + displayData.BackColorTitle + "\">");
			stringBuilder.Append("<th bgcolor=\"" + displayData.BackColorOdd + "\">");
			stringBuilder.Append("</tr>");
			// PrintDateColor 1 switches the date text to white; every other value leaves it black.
			string dateColor = "black";
			if (displayData.PrintDateColor == 1)
			{
				dateColor = "white";
			}
			stringBuilder.Append("<tr>");
			stringBuilder.Append(HtmlPageBuilder.TableRowTag());
			stringBuilder.Append("<td align=\"center\" colspan=\"14\">");
			stringBuilder.Append("<font size=\"5\">");
			stringBuilder.Append(string.Concat(new string[]
			{
				" | <b>",
				paperName,
				"-gram</b> | ",
				paragraphTag,
				" | ",
				ValdaLor.Code.Spec.SoftwareNameFaReport,
				" | </p>"
			}));
			stringBuilder.Append(logoBlock);
			stringBuilder.Append("<tr><td>" + paperName + " | " + paragraphTag + "<font color=\"" + dateColor + "\">");
			// The date and time row is added only when PrintDate is 2. It shows today's date and
			// the current time, each passed through the PrintText helpers.
			if (displayData.PrintDate == 2)
			{
				stringBuilder.Append("<tr><td align=\"center\" colspan=\"16\">" + PrintText.PersianDigits(PrintText.ShamsiDate(DateTime.Today)) + " | " + PrintText.PersianDigits(DateTime.Now.ToString("HH:mm:ss")));
			}
			stringBuilder.Append("</thead>");
			stringBuilder.Append("<tbody>");
			return stringBuilder.ToString();
		}
		/// <summary>
		/// Same font and font-size selection as BuildPageHead, but it emits only the style block
		/// and one header row with a 10-column title cell. It has no logo, date or tbody.
		/// </summary>
		public static string BuildShortPageHead(bool isA4, out Font[] fonts, out string fontSize)
		{
			DisplayInfo displayData = Utils.DisplayData;
			fonts = new Font[5];
			fonts[0] = displayData.Fonts[0];
			fonts[1] = displayData.Fonts[1];
			fonts[2] = displayData.Fonts[2];
			fonts[3] = displayData.Fonts[3];
			fonts[4] = displayData.Fonts[4];
			fontSize = "10";
			if (!isA4)
			{
				fonts[0] = displayData.Fonts[5];
				fonts[1] = displayData.Fonts[6];
				fonts[2] = displayData.Fonts[7];
				fonts[3] = displayData.Fonts[8];
				fonts[4] = displayData.Fonts[9];
				fontSize = "9";
			}
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\">");
			stringBuilder.Append("<head>	<style type=\"text/css\">");
			stringBuilder.Append(".even{background-color: " + displayData.BackColorEven + ";}");
			stringBuilder.Append(".odd{background-color: " + displayData.BackColorOdd + ";}");
			stringBuilder.Append("	#flat table td{border: solid " + displayData.Line + "px #3A84A5; padding: 2px 5px;}");
			stringBuilder.Append("</style>");
			stringBuilder.Append("</head>");
			stringBuilder.Append("<table class=\"even\" id=\"flat\" align=\"center\">");
			stringBuilder.Append("<thead>");
			stringBuilder.Append("<tr bgcolor=\"" + displayData.BackColorHeader + "\">");
			stringBuilder.Append("<th bgcolor=\"" + displayData.BackColorHeader + "\">");
			stringBuilder.Append("<th colspan=\"10\" bgcolor=\"" + displayData.BackColorTitle + "\">");
			stringBuilder.Append("<font size=\"6\">&nbsp;</font>");
			stringBuilder.Append("</th>");
			stringBuilder.Append("<th bgcolor=\"" + displayData.BackColorHeader + "\">");
			stringBuilder.Append("<th bgcolor=\"" + displayData.BackColorTitle + "\">");
			stringBuilder.Append("<th bgcolor=\"" + displayData.BackColorOdd + "\">");
			stringBuilder.Append("&nbsp;</th>");
			stringBuilder.Append("</tr>");
			return stringBuilder.ToString();
		}
	}
}
