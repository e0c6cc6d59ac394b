/*
 * Lists every cost type in an object list view and lets the user add, edit, copy, delete or toggle
 * the status of them. The base list form drives the work through overridden hooks: FillMethod
 * reloads the data and ControlsEnable switches the row-dependent buttons. Each action that changes
 * data calls FillMethod afterwards so the list and the count in the status bar match the stored
 * state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyGameClub.Properties;

namespace EasyGameClub.Framework
{
    public partial class CostTypeListForm : ListForm
    {
        private List<CostType> list;

        public CostTypeListForm()
        {
            this.InitializeComponent();
            // Aspect getters are generated for CostType so the Code and Name columns read the
            // properties directly.
            TypedObjectListView<CostType> typedObjectListView = new TypedObjectListView<CostType>(this.listView1);
            typedObjectListView.GenerateAspectGetters();
            this.Init(this);
        }

        protected override void FillFilters()
        {
        }

        protected override void FillMethod()
        {
            // A null filter asks for cost types of any status, so disabled ones stay visible and
            // are greyed by FormatRow.
            this.list = CostType.GetList((bool?)null);
            this.listView1.SetObjects(this.list);
            this.statusCount.Text = this.list.Count.ToString().ToDisplayText();
            this.listView1.DeselectAll();
        }

        protected override void ControlsEnable(bool en)
        {
            // Modify, Delete, Copy and status change all need a selected row, so they are switched
            // together.
            bool enabled = this.btnDelete.Enabled = this.btnChangeStatus.Enabled = en;
            this.btnModify.Enabled = enabled;
            this.btnCopy.Enabled = enabled;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            if (!this.btnAdd.Enabled)
            {
                return;
            }
            // An ID of 0 opens the dialog for a new cost type, while edit passes the selected ID
            // and copy passes the object itself.
            if (new CostTypeAddForm(0).ShowDialog() == DialogResult.OK)
            {
                this.FillMethod();
            }
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!this.btnModify.Enabled)
            {
                return;
            }
            if (new CostTypeAddForm(((CostType)this.listView1.SelectedObjects[0]).ID).ShowDialog() == DialogResult.OK)
            {
                this.FillMethod();
            }
        }

        private string GetDeleteMessage(int id)
        {
            CostTypeDeleteState state = CostType.CanDelete(id);
            if (state == CostTypeDeleteState.None)
            {
                return "";
            }
            // HasCost is tested first, so when both flags are set the user sees only the
            // existing-costs message.
            string message = "";
            if ((state & CostTypeDeleteState.HasCost) != 0)
            {
                message = "该费用类型已有费用记录，不能删除。";
            }
            else if ((state & CostTypeDeleteState.ChildCostType) != 0)
            {
                message = "该费用类型下有子类型，不能删除。";
            }
            return message;
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!this.btnDelete.Enabled)
            {
                return;
            }
            // The list is reloaded only when Delete returns true.
            if (this.listView1.SelectedObjects.Delete(new Func<int, string>(this.GetDeleteMessage), new Action<int>(CostType.Delete)))
            {
                this.FillMethod();
            }
        }

        protected override void btnCopy_Click(object sender, EventArgs e)
        {
            if (!this.btnCopy.Enabled)
            {
                return;
            }
            if (new CostTypeAddForm((CostType)this.listView1.SelectedObjects[0]).ShowDialog() == DialogResult.OK)
            {
                this.FillMethod();
            }
        }

        /// <summary>
        /// Unlike the other handlers this one has no Enabled guard; the keyboard path checks the
        /// button before calling it.
        /// </summary>
        private void btnChangeStatus_Click(object sender, EventArgs e)
        {
            CostType.ChangeStatus(((CostType)this.listView1.SelectedObjects[0]).ID);
            this.FillMethod();
            // Clearing the selection after the reload leaves no row selected.
            this.listView1.SelectedIndices.Clear();
        }

        private void CostTypeListForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The base key handling runs first, and Ctrl+F is handled only afterwards.
            this.CheckKeyDown(e);
            if (!e.Control)
            {
                return;
            }
            if ((e.KeyCode == Keys.F) && this.btnChangeStatus.Enabled)
            {
                this.btnChangeStatus_Click(this, e);
            }
        }

        private void listView1_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null)
            {
                return;
            }
            // Enabled rows alternate by index parity (row 3 is odd, so it gets
            // AlternateRowBackColor), and disabled rows use DisabledRowBackColor whatever their
            // index.
            e.Item.BackColor = ((CostType)e.Model).Status ? ((e.RowIndex % 2) == 0 ? this.listView1.BackColor : this.listView1.AlternateRowBackColor) : this.listView1.DisabledRowBackColor;
        }
    }
}
