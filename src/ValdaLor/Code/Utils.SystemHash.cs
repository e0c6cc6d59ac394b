using b6FWYswpCaAakTY5OKY4;
using EasyGameClub;

namespace ValdaLor.Code
{
    /// <summary>
    /// The machine code and the encryption SystemHash uses: the licence's own (LicenseManager).
    /// </summary>
    public static partial class Utils
    {
        public static string GetSystemInfo() => LicenseManager.GetSystemCode();

        public static string EncryptString(string text, string password) => LicenseManager.Encrypt(text, password);

        public static string DecryptString(string text, string password) => LicenseManager.Decrypt(text, password);

        /// <summary>
        /// The hardware id the licence takes when a machine gives none (LicenseManager.GetHardwareId's
        /// fallback, a hidden string).
        /// </summary>
        public static string GetDefaultSerial() => nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1924736411 + 192651238 ^ 2117453347);
    }
}
