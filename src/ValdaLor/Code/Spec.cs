/*
 * Holds the application's identity, path, appearance and server settings as static fields, fills
 * them with one call to SetData, adds settings tabs to a supplied TabControl, and builds the
 * release-history text. SetData must run before any of its string, bitmap, enum, float or color
 * fields are read, because until then they hold their type defaults. The lookup arrays and the
 * three program-user flags are set at type initialization, and SetData does not change them.
 * Displayed text comes from Farsi.Letter resources, apart from empty strings and four-space
 * indents. GetHistory joins eighteen per-release section builders into one string and frames it
 * with header and footer resources.
 */
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using DBManager;
using static ValdaLor.Classes.Constants;

namespace ValdaLor.Code
{
    public partial class Spec
    {
        #region Fields
        #region مشخصات نرم افزار

        /// <summary>
        /// Each of these identity fields stays null until SetData assigns it from a resource or
        /// project bitmap, and nothing in this file writes them afterwards.
        /// </summary>
        public static string SoftwareName;
        public static string SoftwareNameFa;
        public static string SoftwareNameFa2;
        public static string SoftwareNameFaReport;
        /// <summary>
        /// SetData fills this from FSpecDBName_4, and InitSettings uses that same resource as the
        /// Name of both tab pages, so changing it changes the database name and the tab names
        /// together.
        /// </summary>
        public static string DBName;
        public static string PicDir;
        public static string ProductID;
        public static string PayID;
        /// <summary>
        /// SetData also returns this value, so a caller can take it from the call instead of
        /// reading the field.
        /// </summary>
        public static string EncPass;
        public static string DBPass;
        public static string PublishDate;
        public static string Manager;
        public static string VersionType;
        public static System.Drawing.Bitmap AboutLogo;

        #endregion
        #region مسیر های برنامه

        //مسیر برناه که می تواند ممکن است تغییر دارد
        public static string CurrentDirectory;
        //مسیر برناه که تغییر ناپذير است و تنها در بدو اجرای برنامه تعین می شود
        public static string CurrentDirectoryLocal;

        #endregion
        /// <summary>
        /// SetData sets this to true, and no other code here assigns it.
        /// </summary>
        public static bool IsPublic;
        /// <summary>
        /// Before SetData runs this and SoftwareGroup hold their enums' zero value, and afterwards
        /// they hold GameClub and Game.
        /// </summary>
        public static ValdaLor.Classes.Constants.Softwares Software;
        public static ValdaLor.Classes.Constants.SoftwareGroups SoftwareGroup;
        /// <summary>
        /// This is 0 until SetData sets it to 20f.
        /// </summary>
        public static float LoginFontSize;
        public static Color FormColor;
        /// <summary>
        /// These three flags start false at type initialization, and SetData leaves them alone, so
        /// values set by other code survive a repeated SetData call.
        /// </summary>
        public static bool programUserLock = false;
        public static bool programUserInc = false;
        public static bool programUserDec = false;

        /// <summary>
        /// SetData sets this to false and sets the six server and client name and password strings
        /// below to empty strings, so after the call they are "" rather than null.
        /// </summary>
        public static bool IsServer;
        /// <summary>
        /// This field is not assigned anywhere in this file, so unless other code sets it, it holds
        /// DateTime.MinValue.
        /// </summary>
        public static System.DateTime DCTE;
        public static string SoftwareNameServer;
        public static string DBNameServer;
        public static string DBPassServer;
        public static string EncPassServer;
        public static string DBNameClient;
        public static string DBPassClient;

        /// <summary>
        /// This array is indexed by position and has 92 slots, from 0 to 91; the //0, //5 and later
        /// markers label every fifth index. Unnamed slots hold "" rather than null, so a lookup
        /// there gives empty text. The number in a resource's name does not always match its slot:
        /// slot 80 holds FDisplayFactorNames_61 and slot 91 holds FDisplayFactorNames_70, so count
        /// positions, not suffixes, when placing a name. An index below 0 or above 91 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string[] DisplayFactorNames = new string[] {
            "",//0
            "",
            "",
            "",
            "",

            "",//5
            "",
            Farsi.Letter.FDisplayFactorNames_7,
            "",
            "",

            "",//10
            Farsi.Letter.FDisplayFactorNames_11,
            Farsi.Letter.FDisplayFactorNames_12,
            Farsi.Letter.FDisplayFactorNames_13,
            Farsi.Letter.FDisplayFactorNames_14,
            
