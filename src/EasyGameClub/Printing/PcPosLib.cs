/*
 * Builds the markup strings that the print layer renders for receipts and charts, assembling them
 * as text with StringBuilder. GetPcPosString walks a two-dimensional item list, writing one row
 * element per inner list, and hands signature rows to GetFactorString. ChartPcPosString wraps a
 * chart body with a title row and an optional contact row. Both get their font array from a header
 * helper through an out parameter and then index it by fixed positions, so the header, body and
 * footer all depend on that array's layout. Display settings come from the shared
 * Utils.DisplayData object once Read has been called on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Classes.Chart;
namespace EasyGameClub.Printing
{
    #region 打印帮助类
    partial class PcPosLib
    {

        /// <summary>
        /// Returns signature rows for SignCount 1 to 4; any other count yields an empty string.
        /// Signature texts come from SignList at even indices only (0, 2, 4, 6), so a count of 4
        /// needs at least seven entries. Counts 1 and 2 produce one row of two cells, while 3 and 4
        /// produce two rows, with the second row's right cell left empty for 3. The first flag only
        /// changes which cells carry the t attribute: with count 2, for example, first puts it on
        /// the right cell alone, and otherwise both cells get it.
        /// </summary>
        static String GetFactorString(ValdaLor.Code.DisplayInfo display, Font[] fonts, int left, int right, bool first)
        {
            StringBuilder Result = new StringBuilder();
            String signPicture = "";
            // signPicture stays empty unless FactorSignPic is 2, so the t attribute is written but
            // blank in every other mode.
            if (display.FactorSignPic == 2) signPicture = "<p z='" + ValdaLor.Code.Spec.CurrentDirectory + "'>";
            if (first == true)
            {
                switch (display.SignCount)
                {
                    case 1://"1个签名"
                        Result.Append("<nClass>");
                        Result.Append("<fClass y='" + left + "' s='" + GetFontText(fonts[3], display.SignList[0]) + "' t='" + signPicture + "'/>");
                        Result.Append("<lClass y='" + right + "'/>");
                        Result.Append("</nClass>"); break;
                    case 2://"2个签名"
                        Result.Append("<nClass>");
                        Result.Append("<fClass y='" + left + "' s='" + GetFontText(fonts[3], display.SignList[0]) + "'/>");
                        Result.Append("<lClass y='" + right + "' s='" + GetFontText(fonts[3], display.SignList[2]) + "' t='" + signPicture + "'/>");
                        Result.Append("</nClass>");
                        break;
                    case 3://"3个签名"
                        Result.Append("<nClass>");
                        Result.Append("<l2Class y='" + left + "' s='" + GetFontText(fonts[3], display.SignList[0]) + "' x='0'/>");
                        Result.Append("<l2Class y='" + right + "' s='" + GetFontText(fonts[3], display.SignList[2]) + "' t='" + signPicture + "'/>");
                        Result.Append("</nClass>");
                        Result.Append("<nClass>");
                        Result.Append("<l2Class y='" + left + "' s='" + GetFontText(fonts[3], display.SignList[4]) + "' x='0'/>");
                        Result.Append("<l2Class y='" + right + "'/>");
                        Result.Append("</nClass>"); break;
                    case 4://"4个签名":
                        Result.Append("<nClass>");
                        Result.Append("<l2Class y='" + left + "' s='" + GetFontText(fonts[3], display.SignList[0]) + "' x='0'/>");
                        Result.Append("<l2Class y='" + right + "' s='" + GetFontText(fonts[3], display.SignList[2]) + "' t='" + signPicture + "'/>");
                        Result.Append("</nClass>");
                        Result.Append("<nClass>");
                        Result.Append("<l2Class y='" + left + "' s='" + GetFontText(fonts[3], display.SignList[4]) + "' x='0'/>");
                        Result.Append("<l2Class y='" + right + "' s='" + GetFontText(fonts[3], display.SignList[6]) + "' t='" + signPicture + "'/>");
                        Result.Append("</nClass>"); break;
                }
            }
            else
            {
                // For later blocks the picture attribute moves: count 3 puts it on the first row's
                // left cell, and count 4 puts it on both cells of the first row and on neither
                // cell of the second.
                switch (display.SignCount)
                {
                    case 1://"1个签名"
                        Result.Append("<nClass>");
                        Result.Append("<fClass y='" + left + "' s='" + GetFontText(fonts[3], display.SignList[0]) + "' t='" + signPicture + "'/>");
                        Result.Append("<lClass y='" + right + "'/>");
                        Result.Append("</nClass>"); break;
                    case 2://"2个签名"
                        Result.Append("<nClass>");
                        Result.Append("<fClass y='" + left + "' s='" + GetFontText(fonts[3], display.SignList[0]) + "' t='" + signPicture + "'/>");
                        Result.Append("<lClass y='" + right + "' s='" + GetFontText(fonts[3], display.SignList[2]) + "' t='" + signPicture + "'/>");
                        Result.Append("</nClass>");
                        break;
                    case 3://"3个签名"
                        Result.Append("<nClass>");
                        Result.Append("<l2Class y='" + left + "' s='" + GetFontText(fonts[3], display.SignList[0]) + "' t='" + signPicture + "'/>");
                        Result.Append("<l2Class y='" + right + "' s='" + GetFontText(fonts[3], display.SignList[2]) + "'/>");
                        Result.Append("</nClass>");
                        Result.Append("<nClass>");
                        Result.Append("<l2Class y='" + left + "' s='" + GetFontText(fonts[3], display.SignList[4]) + "' x='0'/>");
                        Result.Append("<l2Class y='" + right + "'/>");
                        Result.Append("</nClass>"); break;
                    case 4://"4个签名":
                        Result.Append("<nClass>");
                        Result.Append("<l2Class y='" + left + "' s='" + GetFontText(fonts[3], display.SignList[0]) + "' t='" + signPicture + "'/>");
                        Result.Append("<l2Class y='" + right + "' s='" + GetFontText(fonts[3], display.SignList[2]) + "' t='" + signPicture + "'/>");
                        Result.Append("</nClass>");
                        Result.Append("<nClass>");
                        Result.Append("<l2Class y='" + left + "' s='" + GetFontText(fonts[3], display.SignList[4]) + "' x='0'/>");
                        Result.Append("<l2Class y='" + right + "' s='" + GetFontText(fonts[3], display.SignList[6]) + "'/>");
                        Result.Append("</nClass>"); break;
                }
            }
            return Result.ToString();
        }


        //小票打印
        public static String GetPcPosString(List<List<ItemData>> ItemList2D, ValdaLor.Code.PrintTypes PrinterType)
        {
            // DisplayData is a shared instance, and Read is called on it before any of its fields
            // are used here.
            DisplayInfo DisplayData = ValdaLor.Code.Utils.DisplayData;
            DisplayData.Read();
            Font[] fonts;
            StringBuilder Result = new StringBuilder();
            // The header helper fills fonts, so index 4, index 3 and every item FontID used below
            // must exist in that array.
            Result.Append(GetPrintHeader(PrinterType, out fonts));
            if (PrinterType == ValdaLor.Code.PrintTypes.Thermal)
            {
                // FishWidth is held as a string and parsed here, so a non-numeric value makes
                // int.Parse throw a FormatException. Non-thermal printers get y='-1' instead.
                Result.Append("<wClass y='" + DisplayData.FishWidth + "' s='" + GetPcPosInteger(fonts[4], int.Parse(DisplayData.FishWidth)) + "'></wClass>");
            }
            else
            {
                Result.Append("<wClass y='-1' s='" + GetPcPosFont(fonts[4]) + "'></wClass>");
            }
            foreach (List<ItemData> Line in ItemList2D)
            {
                // Each inner list becomes one nClass row, which is closed after its items even
                // when the loop below stops early.
                Result.Append("<nClass>");
                foreach (ItemData item in Line)
                {
                    if (item.Type == ValdaLor.Code.ItemTypes.ItemData1 || item.Type == ValdaLor.Code.ItemTypes.Factor1)
                    {
                        // When FactorSign is not 2, break abandons the rest of this row, not just
                        // this item, so no later item on the line is written.
                        if (DisplayData.FactorSign != 2)
                            break;
                        // The width is split with the odd unit on the right, so a width of 9 gives
                        // left 4 and right 5. ItemData1 requests the first signature block and
                        // Factor1 a later one.
                        int leftWidth = item.Width / 2;
                        if (item.Type == ValdaLor.Code.ItemTypes.ItemData1)
                        {
                            Result.Append(GetFactorString(DisplayData, fonts, leftWidth, item.Width - leftWidth, true));
                        }
                        else
                        {
                            Result.Append(GetFactorString(DisplayData, fonts, leftWidth, item.Width - leftWidth, false));
                        }
                        continue;
                    }
                    // An item with blank text, width 0 or 1, no colour and a type other than
                    // ItemData is written as an empty nClass instead of a cell. Text must not be
                    // null, because Trim is called on it.
                    if (item.Text.Trim() == "" && item.Width < 2 && item.Type != ValdaLor.Code.ItemTypes.ItemData && item.Color == "")
                    {
                        Result.Append("<nClass/>");
                        continue;
                    }
                    Result.Append("<fClass");

                    // Width and height attributes are written only when above 1, so a value of 0
                    // or 1 leaves the attribute out.
                    if (item.Width > 1)
                        Result.Append(" y='" + item.Width + "'");
                    if (item.Height > 1)
                        Result.Append(" h='" + item.Height + "'");
                    // A coloured item uses fonts[item.FontID], so FontID must be a valid index
                    // into the header's font array.
                    if (item.Color != "")
                    {
                        // A coloured item puts its colour in s and passes the escaped text through
                        // GetFontText, whereas a plain item opens a CDATA section directly.
                        Result.Append(" s='" + item.Color + "' ");
                        Result.Append(GetFontText(fonts[item.FontID], TextHelper.Escape(item.Text)));
                    }
                    else
                    {
                        Result.Append("><![CDATA[" + TextHelper.Escape(item.Text));
                    }
                    // Both branches share this terminator, so in the colour branch the GetFontText
                    // output is followed directly by ]]></fClass>.
                    Result.Append("]]></fClass>");
                }
                Result.Append("</nClass>");//换行
            }

            // Closes the hClass element before the footer is appended using the same fonts array.
            Result.Append("</hClass>");
            Result.Append(GetPrintFooter(PrinterType, fonts));
            return Result.ToString();
        }
        /// <summary>
        /// Builds a chart page inside one vClass element, in this order: background header, title
        /// row, chart body from GetChartString, an optional contact row, then the footer. isA4 is
        /// passed to both the header and the chart helper.
        /// </summary>
        public static String ChartPcPosString(String Title, List<String> Contents, List<ChartData> ChartData, Boolean isA4, ChartModel ChartType, int BackgroundType)
        {

            DisplayInfo DisplayData = ValdaLor.Code.Utils.DisplayData;
            String fontSize;
            Font[] fonts;
            StringBuilder Result = new StringBuilder();
            Result.Append(GetPrintHeaderBackground(isA4, out fonts, out fontSize));
            // The number of content lines is written as the title element's y value, so three
            // contents give y='3'.
            int Lines = Contents.Count;
            Result.Append("<vClass><nClass f=" + GetPcPosFont(fonts[4]) + "  y='45'/>");
            Result.Append("<wClass y='" + Lines + "' x='0' t='" + GetFontText(fonts[3], TextHelper.Escape(Title)) + "'></wClass>");
            Result.Append("<nClass/>");
            Result.Append(GetChartString(Contents, ChartData, ChartType, BackgroundType, isA4));
            // Read is called only after the chart body is built, just before the Tel and Address
            // settings are checked.
            DisplayData.Read();
            // The contact row is added when Tel or Address equals 3. Each part that is present
            // ends with its own ]]></fClass>, and the telephone part comes before the address
            // part.
            if (DisplayData.Tel == 3 || DisplayData.Address == 3)
            {
                String contactLine = "";
                if (DisplayData.Tel == 3)
                {
                    contactLine += GetFontText(fonts[1], TextHelper.Escape(DisplayData.TelText)) + "]]></fClass> ";
                }
                if (DisplayData.Address == 3)
                {
                    // The address text goes to GetFontText as stored, while the telephone text
                    // above is escaped first.
                    contactLine += GetFontText(fonts[2], DisplayData.AddressText) + "]]></fClass> ";
                }
                Result.Append("<nClass/>");
                Result.Append("<nClass y='0' h='1'>" + contactLine + "</nClass>");
            }
            // fontSize comes from the background header call, so the footer uses the value chosen
            // there for this page.
            Result.Append(GetChartFooter(fontSize));
            Result.Append("</vClass>");
            return Result.ToString();
        }
    }
    #endregion
}
