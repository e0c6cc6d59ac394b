/*
 * Builds the style and header strings for reports. Each method reads the shared Utils.DisplayData
 * settings and joins fixed pieces from StringTable.Get with setting values such as colors, Line,
 * logo text and dates. Every method with out parameters also returns a new five-element Font array
 * taken from a fixed slice of DisplayData.Fonts, plus a companion string, so the caller gets fonts
 * and text chosen from the same settings. The A4/A5 flag and several numeric display flags decide
 * which pieces and slices are used. Nothing is kept between calls: each call rereads DisplayData
 * and starts a new StringBuilder.
 */
using System;
using System.Drawing;
using System.Text;
using ValdaLor.Code;
using EasyGameClub.Common;

namespace EasyGameClub.Report
{
    internal partial class ReportUtil
    {
        /// <summary>
        /// Fills pFon from Fonts[10] to Fonts[14], the same slice BuildFishHeader uses, so
        /// DisplayData.Fonts needs entries up to index 14. pHeadMasterMrg is a single fixed table
        /// entry with no settings mixed in, and the returned text has no logo.
        /// </summary>
        public static string BuildHeadMasterStyle(out Font[] pFon, out string pHeadMasterMrg)
        {
            DisplayInfo displayData = Utils.DisplayData;
            // A new array is made on every call, so changing one returned array cannot change the
            // fonts handed to another report.
            pFon = new Font[5];
            pFon[0] = displayData.Fonts[10];
            pFon[1] = displayData.Fonts[11];
            pFon[2] = displayData.Fonts[12];
            pFon[3] = displayData.Fonts[13];
            pFon[4] = displayData.Fonts[14];
            // C# requires every out parameter to be assigned before the method returns, so both
            // outs are set before the text is built.
            pHeadMasterMrg = StringTable.Get(-(-893583590) ^ 893586508);
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(StringTable.Get(1551823366 ^ 1551799782));
            stringBuilder.Append(StringTable.Get(1068154621 ^ 1068160613));
            // displayData.Line is the only setting spliced in here. Every other append in this
            // method is constant, so the same settings always give the same result.
            stringBuilder.Append(StringTable.Get((170623252 - 1866442020) ^ -1695564640) + displayData.Line + StringTable.Get(896685404 ^ 896679328));
            stringBuilder.Append(StringTable.Get(-196788432 ^ -196785540));
            stringBuilder.Append(StringTable.Get(-2032666033 ^ -2032693301));
            stringBuilder.Append(StringTable.Get(-884263251 ^ -884259987));
            stringBuilder.Append(StringTable.Get(1266139850 << 2 ^ 769621712));
            stringBuilder.Append(StringTable.Get(1764929193 ^ -1018173631 ^ -1434632228));
            stringBuilder.Append(StringTable.Get(1068154621 ^ 1068157109));
            stringBuilder.Append(StringTable.Get(1367325728 ^ 1367332590));
            stringBuilder.Append(StringTable.Get(-1745792911 ^ -1745798313));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Builds a report header for A4 when pA4 is true and A5 when it is false. The A4 values
        /// are set first and then replaced as a group for A5, so fonts, str, pBackMaster, logo size
        /// and txt always match one paper size.
        /// </summary>
        public static string BuildReportHeader(bool pA4, out Font[] pFon, out string pBackMaster)
        {
            DisplayInfo displayData = Utils.DisplayData;
            pFon = new Font[5];
            // A4 uses Fonts[0] to Fonts[4]. The A5 branch below moves each index up by five, so
            // pFon[2], for example, becomes Fonts[7].
            pFon[0] = displayData.Fonts[0];
            pFon[1] = displayData.Fonts[1];
            pFon[2] = displayData.Fonts[2];
            pFon[3] = displayData.Fonts[3];
            pFon[4] = displayData.Fonts[4];
            string str = StringTable.Get(-978743483 ^ -978746485);
            pBackMaster = StringTable.Get(-1286157066 ^ -1286160292);
            string logoSizeA = displayData.LogoSizeA4;
            string txt = StringTable.Get(-16264893 ^ 1267766192 ^ -1265162909);
            // Report A5
            if (!pA4)
            {
                pFon[0] = displayData.Fonts[5];
                pFon[1] = displayData.Fonts[6];
                pFon[2] = displayData.Fonts[7];
                pFon[3] = displayData.Fonts[8];
                pFon[4] = displayData.Fonts[9];
                str = StringTable.Get((1411243040 - 1910524322) ^ -499278178);
                pBackMaster = StringTable.Get(-1195637441 ^ -1195636239);
                logoSizeA = displayData.LogoSizeA5;
                txt = StringTable.Get((-20407689 + 1776991443) ^ 1756566056);
            }
            // This call must stay after the A5 branch. GetLogoHtml receives the final pFon and
            // logo size, so calling it earlier would give an A5 report the A4 fonts and logo size.
            string strLogo = ReportUtil.GetLogoHtml(pFon, logoSizeA);
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(StringTable.Get(-884263251 ^ -884256435));
            stringBuilder.Append(StringTable.Get(2118019999 ^ 2117993223));
            // The even and odd back colors, Line, and later the header and title colors are
            // inserted between fixed pieces exactly as stored in DisplayData, with no checking
            // here.
            stringBuilder.Append(StringTable.Get((-1511212709 + -172713384) ^ -1683932385) + displayData.BackColorEven + StringTable.Get((1924736411 + 192651238) ^ 2117381501));
            stringBuilder.Append(StringTable.Get((-505070571 - -735520537) ^ 230427176) + displayData.BackColorOdd + StringTable.Get((329637548 + 1356135001) ^ 1685762553));
            stringBuilder.Append(StringTable.Get((1924736411 + 192651238) ^ 2117381333) + displayData.Line + StringTable.Get(~1017649611 ^ -1017671992));
            stringBuilder.Append(StringTable.Get(1960222291 ^ 1959984523));
            stringBuilder.Append(StringTable.Get(1068154621 ^ 1068423899));
            stringBuilder.Append(StringTable.Get(-1890540000 ^ -1890270636));
            stringBuilder.Append(StringTable.Get(~-2056466141 ^ 2056477584));
            stringBuilder.Append(StringTable.Get(1846885646 ^ 1846892292) + displayData.BackColorHeader + StringTable.Get((-1954024240 << 4) ^ -1199626394));
            stringBuilder.Append(StringTable.Get((170623252 - 1866442020) ^ -1695564126) + displayData.BackColorHeader + StringTable.Get(741920377 ^ 741909535));
            stringBuilder.Append(StringTable.Get(1298447309 ^ 1298452927) + displayData.BackColorTitle + StringTable.Get(-1446515098 ^ -1446542336));
            stringBuilder.Append(StringTable.Get(-884263251 ^ -883993849) + displayData.BackColorTitle + StringTable.Get(~1241175827 ^ -1241169270));
            stringBuilder.Append(StringTable.Get(1068154621 ^ 1068157109));
            stringBuilder.Append(StringTable.Get((998960995 - 1879572287) ^ -880372230) + displayData.BackColorHeader + StringTable.Get(-(251911794) ^ -251900952));
            stringBuilder.Append(StringTable.Get(741920377 ^ 742172779) + displayData.BackColorTitle + StringTable.Get(-1686694153 ^ -1686668143));
            stringBuilder.Append(StringTable.Get(~-5408053 ^ 5694302) + displayData.BackColorOdd + StringTable.Get(-1390685122 ^ -1390690728));
            stringBuilder.Append(StringTable.Get(-2129179894 ^ -2129190460));
            // The date color starts as one fixed entry. Only a PrintDateColor of 1 selects the
            // other entry; any other value, including 0, keeps the default.
            string dateColor = StringTable.Get(1713724204 ^ 1713713614);
            if (displayData.PrintDateColor == 1)
            {
                dateColor = StringTable.Get((1833524713 + -909752536) ^ 923782677);
            }
            stringBuilder.Append(StringTable.Get(324616899 ^ 324610533));
            stringBuilder.Append(StringTable.Get((-1084876351 + 1491012906) ^ 406146375));
            // txt and str, both chosen by paper size, are inserted here and again two appends
            // below, along with Spec.SoftwareNameFaReport. Both places therefore change together
            // when the size changes.
            stringBuilder.Append(StringTable.Get((329637548 + 1356135001) ^ 1685763421) + txt + StringTable.Get(-1890540000 ^ -1890530734) + str + StringTable.Get(~1241175827 ^ -1241168426) + Spec.SoftwareNameFaReport + StringTable.Get(-837685018 ^ -837706368));
            stringBuilder.Append(StringTable.Get(483595195 ^ 483622437) + strLogo + StringTable.Get((318885130 + 1525516381) ^ 1844394137));
            stringBuilder.Append(StringTable.Get(unchecked(-1945400473 - 1232229856) ^ 1117346271) + txt + StringTable.Get(-1602679626 ^ -1602658108) + str + StringTable.Get(-563963386 ^ -563940342) + dateColor + StringTable.Get(-44082304 ^ -44092008));
            // Only a PrintDate of 2 adds the date and time. Any other value leaves out just this
            // piece, and the appends after the block still run.
            if (displayData.PrintDate == 2)
            {
                // Today's date is converted with ToShamsiDate, and the current time is formatted
                // with a format string from the table. Both are passed through ToPersianDigits
                // before being inserted, with one fixed piece between them.
                stringBuilder.Append(StringTable.Get(1334569360 ^ 1334544304) + PersianFormat.ToPersianDigits(PersianFormat.ToShamsiDate(DateTime.Today)) + StringTable.Get((998960995 - 1879572287) ^ -880632224) + PersianFormat.ToPersianDigits(DateTime.Now.ToString(StringTable.Get(-1422485660 ^ -1422460624))));
            }
            stringBuilder.Append(StringTable.Get(-1360918587 ^ -1360893381));
            stringBuilder.Append(StringTable.Get(~1017649611 ^ -1017673642));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Uses the same layout as BuildReportHeader with three differences: it adds a gridFa piece
        /// that depends on paper size, takes its logo from GetFactorLogoHtml, and inserts the
        /// caller's factor numbers and day/time instead of today's date. pHFactor, pVFactor,
        /// pShowDayFa and pShowDaytime are read only when their display flag is 2.
        /// </summary>
        public static string BuildFactorHeader(bool pA4, out Font[] pFon, out string pBackMaster, string pHFactor, string pVFactor, string pShowDayFa, string pShowDaytime)
        {
            DisplayInfo displayData = Utils.DisplayData;
            pFon = new Font[5];
            pFon[0] = displayData.Fonts[0];
            pFon[1] = displayData.Fonts[1];
            pFon[2] = displayData.Fonts[2];
            pFon[3] = displayData.Fonts[3];
            pFon[4] = displayData.Fonts[4];
            string str = StringTable.Get(-972290209 ^ -972289135);
            pBackMaster = StringTable.Get((-1084876351 + 1491012906) ^ 406137409);
            string gridFa = StringTable.Get((1141668121 - 1168656274) ^ -26970241);
            string logoSizeA = displayData.LogoSizeA4;
            string txt = StringTable.Get((1833524713 + -909752536) ^ 923779713);
            // The A5 branch here replaces six values, one more than in BuildReportHeader, because
            // gridFa also depends on paper size.
            if (!pA4)
            {
                pFon[0] = displayData.Fonts[5];
                pFon[1] = displayData.Fonts[6];
                pFon[2] = displayData.Fonts[7];
                pFon[3] = displayData.Fonts[8];
                pFon[4] = displayData.Fonts[9];
                str = StringTable.Get(-801627043 ^ -801625923);
                pBackMaster = StringTable.Get(727120475 ^ 727119509);
                gridFa = StringTable.Get((-629806604 - -95836962) ^ -533968470);
                logoSizeA = displayData.LogoSizeA5;
                txt = StringTable.Get(-44082304 ^ -44097822);
            }
            // Called after the size branch for the same reason as in BuildReportHeader: the logo
            // must use the final fonts and logo size.
            string strLogo = ReportUtil.GetFactorLogoHtml(pFon, logoSizeA);
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(StringTable.Get(1068154621 ^ 1068161309));
            stringBuilder.Append(StringTable.Get(~-88001702 ^ 87991357));
            stringBuilder.Append(StringTable.Get(2079988783 >> 1 ^ 1040017083) + displayData.BackColorEven + StringTable.Get(1776061723 ^ 1776084455));
            stringBuilder.Append(StringTable.Get(unchecked(-1945400473 - 1232229856) ^ 1117346945) + displayData.BackColorOdd + StringTable.Get(-1673923178 ^ -1673945750));
            stringBuilder.Append(StringTable.Get(-(-760453557) ^ 760475873) + displayData.Line + StringTable.Get(unchecked(-1945400473 - 1232229856) ^ 1117347195));
            stringBuilder.Append(StringTable.Get(1555876309 ^ 1555606029));
            stringBuilder.Append(StringTable.Get(-(-760453557) ^ 760741267));
            stringBuilder.Append(StringTable.Get(727120475 ^ 726834735));
            stringBuilder.Append(StringTable.Get(-(-95136960) ^ 95148428));
            stringBuilder.Append(StringTable.Get(809408131 ^ 809434249) + displayData.BackColorHeader + StringTable.Get(-603683260 ^ -603657182));
            stringBuilder.Append(StringTable.Get((-505070571 - -735520537) ^ 230164092) + displayData.BackColorHeader + StringTable.Get(-801627043 ^ -801616325));
            stringBuilder.Append(StringTable.Get(1312202563 ^ 1312224561) + displayData.BackColorTitle + StringTable.Get((-1177381401 << 4) ^ -1658244074));
            stringBuilder.Append(StringTable.Get(1068154621 ^ 1068424023) + displayData.BackColorTitle + StringTable.Get(1764929193 ^ -1018173631 ^ -1434639474));
            stringBuilder.Append(StringTable.Get(-(1814844592) ^ -1814831848));
            stringBuilder.Append(StringTable.Get(unchecked(2004618847 - -1821784108) ^ -468311211) + displayData.BackColorHeader + StringTable.Get((318885130 + 1525516381) ^ 1844395777));
            stringBuilder.Append(StringTable.Get(1125272165 ^ 1125526647) + displayData.BackColorTitle + StringTable.Get((858685871 << 6) ^ -878706266));
            stringBuilder.Append(StringTable.Get(-1602679626 ^ -1602393380) + displayData.BackColorOdd + StringTable.Get(-(-1116724118) ^ 1116713456));
            stringBuilder.Append(StringTable.Get(-(1814844592) ^ -1814838882));
            stringBuilder.Append(StringTable.Get((-1142722206 - -643700265) ^ -498996051));
            stringBuilder.Append(StringTable.Get(1478367928 ^ 1478390036));
            stringBuilder.Append(StringTable.Get(-837685018 ^ -837706562) + txt + StringTable.Get(unchecked(1012441859 - -1501606377) ^ -1780926306) + str + StringTable.Get((1833524713 + -909752536) ^ 923781163) + Spec.SoftwareNameFaReport + StringTable.Get(1125272165 ^ 1125263107));
            stringBuilder.Append(StringTable.Get(877161189 ^ 877135739) + strLogo + StringTable.Get(896685404 ^ 896678050));
            // txt and gridFa open the block where the optional factor number and date are written.
            // The closing appends after the two flag checks run whatever the flags are.
            stringBuilder.Append(StringTable.Get(~-5408053 ^ 5433708) + txt + StringTable.Get(-(765455710) ^ -765428016) + gridFa + StringTable.Get(1478367928 ^ 1478386594));
            // When FactorNumber is 2, pHFactor and pVFactor are converted to Persian digits, with
            // one fixed piece between them and another after them. For example, "12" and "3" each
            // appear in Persian digits joined by those pieces.
            if (displayData.FactorNumber == 2)
            {
                stringBuilder.Append(PersianFormat.ToPersianDigits(pHFactor) + StringTable.Get(760878517 >> 5 ^ 24033317) + PersianFormat.ToPersianDigits(pVFactor) + StringTable.Get(-1522797131 ^ -1522820111));
            }
            // When FactorDate is 2, the day and time are appended with a fixed piece between them,
            // also in Persian digits. The two flags are checked separately, so either block, both
            // or neither may appear.
            if (displayData.FactorDate == 2)
            {
                stringBuilder.Append(PersianFormat.ToPersianDigits(pShowDayFa) + StringTable.Get(727120475 ^ 726831827) + PersianFormat.ToPersianDigits(pShowDaytime));
            }
            stringBuilder.Append(StringTable.Get((-72929622 << 4) ^ -1166899362));
            stringBuilder.Append(StringTable.Get(1298447309 ^ 1298453935));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns an empty string when AppSettings.Current.HideReportPicture is set, so a caller
        /// can append the result without checking the setting. Otherwise pPicName,
        /// Spec.CurrentDirectory and Spec.SoftwareNameFa are each placed between fixed pieces,
        /// followed by constant appends.
        /// </summary>
        public static string BuildPictureHtml(string pPicName)
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (!AppSettings.Current.HideReportPicture)
            {
                stringBuilder.Append(StringTable.Get(1764929193 ^ -1018173631 ^ -1434902152) + pPicName + StringTable.Get(1478367928 ^ 1478128538));
                stringBuilder.Append(StringTable.Get(-2032666033 ^ -2032954597));
                stringBuilder.Append(StringTable.Get(-1390685122 ^ -1390428776) + Spec.CurrentDirectory + StringTable.Get(-972290209 ^ -972526251));
                stringBuilder.Append(StringTable.Get(1640171071 ^ 1640459277) + Spec.SoftwareNameFa + StringTable.Get(-1446515098 ^ -1446804270));
                stringBuilder.Append(StringTable.Get(-1360918587 ^ -1360893817));
                stringBuilder.Append(StringTable.Get(-196788432 ^ -197044636));
                stringBuilder.Append(StringTable.Get(-1390685122 ^ -1390428456));
                stringBuilder.Append(StringTable.Get((170623252 - 1866442020) ^ -1695828814));
                stringBuilder.Append(StringTable.Get((-1446027416 + -648261983) ^ -2094284459));
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Uses the same Fonts[10] to Fonts[14] slice as BuildHeadMasterStyle but adds a logo sized
        /// by LogoSizeFish. There is no A4/A5 choice, so the fonts and logo size never vary with
        /// paper size.
        /// </summary>
        public static string BuildFishHeader(out Font[] pFon, out string pMasterMrg)
        {
            DisplayInfo displayData = Utils.DisplayData;
            pFon = new Font[5];
            pFon[0] = displayData.Fonts[10];
            pFon[1] = displayData.Fonts[11];
            pFon[2] = displayData.Fonts[12];
            pFon[3] = displayData.Fonts[13];
            pFon[4] = displayData.Fonts[14];
            pMasterMrg = StringTable.Get((246351621 + 1798038778) ^ 2044389205);
            string logo = displayData.LogoSizeFish;
            // pFon is filled before this call so that the logo is built with the same fonts the
            // caller receives.
            string strLogo = ReportUtil.GetLogoHtml(pFon, logo);
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(StringTable.Get(unchecked(1012441859 - -1501606377) ^ -1780927732));
            stringBuilder.Append(StringTable.Get(1551823366 ^ 1551800990));
            stringBuilder.Append(StringTable.Get((-1511212709 + -172713384) ^ -1683937341) + displayData.Line + StringTable.Get(1298447309 ^ 1298453297));
            stringBuilder.Append(StringTable.Get(-2032666033 ^ -2032693501));
            stringBuilder.Append(StringTable.Get(-1890540000 ^ -1890528348));
            stringBuilder.Append(StringTable.Get((-1587358316 - -1108946231) ^ -478382325));
            stringBuilder.Append(StringTable.Get(-743163237 ^ -743157917));
            stringBuilder.Append(StringTable.Get(-1602679626 ^ -1602651518));
            stringBuilder.Append(StringTable.Get((318885130 + 1525516381) ^ 1844388655));
            stringBuilder.Append(StringTable.Get(-1686694153 ^ -1686668231));
            stringBuilder.Append(StringTable.Get(-321617390 ^ -321590988));
            stringBuilder.Append(StringTable.Get(1902604894 ^ 975931920 ^ 1263310654));
            // The logo text sits between two fixed pieces, and one last constant append follows
            // before the result is returned.
            stringBuilder.Append(StringTable.Get((2019452648 << 3) ^ -1024238882) + strLogo + StringTable.Get(-495324912 ^ -495346450));
            stringBuilder.Append(StringTable.Get((-72929622 << 4) ^ -1166900030));
            return stringBuilder.ToString();
        }
    }
}