            Farsi.Letter.FDisplayFactorNames_15,//15
            Farsi.Letter.FDisplayFactorNames_16,
            Farsi.Letter.FDisplayFactorNames_17,
            Farsi.Letter.FDisplayFactorNames_18,
            Farsi.Letter.FDisplayFactorNames_19,
            
            Farsi.Letter.FDisplayFactorNames_20,//20
            Farsi.Letter.FDisplayFactorNames_21,
            Farsi.Letter.FDisplayFactorNames_22,
            "",
            Farsi.Letter.FDisplayFactorNames_24,
            
            "",//25
            "",
            Farsi.Letter.FDisplayFactorNames_27,
            Farsi.Letter.FDisplayFactorNames_28,
            Farsi.Letter.FDisplayFactorNames_29,
            
            Farsi.Letter.FDisplayFactorNames_30,//30
            Farsi.Letter.FDisplayFactorNames_31,
            "",
            "",
            "",
            
            "",//35
            "",
            "",
            "",
            "",
            
            "",//40
            "",
            Farsi.Letter.FDisplayFactorNames_42,
            Farsi.Letter.FDisplayFactorNames_43,
            "",
            
            Farsi.Letter.FDisplayFactorNames_45,//45
            Farsi.Letter.FDisplayFactorNames_46,
            "",
            "",
            "",
            
            "",//50
            "",
            "",
            "",
            "",
            
            "",//55
            "",
            "",
            "",
            "",
            
            "",//60
            "",
            "",
            "",
            "",
            
            "",//65
            "",
            "",
            "",
            "",
            
            "",//70
            "",
            "",
            "",
            "",
            
            "",//75
            "",
            "",
            "",
            "",
            
            Farsi.Letter.FDisplayFactorNames_61,//80
            "",
            "",
            "",
            "",
            
            "",//85
            "",
            "",
            "",
            "",
            
            "",//90
            Farsi.Letter.FDisplayFactorNames_70
        };

        /// <summary>
        /// This array has three sections with ids 1, 2 and 3, in id order, and each one pairs a
        /// name resource with a title resource.
        /// </summary>
        public static SMSSection[] SMSSectionList = new SMSSection[] {
            new SMSSection(1, Farsi.Letter.FSmsSectionName_1, Farsi.Letter.FSmsSectionTitle_1),
            new SMSSection(2, Farsi.Letter.FSmsSectionName_2, Farsi.Letter.FSmsSectionTitle_2),
            new SMSSection(3, Farsi.Letter.FSmsSectionName_3, Farsi.Letter.FSmsSectionTitle_3)
        };

        /// <summary>
        /// The two pattern ids are 1 and 12, so array position and id differ: index 1 holds id 12.
        /// Each entry takes a name, a title and a file resource, followed by a numeric value (1 and
        /// 1001).
        /// </summary>
        public static Pattern[] FactorPatternsList = new Pattern[] {
            new Pattern(1, Farsi.Letter.FFactorPatternName_1, Farsi.Letter.FFactorPatternTitle_1, Farsi.Letter.FFactorPatternFile_1, 1),
            new Pattern(12, Farsi.Letter.FFactorPatternName_12, Farsi.Letter.FFactorPatternTitle_12, Farsi.Letter.FFactorPatternFile_12, 1001)
        };

        #endregion

        #region Methods

