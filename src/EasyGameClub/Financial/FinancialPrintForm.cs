/*
 * Shows a printable invoice for one financial record in an embedded web browser. The constructor
 * stores the record id, print mode and finance type, picks the page size, and sets the captions,
 * column-alias prefixes and visible option boxes for that type. On load the form wires up the
 * page-size combo and the keyboard shortcuts, then calls ListRefreshing. ListRefreshing queries
 * one row, builds the header and content string lists, turns them into HTML through PrintHtml and
 * loads that into the browser. Every option checkbox and every page-size change calls
 * ListRefreshing again, so the whole page is rebuilt from the database each time. Print, preview,
 * page setup and PDF export all act on whatever document the browser currently holds.
 */
using EasyGameClub.Properties;
using ValdaLor.Controls;
using ValdaLor.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using static ValdaLor.Code.Utils;
using static ValdaLor.Classes.ControlTools;
using Softwares = ValdaLor.Classes.Constants.Softwares;
using SoftwareGroups = ValdaLor.Classes.Constants.SoftwareGroups;

namespace EasyGameClub.Financial
{
    /// <summary>
    /// فاکتور های مالی
    /// </summary>
    public class FinancialPrintForm : LocalForm
    {
        /// <summary>
        /// Both lists are rebuilt from scratch on each refresh and filled in matching order: eight
        /// entries each, or eleven each for BuyCheck and SellCheck.
        /// </summary>
        private List<string> _headerList;
        private List<string> _conten;
        /// <summary>
        /// The record key. It is concatenated directly into the WHERE clause of whichever query
        /// matches _ftype.
        /// </summary>
        private int _itemId;
        /// <summary>
        /// Chooses the captions in the constructor, and the query and field layout in
        /// ListRefreshing.
        /// </summary>
        private FinanceTypes _ftype;
        /// <summary>
        /// Thermal selects PrintHtml.ThermalPage and hides the page-size combo. A4 and A5 both go
        /// through PrintHtml.Page.
        /// </summary>
        private PrintTypes _printType;
        private string _mainTitle;
        /// <summary>
        /// Every case in the constructor gives both prefixes the same value. Column aliases are
        /// found by prefix plus suffix, so "Check" + "Amount" reads CheckAmount.
        /// </summary>
        private string _valuePrefix;
        private string _textPrefix;
        /// <summary>
        /// Header labels for the two party rows. _address is empty for Transfer and Dealing, and
        /// those types use fixed marker strings in place of _top.
        /// </summary>
        private string _address;
        private string _top;
        /// <summary>
        /// Set only for BuyCheck and SellCheck, and read only in the check-only branch of
        /// ListRefreshing. It therefore stays null for every type that never reads it.
        /// </summary>
        private string _checkAuth;

        private IContainer components;
        private ToolStripButton bsPrintPreview;
        private ToolStripButton bsPrint;
        private ToolStripButton bsPageSetup;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripComboBox chPageSize;
        private ToolStripButton bsExportPdf;
        private ToolStrip toolStrip2;
        /// <summary>
        /// Holds the generated HTML. The print, preview, page-setup and export actions all work on
        /// this browser's document.
        /// </summary>
        private WebBrowser Webview_chpa;
        /// <summary>
        /// The five option checkboxes. A CheckedChanged on any of them triggers a full rebuild
        /// through Settings_ChangedClick.
        /// </summary>
        private ToolStripCheckBox chType;
        private ToolStripCheckBox bsCardNo;
        private ToolStripCheckBox bsPayCost;
        private ToolStripCheckBox bsSayadDueDate;
        private ToolStripCheckBox bsCheckDesc;

