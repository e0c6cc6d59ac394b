/*
 * Loads factors from Factor.GetList using the seller, bank, payment type and date filters, shows
 * them in the list view, and puts the row count and the sum of Price in the status bar. The
 * ListForm base drives the flow through Init, FillFilters, FillMethod, ControlsEnable and
 * CheckKeyDown. If the form is built with type equal to ExtLanguage.Factor, it hides Add and the
 * filter strips, passes null dates, shows the bulk Convert All and Delete All buttons, and loads
 * right away. Rows whose Type equals ExtLanguage.Factor are tinted and cannot be printed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using static ValdaLor.Code.Utils;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.Setting;
using EasyGameClub.Setting;

namespace EasyGameClub.Management
{
    public partial class FactorListForm : ListForm
    {
        public FactorListForm(string type)
        {
            InitializeComponent();
            olvColumn6.Text = DisplayData.TaxText + ExtLanguage.SheuldBe;

            // Builds getters for Factor, so each column reads the Factor property named by its
            // AspectName.
            TypedObjectListView<Factor> typedView = new TypedObjectListView<Factor>(listView1);
            typedView.GenerateAspectGetters();

            Init(this);

            // The default range is yesterday to today, and receive type index 0 is the "All" item.
            faDateFrom.Value = DateTime.Today.AddDays(-1);
            faDateTo.Value = DateTime.Today;
            cmbInterval.SelectedIndex = 0;
            cbxReceiveType.SelectedIndex = 0;

            factorType = type;
            // In this mode both dates are set to null, so FillMethod passes null DateFrom and
            // DateTo in the filter.
            if (type == ExtLanguage.Factor)
            {
                ActivateEnable = btnAdd.Visible = btnAdd.Enabled = false;
                toolStrip1.Visible = toolStrip3.Visible = false;
                faDateTo.Value = faDateFrom.Value = null;

                btnAddTemp.Visible = btnAddTemp.Enabled = btnRemoveAllTemp.Visible = btnRemoveAllTemp.Enabled = tsep3.Visible = true;

                FillMethod();
            }
        }

        /// <summary>
        /// Holds the result of the last FillMethod call and is replaced on every reload.
        /// </summary>
        private List<Factor> list;
        private string factorType;

        /// <summary>
        /// FillMethod looks up these lists by the combo's SelectedIndex, so each combo must list
        /// its entities in the same order as its list.
        /// </summary>
        private List<Person> personList;
        private List<Bank> bankList;

        protected override void FillFilters()
        {
            personList = Person.GetList();
            EntityUtils.FillPersonCombo(ref cbxSeller, personList);

            bankList = Bank.GetList();
            EntityUtils.FillEntityCombo(bankList, ref cbxBank);
        }

        protected override void FillMethod()
        {
            SearchFilter filter = new SearchFilter { FactorType = factorType };
            // A SelectedIndex of -1 means nothing is chosen, which gives a null ID, so that filter
            // is not set.
            filter.PersonID = cbxSeller.SelectedIndex >= 0 ? personList[cbxSeller.SelectedIndex].ID : (int?)null;
            filter.BankID = cbxBank.SelectedIndex >= 0 ? bankList[cbxBank.SelectedIndex].ID : (int?)null;
            // The raw index is passed on: 0 All, 1 Cash, 2 Card, 3 Cash and Card, 4 Credit, in the
            // designer's item order.
            filter.ReceiveType = cbxReceiveType.SelectedIndex;
            filter.DateFrom = faDateFrom.Value;
            filter.DateTo = faDateTo.Value;

            list = Factor.GetList(filter);
            listView1.SetObjects(list);
            statusCount.Text = list.Count.ToString().ToEnDigit();
            // Sums Price over the loaded rows. For example, factors priced 1500 and 2500 give
            // 4000, formatted and followed by the currency label.
            double sum = list.Sum(x => x.Price);
            statusSum.Text = ExtLanguage.Total + sum.ToNumberString(true) + " " + CurrencyLabel.Currency;

            DeselectAll();
        }

        protected override void ControlsEnable(bool en)
        {
            // All four buttons follow en. Print is then turned off again when the first selected
            // row is of the ExtLanguage.Factor type, and the other selected rows are not checked.
            btnEdit.Enabled = btnDelete.Enabled = btnPrintRoll.Enabled = btnPrint.Enabled = en;
            if (listView1.SelectedObjects.Count > 0 && ((Factor)listView1.SelectedObjects[0]).Type == ExtLanguage.Factor)
                btnPrint.Enabled = btnPrintRoll.Enabled = false;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            // The guard makes the handler do nothing when it runs while the button is disabled.
            if (!btnAdd.Enabled) return;

            FactorAddForm form = new FactorAddForm(0);
            form.ShowDialog();
            FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!btnEdit.Enabled) return;

            // Edits only the first selected row, and reloads only on OK, while Add reloads after
            // any result.
            FactorAddForm form = new FactorAddForm(((Factor)listView1.SelectedObjects[0]).ID);
            if (form.ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!btnDelete.Enabled) return;

            // The selection is copied before deleting, because FillMethod replaces the objects and
            // deselects them.
            List<Factor> deletedFactors = listView1.SelectedObjects.Cast<Factor>().ToList();
            if (EntityUtils.ManyDelete(listView1.SelectedObjects,
                    id => ExtLanguage.Factor + " " + id.ToString().ToEnDigit(),
                    Factor.Delete))
            {
                FillMethod();

                // The loop walks the rows that were selected before the delete, since FillMethod
                // reloads the list and calls DeselectAll.
                foreach (Factor factor in deletedFactors)
                    GamePanelForm.RefreshTable(factor.ID, ActionType.FactorDelete);
            }
        }

        protected override void btnPrint_Click(object sender, EventArgs e)
        {
            if (!btnPrint.Enabled) return;

            // PaperSize 1 selects Roll printing, and any other value selects A4.
            new FactorPrintForm(((Factor)listView1.SelectedObjects[0]).ID,
                DisplayData.PaperSize == 1 ? PrintTypes.Roll : PrintTypes.A4).ShowDialog();
        }

        protected override void btnPrintRoll_Click(object sender, EventArgs e)
        {
            if (!btnPrintRoll.Enabled) return;

            new FactorPrintForm(((Factor)listView1.SelectedObjects[0]).ID, PrintTypes.Thermal).ShowDialog();
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            if (!btnSetting.Enabled) return;

            new PrintSettingForm().ShowDialog();
        }

        private void FactorListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }

        private void listView1_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null) return;

            // Rows of the ExtLanguage.Factor type get a pink tint. Other rows alternate by index,
            // so row 2 is white and row 3 is light gray.
            e.Item.BackColor =
                ((Factor)e.Item.RowObject).Type == ExtLanguage.Factor
                    ? Color.FromArgb(255, 192, 192)
                    : e.RowIndex % 2 == 0 ? Color.White : Color.FromArgb(244, 244, 244);
        }

        private void btnRemoveAllTemp_Click(object sender, EventArgs e)
        {
            // Stops with a message when Game.GetNotAvailableGames returns any game.
            if (Game.GetNotAvailableGames().Count > 0)
            {
                MessageBoxFa.Show(ExtLanguage.TableFillingPrevent, ExtLanguage.Error,
                    MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (MessageBoxFa.Show(ExtLanguage.DeleteRecordQuestion, ExtLanguage.Question, MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
            {
                Factor.DeleteAllTemp();
                FillMethod();
            }
        }

        private void btnConvertToPerm_Click(object sender, EventArgs e)
        {
            // Uses the same game check as the bulk delete before converting all temporary factors.
            if (Game.GetNotAvailableGames().Count > 0)
            {
                MessageBoxFa.Show(ExtLanguage.GameIsRunningError, ExtLanguage.Error, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (MessageBoxFa.Show(ExtLanguage.TaxFactorQuestion, ExtLanguage.Question, MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
            {
                Factor.ConvertAllTempToPermanent();
                FillMethod();
            }
        }
    }
}