        /// <summary>
        /// Assigns every identity, path, appearance and server field in a fixed sequence and
        /// returns EncPass. A repeated call overwrites the same fields with the same values. It
        /// does not touch the program-user flags, DCTE or the static arrays.
        /// </summary>
        public static string SetData()
        {
            // Both directories start as the executable's folder without a trailing separator, so
            // an executable at C:\App\prog.exe gives C:\App. According to the field comments, only
            // CurrentDirectory may change later, and CurrentDirectoryLocal keeps the startup
            // folder.
            CurrentDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            CurrentDirectoryLocal = Path.GetDirectoryName(Application.ExecutablePath);

            // The group and the product are set together, so code that branches on either one sees
            // Game and GameClub after this call.
            SoftwareGroup = SoftwareGroups.Game;
            Software = Softwares.GameClub;
            SoftwareName = Farsi.Letter.FSpecSoftwareName_0;
            SoftwareNameFa = Farsi.Letter.FSpecSoftwareNameFa_1;
            SoftwareNameFa2 = Farsi.Letter.FSpecSoftwareNameFa2_2;
            SoftwareNameFaReport = Farsi.Letter.FSpecSoftwareNameFaReport_3;
            DBName = Farsi.Letter.FSpecDBName_4;
            PicDir = Farsi.Letter.FSpecPicDir_5;
            ProductID = Farsi.Letter.FSpecProductID_6;
            PayID = Farsi.Letter.FPayID_7;
            EncPass = Farsi.Letter.FEncPass_8;
            DBPass = Farsi.Letter.FDBPass_9;

            // This is the only place in this file where IsPublic gets a value.
            IsPublic = true;

            PublishDate = Farsi.Letter.FSpecPublishDate_14;
            Manager = Farsi.Letter.FSpecManager_15;
            VersionType = Farsi.Letter.FSpecVersionType_16;
            // The About logo is taken from a bitmap property in the project's resources instead of
            // a Farsi.Letter string.
            AboutLogo = EasyGameClub.Properties.Resources.EasyGameClub_64;
            LoginFontSize = 20f;
            // SoftwareColors.Red comes from the statically imported Constants class, so the form
            // color is decided there.
            FormColor = SoftwareColors.Red;

            // This build sets itself up as a non-server, and the blank strings that follow stand
            // for the server and client database settings.
            IsServer = false;
            SoftwareNameServer = "";
            DBNameServer = "";
            DBPassServer = "";
            EncPassServer = "";
            DBNameClient = "";
            DBPassClient = "";

            // EncPass is returned after every assignment, so the caller gets the value this call
            // just loaded.
            return EncPass;
        }

        /// <summary>
        /// Adds two tab pages to the end of tab.Controls, pattern settings first and SMS settings
        /// second, and gives each page its own PatternSettings control. Nothing checks for existing
        /// pages, so every call adds another pair.
        /// </summary>
        public static void InitSettings(TabControl tab)
        {
            // Both pages share the Name FSpecDBName_4 and TabIndex 8, so a lookup by that key
            // cannot tell them apart. They differ only in Text.
            TabPage tabPatternSettings = new TabPage() 
            {
                Name = Farsi.Letter.FSpecDBName_4,
                Size = new Size(925, 478),
                TabIndex = 8,
                Text = Farsi.Letter.FSpecTabHeader_10,
                UseVisualStyleBackColor = true
            };
            // This control is created, docked and initialized before it is put into the page.
            ValdaLor.SettingsUC.PatternSettings ucPatternSettings = 
                new ValdaLor.SettingsUC.PatternSettings();
            // DockStyle.Fill makes the control follow the page's size, so the fixed 925 by 478
            // page size does not limit it once the TabControl lays the page out.
            ucPatternSettings.Dock = DockStyle.Fill;
            // Init runs while the control has no parent, before the control joins the page and the
            // page joins the TabControl.
            ucPatternSettings.Init();
            tabPatternSettings.Controls.Add(ucPatternSettings);
            // The page is appended after any tabs the caller already added, so it follows them in
            // order.
            tab.Controls.Add(tabPatternSettings);

            // The second page repeats the first page's Name, Size and TabIndex and takes only its
            // Text from the SMS header resource.
            TabPage tabSmsSettings = new TabPage()
            {
                Name = Farsi.Letter.FSpecDBName_4,
                Size = new Size(925, 478),
                TabIndex = 8,
                Text = Farsi.Letter.FSpecTabHeaderSms_2,
                UseVisualStyleBackColor = true
            };
            // A separate instance is needed because a WinForms control can have only one parent,
            // and adding the first instance here would remove it from the pattern tab.
            ValdaLor.SettingsUC.PatternSettings ucSmsSettings =
                new ValdaLor.SettingsUC.PatternSettings();
            ucSmsSettings.Dock = DockStyle.Fill;
            ucSmsSettings.Init();
            tabSmsSettings.Controls.Add(ucSmsSettings);
            // The SMS page is added after the pattern page, so it comes next in the tab strip.
            tab.Controls.Add(tabSmsSettings);
        }

