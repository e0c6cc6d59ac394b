/*
 * Builds one HTML page as a string for printing a titled table, with an optional summary row, an
 * optional free-text block, an optional signature area and an optional contact footer. It appends
 * fixed markup fragments and cell text to a single StringBuilder, in page order, and returns the
 * result. Head markup comes first from BuildDocumentHead, which also supplies the fonts array and
 * the font size; PageHeadEnd consumes that size near the end. Display settings come from the
 * shared Utils.DisplayData object, and its Read method is called partway through, before the
 * contact fields are checked. Cell text goes through PrintText.PersianDigits, and most of it is
 * also wrapped by StyledText with one of the fonts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Management;
using System.Text;
using System.Windows.Forms;
using ValdaLor.Code;
using EasyGameClub.Printing;
using Newtonsoft.Json;

namespace EasyGameClub.Printing
{
	internal partial class HtmlPageBuilder
	{
		public static string BuildSignedTableReport(string title, List<string> headers, List<string[]> rows, string[] summary, bool isA4, string textInfo)
		{
			// Every signature and contact setting below is read from this one shared object rather
			// than from a copy.
			DisplayInfo displayData = Utils.DisplayData;
			Font[] fonts;
			string fontSize="";
            StringBuilder stringBuilder = new StringBuilder();
			// The head is emitted first because it also fills fonts and fontSize; fonts[1] to
			// fonts[4] are read below and fontSize is only consumed at the very end.
			stringBuilder.Append(BuildDocumentHead(isA4, out fonts, out fontSize));
			// The header count is written into the title row, and it is the base for the summary
			// arithmetic further down.
			int count = headers.Count;
            // The first block carries the description of fonts[4], so BuildDocumentHead must
            // return at least five fonts.
            stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(724814784 ^ 724804928) + FontDescription(fonts[4]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-285884907 ^ -285880117));
			stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1483244498 ^ -1483534304));
			// The title row places the header count between two fixed fragments, followed by the
			// title. The title is converted to Persian digits and styled with fonts[3], the font
			// used for every styled cell except the contact lines.
			stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1136009666 >> 1 ^ -568032773) + count.ToString() + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1587358316 - -1108946231) ^ -478646549) + StyledText(fonts[3], PrintText.PersianDigits(title)) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2012846928 ^ 2012869698));
			stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(~-369722712 ^ 369748605));
			foreach (string item in headers)
			{
				// Each header cell is converted to Persian digits and styled with fonts[3], giving
				// one cell per entry in headers, in list order.
				stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1286157066 ^ -1286430520) + StyledText(fonts[3], PrintText.PersianDigits(item)) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(676035919 ^ 676008113));
			}
			stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1286157066 ^ -1286167628));
			stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(246351621 + 1798038778) ^ 2044626847));
			foreach (string[] row in rows)
			{
				stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(809408131 ^ 809433513));
				// The column count is taken from the first row, not from the current one. Every
				// row must therefore be at least as long as rows[0], or row[i] throws; extra cells
				// in a longer row are skipped. With an empty rows list this loop never runs.
				for (int i = 0; i < rows[0].Length; i++)
				{
					// Body cells are only converted to Persian digits, and unlike header cells
					// they are not passed through StyledText.
					stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(391164932 ^ 391174996) + PrintText.PersianDigits(row[i]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1475786013 ^ 1475795171));
				}
				stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(676035919 ^ 676008461));
			}
			if (summary != null)
			{
				// Only entries from index 1 that differ from a fixed comparison string are
				// counted; summary[0] is always treated as the label.
				int filledCount = 0;
				for (int index = 1; index < summary.Length; index++)
				{
					if (b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-179016020 ^ -179016020) != summary[index])
					{
						filledCount++;
					}
				}
				// The summary row is emitted only when the headers outnumber the counted entries.
				// For example, 5 headers and a summary with 3 counted entries give 5 - 3 = 2,
				// which is written into the opening fragment. With 3 or more counted entries and
				// only 3 headers, the whole row is dropped.
				if (count - filledCount > 0)
				{
					stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-321617390 ^ -321590026) + (count - filledCount).ToString() + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1555876309 ^ 1555604897) + StyledText(fonts[3], PrintText.PersianDigits(summary[0])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-801627043 ^ -801617501));
					for (int j = 1; j < summary.Length; j++)
					{
						// This uses the same test as the counting loop, so exactly filledCount
						// cells follow the label, in their original order.
						if (b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-179016020 ^ -179016020) != summary[j])
						{
							stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1446515098 ^ -1446804904) + StyledText(fonts[3], PrintText.PersianDigits(summary[j])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(2004618847 - -1821784108) ^ -468571275));
						}
					}
					stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-(1533298538)) ^ -1533290540));
				}
			}
			// The free-text block is skipped when textInfo equals a fixed string. Otherwise one
			// fixed substring of textInfo is replaced by another before digit conversion, and the
			// result is not styled.
			if (textInfo != b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-285884907 - 285894997 ^ -570768416)))
			{
				stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1551823366 ^ 1551801644));
				stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-(-95136960)) ^ 95404066) + PrintText.PersianDigits(textInfo.Replace(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1483244498 ^ -1483257038), b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(724814784 ^ 724804996))) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2012846928 ^ 2012870318));
				stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-285884907 ^ -285879977));
			}
			// The signature area is produced only when FactorSign is 2; any other value emits
			// nothing between the text block and the closing fragment.
			if (displayData.FactorSign == 2)
			{
				// A fixed default image markup is used unless FactorSignPic is 2 and the title
				// lacks a fixed substring. In that case the markup is rebuilt around
				// Spec.CurrentDirectory.
				string signImage = b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-629806604 - -95836962) ^ -534239142);
                if (displayData.FactorSignPic == 2 && !title.Contains(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(546673340 + 1143485608) ^ 1689889296))) 
				{
					signImage = b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1968786951 << 4 ^ 1435536884) + ValdaLor.Code.Spec.CurrentDirectory + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1343938525 - -834794908) ^ -509379651);
				}
				// A title containing either fixed substring selects the first layout group. In
				// that group the image follows the first signer's name for every count. In the
				// other group, the image follows the first name only when SignCount is 1; for 2 to
				// 4 it follows the second name.
				if (title.Contains(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(246351621 + 1798038778) ^ 2044445383)) || title.Contains(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1960222291 ^ 1960294181)))
				{
					// Only even SignList positions are used as names: 0, 2, 4 and 6. SignCount n
					// therefore needs at least 2n - 1 entries. Counts of 3 and 4 split the names
					// into two appended lines, and a SignCount outside 1 to 4 adds no signature
					// markup.
					if (displayData.SignCount == 1)
					{
						stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1411243040 - 1910524322 ^ -499516340) + StyledText(fonts[3], displayData.SignList[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-(1452095246) ^ -1452104010) + signImage + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-563963386 ^ -563677968));
					}
					else if (displayData.SignCount == 2)
					{
						stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-884263251 ^ -883992417) + StyledText(fonts[3], displayData.SignList[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(724814784 ^ 724804996) + signImage + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(359645491 ^ 359379327) + StyledText(fonts[3], displayData.SignList[2]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(546673340 + 1143485608) ^ 1689892410));
					}
					else if (displayData.SignCount == 3)
					{
						stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1142722206 - -643700265 ^ -498734663) + StyledText(fonts[3], displayData.SignList[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2019452648 << 3 ^ -1024239356) + signImage + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-563963386 ^ -563680694) + StyledText(fonts[3], displayData.SignList[2]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-20407689 + 1776991443 ^ 1756833300));
						stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2019452648 << 3 ^ -1023977102) + StyledText(fonts[3], displayData.SignList[4]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-(251911794)) ^ -252162008));
					}
					else if (displayData.SignCount == 4)
					{
						stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2012846928 ^ 2013132130) + StyledText(fonts[3], displayData.SignList[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1960222291 ^ 1960243223) + signImage + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(789839634 ^ 733474353 ^ 77619567) + StyledText(fonts[3], displayData.SignList[2]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1817726195 ^ -1817984429));
						stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(139800666 << 6 ^ 357071026) + StyledText(fonts[3], displayData.SignList[4]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1673923178 ^ -1673689414) + StyledText(fonts[3], displayData.SignList[6]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(28846723 ^ 29121501));
					}
				}
				else if (displayData.SignCount == 1)
				{
                    // This is the same single-signer layout as the first group, but built from
                    // different fixed fragments.
                    stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(1211929235 - -785284074) ^ 1997496399) + StyledText(fonts[3], displayData.SignList[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1312202563 ^ 1312223495) + signImage + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1968786951 << 4 ^ 1435537030));
				}
				else if (displayData.SignCount == 2)
				{
					// In this group the image markup sits after the second name (SignList[2])
					// rather than after the first.
					stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-(-893583590) ^ 893873876) + StyledText(fonts[3], displayData.SignList[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1478367928 ^ 1478125972) + StyledText(fonts[3], displayData.SignList[2]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1116725527 - -1496918388 ^ 380184089) + signImage + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1583364810 ^ 1583371736));
				}
				else if (displayData.SignCount == 3)
				{
					stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1968786951 << 4 ^ 1435536962) + StyledText(fonts[3], displayData.SignList[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2012846928 ^ 2013128828) + StyledText(fonts[3], displayData.SignList[2]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1769129403 - 1366997747) ^ 1158811926) + signImage + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(329637548 + 1356135001 ^ 1685763607));
					stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-563963386 ^ -563678156) + StyledText(fonts[3], displayData.SignList[4]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(1211929235 - -785284074) ^ 1997504475));
				}
				else if (displayData.SignCount == 4)
				{
					stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1446515098 ^ -1446805420) + StyledText(fonts[3], displayData.SignList[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1334569360 ^ 1334811324) + StyledText(fonts[3], displayData.SignList[2]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(359645491 ^ 359640951) + signImage + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-439104882 ^ 224873055 ^ -390795325));
					stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-884263251 ^ -883992417) + StyledText(fonts[3], displayData.SignList[4]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-321617390 ^ -321851074) + StyledText(fonts[3], displayData.SignList[6]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1343938525 - -834794908) ^ -509385503));
				}
			}
			// This closing fragment is appended whether or not any signature markup was written.
			stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-2032666033 ^ -2032691949));
			// Tel, Address and their texts are tested only after this Read call, whereas the
			// signature settings above were read before it.
			displayData.Read();
			// The contact footer appears only when the phone setting or the address setting equals
			// 3. Each part is added independently, so one may appear without the other.
			if (displayData.Tel == 3 || displayData.Address == 3)
			{
				string contactInfo = "";
				if (displayData.Tel == 3)
				{
					// The phone text is encoded before font styling, but the address text below is
					// passed to StyledText as it stands.
					contactInfo = contactInfo + StyledText(fonts[1], PrintText.PersianDigits(displayData.TelText)) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1686694153 ^ -1686669133);
				}
				if (displayData.Address == 3)
				{
					// The address is styled with fonts[2] and, unlike the phone text, gets no
					// Persian digit conversion.
					contactInfo += StyledText(fonts[2], displayData.AddressText) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1968786951 << 4 ^ 1435799092);
				}
				stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-926705066 ^ -926681818));
				stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1334569360 ^ 1334812158) + contactInfo + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1555876309 ^ 1555866667));
				stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(28846723 ^ 28853473));
			}
			// The font size captured from BuildDocumentHead is consumed here, after all the body
			// content.
			stringBuilder.Append(PageHeadEnd(fontSize));
			// The final fixed fragment is appended in every path before the page string is
			// returned.
			stringBuilder.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(1211929235 - -785284074) ^ 1997233305));
			return stringBuilder.ToString();
		}
	}
}
