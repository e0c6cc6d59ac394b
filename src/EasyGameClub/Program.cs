/*
 * Sets up the process and starts the application. It gives the UI thread a culture with a custom
 * number format and allows only one running copy per install directory through a named mutex. It
 * then runs a fixed chain of startup checks, and any failed check ends Main. Only after that does
 * it show the login dialog and run the main form. CheckArguments is not called from Main.
 */
using System;
using b6FWYswpCaAakTY5OKY4;
using ValdaLor.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ewZTIb9HhNcyPs1lP5N;
using static ValdaLor.Classes.Constants;
using o4r2XbLgovwvTrKaZ6m;
using VxWG7OwJZOZNjBktc9so;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;



namespace EasyGameClub
{
    static class Program
    {
        /// <summary>
        /// Built during type initialization from Spec.SetData(), so it already exists when Main
        /// reaches the license check.
        /// </summary>
        public static LicenseManager License = new LicenseManager(Spec.SetData());
        /// <summary>
        /// Assigned only after a successful login, so it stays null during the startup checks and
        /// the login dialog.
        /// </summary>
        public static EasyGameClub.MainForm MainWindow;

        [STAThread]
        static void Main(string[] args)
        {
            xZdyqRwJyvab8UIRE1hY.kLjw4iIsCLsZtxc4lksN0j();

            CultureInfo culture = new CultureInfo(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-505070571 - -735520537) ^ 229907630));
            // The culture's whole NumberFormat is replaced by this object. Currency, number and
            // percent separators all come from the same helper, and every group size is three
            // digits. NumberNegativePattern 1 writes negatives as "-n", so minus five shows as -5.
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.CurrencyDecimalSeparator = nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-801627043 ^ -801557739);
            nfi.CurrencyGroupSeparator = nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2079988783 >> 1 ^ 1039931737);
            nfi.CurrencyGroupSizes = new int[] { 3 };
            nfi.NumberDecimalSeparator = nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(2079988783 >> 1 ^ 1039931743);
            nfi.NumberGroupSeparator = nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(unchecked(-(1814844592)) ^ -1814905826);
            nfi.NumberGroupSizes = new int[] { 3 };
            nfi.NumberNegativePattern = 1;
            nfi.PercentDecimalSeparator = nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(~964511408 ^ -964448761);
            nfi.PercentGroupSeparator = nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-1446515098 ^ -1446577880);
            nfi.PercentGroupSizes = new int[] { 3 };
            culture.NumberFormat = nfi;
            // Both cultures are set before any form is created, so all later formatting and
            // resource lookup on this thread uses them.
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The mutex name includes the install directory with backslashes turned into
            // underscores, because a backslash in a kernel object name acts as a namespace
            // separator. Copies installed in different directories get different mutexes and can
            // run at the same time.
            using (Mutex mutex = new Mutex(false, nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(1764929193 ^ -1018173631 ^ -1435158938) + Spec.CurrentDirectoryLocal.Replace('\\', '_')))
            {
                try
                {
                    // A zero timeout tests the mutex without waiting. False means another copy
                    // holds it, so this copy exits without a message, and any exception ends
                    // startup the same way.
                    if (!mutex.WaitOne(0, false))
                        return;
                }
                catch
                {
                    return;
                }
                Utils.InitSoftwareFonts();

                if (!y41GkWL6CHjbhkNsAEO.hqm9N2CObS())
                    return;

                PJ5W609FtYfPkNiTUfa.vBD9TfOkSJ();

                // The license check runs only after the previous gate has passed and
                // PJ5W609FtYfPkNiTUfa.vBD9TfOkSJ has been called.
                if (!License.CheckLicense(y41GkWL6CHjbhkNsAEO.KBS92lvdcK))
                    return;

                // Only these six Software values go through the extra checks below; every other
                // value goes straight to the login dialog.
                if (Spec.Software == Softwares.Accounting
                    || Spec.Software == Softwares.AccountingPlus
                    || Spec.Software == Softwares.AS
                    || Spec.Software == Softwares.Inventory
                    || Spec.Software == Softwares.Guard
                    || Spec.Software == Softwares.Taxpayer)
                {
                    if (!y41GkWL6CHjbhkNsAEO.RIJ93O9Muy())
                    {
                        y41GkWL6CHjbhkNsAEO.Rhm9Pfdkef();
                        return;
                    }
                    // The inner checks run only when waw9pnrkgZ is true. Each failure calls
                    // Rhm9Pfdkef before returning.
                    if (y41GkWL6CHjbhkNsAEO.waw9pnrkgZ)
                    {
                        if (!LicenseManager.VerifyLicense(y41GkWL6CHjbhkNsAEO.TMg9xwH0Fu, Spec.EncPassServer))
                        {
                            y41GkWL6CHjbhkNsAEO.Rhm9Pfdkef();
                            return;
                        }
                        // Taxpayer uses yLY9Id9yxc and the other five values use OYu9RRNmlj.
                        if (Spec.Software == Softwares.Taxpayer)
                        {
                            if (!y41GkWL6CHjbhkNsAEO.yLY9Id9yxc())
                            {
                                y41GkWL6CHjbhkNsAEO.Rhm9Pfdkef();
                                return;
                            }
                        }
                        else if (!y41GkWL6CHjbhkNsAEO.OYu9RRNmlj())
                        {
                            y41GkWL6CHjbhkNsAEO.Rhm9Pfdkef();
                            return;
                        }
                    }
                }


                // Any result other than OK ends Main, and leaving the using block disposes the
                // mutex.
                if (new EasyGameClub.LoginForm().ShowDialog() == DialogResult.OK)
                {
                    // InitValues runs before MainForm is constructed, so the form can depend on
                    // those values.
                    Utils.InitValues();
                    MainWindow = new EasyGameClub.MainForm();
                    Application.Run(MainWindow);
                }
            }
        }


        /// <summary>
        /// Returns false when there are no arguments. When the first argument, trimmed and
        /// lower-cased, matches the helper string, it runs a query and returns false only if the
        /// query has rows and the user answers Yes. Every other case returns true.
        /// </summary>
        static bool CheckArguments(string[] args)
        {
            if (args == null || args.Length == 0)
                return false;

            if (args[0].Trim().ToLower() == nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-743163237 ^ -742636229))
            {
                Utils.OpenConnection();
                bool hasRows = false;
                System.Data.OleDb.OleDbDataReader dr = new System.Data.OleDb.OleDbCommand
                    (nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(877161189 ^ 876614993), y41GkWL6CHjbhkNsAEO.TMg9xwH0Fu).ExecuteReader();
                if (dr.HasRows)
                    hasRows = true;
                // The reader is closed before its connection, because a connection with an open
                // reader cannot be closed cleanly.
                dr.Close();
                y41GkWL6CHjbhkNsAEO.TMg9xwH0Fu.Close();
                if (hasRows && MessageBoxFa.Show(nL38lxwprJBE3T9tpUiC.Eumw7R3vvPV(-801627043 ^ -802118505), Spec.SoftwareNameFa2, MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
                    return false;
            }
            return true;
        }
    }
}