        /// <summary>
        /// Builds the history text from eighteen section methods, called in descending order of the
        /// version numbers in their names. Each section after the first is preceded by
        /// FHistorySeparator, so eighteen sections get seventeen separators. The joined text is
        /// then wrapped in two opening resources and two closing resources. The result depends only
        /// on resources, not on fields set by SetData.
        /// </summary>
        public static string GetHistory()
        {
            // Result starts empty, and the first section is appended without a separator.
            string Result = "";

            // This is the only section with no separator before it.
            Result += GetHistory_2_4();
            Result += Farsi.Letter.FHistorySeparator + GetHistory_2_3();
            Result += Farsi.Letter.FHistorySeparator + GetHistory_2_2();
            Result += Farsi.Letter.FHistorySeparator + GetHistory_2_1();
            Result += Farsi.Letter.FHistorySeparator + GetHistory_2_0_1();
            Result += Farsi.Letter.FHistorySeparator + GetHistory_2_0();

            // The 1.x sections continue the same pattern of a separator before each section.
            Result += Farsi.Letter.FHistorySeparator + GetHistory_1_9_2();
            Result += Farsi.Letter.FHistorySeparator + GetHistory_1_8_2();
            Result += Farsi.Letter.FHistorySeparator + GetHistory_1_8();
            Result += Farsi.Letter.FHistorySeparator + GetHistory_1_7();
            Result += Farsi.Letter.FHistorySeparator + GetHistory_1_6();
            Result += Farsi.Letter.FHistorySeparator + GetHistory_1_5();
            Result += Farsi.Letter.FHistorySeparator + GetHistory_1_4_1();
            Result += Farsi.Letter.FHistorySeparator + GetHistory_1_4();
            Result += Farsi.Letter.FHistorySeparator + GetHistory_1_3();
            Result += Farsi.Letter.FHistorySeparator + GetHistory_1_2();
            Result += Farsi.Letter.FHistorySeparator + GetHistory_1_1();
            Result += Farsi.Letter.FHistorySeparator + GetHistory_1_0();

            // The framing order is FHistoryStart, FHistory_Start, the sections, FHistoryEnd and
            // FHistoryFooter. The last section, GetHistory_1_0, has no FHistoryEnd of its own, so
            // this FHistoryEnd follows it directly.
            return Farsi.Letter.FHistoryStart +
                Farsi.Letter.FHistory_Start +
                Result +
                Farsi.Letter.FHistoryEnd +
                Farsi.Letter.FHistoryFooter;
        }

        /// <summary>
        /// Joins fragments 0 to 9 of this release in numeric order and closes with FHistoryEnd.
        /// </summary>
        public static string GetHistory_2_4()
        {
            return
                Farsi.Letter.FHistory_2_4_0 +
                Farsi.Letter.FHistory_2_4_1 +
                Farsi.Letter.FHistory_2_4_2 +
                Farsi.Letter.FHistory_2_4_3 +
                Farsi.Letter.FHistory_2_4_4 +
                Farsi.Letter.FHistory_2_4_5 +
                Farsi.Letter.FHistory_2_4_6 +
                Farsi.Letter.FHistory_2_4_7 +
                Farsi.Letter.FHistory_2_4_8 +
                Farsi.Letter.FHistory_2_4_9 +
                Farsi.Letter.FHistoryEnd;
        }

        /// <summary>
        /// Joins fragments 0 to 17 in order and closes with FHistoryEnd. Fragments 2 to 7 are
        /// reused by GetHistory_2_1, and fragments 8 and 9 by GetHistory_1_9_2, so editing those
        /// resources changes those sections too.
        /// </summary>
        public static string GetHistory_2_3()
        {
            return
                Farsi.Letter.FHistory_2_3_0 +
                Farsi.Letter.FHistory_2_3_1 +
                Farsi.Letter.FHistory_2_3_2 +
                Farsi.Letter.FHistory_2_3_3 +
                Farsi.Letter.FHistory_2_3_4 +
                Farsi.Letter.FHistory_2_3_5 +
                Farsi.Letter.FHistory_2_3_6 +
                Farsi.Letter.FHistory_2_3_7 +
                Farsi.Letter.FHistory_2_3_8 +
                Farsi.Letter.FHistory_2_3_9 +
                Farsi.Letter.FHistory_2_3_10 +
                Farsi.Letter.FHistory_2_3_11 +
                Farsi.Letter.FHistory_2_3_12 +
                Farsi.Letter.FHistory_2_3_13 +
                Farsi.Letter.FHistory_2_3_14 +
                Farsi.Letter.FHistory_2_3_15 +
                Farsi.Letter.FHistory_2_3_16 +
                Farsi.Letter.FHistory_2_3_17 +
                Farsi.Letter.FHistoryEnd;
        }

