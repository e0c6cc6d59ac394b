/*
 * Lists income types and lets the user add, rename, delete or switch the active state of a type.
 * Add and rename go through a name dialog that is given a duplicate check, then write the type and
 * reload with FillMethod. Delete asks GetDeleteMessage about each selected type and reloads only
 * on success. Rename and the status switch act on the first selected type only.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EasyGameClub.Framework;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Financial
{
    /// <summary>
    /// The kinds of income: add, rename, delete, active or not.
    /// </summary>
    public partial class IncomeTypeListForm : ListForm
    {
        private List<IncomeType> list;

        public IncomeTypeListForm()
        {
            InitializeComponent();
            new TypedObjectListView<IncomeType>(listView1).GenerateAspectGetters();
            Init(this);
        }

        protected override void FillMethod()
        {
            // Passes null here, where the income dialog passes true.
            list = IncomeType.GetList((bool?)null);
            listView1.SetObjects(list);
            statusCount.Text = list.Count.ToString().ToDisplayText();
            DeselectAll();
        }

        protected override void ControlsEnable(bool en)
        {
            btnEdit.Enabled = btnDelete.Enabled = btnStatus.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            if (!btnAdd.Enabled) return;
            // A new type passes 0 to the duplicate check; rename passes the type's own ID.
            var form = new NameAddForm("نوع درآمد", "", name => IncomeType.CheckDuplicate(0, name));
            if (form.ShowDialog() == DialogResult.OK)
            {
                IncomeType.Insert(new IncomeType(0, form.ItemName));
                FillMethod();
            }
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!btnEdit.Enabled) return;
            var type = (IncomeType)listView1.SelectedObjects[0];
            var form = new NameAddForm("نوع درآمد", type.Name, name => IncomeType.CheckDuplicate(type.ID, name));
            if (form.ShowDialog() == DialogResult.OK)
            {
                IncomeType.Update(new IncomeType(type.ID, form.ItemName));
                FillMethod();
            }
        }

        private string GetDeleteMessage(int id)
        {
            // An empty message means the type can be deleted. The state is a flag set: if IDError
            // is among its flags, the default-type message wins, and any other non-OK state
            // reports use in incomes.
            IncomeTypeDeleteState state = IncomeType.CanDelete(id);
            if (state == IncomeTypeDeleteState.OK) return "";
            if ((state & IncomeTypeDeleteState.IDError) != 0) return "نوع درآمد پیش فرض قابل حذف نیست";
            return "در درآمدها استفاده شده است";
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!btnDelete.Enabled) return;
            if (listView1.SelectedObjects.Delete(GetDeleteMessage, IncomeType.Delete))
                FillMethod();
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            if (!btnStatus.Enabled) return;
            IncomeType.ChangeStatus(((IncomeType)listView1.SelectedObjects[0]).ID);
            FillMethod();
        }

        private void IncomeTypeListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
            // Ctrl+F runs the status switch, whose own enabled check stops it while btnStatus is
            // disabled.
            if (e.Control && e.KeyCode == Keys.F)
                btnStatus_Click(this, e);
        }

        private void listView1_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null) return;
            // Active rows alternate colours, with row 0 in the back colour and row 1 in the
            // alternate one; inactive rows take the disabled colour at any index.
            e.Item.BackColor = ((IncomeType)e.Model).Status
                ? (e.RowIndex % 2 == 0 ? listView1.BackColor : listView1.AlternateRowBackColor)
                : listView1.DisabledRowBackColor;
        }
    }
}
