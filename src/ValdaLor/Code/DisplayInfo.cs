/*
 * Holds the program's display, print and company settings in memory and moves them to and from the
 * Display table of the OleDb database. Read walks the table rows in the order the query returns
 * them, taking one setting per row from its second column. It then splits several '#'-separated
 * rows into fonts, logo sizes, rounding formats and a list of 92 integer flags. Save packs those
 * flag fields back into one '#'-joined string in the same positional order, while SaveValues
 * writes the raw ShowValues array and then re-reads everything. Until Read has run, the fields
 * hold only their initializers.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;
using ValdaLor.Language;
using Microsoft.Win32;
using System.Drawing.Imaging;
using Newtonsoft.Json;

namespace ValdaLor.Code
{
    public class DisplayInfo
    {
        public string TaxText = "";

        public string ManualBackupPath = "";

        public Font SoftwareFont = new Font("Tahoma", 9F, FontStyle.Regular);

        /// <summary>
        /// Raw '#'-split parts of the ShowValue row. Read fills it and SaveValues writes it back,
        /// so it is null until Read has run.
        /// </summary>
        public string[] ShowValues;
        public int SearchCount;
        public string NameText = "";
        public string TelText = "";
        public string AddressText = "";
        public string PostalCodeText = "";
        public string NationalCodeText = "";
        public string ShShText = "";
        public string EconomicalCodeText = "";
        public string SellerText = "";
        public string CompanyType = "";
        public string YektaTax = "";
        public string PrivateKey = "";

        public int SignCount = 2;
        /// <summary>
        /// Exactly eight slots, matching the eight names Read copies after the count in the
        /// signature row.
        /// </summary>
        public string[] SignList = new string[8];

        public int SoftwareFontIndex;
        public int BackgroundIndex;
        public Color BackgroundColor;
        public int BackgroundLayoutIndex;

        public bool BackupAuto;
        public DateTime LastCheckUpdate;
        public DateTime LastBackup;

        public int PaperSize = 2;
        public string FontText = "";
        /// <summary>
        /// Fifteen font slots filled from the first fifteen '#'-separated parts of FontText. A part
        /// that fails to parse, or is absent, becomes Tahoma 10.
        /// </summary>
        public Font[] Fonts = new Font[15];
        /// <summary>
        /// Each logo size is two numbers joined by '/'. Read replaces these three and FishWidth
        /// with parts 15 to 18 of FontText.
        /// </summary>
        public string LogoSizeA4 = "35/35";
        public string LogoSizeA5 = "25/25";
        public string LogoSizeFish = "20/15";
        public string FishWidth = "220";
        public string ExtraFontText = "";
        public Font[] ExtraFonts = new Font[3];
        public string RoundText = "";
        /// <summary>
        /// Both are replaced by the two '#'-separated integers of RoundText when Read runs.
        /// </summary>
        public int FormatMoney = 1000;
        public int FormatValue = 1000;
        public string Currency = "";
        public string ConstDesc = "";
        public string Line = "";
        /// <summary>
        /// These four colour strings change only when the Line row has seven or more
        /// space-separated tokens; otherwise the initial values stay.
        /// </summary>
        public string BackColorTitle = "#7b9ebd";
        public string BackColorHeader = "#deeaff";
        public string BackColorOdd = "#ffffff";
        public string BackColorEven = "#fefefe";

        public int BackupDays = 1;
        public string BackupPath = @"In Server";

        /// <summary>
        /// Each int setting starts at 2 and is overwritten from one position of ShowValues. That
        /// position follows Read's mapping, not declaration order: FactorGroup, for example, is
        /// position 4 although it is declared after FactorAmountFi.
        /// </summary>
        public int Logo = 2;
        public int Name = 2;
        public int Tel = 2;
        public int Address = 2;
        public int PrintDate = 2;
        public int AutoUpdate = 2;
        public int FactorNumber = 2;
        public int FactorDate = 2;
        public int FactorTel = 2;
        public int FactorMobile = 2;
        public int FactorAddress = 2;
        public int FactorRow = 2;
        public int FactorProductCode = 2;
        public int FactorUnit = 2;
        public int FactorCount = 2;
        public int FactorAmountFi = 2;
        public int FactorGroup = 2;
        public int FactorSubGroup = 2;
        public int FactorSerial = 2;
        public int FactorAmountLetter = 2;
        public int FactorDebtor = 2;
        public int FactorDebtorLetter = 2;
        public int FactorDesc = 2;
        public int FactorSign = 2;
        public int FactorDeliveryLoc = 2;
        public int FactorEarnest = 2;
        public int FactorEarnestLetter = 2;
        public int FactorUserFullName = 2;
        public int FactorTableName = 2;
        public int FactorTableNo = 2;
        public int FactorStartTime = 2;
        public int FactorEndTime = 2;
        public int FactorDuration = 2;
        public int FactorSelectGroup = 2;
        public int FactorSelectSub = 2;

        public int DocCode = 2;
        public int DocDate = 2;
        public int DocTel = 2;
        public int DocAddress = 2;
        public int DocAccountName = 2;
        public int DocDesc = 2;
        public int DocAmountLetter = 2;
        public int DocSign = 2;

        public int FactorConstDesc = 2;
        public int FactorSignPic = 2;
        public int FactorServiceName = 2;
        public int FactorServiceCount = 2;
        public int FactorServiceFi = 2;

        public int PersonCode = 2;
        public int PersonFatherName = 2;
        public int PersonMelliCode = 2;
        public int PersonShSh = 2;
        public int PersonJob = 2;
        public int PersonPic = 2;
        public int PersonAccount = 2;
        public int PersonCard = 2;
        public int PersonBank = 2;

        public int WorkInc = 2;
        public int WorkDec = 2;
        public int WorkHoliday = 2;
        public int WorkAbsence = 2;
        public int WorkMission = 2;
        public int WorkVacation = 2;
        public int WorkVacationYear = 2;
        public int WorkVacationRemained = 2;
        public int LoanRemained = 2;

        public int NumberLanguage = 2;
        public int DateLanguage = 2;
        public int EnterDateLanguage = 2;

        public int ShowMobile = 2;
        public int AutoStore = 2;
        public int ShowYourProfit = 2;
        public int DiscountUnit = 2;
        public int ShopPrice = 2;

        public int FactorA4 = 2;
        public int FactorA5 = 2;
        public int FactorRoll = 2;
        public int FactorRasmi = 2;
        public int FactorFinance = 2;
        public int FactorFinanceDebtor = 2;

        public int ProductAmountError = 2;
        public int ShowPercent = 2;
        public int PersonSeparation = 2;
        public int SimilarProduct = 2;
        public int PersonCount = 2;
        public int PreDebtor = 2;

        public int ToolbarImageSize = 2;
        public int MainToolbarImageSize = 2;
        public int PrintDateColor = 2;
        public int AutoSizeList = 2;
        public int FactorPrint=2;

        public void Read()
        {
            // This local '#' separator differs from Utils.SepRows, which the tax and signature
            // rows are split with.
            char[] SepRows = { '#' };
            char[] SepSigns = { ' ' };

            Utils.OpenConnection();

            // Rows are consumed by position. Each Dr.Read() advances one row and its return value
            // is not checked, so the table must hold its rows in exactly the sequence this method
            // reads them.
            OleDbCommand Cmd = new OleDbCommand("select * from Display", Utils.Connection);
            OleDbDataReader Dr = Cmd.ExecuteReader();
            Dr.Read();

            NameText = Dr[1].ToString();

            Dr.Read();
            TelText = Dr[1].ToString();

            Dr.Read();
            AddressText = Dr[1].ToString();

            Dr.Read();
            FontText = Dr[1].ToString();

            Dr.Read();
            // The backup row has the form bool#days#path. For example, "True#7#In Server" gives
            // BackupAuto true, BackupDays 7 and BackupPath "In Server". A missing part or a bad
            // bool or number throws.
            string[] Values = Dr[1].ToString().Split(SepRows);
            BackupAuto = bool.Parse(Values[0]);
            BackupDays = int.Parse(Values[1]);
            BackupPath = Values[2];

            try
            {
                // The third column of the backup row holds the last backup date. A null or empty
                // value, or one that fails to convert, falls back to the fixed date, so a bad
                // value never stops Read.
                LastBackup =
                    (Dr[2] == DBNull.Value || string.IsNullOrEmpty(Dr[2].ToString()))
                    ? new DateTime(2017, 1, 1) : Dr[2].ToString().ShamsiToDate();
            }
            catch
            {
                LastBackup = new DateTime(2017, 1, 1);
            }

            Dr.Read();
            RoundText = Dr[1].ToString();

            Dr.Read();
            Currency = Dr[1].ToString();
            // Also pushes the value into a static on CurrencyLabel, so that class sees the
            // currency loaded here.
            ValdaLor.Controls.CurrencyLabel.Currency = Currency;

            Dr.Read();
            ConstDesc = Dr[1].ToString();

            Dr.Read();
            // Split on spaces, and the first three tokens are joined with ", " into Line. For
            // example, "1 Solid Black" gives "1, Solid, Black". Fewer than three tokens throws.
            string[] SLine = Dr[1].ToString().Split(SepSigns);
            Line = SLine[0] + ", " + SLine[1] + ", " + SLine[2];

            if (SLine.Length >= 7)
            {
                BackColorTitle = SLine[3];
                BackColorHeader = SLine[4];
                BackColorOdd = SLine[5];
                BackColorEven = SLine[6];
            }

            Dr.Read();
            // Kept as a raw string until after the connection is closed, then parsed into the
            // integer flags near the end of Read.
            string ShowValuesStr = Dr[1].ToString();

            Dr.Read();
            // At least four parts are required. Parts five to seven are optional: CompanyType
            // falls back to the literal below when the sixth is absent, while SellerText and
            // YektaTax keep their earlier values.
            string[] AdditionalTaxStr = Dr[1].ToString().Split(Utils.SepRows, StringSplitOptions.None);
            PostalCodeText = AdditionalTaxStr[0];
            NationalCodeText = AdditionalTaxStr[1];
            ShShText = AdditionalTaxStr[2];
            EconomicalCodeText = AdditionalTaxStr[3];

            if (AdditionalTaxStr.Length > 4)
                SellerText = AdditionalTaxStr[4];

            if (AdditionalTaxStr.Length > 5)
                CompanyType = AdditionalTaxStr[5];
            else
                CompanyType = "حقوقی";

            if (AdditionalTaxStr.Length > 6)
                YektaTax = AdditionalTaxStr[6];

            Dr.Read();
            string[] AdditionalInfo = Dr[1].ToString().Split(Utils.SepRows, StringSplitOptions.None);

            // The first part is the signature count, followed by exactly eight entries for
            // SignList, so fewer than nine parts throws.
            SignCount = int.Parse(AdditionalInfo[0]);

            for (int i = 0; i < 8; i++)
                SignList[i] = AdditionalInfo[i + 1];

            try
            {
                // Dr.Read() sits inside the try, so the row is still consumed when parsing fails.
                // The later rows therefore stay aligned with their assignments.
                Dr.Read();
                string[] Back = Dr[1].ToString().Split(SepRows);

                BackgroundIndex = int.Parse(Back[0]);
                BackgroundColor = Color.FromArgb(255, int.Parse(Back[1]), int.Parse(Back[2]), int.Parse(Back[3]));
                BackgroundLayoutIndex = int.Parse(Back[4]);
            }
            catch
            {
                // The fallback is parsed the same way: index 0, opaque colour with red 123, green
                // 210, blue 215, and layout index 0.
                string[] Back = "0#123#210#215#0".Split(SepRows);

                BackgroundIndex = int.Parse(Back[0]);
                BackgroundColor = Color.FromArgb(255, int.Parse(Back[1]), int.Parse(Back[2]), int.Parse(Back[3]));
                BackgroundLayoutIndex = int.Parse(Back[4]);

                // Widens Field2 to memo and stores the default string for the Back row. The update
                // runs only when the alter command returns 0.
                if (Utils.ExeCommand("alter table Display alter column Field2 memo") == 0)
                    Utils.ExeCommand("update Display set Field2='0#123#210#215#0' where  Field1='Back'");
            }

            Dr.Read();
            // Unlike LastBackup, this date has no fallback, so a value that fails to convert
            // propagates out of Read.
            LastCheckUpdate = Dr[1].ToString().ShamsiToDate();

            Dr.Read();
            // The stored index is turned into the actual Font by Utils.GetSoftwareFont.
            SoftwareFontIndex = int.Parse(Dr[1].ToString());
            SoftwareFont = Utils.GetSoftwareFont(SoftwareFontIndex);

            Dr.Read();
            SearchCount = int.Parse(Dr[1].ToString());

            Dr.Read();
            TaxText = Dr[1].ToString();

            Dr.Read();
            ExtraFontText = Dr[1].ToString();

            Dr.Read();
            ManualBackupPath = Dr[1].ToString();

            Dr.Read();
            PrivateKey = Dr[1].ToString();

            // The reader and connection are closed here. Everything below works only on strings
            // already read and needs no database.
            Dr.Close();
            Utils.Connection.Close();

            string[] Fs = FontText.Split(SepRows);

            for (int i = 0; i < 15; i++)
            {
                try
                {
                    // The catch covers both a spec that fails to parse and an Fs shorter than
                    // fifteen parts.
                    Fonts[i] = Utils.ParseFont(Fs[i]);
                }
                catch
                {
                    Fonts[i] = new Font("Tahoma", 10F);
                }
            }

            // These four assignments are outside any try, so FontText must contain at least 19
            // '#'-separated parts or Read throws.
            LogoSizeA4 = Fs[15];
            LogoSizeA5 = Fs[16];
            LogoSizeFish = Fs[17];
            FishWidth = Fs[18];

            string[] Efs = ExtraFontText.Split(SepRows);

            for (int i = 0; i < 3; i++)
            {
                try
                {
                    ExtraFonts[i] = Utils.ParseFont(Efs[i]);
                }
                catch
                {
                    ExtraFonts[i] = new Font("Tahoma", 10F);
                }
            }

            // For example, "1000#1" gives FormatMoney 1000 and FormatValue 1. Fewer than two
            // parts, or a non-integer, throws.
            string[] RoundingInfo = RoundText.Split(SepRows);
            FormatMoney = int.Parse(RoundingInfo[0]);
            FormatValue = int.Parse(RoundingInfo[1]);

            // Positions 0 to 91 each feed one field, and Save must write the fields in this same
            // order. Fewer than 92 parts throws, and extra trailing parts are ignored.
            ShowValues = ShowValuesStr.Split(SepRows);
            
            Logo = int.Parse(ShowValues[0]);
            Name = int.Parse(ShowValues[1]);
            Tel = int.Parse(ShowValues[2]);
            Address = int.Parse(ShowValues[3]);
            FactorGroup = int.Parse(ShowValues[4]);
            FactorSubGroup = int.Parse(ShowValues[5]);
            FactorSerial = int.Parse(ShowValues[6]);
            FactorSign = int.Parse(ShowValues[7]);
            PrintDate = int.Parse(ShowValues[8]);
            FactorProductCode = int.Parse(ShowValues[9]);
            AutoUpdate = int.Parse(ShowValues[10]);
            FactorNumber = int.Parse(ShowValues[11]);
            FactorDate = int.Parse(ShowValues[12]);
            FactorTel = int.Parse(ShowValues[13]);
            FactorAddress = int.Parse(ShowValues[14]);
            FactorRow = int.Parse(ShowValues[15]);
            FactorUnit = int.Parse(ShowValues[16]);
            FactorCount = int.Parse(ShowValues[17]);
            FactorAmountFi = int.Parse(ShowValues[18]);
            FactorAmountLetter = int.Parse(ShowValues[19]);
            FactorDebtor = int.Parse(ShowValues[20]);
            FactorDebtorLetter = int.Parse(ShowValues[21]);
            FactorDesc = int.Parse(ShowValues[22]);
            FactorDeliveryLoc = int.Parse(ShowValues[23]);
            FactorEarnest = int.Parse(ShowValues[24]);
            FactorEarnestLetter = int.Parse(ShowValues[25]);
            FactorUserFullName = int.Parse(ShowValues[26]);
            FactorTableName = int.Parse(ShowValues[27]);
            FactorTableNo = int.Parse(ShowValues[28]);
            FactorStartTime = int.Parse(ShowValues[29]);
            FactorEndTime = int.Parse(ShowValues[30]);
            FactorDuration = int.Parse(ShowValues[31]);
            FactorSelectGroup = int.Parse(ShowValues[32]);
            FactorSelectSub = int.Parse(ShowValues[33]);

            DocCode = int.Parse(ShowValues[34]);
            DocDate = int.Parse(ShowValues[35]);
            DocTel = int.Parse(ShowValues[36]);
            DocAddress = int.Parse(ShowValues[37]);
            DocAccountName = int.Parse(ShowValues[38]);
            DocDesc = int.Parse(ShowValues[39]);
            DocAmountLetter = int.Parse(ShowValues[40]);
            DocSign = int.Parse(ShowValues[41]);

            FactorConstDesc = int.Parse(ShowValues[42]);
            FactorSignPic = int.Parse(ShowValues[43]);
            FactorServiceName = int.Parse(ShowValues[44]);
            FactorServiceCount = int.Parse(ShowValues[45]);
            FactorServiceFi = int.Parse(ShowValues[46]);

            PersonCode = int.Parse(ShowValues[47]);
            PersonFatherName = int.Parse(ShowValues[48]);
            PersonMelliCode = int.Parse(ShowValues[49]);
            PersonShSh = int.Parse(ShowValues[50]);
            PersonJob = int.Parse(ShowValues[51]);
            PersonPic = int.Parse(ShowValues[52]);
            PersonAccount = int.Parse(ShowValues[53]);
            PersonCard = int.Parse(ShowValues[54]);
            PersonBank = int.Parse(ShowValues[55]);

            WorkInc = int.Parse(ShowValues[56]);
            WorkDec = int.Parse(ShowValues[57]);
            WorkHoliday = int.Parse(ShowValues[58]);
            WorkAbsence = int.Parse(ShowValues[59]);
            WorkMission = int.Parse(ShowValues[60]);
            WorkVacation = int.Parse(ShowValues[61]);
            WorkVacationYear = int.Parse(ShowValues[62]);
            WorkVacationRemained = int.Parse(ShowValues[63]);
            LoanRemained = int.Parse(ShowValues[64]);

            NumberLanguage = int.Parse(ShowValues[65]);
            DateLanguage = int.Parse(ShowValues[66]);

            PaperSize = int.Parse(ShowValues[67]);
            ShowMobile = int.Parse(ShowValues[68]);
            AutoStore = int.Parse(ShowValues[69]);
            ShowYourProfit = int.Parse(ShowValues[70]);
            DiscountUnit = int.Parse(ShowValues[71]);
            ShopPrice = int.Parse(ShowValues[72]);

            FactorA4 = int.Parse(ShowValues[73]);
            FactorA5 = int.Parse(ShowValues[74]);
            FactorRoll = int.Parse(ShowValues[75]);
            FactorRasmi = int.Parse(ShowValues[76]);

            ToolbarImageSize = int.Parse(ShowValues[77]);
            MainToolbarImageSize = int.Parse(ShowValues[78]);

            EnterDateLanguage = int.Parse(ShowValues[79]);
            FactorMobile = int.Parse(ShowValues[80]);

            FactorFinance = int.Parse(ShowValues[81]);
            FactorFinanceDebtor = int.Parse(ShowValues[82]);

            ProductAmountError = int.Parse(ShowValues[83]);
            PrintDateColor = int.Parse(ShowValues[84]);

            ShowPercent = int.Parse(ShowValues[85]);
            PersonSeparation = int.Parse(ShowValues[86]);
            SimilarProduct = int.Parse(ShowValues[87]);
            PersonCount = int.Parse(ShowValues[88]);
            PreDebtor = int.Parse(ShowValues[89]);

            AutoSizeList = int.Parse(ShowValues[90]);
            FactorPrint = int.Parse(ShowValues[91]);
        }

        /// <summary>
        /// Stores the ShowValues array as it stands, not the individual fields. A change made only
        /// to a field is therefore lost here and then overwritten by the following Read.
        /// </summary>
        public void SaveValues()
        {
            Utils.OpenConnection();

            string All = "";

            foreach (string Item in ShowValues)
                All += Item + "#";

            // Each item is followed by '#', so the string ends with a separator. Single quotes are
            // doubled so that a quote inside a value does not end the SQL literal.
            Utils.ExeCommand("Update Display set Field2='" + All.Replace("'", "''") + "' where Field1='ShowValue'");
            Utils.Connection.Close();

            // Re-reading makes every field match the stored string. Read opens its own connection,
            // so it works after the close above.
            Read();
        }

        /// <summary>
        /// Serializes the int setting fields, not ShowValues, into the ShowValue row. The text
        /// settings, fonts and backup values are not written here.
        /// </summary>
        public void Save()
        {
            Utils.OpenConnection();

            // The order must match the indexes Read uses: Logo is written first and lands at
            // ShowValues[0], and FactorPrint is last and lands at [91]. Inserting a field anywhere
            // but the end shifts every later setting.
            string All = (Logo + "#" + Name + "#" + Tel + "#" + Address + "#"
                + FactorGroup + "#" + FactorSubGroup + "#" + FactorSerial + "#" + FactorSign + "#"
                + PrintDate + "#" + FactorProductCode + "#" + AutoUpdate + "#" + FactorNumber + "#"
                + FactorDate + "#" + FactorTel + "#" + FactorAddress + "#" + FactorRow + "#"
                + FactorUnit + "#" + FactorCount + "#" + FactorAmountFi + "#" + FactorAmountLetter + "#"
                + FactorDebtor + "#" + FactorDebtorLetter + "#" + FactorDesc + "#" + FactorDeliveryLoc + "#"
                + FactorEarnest + "#" + FactorEarnestLetter + "#" + FactorUserFullName + "#"
                + FactorTableName + "#" + FactorTableNo + "#" + FactorStartTime + "#" + FactorEndTime + "#"
                + FactorDuration + "#" + FactorSelectGroup + "#" + FactorSelectSub + "#" + DocCode + "#"
                + DocDate + "#" + DocTel + "#" + DocAddress + "#" + DocAccountName + "#"
                + DocDesc + "#" + DocAmountLetter + "#" + DocSign + "#" + FactorConstDesc + "#"
                + FactorSignPic + "#" + FactorServiceName + "#" + FactorServiceCount + "#"
                + FactorServiceFi + "#" + PersonCode + "#" + PersonFatherName + "#" + PersonMelliCode + "#"
                + PersonShSh + "#" + PersonJob + "#" + PersonPic + "#" + PersonAccount + "#" + PersonCard + "#"
                + PersonBank + "#" + WorkInc + "#" + WorkDec + "#" + WorkHoliday + "#" + WorkAbsence + "#"
                + WorkMission + "#" + WorkVacation + "#" + WorkVacationYear + "#" + WorkVacationRemained + "#"
                + LoanRemained + "#" + NumberLanguage + "#" + DateLanguage + "#" + PaperSize + "#" + ShowMobile + "#"
                + AutoStore + "#" + ShowYourProfit + "#" + DiscountUnit + "#" + ShopPrice + "#" + FactorA4 + "#"
                + FactorA5 + "#" + FactorRoll + "#" + FactorRasmi + "#" + ToolbarImageSize + "#"
                + MainToolbarImageSize + "#" + EnterDateLanguage + "#" + FactorMobile + "#"
                + FactorFinance + "#" + FactorFinanceDebtor + "#" + ProductAmountError + "#" + PrintDateColor + "#"
                + ShowPercent + "#" + PersonSeparation + "#" + SimilarProduct + "#" + PersonCount + "#"
                + PreDebtor + "#" + AutoSizeList + "#" + FactorPrint);

            // Fifty extra separators add empty trailing parts when the row is split. Read ignores
            // them because it reads only positions 0 to 91.
            for (int i = 0; i < 50; i++)
                All += "#";

            // Save does not call Read, so ShowValues keeps its previous contents until the next
            // Read.
            Utils.ExeCommand("Update Display set Field2='" + All + "' where Field1='ShowValue'");
            Utils.Connection.Close();
        }

        /// <summary>
        /// Static, so every instance shares these fourteen bitmaps, ordered dark then light for
        /// each colour. Any index into the array must lie in the range 0 to 13.
        /// </summary>
        public static Bitmap[] Backgrounds = new Bitmap[] 
        { 
            EasyGameClub.Properties.Resources.Back_BlueDark, EasyGameClub.Properties.Resources.Back_BlueLight, 
            EasyGameClub.Properties.Resources.Back_RedDark, EasyGameClub.Properties.Resources.Back_RedLight,
            EasyGameClub.Properties.Resources.Back_GreenDark, EasyGameClub.Properties.Resources.Back_GreenLight,
            EasyGameClub.Properties.Resources.Back_GrayDark, EasyGameClub.Properties.Resources.Back_GrayLight,
            EasyGameClub.Properties.Resources.Back_PurpleDark, EasyGameClub.Properties.Resources.Back_PurpleLight,
            EasyGameClub.Properties.Resources.Back_PinkDark, EasyGameClub.Properties.Resources.Back_PinkLight,
            EasyGameClub.Properties.Resources.Back_BrownDark, EasyGameClub.Properties.Resources.Back_BrownLight
        };
    }
}