        /// <summary>
        /// Joins fragments 0 to 11 in order and closes with FHistoryEnd.
        /// </summary>
        public static string GetHistory_2_2()
        {
            return
                Farsi.Letter.FHistory_2_2_0 +
                Farsi.Letter.FHistory_2_2_1 +
                Farsi.Letter.FHistory_2_2_2 +
                Farsi.Letter.FHistory_2_2_3 +
                Farsi.Letter.FHistory_2_2_4 +
                Farsi.Letter.FHistory_2_2_5 +
                Farsi.Letter.FHistory_2_2_6 +
                Farsi.Letter.FHistory_2_2_7 +
                Farsi.Letter.FHistory_2_2_8 +
                Farsi.Letter.FHistory_2_2_9 +
                Farsi.Letter.FHistory_2_2_10 +
                Farsi.Letter.FHistory_2_2_11 +
                Farsi.Letter.FHistoryEnd;
        }

        /// <summary>
        /// Mixes this release's own fragments with ones whose names carry 2_0_1, 2_0_0 and 2_3
        /// numbers, in the order shown, and closes with FHistoryEnd. Output order follows this
        /// expression, not the numbers in the names.
        /// </summary>
        public static string GetHistory_2_1()
        {
            // These four literal spaces go before fragments 2, 3, 5, 6 and 7. All other text,
            // including any line breaks, comes from the resources.
            string Tabs = "    ";

            return
                Farsi.Letter.FHistory_2_1_0 +
                Farsi.Letter.FHistory_2_1_1 +
                Tabs +
                Farsi.Letter.FHistory_2_1_2 +
                Tabs +
                Farsi.Letter.FHistory_2_1_3 +
                Farsi.Letter.FHistory_2_1_4 +
                Tabs +
                Farsi.Letter.FHistory_2_1_5 +
                Tabs +
                Farsi.Letter.FHistory_2_1_6 +
                Tabs +
                Farsi.Letter.FHistory_2_1_7 +
                Farsi.Letter.FHistory_2_0_1_7 +
                Farsi.Letter.FHistory_2_0_0_17 +
                Farsi.Letter.FHistory_2_0_1_8 +
                Farsi.Letter.FHistory_2_0_1_9 +
                Farsi.Letter.FHistory_2_0_1_10 +
                Farsi.Letter.FHistory_2_0_1_11 +
                Farsi.Letter.FHistory_2_0_1_12 +
                Farsi.Letter.FHistory_2_0_1_13 +
                Farsi.Letter.FHistory_2_0_1_14 +
                Farsi.Letter.FHistory_2_0_1_15 +
                Farsi.Letter.FHistory_2_3_2 +
                Farsi.Letter.FHistory_2_3_3 +
                Farsi.Letter.FHistory_2_3_4 +
                Farsi.Letter.FHistory_2_3_5 +
                Farsi.Letter.FHistory_2_3_6 +
                Farsi.Letter.FHistory_2_3_7 +
                Farsi.Letter.FHistoryEnd;
        }

        /// <summary>
        /// Joins the three fragments 2_0_0_2 to 2_0_0_4 and, unlike its neighbours 2_1 and 2_0,
        /// adds no FHistoryEnd.
        /// </summary>
        public static string GetHistory_2_0_1()
        {
            return
                "" +
                Farsi.Letter.FHistory_2_0_0_2 +
                Farsi.Letter.FHistory_2_0_0_3 +
                Farsi.Letter.FHistory_2_0_0_4 +
                "";
        }
        /// <summary>
        /// Joins fragments 2_0_0_5 to 2_0_0_12 and closes with FHistoryEnd, so this section and
        /// GetHistory_2_0_1 together cover fragments 2 to 12 of that series, with the 2_0_1 part
        /// appearing first in the output.
        /// </summary>
        public static string GetHistory_2_0()
        {
            return
                "" +
                Farsi.Letter.FHistory_2_0_0_5 +
                Farsi.Letter.FHistory_2_0_0_6 +
                Farsi.Letter.FHistory_2_0_0_7 +
                Farsi.Letter.FHistory_2_0_0_8 +
                Farsi.Letter.FHistory_2_0_0_9 +
                Farsi.Letter.FHistory_2_0_0_10 +
                Farsi.Letter.FHistory_2_0_0_11 +
                Farsi.Letter.FHistory_2_0_0_12 +
                Farsi.Letter.FHistoryEnd;
        }

