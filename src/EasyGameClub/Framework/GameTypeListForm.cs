/*
 * Lists game types in an object list view built on ListForm. The constructor generates typed
 * aspect getters and then calls Init, and FillMethod reloads the list from GameType and clears the
 * selection. Each toolbar handler refills the list after its dialog returns OK or a delete
 * succeeds. ControlsEnable switches the buttons that need a selection, and key presses go to
 * CheckKeyDown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Framework
{
    /// <summary>
    /// The game types and their tariffs; add, edit and copy open GameTypeAddForm.
    /// </summary>
    public partial class GameTypeListForm : ListForm
    {
        private List<GameType> list;

        public GameTypeListForm()
        {
            InitializeComponent();
            new TypedObjectListView<GameType>(listView1).GenerateAspectGetters();
            Init(this);
        }

        protected override void FillMethod()
        {
            list = GameType.GetList();
            listView1.SetObjects(list);
            statusCount.Text = list.Count.ToString().ToDisplayText();
            DeselectAll();
        }

        protected override void ControlsEnable(bool en)
        {
            btnEdit.Enabled = btnDelete.Enabled = btnCopy.Enabled = en;
        }

        /// <summary>
        /// These handlers are overrides, so they may also be called from ListForm and not only by a
        /// click; each one returns early while its button is disabled.
        /// </summary>
        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            if (!btnAdd.Enabled) return;
            if (new GameTypeAddForm(0).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!btnEdit.Enabled) return;
            if (new GameTypeAddForm(((GameType)listView1.SelectedObjects[0]).ID).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnCopy_Click(object sender, EventArgs e)
        {
            if (!btnCopy.Enabled) return;
            // Unlike edit, this passes the selected object itself, the same way CostTypeAddForm
            // starts a new entry from a copy.
            if (new GameTypeAddForm((GameType)listView1.SelectedObjects[0]).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        /// <summary>
        /// An empty string means the type may be deleted; any other CanDelete state yields the
        /// message about game tables using this type.
        /// </summary>
        private string GetDeleteMessage(int id)
        {
            return GameType.CanDelete(id) == GameTypeDeleteState.OK ? "" : "میز بازی با این نوع ثبت شده است";
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!btnDelete.Enabled) return;
            if (listView1.SelectedObjects.Delete(GetDeleteMessage, GameType.Delete))
                FillMethod();
        }

        private void GameTypeListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }

        private void listView1_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null) return;
            // Active types keep the stripe chosen by row index, so row 3 gets
            // AlternateRowBackColor. Inactive types use DisabledRowBackColor whatever their row.
            e.Item.BackColor = ((GameType)e.Model).Status
                ? (e.RowIndex % 2 == 0 ? listView1.BackColor : listView1.AlternateRowBackColor)
                : listView1.DisabledRowBackColor;
        }
    }
}
