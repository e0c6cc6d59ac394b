namespace EasyGameClub
{
    partial class MainForm
    {
        private System.Windows.Forms.ToolStripMenuItem supportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem internetMenuItem;
        private System.Windows.Forms.ToolStripMenuItem appRestartMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusBarMenuItem;

        /// <summary>
        /// The main window that is open, or null.
        /// </summary>
        public static MainForm Instance
        {
            get
            {
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                    if (form is MainForm)
                        return (MainForm)form;
                return null;
            }
        }

        internal bool IsChildOpened(string formName)
        {
            return CanOpenForm(formName);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.gamePanelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem40 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem63 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem39 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem42 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem43 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem44 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem45 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem46 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem47 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem48 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem49 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem50 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem51 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem52 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem53 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem55 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem56 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem57 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem80 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem54 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem58 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem59 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem61 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem62 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem64 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem65 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem60 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem66 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem67 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem84 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem83 = new System.Windows.Forms.ToolStripMenuItem();
            this.showToolbarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem85 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem68 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem79 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem86 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem87 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem88 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem89 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem90 = new System.Windows.Forms.ToolStripMenuItem();
            this.supportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.internetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.appRestartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem69 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem70 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem71 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem72 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem73 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem74 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem75 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem81 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem76 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem77 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.dateStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.userStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.holidayStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.takavoliStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.trialStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mdiTabStrip = new ValdaLor.MdiTabStrip.MdiTabStrip();
            this.clock = new ValdaLor.AnalogClock.Clock();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.mdiContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuStrip1.SuspendLayout();
            this.ToolStrip.SuspendLayout();
            this.StatusStrip1.SuspendLayout();
            this.mdiContextMenuStrip.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // toolStripMenuItem1
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "اطلاعات پایه";
            // toolStripMenuItem2
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "اشخاص";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.personListMenu_Click);
            // toolStripMenuItem3
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "گروه های اشخاص";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.personGroupListMenu_Click);
            // toolStripMenuItem4
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Text = "انواع بازی";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.gameTypeListMenu_Click);
            // toolStripMenuItem5
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Text = "میزهای بازی";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.gameTableListMenu_Click);
            // toolStripMenuItem6
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Text = "تعریف میز بازی";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.gameTableAddMenu_Click);
            // toolStripMenuItem7
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Text = "حساب های بانکی";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.bankListMenu_Click);
            // toolStripMenuItem8
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Text = "واحدهای کالا";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.unitListMenu_Click);
            // toolStripMenuItem9
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Text = "انواع هزینه";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.costListMenu_Click);
            // toolStripMenuItem11
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Text = "انواع درآمد";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.incomeTypeMenu_Click);
            // toolStripMenuItem12
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Text = "دستگاه های کارتخوان";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.posListMenu_Click);
            // toolStripMenuItem13
            this.toolStripMenuItem13.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem10,
            this.toolStripMenuItem14,
            this.toolStripMenuItem15});
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Text = "فروشگاه";
            // toolStripMenuItem10
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Text = "کالاها";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.productListMenu_Click);
            // toolStripMenuItem14
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Text = "خدمات و بازی ها";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.serviceGameMenu_Click);
            // toolStripMenuItem15
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Text = "لیست قیمت";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.priceListMenus_Click);
            // toolStripMenuItem16
            this.toolStripMenuItem16.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gamePanelMenuItem,
            this.toolStripMenuItem40,
            this.toolStripMenuItem17});
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Text = "مدیریت";
            // gamePanelMenuItem
            this.gamePanelMenuItem.Name = "gamePanelMenuItem";
            this.gamePanelMenuItem.Text = "پنل بازی";
            this.gamePanelMenuItem.Click += new System.EventHandler(this.gamePanelMenu_Click);
            // toolStripMenuItem40
            this.toolStripMenuItem40.Name = "toolStripMenuItem40";
            this.toolStripMenuItem40.Text = "فاکتورها";
            this.toolStripMenuItem40.Click += new System.EventHandler(this.factorMenu_Click);
            // toolStripMenuItem17
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Text = "رزروها";
            this.toolStripMenuItem17.Click += new System.EventHandler(this.reserveListMenu_Click);
            // toolStripMenuItem18
            this.toolStripMenuItem18.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem19,
            this.toolStripMenuItem20,
            this.toolStripMenuItem21,
            this.toolStripMenuItem22,
            this.toolStripMenuItem23});
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Text = "امور مالی";
            // toolStripMenuItem19
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Text = "پرداخت ها";
            this.toolStripMenuItem19.Click += new System.EventHandler(this.saveFinanceMenu_Click);
            // toolStripMenuItem20
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Text = "دریافت ها";
            this.toolStripMenuItem20.Click += new System.EventHandler(this.fetchFinanceMenu_Click);
            // toolStripMenuItem21
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Text = "هزینه ها";
            this.toolStripMenuItem21.Click += new System.EventHandler(this.costMenu_Click);
            // toolStripMenuItem22
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Text = "درآمدها";
            this.toolStripMenuItem22.Click += new System.EventHandler(this.incomeMenu_Click);
            // toolStripMenuItem23
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Text = "انتقال وجه";
            this.toolStripMenuItem23.Click += new System.EventHandler(this.transferMenu_Click);
            // toolStripMenuItem24
            this.toolStripMenuItem24.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem25,
            this.toolStripMenuItem26,
            this.toolStripMenuItem27,
            this.toolStripMenuItem28,
            this.toolStripMenuItem63,
            this.toolStripMenuItem31,
            this.toolStripMenuItem32,
            this.toolStripMenuItem33,
            this.toolStripMenuItem34,
            this.toolStripMenuItem36,
            this.toolStripMenuItem37,
            this.toolStripMenuItem38,
            this.toolStripMenuItem39,
            this.toolStripMenuItem41,
            this.toolStripMenuItem42,
            this.toolStripMenuItem43,
            this.toolStripMenuItem44,
            this.toolStripMenuItem45,
            this.toolStripMenuItem46,
            this.toolStripMenuItem47});
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Text = "گزارش ها";
            // toolStripMenuItem25
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Text = "گزارش اشخاص";
            this.toolStripMenuItem25.Click += new System.EventHandler(this.personsReportMenu_Click);
            // toolStripMenuItem26
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Text = "گزارش بانک ها";
            this.toolStripMenuItem26.Click += new System.EventHandler(this.bankReportMenu_Click);
            // toolStripMenuItem27
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Text = "گزارش انواع بازی";
            this.toolStripMenuItem27.Click += new System.EventHandler(this.gameTypeReportMenu_Click);
            // toolStripMenuItem28
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Text = "گزارش میزهای بازی";
            this.toolStripMenuItem28.Click += new System.EventHandler(this.gameTableReportMenu_Click);
            // toolStripMenuItem63
            this.toolStripMenuItem63.Name = "toolStripMenuItem63";
            this.toolStripMenuItem63.Text = "گزارش کالاها";
            this.toolStripMenuItem63.Click += new System.EventHandler(this.productReportMenu_Click);
            // toolStripMenuItem31
            this.toolStripMenuItem31.Name = "toolStripMenuItem31";
            this.toolStripMenuItem31.Text = "گزارش خدمات و بازی ها";
            this.toolStripMenuItem31.Click += new System.EventHandler(this.serviceGameReportMenu_Click);
            // toolStripMenuItem32
            this.toolStripMenuItem32.Name = "toolStripMenuItem32";
            this.toolStripMenuItem32.Text = "گزارش فاکتورها";
            this.toolStripMenuItem32.Click += new System.EventHandler(this.factorReportMenu_Click);
            // toolStripMenuItem33
            this.toolStripMenuItem33.Name = "toolStripMenuItem33";
            this.toolStripMenuItem33.Text = "گزارش پرداخت ها";
            this.toolStripMenuItem33.Click += new System.EventHandler(this.payReportMenu_Click);
            // toolStripMenuItem34
            this.toolStripMenuItem34.Name = "toolStripMenuItem34";
            this.toolStripMenuItem34.Text = "گزارش دریافت ها";
            this.toolStripMenuItem34.Click += new System.EventHandler(this.receiveReportMenu_Click);
            // toolStripMenuItem36
            this.toolStripMenuItem36.Name = "toolStripMenuItem36";
            this.toolStripMenuItem36.Text = "گزارش هزینه ها";
            this.toolStripMenuItem36.Click += new System.EventHandler(this.costReportMenu_Click);
            // toolStripMenuItem37
            this.toolStripMenuItem37.Name = "toolStripMenuItem37";
            this.toolStripMenuItem37.Text = "گزارش درآمدها";
            this.toolStripMenuItem37.Click += new System.EventHandler(this.incomeReportMenu_Click);
            // toolStripMenuItem38
            this.toolStripMenuItem38.Name = "toolStripMenuItem38";
            this.toolStripMenuItem38.Text = "گزارش انتقال وجه";
            this.toolStripMenuItem38.Click += new System.EventHandler(this.transferReportMenu_Click);
            // toolStripMenuItem39
            this.toolStripMenuItem39.Name = "toolStripMenuItem39";
            this.toolStripMenuItem39.Text = "گزارش خلاصه";
            this.toolStripMenuItem39.Click += new System.EventHandler(this.BriefReportMenu_Click);
            // toolStripMenuItem41
            this.toolStripMenuItem41.Name = "toolStripMenuItem41";
            this.toolStripMenuItem41.Text = "گزارش سود و زیان";
            this.toolStripMenuItem41.Click += new System.EventHandler(this.profitMenu_Click);
            // toolStripMenuItem42
            this.toolStripMenuItem42.Name = "toolStripMenuItem42";
            this.toolStripMenuItem42.Text = "گزارش بدهکاران و بستانکاران";
            this.toolStripMenuItem42.Click += new System.EventHandler(this.debCreReportMenu_Click);
            // toolStripMenuItem43
            this.toolStripMenuItem43.Name = "toolStripMenuItem43";
            this.toolStripMenuItem43.Text = "دفتر معین";
            this.toolStripMenuItem43.Click += new System.EventHandler(this.generalLedgerMenu_Click);
            // toolStripMenuItem44
            this.toolStripMenuItem44.Name = "toolStripMenuItem44";
            this.toolStripMenuItem44.Text = "معین حساب";
            this.toolStripMenuItem44.Click += new System.EventHandler(this.accountMoeenMenu_Click);
            // toolStripMenuItem45
            this.toolStripMenuItem45.Name = "toolStripMenuItem45";
            this.toolStripMenuItem45.Text = "وضعیت مالی";
            this.toolStripMenuItem45.Click += new System.EventHandler(this.statusFinance_Click);
            // toolStripMenuItem46
            this.toolStripMenuItem46.Name = "toolStripMenuItem46";
            this.toolStripMenuItem46.Text = "گزارش عملکرد";
            this.toolStripMenuItem46.Click += new System.EventHandler(this.performanceMenu_Click);
            // toolStripMenuItem47
            this.toolStripMenuItem47.Name = "toolStripMenuItem47";
            this.toolStripMenuItem47.Text = "نمودار مالی";
            this.toolStripMenuItem47.Click += new System.EventHandler(this.financeChartMenu_Click);
            // toolStripMenuItem48
            this.toolStripMenuItem48.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem49,
            this.toolStripMenuItem50,
            this.toolStripMenuItem51,
            this.toolStripMenuItem52});
            this.toolStripMenuItem48.Name = "toolStripMenuItem48";
            this.toolStripMenuItem48.Text = "ابزارها";
            // toolStripMenuItem49
            this.toolStripMenuItem49.Name = "toolStripMenuItem49";
            this.toolStripMenuItem49.Text = "دفترچه تلفن";
            this.toolStripMenuItem49.Click += new System.EventHandler(this.tellListMenu_Click);
            // toolStripMenuItem50
            this.toolStripMenuItem50.Name = "toolStripMenuItem50";
            this.toolStripMenuItem50.Text = "یادآورها";
            this.toolStripMenuItem50.Click += new System.EventHandler(this.reminderListMenu_Click);
            // toolStripMenuItem51
            this.toolStripMenuItem51.Name = "toolStripMenuItem51";
            this.toolStripMenuItem51.Text = "ارسال گروهی پیامک";
            this.toolStripMenuItem51.Click += new System.EventHandler(this.sMSGroupSend_Click);
            // toolStripMenuItem52
            this.toolStripMenuItem52.Name = "toolStripMenuItem52";
            this.toolStripMenuItem52.Text = "بازی ها";
            this.toolStripMenuItem52.Click += new System.EventHandler(this.ToolsGamesMenu_Click);
            // toolStripMenuItem53
            this.toolStripMenuItem53.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem55,
            this.toolStripMenuItem56,
            this.toolStripMenuItem57,
            this.toolStripMenuItem80,
            this.toolStripMenuItem54,
            this.toolStripMenuItem58});
            this.toolStripMenuItem53.Name = "toolStripMenuItem53";
            this.toolStripMenuItem53.Text = "بانک اطلاعاتی";
            // toolStripMenuItem55
            this.toolStripMenuItem55.Name = "toolStripMenuItem55";
            this.toolStripMenuItem55.Text = "پشتیبان گیری";
            this.toolStripMenuItem55.Click += new System.EventHandler(this.databaseBackupMenu_Click);
            // toolStripMenuItem56
            this.toolStripMenuItem56.Name = "toolStripMenuItem56";
            this.toolStripMenuItem56.Text = "بازیابی پشتیبان";
            this.toolStripMenuItem56.Click += new System.EventHandler(this.databaseRestoreMenu_Click);
            // toolStripMenuItem57
            this.toolStripMenuItem57.Name = "toolStripMenuItem57";
            this.toolStripMenuItem57.Text = "پشتیبان گیری خودکار";
            this.toolStripMenuItem57.Click += new System.EventHandler(this.autoBackupMenu_Click);
            // toolStripMenuItem80
            this.toolStripMenuItem80.Name = "toolStripMenuItem80";
            this.toolStripMenuItem80.Text = "بهینه سازی";
            this.toolStripMenuItem80.Click += new System.EventHandler(this.databaseOptimiseMenu_Click);
            // toolStripMenuItem54
            this.toolStripMenuItem54.Name = "toolStripMenuItem54";
            this.toolStripMenuItem54.Text = "بازسازی بانک اطلاعاتی";
            this.toolStripMenuItem54.Click += new System.EventHandler(this.databaseResetMenu_Click);
            // toolStripMenuItem58
            this.toolStripMenuItem58.Name = "toolStripMenuItem58";
            this.toolStripMenuItem58.Text = "گزارش پشتیبان گیری";
            this.toolStripMenuItem58.Click += new System.EventHandler(this.backupReportMenu_Click);
            // toolStripMenuItem59
            this.toolStripMenuItem59.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem61,
            this.toolStripMenuItem62,
            this.toolStripMenuItem64,
            this.toolStripMenuItem65});
            this.toolStripMenuItem59.Name = "toolStripMenuItem59";
            this.toolStripMenuItem59.Text = "تنظیمات";
            // toolStripMenuItem61
            this.toolStripMenuItem61.Name = "toolStripMenuItem61";
            this.toolStripMenuItem61.Text = "تنظیمات عمومی";
            this.toolStripMenuItem61.Click += new System.EventHandler(this.settingMenu_Click);
            // toolStripMenuItem62
            this.toolStripMenuItem62.Name = "toolStripMenuItem62";
            this.toolStripMenuItem62.Text = "تنظیمات چاپ";
            this.toolStripMenuItem62.Click += new System.EventHandler(this.printSettingsMenu_Click);
            // toolStripMenuItem64
            this.toolStripMenuItem64.Name = "toolStripMenuItem64";
            this.toolStripMenuItem64.Text = "تنظیمات محلی";
            this.toolStripMenuItem64.Click += new System.EventHandler(this.LocalSettingMenu_Click);
            // toolStripMenuItem65
            this.toolStripMenuItem65.Name = "toolStripMenuItem65";
            this.toolStripMenuItem65.Text = "تنظیمات نرم افزار";
            this.toolStripMenuItem65.Click += new System.EventHandler(this.SoftwareSettingMenu_Click);
            // toolStripMenuItem60
            this.toolStripMenuItem60.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem35,
            this.toolStripMenuItem66,
            this.toolStripMenuItem67});
            this.toolStripMenuItem60.Name = "toolStripMenuItem60";
            this.toolStripMenuItem60.Text = "کاربران";
            // toolStripMenuItem35
            this.toolStripMenuItem35.Name = "toolStripMenuItem35";
            this.toolStripMenuItem35.Text = "کاربران";
            this.toolStripMenuItem35.Click += new System.EventHandler(this.userListMenu_Click);
            // toolStripMenuItem66
            this.toolStripMenuItem66.Name = "toolStripMenuItem66";
            this.toolStripMenuItem66.Text = "تغییر رمز عبور";
            this.toolStripMenuItem66.Click += new System.EventHandler(this.userPassMenu_Click);
            // toolStripMenuItem67
            this.toolStripMenuItem67.Name = "toolStripMenuItem67";
            this.toolStripMenuItem67.Text = "گزارش عملکرد کاربران";
            this.toolStripMenuItem67.Click += new System.EventHandler(this.usreReportMenu_Click);
            // toolStripMenuItem84
            this.toolStripMenuItem84.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem83,
            this.showToolbarMenuItem,
            this.statusBarMenuItem});
            this.toolStripMenuItem84.Name = "toolStripMenuItem84";
            this.toolStripMenuItem84.Text = "پنجره ها";
            // toolStripMenuItem83
            this.toolStripMenuItem83.Name = "toolStripMenuItem83";
            this.toolStripMenuItem83.Text = "بستن همه پنجره ها";
            this.toolStripMenuItem83.Click += new System.EventHandler(this.CloseAllWindows_Click);
            // showToolbarMenuItem
            this.showToolbarMenuItem.Name = "showToolbarMenuItem";
            this.showToolbarMenuItem.Text = "نوار ابزار";
            this.showToolbarMenuItem.Click += new System.EventHandler(this.ShowToolbarMenuItem_Click);
            // statusBarMenuItem
            this.statusBarMenuItem.Name = "statusBarMenuItem";
            this.statusBarMenuItem.Text = "نوار وضعیت";
            this.statusBarMenuItem.Click += new System.EventHandler(this.statusMenu_Click);
            // toolStripMenuItem85
            this.toolStripMenuItem85.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem68,
            this.toolStripMenuItem79,
            this.toolStripMenuItem86,
            this.toolStripMenuItem87,
            this.toolStripMenuItem88,
            this.toolStripMenuItem30,
            this.toolStripMenuItem29,
            this.toolStripMenuItem89,
            this.toolStripMenuItem90});
            this.toolStripMenuItem85.Name = "toolStripMenuItem85";
            this.toolStripMenuItem85.Text = "راهنما";
            // toolStripMenuItem68
            this.toolStripMenuItem68.Name = "toolStripMenuItem68";
            this.toolStripMenuItem68.Text = "راهنمای نرم افزار";
            this.toolStripMenuItem68.Click += new System.EventHandler(this.guidMenu_Click);
            // toolStripMenuItem79
            this.toolStripMenuItem79.Name = "toolStripMenuItem79";
            this.toolStripMenuItem79.Text = "راهنمای تراکنش های خاطرآموز";
            this.toolStripMenuItem79.Click += new System.EventHandler(this.khateramozMenu_Click);
            // toolStripMenuItem86
            this.toolStripMenuItem86.Name = "toolStripMenuItem86";
            this.toolStripMenuItem86.Text = "تاریخچه نسخه ها";
            this.toolStripMenuItem86.Click += new System.EventHandler(this.historyMenu_Click);
            // toolStripMenuItem87
            this.toolStripMenuItem87.Name = "toolStripMenuItem87";
            this.toolStripMenuItem87.Text = "نظرات و پیشنهادها";
            this.toolStripMenuItem87.Click += new System.EventHandler(this.commentMenu_Click);
            // toolStripMenuItem88
            this.toolStripMenuItem88.Name = "toolStripMenuItem88";
            this.toolStripMenuItem88.Text = "مشخصات کاربری";
            this.toolStripMenuItem88.Click += new System.EventHandler(this.profileMenu_Click);
            // toolStripMenuItem30
            this.toolStripMenuItem30.Name = "toolStripMenuItem30";
            this.toolStripMenuItem30.Text = "بررسی به روزرسانی";
            this.toolStripMenuItem30.Click += new System.EventHandler(this.updateMenu_Click);
            // toolStripMenuItem29
            this.toolStripMenuItem29.Name = "toolStripMenuItem29";
            this.toolStripMenuItem29.Text = "فعال سازی نرم افزار";
            this.toolStripMenuItem29.Click += new System.EventHandler(this.License_LockChangeEvent);
            // toolStripMenuItem89
            this.toolStripMenuItem89.Name = "toolStripMenuItem89";
            this.toolStripMenuItem89.Text = "والدالر";
            this.toolStripMenuItem89.Click += new System.EventHandler(this.valdalorMenu_Click);
            // toolStripMenuItem90
            this.toolStripMenuItem90.Name = "toolStripMenuItem90";
            this.toolStripMenuItem90.Text = "درباره نرم افزار";
            this.toolStripMenuItem90.Click += new System.EventHandler(this.aboutMenu_Click);
            // supportMenuItem
            this.supportMenuItem.Name = "supportMenuItem";
            this.supportMenuItem.Text = "پشتیبانی";
            this.supportMenuItem.Click += new System.EventHandler(this.SupportLink_Click);
            // internetMenuItem
            this.internetMenuItem.Name = "internetMenuItem";
            this.internetMenuItem.Text = "سایت گیم کلاب";
            this.internetMenuItem.Click += new System.EventHandler(this.internetMenu_Click);
            // appRestartMenuItem
            this.appRestartMenuItem.Name = "appRestartMenuItem";
            this.appRestartMenuItem.Text = "اجرای مجدد";
            this.appRestartMenuItem.Click += new System.EventHandler(this.appRestartMenu_Click);
            // exitMenuItem
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Text = "خروج";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenu_Click);
            // menuStrip1
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem13,
            this.toolStripMenuItem16,
            this.toolStripMenuItem18,
            this.toolStripMenuItem24,
            this.toolStripMenuItem48,
            this.toolStripMenuItem53,
            this.toolStripMenuItem59,
            this.toolStripMenuItem60,
            this.toolStripMenuItem84,
            this.toolStripMenuItem85,
            this.supportMenuItem,
            this.internetMenuItem,
            this.appRestartMenuItem,
            this.exitMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.MdiWindowListItem = this.toolStripMenuItem84;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            // ToolStrip
            this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripButton7});
            this.ToolStrip.Location = new System.Drawing.Point(0, 24);
            this.ToolStrip.Name = "ToolStrip";
            this.ToolStrip.Size = new System.Drawing.Size(1000, 70);
            this.ToolStrip.TabIndex = 1;
            // toolStripButton1
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "اشخاص";
            this.toolStripButton1.Tag = "1 1";
            this.toolStripButton1.Click += new System.EventHandler(this.personListMenu_Click);
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            // toolStripButton2
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "کالاها";
            this.toolStripButton2.Tag = "2 1";
            this.toolStripButton2.Click += new System.EventHandler(this.productListMenu_Click);
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            // toolStripButton3
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "پنل بازی";
            this.toolStripButton3.Tag = "3 1";
            this.toolStripButton3.Click += new System.EventHandler(this.gamePanelMenu_Click);
            this.toolStripButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            // toolStripButton4
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Text = "فاکتورها";
            this.toolStripButton4.Tag = "3 2";
            this.toolStripButton4.Click += new System.EventHandler(this.factorMenu_Click);
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            // toolStripButton5
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Text = "گزارش خلاصه";
            this.toolStripButton5.Tag = "5 13";
            this.toolStripButton5.Click += new System.EventHandler(this.BriefReportMenu_Click);
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            // toolStripButton6
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Text = "پشتیبان گیری";
            this.toolStripButton6.Tag = "7 1";
            this.toolStripButton6.Click += new System.EventHandler(this.databaseBackupMenu_Click);
            this.toolStripButton6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            // toolStripButton7
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Text = "فعال سازی";
            this.toolStripButton7.Tag = "";
            this.toolStripButton7.Click += new System.EventHandler(this.License_LockChangeEvent);
            this.toolStripButton7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            // StatusStrip1
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateStatusLabel,
            this.toolStripStatusLabel1,
            this.userStatusLabel,
            this.toolStripStatusLabel2,
            this.holidayStatusLabel,
            this.takavoliStatusLabel,
            this.trialStatusLabel});
            this.StatusStrip1.Location = new System.Drawing.Point(0, 578);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.StatusStrip1.TabIndex = 2;
            this.dateStatusLabel.Name = "dateStatusLabel";
            this.dateStatusLabel.Text = "امروز: ";
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "|";
            this.userStatusLabel.Name = "userStatusLabel";
            this.userStatusLabel.Text = "";
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "";
            this.toolStripStatusLabel2.Spring = true;
            this.holidayStatusLabel.Name = "holidayStatusLabel";
            this.holidayStatusLabel.Text = "";
            this.takavoliStatusLabel.Name = "takavoliStatusLabel";
            this.takavoliStatusLabel.Text = "کاربر محدود";
            this.trialStatusLabel.Name = "trialStatusLabel";
            this.trialStatusLabel.Text = "";
            this.takavoliStatusLabel.Visible = false;
            // mdiContextMenuStrip
            this.mdiContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem69,
            this.toolStripMenuItem70,
            this.toolStripMenuItem71,
            this.toolStripMenuItem72,
            this.toolStripMenuItem73});
            this.mdiContextMenuStrip.Name = "mdiContextMenuStrip";
            // toolStripMenuItem69
            this.toolStripMenuItem69.Name = "toolStripMenuItem69";
            this.toolStripMenuItem69.Text = "اشخاص";
            this.toolStripMenuItem69.Tag = "1 1";
            this.toolStripMenuItem69.Click += new System.EventHandler(this.personListMenu_Click);
            // toolStripMenuItem70
            this.toolStripMenuItem70.Name = "toolStripMenuItem70";
            this.toolStripMenuItem70.Text = "پنل بازی";
            this.toolStripMenuItem70.Tag = "3 1";
            this.toolStripMenuItem70.Click += new System.EventHandler(this.gamePanelMenu_Click);
            // toolStripMenuItem71
            this.toolStripMenuItem71.Name = "toolStripMenuItem71";
            this.toolStripMenuItem71.Text = "فاکتورها";
            this.toolStripMenuItem71.Tag = "3 2";
            this.toolStripMenuItem71.Click += new System.EventHandler(this.factorMenu_Click);
            // toolStripMenuItem72
            this.toolStripMenuItem72.Name = "toolStripMenuItem72";
            this.toolStripMenuItem72.Text = "رزروها";
            this.toolStripMenuItem72.Tag = "3 3";
            this.toolStripMenuItem72.Click += new System.EventHandler(this.reserveListMenu_Click);
            // toolStripMenuItem73
            this.toolStripMenuItem73.Name = "toolStripMenuItem73";
            this.toolStripMenuItem73.Text = "کالاها";
            this.toolStripMenuItem73.Tag = "2 1";
            this.toolStripMenuItem73.Click += new System.EventHandler(this.productListMenu_Click);
            // contextMenuStrip1
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem74,
            this.toolStripMenuItem75,
            this.toolStripMenuItem81,
            this.toolStripMenuItem76,
            this.toolStripMenuItem77});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // toolStripMenuItem74
            this.toolStripMenuItem74.Name = "toolStripMenuItem74";
            this.toolStripMenuItem74.Text = "پنل بازی";
            this.toolStripMenuItem74.Click += new System.EventHandler(this.gamePanelMenu_Click);
            // toolStripMenuItem75
            this.toolStripMenuItem75.Name = "toolStripMenuItem75";
            this.toolStripMenuItem75.Text = "فاکتورها";
            this.toolStripMenuItem75.Click += new System.EventHandler(this.factorMenu_Click);
            // toolStripMenuItem81
            this.toolStripMenuItem81.Name = "toolStripMenuItem81";
            this.toolStripMenuItem81.Text = "تنظیمات عمومی";
            this.toolStripMenuItem81.Click += new System.EventHandler(this.settingMenu_Click);
            // toolStripMenuItem76
            this.toolStripMenuItem76.Name = "toolStripMenuItem76";
            this.toolStripMenuItem76.Text = "درباره نرم افزار";
            this.toolStripMenuItem76.Click += new System.EventHandler(this.aboutMenu_Click);
            // toolStripMenuItem77
            this.toolStripMenuItem77.Name = "toolStripMenuItem77";
            this.toolStripMenuItem77.Text = "خروج";
            this.toolStripMenuItem77.Click += new System.EventHandler(this.exitMenu_Click);
            // notifyIcon1
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Text = "گیم کلاب";
            this.notifyIcon1.Visible = true;
            // mdiTabStrip
            this.mdiTabStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.mdiTabStrip.Name = "mdiTabStrip";
            this.mdiTabStrip.Visible = false;
            this.mdiTabStrip.TabShown += new System.EventHandler<ValdaLor.MdiTabStrip.MdiTabStripTabEventArgs>(this.mdiTabStrip_TabShown);
            this.mdiTabStrip.TabClosed += new System.EventHandler<ValdaLor.MdiTabStrip.MdiTabStripTabEventArgs>(this.mdiTabStrip_TabClosed);
            // clock
            this.clock.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.clock.Location = new System.Drawing.Point(12, 440);
            this.clock.Name = "clock";
            this.clock.Size = new System.Drawing.Size(130, 130);
            // MainForm
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.clock);
            this.Controls.Add(this.mdiTabStrip);
            this.Controls.Add(this.ToolStrip);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.StatusStrip1);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "پنل مدیریت";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ToolStrip.ResumeLayout(false);
            this.ToolStrip.PerformLayout();
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.mdiContextMenuStrip.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