        /// <summary>
        /// Combines fragments whose names carry 1_9_2, 1_8_2, 1_9_0 and 2_3 numbers out of numeric
        /// order and closes with FHistoryEnd. Several of these also appear in GetHistory_1_8 and
        /// GetHistory_2_3.
        /// </summary>
        public static string GetHistory_1_9_2()
        {
            return
                Farsi.Letter.FHistory_1_9_2_0 +
                Farsi.Letter.FHistory_1_9_2_1 +
                Farsi.Letter.FHistory_1_9_2_2 +
                Farsi.Letter.FHistory_1_8_2_7 +
                Farsi.Letter.FHistory_1_8_2_8 +
                Farsi.Letter.FHistory_1_8_2_9 +
                Farsi.Letter.FHistory_1_8_2_10 +
                Farsi.Letter.FHistory_1_8_2_11 +
                Farsi.Letter.FHistory_1_9_2_5 +
                Farsi.Letter.FHistory_1_9_2_6 +
                Farsi.Letter.FHistory_1_9_2_7 +
                Farsi.Letter.FHistory_1_9_2_8 +
                Farsi.Letter.FHistory_1_9_2_9 +
                Farsi.Letter.FHistory_1_9_0_8 +
                Farsi.Letter.FHistory_1_9_2_12 +
                Farsi.Letter.FHistory_1_8_2_14 +
                Farsi.Letter.FHistory_2_3_8 +
                Farsi.Letter.FHistory_2_3_9 +
                Farsi.Letter.FHistoryEnd;
        }

        /// <summary>
        /// Puts 1_8_2_4 before 1_9_2_0 and 1_9_2_1. Those last two also open GetHistory_1_9_2, so
        /// their text appears twice in the full history.
        /// </summary>
        public static string GetHistory_1_8_2()
        {
            return
                "" +
                Farsi.Letter.FHistory_1_8_2_4 +
                Farsi.Letter.FHistory_1_9_2_0 +
                Farsi.Letter.FHistory_1_9_2_1 +
                "";
        }

        /// <summary>
        /// Built mostly from 1_9_0 and 1_8_2 fragments shared with the sections around it, and adds
        /// no FHistoryEnd.
        /// </summary>
        public static string GetHistory_1_8()
        {
            return
                "" +
                Farsi.Letter.FHistory_1_9_0_0 +
                Farsi.Letter.FHistory_1_9_0_1 +
                Farsi.Letter.FHistory_1_9_0_2 +
                Farsi.Letter.FHistory_1_9_0_3 +
                Farsi.Letter.FHistory_1_9_0_4 +
                Farsi.Letter.FHistory_1_9_0_5 +
                Farsi.Letter.FHistory_1_9_0_6 +
                Farsi.Letter.FHistory_1_8_2_4 +
                Farsi.Letter.FHistory_1_8_2_5 +
                Farsi.Letter.FHistory_1_8_0_3 +
                Farsi.Letter.FHistory_1_9_2_12 +
                Farsi.Letter.FHistory_1_8_2_6 +
                Farsi.Letter.FHistory_1_9_0_7 +
                Farsi.Letter.FHistory_1_8_2_8 +
                Farsi.Letter.FHistory_1_8_2_9 +
                Farsi.Letter.FHistory_1_9_2_9 +
                Farsi.Letter.FHistory_1_8_2_12 +
                Farsi.Letter.FHistory_1_8_2_13 +
                Farsi.Letter.FHistory_1_8_2_9 +
                Farsi.Letter.FHistory_1_8_0_6 +
                Farsi.Letter.FHistory_1_8_0_7 +
                "";
        }

        /// <summary>
        /// Joins eight fragments. 1_9_0_16 to 1_9_0_19 and 1_8_0_10 appear again in GetHistory_1_5,
        /// and some of them in GetHistory_1_4 and GetHistory_1_2.
        /// </summary>
        public static string GetHistory_1_7()
        {
            return
                "" +
                Farsi.Letter.FHistory_1_9_0_3 +
                Farsi.Letter.FHistory_1_9_0_15 +
                Farsi.Letter.FHistory_1_9_0_16 +
                Farsi.Letter.FHistory_1_9_0_17 +
                Farsi.Letter.FHistory_1_9_0_18 +
                Farsi.Letter.FHistory_1_9_0_19 +
                Farsi.Letter.FHistory_1_8_0_10 +
                Farsi.Letter.FHistory_1_7_7 +
                "";
        }

        /// <summary>
        /// Starts with the same two fragments, 1_9_0_2 and 1_9_0_20, that open GetHistory_1_5,
        /// followed by three more.
        /// </summary>
        public static string GetHistory_1_6()
        {
            return
                "" +
                Farsi.Letter.FHistory_1_9_0_2 +
                Farsi.Letter.FHistory_1_9_0_20 +
                Farsi.Letter.FHistory_1_9_0_21 +
                Farsi.Letter.FHistory_1_9_0_22 +
                Farsi.Letter.FHistory_1_9_0_23 +
                "";
        }

