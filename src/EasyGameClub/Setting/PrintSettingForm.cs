using System;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Setting
{
    /// <summary>
    /// The bill's print settings: which items the printed bill shows (a setting of 2 shows an
    /// item, 1 hides it) and the paper of the list's print button (1 roll, 2 A4).
    /// </summary>
    public partial class PrintSettingForm : LocalForm
    {
        // The DisplayInfo setting of each line of the list, in its order.
        private static readonly string[][] Items =
        {
            new[] { "FactorNumber", "شماره فاکتور" }, new[] { "FactorDate", "تاریخ" },
            new[] { "FactorTel", "تلفن مشتری" }, new[] { "FactorMobile", "موبایل مشتری" },
            new[] { "FactorAddress", "نشانی مشتری" }, new[] { "FactorRow", "ردیف" },
            new[] { "FactorTableName", "نوع بازی" }, new[] { "FactorTableNo", "میز" },
            new[] { "PersonCount", "تعداد نفرات" }, new[] { "FactorStartTime", "زمان شروع" },
            new[] { "FactorEndTime", "زمان پایان" }, new[] { "FactorDuration", "مدت" },
            new[] { "FactorUnit", "واحد کالا" }, new[] { "FactorCount", "تعداد کالا" },
            new[] { "FactorAmountFi", "فی کالا" }, new[] { "FactorServiceCount", "تعداد خدمات" },
            new[] { "FactorServiceFi", "فی خدمات" }, new[] { "FactorEarnest", "جمع هر بخش" },
            new[] { "FactorAmountLetter", "مبلغ به حروف" }, new[] { "FactorDebtor", "مانده حساب مشتری" },
            new[] { "FactorDebtorLetter", "مانده حساب به حروف" }, new[] { "FactorDesc", "توضیحات فاکتور" },
            new[] { "FactorConstDesc", "توضیحات ثابت" }
        };

        public PrintSettingForm()
        {
            InitializeComponent();
            DisplayInfo di = Utils.DisplayData;
            foreach (string[] item in Items)
                lstItems.Items.Add(item[1], (int)typeof(DisplayInfo).GetField(item[0]).GetValue(di) == 2);
            cmbPaper.SelectedIndex = di.PaperSize == 1 ? 1 : 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DisplayInfo di = Utils.DisplayData;
            for (int i = 0; i < Items.Length; i++)
                typeof(DisplayInfo).GetField(Items[i][0]).SetValue(di, lstItems.GetItemChecked(i) ? 2 : 1);
            di.PaperSize = cmbPaper.SelectedIndex == 1 ? 1 : 2;
            di.Save();
            di.Read();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
