using System;
using System.Collections.Generic;
using ValdaLor.Forms;

namespace EasyGameClub.Charting
{
    /// <summary>
    /// The chart of the money movements of a period (FinanceChart.GetList): their count or amount
    /// by day, month, season or year, of one bank or of all.
    /// </summary>
    public partial class FinanceChartForm : LocalForm
    {
        private List<Bank> banks;

        public FinanceChartForm()
        {
            InitializeComponent();
            // In the order of FinanceChart.GetList's finType and dateType.
            cmbFinType.Items.AddRange(new object[] { "تعداد", "مبلغ", "جمع مبلغ (زمان ثبت)", "جمع مبلغ (تاریخ)", "جمع مبلغ (تاریخ سند)" });
            cmbDateType.Items.AddRange(new object[] { "روزانه", "ماهانه", "فصلی", "سالیانه" });
            banks = Bank.GetList(new SearchFilter());
            cmbBank.Items.Add("همه");
            cmbBank.Items.AddRange(banks.ToArray());
            cmbFinType.SelectedIndex = 3;
            cmbDateType.SelectedIndex = 1;
            cmbBank.SelectedIndex = 0;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            var data = FinanceChart.GetList(faDateFrom.Value, faDateTo.Value, cmbFinType.SelectedIndex, cmbDateType.SelectedIndex,
                cmbBank.SelectedIndex > 0 ? banks[cmbBank.SelectedIndex - 1].ID : (int?)null, null, null, null);
            chart1.Series[0].Points.Clear();
            foreach (var point in data)
                chart1.Series[0].Points.AddXY(point.text, point.amount);
        }
    }
}