        /// <summary>
        /// This is the longest section. After its opening run of fragments, most later fragments
        /// are preceded by the four-space Tabs string, and it ends with three 1_5 fragments that
        /// have no indent.
        /// </summary>
        public static string GetHistory_1_5()
        {
            // Same four-space string as in GetHistory_2_1. It is local to each method, so changing
            // one does not change the other.
            string Tabs = "    ";

            return
                "" +
                Farsi.Letter.FHistory_1_9_0_2 +
                Farsi.Letter.FHistory_1_9_0_20 +
                Farsi.Letter.FHistory_1_9_0_24 +
                Farsi.Letter.FHistory_1_9_0_25 +
                Farsi.Letter.FHistory_1_9_0_26 +
                Farsi.Letter.FHistory_1_9_0_27 +
                Farsi.Letter.FHistory_1_9_0_28 +
                Farsi.Letter.FHistory_1_7_3_15 +
                Farsi.Letter.FHistory_1_7_2_14 +
                Farsi.Letter.FHistory_1_7_1_8 +
                Farsi.Letter.FHistory_1_7_0_4 +
                Farsi.Letter.FHistory_1_8_0_10 +
                Farsi.Letter.FHistory_1_9_0_16 +
                Farsi.Letter.FHistory_1_9_0_17 +
                Farsi.Letter.FHistory_1_9_0_18 +
                Farsi.Letter.FHistory_1_9_0_19 +
                Farsi.Letter.FHistory_1_9_0_29 +
                Tabs +
                Farsi.Letter.FHistory_1_9_0_30 +
                Tabs +
                Farsi.Letter.FHistory_1_9_0_31 +
                Tabs +
                Farsi.Letter.FHistory_1_9_0_32 +
                Tabs +
                Farsi.Letter.FHistory_1_9_0_33 +
                Farsi.Letter.FHistory_1_9_0_34 +
                Tabs +
                Farsi.Letter.FHistory_1_9_0_35 +
                Tabs +
                Farsi.Letter.FHistory_1_9_0_36 +
                Tabs +
                Farsi.Letter.FHistory_1_8_0_11 +
                Tabs +
                Farsi.Letter.FHistory_1_9_0_37 +
                Tabs +
                Farsi.Letter.FHistory_1_9_0_38 +
                Tabs +
                Farsi.Letter.FHistory_1_9_0_23 +
                Tabs +
                Farsi.Letter.FHistory_1_9_0_39 +
                Tabs +
                Farsi.Letter.FHistory_1_5_29 +
                Farsi.Letter.FHistory_1_5_30 +
                Tabs +
                Farsi.Letter.FHistory_1_5_31 +
                Tabs +
                Farsi.Letter.FHistory_1_5_32 +
                Tabs +
                Farsi.Letter.FHistory_1_5_33 +
                Tabs +
                Farsi.Letter.FHistory_1_5_34 +
                Farsi.Letter.FHistory_1_5_35 +
                Farsi.Letter.FHistory_1_5_36 +
                "";
        }

        /// <summary>
        /// The run 1_7_3_15, 1_7_2_14, 1_7_1_8, 1_7_0_4 here also appears in GetHistory_1_5 and
        /// GetHistory_1_4, and its first two fragments appear in GetHistory_1_1.
        /// </summary>
        public static string GetHistory_1_4_1()
        {
            return
                "" +
                Farsi.Letter.FHistory_1_9_0_40 +
                Farsi.Letter.FHistory_1_7_3_15 +
                Farsi.Letter.FHistory_1_7_2_14 +
                Farsi.Letter.FHistory_1_7_1_8 +
                Farsi.Letter.FHistory_1_7_0_4 +
                Farsi.Letter.FHistory_1_7_2_15 +
                Farsi.Letter.FHistory_1_4_1_6 +
                Farsi.Letter.FHistory_1_4_1_7 +
                "";
        }

