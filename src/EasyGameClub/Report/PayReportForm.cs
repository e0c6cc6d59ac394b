/*
 * Lists payments to persons between the two dates, narrowed by the person group and the bank
 * picked in the toolbar. FillFilters loads the groups and banks behind a leading "همه" entry in
 * each box, so index minus one addresses groups and banks. btnReport_Click queries Pay.GetList
 * with the two sort keys, the dates and the chosen IDs. It writes one numbered row per payment,
 * with its type turned to text by Utils.GetPayType, and adds a totals row holding the price sum.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Report
{
    /// <summary>
    /// The payments to persons of a period, of one person group and one bank or of all.
    /// </summary>
    public partial class PayReportForm : ReportForm
    {
        // The columns, in the order of a row's cells; DBName is the column of Pay.GetList's query a sort orders by.
        private static readonly SortItem[] Columns =
        {
            new SortItem("Pay_DAT", "تاریخ پرداخت", false),
            new SortItem("Per_COD", "کد عضویت/پرسنلی", true),
            new SortItem("Person.Per_NAM", "نام و نام خانوادگی", true),
            new SortItem("PerGrp_NAM", "گروه", true),
            new SortItem("BnkLoc_NAM", "بانک", true),
            new SortItem("Pay_TYP", "نوع پرداخت", true),
            new SortItem("Pay_DSC", "توضیحات پرداخت", true),
            new SortItem("Pay_PRC", "مبلغ پرداخت", true),
        };

        private List<PersonGroup> groups;
        private List<Bank> banks;

        /// <summary>
        /// InitializeComponent sets Text before FillCheckedList takes it as the report's title.
        /// </summary>
        public PayReportForm()
        {
            InitializeComponent();
            FillCheckedList(Text, Columns, 0, false, 2);
            Init(this);
        }

        protected override void FillFilters()
        {
            groups = PersonGroup.GetList();
            banks = Bank.GetList();
            cmbGroup.Items.Add("همه");
            cmbGroup.Items.AddRange(groups.ToArray());
            cmbBank.Items.Add("همه");
            cmbBank.Items.AddRange(banks.ToArray());
            // Both boxes start on "همه", so the report run on load sends no group or bank ID.
            cmbGroup.SelectedIndex = cmbBank.SelectedIndex = 0;
        }

        private void PayReportForm_Load(object sender, EventArgs e)
        {
            cmbInterval.SelectedIndex = 7;
            btnReport_Click(this, e);
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            if (!BeginReport())
                return;
            // A group at index 0 ("همه") gives null; index 2 maps to groups[1].ID, and the bank
            // box works the same way.
            var list = Pay.GetList(new SearchFilter
            {
                Sort1 = SelectedSort1.DBName, SortAsc1 = Asc1, Sort2 = SelectedSort2.DBName, SortAsc2 = Asc2,
                DateFrom = faDateFrom.Value, DateTo = faDateTo.Value,
                PersonGroupID = cmbGroup.SelectedIndex > 0 ? groups[cmbGroup.SelectedIndex - 1].ID : (int?)null,
                BankID = cmbBank.SelectedIndex > 0 ? banks[cmbBank.SelectedIndex - 1].ID : (int?)null,
            });
            int no = 0;
            foreach (var item in list)
            {
                // Nine cells: the running number from 1, then one per entry of Columns in the same
                // order.
                DataExcel.Add(ReportRows.Checked(chkListItems, new[] {
                    (++no).ToString(), item.Date.ToPersian(), item.PersonInfo.Code, item.PersonInfo.Name, item.PersonGroupInfo.Name, item.BankInfo.Name,
                    Utils.GetPayType(item.Type), item.Desc, item.Price.ToNumberString(true) }));
            }
            // Nine slots to line up with the rows. The price sum sits last, under the Pay_PRC
            // column.
            var totals = new[] { null, null, null, null, null, null, null, null, list.Sum(p => p.Price).ToNumberString(true) };
            webBrowser1.DocumentText = ExcelTool.HTMLTable(ReportRows.Title("پرداخت ها", faDateFrom.Value, faDateTo.Value, cmbGroup, cmbBank), HeadersExcel, DataExcel,
                ReportRows.Totals(chkListItems, "جمع کل", totals), A4);
        }
    }
}
