/*
 * Lists the product units in an object list view and lets the user add, rename and delete them.
 * Every change is made through a static Unit call and followed by FillMethod. FillMethod reloads
 * all units from Unit.GetList and updates the count in the status bar. Add and rename use the
 * shared name dialog with a duplicate check, and delete asks Unit.CanDelete for a refusal reason.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Framework
{
    /// <summary>
    /// The units of measure of the products: add, rename, delete.
    /// </summary>
    public partial class UnitListForm : ListForm
    {
        private List<Unit> list;

        public UnitListForm()
        {
            InitializeComponent();
            // Needs listView1, so it has to run after InitializeComponent.
            new TypedObjectListView<Unit>(listView1).GenerateAspectGetters();
            Init(this);
        }

        protected override void FillMethod()
        {
            list = Unit.GetList();
            listView1.SetObjects(list);
            statusCount.Text = list.Count.ToString().ToDisplayText();
            DeselectAll();
        }

        protected override void ControlsEnable(bool en)
        {
            btnEdit.Enabled = btnDelete.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            // This check matters when the handler is reached other than by clicking, since a
            // disabled button takes no clicks.
            if (!btnAdd.Enabled) return;
            var form = new NameAddForm("واحد شمارش", "", name => Unit.CheckDuplicate(0, name));
            if (form.ShowDialog() == DialogResult.OK)
            {
                Unit.Insert(new Unit(0, form.ItemName));
                FillMethod();
            }
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!btnEdit.Enabled) return;
            var unit = (Unit)listView1.SelectedObjects[0];
            // Renaming passes the unit's own ID to the duplicate check, where adding passes 0.
            var form = new NameAddForm("واحد شمارش", unit.Name, name => Unit.CheckDuplicate(unit.ID, name));
            if (form.ShowDialog() == DialogResult.OK)
            {
                Unit.Update(new Unit(unit.ID, form.ItemName));
                FillMethod();
            }
        }

        private string GetDeleteMessage(int id)
        {
            UnitDeleteState state = Unit.CanDelete(id);
            if (state == UnitDeleteState.OK) return "";
            // A state with the Unknown flag set gives the default-unit message. Any other state
            // that is not OK gives the used-in-products message.
            if ((state & UnitDeleteState.Unknown) != 0) return "واحد پیش فرض قابل حذف نیست";
            return "در کالاها استفاده شده است";
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!btnDelete.Enabled) return;
            // The list is reloaded only when this call returns true.
            if (listView1.SelectedObjects.DeleteSelectedObjects(GetDeleteMessage, Unit.Delete))
                FillMethod();
        }

        private void UnitListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }

        private void listView1_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null) return;
            // Disabled units get DisabledRowBackColor. Enabled ones alternate by row index, with
            // even rows getting BackColor and odd rows getting AlternateRowBackColor.
            e.Item.BackColor = ((Unit)e.Model).Status
                ? (e.RowIndex % 2 == 0 ? listView1.BackColor : listView1.AlternateRowBackColor)
                : listView1.DisabledRowBackColor;
        }
    }
}
