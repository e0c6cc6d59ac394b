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
		/// Builds a one-line text description of a font. Bold and Italic are each written both
		/// before and after the suffix.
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
		/// Height is written only when it is non-zero, and Width is then always 0.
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
		/// Parses "Name&lt;sep&gt; size[unit] -Style&lt;sep&gt;Style" text back into a Font. Null
		/// or blank input returns null; with no separator after the first character, the whole
		/// trimmed text is the family name at 8.25 points, regular.
		/// </summary>
		public static Font ParseFontText(string fontString)
		{
			CultureInfo invariantCulture = CultureInfo.InvariantCulture;
			string text = fontString;
			if (text == null)
			{
				return null;
			}
			string text2 = text.Trim();
			if (text2.Length == 0)
			{
				return null;
			}
			// Separators are tried in this order and the first one found past index 0 wins; it is
			// also used later to split the style list and to trim the size text.
			char[] array = new char[]
			{
				'؛',
				';',
				'\0',
				','
			};
			// The third slot is replaced with the invariant culture's list separator, so the
			// search order is the Arabic semicolon, the ASCII semicolon, the list separator, then
			// the comma.
			array[2] = invariantCulture.TextInfo.ListSeparator[0];
			char c = array[0];
			string text3 = text2;
			string text4 = null;
			float emSize = 8.25f;
			FontStyle fontStyle = FontStyle.Regular;
			GraphicsUnit graphicsUnit = GraphicsUnit.Point;
			int num = -1;
			char[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				char separator = array2[i];
				num = text2.IndexOf(separator);
				c = separator;
				// An index of 0 is treated like not found, so a string that starts with a
				// separator keeps looking with the next separator.
				if (num > 0)
				{
					break;
				}
			}
			if (num > 0)
			{
				text3 = text2.Substring(0, num);
				if (num < text2.Length - 1)
				{
					// Everything from the first hyphen after the separator to the end is treated as
					// the style list, and the size text stops just before it.
					int num2 = text2.IndexOf("-", num + 1);
					string rawUnitSizeString;
					if (num2 != -1)
					{
						text4 = text2.Substring(num2, text2.Length - num2);
						if (!text4.StartsWith("-"))
						{
							throw new Exception();
						}
						rawUnitSizeString = text2.Substring(num + 1, num2 - num - 1);
					}
					else
					{
						rawUnitSizeString = text2.Substring(num + 1, text2.Length - num - 1);
					}
					string text5 = null;
					string text6 = null;
					rawUnitSizeString = rawUnitSizeString.Trim();
					int length = rawUnitSizeString.Length;
					if (length > 0)
					{
						int k = 0;
						// The size ends at the first letter, so "12pt" splits into "12" for the
						// size and "pt" for the unit.
						while (k < length && !char.IsLetter(rawUnitSizeString[k]))
						{
							k++;
						}
						char[] trimChars = new char[]
						{
							c,
							' '
						};
						if (k > 0)
						{
							text5 = rawUnitSizeString.Substring(0, k).Trim(trimChars);
						}
						if (k < length)
						{
							text6 = rawUnitSizeString.Substring(k).TrimEnd(trimChars);
						}
					}
					if (text5 != null)
					{
						// Any "pt" left in the numeric part is removed before conversion, since
						// the invariant float converter would reject it.
						text5 = text5.Replace("pt", "");
					}
					string[] array3 = new string[]
					{
						text5,
						text6
					};
					if (array3[0] != null)
					{
						try
						{
							// The size is parsed with the invariant culture, so "9.5" reads the
							// same on every system locale; a bad number is rethrown as a plain
							// Exception.
							emSize = (float)TypeDescriptor.GetConverter(typeof(float)).ConvertFromString(null, invariantCulture, array3[0]);
						}
						catch
						{
							throw new Exception();
						}
					}
					if (text4 != null)
					{
						int num3 = text4.IndexOf("-");
						string value = text4.Substring(num3 + 1, text4.Length - "-".Length);
						char[] separator = new char[]
						{
							c
						};
						string[] array4 = value.Split(separator);
						for (int j = 0; j < array4.Length; j++)
						{
							string text7 = array4[j];
							string text8 = text7.Trim();
							try
							{
								// Style names are case-insensitive and are ORed together, so
								// "-bold, italic" yields Bold | Italic, and a repeated name has no
								// further effect.
								fontStyle |= (FontStyle)Enum.Parse(typeof(FontStyle), text8, true);
							}
							catch (Exception ex)
							{
								if (!(ex is InvalidEnumArgumentException))
								{
									throw new Exception();
								}
								throw;
							}
							FontStyle fontStyle2 = FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout;
							// The combined style may hold only the Bold, Italic, Underline and
							// Strikeout bits; a numeric style such as "16" fails here.
							if ((fontStyle | fontStyle2) != fontStyle2)
							{
								throw new InvalidEnumArgumentException("style", (int)fontStyle, typeof(FontStyle));
							}
						}
					}
				}
			}
			// The unit text is parsed but never used; the font is always built in points.
			return new Font(text3, emSize, fontStyle, graphicsUnit);
		}
		private static string TableRowTag()
		{
			return "<tr>";
		}
		/// <summary>
		/// Builds the opening HTML for a report table up to the open tbody, and returns through the
		/// out parameters the five fonts and the base font size for the chosen paper size.
		/// </summary>
		public static string BuildPageHead(bool isA4, out Font[] fonts, out string fontSize)
		{
			DisplayInfo displayData = Utils.DisplayData;
			// A4 uses display fonts 0 to 4 with size "10"; A5 uses fonts 5 to 9 with size "9", a
			// right-to-left paragraph and the A5 logo size. DisplayData.Fonts must hold at least
			// ten entries.
			fonts = new Font[5];
			fonts[0] = displayData.Fonts[0];
			fonts[1] = displayData.Fonts[1];
			fonts[2] = displayData.Fonts[2];
			fonts[3] = displayData.Fonts[3];
			fonts[4] = displayData.Fonts[4];
			string text = "<p align=\"center\">";
			fontSize = "10";
			string text2 = displayData.LogoSizeA4;
			string text3 = "A4";
			if (!isA4)
			{
				fonts[0] = displayData.Fonts[5];
				fonts[1] = displayData.Fonts[6];
				fonts[2] = displayData.Fonts[7];
				fonts[3] = displayData.Fonts[8];
				fonts[4] = displayData.Fonts[9];
				text = "<p align=\"center\" dir=\"rtl\">";
				fontSize = "9";
				text2 = displayData.LogoSizeA5;
				text3 = "A5";
			}
			// The fonts and logo size must already be chosen for the paper size before this header
			// block is built.
			string text4 = HtmlPageBuilder.BuildLogoBlock(fonts, text2);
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
			stringBuilder.Append("<font size=\"6\">" + displayData.BackColorTitle + "</font>");
			stringBuilder.Append("</th>");
			stringBuilder.Append("<th bgcolor=\"" + displayData.BackColorHeader + "\">&nbsp;</th>");
			stringBuilder.Append("<th bgcolor=\"" + displayData.BackColorTitle + "\">");
			stringBuilder.Append("<th bgcolor=\"" + displayData.BackColorOdd + "\">");
			stringBuilder.Append("</tr>");
			string text5 = "black";
			// PrintDateColor 1 selects white date text; any other value gives black.
			if (displayData.PrintDateColor == 1)
			{
				text5 = "white";
			}
			stringBuilder.Append("<tr>");
			stringBuilder.Append(HtmlPageBuilder.TableRowTag());
			stringBuilder.Append("<td align=\"center\" colspan=\"14\">");
			stringBuilder.Append("<font size=\"5\">");
			stringBuilder.Append(string.Concat(new string[]
			{
				" | <b>",
				text3,
				"-gram</b> | ",
				text,
				" | ",
				ValdaLor.Code.Spec.SoftwareNameFaReport,
				" | </p>"
			}));
			stringBuilder.Append(text4);
			stringBuilder.Append("<tr><td>" + text3 + " | " + text + "<font color=\"" + text5 + "\">");
			// The date and time row is added only when PrintDate is 2.
			if (displayData.PrintDate == 2)
			{
				stringBuilder.Append("<tr><td align=\"center\" colspan=\"16\">" + PrintText.PersianDigits(PrintText.ShamsiDate(DateTime.Today)) + " | " + PrintText.PersianDigits(DateTime.Now.ToString("HH:mm:ss")));
			}
			stringBuilder.Append("</thead>");
			stringBuilder.Append("<tbody>");
			return stringBuilder.ToString();
		}
		/// <summary>
		/// Builds a shorter header that holds only the style block and the title row, with a
		/// 10-column title cell instead of 12, and the same A4 or A5 font choice.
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
			stringBuilder.Append("<font size=\"6\">" + displayData.BackColorTitle + "</font>");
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
