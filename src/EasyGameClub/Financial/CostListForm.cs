/*
 * Lists costs between two dates, optionally narrowed to one cost type and one bank, and shows
 * their count and price total. FillFilters loads the type and bank lists behind the two combos.
 * FillMethod turns the combo selections into ids through those same lists, so the lists must be
 * filled before it runs. Add, edit, copy and delete reload through FillMethod only when their
 * dialog or delete reports success. Edit, copy and both prints act on the first selected cost
 * only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Financial
{
    /// <summary>
    /// فهرست هزینه ها
    /// </summary>
    public partial class CostListForm : ListForm
    {
        /// <summary>
        /// The costs last shown; the status bar count and sum come from this list.
        /// </summary>
        private List<Cost> _list;
        private List<CostType> _costTypes;
        private List<Bank> _banks;

        public CostListForm()
        {
            InitializeComponent();
            new TypedObjectListView<Cost>(listView1).GenerateAspectGetters();
            Init(this);
        }

        protected override void FillFilters()
        {
            // The combo's index is an index into these lists; no selection means no filter.
            _costTypes = CostType.GetList(true);
            Utils.FillEasyCompletionComboBoxAll(_costTypes, ref cbCostType);
            _banks = Bank.GetList();
            Utils.FillEasyCompletionComboBoxAll(_banks, ref cbBank);
        }

        protected override void FillMethod()
        {
            // A selected index of 2 filters on _costTypes[2].ID; an index of -1 passes null, so
            // costs of every type come back.
            int? costTypeId = cbCostType.SelectedIndex >= 0 ? _costTypes[cbCostType.SelectedIndex].ID : (int?)null;
            int? bankId = cbBank.SelectedIndex >= 0 ? _banks[cbBank.SelectedIndex].ID : (int?)null;
            _list = Cost.GetList(faDateFrom.Value, faDateTo.Value, costTypeId, bankId);
            listView1.SetObjects(_list);
            statusCount.Text = TextConverter.Convert(_list.Count.ToString());
            // With two costs of 1000 and 2500, the text is built from 3500, followed by the
            // currency label.
            statusSum.Text = "مجموع " + Utils.ToNumberString(_list.Sum(x => x.Price), true) + " " + CurrencyLabel.Currency;
            listView1.DeselectAll();
        }

        protected override void ControlsEnable(bool en)
        {
            // Add is left out because it needs no selected row.
            tsbEdit.Enabled = tsbDelete.Enabled = tsbCopy.Enabled = tsbPrint.Enabled = tsbPrintRoll.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            if (tsbAdd.Enabled && new CostAddForm(0).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (tsbEdit.Enabled && new CostAddForm(((Cost)listView1.SelectedObjects[0]).ID).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (tsbDelete.Enabled && DeleteF(listView1.SelectedObjects, null, Cost.Delete))
                FillMethod();
        }

        protected override void btnCopy_Click(object sender, EventArgs e)
        {
            // Passes the selected Cost object itself rather than its ID.
            if (tsbCopy.Enabled && new CostAddForm((Cost)listView1.SelectedObjects[0]).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnPrint_Click(object sender, EventArgs e)
        {
            // An A4 paper setting prints on A4; any other setting prints on A5.
            if (tsbPrint.Enabled)
                new FinancialPrintForm(((Cost)listView1.SelectedObjects[0]).ID, Utils.DisplayData.PaperSize == (int)PaperSize.A4 ? PrintTypes.A4 : PrintTypes.A5, FinanceTypes.Cost).ShowDialog();
        }

        protected override void btnPrintRoll_Click(object sender, EventArgs e)
        {
            if (tsbPrintRoll.Enabled)
                new FinancialPrintForm(((Cost)listView1.SelectedObjects[0]).ID, PrintTypes.Thermal, FinanceTypes.Cost).ShowDialog();
        }

        private void CostListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }
    }
}