        /// <summary>
        /// Opens with 1_7_3_7, which also appears in GetHistory_1_2, and closes with three
        /// fragments of its own numbered 18 to 20, with no FHistoryEnd.
        /// </summary>
        public static string GetHistory_1_4()
        {
            return
                "" +
                Farsi.Letter.FHistory_1_7_3_7 +
                Farsi.Letter.FHistory_1_9_0_41 +
                Farsi.Letter.FHistory_1_9_0_16 +
                Farsi.Letter.FHistory_1_9_0_42 +
                Farsi.Letter.FHistory_1_9_0_43 +
                Farsi.Letter.FHistory_1_1_4_4 +
                Farsi.Letter.FHistory_1_7_3_15 +
                Farsi.Letter.FHistory_1_7_2_14 +
                Farsi.Letter.FHistory_1_7_1_8 +
                Farsi.Letter.FHistory_1_7_0_4 +
                Farsi.Letter.FHistory_1_9_0_44 +
                Farsi.Letter.FHistory_1_9_0_19 +
                Farsi.Letter.FHistory_1_9_0_38 +
                Farsi.Letter.FHistory_1_8_0_10 +
                Farsi.Letter.FHistory_1_9_0_45 +
                Farsi.Letter.FHistory_1_9_0_46 +
                Farsi.Letter.FHistory_1_9_0_47 +
                Farsi.Letter.FHistory_1_9_0_48 +
                Farsi.Letter.FHistory_1_4_18 +
                Farsi.Letter.FHistory_1_4_19 +
                Farsi.Letter.FHistory_1_4_20 +
                "";
        }

        /// <summary>
        /// Joins seven fragments, all numbered 1_9_0 except that none end the section with
        /// FHistoryEnd. It shares 1_9_0_18 with GetHistory_1_7 and GetHistory_1_5.
        /// </summary>
        public static string GetHistory_1_3()
        {
            return
                Farsi.Letter.FHistory_1_9_0_49 +
                Farsi.Letter.FHistory_1_9_0_50 +
                Farsi.Letter.FHistory_1_9_0_51 +
                Farsi.Letter.FHistory_1_9_0_52 +
                Farsi.Letter.FHistory_1_9_0_53 +
                Farsi.Letter.FHistory_1_9_0_18 +
                Farsi.Letter.FHistory_1_9_0_54 +
                "";
        }

        /// <summary>
        /// Shares 1_9_0_44 and 1_9_0_19 with GetHistory_1_4, and 1_8_0_10 with several sections, so
        /// editing those resources affects more than this section.
        /// </summary>
        public static string GetHistory_1_2()
        {
            return
                Farsi.Letter.FHistory_1_9_0_56 +
                Farsi.Letter.FHistory_1_9_0_14 +
                Farsi.Letter.FHistory_1_9_0_20 +
                Farsi.Letter.FHistory_1_9_0_57 +
                Farsi.Letter.FHistory_1_9_0_58 +
                Farsi.Letter.FHistory_1_9_0_59 +
                Farsi.Letter.FHistory_1_9_0_60 +
                Farsi.Letter.FHistory_1_7_1_11 +
                Farsi.Letter.FHistory_1_7_1_12 +
                Farsi.Letter.FHistory_1_7_1_13 +
                Farsi.Letter.FHistory_1_7_3_7 +
                Farsi.Letter.FHistory_1_9_0_44 +
                Farsi.Letter.FHistory_1_9_0_19 +
                Farsi.Letter.FHistory_1_7_3_16 +
                Farsi.Letter.FHistory_1_8_0_10 +
                Farsi.Letter.FHistory_1_9_0_61 +
                Farsi.Letter.FHistory_1_9_0_31 +
                "";
        }

        /// <summary>
        /// Joins seven fragments. 1_1_4_4 is shared with GetHistory_1_4, and 1_7_2_15 with
        /// GetHistory_1_4_1.
        /// </summary>
        public static string GetHistory_1_1()
        {
            return
                "" +
                "" +
                Farsi.Letter.FHistory_1_9_0_64 +
                Farsi.Letter.FHistory_1_6_4_3 +
                Farsi.Letter.FHistory_1_6_3_4 +
                Farsi.Letter.FHistory_1_1_4_4 +
                Farsi.Letter.FHistory_1_7_3_15 +
                Farsi.Letter.FHistory_1_7_2_14 +
                Farsi.Letter.FHistory_1_7_2_15 +
                "";
        }

        /// <summary>
        /// This section comes last in GetHistory, which appends FHistoryEnd and FHistoryFooter
        /// directly after its two fragments.
        /// </summary>
        public static string GetHistory_1_0()
        {
            return
                "" +
                Farsi.Letter.FHistory_1_9_0_65 +
                Farsi.Letter.FHistory_1_9_0_66 +
                "";
        }
        #endregion
    }
}