        /// <summary>
        /// فاکتور های مالی
        /// </summary>
        /// <param name="id"> کد سند </param>
        /// <param name="mode">حالت چاپ</param>
        /// <param name="type">نوع سند</param>
        public FinancialPrintForm(int id, PrintTypes mode, FinanceTypes type)
        {
            // This must run before the switches below, because they set properties on controls it
            // creates.
            InitializeComponent();
            SetFormFont(this);

            _itemId = id;
            _ftype = type;
            _printType = mode;

            // Indexes 0 and 1 match the combo's item order, "A4" then "A5". The index is set here,
            // before Load attaches SelectedIndexChanged, so setting it does not start a refresh
            // before the form is shown. Thermal leaves the combo unselected and hidden, enlarges
            // the form and relabels the export button.
            switch (_printType)
            {
                case PrintTypes.A4:
                    chPageSize.SelectedIndex = 0;
                    break;
                case PrintTypes.A5:
                    chPageSize.SelectedIndex = 1;
                    break;
                case PrintTypes.Thermal:
                    Size = new Size(550, 500);
                    chPageSize.Visible = false;
                    bsExportPdf.Text = "چاپ";
                    break;
            }

            // Each case sets the title, alias prefixes, party labels, option captions and window
            // text. Only BuyCheck and SellCheck keep bsSayadDueDate and bsCheckDesc visible.
            // Transfer and Dealing also hide bsCardNo, because their account slots do not depend
            // on it.
            switch (type)
            {
                case FinanceTypes.Pay:
                case FinanceTypes.PayLoan:
                    _mainTitle = "فاکتور پرداخت";
                    _valuePrefix = "Pay";
                    _textPrefix = "Pay";
                    _address = "تحویل گیر :";
                    _top = "پرداخت کننده : ";
                    chType.Text = "توضیحات";
                    bsCardNo.Text = "نوع و طرف حساب";
                    bsSayadDueDate.Visible = false;
                    bsCheckDesc.Visible = false;
                    Text = "فاکتور پرداخت";
                    break;
                // Received and ReceivedLoan share labels and prefixes, and so do Pay and PayLoan.
                // The pairs differ only in the query ListRefreshing runs.
                case FinanceTypes.Received:
                case FinanceTypes.ReceivedLoan:
                    _mainTitle = "فاکتور دریافت";
                    _valuePrefix = "Received";
                    _textPrefix = "Received";
                    _address = "تحویل دهنده : ";
                    _top = "تحویل گیرنده : ";
                    chType.Text = "توضیحات";
                    bsCardNo.Text = "نوع و طرف حساب";
                    bsSayadDueDate.Visible = false;
                    bsCheckDesc.Visible = false;
                    Text = "فاکتور دریافت";
                    break;
                case FinanceTypes.Cost:
                    _mainTitle = "فاکتور مخارج";
                    _valuePrefix = "Cost";
                    _textPrefix = "Cost";
                    _address = "بابت : ";
                    _top = "پرداخت کننده : ";
                    chType.Text = "توضیحات";
                    bsCardNo.Text = "نوع و طرف حساب";
                    bsSayadDueDate.Visible = false;
                    bsCheckDesc.Visible = false;
                    Text = "فاکتور مخارج";
                    break;
                case FinanceTypes.Income:
                    _mainTitle = "فاکتور درآمد";
                    _valuePrefix = "Income";
                    _textPrefix = "Income";
                    _address = "بابت : ";
                    _top = "دریافت کننده : ";
                    chType.Text = "توضیحات";
                    bsCardNo.Text = "نوع و طرف حساب";
                    bsSayadDueDate.Visible = false;
                    bsCheckDesc.Visible = false;
                    Text = "فاکتور درآمد";
                    break;
                case FinanceTypes.Transfer:
                    _mainTitle = "فاکتور انتقال بین حساب ها";
                    _valuePrefix = "Transfer";
                    _textPrefix = "Transfer";
                    _address = "";
                    _top = "از حساب : ";
                    chType.Text = "سزنامه و پانویس";
                    bsCardNo.Text = "شماره کارت";
                    bsCardNo.Visible = false;
                    bsSayadDueDate.Visible = false;
                    bsCheckDesc.Visible = false;
                    Text = "فاکتور انتقال بین حساب ها";
                    break;
                case FinanceTypes.Dealing:
                    _mainTitle = "فاکتور بده/بستان";
                    _valuePrefix = "Dealing";
                    _textPrefix = "Dealing";
                    _address = "";
                    _top = "طرف حساب : ";
                    chType.Text = "سزنامه و پانویس";
                    bsCardNo.Text = "شماره کارت";
                    bsCardNo.Visible = false;
                    bsSayadDueDate.Visible = false;
                    bsCheckDesc.Visible = false;
                    Text = "فاکتور بده/بستان";
                    break;
                // Both check types share the "Check" prefix, so their queries alias CheckDate,
                // CheckAmount, CheckCode and CheckDueDate. _checkAuth labels the extra row added
                // for checks.
                case FinanceTypes.BuyCheck:
                    _mainTitle = "فاکتور خرید چک";
                    _valuePrefix = "Check";
                    _textPrefix = "Check";
                    _address = "دریافت کننده";
                    _top = "صادر کننده : ";
                    _checkAuth = "کد رهگیری : ";
                    chType.Text = "توضیحات";
                    bsCardNo.Text = "نوع و طرف حساب";
                    Text = "فاکتور خرید چک";
                    break;
                case FinanceTypes.SellCheck:
                    _mainTitle = "فاکتور فروش چک";
                    _valuePrefix = "Check";
                    _textPrefix = "Check";
                    _address = "گیرنده";
                    _top = "صادر کننده : ";
                    _checkAuth = "قابل پرداخت : ";
                    bsSayadDueDate.Text = "تاریخ سررسید";
                    chType.Text = "توضیحات";
                    bsCardNo.Text = "نوع و طرف حساب";
                    Text = "فاکتور فروش چک";
                    break;
                case FinanceTypes.Harvest:
                    _mainTitle = "حواله بانکی برداشت از حساب";
                    _valuePrefix = "Harvest";
                    _textPrefix = "Harvest";
                    _address = "تاریخ حواله : ";
                    _top = "حواله بانکی : ";
                    chType.Text = "توضیحات";
                    bsCardNo.Text = "شماره کارت";
                    bsSayadDueDate.Visible = false;
                    bsCheckDesc.Visible = false;
                    Text = "حواله بانکی برداشت از حساب";
                    break;
                case FinanceTypes.Fund:
                    _mainTitle = "حواله بانکی واریز به حساب";
                    _valuePrefix = "Fund";
                    _textPrefix = "Fund";
                    _address = "تاریخ حواله : ";
                    _top = "حواله بانکی : ";
                    chType.Text = "توضیحات";
                    bsCardNo.Text = "شماره کارت";
                    bsSayadDueDate.Visible = false;
                    bsCheckDesc.Visible = false;
                    Text = "حواله بانکی واریز به حساب";
                    break;
                // Wage uses the "Salary" prefix because its query aliases SalaryDate,
                // SalaryAmount, SalaryPrivate and SalaryFee.
                case FinanceTypes.Wage:
                    _mainTitle = "حواله تخصیص حقوق";
                    _valuePrefix = "Salary";
                    _textPrefix = "Salary";
                    _address = "از حساب بانک : ";
                    _top = "به حساب بانک : ";
                    chType.Text = "توضیحات";
                    bsCardNo.Text = "شماره کارت";
                    bsSayadDueDate.Visible = false;
                    bsCheckDesc.Visible = false;
                    Text = "حواله تخصیص حقوق";
                    break;
            }
        }

        private void BsPrintPreview_ToolClick(object sender, EventArgs e)
        {
            Webview_chpa.ShowPrintPreviewDialog();
        }

