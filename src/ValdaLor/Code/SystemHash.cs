/*
 * Builds and checks a machine fingerprint for the application's activation. ReactivationCheck
 * decrypts an activation code and compares its fields with a user code and with
 * Utils.GetSystemInfo(), exiting the application on any mismatch. ComputeHash joins WMI hardware
 * properties, passed through NormalizeValue and read partly from the object GetSystemPartition
 * returns, into one encrypted string. SaveHash adds such a hash to the '#'-separated list in the
 * App table's HS column and reports the list through RegisterSystem, which calls one of two web
 * services and then records the app locally through DataLayer.
 */
using ValdaLor.Code;
using ValdaLor.Controls;
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace ValdaLor.Code
{
    public partial class SystemHash
    {
        public static bool RunningTask;

        public static void CheckHash()
        {
            // Starts CheckHashTask on a new thread and returns at once, so the caller does not
            // wait for it.
            new Thread(new ThreadStart(SystemHash.CheckHashTask)).Start();
        }

        /// <summary>
        /// Returns silently when the codes are accepted. Each rejection shows the same message box
        /// and calls Application.Exit. The outer catch handles unexpected exceptions the same way,
        /// such as a null uCode failing on Length.
        /// </summary>
        public static void ReactivationCheck(string uCode, string aCode)
        {
            string s = "";
            try
            {
                if (uCode.Length != 7)
                {
                    MessageBoxFa.Show(AppOptions.AppName, "\u0632\u062f\u0647 \u0627\u0639\u062a\u062f\u0627\u062f ! ... \u0644\u0637\u0641\u0627 \u0628\u0627 \u067e\u0634\u062a\u06cc\u0628\u0627\u0646 \u062a\u0645\u0627\u0633 \u0628\u06af\u06cc\u0631\u06cc\u062f", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Application.Exit();
                    return;
                }
                // The 64-character length is checked on the raw code, before U+0640 characters are
                // removed in the next step.
                if (aCode.Length != 64)
                {
                    MessageBoxFa.Show(AppOptions.AppName, "\u0632\u062f\u0647 \u0627\u0639\u062a\u062f\u0627\u062f ! ... \u0644\u0637\u0641\u0627 \u0628\u0627 \u067e\u0634\u062a\u06cc\u0628\u0627\u0646 \u062a\u0645\u0627\u0633 \u0628\u06af\u06cc\u0631\u06cc\u062f", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Application.Exit();
                    return;
                }
                aCode = aCode.Replace("\u0640", "");
                try
                {
                    // A decryption failure counts as a rejection rather than escaping to the outer
                    // catch.
                    s = Utils.DecryptString(aCode, Spec.EncPass);
                }
                catch
                {
                    MessageBoxFa.Show(AppOptions.AppName, "\u0632\u062f\u0647 \u0627\u0639\u062a\u062f\u0627\u062f ! ... \u0644\u0637\u0641\u0627 \u0628\u0627 \u067e\u0634\u062a\u06cc\u0628\u0627\u0646 \u062a\u0645\u0627\u0633 \u0628\u06af\u06cc\u0631\u06cc\u062f", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Application.Exit();
                    return;
                }
                // A valid plaintext has 37 characters: the first 7 must equal uCode, and the
                // remaining 25 from index 12 must equal Utils.GetSystemInfo().
                if (s.Length != 37)
                {
                    MessageBoxFa.Show(AppOptions.AppName, "\u0632\u062f\u0647 \u0627\u0639\u062a\u062f\u0627\u062f ! ... \u0644\u0637\u0641\u0627 \u0628\u0627 \u067e\u0634\u062a\u06cc\u0628\u0627\u0646 \u062a\u0645\u0627\u0633 \u0628\u06af\u06cc\u0631\u06cc\u062f", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Application.Exit();
                    return;
                }
                // The whole plaintext is tested against the 0-9 range, and its first 12 characters
                // against the U+06F0 to U+06F9 range. Failing either test rejects the code.
                if (!Regex.IsMatch(s, "^[0-9]*$") || !Regex.IsMatch(s.Substring(0, 12), "^[\u06f0-\u06f9]*$"))
                {
                    MessageBoxFa.Show(AppOptions.AppName, "\u0632\u062f\u0647 \u0627\u0639\u062a\u062f\u0627\u062f ! ... \u0644\u0637\u0641\u0627 \u0628\u0627 \u067e\u0634\u062a\u06cc\u0628\u0627\u0646 \u062a\u0645\u0627\u0633 \u0628\u06af\u06cc\u0631\u06cc\u062f", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Application.Exit();
                    return;
                }
                if (uCode != s.Substring(0, 7))
                {
                    MessageBoxFa.Show(AppOptions.AppName, "\u0632\u062f\u0647 \u0627\u0639\u062a\u062f\u0627\u062f ! ... \u0644\u0637\u0641\u0627 \u0628\u0627 \u067e\u0634\u062a\u06cc\u0628\u0627\u0646 \u062a\u0645\u0627\u0633 \u0628\u06af\u06cc\u0631\u06cc\u062f", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Application.Exit();
                    return;
                }
                if (s.Substring(12) != Utils.GetSystemInfo())
                {
                    MessageBoxFa.Show(AppOptions.AppName, "\u0632\u062f\u0647 \u0627\u0639\u062a\u062f\u0627\u062f ! ... \u0644\u0637\u0641\u0627 \u0628\u0627 \u067e\u0634\u062a\u06cc\u0628\u0627\u0646 \u062a\u0645\u0627\u0633 \u0628\u06af\u06cc\u0631\u06cc\u062f", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Application.Exit();
                    return;
                }
            }
            catch
            {
                MessageBoxFa.Show(AppOptions.AppName, "\u0632\u062f\u0647 \u0627\u0639\u062a\u062f\u0627\u062f ! ... \u0644\u0637\u0641\u0627 \u0628\u0627 \u067e\u0634\u062a\u06cc\u0628\u0627\u0646 \u062a\u0645\u0627\u0633 \u0628\u06af\u06cc\u0631\u06cc\u062f", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                Application.Exit();
            }
        }

        /// <summary>
        /// Service 1 and 2 choose between two web service endpoints. Any other value leaves flag
        /// false, so no service is called. An exception from AddSystem is not caught here. SaveHash
        /// depends on that to fall back to service 2.
        /// </summary>
        private static bool RegisterSystem(int service, string systemCode, string hashes)
        {
            bool flag = false;
            if (service == 1)
                flag = new EasyWS.ir.valdalor.product_system.SystemWebService().AddSystem(DataLayer.AppCode, systemCode, Utils.CurrentVersion, hashes);
            else if (service == 2)
                flag = new EasyWS.ir.valdalors_system.SystemWebService().AddSystem(DataLayer.AppCode, systemCode, Utils.CurrentVersion, hashes);
            // Local registration happens only after the service accepts the system. Errors from
            // the local database are swallowed, so the result is still the service's answer.
            if (flag)
            {
                try
                {
                    // If the shared connection is already open, this returns true without calling
                    // RegisterApp.
                    if (DataLayer.Instance.cn.State == ConnectionState.Open)
                        return true;
                    DataLayer.Instance.cn.Open();
                    DataLayer.Instance.RegisterApp(DataLayer.AppCode);
                    DataLayer.Instance.cn.Close();
                }
                catch
                {
                }
            }
            return flag;
        }

        /// <summary>
        /// The hash list is '#'-separated. For example, hashes "A#B" and hash "C" give "A#B#C", and
        /// an empty list gives just "C". A hash already in the list is not stored again.
        /// </summary>
        private static void SaveHash(string systemCode, string hash, string hashes, bool registered)
        {
            string s = hashes;
            bool found = hashes.Split('#').Any(h => h == hash);
            if (!found)
            {
                // An already-open shared connection makes the method return here, skipping both
                // the update and registration.
                if (DataLayer.Instance.cn.State == ConnectionState.Open)
                    return;
                DataLayer.Instance.cn.Open();
                try
                {
                    // The UPDATE has no WHERE clause, so it writes HS on every row of App. OleDb
                    // binds the ? parameter by position, so the parameter name is not used for
                    // matching.
                    OleDbCommand command = new OleDbCommand("UPDATE App SET HS = ? ", DataLayer.Instance.cn);
                    s = hashes == "" ? hash : hashes + "#" + hash;
                    command.Parameters.AddWithValue("HS", s);
                    command.ExecuteNonQuery();
                }
                catch
                {
                }
                DataLayer.Instance.cn.Close();
            }
            // Registration is skipped only when the hash was already listed and the system is
            // already registered. Otherwise the current list s is sent.
            if (registered && found)
                return;
            try
            {
                // Service 2 is tried only when service 1 throws. A false result from service 1
                // does not trigger it.
                SystemHash.RegisterSystem(1, systemCode, s);
            }
            catch
            {
                try
                {
                    SystemHash.RegisterSystem(2, systemCode, s);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The result starts with the system code and version, followed by space-separated property
        /// values per WMI class. The whole string is then encrypted, so any change in a single
        /// value changes the output.
        /// </summary>
        private static string ComputeHash(string systemCode)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(systemCode + " " + Utils.CurrentVersion + " ");
            string[] strArray1 = new string[5] { "Win32_BIOS", "Win32_BaseBoard", "Win32_DiskDrive", "Win32_NetworkAdapterConfiguration", "Win32_Processor" };
            string[] strArray2 = new string[5] { "IdentifyingNumber", "ProductUUID", "Model", "MACAddress", "UniqueId" };
            string[] strArray3 = new string[12] { "ProductId", "ProductName", "Architecture", "NumberOfCores", "NumberOfEnabledCore", "SecondLevelAddressTranslationExtensions", "NumberOfLogicalProcessors", "ThreadCount", "VirtualizationFirmwareEnabled", "ProcessorId", "MaxDataWidth", "ProcessorType" };
            string[] strArray4 = new string[7] { "Manufacturer", "Name", "SMBIOSBIOSVersion", "Version", "Status", "SMBIOSMajorVersion", "SMBIOSMinorVersion" };
            string[] strArray5 = new string[6] { "Manufacturer", "ProductUUID", "ProductId", "Version", "SerialNumber", "Model" };
            string[] strArray6 = new string[5] { "MACAddress", "BluetoothAddress", "DeviceID", "Name", "ProductName" };
            string[] strArray7 = new string[5] { "MACAddress", "BluetoothAddress", "DeviceID", "Name", "ProductName" };
            // Pairing is by index: strArray8[i] holds the property names read from class
            // strArray1[i].
            string[][] strArray8 = new string[strArray1.Length][];
            strArray8[0] = strArray2;
            strArray8[1] = strArray3;
            strArray8[2] = strArray4;
            strArray8[3] = strArray5;
            strArray8[4] = strArray6;
            for (int index = 0; index < strArray1.Length; ++index)
            {
                string str = strArray1[index];
                // Get() is called twice here, once for the count and again to enumerate, so the
                // WMI query runs twice.
                ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("Select * FROM " + str);
                if (managementObjectSearcher.Get().Count > 0)
                {
                    foreach (ManagementObject managementObject in managementObjectSearcher.Get())
                    {
                        for (int propIndex = 0; propIndex < strArray8[index].Length; ++propIndex)
                        {
                            if (propIndex > 0)
                                stringBuilder.Append(" ");
                            // If the class lacks a property name, the indexer throws, and the
                            // empty catch keeps only the separator. This keeps field positions
                            // aligned between machines.
                            try { stringBuilder.Append(SystemHash.NormalizeValue(managementObject[strArray8[index][propIndex]])); } catch { }
                        }
                        stringBuilder.Append(" ");
                    }
                }
                else
                {
                    // A class with no instances still adds Length - 1 spaces. For a seven-name
                    // list that is 6 spaces: the inner separators of one instance, without its
                    // trailing space.
                    for (int propIndex = 1; propIndex < strArray8[index].Length; ++propIndex)
                        stringBuilder.Append(" ");
                }
            }
            ManagementObject ManObj = SystemHash.GetSystemPartition();
            if (ManObj != null)
            {
                // Partition values are added only when GetSystemPartition finds an object.
                // Otherwise nothing follows the class values.
                for (int index = 0; index < strArray7.Length; ++index)
                {
                    if (index > 0)
                        stringBuilder.Append(" ");
                    try
                    {
                        stringBuilder.Append(SystemHash.NormalizeValue(ManObj[strArray7[index]]));
                    }
                    catch
                    {
                    }
                }
            }
            return Utils.EncryptString(stringBuilder.ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
        }

        /// <summary>
        /// Returns "" for null. Otherwise line breaks are removed, runs of spaces are collapsed to
        /// one and the ends are trimmed. The text is then compared case-insensitively with a fixed
        /// list of strings, each of which maps to a single character "0" to "9" or "a" to "i".
        /// </summary>
        private static string NormalizeValue(object obj)
        {
            if (obj == null)
                return "";
            string str = obj.ToString();
            string input = str.Replace("\r\n", "");
            string str2 = Regex.Replace(input, @"\ +", " ");
            string original = str2.Trim();
            if (original.ToLower() == "1000763804544".ToLower())
                return "0";
            if (original.ToLower() == "0123456789".ToLower())
                return "1";
            if (original.ToLower() == "000000".ToLower())
                return "2";
            if (original.ToLower() == "Select This Option To Filters".ToLower())
                return "3";
            if (original.ToLower() == "Select To Filters".ToLower())
                return "4";
            if (original.ToLower() == "Select To Filters for Nothig".ToLower())
                return "5";
            if (original.ToLower() == "Input not feed".ToLower())
                return "6";
            if (original.ToLower() == "Shell data binary".ToLower())
                return "7";
            if (original.ToLower() == "Microsoft Windows 10 Home Single Language".ToLower())
                return "8";
            if (original.ToLower() == "Microsoft Windows 7 Ultimate Starter".ToLower())
                return "9";
            if (original.ToLower() == "0002-5707-8063-9675-2506-5093-12".ToLower())
                return "a";
            if (original.ToLower() == "Intel(R) Core(TM) i7-6700 CPU @ 3.40GHz".ToLower())
                return "b";
            if (original.ToLower() == "AMD E2-3200 APU with AMD Radeon(tm) R2 Graphics 1.30GHz".ToLower())
                return "c";
            if (original.ToLower() == "BEE42F50".ToLower())
                return "d";
            if (original.ToLower() == "To be filled by O.E.M.".ToLower())
                return "e";
            if (original.ToLower() == "To be filled by O.E.M".ToLower())
                return "f";
            // Order matters here. An exact "none" returns "g", while a longer value ending in
            // "none", such as "Port None", reaches the next test and returns "h".
            if (original.ToLower() == "None".ToLower())
                return "g";
            if (original.ToLower().EndsWith("none".ToLower()))
                return "h";
            // Values ending in Utils.GetDefaultSerial() collapse to "i".
            if (original.ToLower().EndsWith(Utils.GetDefaultSerial().ToLower()))
                return "i";
            // Any value not matched above loses "/", "-", ":", "_" and uppercase "X64". For
            // example, "00:1A:2B" becomes "001A2B", and the X64 removal is case-sensitive.
            original = original.Replace("/", "").Trim();
            original = original.Replace("-", "").Trim();
            original = original.Replace(":", "").Trim();
            original = original.Replace("_", "").Trim();
            original = original.Replace("X64", "").Trim();
            return original;
        }

        /// <summary>
        /// Returns the first Win32_LogicalDiskToPartition object whose nested association lookups
        /// yield a Dependent string equal to the system drive, compared case-insensitively. Returns
        /// null if none match or if any query or property access throws.
        /// </summary>
        private static ManagementObject GetSystemPartition()
        {
            try
            {
                // The first two characters of the system directory, for example "C:" from
                // "C:\Windows\system32".
                string upper = Environment.SystemDirectory.Substring(0, 2);
                using (ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("Select * FROM Win32_LogicalDiskToPartition"))
                {
                    foreach (ManagementObject managementObject1 in managementObjectSearcher.Get())
                    {
                        string input1 = managementObject1["Dependent"].ToString();
                        // Quotes are removed from the object path before it is placed between
                        // braces in the ASSOCIATORS OF query.
                        string input2 = input1.Replace("\"", "");
                        using (ManagementObjectSearcher managementObjectSearcher2 = new ManagementObjectSearcher("ASSOCIATORS OF {" + input2 + "} WHERE ResultClass = Win32_DiskPartition"))
                        {
                            foreach (ManagementObject managementObject2 in managementObjectSearcher2.Get())
                            {
                                string input3 = managementObject2["Dependent"].ToString();
                                string input4 = input3.Replace("\"", "");
                                using (ManagementObjectSearcher managementObjectSearcher3 = new ManagementObjectSearcher("ASSOCIATORS OF {" + input4 + "} WHERE ResultClass = Win32_LogicalDiskToPartition"))
                                {
                                    foreach (ManagementObject managementObject3 in managementObjectSearcher3.Get())
                                    {
                                        // The whole Dependent string must equal the drive text.
                                        // Returning from inside the using blocks still disposes
                                        // all three searchers.
                                        if (managementObject3["Dependent"].ToString().ToUpper() == upper.ToUpper())
                                            return managementObject1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return null;
        }
    }
}
