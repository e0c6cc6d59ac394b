/*
 * Builds the HTML markup for one printed receipt as a single string, from a name, two parallel
 * lists of labels and values, and display settings read from DisplayData. It calls
 * BuildReceiptHead first, which supplies the fonts and the size string that every later part uses.
 * It then adds the body inside one outer div in a fixed order: the title, the label and value
 * rows, an optional note, signature lines, a separator, optional contact details, an optional time
 * stamp and a closing footer. Most text passes through PrintText.PersianDigits before StyledText
 * wraps it in a font.
 */
using System;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Drawing;

namespace EasyGameClub.Printing
{
    partial class HtmlPageBuilder
    {
        
        /// <summary>
        /// infoT holds labels and infoMt holds values, and a row pairs the entries at the same
        /// index. infoMt must have at least eight entries, because indices 0 to 7 are read without
        /// a count check. Indices 8 to 10 are read only when the list is long enough. An empty
        /// value skips most optional rows, but rows 1, 5 and 6 always print.
        /// </summary>
        public static string BuildReceiptPage(string fullName, List<string> infoT, List<string> infoMt, List<string> signList, List<string[]> detail)
        {
            // The settings object is read all through the method for widths, switches, sign text
            // and contact text.
            var da = ValdaLor.Code.Utils.DisplayData;
            // int.Parse throws on a non-numeric FishWidth. For example, "80" gives 80 - 6 = 74,
            // and 74 is used as the outer width and the table width.
            var width = int.Parse(da.FishWidth) - 6;
            
            string fontSize;
            System.Text.StringBuilder Str = new System.Text.StringBuilder();
            Font[] f;

            // BuildReceiptHead fills the font array and the size string fontSize that is used by the later font
            // tags. At least five fonts are needed, because f[4] is read on the next line.
            Str.Append(BuildReceiptHead(out f, out fontSize));
            // This outer div stays open until the end of the method, so every later block sits
            // inside it. Its font-size attribute comes from f[4] together with the reduced width.
            Str.Append("  <div fish-width=\"" + width.ToString() + "\" line-height=\"2\" font-size=\"" + FontDescriptionWithSize(f[4], width) + "\" data-width=\"298\">");
            Str.Append("<DIV style=\"TEXT-ALIGN: center\">");
            // The name is the centred, bold title line and uses the same f[3] font as the row
            // labels.
            Str.Append("<b>" + StyledText(f[3], PrintText.PersianDigits(fullName)) + "</b>");
            Str.Append("</DIV>");
            if (infoMt[0] != "")
            {
                Str.Append("<DIV>");
                Str.Append("<b>" + StyledText(f[3], PrintText.PersianDigits(infoT[0])) + "</b>");
                Str.Append("  <b>" + PrintText.PersianDigits(infoMt[0]) + "</b>");
                Str.Append("</DIV>");
            }
            Str.Append("<DIV>");
            Str.Append("<b>" + StyledText(f[3], PrintText.PersianDigits(infoT[1])) + "</b>");
            Str.Append("  <b>" + PrintText.PersianDigits(infoMt[1]) + "</b>");
            Str.Append("</DIV>");

            // Count > 9 needs at least ten entries. With exactly ten, rows 8 and 9 print here,
            // between row 1 and row 2, and row 10 is skipped because it needs eleven.
            if (infoMt.Count > 9)
            {
                if (infoMt[8] != "")
                {
                    Str.Append("<DIV>");
                    Str.Append("<b>" + StyledText(f[3], PrintText.PersianDigits(infoT[8])) + "</b>");
                    Str.Append("  <b>" + PrintText.PersianDigits(infoMt[8]) + "</b>");
                    Str.Append("</DIV>");
                }
                if (infoMt[9] != "")
                {
                    Str.Append("<DIV>");
                    Str.Append("<b>" + StyledText(f[3], PrintText.PersianDigits(infoT[9])) + "</b>");
                    Str.Append("  <b>" + PrintText.PersianDigits(infoMt[9]) + "</b>");
                    Str.Append("</DIV>");
                }
            }
            // Unlike the other rows, the label and value here share one bold element, with no
            // spacer between them.
            if (infoMt[2] != "")
            {
                Str.Append("<DIV>");
                Str.Append("<b>" + StyledText(f[3], PrintText.PersianDigits(infoT[2])) + PrintText.PersianDigits(infoMt[2]) + "</b>");
                Str.Append("</DIV>");
            }
            // Rows 3 and 4 are printed as a pair. Row 4 is gated only by row 3's value, so it
            // prints even when its own value is empty.
            if (infoMt[3] != "")
            {
                Str.Append("<DIV>");
                Str.Append("<b>" + StyledText(f[3], PrintText.PersianDigits(infoT[3])) + "</b>");
                Str.Append("  <b>" + PrintText.PersianDigits(infoMt[3]) + "</b>");
                Str.Append("</DIV>");
                Str.Append("<DIV>");
                Str.Append("<b>" + StyledText(f[3], PrintText.PersianDigits(infoT[4])) + "</b>");
                Str.Append("  <b>" + PrintText.PersianDigits(infoMt[4]) + "</b>");
                Str.Append("</DIV>");
            }
            if (infoMt.Count > 10 && infoMt[10] != "")
            {
                Str.Append("<DIV>");
                Str.Append("<b>" + StyledText(f[3], PrintText.PersianDigits(infoT[10])) + "</b>");
                Str.Append("  <b>" + PrintText.PersianDigits(infoMt[10]) + "</b>");
                Str.Append("</DIV>");
            }

            // Rows 5 and 6 have no emptiness check and always print. Value 5 is also wrapped in
            // f[3], while most other values are plain bold text.
            Str.Append("<DIV>");
            Str.Append("<b>" + StyledText(f[3], PrintText.PersianDigits(infoT[5])) + "</b>");
            Str.Append(" <b>" + StyledText(f[3], PrintText.PersianDigits(infoMt[5])) + "</b>");
            Str.Append("</DIV>");
            Str.Append("<DIV>");
            Str.Append("<b>" + StyledText(f[3], PrintText.PersianDigits(infoT[6])) + " " + PrintText.PersianDigits(infoMt[6]) + "</b>");
            Str.Append("</DIV>");
            
            if (infoMt[7] != "")
            {
                Str.Append("<DIV>");
                // The emoji is stripped before PersianDigits runs, so it never reaches the printed
                // text.
                Str.Append("<b>" + StyledText(f[3], PrintText.PersianDigits(infoT[7])) + " " + PrintText.PersianDigits(infoMt[7].Replace("😊", "")) + "</b>");
                Str.Append("</DIV>");
            }

            // Row 8 is printed centred here when the bold rows above did not print it. The count
            // check keeps shorter lists from being indexed.
            if (infoMt.Count == 9 && infoMt[8] != "")
            {
                Str.Append("<div style=\"text-align: center;\">");
                Str.Append("<b>" + StyledText(f[3], PrintText.PersianDigits(infoT[8])) + " " + PrintText.PersianDigits(infoMt[8].Replace("😊", "")) + "</b>");
                Str.Append("</DIV>");
            }
            // The fixed note prints only when FactorConstDesc is 2 and the text is not empty.
            // Spaces become &nbsp; so that runs of spaces survive HTML whitespace collapsing.
            if (da.FactorConstDesc == 2 && da.ConstDesc != "")
            {
                Str.Append("<div style=\"text-align: right !important; margin: 0px; width: auto;\"><b>" + PrintText.PersianDigits(da.ConstDesc.Replace(" ", "&nbsp;")) + "</b></div>");
            }
            // The signature block appears only when FactorSign is 2. Other values add nothing
            // here.
            if (da.FactorSign == 2)
            {
                // The empty span is a placeholder, so the cell or line that would hold the image
                // still gets content.
                string im = "<span></span>";
                // The image is used only when FactorSignPic is 2 and fullName does not contain one
                // fixed name. Its width is 40% of the width. For example, 74 * 0.4 gives 29.6.
                if (da.FactorSignPic == 2 && !fullName.Contains("ماناتك"))
                {
                    // The file name is appended directly to CurrentDirectory, and no separator is
                    // added here.
                    im = "<img width=\"" + (width * 0.4).ToString() + "\" src=\"" + ValdaLor.Code.Spec.CurrentDirectory + "4.png\" />";
                }
                // When fullName contains either of two fixed names, the signs are laid out in
                // tables with a 70/30 split, and the image sits beside the first sign line. Every
                // other name gets right-aligned divs, with the image after the second line, or
                // after the only line when SignCount is 1.
                if (fullName.Contains("بهسازان") || fullName.Contains("الآت الکترونیک البرز"))
                {
                    // Only SignCount 1 to 4 produce output. Only even indices of SignList are
                    // read, so SignCount 4 reads indices 0, 2, 4 and 6, and the list then needs at
                    // least seven entries.
                    if (da.SignCount == 1)
                    {
                        Str.Append("<table width=\"" + width + "\"><tbody><tr><td width=\"70%\" align=\"right\">" + StyledText(f[3], da.SignList[0]) + "</td><td width=\"30%\" align=\"left\">" + im + "</td></tr></tbody></table>");
                    }
                    else if(da.SignCount == 2)
                    {
                        Str.Append("<table width=\"" + width + "\"><tbody><tr><td width=\"70%\" align=\"right\">" + StyledText(f[3], da.SignList[0]) + "</td><td width=\"30%\" align=\"left\">" + im + "</td></tr><tr><td width=\"70%\" align=\"right\">" + StyledText(f[3], da.SignList[2]) + "</td><td width=\"30%\" align=\"left\"><span></span></td></tr></tbody></table>");
                    }
                    else if (da.SignCount == 3)
                    {
                        // With three signs, the first two lines share one table and the third gets
                        // a table of its own.
                        Str.Append("<table width=\"" + width + "\"><tbody><tr><td width=\"70%\" align=\"right\">" + StyledText(f[3], da.SignList[0]) + "</td><td width=\"30%\" align=\"left\">" + im + "</td></tr><tr><td width=\"70%\" align=\"right\">" + StyledText(f[3], da.SignList[2]) + "</td><td width=\"30%\" align=\"left\"><span></span></td></tr></tbody></table>");
                        Str.Append("<table width=\"" + width + "\"><tbody><tr><td width=\"70%\" align=\"right\">" + StyledText(f[3], da.SignList[4]) + "</td><td width=\"30%\" align=\"left\"><span></span></td></tr></tbody></table>");
                    }
                    else if (da.SignCount == 4)
                    {
                        Str.Append("<table width=\"" + width + "\"><tbody><tr><td width=\"70%\" align=\"right\">" + StyledText(f[3], da.SignList[0]) + "</td><td width=\"30%\" align=\"left\">" + im + "</td></tr><tr><td width=\"70%\" align=\"right\">" + StyledText(f[3], da.SignList[2]) + "</td><td width=\"30%\" align=\"left\"><span></span></td></tr></tbody></table>");
                        Str.Append("<table width=\"" + width + "\"><tbody><tr><td width=\"70%\" align=\"right\">" + StyledText(f[3], da.SignList[4]) + "</td><td width=\"30%\" align=\"left\"><span></span></td></tr><tr><td width=\"70%\" align=\"right\">" + StyledText(f[3], da.SignList[6]) + "</td><td width=\"30%\" align=\"left\"><span></span></td></tr></tbody></table>");
                    }
                }
                else
                {
                    if (da.SignCount == 1)
                    {
                        Str.Append("<div style=\"text-align: right\">" + StyledText(f[3], da.SignList[0]) + " " + im + "</div>");
                    }
                    else if (da.SignCount == 2)
                    {
                        Str.Append("<div style=\"text-align: right\">" + StyledText(f[3], da.SignList[0]) + "</div><div style=\"text-align: right\">" + StyledText(f[3], da.SignList[2]) + " " + im + "</div>");
                    }
                    else if (da.SignCount == 3)
                    {
                        Str.Append("<div style=\"text-align: right\">" + StyledText(f[3], da.SignList[0]) + "</div><div style=\"text-align: right\">" + StyledText(f[3], da.SignList[2]) + " " + im + "</div>");
                        Str.Append("<div style=\"text-align: right\">" + StyledText(f[3], da.SignList[4]) + " " + "</div>");
                    }
                    else if (da.SignCount == 4)
                    {
                        Str.Append("<div style=\"text-align: right\">" + StyledText(f[3], da.SignList[0]) + "</div><div style=\"text-align: right\">" + StyledText(f[3], da.SignList[2]) + " " + im + "</div>");
                        Str.Append("<div style=\"text-align: right\">" + StyledText(f[3], da.SignList[4]) + "</div><div style=\"text-align: right\">" + StyledText(f[3], da.SignList[6]) + " " + "</div>");
                    }
                }
                
            }
            // The dashed line always prints and separates the receipt body from the contact and
            // date sections.
            Str.Append("<DIV>---------------------------------------------</DIV>");
            
            // The contact block appears when either Tel or Address is 3. Any other value leaves
            // that part out.
            if (da.Tel == 3 || da.Address == 3)
            {
                // The phone part is added before the address part, so when both are enabled the
                // phone text comes first in the line.
                string contactLine = "";
                if (da.Tel == 3)
                {
                    // The phone text goes through PersianDigits, while the address text below is
                    // passed to StyledText unchanged.
                    contactLine += StyledText(f[1], PrintText.PersianDigits(da.TelText)) + "  <i class=\"fa\">&#xf098;</i>  ";
                }
                if (da.Address == 3)
                {
                    contactLine += StyledText(f[2], da.AddressText) + "  <i class=\"fa\">&#xf041;</i>   ";
                }
                Str.Append("<div style=\"text-align:center;direction:rtl;SB-LINE-HEIGHT: 2\">");
                // The contact parts share one right-aligned line, which starts with a fixed glyph
                // from the fa icon font.
                Str.Append("<div style=\"MARGIN: 5px; TEXT-ALIGN: right\">  <i class=\"fa\">&#xf015;</i> " + contactLine + "</div>");
                Str.Append("</div><br/>");
            }

            if (da.PrintDate == 2)
            {
                // The text is black by default. PrintDateColor 1 switches it to #ffffff, and every
                // other value keeps black.
                string clr = "#000000";
                if (da.PrintDateColor == 1)
                {
                    clr = "#ffffff";
                }
                // fontSize comes from BuildReceiptHead, so the time stamp and the footer use the
                // size chosen there.
                Str.Append("<font color=\"" + clr + "\" size=\"" + fontSize + "\">");
                Str.Append("<DIV style=\"HEIGHT: 2px\">  </DIV>");
                // The time uses the 24-hour HH:mm:ss format. The date comes from ShamsiDate
                // applied to today's date.
                Str.Append("  " + PrintText.PersianDigits(DateTime.Now.ToString("HH:mm:ss")) + "    " + PrintText.PersianDigits(PrintText.ShamsiDate(DateTime.Today)));
                Str.Append("</font>");
            }

            // The footer always prints. It is a fixed Persian phrase followed by
            // SoftwareNameFaReport, centred in the head's font size.
            Str.Append("<font size=\"" + fontSize + "\">");
            Str.Append("<DIV style=\"TEXT-ALIGN: center\">");
            Str.Append("<span>سیستم امتیاز دهی " + ValdaLor.Code.Spec.SoftwareNameFaReport + "</span>");
            Str.Append("</DIV>");
            Str.Append("</font>");
            // This closes the outer div that was opened with the fish-width attribute.
            Str.Append("</div>");
            // The result is built fresh on each call from the current settings and the system
            // clock.
            return Str.ToString();
        }
    }
}
