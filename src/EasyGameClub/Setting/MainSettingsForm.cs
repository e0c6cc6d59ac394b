/*
 * Edits the program's settings in one tabbed form. LoadValues copies the stored display settings
 * and SMS sections into the controls. btnSave_Click checks the line thicknesses, writes the text
 * settings field by field through Utils.SetDisplayField, sets the numeric switches on DisplayData
 * and saves them, and stores the SMS sections. It then rereads the settings and asks the main
 * window to apply them. backColor carries the picked background color from the color dialog to the
 * save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Setting
{
    /// <summary>
    /// The program's settings (the Display table, read by Utils.DisplayData, and the SMS patterns),
    /// one page per part; the page given is shown first (the main menu opens 0 general, 7 local and
    /// 8 software). Spec.InitSettings adds the software's own pages after them.
    /// </summary>
    public partial class MainSettingsForm : LocalForm
    {
        private Color backColor;

        public MainSettingsForm(int tab)
        {
            InitializeComponent();
            cmbSoftwareFont.Items.AddRange(Utils.SoftwareFontNames);
            Spec.InitSettings(tabControl1);
            LoadValues();
            // The extra pages are added before the requested tab is selected, so tab may point at
            // one of them. An index out of range leaves the current page selected.
            if (tab >= 0 && tab < tabControl1.TabCount)
                tabControl1.SelectedIndex = tab;
        }

        /// <summary>
        /// A display switch is 2 when on and 1 when off; a two-way choice keeps its index plus one.
        /// </summary>
        private static int Switch(bool on)
        {
            return on ? 2 : 1;
        }

        private static void Choose(ComboBox combo, int index)
        {
            // An index outside the items, such as -1 from IndexOf or a stored index past the end,
            // falls back to the first item. For this to work, the combo needs at least one item.
            combo.SelectedIndex = index >= 0 && index < combo.Items.Count ? index : 0;
        }

        private void LoadValues()
        {
            var d = Utils.DisplayData;
            d.Read();
            SMS.ReadSections();

            txtName.Text = d.NameText;
            txtTel.Text = d.TelText;
            txtAddress.Text = d.AddressText;
            txtCurrency.Text = d.Currency;
            numRoundMoney.Value = d.FormatMoney;
            numRoundValue.Value = d.FormatValue;
            txtTaxText.Text = d.TaxText;

            txtPostalCode.Text = d.PostalCodeText;
            txtNationalCode.Text = d.NationalCodeText;
            txtShSh.Text = d.ShShText;
            txtEconomicalCode.Text = d.EconomicalCodeText;
            txtSeller.Text = d.SellerText;
            Choose(cmbCompanyType, cmbCompanyType.Items.IndexOf(d.CompanyType));
            txtYektaTax.Text = d.YektaTax;

            chkBackupAuto.Checked = d.BackupAuto;
            // Days are clamped to 0..365 before they are shown; for example, a stored 400 shows as
            // 365.
            numBackupDays.Value = Math.Max(0, Math.Min(365, d.BackupDays));
            txtBackupPath.Text = d.BackupPath;
            txtManualBackupPath.Text = d.ManualBackupPath;

            // Any positive stored index maps to the second entry (3 gives 1); zero or less maps to
            // the first.
            Choose(cmbBackground, d.BackgroundIndex > 0 ? 1 : 0);
            backColor = d.BackgroundColor;
            btnBackColor.BackColor = backColor;
            Choose(cmbBackLayout, d.BackgroundLayoutIndex);

            gridSms.Rows.Clear();
            // Trim drops the space left over when ID or Title is empty. Rows follow
            // SMSSectionList's order, which saving relies on.
            foreach (var section in Spec.SMSSectionList)
                gridSms.Rows.Add((section.ID + " " + section.Title).Trim(), section.Text, section.AutoSend);

            // The stored Line is separated by a comma and a space and is shown with single spaces,
            // so "1, 2, 1" becomes "1 2 1".
            var line = d.Line.Split(new[] { ", " }, StringSplitOptions.None);
            txtLine.Text = string.Join(" ", line);
            txtColorTitle.Text = d.BackColorTitle;
            txtColorHeader.Text = d.BackColorHeader;
            txtColorOdd.Text = d.BackColorOdd;
            txtColorEven.Text = d.BackColorEven;

            // A switch reads as on only when its value is 2, so any other stored value, including
            // 0, shows as off.
            chkFactorPrint.Checked = d.FactorPrint == 2;
            chkProductAmountError.Checked = d.ProductAmountError == 2;

            Choose(cmbSoftwareFont, d.SoftwareFontIndex);
            // Stored sizes and languages are 1-based while the combos are 0-based, so a stored 2
            // selects index 1; saving adds the one back.
            Choose(cmbMainToolbar, d.MainToolbarImageSize - 1);
            Choose(cmbListToolbar, d.ToolbarImageSize - 1);
            chkAutoSizeList.Checked = d.AutoSizeList == 2;
            numSearchCount.Value = Math.Max(0, d.SearchCount);

            Choose(cmbNumberLanguage, d.NumberLanguage - 1);
            Choose(cmbDateLanguage, d.DateLanguage - 1);
            Choose(cmbEnterDateLanguage, d.EnterDateLanguage - 1);
            chkAutoUpdate.Checked = d.AutoUpdate == 2;
        }

        private void btnBackColor_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current color, and only OK replaces it. The new color is
            // stored only when the settings are saved.
            using (var dialog = new ColorDialog { Color = backColor })
                if (dialog.ShowDialog() == DialogResult.OK)
                    btnBackColor.BackColor = backColor = dialog.Color;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Empty entries are dropped, so repeated spaces are allowed. Anything other than three
            // values stops the save, switches to the report tab and writes nothing.
            var line = txtLine.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (line.Length != 3)
            {
                tabControl1.SelectedTab = tabReport;
                MessageBoxFa.Show("ضخامت خطوط سه عدد است، جدا شده با فاصله", "تنظیمات", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            string sep = Utils.SepRows[0];
            Utils.SetDisplayField("Name", "Field2", txtName.Text);
            Utils.SetDisplayField("Tel", "Field2", txtTel.Text);
            Utils.SetDisplayField("Address", "Field2", txtAddress.Text);
            Utils.SetDisplayField("Currency", "Field2", txtCurrency.Text);
            // Money and value rounding share one field, joined by #, for example "2#0".
            Utils.SetDisplayField("Round", "Field2", numRoundMoney.Value + "#" + numRoundValue.Value);
            Utils.SetDisplayField("TaxText", "Field2", txtTaxText.Text);
            // The seven tax fields are stored in this order in one field, joined by the first
            // separator in Utils.SepRows.
            Utils.SetDisplayField("Tax", "Field2", string.Join(sep, new[] { txtPostalCode.Text, txtNationalCode.Text, txtShSh.Text,
                txtEconomicalCode.Text, txtSeller.Text, cmbCompanyType.Text, txtYektaTax.Text }));
            Utils.SetDisplayField("Backup", "Field2", chkBackupAuto.Checked + "#" + numBackupDays.Value + "#" + txtBackupPath.Text);
            Utils.SetDisplayField("ManualBackupPath", "Field2", txtManualBackupPath.Text);
            // The field holds the background choice, the color's red, green and blue bytes, and
            // the layout index, for example "1#255#255#255#0".
            Utils.SetDisplayField("Back", "Field2", cmbBackground.SelectedIndex + "#" + backColor.R + "#" + backColor.G + "#" + backColor.B + "#" + cmbBackLayout.SelectedIndex);
            Utils.SetDisplayField("Line", "Field2", string.Join(" ", line) + " " + txtColorTitle.Text.Trim() + " " + txtColorHeader.Text.Trim() + " " +
                txtColorOdd.Text.Trim() + " " + txtColorEven.Text.Trim());
            Utils.SetDisplayField("SoftwareFontIndex", "Field2", cmbSoftwareFont.SelectedIndex.ToString());
            Utils.SetDisplayField("SearchCount", "Field2", numSearchCount.Value.ToString());

            var d = Utils.DisplayData;
            // These values are set on DisplayData and written by Save, while the fields above are
            // written one by one.
            d.FactorPrint = Switch(chkFactorPrint.Checked);
            d.ProductAmountError = Switch(chkProductAmountError.Checked);
            d.MainToolbarImageSize = cmbMainToolbar.SelectedIndex + 1;
            d.ToolbarImageSize = cmbListToolbar.SelectedIndex + 1;
            d.AutoSizeList = Switch(chkAutoSizeList.Checked);
            d.NumberLanguage = cmbNumberLanguage.SelectedIndex + 1;
            d.DateLanguage = cmbDateLanguage.SelectedIndex + 1;
            d.EnterDateLanguage = cmbEnterDateLanguage.SelectedIndex + 1;
            d.AutoUpdate = Switch(chkAutoUpdate.Checked);
            d.Save();

            // Grid rows pair with sections by position, and the loop stops at whichever of the two
            // is shorter.
            for (int i = 0; i < gridSms.Rows.Count && i < Spec.SMSSectionList.Length; i++)
            {
                Spec.SMSSectionList[i].Text = Convert.ToString(gridSms.Rows[i].Cells["colText"].Value);
                // Only a boxed true counts as checked; a null or unset cell saves as false.
                Spec.SMSSectionList[i].AutoSend = true.Equals(gridSms.Rows[i].Cells["colAuto"].Value);
            }
            SMS.SaveSections();

            d.Read();
            ApplyToMainWindow();
            MessageBoxFa.Show("تنظیمات ذخیره شد", "تنظیمات", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        /// <summary>
        /// The main window takes the new font, toolbar icon size and background at once
        /// (its SetSoftwareFont, SetToolbarImageSize and SetBackground).
        /// </summary>
        private void ApplyToMainWindow()
        {
            var main = MdiParent;
            if (main == null)
                return;
            foreach (var name in new[] { "SetSoftwareFont", "SetToolbarImageSize", "SetBackground" })
            {
                // Reflection finds a public parameterless method by name; a main window that lacks
                // one simply skips that step.
                var method = main.GetType().GetMethod(name, Type.EmptyTypes);
                if (method != null)
                    method.Invoke(main, null);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
