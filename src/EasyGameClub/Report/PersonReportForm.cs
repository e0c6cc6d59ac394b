/*
 * Lists persons with their opening balance (PreDebt), either of the group picked in cmbGroup or of
 * all, with no date range. Person.GetList takes the group's ID and name, or null and "" for "همه".
 * ReportRows.Sort then orders the returned list by the two chosen sort items and directions. Each
 * person becomes a numbered row, and the totals row sums PreDebt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Report
{
    /// <summary>
    /// The persons (customers and members), of one group or of all, with their opening balances.
    /// </summary>
    public partial class PersonReportForm : ReportForm
    {
        // The columns, in the order of a row's cells; DBName is the Person property a sort orders by.
        private static readonly SortItem[] Columns =
        {
            new SortItem("Code", "کد", true),
            new SortItem("Name", "نام", true),
            new SortItem("FirstName", "نام کوچک", true),
            new SortItem("LastName", "نام خانوادگی", true),
            new SortItem("Sex", "جنسیت", true),
            new SortItem("Tel", "تلفن", true),
            new SortItem("Mobile", "موبایل", true),
            new SortItem("Address", "آدرس", true),
            new SortItem("Birthday", "تاریخ تولد", true),
            new SortItem("PersonType", "نوع شخص", true),
            new SortItem("GroupName", "گروه", true),
            new SortItem("Desc", "توضیحات", true),
            new SortItem("RegTime", "زمان ثبت", false),
            new SortItem("PreDebt", "مانده قبلی", true),
        };

        private List<PersonGroup> groups;

        public PersonReportForm()
        {
            // InitializeComponent sets Text, which FillCheckedList then receives as the title.
            InitializeComponent();
            FillCheckedList(Text, Columns, 1, true, 0);
            Init(this);
        }

        protected override void FillFilters()
        {
            groups = PersonGroup.GetList();
            cmbGroup.Items.Add("همه");
            cmbGroup.Items.AddRange(groups.ToArray());
            cmbGroup.SelectedIndex = 0;
        }

        private void PersonReportForm_Load(object sender, EventArgs e)
        {
            btnReport_Click(this, e);
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            if (!BeginReport())
                return;
            // Index 0 is "همه" and leaves group null; index 1 is groups[0].
            PersonGroup group = cmbGroup.SelectedIndex > 0 ? groups[cmbGroup.SelectedIndex - 1] : null;
            var list = ReportRows.Sort(Person.GetList(group?.ID, group?.Name ?? ""), SelectedSort1, Asc1, SelectedSort2, Asc2);
            int no = 0;
            foreach (var item in list)
            {
                // Missing birthdays and groups print as empty cells, so each row keeps 15 cells:
                // the number plus one per column.
                DataExcel.Add(ReportRows.Checked(chkListItems, new[] {
                    (++no).ToString(), item.Code, item.Name, item.FirstName, item.LastName, item.Sex, item.Tel, item.Mobile, item.Address,
                    item.Birthday?.ToPersian() ?? "", item.PersonType, item.GroupInfo?.Name ?? "", item.Desc, item.RegTime.ToCommonTime(),
                    item.PreDebt.ToNumberString(true) }));
            }
            // One slot more than Columns, for the row number. All slots stay null except the last
            // one, which holds the PreDebt sum. With 14 columns there are 15 slots and the sum
            // lands at index 14.
            string[] totals = new string[Columns.Length + 1];
            totals[Columns.Length] = list.Sum(p => p.PreDebt).ToNumberString(true);
            // The null dates give the title no period, matching DisplayDate set to false for this
            // form.
            webBrowser1.DocumentText = ExcelTool.HTMLTable(ReportRows.Title("اشخاص", null, null, cmbGroup), HeadersExcel, DataExcel,
                ReportRows.Totals(chkListItems, "جمع کل", totals), A4);
        }
    }
}
