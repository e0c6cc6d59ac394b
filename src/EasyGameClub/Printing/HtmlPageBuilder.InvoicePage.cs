/*
 * Builds one printable invoice page as a single string by appending fixed fragments from
 * Eumw7R3vvPV calls around caller data in a StringBuilder. BuildDocumentHead runs first and
 * returns the fonts and the size string that the rest of the method and the closing PageHeadEnd
 * call depend on. The labels and values lists are read in parallel by index. Which labelled pairs
 * appear depends on which value entries are non-empty and on how many entries values holds.
 * Settings read from ValdaLor.Code.Utils.DisplayData then decide whether a constant description, a
 * signature block and a contact line are added before the page is closed and returned.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace EasyGameClub.Printing
{
    internal partial class HtmlPageBuilder
    {
        /// <summary>
        /// Returns the assembled page text. values must hold at least eight entries, because
        /// indexes 0, 1, 2, 3, 5, 6 and 7 are read without any count check. Index 8 is read only
        /// when Count is 9 or more, index 9 only when Count exceeds 9, and index 10 only when Count
        /// exceeds 10. labels must reach every index whose pair is printed. Text taken from labels,
        /// values and path goes through PrintText.PersianDigits before it is inserted.
        /// </summary>
        public static string BuildInvoicePage(string path, bool isA4, List<string> labels, List<string> values, List<string> size, List<string[]> textArray)
        {
            // Read once into info. Every later settings check (FactorConstDesc, ConstDesc,
            // FactorSign, FactorSignPic, SignCount, SignList, Tel, Address) reads members through
            // this one reference.
            ValdaLor.Code.DisplayInfo info = ValdaLor.Code.Utils.DisplayData;
            string fontSize;
            System.Drawing.Font[] fontArray;
            // All output accumulates here in call order, so the order of the Append calls below is
            // the order of the page.
            StringBuilder sb = new StringBuilder();
            // Must run first: it fills fontArray and fontSize, which the rest of the method uses.
            // fontArray is indexed up to 4, so it needs at least five fonts.
            sb.Append(BuildDocumentHead(isA4, out fontArray, out fontSize));
            // fontArray[4] is not used to style any text in this method. Instead, FontDescription
            // of it is placed between two fixed fragments, ahead of all content.
            sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(~964511408 ^ -964503601) + FontDescription(fontArray[4]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(1141668121 - 1168656274) ^ -26976423));
            sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1777764845 - 1304262193) ^ 1212911816));
            // The caption shows path after PersianDigits conversion. The later Contains checks
            // test the unconverted path, so the conversion here has no effect on which signature
            // layout is picked.
            sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1511212709 + -172713384) ^ -1683675465) + StyledText(fontArray[3], PrintText.PersianDigits(path)) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1745792911 ^ -1745797745));
            sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(1924736411 + 192651238) ^ 2117380803));
            sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1683732779 ^ 1683740161));
            // Only values[0] is tested. Pair 1 is written in both branches, and pair 0 follows it
            // only when values[0] is non-empty. For example, values[0] = "" gives pair 1 alone,
            // while any other text gives pair 1 then pair 0. A null entry is not equal to "", so
            // it counts as present.
            if (values[0] != "")
            {
                // Labels go through StyledText with fontArray[3]; values get only the text
                // conversion. Every labelled pair below keeps this split.
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(858685871 << 6 ^ -878436610) + StyledText(fontArray[3], PrintText.PersianDigits(labels[1])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(~-88001702 ^ 87990619));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-16264893 ^ 1267766192 ^ -1265420339) + PrintText.PersianDigits(values[1]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-884263251 ^ -884253869));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1483244498 ^ -1483536112) + StyledText(fontArray[3], PrintText.PersianDigits(labels[0])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1142722206 - -643700265) ^ -498996619));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(988479724 ^ 988771794) + PrintText.PersianDigits(values[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-(251911794)) ^ -251900816));
            }
            else
            {
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-439104882 ^ 224873055 ^ -391055889) + StyledText(fontArray[3], PrintText.PersianDigits(labels[1])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1483244498 ^ -1483271728));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-795068740 ^ 692456098 ^ -102870788) + PrintText.PersianDigits(values[1]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(877161189 ^ 877135643));
            }
            // Appended after whichever branch ran, so the fragment sequence from here on is the
            // same either way.
            sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1764215962 ^ 1764205528));
            // Count > 9 means at least ten entries, so values[9] and labels[9] exist when read.
            // For example, Count 10 with values[9] = "" writes pair 8 alone, and a non-empty
            // values[9] writes pairs 8 and 9. Pair 8 is written here even when values[8] is empty,
            // and in this row it gets no substring replacement.
            if (values.Count > 9)
            {
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(318885130 + 1525516381) ^ 1844394573));
                if (values[9] != "")
                {
                    sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(~-5408053 ^ 5697546) + StyledText(fontArray[3], PrintText.PersianDigits(labels[8])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(359645491 ^ 359640269));
                    sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(329637548 + 1356135001) ^ 1686023227) + PrintText.PersianDigits(values[8]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-44082304 ^ -44091778));
                    sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-44082304 ^ -44355906) + StyledText(fontArray[3], PrintText.PersianDigits(labels[9])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1367325728 ^ 1367331294));
                    sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-978743483 ^ -978453893) + PrintText.PersianDigits(values[9]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-(-95136960)) ^ 95142206));
                }
                else
                {
                    sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1587358316 - -1108946231) ^ -478644235) + StyledText(fontArray[3], PrintText.PersianDigits(labels[8])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1003899486 ^ -1003890596));
                    sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1583689150 >> 5 ^ -49759632) + PrintText.PersianDigits(values[8]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-629806604 - -95836962) ^ -533976856));
                }
                // This fragment and the one at the start of the block are both appended only when
                // values has at least ten entries, whichever inner branch ran.
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1583364810 ^ 1583371656));
            }
            // Pair 2 gets a row of its own, gated only by values[2]. labels[2] is not checked and
            // is read only inside this block.
            if (values[2] != "")
            {
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(1141668121 - 1168656274) ^ -26976595));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1312202563 ^ 1311959677) + StyledText(fontArray[3], PrintText.PersianDigits(labels[2])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-305089435 ^ -305079909));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1286157066 ^ -1286430700) + PrintText.PersianDigits(values[2]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1673923178 ^ -1673947032));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1551823366 ^ 1551801668));
            }
            // values[3] alone decides whether pairs 3 and 4 appear. values[4] is printed even when
            // empty, so labels[4] and values[4] must exist whenever values[3] is non-empty.
            if (values[3] != "")
            {
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-978743483 ^ -978722705));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(809408131 ^ 809165757) + StyledText(fontArray[3], PrintText.PersianDigits(labels[3])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(760878517 >> 5 ^ 23772499));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-629806604 - -95836962) ^ -534237144) + PrintText.PersianDigits(values[3]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1478367928 ^ 1478391622));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1890540000 ^ -1890266338) + StyledText(fontArray[3], PrintText.PersianDigits(labels[4])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(246351621 + 1798038778) ^ 2044364289));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1084876351 + 1491012906) ^ 405885909) + PrintText.PersianDigits(values[4]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1003899486 ^ -1003890596));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1088726664 << 6 ^ 959040834));
            }
            // The && short-circuits, so with ten or fewer entries values[10] is never read and the
            // whole row is skipped.
            if (values.Count > 10 && values[10] != "")
            {
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1817726195 ^ -1817715673));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1446515098 ^ -1446798504) + StyledText(fontArray[3], PrintText.PersianDigits(labels[10])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1160859680 >> 6 ^ -18131135));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1846885646 ^ 1846628844) + PrintText.PersianDigits(values[10]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1483244498 ^ -1483271728));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-(-1116724118)) ^ 1116714196));
            }
            // Pairs 5 and 6 are always written whatever their content, so labels[5], labels[6],
            // values[5] and values[6] must always be present.
            sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1890540000 ^ -1890531062));
            sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1088726664 << 6 ^ 959305640) + StyledText(fontArray[3], PrintText.PersianDigits(labels[5])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1367325728 ^ 1367331294));
            // Unlike the other values, values[5] goes through StyledText with fontArray[3], the
            // same treatment the labels get.
            sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(539119472 - 1375872535) ^ -836477765) + StyledText(fontArray[3], PrintText.PersianDigits(values[5])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-926705066 ^ -926681176));
            // These two fragments are written on every call, between pair 5 and pair 6.
            sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-884263251 ^ -884254225));
            sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(483595195 ^ 483622033));
            // Pair 6 is written in one Append with its label and value together, instead of the
            // separate Appends most other pairs use.
            sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(1141668121 - 1168656274) ^ -27244645) + StyledText(fontArray[3], PrintText.PersianDigits(labels[6])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2118019999 ^ 2118018449) + PrintText.PersianDigits(values[6]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1707745671 ^ -1707756665));
            // Always appended after pair 6, before the optional rows for indexes 7 and 8.
            sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-628374928 << 4 ^ -1464055742));
            // values[7] has one substring replaced by another before conversion. The replacement
            // runs on the raw text, ahead of PersianDigits, so the substituted text passes through
            // the conversion too.
            if (values[7] != "")
            {
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(1116319166 + -1117240869) ^ -950093));
                // labels[7] is read only inside this branch, so it is needed only when values[7]
                // is non-empty.
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-(-893583590) ^ 893875888) + StyledText(fontArray[3], PrintText.PersianDigits(labels[7])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1769129403 - 1366997747) ^ 1158836572) + PrintText.PersianDigits(values[7].Replace(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(483595195 ^ 483599527), b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-629806604 - -95836962) ^ -533976238))) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(329637548 + 1356135001) ^ 1685763323));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-837685018 ^ -837705820));
            }
            // This block reads index 8 again with its own count guard. It runs only when values
            // has exactly nine entries, since longer lists already write pair 8 in the row above.
            if (values.Count == 9 && values[8] != "")
            {
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-495324912 ^ -495346118));
                // As with values[7], a substring in values[8] is replaced before PersianDigits
                // runs. For example, Count 9 with values[8] = "x" writes pair 8 here and nothing
                // in the Count > 9 row. Count 8 reaches neither place, because the == 9 test fails
                // before values[8] would be read.
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1298447309 ^ 1298189723) + StyledText(fontArray[3], PrintText.PersianDigits(labels[8])) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1478367928 ^ 1478366390) + PrintText.PersianDigits(values[8].Replace(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1116725527 - -1496918388) ^ 380206913), b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1617740007 >> 6 ^ -25288008))) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(1924736411 + 192651238) ^ 2117380223));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-(251911794)) ^ -251900212));
            }
            // Both conditions must hold: FactorConstDesc equals 2 and ConstDesc is non-empty.
            // ConstDesc has one substring replaced and then goes through PersianDigits. It is
            // inserted without a label and without StyledText.
            if (info.FactorConstDesc == 2 && info.ConstDesc != "")
            {
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-628374928 << 4 ^ -1464315456) + PrintText.PersianDigits(info.ConstDesc.Replace(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1422485660 ^ -1422483336), b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(676035919 ^ 676008715))) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1640171071 ^ 1640196397));
            }
            // The signature section is built only when FactorSign is 2. Any other value skips
            // straight to the fragment that precedes the contact section.
            if (info.FactorSign == 2)
            {
                // filepath keeps this default unless the picture setting below replaces it.
                string filepath = b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1777764845 - 1304262193) ^ 1213174446);
                // With FactorSignPic equal to 2, filepath is rebuilt around
                // ValdaLor.Code.Spec.CurrentDirectory, but only when path lacks the tested
                // substring. If path contains it, the default above stays even with the picture
                // setting on.
                if (info.FactorSignPic == 2 && !path.Contains(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(278259051 >> 5 ^ 8438367)))
                    filepath = b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(1833524713 + -909752536) ^ 923519125) + ValdaLor.Code.Spec.CurrentDirectory + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1902604894 ^ 975931920 ^ 1263048268);
                // A match on either substring selects the first layout family, where filepath
                // always follows SignList[0]. The else-if chain below forms the second family,
                // where filepath follows SignList[2] for SignCount 2 to 4. A SignCount outside 1
                // to 4 adds nothing in either family.
                if (path.Contains(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1084876351 + 1491012906) ^ 406065107)) || path.Contains(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(833245545 ^ 833320991)))
                {
                    // SignList is read only at even indexes 0, 2, 4 and 6. For SignCount n the
                    // highest index read is 2n - 2, so the list needs at least 2n - 1 entries. For
                    // example, SignCount 3 reads 0, 2 and 4 and needs five entries.
                    if (info.SignCount == 1)
                    {
                        // SignList entries are passed to StyledText directly, without the
                        // PersianDigits conversion applied to field values.
                        sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1968786951 << 4 ^ 1435539266) + StyledText(fontArray[3], info.SignList[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1617740007 >> 6 ^ -25288008) + filepath + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(246351621 + 1798038778) ^ 2044630001));
                    }
                    else if (info.SignCount == 2)
                    {
                        sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1343938525 - -834794908) ^ -509386099) + StyledText(fontArray[3], info.SignList[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(~-369722712 ^ 369748755) + filepath + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(~1241175827 ^ -1241427568) + StyledText(fontArray[3], info.SignList[2]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(809408131 ^ 809166813));
                    }
                    else if (info.SignCount == 3)
                    {
                        // With three or four signers the output is split over two Appends. The
                        // first holds entries 0 and 2 plus filepath, and the second holds entry 4,
                        // plus entry 6 when there are four.
                        sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-603683260 ^ -603917962) + StyledText(fontArray[3], info.SignList[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1312202563 ^ 1312223495) + filepath + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-196788432 ^ -197048756) + StyledText(fontArray[3], info.SignList[2]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(1116319166 + -1117240869) ^ -680249));
                        sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-439104882 ^ 224873055 ^ -391055389) + StyledText(fontArray[3], info.SignList[4]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1846885646 ^ 1846626216));
                    }
                    else if (info.SignCount == 4)
                    {
                        sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(28846723 ^ 29121969) + StyledText(fontArray[3], info.SignList[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1673923178 ^ -1673946158) + filepath + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-(-893583590)) ^ 893876634) + StyledText(fontArray[3], info.SignList[2]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2118019999 ^ 2117737153));
                        sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(472104834 ^ 472369328) + StyledText(fontArray[3], info.SignList[4]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1617740007 >> 6 ^ -25546568) + StyledText(fontArray[3], info.SignList[6]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1116725527 - -1496918388) ^ 380451075));
                    }
                }
                else if (info.SignCount == 1)
                {
                    // A single signer produces entry 0 followed by filepath in both families. The
                    // family only decides which fragment calls surround them.
                    sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1483244498 ^ -1483535588) + StyledText(fontArray[3], info.SignList[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(539119472 - 1375872535) ^ -836745443) + filepath + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(896685404 ^ 896937298));
                }
                else if (info.SignCount == 2)
                {
                    // Here filepath comes after entry 2, the last entry of the first group,
                    // instead of after entry 0 as in the matching first-family case.
                    sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-563963386 ^ -563679948) + StyledText(fontArray[3], info.SignList[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(278259051 >> 5 ^ 8442735) + StyledText(fontArray[3], info.SignList[2]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2110825339 ^ 2110836031) + filepath + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1945400473 - 1232229856) ^ 1117346453));
                }
                else if (info.SignCount == 3)
                {
                    sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-801627043 ^ -801352849) + StyledText(fontArray[3], info.SignList[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(727120475 ^ 726828575) + StyledText(fontArray[3], info.SignList[2]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2019452648 << 3 ^ -1024239356) + filepath + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(170623252 - 1866442020) ^ -1695828766));
                    sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-(1533298538)) ^ -1533030492) + StyledText(fontArray[3], info.SignList[4]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1446515098 ^ -1446800192));
                }
                else if (info.SignCount == 4)
                {
                    // Four signers: entries 0 and 2 with filepath after entry 2, then entries 4
                    // and 6 in a second Append that carries no filepath.
                    sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(789839634 ^ 733474353 ^ 77620753) + StyledText(fontArray[3], info.SignList[0]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(1924736411 + 192651238) ^ 2117122501) + StyledText(fontArray[3], info.SignList[2]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1960222291 ^ 1960243223) + filepath + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(324616899 ^ 324611537));
                    sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1266139850 << 2 ^ 769358874) + StyledText(fontArray[3], info.SignList[4]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(324616899 ^ 324877959) + StyledText(fontArray[3], info.SignList[6]) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-926705066 ^ -926422264));
                }
            }
            // Appended on every call, after the signature section whether or not that section was
            // built.
            sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-664144560 ^ -664167924));
            // The contact section is written when either setting equals 3; any other values leave
            // it out entirely. For example, Tel 3 with Address 1 yields a line holding only the
            // phone part and its separator.
            if (info.Tel == 3 || info.Address == 3)
            {
                // contactLine collects the phone and address parts in that order; each has its own font and
                // a trailing separator.
                string contactLine = "";
                if (info.Tel == 3)
                {
                    // The phone part uses fontArray[1], while the address part uses fontArray[2].
                    // The two parts can therefore differ in styling within the same line.
                    contactLine = contactLine + StyledText(fontArray[1], PrintText.PersianDigits(info.TelText)) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1776061723 ^ 1776083807);
                }
                if (info.Address == 3)
                {
                    // AddressText skips PersianDigits, while TelText goes through it.
                    contactLine = contactLine + StyledText(fontArray[2], info.AddressText) + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-439104882 ^ 224873055 ^ -390795627);
                }
                // contactLine is placed between fixed fragments. If only one setting is 3, it
                // holds just that part, still followed by its own separator.
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(~964511408 ^ -964504001));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(246351621 + 1798038778) ^ 2044632977) + contactLine + b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2079988783 >> 1 ^ 1040016361));
                sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1088726664 << 6 ^ 959040610));
            }
            // fontSize comes from the BuildDocumentHead call at the top, so the closing section matches the
            // header built from the same isA4 flag.
            sb.Append(PageHeadEnd(fontSize));
            // The last fragment follows PageHeadEnd, and the accumulated builder content is
            // returned as one string.
            sb.Append(b6FWYswpCaAakTY5OKY4.nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1945400473 - 1232229856) ^ 1117349731));
            return sb.ToString();
        }
    }

}
