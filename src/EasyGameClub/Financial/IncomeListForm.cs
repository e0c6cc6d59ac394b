/*
 * Shows a filterable list of income records, with toolbar actions to add, edit, copy, delete and
 * print them. It overrides the ListForm hooks: FillFilters loads income types and banks into the
 * filter combo boxes, and FillMethod queries incomes for the date range and the chosen filters,
 * binds them, and updates the count and total in the status bar. Each dialog action reloads the
 * list through FillMethod when it returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Financial
{
    public class IncomeListForm : ListForm
    {
        /// <summary>
        /// Last query result; the status-bar total is summed from it.
        /// </summary>
        List<Income> _list;
        /// <summary>
        /// Kept in the same order as the combo items, so a combo SelectedIndex maps straight to an
        /// entry here.
        /// </summary>
        List<IncomeType> incomeTypes;
        List<Bank> banks;

        private IContainer components;
        private ToolStrip toolStripActions;
        private ToolStripButton tsbAdd;
        private ToolStripButton tsbEdit;
        private ToolStripButton tsbDelete;
        private ToolStripSeparator separatorPrint;
        private ToolStripButton tsbPrintRoll;
        private ToolStripButton tsbPrint;
        private OLVColumn olvColumn1;
        private OLVColumn olvColumn2;
        private OLVColumn olvColumn3;
        private OLVColumn olvColumn4;
        private OLVColumn olvColumn5;
        private OLVColumn olvColumn6;
        private OLVColumn olvColumn7;
        private ToolStrip toolStripFilters;
        private ToolStripLabel lblIncomeType;
        private EasyCompletionToolStripComboBox cbIncomeType;
        private ToolStripLabel lblBank;
        private EasyCompletionToolStripComboBox cbBank;
        private ToolStripButton tsbCopy;

        public IncomeListForm()
        {
            InitializeComponent();

            // Builds aspect getters on Income for the columns' AspectName paths, including nested
            // ones such as "IncomeTypeInfo.Name".
            var lstView = new TypedObjectListView<Income>(listView1);
            lstView.GenerateAspectGetters();

            Init(this);
        }

        protected override void FillFilters()
        {
            incomeTypes = IncomeType.GetList();
            Utils.FillEasyCompletionComboBoxAll(incomeTypes, ref cbIncomeType);

            banks = Bank.GetList();
            Utils.FillEasyCompletionComboBoxAll(banks, ref cbBank);
        }

        protected override void FillMethod()
        {
            // SelectedIndex -1 (nothing chosen) passes null for that filter; index 2 passes
            // incomeTypes[2].ID.
            int? incomeTypeId = cbIncomeType.SelectedIndex >= 0 ? incomeTypes[cbIncomeType.SelectedIndex].ID : (int?)null;
            int? bankId = cbBank.SelectedIndex >= 0 ? banks[cbBank.SelectedIndex].ID : (int?)null;

            _list = Income.GetList(faDateFrom.Value, faDateTo.Value, incomeTypeId, bankId);

            listView1.SetObjects(_list);

            statusCount.Text = TextConverter.Convert(_list.Count.ToString());
            // An empty result sums to 0.
            double total = _list.Sum(x => x.Price);
            statusSum.Text = "مجموع " + Utils.ToNumberString(total, true) + " " + CurrencyLabel.Currency;
            listView1.DeselectAll();
        }

        protected override void ControlsEnable(bool en)
        {
            // Add is left out because it needs no selection; these five handlers read
            // SelectedObjects[0].
            tsbEdit.Enabled = tsbDelete.Enabled = tsbCopy.Enabled = tsbPrint.Enabled = tsbPrintRoll.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            // Returning early when the button is disabled stops a call that does not come from the
            // button from skipping that state.
            if (!tsbAdd.Enabled)
                return;

            // Passes 0 rather than an existing ID, while edit passes the selected ID and copy
            // passes the Income object itself.
            if (new IncomeAddForm(0).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!tsbEdit.Enabled)
                return;

            if (new IncomeAddForm(((Income)listView1.SelectedObjects[0]).ID).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!tsbDelete.Enabled)
                return;

            // The list is reloaded only when DeleteObjects reports true.
            if (Utils.DeleteObjects(listView1.SelectedObjects, a => "", Income.Delete))
                FillMethod();
        }

        protected override void btnCopy_Click(object sender, EventArgs e)
        {
            if (!tsbCopy.Enabled)
                return;

            if (new IncomeAddForm((Income)listView1.SelectedObjects[0]).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnPrint_Click(object sender, EventArgs e)
        {
            // Uses A4 when the display setting's paper size is A4, and A5 otherwise.
            if (tsbPrint.Enabled)
                new FinancialPrintForm(((Income)listView1.SelectedObjects[0]).ID, (PrintTypes)(Utils.DisplayData.PaperSize == (int)PaperSize.A4 ? PrintTypes.A4 : PrintTypes.A5), FinanceTypes.Income).ShowDialog();
        }

        protected override void btnPrintRoll_Click(object sender, EventArgs e)
        {
            // Prints the selected income on the thermal roll format.
            if (tsbPrintRoll.Enabled)
                new FinancialPrintForm(((Income)listView1.SelectedObjects[0]).ID, PrintTypes.Thermal, FinanceTypes.Income).ShowDialog();
        }

        private void IncomeListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the action and filter toolbars and the seven columns on the panel1 and listView1
        /// inherited from ListForm. Date columns are shown through Utils.ToPersian, and Price is
        /// shown through Utils.ToNumberString.
        /// </summary>
        private void InitializeComponent()
        {
            toolStripActions = new ToolStrip();
            tsbAdd = new ToolStripButton();
            tsbEdit = new ToolStripButton();
            tsbDelete = new ToolStripButton();
            tsbCopy = new ToolStripButton();
            separatorPrint = new ToolStripSeparator();
            tsbPrint = new ToolStripButton();
            tsbPrintRoll = new ToolStripButton();
            olvColumn1 = new OLVColumn();
            olvColumn2 = new OLVColumn();
            olvColumn3 = new OLVColumn();
            olvColumn4 = new OLVColumn();
            olvColumn5 = new OLVColumn();
            olvColumn6 = new OLVColumn();
            olvColumn7 = new OLVColumn();
            toolStripFilters = new ToolStrip();
            lblIncomeType = new ToolStripLabel();
            cbIncomeType = new EasyCompletionToolStripComboBox();
            lblBank = new ToolStripLabel();
            cbBank = new EasyCompletionToolStripComboBox();
            panel1.SuspendLayout();
            ((ISupportInitialize)listView1).BeginInit();
            toolStripActions.SuspendLayout();
            toolStripFilters.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.AutoSize = true;
            panel1.Controls.Add(toolStripFilters);
            panel1.Controls.Add(toolStripActions);
            panel1.Location = new Point(5, 0);
            panel1.Margin = new Padding(4, 5, 4, 5);
            panel1.Size = new Size(920, 94);
            // 
            // panel2
            // 
            panel2.Size = new Size(5, 379);
            // 
            // listView1
            // 
            listView1.AllColumns.Add(olvColumn1);
            listView1.AllColumns.Add(olvColumn2);
            listView1.AllColumns.Add(olvColumn3);
            listView1.AllColumns.Add(olvColumn4);
            listView1.AllColumns.Add(olvColumn5);
            listView1.AllColumns.Add(olvColumn6);
            listView1.AllColumns.Add(olvColumn7);
            listView1.Columns.AddRange(new ColumnHeader[] { olvColumn1, olvColumn2, olvColumn3, olvColumn4, olvColumn5, olvColumn6, olvColumn7 });
            listView1.Margin = new Padding(4, 5, 4, 5);
            listView1.Size = new Size(920, 238);
            // 
            // toolStripActions
            // 
            toolStripActions.ImageScalingSize = new Size(24, 24);
            toolStripActions.Items.AddRange(new ToolStripItem[] { tsbAdd, tsbEdit, tsbDelete, tsbCopy, separatorPrint, tsbPrint, tsbPrintRoll });
            toolStripActions.Location = new Point(0, 0);
            toolStripActions.Padding = new Padding(0, 0, 2, 0);
            toolStripActions.Size = new Size(920, 69);
            toolStripActions.TabIndex = 0;
            // 
            // tsbAdd
            // 
            tsbAdd.Image = EasyGameClub.Properties.Resources.IncomeAdd_48;
            tsbAdd.ImageScaling = ToolStripItemImageScaling.None;
            tsbAdd.ImageTransparentColor = Color.Magenta;
            tsbAdd.Text = "افزودن";
            tsbAdd.Size = new Size(52, 66);
            tsbAdd.TextImageRelation = TextImageRelation.ImageAboveText;
            tsbAdd.Click += new EventHandler(btnAdd_Click);
            // 
            // tsbEdit
            // 
            tsbEdit.Enabled = false;
            tsbEdit.Image = EasyGameClub.Properties.Resources.IncomeEdit_48;
            tsbEdit.ImageScaling = ToolStripItemImageScaling.None;
            tsbEdit.ImageTransparentColor = Color.Magenta;
            tsbEdit.Text = "ویرایش";
            tsbEdit.Size = new Size(52, 66);
            tsbEdit.TextImageRelation = TextImageRelation.ImageAboveText;
            tsbEdit.Click += new EventHandler(btnEdit_Click);
            // 
            // tsbDelete
            // 
            tsbDelete.Enabled = false;
            tsbDelete.Image = EasyGameClub.Properties.Resources.IncomeDelete_48;
            tsbDelete.ImageScaling = ToolStripItemImageScaling.None;
            tsbDelete.ImageTransparentColor = Color.Magenta;
            tsbDelete.Text = "حذف";
            tsbDelete.Size = new Size(52, 66);
            tsbDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            tsbDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // tsbCopy
            // 
            tsbCopy.Enabled = false;
            tsbCopy.Image = EasyGameClub.Properties.Resources.IncomeCopy_48;
            tsbCopy.ImageScaling = ToolStripItemImageScaling.None;
            tsbCopy.ImageTransparentColor = Color.Magenta;
            tsbCopy.Text = "کپی";
            tsbCopy.Size = new Size(52, 66);
            tsbCopy.TextImageRelation = TextImageRelation.ImageAboveText;
            tsbCopy.Click += new EventHandler(btnCopy_Click);
            // 
            // separatorPrint
            // 
            separatorPrint.Margin = new Padding(5, 0, 5, 0);
            separatorPrint.Size = new Size(6, 69);
            // 
            // tsbPrint
            // 
            tsbPrint.Enabled = false;
            tsbPrint.Image = EasyGameClub.Properties.Resources.IncomePrint_48;
            tsbPrint.ImageScaling = ToolStripItemImageScaling.None;
            tsbPrint.ImageTransparentColor = Color.Magenta;
            tsbPrint.Text = "چاپ";
            tsbPrint.Size = new Size(52, 66);
            tsbPrint.TextImageRelation = TextImageRelation.ImageAboveText;
            tsbPrint.Click += new EventHandler(btnPrint_Click);
            // 
            // tsbPrintRoll
            // 
            tsbPrintRoll.Enabled = false;
            tsbPrintRoll.Image = EasyGameClub.Properties.Resources.IncomeFishPrint_48;
            tsbPrintRoll.ImageScaling = ToolStripItemImageScaling.None;
            tsbPrintRoll.ImageTransparentColor = Color.Magenta;
            tsbPrintRoll.Text = "چاپ فیش";
            tsbPrintRoll.Size = new Size(72, 66);
            tsbPrintRoll.TextImageRelation = TextImageRelation.ImageAboveText;
            tsbPrintRoll.Click += new EventHandler(btnPrintRoll_Click);
            // 
            // olvColumn1
            // 
            olvColumn1.AspectName = "ID";
            olvColumn1.Text = "کد";
            olvColumn1.Width = 80;
            // 
            // olvColumn2
            // 
            olvColumn2.AspectName = "Date";
            olvColumn2.AspectToStringConverter = x => Utils.ToPersian((DateTime)x);
            olvColumn2.Text = "تاریخ";
            olvColumn2.Width = 132;
            // 
            // olvColumn3
            // 
            olvColumn3.AspectName = "IncomeTypeInfo.Name";
            olvColumn3.Text = "نوع درآمد";
            olvColumn3.Width = 113;
            // 
            // olvColumn4
            // 
            olvColumn4.AspectName = "Price";
            olvColumn4.AspectToStringConverter = x => Utils.ToNumberString((double)x, true);
            olvColumn4.Text = "مبلغ";
            olvColumn4.Width = 118;
            // 
            // olvColumn5
            // 
            olvColumn5.AspectName = "BankInfo.Name";
            olvColumn5.Text = "بانک / صندوق";
            olvColumn5.Width = 100;
            // 
            // olvColumn6
            // 
            olvColumn6.AspectName = "RegTime";
            olvColumn6.AspectToStringConverter = x => Utils.ToPersian((DateTime)x);
            olvColumn6.Text = "زمان ثبت";
            olvColumn6.Width = 100;
            // 
            // olvColumn7
            // 
            olvColumn7.AspectName = "Desc";
            olvColumn7.Text = "توضیحات";
            olvColumn7.Width = 240;
            // 
            // toolStripFilters
            // 
            toolStripFilters.CanOverflow = false;
            toolStripFilters.ImageScalingSize = new Size(24, 24);
            toolStripFilters.Items.AddRange(new ToolStripItem[] { lblIncomeType, cbIncomeType, lblBank, cbBank });
            toolStripFilters.Location = new Point(0, 69);
            toolStripFilters.Padding = new Padding(0, 0, 2, 0);
            toolStripFilters.Size = new Size(920, 25);
            toolStripFilters.TabIndex = 1;
            // 
            // lblIncomeType
            // 
            lblIncomeType.Text = "نوع درآمد:";
            lblIncomeType.Size = new Size(56, 22);
            // 
            // cbIncomeType
            // 
            cbIncomeType.FlatStyle = FlatStyle.Standard;
            cbIncomeType.HighlightMatches = false;
            cbIncomeType.MatchingMethod = StringMatchingMethod.UseRegexs;
            cbIncomeType.Size = new Size(150, 25);
            // 
            // lblBank
            // 
            lblBank.Text = "بانک / صندوق:";
            lblBank.Size = new Size(64, 22);
            // 
            // cbBank
            // 
            cbBank.FlatStyle = FlatStyle.Standard;
            cbBank.HighlightMatches = false;
            cbBank.MatchingMethod = StringMatchingMethod.UseRegexs;
            cbBank.Size = new Size(150, 25);
            // 
            // IncomeListForm
            // 
            ActivateEnable = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(925, 379);
            DisplayDate = true;
            Margin = new Padding(4, 5, 4, 5);
            KeyDown += new KeyEventHandler(IncomeListForm_KeyDown);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)listView1).EndInit();
            toolStripActions.ResumeLayout(false);
            toolStripActions.PerformLayout();
            toolStripFilters.ResumeLayout(false);
            toolStripFilters.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