        /// <summary>
        /// The combo handler is attached here, after the constructor has already set the index, so
        /// only later user changes rebuild the page.
        /// </summary>
        private void FinancialPrintForm_Load(object sender, EventArgs e)
        {
            chPageSize.SelectedIndexChanged += BrowserList_SelectedIndexChanged;
            // Esc closes the form. Ctrl+P, Ctrl+Q and Ctrl+T open print, preview and PDF export,
            // matching the toolbar tooltips. The handler only sees keys while the browser has
            // focus.
            Webview_chpa.PreviewKeyDown += (keySender, keyArgs) =>
            {
                if (keyArgs.KeyCode == Keys.Escape)
                    Close();
                else if (keyArgs.Control && keyArgs.KeyCode == Keys.P)
                    Webview_chpa.ShowPrintDialog();
                else if (keyArgs.Control && keyArgs.KeyCode == Keys.Q)
                    Webview_chpa.ShowPrintPreviewDialog();
                else if (keyArgs.Control && keyArgs.KeyCode == Keys.T)
                    BsExportPdf_ToolClick(keySender, keyArgs);
            };

            // First render. Everything shown depends on this call having filled DocumentText.
            ListRefreshing();
        }

        /// <summary>
        /// Rebuilds the page from the database: it opens the connection, runs one query, reads the
        /// first row, fills both lists, closes the reader and the connection, and then renders the
        /// HTML.
        /// </summary>
        private void ListRefreshing()
        {
            bool A5 = !(chPageSize.SelectedIndex == 1);

            // New lists on every call keep repeated refreshes from piling up entries. The first
            // two headers both carry the invoice title, one with each marker prefix.
            _headerList = new List<string> { "HeaderTitr" + _mainTitle, "PageTitr" + _mainTitle };
            _conten = new List<string>();

            // Only thermal output adds a line break after the address label.
            if (_printType == PrintTypes.Thermal)
                _headerList.Add(_address + "<br>");
            else
                _headerList.Add(_address);

            // These two header slots line up with the two content slots filled after the account.
            // Transfer and Dealing use fixed marker strings, and the other types use _top followed
            // by an empty header.
            if (_ftype == FinanceTypes.Transfer)
            {
                _headerList.Add("SrcMoveOut");
                _headerList.Add("");
            }
            else if (_ftype == FinanceTypes.Dealing)
            {
                _headerList.Add("SrcCheckOut");
                _headerList.Add("DestCheckIn");
            }
            else
            {
                _headerList.Add(_top);
                _headerList.Add("");
            }

            // Coin uses a quantity heading with no currency. Other software types append
            // CurrencyLabel.Currency to the amount heading.
            if (Spec.Software == Softwares.Coin)
            {
                _headerList.Add("HeaderTitrمقدار");
            }
            else
            {
                _headerList.Add("HeaderTitrمبلغ " + CurrencyLabel.Currency + " <br> ");
            }

            // Thermal output leaves the comment header blank. FooterTitr is always the last of the
            // eight base headers.
            _headerList.Add(_printType == PrintTypes.Thermal ? "" : "PageTitrCommentPrint");
            _headerList.Add("FooterTitr");

            // The connection opened here is closed again after the reader is closed, before the
            // HTML is built.
            Utils.OpenConnection();
            string commandText = "";
            // Column name spliced into the Dealing, BuyCheck, SellCheck, Harvest, Fund and Wage
            // queries. It defaults to ToBankName and becomes JyChannelPriceId for the software
            // types listed below.
            string details = "ToBankName";

            if (Spec.Software == Softwares.Club || Spec.Software == Softwares.GameClub ||
                                              Spec.Software == Softwares.Charge || Spec.Software == Softwares.Queue ||
                                              Spec.Software == Softwares.Apartment || Spec.Software == Softwares.Building ||
                                              Spec.Software == Softwares.Academy)
            {
                details = "JyChannelPriceId";
            }

            // Spliced only into the Dealing query's column list.
            string fnumber = "FNumber";
            string bankDetails = string.Empty;

            // Extends only the Wage query, adding CoinFee when the software is Coin.
            if (Spec.Software == Softwares.Coin)
            {
                bankDetails = ",CoinFee";
            }
            // The payment, receipt, cost and income queries read this program's tables. Each of the
            // others, written for another edition's tables, pads the stored date field to four characters with leading zeros. For
            // example, '7' becomes '0007' and '42' becomes '0042'. The CASE has no ELSE, so a
            // length outside 1 to 4 yields NULL. Column aliases are built from
            // _valuePrefix/_textPrefix, so that lookups such as "Pay" + "Amount" resolve to
            // PayAmount.
            switch (_ftype)
            {
                // The literal empty bank fields and the zero Private and Fee columns give this row
                // the same alias names as the other types, so the lookups by name below still
                // resolve. Because PayPrivate is 0, privateCheck stays empty for Pay.
                case FinanceTypes.Pay:
                    commandText = "SELECT p.Pay_DAT AS PayDate, s.Name AS AccountName, '' AS BankName, '' AS Branch, '' AS AccounntNo, b.ID AS JyChlID, b.Name AS JyChlName, p.Pay_DSC AS PayDescription, 0 AS PayPrivate, p.Pay_PRC AS PayAmount, 0 AS PayFee FROM (Pay p LEFT JOIN Persons s ON p.Per_ID = s.ID) LEFT JOIN Banks b ON p.BnkLoc_ID = b.ID WHERE p.ID = " + _itemId;
                    break;
                case FinanceTypes.Received:
                    commandText = "SELECT r.ReceiveDate AS ReceivedDate, s.Name AS AccountName, '' AS BankName, '' AS Branch, '' AS AccounntNo, b.ID AS JyChlID, b.Name AS JyChlName, r.ReceiveDesc AS ReceivedDescription, 0 AS ReceivedPrivate, r.ReceivePrice AS ReceivedAmount, 0 AS ReceivedFee FROM (Receive r LEFT JOIN Persons s ON r.PersonInfoId = s.ID) LEFT JOIN Banks b ON r.BankInfoId = b.ID WHERE r.ReceiveID = " + _itemId;
                    break;
                case FinanceTypes.Cost:
                    // The cost-type name is aliased CostName, which is the column the Cost branch
                    // reads as the account text.
                    commandText = "SELECT c.Date AS CostDate, t.Name AS CostName, b.ID AS JyChlID, b.Name AS JyChlName, c.[Desc] AS CostDescription, 0 AS CostPrivate, c.Price AS CostAmount, 0 AS CostFee FROM (Cost c LEFT JOIN ct_CostType t ON c.CostTypeID = t.ID) LEFT JOIN Banks b ON c.BankID = b.ID WHERE c.ID = " + _itemId;
                    break;
                case FinanceTypes.Income:
                    // Income also aliases its type name as CostName, so it shares the account
                    // lookup with Cost.
                    commandText = "SELECT i.Date AS IncomeDate, t.Name AS CostName, b.ID AS JyChlID, b.Name AS JyChlName, i.IncomeDesc AS IncomeDescription, 0 AS IncomePrivate, i.Price AS IncomeAmount, 0 AS IncomeFee FROM (incomes i LEFT JOIN tbl_incomeTypes t ON i.Type = t.ID) LEFT JOIN Banks b ON i.BankInfo = b.ID WHERE i.ID = " + _itemId;
                    break;
                case FinanceTypes.Transfer:
                    // Filters Financial rows to FnType 5. Dealing uses FnType 6, and both check
                    // types use FnType 7.
                    commandText = "SELECT case  length(TransferDate) when 4 THEN TransferDate when 1 THEN replace(TransferDate,TransferDate,'000'||TransferDate) when 2 THEN replace(TransferDate,TransferDate,'00'||TransferDate) when 3 THEN replace(TransferDate,TransferDate,'0'||TransferDate) end as TransferDate,YearName,FromAccountName AS AccountName,ToAccountName,CostName,ToDescription,Description AS TransferDescription,Amount AS TransferAmount,TransferFee FROM  ((((Financial LEFT JOIN CoinAccounts ON Financial.FromBankId = CoinAccounts.Id) left join Year on Financial.YearId=Year.Id)  LEFT JOIN CoinAccounts AS ToAccounts ON Financial.ToBankId = ToAccounts.Id) LEFT JOIN Cost ON Financial.TransferCostId = Cost.Id) left join users on Financial.UserId=users.id WHERE (Financial.FnType = 5) AND TransferId = " + _itemId;
                    break;
                case FinanceTypes.Dealing:
                    commandText = "SELECT case  length(DealingDate) when 4 THEN DealingDate when 1 THEN replace(DealingDate,DealingDate,'000'||DealingDate) when 2 THEN replace(DealingDate,DealingDate,'00'||DealingDate) when 3 THEN replace(DealingDate,DealingDate,'0'||DealingDate) end as DealingDate,YearName,FromAccountName AS AccountName,ToAccountName," + details + ",CostName,ToDescription,Description AS DealingDescription,ReceivedImage,Private,Amount AS DealingAmount,DealingFee," + fnumber + " FROM  ((((Financial LEFT JOIN CoinAccounts ON Financial.FromBankId = CoinAccounts.Id) left join Year on Financial.YearId=Year.Id)  LEFT JOIN CoinAccounts AS ToAccounts ON Financial.ToBankId = ToAccounts.Id) LEFT JOIN Cost ON Financial.DealingCostId = Cost.Id) left join users on Financial.UserId=users.id WHERE (Financial.FnType = 6) AND DealingId = " + _itemId;
                    break;
                case FinanceTypes.BuyCheck:
                    // BuyCheck requires BuyFnId to be NULL, while SellCheck requires FnId to be
                    // NULL. BuyCheck aliases SurrenDate as CheckDueDate, and SellCheck aliases
                    // SayadDueDate, so the due-date lookup uses one name for both.
                    commandText = "SELECT case  length(CheckDate) when 4 THEN CheckDate when 1 THEN replace(CheckDate,CheckDate,'000'||CheckDate) when 2 THEN replace(CheckDate,CheckDate,'00'||CheckDate) when 3 THEN replace(CheckDate,CheckDate,'0'||CheckDate) end as CheckDate,YearName ,CheckBankName,ChequePageno,SayadseriNo,CustomerName,CustomerName AS AccountName,BankName,Branch,AccounntNo," + details + ",SarradResult,SurrenDate AS CheckDueDate,CheckCode,AdminName,CostName,CheckDesc,CheckDesc AS CheckDescription,BuyImage,Checks.Amount AS CheckAmount,CheckFee FROM  ((((((Financial LEFT JOIN Checks ON Financial.FnId = Checks.Id) left join Year on Financial.YearId=Year.Id) LEFT JOIN Cost ON Financial.CostFromBankId = Cost.Id) LEFT JOIN CheckBook ON Checks.CheckSerialId = CheckBook.Id) LEFT JOIN Banks ON Checks.BankId = Banks.Id) LEFT JOIN Customer ON Checks.CustomerId = Customer.Id) LEFT JOIN Admins ON Checks.AdminId = Admins.Id WHERE (Financial.FnType = 7) AND (BuyFnId IS NULL) AND CheckId = " + _itemId;
                    break;
                case FinanceTypes.SellCheck:
                    commandText = "SELECT case  length(CheckDate) when 4 THEN CheckDate when 1 THEN replace(CheckDate,CheckDate,'000'||CheckDate) when 2 THEN replace(CheckDate,CheckDate,'00'||CheckDate) when 3 THEN replace(CheckDate,CheckDate,'0'||CheckDate) end as CheckDate,YearName,CheckBankName,ChequePageno,SayadseriNo,CustomerName,CustomerName AS AccountName,BankName,Branch,AccounntNo," + details + ",SayadCode,SayadDueDate AS CheckDueDate,CheckCode,AdminName,CostName,CheckDesc,CheckDesc AS CheckDescription,SaleImage,Checks.Amount AS CheckAmount,CheckFee FROM  ((((((Financial LEFT JOIN Checks ON Financial.FnId = Checks.Id) left join Year on Financial.YearId=Year.Id) LEFT JOIN Cost ON Financial.CostFromBankId = Cost.Id)  LEFT JOIN CheckBook ON Checks.CheckSerialId = CheckBook.Id) LEFT JOIN Banks ON Checks.BankId = Banks.Id) LEFT JOIN Customer ON Checks.CustomerId = Customer.Id) LEFT JOIN Admins ON Checks.AdminId = Admins.Id WHERE (Financial.FnType = 7) AND (FnId IS NULL) AND CheckId = " + _itemId;
                    break;
                case FinanceTypes.PayLoan:
                    // The loan queries keep only rows with a LoanId and return LoanName, which the
                    // loan branch uses as the account holder.
                    commandText = "SELECT case  length(PayDate) when 4 THEN PayDate when 1 THEN replace(PayDate,PayDate,'000'||PayDate) when 2 THEN replace(PayDate,PayDate,'00'||PayDate) when 3 THEN replace(PayDate,PayDate,'0'||PayDate) end as PayDate,YearName,LoanName,BankName,Branch,AccounntNo,ToBankName,Description AS PayDescription,Private AS PayPrivate,Amount AS PayAmount,PayFee FROM ((Financial LEFT JOIN Loans ON Financial.LoanId = Loans.Id) LEFT JOIN Banks ON Loans.BankId = Banks.Id) LEFT JOIN Year on Financial.YearId=Year.Id WHERE (Financial.LoanId IS NOT NULL) AND PayId = " + _itemId;
                    break;
                case FinanceTypes.ReceivedLoan:
                    commandText = "SELECT case  length(ReceivedDate) when 4 THEN ReceivedDate when 1 THEN replace(ReceivedDate,ReceivedDate,'000'||ReceivedDate) when 2 THEN replace(ReceivedDate,ReceivedDate,'00'||ReceivedDate) when 3 THEN replace(ReceivedDate,ReceivedDate,'0'||ReceivedDate) end as ReceivedDate,YearName,LoanName,BankName,Branch,AccounntNo,ToBankName,Description AS ReceivedDescription,Private AS ReceivedPrivate,Amount AS ReceivedAmount,ReceivedFee FROM ((Financial LEFT JOIN Loans ON Financial.LoanId = Loans.Id) LEFT JOIN Banks ON Loans.BankId = Banks.Id) LEFT JOIN Year on Financial.YearId=Year.Id WHERE (Financial.LoanId IS NOT NULL) AND ReceivedId = " + _itemId;
                    break;
                case FinanceTypes.Harvest:
                    // Harvest and Fund build AccountName by joining the bank name and account
                    // number with a space, e.g. a bank "X" and account "123" give "X 123".
                    commandText = "SELECT case  length(h.HarvestDate) when 4 THEN h.HarvestDate when 1 THEN replace(h.HarvestDate,h.HarvestDate,'000'||h.HarvestDate) when 2 THEN replace(h.HarvestDate,h.HarvestDate,'00'||h.HarvestDate) when 3 THEN replace(h.HarvestDate,h.HarvestDate,'0'||h.HarvestDate) end as HarvestDate,YearName,AdminName,CostName,Banks.BankName || ' ' || BankAccounts.AccounntNo As AccountName ,Banks.BankName,Branch,BankAccounts.AccounntNo," + details + ",Price AS HarvestAmount,h.Description AS HarvestDescription,Private AS HarvestPrivate,HarvestFee,CardNo FROM ((((Harvest AS h LEFT JOIN BankAccounts ON h.HarvestBankId = BankAccounts.Id) left join Year on h.YearId=Year.Id)  LEFT JOIN Banks ON BankAccounts.BankId = Banks.Id) LEFT JOIN Cost ON h.CostId = Cost.Id) LEFT JOIN Admins ON h.AdminId = Admins.Id WHERE HarvestId = " + _itemId;
                    break;
                case FinanceTypes.Fund:
                    commandText = "SELECT case  length(f.FundDate) when 4 THEN f.FundDate when 1 THEN replace(f.FundDate,f.FundDate,'000'||f.FundDate) when 2 THEN replace(f.FundDate,f.FundDate,'00'||f.FundDate) when 3 THEN replace(f.FundDate,f.FundDate,'0'||f.FundDate) end as FundDate,YearName,AdminName,CostName,Banks.BankName || ' ' || BankAccounts.AccounntNo As AccountName ,Banks.BankName,Branch,BankAccounts.AccounntNo," + details + ",Price AS FundAmount,f.Description AS FundDescription,Private AS FundPrivate,FundFee,CardNo FROM ((((Fund AS f LEFT JOIN BankAccounts ON f.FundBankId = BankAccounts.Id) left join Year on f.YearId=Year.Id)  LEFT JOIN Banks ON BankAccounts.BankId = Banks.Id) LEFT JOIN Cost ON f.CostId = Cost.Id) LEFT JOIN Admins ON f.AdminId = Admins.Id WHERE FundId = " + _itemId;
                    break;
                case FinanceTypes.Wage:
                    // Wage builds AccountName from the source account and ToAccountName from the
                    // destination account. The bankDetails text is inserted just before FROM.
                    commandText = "SELECT case  length(s.SalaryDate) when 4 THEN s.SalaryDate when 1 THEN replace(s.SalaryDate,s.SalaryDate,'000'||s.SalaryDate) when 2 THEN replace(s.SalaryDate,s.SalaryDate,'00'||s.SalaryDate) when 3 THEN replace(s.SalaryDate,s.SalaryDate,'0'||s.SalaryDate) end as SalaryDate,YearName,AdminName,CostName,BankAccounts.BankName|| ' ' || BankAccounts.AccounntNo As AccountName ,Banks.BankName,Branch,BankAccounts.AccounntNo," + details + ",fBankAccounts.BankName || ' ' || fBankAccounts.AccounntNo As ToAccountName ,Price AS SalaryAmount,s.Description AS SalaryDescription,Private AS SalaryPrivate,SalaryFee,CardNo" + bankDetails + " FROM (((((Salary AS s LEFT JOIN BankAccounts ON s.FromBankId = BankAccounts.Id)  LEFT JOIN Banks ON BankAccounts.BankId = Banks.Id) left join Year on s.YearId=Year.Id)  LEFT JOIN BankAccounts as fBankAccounts ON s.BankId = fBankAccounts.Id) LEFT JOIN Cost ON s.CostId = Cost.Id) LEFT JOIN Admins ON s.AdminId = Admins.Id WHERE SalaryId = " + _itemId;
                    break;
            }

            // Only the first row is read. Every dr lookup below reads from that single row.
            OleDbDataReader dr = new OleDbCommand(commandText, Utils.Connection).ExecuteReader();
            dr.Read();

            string account = "";
            // PrintHtml.AccountText gets the A5 layout for thermal output and A4 otherwise,
            // whatever the combo shows. Transfer and Dealing leave account empty, since their
            // account names fill the next two slots.
            switch (_ftype)
            {
                case FinanceTypes.Pay:
                case FinanceTypes.Received:
                case FinanceTypes.BuyCheck:
                case FinanceTypes.SellCheck:
                case FinanceTypes.Fund:
                case FinanceTypes.Harvest:
                case FinanceTypes.Wage:
                    account = PrintHtml.AccountText(dr["AccountName"].ToString(),
                        dr["BankName"].ToString(), dr["Branch"].ToString(), dr["AccounntNo"].ToString(), _printType == PrintTypes.Thermal ? PrintTypes.A5 : PrintTypes.A4);
                    break;
                case FinanceTypes.Cost:
                    account = dr["CostName"].ToString();
                    break;
                case FinanceTypes.Income:
                    account = dr["CostName"].ToString();
                    break;
                case FinanceTypes.PayLoan:
                case FinanceTypes.ReceivedLoan:
                    account = PrintHtml.AccountText(dr["LoanName"].ToString(),
                        dr["BankName"].ToString(), dr["Branch"].ToString(), dr["AccounntNo"].ToString(), _printType == PrintTypes.Thermal ? PrintTypes.A5 : PrintTypes.A4);
                    break;
            }

            string privateCheck = "";
            // Maps the Private code to a label: 1, 2 and 3 each have their own text. Any other
            // value, including the literal 0 from the Pay, Received, Cost and Income queries,
            // leaves the label empty. The cast expects the column to hold a boxed int.
            if (_ftype != FinanceTypes.Transfer && _ftype != FinanceTypes.Dealing && _ftype != FinanceTypes.SellCheck && _ftype != FinanceTypes.BuyCheck)
            {
                if ((int)dr[_valuePrefix + "Private"] == 1)
                {
                    privateCheck = "شخصی است";
                }
                else if ((int)dr[_valuePrefix + "Private"] == 2)
                {
                    privateCheck = "مشترک است";
                }
                else if ((int)dr[_valuePrefix + "Private"] == 3)
                {
                    privateCheck = "حسابداری است";
                }
            }
            // Check types always get the accounting label, whatever the stored data says.
            if (_ftype == FinanceTypes.SellCheck || _ftype == FinanceTypes.BuyCheck)
            {
                privateCheck = "حسابداری است";
            }

            // The amount is read through its string form and spelled out in words. For a check
            // this reads CheckAmount.
            string amountWords = Converters.NumberToWords(double.Parse(dr[_valuePrefix + "Amount"].ToString()));

            // Content order mirrors the headers: description (only while chType is ticked), Shamsi
            // date, account, two party slots, amount, amount in words, fee.
            _conten.Add(chType.Checked ? dr[_textPrefix + "Description"].ToString() : "");
            // The stored date is parsed from its string form and then converted to the Shamsi
            // calendar for display.
            _conten.Add(Converters.ToShamsi(DateTime.Parse(dr[_valuePrefix + "Date"].ToString())));
            _conten.Add(account);

            if (_ftype == FinanceTypes.Transfer)
            {
                _conten.Add(dr["AccountName"].ToString());
                _conten.Add(dr["ToAccountName"].ToString());
            }
            else if (_ftype == FinanceTypes.Dealing)
            {
                _conten.Add(dr["AccountName"].ToString());
                _conten.Add(dr["ToAccountName"].ToString());
            }
            else if (_ftype == FinanceTypes.Harvest || _ftype == FinanceTypes.Fund || _ftype == FinanceTypes.Wage)
            {
                _conten.Add(privateCheck);
                _conten.Add(dr["CardNo"].ToString());
            }
            else if (bsCardNo.Checked)
            {
                _conten.Add(privateCheck);
                // Charge, Club and GameClub read a JyChlName column, named as the lists name the bank
                // (the cash box by its display name). For other software types, ToBankName is read instead.
                if (Spec.SoftwareGroup == SoftwareGroups.Charge || Spec.SoftwareGroup == SoftwareGroups.Club || Spec.Software == Softwares.GameClub)
                {
                    // A NULL JyChlID, for example from the LEFT JOIN when no bank is linked,
                    // becomes -1 before the Bank is built.
                    _conten.Add(new Bank(dr["JyChlID"] as int? ?? -1, dr["JyChlName"].ToString()).Name);
                }
                else
                {
                    _conten.Add(dr["ToBankName"].ToString());
                }
            }
            else
            {
                _conten.Add("");
                _conten.Add("");
            }

            // Coin attaches the currency name to the number. Other software types attach the
            // currency label to the amount in words instead.
            if (Spec.Software == Softwares.Coin)
            {
                _conten.Add(Utils.ToNumberString((double)dr[_valuePrefix + "Amount"], true) + " " + dr["CurrencyName"]?.ToString());
                _conten.Add(amountWords);
            }
            else
            {
                _conten.Add(Utils.ToNumberString((double)dr[_valuePrefix + "Amount"], true));
                _conten.Add(amountWords + " " + CurrencyLabel.Currency);
            }
            // The fee appears only while bsPayCost is ticked, and that box starts unticked. The
            // value is shown in its raw string form, not run through number formatting.
            _conten.Add(bsPayCost.Checked ? dr[_valuePrefix + "Fee"].ToString() : "");

            // Adds three more header and content pairs for checks: the title with CheckCode,
            // _checkAuth with the due date, and an empty header with the check description. That
            // takes both lists from eight entries to eleven.
            if (_ftype == FinanceTypes.SellCheck || _ftype == FinanceTypes.BuyCheck)
            {
                _headerList.Add("HeaderTitr" + _mainTitle);
                _conten.Add(dr[_textPrefix + "Code"].ToString());
                _headerList.Add(_checkAuth);
                // When ticked, the due date goes through the same parse-and-convert path as the
                // main date.
                _conten.Add(bsSayadDueDate.Checked ? Converters.ToShamsi(DateTime.Parse(dr[_valuePrefix + "DueDate"].ToString())) : "");
                _headerList.Add("");
                _conten.Add(bsCheckDesc.Checked ? dr["CheckDesc"].ToString() : "");
            }

            // The reader is closed before the connection it uses is closed.
            dr.Close();
            // Both are passed to the page builders as null.
            List<string> fa = null;
            List<string[]> editAct = null;

            Utils.Connection.Close();

            // The template key is "FinanceFa_" plus the invoice title. Thermal uses ThermalPage,
            // which takes no A5 flag.
            string htmlSrc = _printType == PrintTypes.Thermal ?
                PrintHtml.ThermalPage("FinanceFa_" + _mainTitle, _headerList, _conten, fa, editAct) :
                PrintHtml.Page("FinanceFa_" + _mainTitle, A5, _headerList, _conten, fa, editAct);

            // For the Exchange group the order of these replacements matters. For Pay,
            // CTitrTimePrint first becomes CTitrPrepared and then CCommentAccepted, and
            // PageTitrCommentPrint becomes CCommentPrepared. For Received, CTitrTimePrint ends as
            // CCommentPrepared, and PageTitrCommentPrint becomes CCommentAccepted.
            if (Spec.SoftwareGroup == SoftwareGroups.Exchange)
            {
                Utils.TextReplace(this, "HeaderTitrقابل پرداخت", "HeaderTitrتاریخ صدور");
                htmlSrc = htmlSrc.Replace("CTitrTimePrint", "CTitrPrepared");
                if (_ftype == FinanceTypes.Pay)
                {
                    Utils.TextReplace(this, "HeaderTitrپرداخت کننده : ", "HeaderTitrحساب بدهکار");
                    Utils.TextReplace(this, "HeaderTitrتحویل گیر :", "HeaderTitrحساب بستانکار");
                    htmlSrc = htmlSrc.Replace("PageTitrCommentPrint", "CCommentPrepared");
                    htmlSrc = htmlSrc.Replace("CTitrPrepared", "CCommentAccepted");
                }
                else if (_ftype == FinanceTypes.Received)
                {
                    Utils.TextReplace(this, "HeaderTitrتحویل گیرنده : ", "HeaderTitrحساب بستانکار");
                    Utils.TextReplace(this, "HeaderTitrتحویل دهنده : ", "HeaderTitrحساب بدهکار");
                    htmlSrc = htmlSrc.Replace("CTitrPrepared", "CCommentPrepared");
                    htmlSrc = htmlSrc.Replace("PageTitrCommentPrint", "CCommentAccepted");
                }
            }

            // Assigning DocumentText loads the page. BsExportPdf_ToolClick checks this same
            // property to decide whether there is anything to export.
            Webview_chpa.DocumentText = htmlSrc;
        }

