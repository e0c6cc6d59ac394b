/*
 * Builds the HTML that opens a printed report, laid out for A4, A5 or thermal paper.
 * GetReportHeader picks five fonts and a logo size for the paper type, passes them to GetLogoHtml,
 * and writes the style section and the header. The fonts it returns through its out parameter are
 * then passed to GetReportTitleInfo, which uses entries 1 and 2 for the phone and address line.
 * Settings are read from Utils.DisplayData on every call, and the print date goes in the header
 * for A4 and A5 but in the title section for thermal paper. GetAddressText separately joins an
 * address with whichever phone numbers the display settings allow.
 */
using System;
using System.Drawing;
using ValdaLor.Code;
using ValdaLor.Helper;

namespace EasyGameClub.Reports
{
	partial class clsReport
	{
		/// <summary>
		/// All three number arguments must be non-null because Trim is called on each of them. A
		/// blank number is skipped even when its setting allows it.
		/// </summary>
		public static string GetAddressText(string strAddress, string strTel1, string strMobile, string strTel2, PrintTypes printType)
		{
			string strTelNumber = "";
			// A number is included only when it is non-blank and its display setting equals 2.
			// Numbers are appended in the order tel1, mobile, tel2, each followed by its own
			// resource text.
			if (strTel1.Trim() != "" && Utils.DisplayData.FactorTel == 2)
			{
				strTelNumber = strTelNumber + strTel1.Trim() + StrRes.Res100;
			}
			if (strMobile.Trim() != "" && Utils.DisplayData.FactorMobile == 2)
			{
				strTelNumber = strTelNumber + strMobile.Trim() + StrRes.Res125;
			}
			if (strTel2.Trim() != "" && Utils.DisplayData.FactorAddress == 2)
			{
				strTelNumber = strTelNumber + strTel2.Trim() + StrRes.Res40 ;
			}
			// Runs only if at least one number was added, then cuts the last three characters of
			// the joined text, which come from the resource text appended after the final number.
			if (strTelNumber != "")
			{
				strTelNumber = strTelNumber.Substring(0, strTelNumber.Length - 3);
			}
			string strResult = "";
			// With no numbers the address is returned unchanged in every layout; thermal and page
			// layouts differ only in the text wrapped around the numbers.
			if (printType == PrintTypes.Thermal)
			{
				if (strTelNumber == "")
				{
					strResult = strAddress;
				}
				else
				{
					strResult = strAddress + StrRes.Res467 + strTelNumber;
				}
			}
			else if (strTelNumber == "")
			{
				strResult = strAddress;
			}
			else
			{
				strResult = strAddress + StrRes.Res468 + strTelNumber + StrRes.Res86;
			}
			return strResult;
		}
		public static string GetReportHeader(PrintTypes printType, out Font[] myFonts)
		{
			DisplayInfo displayData = Utils.DisplayData;
			myFonts = new Font[5];
			string strHeight = "";
			string strLogo = "";
			string strLineHeight = "";
			// DisplayData.Fonts is read in blocks of five: A4 takes 0–4, A5 takes 5–9 and thermal
			// takes 10–14, so for A5 myFonts[2] is Fonts[7]. A value outside these three cases
			// leaves every font null and the logo size empty. Thermal sets no height or line
			// height because only the page branch uses them.
			switch (printType)
			{
				case PrintTypes.A4:
					myFonts[0] = displayData.Fonts[0];
					myFonts[1] = displayData.Fonts[1];
					myFonts[2] = displayData.Fonts[2];
					myFonts[3] = displayData.Fonts[3];
					myFonts[4] = displayData.Fonts[4];
					strHeight = StrRes.Res117;
					strLogo = displayData.LogoSizeA4;
					strLineHeight = StrRes.Res85;
					break;
				case PrintTypes.A5:
					myFonts[0] = displayData.Fonts[5];
					myFonts[1] = displayData.Fonts[6];
					myFonts[2] = displayData.Fonts[7];
					myFonts[3] = displayData.Fonts[8];
					myFonts[4] = displayData.Fonts[9];
					strHeight = StrRes.Res120;
					strLogo = displayData.LogoSizeA5;
					strLineHeight = StrRes.Res51;
					break;
				case PrintTypes.Thermal:
					myFonts[0] = displayData.Fonts[10];
					myFonts[1] = displayData.Fonts[11];
					myFonts[2] = displayData.Fonts[12];
					myFonts[3] = displayData.Fonts[13];
					myFonts[4] = displayData.Fonts[14];
					strLogo = displayData.LogoSizeFish;
					break;
			}
			string strLogoImg = GetLogoHtml(myFonts, strLogo);
			System.Text.StringBuilder html = new System.Text.StringBuilder();
			html.Append(StrRes.Res242);
			html.Append(StrRes.Res240);
			if (printType == PrintTypes.Thermal)
			{
				html.Append(StrRes.Res1 + displayData.Line + StrRes.Res2);
				html.Append(StrRes.Res243);
				html.Append(StrRes.Res244);
				html.Append(StrRes.Res245);
				html.Append(StrRes.Res246);
				html.Append(StrRes.Res247);
				html.Append(StrRes.Res248);
				html.Append(StrRes.Res300);
				html.Append(StrRes.Res301);
				html.Append(StrRes.Res302);
				html.Append(StrRes.Res303);
			}
			else
			{
				// Page layouts take the even, odd, header and title background colors from the
				// settings; thermal styles use only the line setting.
				html.Append(StrRes.Res241 + displayData.BackColorEven + StrRes.Res4);
				html.Append(StrRes.Res253 + displayData.BackColorOdd + StrRes.Res98);
				html.Append(StrRes.Res304 + displayData.Line + StrRes.Res305);
				html.Append(StrRes.Res306);
				html.Append(StrRes.Res307);
				html.Append(StrRes.Res308);
				html.Append(StrRes.Res309);
				html.Append(StrRes.Res80 + displayData.BackColorHeader + StrRes.Res310);
				html.Append(StrRes.Res56 + displayData.BackColorHeader + StrRes.Res77);
				html.Append(StrRes.Res171 + displayData.BackColorTitle + StrRes.Res311);
				html.Append(StrRes.Res210 + displayData.BackColorTitle + StrRes.Res312);
				html.Append(StrRes.Res160);
				html.Append(StrRes.Res313 + displayData.BackColorHeader + StrRes.Res314);
				html.Append(StrRes.Res134 + displayData.BackColorTitle + StrRes.Res315);
				html.Append(StrRes.Res250 + displayData.BackColorOdd + StrRes.Res316);
			}
			html.Append(StrRes.Res317);
			html.Append(StrRes.Res28);
			if (printType == PrintTypes.Thermal)
			{
				html.Append(StrRes.Res37);
				html.Append(StrRes.Res318 + strLogoImg + StrRes.Res319);
			}
			else
			{
				string strPrintDateColor = StrRes.Res320;
				// A PrintDateColor of 1 switches to the alternative color resource; any other
				// value keeps the default.
				if (displayData.PrintDateColor == 1)
				{
					strPrintDateColor = StrRes.Res321;
				}
				html.Append(StrRes.Res25);
				html.Append(StrRes.Res26 + strLineHeight + StrRes.Res322 + strHeight + StrRes.Res59 + Spec.SoftwareNameFaReport + StrRes.Res145);
				html.Append(StrRes.Res323 + strLogoImg + StrRes.Res218);
				html.Append(StrRes.Res324 + strLineHeight + StrRes.Res325 + strHeight + StrRes.Res326 + strPrintDateColor + StrRes.Res254);
				// The Shamsi date and the current time are added only when PrintDate equals 2.
				if (displayData.PrintDate == 2)
				{
					html.Append(StrRes.Res255 + DateTime.Today.ToShamsi().ToNumericString() + StrRes.Res12 + DateTime.Now.ToString(StrRes.Res95).ToNumericString());
				}
				html.Append(StrRes.Res327);
			}
			html.Append(StrRes.Res230);
			return html.ToString();
		}
		/// <summary>
		/// Expects the font array produced by GetReportHeader for the same paper type, with entries
		/// 1 and 2 present.
		/// </summary>
		public static string GetReportTitleInfo(PrintTypes printType, Font[] myFonts)
		{
			DisplayInfo displayData = Utils.DisplayData;
			System.Text.StringBuilder html = new System.Text.StringBuilder();
			string strFontHeight = "";
			switch (printType)
			{
				case PrintTypes.A4:
					strFontHeight = StrRes.Res224;
					break;
				case PrintTypes.A5:
					strFontHeight = StrRes.Res164;
					break;
				case PrintTypes.Thermal:
					strFontHeight = StrRes.Res43;
					break;
			}
			if (printType == PrintTypes.Thermal)
			{
				// A contact line is written when Tel or Address equals 3. Each part is added only
				// when its own setting is 3, so with Tel 3 and Address 2 only the phone text
				// appears.
				if (displayData.Tel == 3 || displayData.Address == 3)
				{
					string contactLine = "";
					if (displayData.Tel == 3)
					{
						contactLine = contactLine + FontText(myFonts[1], displayData.TelText.ToNumericString()) + StrRes.Res38;
					}
					if (displayData.Address == 3)
					{
						contactLine = contactLine + FontText(myFonts[2], displayData.AddressText) + StrRes.Res39;
					}
					html.Append(StrRes.Res55);
					html.Append(StrRes.Res275 + contactLine + StrRes.Res218);
					html.Append(StrRes.Res328);
				}
				// For thermal paper the print date is written here rather than in the header, with
				// the time placed before the date.
				if (displayData.PrintDate == 2)
				{
					string strPrintDateColor = StrRes.Res23;
					if (displayData.PrintDateColor == 1)
					{
						strPrintDateColor = StrRes.Res329;
					}
					html.Append(StrRes.Res330 + strPrintDateColor + StrRes.Res15 + strFontHeight + StrRes.Res16);
					html.Append(StrRes.Res331);
					html.Append(StrRes.Res332 + DateTime.Now.ToString(StrRes.Res96).ToNumericString() + StrRes.Res3 + DateTime.Today.ToShamsi().ToNumericString());
					html.Append(StrRes.Res333);
				}
				html.Append(StrRes.Res101 + strFontHeight + StrRes.Res258);
				html.Append(StrRes.Res334);
				html.Append(StrRes.Res335 + Spec.SoftwareNameFaReport + StrRes.Res336);
				html.Append(StrRes.Res337);
				html.Append(StrRes.Res153);
			}
			else
			{
				if (displayData.Tel == 3 || displayData.Address == 3)
				{
					string contactLine = "";
					if (displayData.Tel == 3)
					{
						contactLine = contactLine + FontText(myFonts[1], displayData.TelText.ToNumericString()) + StrRes.Res78;
					}
					if (displayData.Address == 3)
					{
						contactLine = contactLine + FontText(myFonts[2], displayData.AddressText) + StrRes.Res79;
					}
					html.Append(StrRes.Res55);
					html.Append(StrRes.Res338 + contactLine + StrRes.Res339);
					html.Append(StrRes.Res340);
				}
				// Page layouts hand the title block to GetTitleHtml with the font height chosen
				// above.
				html.Append(GetTitleHtml(strFontHeight));
			}
			html.Append(StrRes.Res341);
			return html.ToString();
		}
	}
}
