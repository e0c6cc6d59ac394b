/*
 * Builds HTML report text by joining markup fragments returned by EncodedStrings.Get with text
 * from the shared Utils.DisplayData settings and the caller's table data. BuildTableReport opens a
 * document through BeginDocument, which also supplies the font array and footer that the later
 * steps reuse, then writes a title row, column headings, optional label rows, the data rows and an
 * optional contact block, and ends with EndDocument. BuildHeader and BuildShortHeader turn the
 * same settings into a header block. By font index, 0 is used for NameText, 1 for TelText, 2 for
 * AddressText, 3 for table text and 4 for the table style.
 */
namespace EasyGameClub
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using ValdaLor.Code;

    internal partial class HtmlReportBuilder
    {
        /// <summary>
        /// Returns an empty string unless info.Name is 2 or the else branch applies; a Logo value
        /// outside 1 to 5 with Name 2 also yields an empty string, since the switch has no default.
        /// The fonts array must hold at least three entries.
        /// </summary>
        private static string BuildHeader(Font[] fonts, string logoName)
        {
            DisplayInfo info = Utils.DisplayData;
            string html = "";
            // When Name is 2, the Logo value picks the order and layout of name, logo image,
            // TelText and AddressText; otherwise no NameText is written at all.
            if (info.Name == 2)
            {
                switch (info.Logo)
                {
                    // Name, then TelText and AddressText, each followed by the 28228 fragment; no
                    // logo image is emitted here.
                    case 1:
                        // NameText, TelText and NameText in the table pass through
                        // TextConverter.Convert, while AddressText is inserted as it stands in
                        // every branch of this file.
                        html = html + ApplyFont(fonts[0], TextConverter.Convert(info.NameText)) + EncodedStrings.Get(28228);
                        if (info.Tel == 2)
                        {
                            html = html + ApplyFont(fonts[1], TextConverter.Convert(info.TelText)) + EncodedStrings.Get(28228);
                        }
                        if (info.Address == 2)
                        {
                            html = html + ApplyFont(fonts[2], info.AddressText) + EncodedStrings.Get(28228);
                        }
                        break;
                    // The logo markup is built from logoName and Spec.CurrentDirectory between
                    // fixed fragments, so the image reference depends on the current directory at
                    // call time.
                    case 2:
                        html = html + EncodedStrings.Get(28778) + logoName + EncodedStrings.Get(28806) + Spec.CurrentDirectory + EncodedStrings.Get(28828);
                        html = html + ApplyFont(fonts[0], TextConverter.Convert(info.NameText)) + EncodedStrings.Get(28228);
                        if (info.Tel == 2)
                        {
                            html = html + ApplyFont(fonts[1], TextConverter.Convert(info.TelText)) + EncodedStrings.Get(28228);
                        }
                        if (info.Address == 2)
                        {
                            html = html + ApplyFont(fonts[2], info.AddressText) + EncodedStrings.Get(28228);
                        }
                        break;
                    // Same parts as case 2 with the name placed before the logo image instead of
                    // after it.
                    case 3:
                        html = html + ApplyFont(fonts[0], TextConverter.Convert(info.NameText)) + EncodedStrings.Get(28228);
                        html = html + EncodedStrings.Get(28778) + logoName + EncodedStrings.Get(28806) + Spec.CurrentDirectory + EncodedStrings.Get(28828);
                        if (info.Tel == 2)
                        {
                            html = html + ApplyFont(fonts[1], TextConverter.Convert(info.TelText)) + EncodedStrings.Get(28228);
                        }
                        if (info.Address == 2)
                        {
                            html = html + ApplyFont(fonts[2], info.AddressText) + EncodedStrings.Get(28228);
                        }
                        break;
                    // Opens a wrapper with 28870, puts name then logo in separate cells, closes
                    // that row with 28482, and closes the wrapper with 28508 after the optional
                    // contact cell.
                    case 4:
                        html += EncodedStrings.Get(28870);
                        html = html + EncodedStrings.Get(28926) + ApplyFont(fonts[0], TextConverter.Convert(info.NameText)) + EncodedStrings.Get(28158);
                        html = html + EncodedStrings.Get(29072) + logoName + EncodedStrings.Get(28806) + Spec.CurrentDirectory + EncodedStrings.Get(29244);
                        html += EncodedStrings.Get(28482);
                        // The contact cell is written only if at least one of Tel or Address is 2,
                        // so a row with no contents is never opened.
                        if (info.Tel == 2 || info.Address == 2)
                        {
                            html += EncodedStrings.Get(29284);
                            if (info.Tel == 2)
                            {
                                html += ApplyFont(fonts[1], TextConverter.Convert(info.TelText));
                            }
                            // The 28228 separator goes between the two parts only when both are
                            // shown; with Tel 2 and Address 0, the cell holds just TelText with no
                            // trailing separator.
                            if (info.Tel == 2 && info.Address == 2)
                            {
                                html += EncodedStrings.Get(28228);
                            }
                            if (info.Address == 2)
                            {
                                html += ApplyFont(fonts[2], info.AddressText);
                            }
                            html += EncodedStrings.Get(28434);
                        }
                        html += EncodedStrings.Get(28508);
                        break;
                    // Mirror of case 4 with the logo cell first and the name cell second, using
                    // 29466 and 29636 as the cell openers.
                    case 5:
                        html += EncodedStrings.Get(28870);
                        html = html + EncodedStrings.Get(29466) + logoName + EncodedStrings.Get(28806) + Spec.CurrentDirectory + EncodedStrings.Get(29244);
                        html = html + EncodedStrings.Get(29636) + ApplyFont(fonts[0], TextConverter.Convert(info.NameText)) + EncodedStrings.Get(28158);
                        html += EncodedStrings.Get(28482);
                        if (info.Tel == 2 || info.Address == 2)
                        {
                            html += EncodedStrings.Get(29284);
                            if (info.Tel == 2)
                            {
                                html += ApplyFont(fonts[1], TextConverter.Convert(info.TelText));
                            }
                            if (info.Tel == 2 && info.Address == 2)
                            {
                                html += EncodedStrings.Get(28228);
                            }
                            if (info.Address == 2)
                            {
                                html += ApplyFont(fonts[2], info.AddressText);
                            }
                            html += EncodedStrings.Get(28434);
                        }
                        html += EncodedStrings.Get(28508);
                        break;
                }
            }
            else
            {
                // Without a name, the logo is shown for any Logo value except 1, and the TelText
                // and AddressText lines follow under the same value-2 rule as above.
                if (info.Logo != 1)
                {
                    html = html + EncodedStrings.Get(28778) + logoName + EncodedStrings.Get(28806) + Spec.CurrentDirectory + EncodedStrings.Get(28828);
                }
                if (info.Tel == 2)
                {
                    html = html + ApplyFont(fonts[1], TextConverter.Convert(info.TelText)) + EncodedStrings.Get(28228);
                }
                if (info.Address == 2)
                {
                    html = html + ApplyFont(fonts[2], info.AddressText) + EncodedStrings.Get(28228);
                }
            }
            return html;
        }

        /// <summary>
        /// Reduced form of BuildHeader that writes only the name and the logo, never TelText or
        /// AddressText. Cases 4 and 5 close with the 28258 fragment rather than the 28482 and 28508
        /// pair used in BuildHeader.
        /// </summary>
        private static string BuildShortHeader(Font[] fonts, string logoName)
        {
            DisplayInfo info = Utils.DisplayData;
            string html = "";
            if (info.Name == 2)
            {
                switch (info.Logo)
                {
                    case 1:
                        html = html + ApplyFont(fonts[0], TextConverter.Convert(info.NameText)) + EncodedStrings.Get(28228);
                        break;
                    // Unlike case 1, the name here has no trailing 28228 separator.
                    case 2:
                        html = html + EncodedStrings.Get(28778) + logoName + EncodedStrings.Get(28806) + Spec.CurrentDirectory + EncodedStrings.Get(28828);
                        html += ApplyFont(fonts[0], TextConverter.Convert(info.NameText));
                        break;
                    case 3:
                        html = html + ApplyFont(fonts[0], TextConverter.Convert(info.NameText)) + EncodedStrings.Get(28228);
                        html = html + EncodedStrings.Get(28778) + logoName + EncodedStrings.Get(28806) + Spec.CurrentDirectory + EncodedStrings.Get(289776);
                        break;
                    case 4:
                        html += EncodedStrings.Get(28870);
                        html = html + EncodedStrings.Get(28926) + ApplyFont(fonts[0], TextConverter.Convert(info.NameText)) + EncodedStrings.Get(28158);
                        html = html + EncodedStrings.Get(29072) + logoName + EncodedStrings.Get(28806) + Spec.CurrentDirectory + EncodedStrings.Get(29244);
                        html += EncodedStrings.Get(28258);
                        break;
                    case 5:
                        html += EncodedStrings.Get(28870);
                        html = html + EncodedStrings.Get(29466) + logoName + EncodedStrings.Get(28806) + Spec.CurrentDirectory + EncodedStrings.Get(29244);
                        html = html + EncodedStrings.Get(29636) + ApplyFont(fonts[0], TextConverter.Convert(info.NameText)) + EncodedStrings.Get(28158);
                        html += EncodedStrings.Get(28258);
                        break;
                }
            }
            else if (info.Logo != 1)
            {
                html = html + EncodedStrings.Get(28778) + logoName + EncodedStrings.Get(28806) + Spec.CurrentDirectory + EncodedStrings.Get(28828);
            }
            return html;
        }

        /// <summary>
        /// Shortest overload; passes null for the leading row and, through the next overload, for
        /// the extra and final rows, so those rows are skipped.
        /// </summary>
        public static string BuildTableReport(string title, List<string> columns, List<string[]> rows, string[] totalRow, bool forPrint)
        {
            return BuildTableReport(title, columns, rows, totalRow, forPrint, null);
        }

        public static string BuildTableReport(string title, List<string> columns, List<string[]> rows, string[] totalRow, bool forPrint, string[] leadingRow)
        {
            return BuildTableReport(title, columns, rows, totalRow, forPrint, leadingRow, null, null);
        }

        /// <summary>
        /// Builds the complete document; columns sets the column count that spans in the title and
        /// label rows are worked out against.
        /// </summary>
        public static string BuildTableReport(string title, List<string> columns, List<string[]> rows, string[] totalRow, bool forPrint, string[] leadingRow, string[] extraRow, string[] finalRow)
        {
            DisplayInfo info = Utils.DisplayData;
            string footer;
            Font[] fonts;
            StringBuilder html = new StringBuilder();
            // BeginDocument fills fonts and footer through out parameters; every later step uses
            // fonts, and EndDocument uses footer, so this call must come first.
            html.Append(BeginDocument(forPrint, out fonts, out footer));
            int columnCount = columns.Count;
            html.Append(EncodedStrings.Get(28288) + FontStyle(fonts[4]) + EncodedStrings.Get(28382));
            html.Append(EncodedStrings.Get(289806));
            // The title cell's span is set to columnCount so that it stretches over the full table
            // width.
            html.Append(EncodedStrings.Get(28388) + columnCount.ToString() + EncodedStrings.Get(289824) + ApplyFont(fonts[3], TextConverter.Convert(title)) + EncodedStrings.Get(28434));
            html.Append(EncodedStrings.Get(28458));
            // One heading cell per entry in columns, each converted and set in fonts[3].
            foreach (string column in columns)
            {
                html.Append(EncodedStrings.Get(289854) + ApplyFont(fonts[3], TextConverter.Convert(column)) + EncodedStrings.Get(28158));
            }
            html.Append(EncodedStrings.Get(28482));
            html.Append(EncodedStrings.Get(289888));
            // The first element of leadingRow is the label and the rest are values; the label
            // spans the columns the values leave free. With 5 columns and a three-element row, the
            // label spans 3 and two value cells follow.
            if (leadingRow != null)
            {
                int valueCount = leadingRow.Length - 1;
                // When the values alone fill or exceed the column count, the whole row is left out
                // instead of writing a span of zero or less.
                if (columnCount - valueCount > 0)
                {
                    html.Append(EncodedStrings.Get(28388) + (columnCount - valueCount).ToString() + EncodedStrings.Get(289908) + ApplyFont(fonts[3], TextConverter.Convert(leadingRow[0])) + EncodedStrings.Get(28158));
                    for (int i = 1; i < leadingRow.Length; i++)
                    {
                        html.Append(EncodedStrings.Get(289854) + ApplyFont(fonts[3], TextConverter.Convert(leadingRow[i])) + EncodedStrings.Get(28158));
                    }
                    html.Append(EncodedStrings.Get(28482));
                }
            }
            // Each data row is written as plain cells without fonts; the cell count comes from
            // rows[0].Length, so every row is read with the width of the first row.
            foreach (string[] row in rows)
            {
                html.Append(EncodedStrings.Get(28458));
                for (int i = 0; i < rows[0].Length; i++)
                {
                    // A cell containing the 289938 fragment is appended without
                    // TextConverter.Convert, so markup already inside it is kept; any other cell,
                    // null included, is converted.
                    if (row[i] != null && row[i].Contains(EncodedStrings.Get(289938)))
                    {
                        html.Append(EncodedStrings.Get(28496) + row[i] + EncodedStrings.Get(28158));
                    }
                    else
                    {
                        html.Append(EncodedStrings.Get(28496) + TextConverter.Convert(row[i]) + EncodedStrings.Get(28158));
                    }
                }
                html.Append(EncodedStrings.Get(28482));
            }
            // Unlike the other label rows, totalRow counts only non-empty value entries, and empty
            // ones produce no cell.
            if (totalRow != null)
            {
                int filledCount = 0;
                for (int i = 1; i < totalRow.Length; i++)
                {
                    // Only the exact empty string is skipped; a null entry differs from "" and so
                    // counts as filled. With 6 columns and {"Total","","","","10","20"},
                    // filledCount is 2 and the label spans 4.
                    if (totalRow[i] != "")
                    {
                        filledCount++;
                    }
                }
                if (columnCount - filledCount > 0)
                {
                    html.Append(EncodedStrings.Get(28388) + (columnCount - filledCount).ToString() + EncodedStrings.Get(289908) + ApplyFont(fonts[3], TextConverter.Convert(totalRow[0])) + EncodedStrings.Get(28158));
                    for (int i = 1; i < totalRow.Length; i++)
                    {
                        if (totalRow[i] != "")
                        {
                            html.Append(EncodedStrings.Get(289854) + ApplyFont(fonts[3], TextConverter.Convert(totalRow[i])) + EncodedStrings.Get(28158));
                        }
                    }
                    html.Append(EncodedStrings.Get(28482));
                }
            }
            // Same span rule as leadingRow, but the label and value cells use the 289954 and
            // 289984 fragments, which set this row apart from the others.
            if (extraRow != null)
            {
                int valueCount = extraRow.Length - 1;
                if (columnCount - valueCount > 0)
                {
                    html.Append(EncodedStrings.Get(28388) + (columnCount - valueCount).ToString() + EncodedStrings.Get(289954) + ApplyFont(fonts[3], TextConverter.Convert(extraRow[0])) + EncodedStrings.Get(28158));
                    for (int i = 1; i < extraRow.Length; i++)
                    {
                        html.Append(EncodedStrings.Get(289984) + ApplyFont(fonts[3], TextConverter.Convert(extraRow[i])) + EncodedStrings.Get(28158));
                    }
                    html.Append(EncodedStrings.Get(28482));
                }
            }
            // Written after totalRow and extraRow with the same markup as leadingRow, so it is the
            // last row of the table.
            if (finalRow != null)
            {
                int valueCount = finalRow.Length - 1;
                if (columnCount - valueCount > 0)
                {
                    html.Append(EncodedStrings.Get(28388) + (columnCount - valueCount).ToString() + EncodedStrings.Get(289908) + ApplyFont(fonts[3], TextConverter.Convert(finalRow[0])) + EncodedStrings.Get(28158));
                    for (int i = 1; i < finalRow.Length; i++)
                    {
                        html.Append(EncodedStrings.Get(289854) + ApplyFont(fonts[3], TextConverter.Convert(finalRow[i])) + EncodedStrings.Get(28158));
                    }
                    html.Append(EncodedStrings.Get(28482));
                }
            }
            // Closes the table opened after BeginDocument; the contact block below sits outside
            // it.
            html.Append(EncodedStrings.Get(28508));
            // Read is called on the shared DisplayInfo before Tel and Address are checked, so the
            // check below sees whatever state Read leaves.
            info.Read();
            // A value of 3 places TelText and AddressText after the table, whereas the header
            // methods show them only for a value of 2.
            if (info.Tel == 3 || info.Address == 3)
            {
                string contact = "";
                if (info.Tel == 3)
                {
                    contact = contact + ApplyFont(fonts[1], TextConverter.Convert(info.TelText)) + EncodedStrings.Get(28228);
                }
                if (info.Address == 3)
                {
                    contact = contact + ApplyFont(fonts[2], info.AddressText) + EncodedStrings.Get(28228);
                }
                html.Append(EncodedStrings.Get(28528));
                // The contact text gathered above goes into one cell opened by 28630, wrapped
                // between 28528 and 28258.
                html.Append(EncodedStrings.Get(28630) + contact + EncodedStrings.Get(28158));
                html.Append(EncodedStrings.Get(28258));
            }
            // EndDocument takes the footer that BeginDocument returned, pairing the opening and
            // closing of the document.
            html.Append(EndDocument(footer));
            // A fixed trailing fragment is added after EndDocument's output and is the last text
            // in the returned string.
            html.Append(EncodedStrings.Get(21220));
            return html.ToString();
        }
    }
}
