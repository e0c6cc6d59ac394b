/*
 * Edits the print settings held in Utils.DisplayData. The constructor re-reads that object and
 * copies it into the controls: each row of Fields becomes one checked-list item, and its check
 * mark comes from the DisplayInfo field of the same name, read by reflection. On save, the checked
 * parts, paper and logo are written back to the object and saved. The font, fixed-note and
 * signature rows are then written through Utils.SetDisplayField, and the object is read again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Setting
{
    /// <summary>
    /// The print settings of Utils.DisplayData: the parts of the bill and of the documents that are
    /// printed (a checked part is 2, shown; unchecked is 1), the paper, the heading, the logo sizes,
    /// the bill's fixed note and the signatures.
    /// </summary>
    public partial class PrintSettingForm : LocalForm
    {
        /// <summary>
        /// The printed parts: the DisplayInfo field and its title.
        /// </summary>
        internal static readonly string[,] Fields =
        {
            { "Name", "نام مجموعه" }, { "Tel", "تلفن مجموعه" }, { "Address", "آدرس مجموعه" }, { "PrintDate", "تاریخ چاپ" },
            { "FactorNumber", "شماره فاکتور" }, { "FactorDate", "تاریخ فاکتور" }, { "FactorTel", "تلفن مشتری" },
            { "FactorMobile", "همراه مشتری" }, { "FactorAddress", "آدرس مشتری" }, { "FactorRow", "ردیف" }, { "FactorUnit", "واحد" },
            { "FactorCount", "تعداد" }, { "FactorAmountFi", "فی" }, { "FactorEarnest", "جمع هر بخش" },
            { "FactorAmountLetter", "مبلغ به حروف" }, { "FactorDebtor", "مانده حساب" }, { "FactorDebtorLetter", "مانده به حروف" },
            { "FactorDesc", "توضیحات فاکتور" }, { "FactorConstDesc", "توضیحات ثابت" }, { "FactorUserFullName", "نام کاربر" },
            { "FactorTableName", "نوع میز" }, { "FactorTableNo", "شماره میز" }, { "FactorStartTime", "ساعت شروع" },
            { "FactorEndTime", "ساعت پایان" }, { "FactorDuration", "مدت بازی" }, { "FactorServiceName", "نام خدمات" },
            { "FactorServiceCount", "تعداد خدمات" }, { "FactorServiceFi", "فی خدمات" }, { "FactorSign", "امضا" },
            { "FactorSignPic", "تصویر امضا" }, { "DocCode", "سند: شماره" }, { "DocDate", "سند: تاریخ" }, { "DocTel", "سند: تلفن" },
            { "DocAddress", "سند: آدرس" }, { "DocAccountName", "سند: نام حساب" }, { "DocDesc", "سند: توضیحات" },
            { "DocAmountLetter", "سند: مبلغ به حروف" }, { "DocSign", "سند: امضا" }
        };

        public PrintSettingForm()
        {
            InitializeComponent();
            var d = Utils.DisplayData;
            d.Read();
            // Item i of lstFields stands for row i of Fields, and btnSave_Click reads the check
            // marks back by the same index, so the row order must not change. Each name in the
            // first column must be a public int field of DisplayInfo, or GetField returns null or
            // the cast fails.
            for (int i = 0; i < Fields.GetLength(0); i++)
                lstFields.Items.Add(Fields[i, 1], (int)typeof(DisplayInfo).GetField(Fields[i, 0]).GetValue(d) == 2);
            // A stored paper size outside 0..2 falls back to the first entry, so 5 shows as index
            // 0.
            cmbPaperSize.SelectedIndex = d.PaperSize >= 0 && d.PaperSize < 3 ? d.PaperSize : 0;
            cmbLogo.SelectedIndex = d.Logo >= 1 && d.Logo <= 5 ? d.Logo - 1 : 0;
            txtLogoSizeA4.Text = d.LogoSizeA4;
            txtLogoSizeA5.Text = d.LogoSizeA5;
            txtLogoSizeFish.Text = d.LogoSizeFish;
            txtFishWidth.Text = d.FishWidth;
            txtConstDesc.Text = d.ConstDesc;
            // Clamps the count to the control's 0..8 range, so a stored 12 shows as 8.
            numSignCount.Value = Math.Max(0, Math.Min(8, d.SignCount));
            // A null signature becomes an empty line, so the text box never gets a null entry.
            txtSigns.Lines = d.SignList.Select(s => s ?? "").ToArray();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var d = Utils.DisplayData;
            for (int i = 0; i < Fields.GetLength(0); i++)
                typeof(DisplayInfo).GetField(Fields[i, 0]).SetValue(d, lstFields.GetItemChecked(i) ? 2 : 1);
            d.PaperSize = cmbPaperSize.SelectedIndex;
            d.Logo = cmbLogo.SelectedIndex + 1;
            d.Save();

            // The font row keeps its fifteen fonts; the logo sizes and the slip width follow them.
            var fonts = d.FontText.Split('#').Take(15).ToList();
            while (fonts.Count < 15)
                fonts.Add("Tahoma, 10pt");
            fonts.AddRange(new[] { txtLogoSizeA4.Text.Trim(), txtLogoSizeA5.Text.Trim(), txtLogoSizeFish.Text.Trim(), txtFishWidth.Text.Trim() });
            Utils.SetDisplayField("Font", "Field2", string.Join("#", fonts));
            Utils.SetDisplayField("ConstDesc", "Field2", txtConstDesc.Text);
            // The result always has eight names: three typed lines get five empty ones added, and
            // lines after the eighth are dropped.
            var signs = txtSigns.Lines.Concat(Enumerable.Repeat("", 8)).Take(8);
            // The stored row is the count, then the eight names, all joined by the first row
            // separator, which makes nine parts.
            Utils.SetDisplayField("Signs", "Field2", numSignCount.Value + Utils.SepRows[0] + string.Join(Utils.SepRows[0], signs));

            // Runs after the three rows are written, so that DisplayData is re-read after them.
            d.Read();
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
