/*
 * Builds formatted printer text for three kinds of document: a header-and-tables form in a fixed
 * layout and a width-based layout, a label/value report, and a headed list with optional footer
 * rows. Each static method starts a StringBuilder with the string SetDevicePrinterData returns.
 * That call also fills the fonts array and emptyLine through out parameters. Each method then
 * appends newline-ended lines that begin with "^^T" or "^^N" and two numbers; text is passed
 * through ToUnicode and usually wrapped by PritinerText with one of fonts[1] to fonts[4]. All four
 * methods read Utils.DisplayData for the Tel/Address footer line, and three of them also use it
 * for ConstDesc and the DocSign signature line.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

using SN.Common.Utils;
using ValdaLor.Code;
namespace EasyGameClub.Printing
{


    /// <summary>
    /// Has only static methods. The formatting helpers it calls unqualified (SetDevicePrinterData,
    /// PritinerText, PritinerFont, PritinerLine) come from BaseReport.
    /// </summary>
    class ReceiptPrinterText : BaseReport
    {

        /// <summary>
        /// labels holds the label lists and valueRows the value rows for the header/totals block
        /// (index 0) and up to three item tables (1 to 3). titles holds the matching titles.
        /// valueRows[0][0] must have at least 10 entries, lining up with labels[0][0..7].
        /// </summary>
        public static string GetFactorText(List<string> titles, List<string>[] labels, List<string[]>[] valueRows, bool isOpen)
        {
            // The shared display settings are read once here and checked again near the end for
            // the ConstDesc text, the signature line and the Tel/Address line.
            DisplayInfo displayData = Utils.DisplayData;
            

            String emptyLine;
            Font[] fonts;

            StringBuilder sb = new StringBuilder();
            // This overload takes isOpen, unlike the width-based methods. The returned prefix must
            // come first, and the fonts array it fills must have at least five entries because
            // fonts[1] to fonts[4] are indexed below.
            sb.Append(SetDevicePrinterData(isOpen, out fonts, out emptyLine));

            // Counts the header labels, not the tables. This number is printed later as the prefix
            // before ConstDesc.
            int table_count = labels[0].Count;

            string char_empty = "";
            string empty_line_l2 = "--------------------------------";

            sb.Append("^^N212,7," + PritinerFont(fonts[4]) + "\n");

            sb.Append("^^T15,4," + PritinerText(fonts[3], titles[0].ToUnicode()) + "\n");
            sb.Append("^^N15,46,\n");

            sb.Append("^^T15,66," + char_empty + "^" + PritinerText(fonts[3], labels[0][0].ToUnicode()) + "\n");

            // Header values are read positionally from the single row valueRows[0][0]. Entries 0
            // to 2 pair with labels[0][0] to labels[0][2], and entries 3 to 9 are read further
            // down, so a shorter row throws IndexOutOfRangeException.
            sb.Append("^^T33,122," + char_empty + "^" + valueRows[0][0][0].ToUnicode() + "\n");

            sb.Append("^^T15,176," + char_empty + "^" + PritinerText(fonts[3], labels[0][1].ToUnicode()) + "\n");

            sb.Append("^^T33,232," + char_empty + "^" + valueRows[0][0][1].ToUnicode() + "\n");

            sb.Append("^^N15,254,\n");
            sb.Append("^^N15,265,\n");

            sb.Append("^^T15,287," + char_empty + "^" + PritinerText(fonts[3], labels[0][2].ToUnicode()) + "\n");

            sb.Append("^^T33,343," + char_empty + "^" + valueRows[0][0][2].ToUnicode() + "\n");

            sb.Append("^^T15,387,--------------------------------\n");

            // For table i, a column j takes the first x offset when the decimal text of j occurs
            // anywhere in tableindexs[i]. For example, table 2 uses "012", so columns 0, 1 and 2
            // are printed with "^^T15" and column 3 with "^^T3". Table 1 uses "01", so only
            // columns 0 and 1 take the first offset.
            string[] tableindexs = new string[] { "", "01", "012", "0123" };

            for (int i = 1; i < 4; i++)
            {
                // A table with no rows prints nothing, not even its title or labels. valueRows[1]
                // to valueRows[3] must therefore be non-null, and titles needs four entries
                // whenever a table has rows.
                if (valueRows[i].Count > 0)
                {
                    sb.Append(empty_line_l2);
                    sb.Append("^^T15,423," + PritinerText(fonts[3], titles[i].ToUnicode()) + "\n");
                    sb.Append("^^T15,425,--------------------------------\n");
                    // Labels are printed one line each, in order, with the same position numbers.
                    // Their count comes from labels[i], not from the width of the value rows.
                    for (int j = 0; j < labels[i].Count; j++)
                    {
                        if (tableindexs[i].IndexOf(j.ToString()) >= 0)
                        {
                            sb.Append("^^T15,478," + PritinerText(fonts[3], (labels[i][j]).ToUnicode()) + "\n");
                        }
                        else
                        {
                            sb.Append("^^T3,478," + PritinerText(fonts[3], (labels[i][j]).ToUnicode()) + "\n");
                        }
                    }
                    sb.Append("^^T15,500,--------------------------------\n");
                    for (int k = 0; k < valueRows[i].Count; k++)
                    {
                        sb.Append("^^T15,532,\n");
                        // The column count comes from the first row only. Every later row k must
                        // be at least as long as valueRows[i][0], or the inner index throws.
                        for (int j = 0; j < valueRows[i][0].Length; j++)
                        {
                            if (tableindexs[i].IndexOf(j.ToString()) >= 0)
                            {
                                // Values use fonts[4], while labels and titles use fonts[3].
                                sb.Append("^^T42,532," + PritinerText(fonts[4], valueRows[i][k][j].ToUnicode()) + "\n");
                            }
                            else
                            {
                                sb.Append("^^T10,532," + PritinerText(fonts[4], valueRows[i][k][j].ToUnicode()) + "\n");
                            }
                        }
                        sb.Append("^^N15,543,\n");
                    }
                }
            }
            sb.Append(empty_line_l2);
            // Entries 4 and 5 are compared as strings with "0", so "0.00" or "" counts as
            // non-zero. The labels[0][3] line is printed when either of the two following entries
            // is shown. For example, 4 = "0" and 5 = "1500" prints the entry 3 line and the entry
            // 5 line, but not the entry 4 line.
            if (valueRows[0][0][4] != "0" || valueRows[0][0][5] != "0")
            {
                sb.Append("^^N15,680,\n");
                sb.Append("^^T15,680," + PritinerText(fonts[3], labels[0][3].ToUnicode()) + "\n");
                sb.Append("^^T50,680," + valueRows[0][0][3].ToUnicode() + "\n");
                sb.Append("^^N15,254,\n");
            }
            if (valueRows[0][0][4] != "0")
            {
                sb.Append("^^N15,735,\n");
                sb.Append("^^T15,735," + PritinerText(fonts[3], labels[0][4].ToUnicode()) + "\n");
                sb.Append("^^T50,735," + valueRows[0][0][4].ToUnicode() + "\n");
                sb.Append("^^N15,768,\n");
            }
            if (valueRows[0][0][5] != "0")
            {
                sb.Append("^^N15,790,\n");
                sb.Append("^^T15,790," + PritinerText(fonts[3], labels[0][5].ToUnicode()) + "\n");
                sb.Append("^^T50,790," + valueRows[0][0][5].ToUnicode() + "\n");
                sb.Append("^^N15,823,\n");
            }
            sb.Append("^^N15,845,\n");
            // Entry 6 is printed unconditionally, unlike entries 3 to 5 and 7 to 9.
            sb.Append("^^T15,879," + PritinerText(fonts[3], labels[0][6].ToUnicode()) + "\n");
            sb.Append("^^T50,879," + valueRows[0][0][6].ToUnicode() + "\n");
            sb.Append("^^N15,911,\n");
            // Entry 7 is tested against the empty string, not against "0", so a "0" value is still
            // printed.
            if (valueRows[0][0][7] != "")
            {
                sb.Append("^^N15,933,\n");
                sb.Append("^^T15,933," + PritinerText(fonts[3], labels[0][7].ToUnicode()) + "\n");
                sb.Append("^^T125,933," + valueRows[0][0][7].ToUnicode() + "\n");
                sb.Append("^^N15,966,\n");
            }
            // One separator covers both trailing note lines. It is written once when either entry
            // 8 or entry 9 is non-empty.
            if (valueRows[0][0][8] != "" || valueRows[0][0][9] != "")
            {
                sb.Append(empty_line_l2);
            }
            if (valueRows[0][0][8] != "")
            {
                sb.Append("^^N15,988,\n");
                // Each '|' becomes a single space, and two spaces are put in front. For example,
                // "A|B" prints as "  A B". Entry 9 below instead turns each '|' into four spaces
                // and gets no leading spaces.
                sb.Append("^^T15,988," + ("  " + valueRows[0][0][8].Replace("|", " ")).ToUnicode() + "\n");
                sb.Append("^^N15,1020,\n");
            }
            if (valueRows[0][0][9] != "")
            {
                sb.Append("^^N15,1042,\n");
                sb.Append("^^T15,1042," + (valueRows[0][0][9].Replace("|", "    ")).ToUnicode() + "\n");
                sb.Append("^^N15,1075,\n");
            }
            if (displayData.ConstDesc != "")
            {
                // The header label count goes before a '^' separator. Every '■' character is
                // removed, and the text is not wrapped by PritinerText.
                sb.Append("^^T140,1097," + table_count.ToString() + "^" + displayData.ConstDesc.Replace("■", "").ToUnicode() + "\n");
            }
            if (displayData.DocSign == 2)
            {
                // When DocSign is exactly 2, two "Signature" labels are appended on one output
                // line with different positions. Any other value skips them.
                sb.Append("^^T140,1151," + PritinerText(fonts[3], "Signature") + "^^T140,1183," + PritinerText(fonts[3], "Signature") + "\n");
            }
            sb.Append("^^N15,1094,\n");
            // Tel and Address are each checked for the value 3. Whichever qualify are joined into
            // one line, telephone first, each followed by eight spaces. TelText goes through
            // ToUnicode, but AddressText is passed straight to PritinerText.
            if (displayData.Tel == 3 || displayData.Address == 3)
            {
                string telAddress = "";

                if (displayData.Tel == 3)
                {
                    telAddress += (PritinerText(fonts[1], displayData.TelText.ToUnicode()) + "        ");
                }
                if (displayData.Address == 3)
                {
                    telAddress += (PritinerText(fonts[2], displayData.AddressText) + "        ");
                }
                sb.Append("^^N15,1181,\n");
                sb.Append("^^T15,1181," + telAddress + "\n");
                sb.Append("^^N15,1215,\n");                
            }
            // When the configuration reports the copy as unregistered, emptyLine, the current
            // directory text and a run of "^^N" lines are added before the closing line.
            if (!Config.ConfigVariable.Instance.IsRegistered)
            {
                sb.Append("^^T15,1079," + emptyLine + "\n");
                sb.Append("^^N15,1100,\n");
                sb.Append("^^T15,1122," + ValdaLor.Code.Spec.CurrentDirectory + "\n");
                sb.Append("^^N15,1144,\n");
                sb.Append("^^N15,1166,\n");
                sb.Append("^^N15,1188,\n");
                sb.Append("^^N15,1210,\n");
                sb.Append("^^N15,1232,\n");
                sb.Append("^^N15,1254,\n");
            }
            // This closing line is always the last one appended, whichever optional blocks ran.
            sb.Append("^^N15,1108,\n");
            return sb.ToString();
        }
         

        /// <summary>
        /// Builds the same header, tables and totals content as GetFactorText, with positions for
        /// the width-based layout. It also has its own column alignment strings, and its tail is
        /// always appended.
        /// </summary>
        public static string GetFactorTextByWidth(List<string> titles, List<string>[] labels, List<string[]>[] valueRows)
        {
            DisplayInfo displayData = Utils.DisplayData;
            
            // FishWidth is parsed with int.Parse, so a non-numeric or empty setting throws
            // FormatException. The result is reduced by 6. For example, "48" gives 42, which is
            // printed before a '^' on the first line and passed to PritinerLine.
            int fishwidth = int.Parse(displayData.FishWidth);
            fishwidth = fishwidth - 6;

            string emptyLine;
            Font[] fonts;

            StringBuilder sb = new StringBuilder();
            // This overload takes no isOpen flag.
            sb.Append(SetDevicePrinterData(out fonts, out emptyLine));

            string char_empty = "";
            string empty_line_l1 = "--------------------------------";

            sb.Append("^^T5,4," + fishwidth.ToString() + "^" + PritinerLine(fonts[4], fishwidth) + "\n");
            sb.Append("^^T5,24," + PritinerText(fonts[3], titles[0].ToUnicode()) + "\n");
            sb.Append("^^N15,46,\n");
            sb.Append("^^T15,65," + char_empty + "^" + PritinerText(fonts[3], labels[0][0].ToUnicode()) + "\n");

            sb.Append("^^T5,122," + char_empty + "^" + valueRows[0][0][0].ToUnicode() + "\n");

            sb.Append("^^T15,150," + char_empty + "^" + PritinerText(fonts[3], labels[0][1].ToUnicode()) + "\n");

            sb.Append("^^T5,176," + char_empty + "^" + valueRows[0][0][1].ToUnicode() + "\n");

            sb.Append("^^N15,190,\n");
            sb.Append("^^N15,198,\n");
            sb.Append("^^T15,206," + char_empty + "^" + PritinerText(fonts[3], labels[0][2].ToUnicode()) + "\n");
            sb.Append("^^T60,206," + char_empty + "^" + valueRows[0][0][2].ToUnicode() + "\n");
            sb.Append("^^N15,226,\n");

            // The alignment rule is the same substring test as in GetFactorText, but with
            // different strings. For table 1, "10" matches j = 0, j = 1 and also j = 10, because
            // "10" is a substring. For table 3, "103" matches 0, 1, 3 and 10, so column 2 takes
            // the "^^T5" offset.
            string[] tableindexs = new string[] { "", "10", "102", "103" };
            for (int i = 1; i < 4; i++)
            {
                // Empty tables are skipped whole, as in the fixed layout. Here each value cell is
                // printed with "^^T15" or "^^T5", depending on the alignment string.
                if (valueRows[i].Count > 0)
                {
                    sb.Append(empty_line_l1);
                    sb.Append("^^T15,248," + PritinerText(fonts[3], titles[i].ToUnicode()) + "\n");
                    sb.Append("^^N15,270,\n");
                    for (int j = 0; j < labels[i].Count; j++)
                    {
                        if (tableindexs[i].IndexOf(j.ToString()) >= 0)
                        {
                            sb.Append("^^T15,293," + PritinerText(fonts[3], (labels[i][j]).ToUnicode()) + "\n");
                        }
                        else
                        {
                            sb.Append("^^T5,293," + PritinerText(fonts[3], (labels[i][j]).ToUnicode()) + "\n");
                        }
                    }
                    sb.Append("^^N15,315,\n");
                    for (int k = 0; k < valueRows[i].Count; k++)
                    {
                        sb.Append("^^N15,336,\n");
                        // The column count is taken from row 0 of the table, so every row must be
                        // at least that long.
                        for (int j = 0; j < valueRows[i][0].Length; j++)
                        {
                            if (tableindexs[i].IndexOf(j.ToString()) >= 0)
                            {
                                sb.Append("^^T15,336," + PritinerText(fonts[4], (valueRows[i][k][j]).ToUnicode()) + "\n");
                            }
                            else
                            {
                                sb.Append("^^T5,336," + PritinerText(fonts[4], valueRows[i][k][j].ToUnicode()) + "\n");
                            }
                        }
                        sb.Append("^^N15,378,\n");
                    }
                }
            }
            sb.Append(empty_line_l1);
            // Entries 4 and 5 are compared with the literal "0" in the same way as in
            // GetFactorText, so the three conditional total lines follow the same rules.
            if (valueRows[0][0][4] != "0" || valueRows[0][0][5] != "0")
            {
                sb.Append("^^N15,420,\n");
                sb.Append("^^T5,420," + PritinerText(fonts[3], labels[0][3].ToUnicode()) + "\n");
                sb.Append("^^T45,420," + valueRows[0][0][3].ToUnicode() + "\n");
                sb.Append("^^N15,452,\n");
            }
            if (valueRows[0][0][4] != "0")
            {
                sb.Append("^^N15,469,\n");
                sb.Append("^^T15,469," + PritinerText(fonts[3], labels[0][4].ToUnicode()) + "\n");
                sb.Append("^^T45,469," + valueRows[0][0][4].ToUnicode() + "\n");
                sb.Append("^^N15,502,\n");
            }
            if (valueRows[0][0][5] != "0")
            {
                sb.Append("^^N15,545,\n");
                sb.Append("^^T15,545," + PritinerText(fonts[3], labels[0][5].ToUnicode()) + "\n");
                sb.Append("^^T45,545," + valueRows[0][0][5].ToUnicode() + "\n");
                sb.Append("^^N15,578,\n");
            }
            sb.Append("^^N15,590,\n");
            sb.Append("^^T15,612," + PritinerText(fonts[3], labels[0][6].ToUnicode()) + "\n");
            sb.Append("^^T65,612," + valueRows[0][0][6].ToUnicode() + "\n");
            sb.Append("^^N15,644,\n");
            // An empty entry 7 is skipped, and a "0" is still printed.
            if (valueRows[0][0][7] != "")
            {
                sb.Append("^^N15,645,\n");
                sb.Append("^^T15,645," + PritinerText(fonts[3], labels[0][7].ToUnicode()) + "\n");
                sb.Append("^^T85,645," + valueRows[0][0][7].ToUnicode() + "\n");
                sb.Append("^^N15,677,\n");
            }
            if (valueRows[0][0][8] != "" || valueRows[0][0][9] != "")
            {
                sb.Append(empty_line_l1);
            }
            if (valueRows[0][0][8] != "")
            {
                sb.Append("^^N15,709,\n");
                // The '|' replacement follows the same rule as the fixed layout: single spaces
                // plus a two-space prefix for entry 8, and four spaces for entry 9.
                sb.Append("^^T15,709," + ("  " + valueRows[0][0][8].Replace("|", " ")).ToUnicode() + "\n");
                sb.Append("^^N15,730,\n");
            }
            if (valueRows[0][0][9] != "")
            {
                sb.Append("^^N15,741,\n");
                sb.Append("^^T15,741," + (valueRows[0][0][9].Replace("|", "    ")).ToUnicode() + "\n");
                sb.Append("^^N15,762,\n");
            }
            if (displayData.ConstDesc != "")
            {
                // Unlike GetFactorText, no count prefix is put before ConstDesc. Every '■' is
                // still removed.
                sb.Append("^^T5,777," + displayData.ConstDesc.Replace("■", "").ToUnicode() + "\n");
            }
            if (displayData.DocSign == 2)
            {
                sb.Append("^^T5,793," + PritinerText(fonts[3], "Signature") + "^^T60,793," + PritinerText(fonts[3], "Signature") + "\n");
            }
            sb.Append("^^N15,1094,\n");
            if (displayData.Tel == 3 || displayData.Address == 3)
            {
                string telAddress = "";
                if (displayData.Tel == 3)
                {
                    // The telephone and address pieces are separated by two spaces here, instead
                    // of the eight in the fixed layout.
                    telAddress += (PritinerText(fonts[1], displayData.TelText.ToUnicode()) + "  ");
                }
                if (displayData.Address == 3)
                {
                    telAddress += (PritinerText(fonts[2], displayData.AddressText) + "  ");
                }
                sb.Append("^^N15,791,\n");
                sb.Append("^^T15,791," + telAddress + "\n");
                sb.Append("^^N15,811,\n");
            }
            // emptyLine and the software name are added whatever the registration state, unlike
            // GetFactorText and GetListText, which check it.
            sb.Append("^^T5,827," + emptyLine + "\n");
            sb.Append("^^N15,837,\n");
            sb.Append("^^T5,845," + ValdaLor.Code.Spec.SoftwareNameFaReport + "\n");

            sb.Append("^^N15,860,\n");
            sb.Append("^^N15,875,\n");
            sb.Append("^^N15,890,\n");
            return sb.ToString();
        }

        /// <summary>
        /// The labels pair index-for-index with the values. Both need at least 9 entries, or 11
        /// when labels has more than 9. Every row in rows must be at least as long as rows[0].
        /// </summary>
        public static string GetReportText(String title, List<string> headings, List<string[]> rows, List<string> labels, List<string> values)
        {
            DisplayInfo displayData = Utils.DisplayData;
            
            // The same FishWidth parsing applies, with the same FormatException risk and the same
            // reduction by 6. For example, "32" gives 26 for the first line.
            int fishwidth = int.Parse(displayData.FishWidth);
            fishwidth = fishwidth - 6;

            string emptyLine;
            Font[] fonts;

            StringBuilder sb = new StringBuilder();
            // The out parameters fill fonts and emptyLine for the lines below. No isOpen flag is
            // passed.
            sb.Append(SetDevicePrinterData(out fonts, out emptyLine));

            sb.Append("^^T5,0," + fishwidth.ToString() + "^" + PritinerLine(fonts[4], fishwidth) + "\n");
            sb.Append("^^N15,2,\n");
            sb.Append("^^T5,2," + PritinerText(fonts[3], title.ToUnicode()) + "\n");
            sb.Append("^^N15,24,\n");
            sb.Append("^^N15,28,\n");
            // The label is wrapped by PritinerText, while the value is appended raw right after it
            // on the same output line. So labels[0] pairs with values[0], labels[1] with
            // values[1], and so on.
            sb.Append("^^T15,28," + PritinerText(fonts[3], labels[0].ToUnicode()) + values[0].ToUnicode() + "\n");
            sb.Append("^^N15,40,\n");
            sb.Append("^^N15,44,\n");
            sb.Append("^^T15,44," + PritinerText(fonts[3], labels[1].ToUnicode()) + values[1].ToUnicode() + "\n");
            sb.Append("^^N15,56,\n");
            sb.Append("^^N15,60,\n");
            sb.Append("^^T15,60," + PritinerText(fonts[3], labels[2].ToUnicode()) + values[2].ToUnicode() + "\n");
            sb.Append("^^N15,66,\n");
            sb.Append("^^N15,70,\n");
            // The column headings are printed one after another on the same line position.
            foreach (string heading in headings)
            {
                sb.Append("^^T15,28," + PritinerText(fonts[3], heading.ToUnicode()) + "\n");
            }
            sb.Append("^^N15,72,\n");
            // Each row is framed by "^^N" lines. The cell count for every row comes from rows[0],
            // so a row shorter than rows[0] throws.
            foreach (string[] row in rows)
            {
                sb.Append("^^N15,72,\n");
                for (int j = 0; j < rows[0].Length; j++)
                {
                    sb.Append("^^T15,72," + PritinerText(fonts[4], row[j].ToUnicode()) + "\n");
                }
                sb.Append("^^N15,94,\n");
            }
            // values[4] and values[5] are compared with the string "0", so "0.0" counts as
            // non-zero. The values[3] line is shown when either of them is shown.
            if (values[4] != "0" || values[5] != "0")
            {
                sb.Append("^^T15,613," + PritinerText(fonts[3], labels[3].ToUnicode()) + "^" + PritinerText(fonts[3], values[3].ToUnicode()) + "\n");
            }
            if (values[4] != "0")
            {
                sb.Append("^^T15,656," + PritinerText(fonts[3], labels[4].ToUnicode()) + "^" + values[4].ToUnicode() + "\n");
            }
            if (values[5] != "0")
            {
                sb.Append("^^T15,699," + PritinerText(fonts[3], labels[5].ToUnicode()) + "^" + values[5].ToUnicode() + "\n");
            }
            // Entries 6 and 7 are always printed. Entry 6's value is wrapped by PritinerText, like
            // entry 3's, while entries 4, 5 and 7 go in raw.
            sb.Append("^^T15,742," + PritinerText(fonts[3], labels[6].ToUnicode()) + "^" + PritinerText(fonts[3], values[6].ToUnicode()) + "\n");
            sb.Append("^^T15,785," + PritinerText(fonts[3], labels[7].ToUnicode()) + "^" + values[7].ToUnicode() + "\n");
            // Entries 9 and 10 are read only when labels is long enough, and values must be too.
            if (labels.Count > 9)
            {
                sb.Append("^^T15,828," + PritinerText(fonts[3], labels[9].ToUnicode()) + "^" + PritinerText(fonts[3], values[9].ToUnicode()) + "\n");
                sb.Append("^^T15,842," + PritinerText(fonts[3], labels[10].ToUnicode()) + "^" + values[10].ToUnicode() + "\n");
            }

            // An empty values[8] drops the line. Otherwise every '!' is replaced by 'X' before
            // conversion, so "A!B" prints as "AXB".
            if (values[8] != "")
            {
                sb.Append("^^T15,842," + PritinerText(fonts[3], labels[8].ToUnicode()) + "^" + values[8].Replace("!", "X").ToUnicode() + "\n");
            }
            if (displayData.ConstDesc != "")
            {
                // Only the two-character sequence "■！" is removed. A lone '■' stays, unlike in the
                // other methods, which strip every '■'.
                sb.Append("^^T5,885," + displayData.ConstDesc.Replace("■！", "").ToUnicode() + "\n");

            }
            if (displayData.DocSign == 2)
            {
                sb.Append("^^T5,900," + PritinerText(fonts[3], "Signature") + "^^T60,900," + PritinerText(fonts[3], "Signature") + "\n");
            }
            sb.Append("^^N15,915,\n");
            // The Tel and Address pieces are joined, each followed by six spaces, when their
            // setting is 3.
            if (displayData.Tel == 3 || displayData.Address == 3)
            {
                string telAddress = "";

                if (displayData.Tel == 3)
                {
                    telAddress += (PritinerText(fonts[1], displayData.TelText.ToUnicode()) + "      ");
                }
                if (displayData.Address == 3)
                {
                    telAddress += (PritinerText(fonts[2], displayData.AddressText) + "      ");
                }
                sb.Append("^^N15,927,\n");
                sb.Append("^^T15,927," + telAddress + "\n");
                sb.Append("^^N15,935,\n");
            }
            // The emptyLine text and the software name are appended after "^^N" prefixes here,
            // whereas the other methods put them after "^^T".
            sb.Append("^^N15,941," + emptyLine + "\n");
            sb.Append("^^N15,948,\n");
            sb.Append("^^N15,955," + ValdaLor.Code.Spec.SoftwareNameFaReport + "\n");
            sb.Append("^^N15,970,\n");
            sb.Append("^^N15,985,\n");
            sb.Append("^^N15,1000,\n");

            return sb.ToString();
        }

        /// <summary>
        /// headings holds the column headings, and rows the rows. The optional leadingRow,
        /// totalRow and extraRow are footer rows: element 0 is a label that spans the leading
        /// columns, and the remaining elements fill the last columns. A null array skips its row.
        /// </summary>
        public static string GetListText(string title, List<string> headings, List<string[]> rows, string[] totalRow, bool isOpen, string[] leadingRow, string[] extraRow)
        {
            DisplayInfo displayData = Utils.DisplayData;
            

            string emptyLine;
            Font[] fonts;
            StringBuilder sb = new StringBuilder();
            // This overload takes isOpen, which is passed through as in GetFactorText.
            sb.Append(SetDevicePrinterData(isOpen, out fonts, out emptyLine));

            // The heading count is the column count. It is printed before the title and is the
            // base for every footer span below.
            int row_count = headings.Count;

            sb.Append("^^T5,24," + PritinerFont(fonts[4]) + "\n");
            // The title line puts the column count before a '^' separator. For example, 4 headings
            // give "4^" ahead of the formatted title.
            sb.Append("^^T5,40," + row_count.ToString() + "^" + PritinerText(fonts[3], title.ToUnicode()) + "\n");
            sb.Append("^^N15,65,\n");


            foreach (var heading in headings)
            {
                // Each heading is printed on its own line with the same position numbers, in list
                // order.
                sb.Append("^^T25,88," + PritinerText(fonts[3], heading.ToUnicode()) + "\n");
            }

            sb.Append("^^N15,111,\n");

            if (leadingRow != null)
            {

                // The span is the column count minus the trailing cells. For example, 5 columns
                // with a 3-element leadingRow gives 2 trailing cells, so the label spans 3. The row
                // is omitted when nothing is left to span.
                int leadingRowLen = leadingRow.Length - 1;
                if (row_count > leadingRowLen)
                {
                    sb.Append("^^T15,180," + (row_count - leadingRowLen).ToString() + "^" + PritinerText(fonts[3], leadingRow[0].ToUnicode()) + "\n");
                    // After the spanning label, each remaining element is printed as its own cell
                    // line, so a 3-element leadingRow gives two trailing cells.
                    for (int i = 1; i < leadingRow.Length; i++)
                    {
                        sb.Append("^^T25,203," + PritinerText(fonts[3], leadingRow[i].ToUnicode()) + "\n");
                    }
                    sb.Append("^^N15,217,\n");
                }

            }

            foreach (var row in rows)
            {
                sb.Append("^^N15,134,\n");
                // Row cells are printed raw, without PritinerText, and the width of every row
                // comes from rows[0].
                for (int j = 0; j < rows[0].Length; j++)
                {
                    sb.Append("^^T15,134," + row[j].ToUnicode() + "\n");
                }
                sb.Append("^^N15,157,\n");
            }

            if (totalRow != null)
            {
                int totalRowLen = totalRow.Length - 1;
                // The span is the column count minus the trailing cells, and the row is omitted
                // when that is zero or less. For example, 4 columns with a 2-element totalRow
                // gives 1 trailing cell and a span of 3. A 5-element totalRow gives a span of 0
                // and prints nothing.
                if (row_count - totalRowLen > 0)
                {
                    sb.Append("^^T15,225," + (row_count - totalRowLen).ToString() + "^" + PritinerText(fonts[3], totalRow[0].ToUnicode()) + "\n");
                    for (int i = 1; i < totalRow.Length; i++)
                    {
                        sb.Append("^^T25,228," + PritinerText(fonts[3], totalRow[i].ToUnicode()) + "\n");
                    }
                    sb.Append("^^N15,230,\n");
                }
            }

            if (extraRow != null)
            {
                var extraRowLen = extraRow.Length - 1;
                if (row_count - extraRowLen > 0)
                {
                    // The extraRow span matches the totalRow span for the same lengths. For
                    // example, 5 columns with a 3-element extraRow gives a span of 3.
                    sb.Append("^^T15,233," + (row_count - extraRowLen).ToString() + "^" + PritinerText(fonts[3], extraRow[0].ToUnicode()) + "\n");
                    for (int j = 1; j < extraRow.Length; j++)
                    {
                        sb.Append("^^T25,255," + PritinerText(fonts[3], extraRow[j].ToUnicode()) + "\n");
                    }
                    sb.Append("^^N15,270,\n");
                }

            }

            sb.Append("^^N15,292,\n");
            // Read is called on the shared DisplayData here, before Tel and Address are checked.
            // The other three methods check these fields without calling Read.
            displayData.Read();
            if (displayData.Tel == 3 || displayData.Address == 3)
            {

                string telAddress = "";
                if (displayData.Tel == 3)
                {
                    // The telephone and address pieces are each followed by six spaces, as in
                    // GetReportText.
                    telAddress += (PritinerText(fonts[1], displayData.TelText.ToUnicode()) + "      ");
                }
                if (displayData.Address == 3)
                {
                    telAddress += (PritinerText(fonts[2], displayData.AddressText) + "      ");
                }
                sb.Append("^^N15,312,\n");
                sb.Append("^^T15,312," + telAddress + "\n");
                sb.Append("^^N15,320,\n");
            }
            // When the configuration reports the copy as unregistered, emptyLine and the current
            // directory are each written with fixed literal text after them, followed by several
            // "^^N" lines.
            if (!Config.ConfigVariable.Instance.IsRegistered)
            {
                sb.Append("^^T15,329," + emptyLine + "（非实？）" + "\n");
                sb.Append("^^N15,359,\n");
                sb.Append("^^T15,344," + ValdaLor.Code.Spec.CurrentDirectory + "网标您已进入软盘～是并手～|ˉ# " + "\n");
                sb.Append("^^N15,00002,\n");
                sb.Append("^^N15,5,\n");
                sb.Append("^^N15,00001,\n");
                sb.Append("^^N15,4,\n");
                sb.Append("^^N15,359,\n");
                sb.Append("^^N15,0003,\n");
            }
            // This final line is always appended last, after every optional block.
            sb.Append("^^N15,2,,111,\n");
            return sb.ToString();
        }

    }
}