        private void BsPrint_ToolClick(object sender, EventArgs e)
        {
            Webview_chpa.ShowPrintDialog();
        }

        private void BsPageSetup_ToolClick(object sender, EventArgs e)
        {
            Webview_chpa.ShowPageSetupDialog();
        }

        /// <summary>
        /// A page-size change runs the full rebuild, including a new database query.
        /// </summary>
        private void BrowserList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListRefreshing();
        }

        /// <summary>
        /// Stops with an error message box while the browser holds no document. Otherwise it passes
        /// the browser to Utils.ExportPdf.
        /// </summary>
        private void BsExportPdf_ToolClick(object sender, EventArgs e)
        {
            if (Webview_chpa.DocumentText == "")
            {
                MessageBoxFa.Show("لطفاً ابتدا یک سند برای تبدیل به فایل \r\n تصویر یا اسکرین پی دی اف انتخاب نمائید",
                    "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }

            Utils.ExportPdf(Webview_chpa);
        }

        /// <summary>
        /// Shared CheckedChanged handler for all five option checkboxes. Each toggle reruns the
        /// query and re-renders the page.
        /// </summary>
        private void Settings_ChangedClick(object sender, EventArgs e)
        {
            ListRefreshing();
        }

        /// <summary>
        /// Releases the designer container's components and then the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbars, the option boxes and the browser. Every option box starts ticked
        /// except bsPayCost, so the fee is hidden by default. The browser is added first and
        /// fill-docks, so it takes the space left below the two toolbars.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FinancialPrintForm));
            bsPrintPreview = new ToolStripButton();
            bsPrint = new ToolStripButton();
            bsPageSetup = new ToolStripButton();
            toolStrip1 = new ToolStrip();
            toolStripSeparator1 = new ToolStripSeparator();
            chPageSize = new ToolStripComboBox();
            bsExportPdf = new ToolStripButton();
            toolStrip2 = new ToolStrip();
            chType = new ToolStripCheckBox();
            bsCardNo = new ToolStripCheckBox();
            bsPayCost = new ToolStripCheckBox();
            bsSayadDueDate = new ToolStripCheckBox();
            bsCheckDesc = new ToolStripCheckBox();
            Webview_chpa = new WebBrowser();
            toolStrip1.SuspendLayout();
            toolStrip2.SuspendLayout();
            SuspendLayout();

            bsPrintPreview.Image = Resources.PrintPreview_16;
            bsPrintPreview.ImageTransparentColor = Color.Magenta;
            bsPrintPreview.Name = "bsPrintPreview";
            bsPrintPreview.Size = new Size(87, 22);
            bsPrintPreview.Text = "پیش نمایش";
            bsPrintPreview.ToolTipText = "پیش نمایش چاپ (Ctrl+Q)";
            bsPrintPreview.Click += BsPrintPreview_ToolClick;

            bsPrint.Image = Resources.Print_16;
            bsPrint.ImageTransparentColor = Color.Magenta;
            bsPrint.Name = "bsPrint";
            bsPrint.Size = new Size(49, 22);
            bsPrint.Text = "چاپ";
            bsPrint.ToolTipText = "چاپ (Ctrl+P)";
            bsPrint.Click += BsPrint_ToolClick;

            bsPageSetup.Image = Resources.PrintSetup_16;
            bsPageSetup.ImageTransparentColor = Color.Magenta;
            bsPageSetup.Name = "bsPageSetup";
            bsPageSetup.Size = new Size(101, 22);
            bsPageSetup.Text = "تنظیمات صفحه";
            bsPageSetup.Click += BsPageSetup_ToolClick;

            toolStrip1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            toolStrip1.Items.AddRange(new ToolStripItem[] { bsPrint, bsPrintPreview, bsPageSetup, toolStripSeparator1, chPageSize, bsExportPdf });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(735, 25);
            toolStrip1.TabIndex = 5;
            toolStrip1.Text = "toolStrip1";

            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);

            chPageSize.DropDownStyle = ComboBoxStyle.DropDownList;
            chPageSize.FlatStyle = FlatStyle.Standard;
            chPageSize.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chPageSize.Items.AddRange(new object[] { "A4", "A5" });
            chPageSize.Name = "chPageSize";
            chPageSize.Size = new Size(100, 25);

            bsExportPdf.Image = Resources.Pdf_16;
            bsExportPdf.ImageTransparentColor = Color.Magenta;
            bsExportPdf.Name = "bsExportPdf";
            bsExportPdf.Size = new Size(92, 22);
            bsExportPdf.Text = "خروجی PDF";
            bsExportPdf.ToolTipText = "ذخیره به صورت PDF (Ctrl+T)";
            bsExportPdf.Click += BsExportPdf_ToolClick;

            toolStrip2.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            toolStrip2.Items.AddRange(new ToolStripItem[] { chType, bsCardNo, bsPayCost, bsSayadDueDate, bsCheckDesc });
            toolStrip2.Location = new Point(0, 25);
            toolStrip2.Name = "toolStrip2";
            toolStrip2.Size = new Size(735, 25);
            toolStrip2.TabIndex = 6;
            toolStrip2.Text = "toolStrip2";

            chType.BackColor = Color.Transparent;
            chType.Checked = true;
            chType.CheckState = CheckState.Checked;
            chType.Font = new Font("Tahoma", 9F);
            chType.Margin = new Padding(0, 1, 5, 2);
            chType.Name = "chType";
            chType.Size = new Size(79, 22);
            chType.Text = "توضیحات";
            chType.CheckedChanged += Settings_ChangedClick;

            bsCardNo.BackColor = Color.Transparent;
            bsCardNo.Checked = true;
            bsCardNo.CheckState = CheckState.Checked;
            bsCardNo.Font = new Font("Tahoma", 9F);
            bsCardNo.Margin = new Padding(0, 1, 5, 2);
            bsCardNo.Name = "bsCardNo";
            bsCardNo.Size = new Size(147, 22);
            bsCardNo.Text = "نوع و طرف حساب";
            bsCardNo.CheckedChanged += Settings_ChangedClick;

            bsPayCost.BackColor = Color.Transparent;
            bsPayCost.Checked = false;
            bsPayCost.CheckState = CheckState.Unchecked;
            bsPayCost.Font = new Font("Tahoma", 9F);
            bsPayCost.Margin = new Padding(0, 1, 5, 2);
            bsPayCost.Name = "bsPayCost";
            bsPayCost.Size = new Size(69, 22);
            bsPayCost.Text = "کارمزد";
            bsPayCost.CheckedChanged += Settings_ChangedClick;

            bsSayadDueDate.BackColor = Color.Transparent;
            bsSayadDueDate.Checked = true;
            bsSayadDueDate.CheckState = CheckState.Checked;
            bsSayadDueDate.Font = new Font("Tahoma", 9F);
            bsSayadDueDate.Margin = new Padding(0, 1, 5, 2);
            bsSayadDueDate.Name = "bsSayadDueDate";
            bsSayadDueDate.Size = new Size(88, 22);
            bsSayadDueDate.Text = "تاریخ سررسید";
            bsSayadDueDate.CheckedChanged += Settings_ChangedClick;

            bsCheckDesc.BackColor = Color.Transparent;
            bsCheckDesc.Checked = true;
            bsCheckDesc.CheckState = CheckState.Checked;
            bsCheckDesc.Font = new Font("Tahoma", 9F);
            bsCheckDesc.Margin = new Padding(0, 1, 5, 2);
            bsCheckDesc.Name = "bsCheckDesc";
            bsCheckDesc.Size = new Size(60, 22);
            bsCheckDesc.Text = "شرح چک";
            bsCheckDesc.CheckedChanged += Settings_ChangedClick;

            Webview_chpa.Dock = DockStyle.Fill;
            Webview_chpa.Location = new Point(0, 50);
            Webview_chpa.MinimumSize = new Size(20, 20);
            Webview_chpa.Name = "Webview_chpa";
            Webview_chpa.Size = new Size(735, 343);
            Webview_chpa.TabIndex = 7;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(735, 393);
            Controls.Add(Webview_chpa);
            Controls.Add(toolStrip2);
            Controls.Add(toolStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FinancialPrintForm";
            Text = "فاکتور های مالی";
            Load += FinancialPrintForm_Load;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
