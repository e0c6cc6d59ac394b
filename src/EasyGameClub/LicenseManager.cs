/*
 * Checks a product license stored in an OLE DB database against this machine and the system clock.
 * The stored license and the stored last-check day are Base64 strings produced by Encrypt and read
 * back by Decrypt, both using a password-derived AES key. A decoded license holds an activation
 * code, a day count counted from 1 January 2015, and a system code. GetSystemCode rebuilds the
 * system code from a WMI hardware id through MapDigits and ToBase, so the two can be compared.
 * CheckLicense loads the stored values, runs Validate, and handles each resulting status; on
 * success it writes the last-check day back so that a clock set backwards is caught on the next
 * run.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.IO;
using System.Text.RegularExpressions;
using System.Management;
using ValdaLor.Controls;
using ValdaLor.EasyLock;
using XvgmDmGOA2k2vLxX9KF;
using sKPPN43GCPAEMdRnBvj;
using b6FWYswpCaAakTY5OKY4;
using Int128 = System.Numerics.BigInteger;

namespace EasyGameClub
{
    /// <summary>
    /// Instance state is filled by CheckLicense and Validate and read by callers afterwards; the
    /// static members (SystemCode, Salt, DigitTable and the crypto helpers) are shared by every
    /// instance.
    /// </summary>
    class LicenseManager
    {
        /// <summary>
        /// Set by Validate to 1 January 2015 plus the licensed day count. CheckLicense first resets
        /// it to DateTime.Now, so a failed validation leaves that value in place.
        /// </summary>
        public DateTime ExpiryDate;
        /// <summary>
        /// Only the lifelong branch of Validate assigns this field, and it only ever sets it to
        /// true; nothing in this class clears it.
        /// </summary>
        public bool IsLifelong;
        /// <summary>
        /// Days from 1 January 2015 at the last successful check. CheckLicense loads it from the
        /// database before calling Validate, and Validate refuses any run whose elapsed day count
        /// is lower.
        /// </summary>
        public int LastCheckDay;

        /// <summary>
        /// Holds the activation code read by CheckLicense. It stays empty if the database read
        /// fails before that column is reached.
        /// </summary>
        public string ActivationCode = "";

        /// <summary>
        /// Used by Validate with licenseKey and by VerifyLicense with its key argument.
        /// </summary>
        private static string DecryptLicense(string text, string key)
        {
            try
            {
                return Decrypt(text, key);
            }
            catch
            {
                // Any failure from Decrypt becomes a plain Exception with one fixed message. This
                // covers a bad Base64 string, a wrong password, and a padding error alike, so
                // callers cannot tell these cases apart.
                throw new Exception(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-16264893 ^ 1267766192 ^ -1265221073));
            }
        }

        /// <summary>
        /// Splits value into base-100 pairs, lowest pair first, and looks each pair up in
        /// DigitTable. The output therefore lists the pairs in reverse order. Exactly 20 pairs are
        /// read, so any part of value above 40 decimal digits is dropped, and a short value is
        /// filled out with zero pairs.
        /// </summary>
        private static string MapDigits(Int128 value)
        {
            string t = "";
            for (int i = 0; i < 20; i++)
            {
                // h is the current lowest two decimal digits. The leading "0" added in
                // GetSystemCode keeps value non-negative, so h falls in 0..99.
                long h = (long)(value % 100);
                value /= 100;
                // Pairs 0..9 use a second block of the table at 100..109, except in the last
                // iteration. Example: value 1234 gives DigitTable[34], then DigitTable[12], then
                // DigitTable[100] for i = 2 to 18, then DigitTable[0] for i = 19.
                if (h < 10 && i < 19)
                    t += DigitTable[100 + h];
                else
                    t += DigitTable[h];
            }
            // GetSystemCode parses this result as a decimal integer, so every table entry that can
            // be chosen here must be made of digits, or that parse throws.
            return t;
        }

        /// <summary>
        /// Indexed by MapDigits at 0..99 and at 100..109. Reordering or shortening it changes every
        /// system code, so existing licenses would stop matching.
        /// </summary>
        private static string[] DigitTable = unchecked(new string[] {nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(809408131 ^ 809409567), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(724814784 ^ 724812284), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1899370395 ^ -1899371369), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(329637548 + 1356135001 ^ 1685771241), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-801627043 ^ -801624423), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-72929622 << 4 ^ -1166875108), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(278259051 >> 5 ^ 8692683), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1141668121 - 1168656274 ^ -26986271), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1367325728 ^ 1367322862), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(539119472 - 1375872535 ^ -836753933), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(877161189 ^ 877145117), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1551823366 ^ 1551808334), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-321617390 ^ -321549864), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1142722206 - -643700265 ^ -499086247), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(~964511408 ^ -964447595), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2012846928 ^ 2012778674), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(676035919 ^ 675968677), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1890540000 ^ -1890472494), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(28846723 ^ 28909945), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1136009666 >> 1 ^ -567942371), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(676035919 ^ 675967301), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-884263251 ^ -884327745), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1266139850 << 2 ^ 769525554), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1764215962 ^ 1764147384), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1817726195 ^ -1817788633), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2110825339 ^ 2110893897), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(966657945 >> 2 ^ 241602012), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1125272165 ^ 1125336615), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-603683260 ^ -603616754), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-(-708770069) ^ 708834631), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1817726195 ^ -1817709181), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1411243040 - 1910524322 ^ -499343836), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-72929622 << 4 ^ -1166809406), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1068154621 ^ 1068136119), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1160859680 >> 6 ^ -18204971), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-439104882 ^ 224873055 ^ -390755165), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-664144560 ^ -664209110), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1116319166 + -1117240869 ^ -990437), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(5408052 ^ 5474750), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-972290209 ^ -972223539), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1136009666 >> 1 ^ -567942267), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-285884907 ^ -285953353), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-972290209 ^ -972223499), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1968786951 << 4 ^ 1435888834), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1960222291 ^ 1960284905), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1533298538 ^ -1533365164), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(~-2056466141 ^ 2056397334), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-321617390 ^ -321548608), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1452095246 ^ -1452030936), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1617740007 >> 6 ^ -25214946), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1583689150 >> 5 ^ -49423752), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-2129179894 ^ -2129246216), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(539119472 - 1375872535 ^ -836688477), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-801627043 ^ -801560225), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-(-95136960) ^ 95068618), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1587358316 - -1108946231 ^ -478395385), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1201266874 >> 1 ^ 600702287), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-495324912 ^ -495387638), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1713724204 ^ 1713657358), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1003899486 ^ -1003964280), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1084876351 + 1491012906 ^ 406072281), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1602679626 ^ -1602748020), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1533298538 ^ -1533364780), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-795068740 ^ 692456098 ^ -103075500), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1446515098 ^ -1446583500), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1640171071 ^ 1640106853), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-20407689 + 1776991443 ^ 1756518952), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(966657945 >> 2 ^ 241601676), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1945400473 - 1232229856 ^ 1117272309), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1142722206 - -643700265 ^ -499086607), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1478367928 ^ 1478384654), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1833524713 + -909752536 ^ 923707539), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-513295350 ^ -513279256), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-44082304 ^ -44149238), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1211929235 - -785284074 ^ 1997145071), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(~1017649611 ^ -1017713746), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(676035919 ^ 675967213), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1764215962 ^ 1764147504), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(676035919 ^ 675967229), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(483595195 ^ 483532289), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1535677554 ^ 891012660 ^ -1855086472), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1533298538 ^ -1533364900), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(727120475 ^ 727185289), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(760878517 >> 5 ^ 23846263), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-926705066 ^ -926771276), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(170623252 - 1866442020 ^ -1695885798), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-(-708770069) ^ 708834535), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-972290209 ^ -972223835), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-966566310 ^ -966635432), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(760878517 >> 5 ^ 23846567), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(998960995 - 1879572287 ^ -880542154), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(789839634 ^ 733474353 ^ 77930297), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1890540000 ^ -1890473982), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1686694153 ^ -1686759203), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-251911794 ^ -251842628), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1945400473 - 1232229856 ^ 1117273021), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(170623252 - 1866442020 ^ -1695885902), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1654077508 ^ -1654011402), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-251911794 ^ -251842596), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1899370395 ^ -1899436481), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1583364810 ^ 1583428776), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1195637441 ^ -1195570347), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-801627043 ^ -801560017), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(391164932 ^ 391232126), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-926705066 ^ -926772012), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1583364810 ^ 1583428672), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-(-708770069) ^ 708835207), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1142722206 - -643700265 ^ -499006767), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-801627043 ^ -801559865), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(28846723 ^ 28847449) });


        /// <summary>
        /// Writes value in the given radix, using the digit alphabet from the fixed string, most
        /// significant digit first. The largest radix allowed is that alphabet's length.
        /// GetSystemCode calls this with radix 37.
        /// </summary>
        public static string ToBase(Int128 value, int radix)
        {
            // The same alphabet string is also used for the upper bound and in the error text. If
            // that string changes, the allowed radix range changes with it.
            if (radix < 2 || radix > nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(~-369722712 ^ 369657261).Length)
            {
                throw new ArgumentException(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1116725527 - -1496918388 ^ 380127509) + nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1511212709 + -172713384 ^ -1683991735).Length.ToString());
            }
            // Zero would leave the loop below without producing any digit, so it gets a fixed
            // result here.
            if (value == 0)
            {
                return nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-(-95136959) ^ 95135142);
            }
            // Digits are written from the right end of the 64-character buffer toward the left, so
            // the finished number is read from index + 1 to the end.
            int index = 63;
            Int128 current = value;
            if (current < 0)
            {
                // The loop works on the magnitude; the sign is added back afterwards as a prefix,
                // using the original value.
                current *= -1;
            }
            char[] buffer = new char[64];
            while (current != 0)
            {
                // Example: for value 75 and radix 37, the first digit is 75 % 37 = 1 and current
                // becomes 2. The next digit is 2 and current becomes 0, so the output is
                // alphabet[2] followed by alphabet[1].
                int digit = (int)(current % radix);
                buffer[index--] = nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1890540000 ^ -1890474278)[digit];
                current /= radix;
            }
            // index has moved one position past the last digit written, so the text starts at
            // index + 1 and is 64 - index - 1 characters long.
            string result = new string(buffer, index + 1, 64 - index - 1);
            if (value < 0)
            {
                result = nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(139800666 << 6 ^ 357373704) + result;
            }
            return result;
        }



        /// <summary>
        /// Turns the hardware id into the system code that Validate compares with characters 12
        /// onward of a decoded license: hex, then integer, then MapDigits, then decimal integer,
        /// then base 37. The result is also cached in the static SystemCode field.
        /// </summary>
        public static string GetSystemCode()
        {
            // This throws if the hardware id, after the Replace, is not valid hex. The fixed
            // fallback from GetHardwareId must therefore also parse as hex.
            // The leading "0" keeps the value positive: BigInteger, unlike Int128, reads hex with a high first digit as negative.
            string code = ToBase(Int128.Parse(MapDigits(Int128.Parse("0" + GetHardwareId().Replace(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-20407689 + 1776991443 ^ 1756518082), ""), System.Globalization.NumberStyles.HexNumber))), 37);
            // Pads the code with a fixed string until it is at least 25 characters long. Validate
            // requires decoded.Substring(12) to equal this code, and a 37-character license leaves
            // exactly 25 characters from index 12 onward.
            while (code.Length < 25)
            {
                code += nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1390685122 ^ -1390750288);
            }
            // This field is overwritten each time the method runs, so it only reflects the most
            // recent call.
            SystemCode = code;
            return code;
        }

        /// <summary>
        /// Builds a text made of three WMI properties joined by two fixed separators. If the query
        /// returns several objects, the values from the last one win. Each property is read inside
        /// its own try block, so a missing property leaves that part empty instead of ending the
        /// method.
        /// </summary>
        public static string GetSystemInfo()
        {
            string __BIOSSerialNumberCommandResult = "";
            string __systemManufacturerCommandResult = "";
            string __systemNameCommandResult = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1478367928 ^ 1478433580));
            foreach (ManagementObject wmi_HD in searcher.Get())
            {
                try
                {
                    __BIOSSerialNumberCommandResult = wmi_HD[nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(329637548 + 1356135001 ^ 1685838043)].ToString();
                }
                catch
                {
                }

                try
                {
                    __systemManufacturerCommandResult = wmi_HD[nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(833245545 ^ 833310873)].ToString();
                }
                catch
                {
                }

                try
                {
                    __systemNameCommandResult = wmi_HD[nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1686694153 ^ -1686760217)].ToString();
                }
                catch
                {
                }
            }
            // The registry is consulted only when WMI gave no value or only whitespace for the
            // first property.
            if (string.IsNullOrEmpty(__BIOSSerialNumberCommandResult) || string.IsNullOrEmpty(__BIOSSerialNumberCommandResult.Trim()))
            {
                try
                {
                    Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1764929193 ^ -1018173631 ^ -1434694710));
                    // OpenSubKey returns null when the key is missing, so this check skips the
                    // read instead of throwing.
                    if (key != null)
                        __BIOSSerialNumberCommandResult = (string)key.GetValue(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(246351621 + 1798038778 ^ 2044455297));
                }
                catch
                {
                }
            }

            // Six fixed substrings are removed in turn, each followed by Trim. Because the
            // removals run in sequence, one removal can expose text that a later one then strips.
            __BIOSSerialNumberCommandResult = __BIOSSerialNumberCommandResult.Replace(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(998960995 - 1879572287 ^ -880545092), "").Trim();
            __BIOSSerialNumberCommandResult = __BIOSSerialNumberCommandResult.Replace(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1116319166 + -1117240869 ^ -987821), "").Trim();
            __BIOSSerialNumberCommandResult = __BIOSSerialNumberCommandResult.Replace(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1452095246 ^ -1452029440), "").Trim();
            __BIOSSerialNumberCommandResult = __BIOSSerialNumberCommandResult.Replace(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-505070571 - -735520537 ^ 230515126), "").Trim();
            __BIOSSerialNumberCommandResult = __BIOSSerialNumberCommandResult.Replace(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1924736411 + 192651238 ^ 2117453465), "").Trim();
            __BIOSSerialNumberCommandResult = __BIOSSerialNumberCommandResult.Replace(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(~1241175827 ^ -1241240638), "").Trim();

            // Only the first part is cleaned; the other two properties are joined exactly as WMI
            // returned them.
            return (__BIOSSerialNumberCommandResult + nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1846885646 ^ 1846932818) + __systemManufacturerCommandResult + nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-513295350 ^ -513313706) + __systemNameCommandResult);
        }
        /// <summary>
        /// Returns one property from the first object of a WMI query. If the query yields nothing
        /// or throws, it returns a fixed value instead. GetSystemCode parses whatever comes back as
        /// hex, after the Replace, so that fallback has to parse too.
        /// </summary>
        private static string GetHardwareId()
        {
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1602679626 ^ -1602744330));
                foreach (ManagementObject wmi_HD in searcher.Get())
                    return wmi_HD[nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(~1017649611 ^ -1017715294)].ToString();
            }
            catch
            {
            }
            return nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1924736411 + 192651238 ^ 2117453347);
        }

        /// <summary>
        /// Encrypt and Decrypt both use this salt together with the password. Changing it makes
        /// every stored license and last-check value impossible to decrypt.
        /// </summary>
        private static byte[] Salt = Encoding.ASCII.GetBytes(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(966657945 >> 2 ^ 241602372));

        public static string SystemCode = "";

        /// <summary>
        /// Derives a 32-byte key and then a 16-byte IV from one PBKDF2 stream (Rfc2898DeriveBytes
        /// with its library defaults), so the same password always gives the same key and IV. As a
        /// result, equal plaintexts produce equal Base64 output.
        /// </summary>
        public static string Encrypt(string plainText, string password)
        {
            // An empty or null plaintext is rejected here, so a value such as
            // LastCheckDay.ToString() must never be empty.
            if (string.IsNullOrEmpty(plainText))
                throw new ArgumentNullException(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1266139850 << 2 ^ 769525958));
            if (string.IsNullOrEmpty(password))
                throw new ArgumentNullException(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-305089435 ^ -305024927));
            string result = null;
            RijndaelManaged aes = null;
            try
            {
                Rfc2898DeriveBytes keyDerivation = new Rfc2898DeriveBytes(password, Salt);
                aes = new RijndaelManaged { KeySize = 256 };
                // The key must be drawn before the IV. Decrypt draws them in the same order from
                // the same stream, and swapping either side would yield different bytes.
                aes.Key = keyDerivation.GetBytes(aes.KeySize / 8);
                aes.IV = keyDerivation.GetBytes(aes.BlockSize / 8);
                ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                    {
                        // The writer is disposed first, which flushes it and writes the final
                        // padded block through the CryptoStream. The memory stream is read only
                        // after both are closed, so the output is complete.
                        using (StreamWriter streamWriter = new StreamWriter(cryptoStream))
                        {
                            streamWriter.Write(plainText);
                        }
                    }
                    result = Convert.ToBase64String(memoryStream.ToArray());
                }
            }
            finally
            {
                if (aes != null)
                {
                    // Clear releases the algorithm's resources, including its key material, even
                    // if encryption threw.
                    aes.Clear();
                }
            }
            return result;
        }

        /// <summary>
        /// This is the exact inverse of Encrypt, using the same salt, the same order of key and IV
        /// derivation, and a 256-bit key. A wrong password or damaged data usually fails with a
        /// padding error while reading, and the exception passes to the caller.
        /// </summary>
        public static string Decrypt(string cipherText, string password)
        {
            if (string.IsNullOrEmpty(cipherText))
                throw new ArgumentNullException(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1764929193 ^ -1018173631 ^ -1434694200));
            if (string.IsNullOrEmpty(password))
                throw new ArgumentNullException(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2012846928 ^ 2012782420));
            RijndaelManaged aes = null;
            string result = null;
            try
            {
                Rfc2898DeriveBytes keyDerivation = new Rfc2898DeriveBytes(password, Salt);
                aes = new RijndaelManaged { KeySize = 256 };
                aes.Key = keyDerivation.GetBytes(aes.KeySize / 8);
                aes.IV = keyDerivation.GetBytes(aes.BlockSize / 8);
                ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
                // FromBase64String throws on text that is not valid Base64, before any decryption
                // starts.
                using (MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(cipherText)))
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader streamReader = new StreamReader(cryptoStream))
                        {
                            result = streamReader.ReadToEnd();
                        }
                    }
                }
            }
            finally
            {
                if (aes != null)
                {
                    aes.Clear();
                }
            }
            // After decryption, one fixed substring is replaced with another. Stored values must
            // therefore round-trip through this replacement, for example when they are parsed as
            // an integer.
            result = result.Replace(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-603683260 ^ -603618692), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1640171071 ^ 1640169939));
            return result;
        }

        /// <summary>
        /// key is the password used to decrypt the serial in Validate.
        /// </summary>
        public LicenseManager(string key)
        {
            licenseKey = key;
        }

        private string licenseKey;

        /// <summary>
        /// Decodes the serial and checks its parts in this order: format, then activation code,
        /// then system code, then the clock, then expiry. The first failure decides the status. On
        /// a timed license it also updates LastCheckDay and ExpiryDate, so CheckLicense reads these
        /// fields after calling it.
        /// </summary>
        public VQJuj63DI8Xc4DJZ8Hd Validate(string serial, string activationCode)
        {
            // The length is checked on the raw serial, before the character replacement below.
            if (serial.Length != 64)
            {
                return VQJuj63DI8Xc4DJZ8Hd.NotValid;
            }
            serial = serial.Replace(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-305089435 ^ -305089655), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(483595195 ^ 483530627));
            string decoded;
            try
            {
                decoded = DecryptLicense(serial, licenseKey);
            }
            catch
            {
                return VQJuj63DI8Xc4DJZ8Hd.NotValid;
            }
            // A valid decoded license is 37 characters long: 7 for the activation code, 5 for the
            // day count, and 25 for the system code.
            if (decoded.Length != 37)
            {
                return VQJuj63DI8Xc4DJZ8Hd.NotValid;
            }
            // The whole text and its first 12 characters (the activation code plus the day count)
            // must each match a fixed pattern. This runs before the int.Parse below, so that parse
            // can rely on the pattern.
            if (!Regex.IsMatch(decoded, nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1068154621 ^ 1068219075)) || !Regex.IsMatch(decoded.Substring(0, 12), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1683732779 ^ 1683668343)))
            {
                return VQJuj63DI8Xc4DJZ8Hd.NotValid;
            }
            // A mismatch here returns Activation before the system code is computed, so the WMI
            // query is skipped.
            if (activationCode != decoded.Substring(0, 7))
            {
                return VQJuj63DI8Xc4DJZ8Hd.Activation;
            }
            // GetSystemCode runs a WMI query on every call, and it throws if the hardware id does
            // not parse.
            if (decoded.Substring(12) != GetSystemCode())
            {
                return VQJuj63DI8Xc4DJZ8Hd.System;
            }
            DateTime baseDate = new DateTime(2015, 1, 1);
            TimeSpan now = new TimeSpan(DateTime.Now.Ticks);
            // Characters 7 to 11 hold the licensed day count from the base date. Example: "00400"
            // gives an expiry of 1 January 2015 plus 400 days, which is 5 February 2016.
            int days = int.Parse(decoded.Substring(7, 5));
            // The day count 87654 marks a lifelong license. It returns OK before the clock check,
            // so LastCheckDay is left unchanged.
            if (days == 87654)
            {
                ExpiryDate = baseDate.AddDays(days);
                IsLifelong = true;
                return VQJuj63DI8Xc4DJZ8Hd.OK;
            }
            // Whole days from the base date to now, in local time.
            int elapsedDays = now.Subtract(new TimeSpan(baseDate.Ticks)).Days;
            // A clock before 2015, or earlier than the day stored at the last successful check,
            // returns Date. This means setting the clock back cannot extend a license.
            if (elapsedDays < 0 || elapsedDays < LastCheckDay)
            {
                return VQJuj63DI8Xc4DJZ8Hd.Date;
            }
            // LastCheckDay is updated before the expiry test, so an expired license still moves it
            // forward. CheckLicense writes it to the database only on OK.
            LastCheckDay = elapsedDays;
            ExpiryDate = baseDate.AddDays(days);
            // Example: with an expiry of 5 February 2016, any run after that moment returns
            // InvalidDate.
            if (ExpiryDate < DateTime.Now)
            {
                return VQJuj63DI8Xc4DJZ8Hd.InvalidDate;
            }
            return VQJuj63DI8Xc4DJZ8Hd.OK;
        }

        /// <summary>
        /// Reads the activation code, the serial, and the encrypted last-check day from the
        /// database, then validates them and reacts to the result. It returns true only on OK,
        /// after the new last-check day has been saved.
        /// </summary>
        public bool CheckLicense(OleDbConnection connection)
        {
            string activationCode;
            string serial;
            string lastCheck;
            try
            {
                connection.Open();
                // The query's rows are read in a fixed order. The activation code comes from the
                // fourth row, the serial from the fifth, and the last-check value from the sixth,
                // so changing the row order in the table breaks this method.
                OleDbDataReader reader = new OleDbCommand(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(539119472 - 1375872535) ^ -836686551), connection).ExecuteReader();
                reader.Read();
                reader.Read();
                reader.Read();
                reader.Read();
                ActivationCode = activationCode = reader[nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1535677554 ^ 891012660 ^ -1855187526)].ToString();
                reader.Read();
                serial = reader[nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(966657945 >> 2 ^ 241646054)].ToString();
                reader.Read();
                lastCheck = reader[nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(546673340 + 1143485608) ^ 1690140516)].ToString();
                reader.Close();
                connection.Close();
            }
            catch (Exception ex)
            {
                // The connection is closed on every path, so the activation form and the update in
                // the OK branch can open it again.
                connection.Close();
                MessageBoxFa.Show(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(858685871 << 6 ^ -878612640) + ex.Message, nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1511212709 + -172713384 ^ -1683892071), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            try
            {
                // The last-check value uses its own fixed password, and the OK branch below
                // encrypts with that same password. If it cannot be decrypted or parsed as an
                // integer, the method shows an error and returns false.
                lastCheck = Decrypt(lastCheck, nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(28846723 ^ 28913627));
                int day;
                if (!int.TryParse(lastCheck, out day))
                {
                    throw new Exception();
                }
                LastCheckDay = day;
            }
            catch
            {
                MessageBoxFa.Show(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(833245545 ^ 833311749), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(741920377 ^ 741885267), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            // The form gets this instance and the connection, and it is created before the check
            // on empty values, so it is ready for both the first-activation path and the error
            // paths.
            FwFpaeG5dBMpAYbml8l activationForm = new FwFpaeG5dBMpAYbml8l(ActivationType.Activation, this, connection);
            // If nothing is stored yet, the activation dialog is shown directly, and its result
            // becomes the return value.
            if (activationCode == "" || serial == "")
            {
                return activationForm.ShowDialog() == DialogResult.OK;
            }
            // This acts as a default, so ExpiryDate holds the current time unless Validate reaches
            // the point where it sets the real expiry.
            ExpiryDate = DateTime.Now;
            string invalidMessage = nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-(-95136960) ^ 95118660);
            string dateMessage = nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1945400473 - 1232229856) ^ 1117270943);
            string unknownMessage = nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1833524713 + -909752536 ^ 923706335);
            VQJuj63DI8Xc4DJZ8Hd status = Validate(serial, activationCode);
            switch (status)
            {
                case VQJuj63DI8Xc4DJZ8Hd.NotValid:
                    MessageBoxFa.Show(invalidMessage, nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(789839634 ^ 733474353 ^ 77896201), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    // After an invalid serial, the activation dialog is shown so a new serial can
                    // be entered, but the method still returns false whatever the dialog returns.
                    activationForm.ShowDialog();
                    return false;
                case VQJuj63DI8Xc4DJZ8Hd.System:
                case VQJuj63DI8Xc4DJZ8Hd.Activation:
                    MessageBoxFa.Show(invalidMessage, nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-563963386 ^ -563998420), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    activationForm.ShowDialog();
                    return false;
                // A clock rollback shows only a message; no dialog is offered.
                case VQJuj63DI8Xc4DJZ8Hd.Date:
                    MessageBoxFa.Show(dateMessage, nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(877161189 ^ 877191631), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    return false;
                case VQJuj63DI8Xc4DJZ8Hd.InvalidDate:
                    // An expired license opens the form in extension mode, and the method still
                    // returns false afterwards.
                    FwFpaeG5dBMpAYbml8l extensionForm = new FwFpaeG5dBMpAYbml8l(ActivationType.Extension, this, connection);
                    MessageBoxFa.Show(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1312202563 ^ 1312266433), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(833245545 ^ 833312387), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    extensionForm.ShowDialog();
                    return false;
                case VQJuj63DI8Xc4DJZ8Hd.OK:
                    try
                    {
                        connection.Open();
                        // Stores the day that Validate just set, so the next run compares the
                        // clock against it.
                        string encryptedDay = Encrypt(LastCheckDay.ToString(), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(324616899 ^ 324552603));
                        OleDbCommand command = new OleDbCommand(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1411243040 - 1910524322 ^ -499344772), connection);
                        // A parameter carries the encrypted value, so the Base64 text never
                        // becomes part of the SQL string.
                        command.Parameters.AddWithValue(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1422485660 ^ -1422516558), encryptedDay);
                        command.ExecuteNonQuery();
                        connection.Close();
                    }
                    catch
                    {
                        connection.Close();
                        MessageBoxFa.Show(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1343938525 - -834794908 ^ -509207089), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1142722206 - -643700265 ^ -499089311), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                        return false;
                    }
                    return true;
                default:
                    MessageBoxFa.Show(unknownMessage, nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1068154621 ^ 1068119511), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    return false;
            }
        }

        /// <summary>
        /// This is a static check against a caller-supplied key. It reads only the serial and the
        /// last-check value, from two consecutive rows of its own query. Unlike Validate, it checks
        /// no length, pattern, activation code, or system code, and it writes nothing back. It
        /// tests only the lifelong marker, clock rollback, and expiry.
        /// </summary>
        public static bool VerifyLicense(OleDbConnection connection, string key)
        {
            string serial;
            string lastCheck;
            int day;
            try
            {
                connection.Open();
                OleDbDataReader reader = new OleDbCommand(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1707745671 ^ -1707813219), connection).ExecuteReader();
                reader.Read();
                serial = reader[nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(966657945 >> 2 ^ 241646054)].ToString();
                reader.Read();
                lastCheck = reader[nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1343938525 - -834794908 ^ -509104705)].ToString();
                reader.Close();
                connection.Close();
            }
            catch (Exception ex)
            {
                connection.Close();
                MessageBoxFa.Show(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(833245545 ^ 833312795) + ex.Message, nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1769129403 - 1366997747) ^ 1158870136), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            try
            {
                // This uses the same kind of encrypted last-check value as CheckLicense. Here it
                // is only compared against the clock, never updated.
                lastCheck = Decrypt(lastCheck, nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-(-1116724118) ^ 1116659406));
                if (!int.TryParse(lastCheck, out day))
                {
                    throw new Exception();
                }
            }
            catch
            {
                MessageBoxFa.Show(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-926705066 ^ -926772300), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2118019999 ^ 2118049973), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            if (serial == "")
            {
                MessageBoxFa.Show(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1160859680 >> 6 ^ -18206471), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(~-88001702 ^ 87967631), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            // This is the same character replacement that Validate applies before decrypting, so
            // both methods decode the same stored serial in the same way.
            serial = serial.Replace(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-978743483 ^ -978745175), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1084876351 + 1491012906 ^ 406069971));
            string decoded = "";
            try
            {
                decoded = DecryptLicense(serial, key);
            }
            catch
            {
                MessageBoxFa.Show(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-1769129403 - 1366997747) ^ 1158903254), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(472104834 ^ 472069288), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            DateTime baseDate = new DateTime(2015, 1, 1);
            TimeSpan now = new TimeSpan(DateTime.Now.Ticks);
            // Characters 7 to 11 of the decoded text hold the day count, as in Validate. Here no
            // length or pattern check runs first.
            int days = int.Parse(decoded.Substring(7, 5));
            // A lifelong license passes at once, with no clock or expiry check.
            if (days == 87654)
            {
                return true;
            }
            int elapsedDays = now.Subtract(new TimeSpan(baseDate.Ticks)).Days;
            // The stored day is used directly. Example: if the stored day is 3000 and today is day
            // 2990 from the base date, the check fails.
            if (elapsedDays < 0 || elapsedDays < day)
            {
                MessageBoxFa.Show(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-(-893583590) ^ 893520396), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1707745671 ^ -1707780781), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            // The expiry date is computed here without being stored, since this method is static
            // and sets no instance fields.
            if (baseDate.AddDays(days) < DateTime.Now)
            {
                MessageBoxFa.Show(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2110825339 ^ 2110892067), nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(278259051 >> 5 ^ 8659969), MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }
    }
}
