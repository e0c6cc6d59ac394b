/*
 * Lists every game table, enabled or not, and reloads the whole list after each change. Add and
 * edit open GameTableAddForm as a dialog and reload only when it returns OK. Delete passes a
 * per-id check built on Game.CanDelete to DeleteF. The status toggle acts on the first selected
 * table, and FormatRow shades the rows of disabled tables.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Management
{
    /// <summary>
    /// The game tables, enabled and disabled: add, edit, delete (refused while a bill holds the
    /// table) and the status toggle.
    /// </summary>
    public partial class GameTableListForm : ListForm
    {
        /// <summary>
        /// Holds the games last shown; each reload replaces it with a fresh list.
        /// </summary>
        private List<Game> list;

        public GameTableListForm()
        {
            InitializeComponent();
            Init(this);
        }

        protected override void FillMethod()
        {
            list = Game.GetList((bool?)null);
            listView1.SetObjects(list);
            statusCount.Text = list.Count.ToString();
            // Clearing the selection after a reload means no stale row stays chosen.
            DeselectAll();
        }

        protected override void ControlsEnable(bool en)
        {
            // Edit, delete and status change are all switched on and off together, by the same
            // flag.
            btnEdit.Enabled = btnDelete.Enabled = btnChangeStatus.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            if (new GameTableAddForm(0).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            // The handler may be called without the button being clicked; this guard keeps
            // SelectedObjects[0] from running with nothing selected.
            if (!btnEdit.Enabled) return;
            if (new GameTableAddForm(((Game)listView1.SelectedObjects[0]).ID).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!btnDelete.Enabled) return;
            // The check gives an empty string when CanDelete reports OK and the refusal message
            // otherwise; the second function does the delete. The list is reloaded when DeleteF
            // reports true.
            if (DeleteF(listView1.SelectedObjects,
                id => Game.CanDelete(id) == GameDeleteState.OK ? "" : "برای این میز بازی ثبت شده است",
                id => Game.Delete(id)))
                FillMethod();
        }

        private void btnChangeStatus_Click(object sender, EventArgs e)
        {
            if (!btnChangeStatus.Enabled) return;
            // Only the first selected table is changed; the reload then recolours its row.
            Game.ChangeStatus(((Game)listView1.SelectedObjects[0]).ID);
            FillMethod();
        }

        private void GameTableListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }

        private void listView1_FormatRow(object sender, FormatRowEventArgs e)
        {
            // Status false marks a disabled table, and its row gets the list's disabled back
            // colour.
            if (!((Game)e.Model).Status)
                e.Item.BackColor = listView1.DisabledRowBackColor;
        }
    }
}
