/*
 * Lists every card terminal in a grid and acts on the selected row: add and edit open PosAddForm,
 * and delete, make default and toggle active call Pos directly. Every action that changes data
 * ends by calling FillMethod, which reloads the whole list and clears the selection, so the grid
 * shows the stored state again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Financial
{
    /// <summary>
    /// The card terminals: add, edit, delete, the default one (used for card payments) and
    /// active or not.
    /// </summary>
    public partial class PosListForm : ListForm
    {
        private List<Pos> list;

        public PosListForm()
        {
            InitializeComponent();
            // The device name is looked up by DeviceID and is null when no device matches. A
            // ConType of 1 to 4 picks ConTypes[ConType - 1], so 3 shows the third entry, and any
            // other value shows empty.
            colDevice.AspectGetter = p => Pos.PosDeviceList.FirstOrDefault(d => d.ID == ((Pos)p).DeviceID)?.Name;
            colConType.AspectGetter = p => ((Pos)p).ConType >= 1 && ((Pos)p).ConType <= 4 ? PosAddForm.ConTypes[((Pos)p).ConType - 1] : "";
            colDefault.AspectGetter = p => ((Pos)p).Default != 0 ? "پیش فرض" : "";
            Init(this);
        }

        protected override void FillMethod()
        {
            list = Pos.GetList(null, true);
            listView1.SetObjects(list);
            statusCount.Text = list.Count.ToString().ToDisplayText();
            DeselectAll();
        }

        /// <summary>
        /// The four buttons that act on a selected row are switched together; add is left as it is.
        /// </summary>
        protected override void ControlsEnable(bool en)
        {
            btnEdit.Enabled = btnDelete.Enabled = btnDefault.Enabled = btnStatus.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            // The Enabled check stops these protected handlers from acting when they are reached
            // other than by a click.
            if (!btnAdd.Enabled) return;
            if (new PosAddForm(0).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!btnEdit.Enabled) return;
            if (new PosAddForm(((Pos)listView1.SelectedObjects[0]).ID).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!btnDelete.Enabled) return;
            // Reloads only when the delete reports success. Pos.CurrentPos is cleared in case it
            // held a removed terminal.
            if (listView1.SelectedObjects.Delete(null, Pos.Delete))
            {
                Pos.CurrentPos = null;
                FillMethod();
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            if (!btnDefault.Enabled) return;
            Pos.SetDefault(((Pos)listView1.SelectedObjects[0]).ID);
            // The next sale reads the default terminal again.
            Pos.CurrentPos = null;
            FillMethod();
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            if (!btnStatus.Enabled) return;
            Pos pos = (Pos)listView1.SelectedObjects[0];
            // Flips the stored status of the selected row, and the reload recolours that row.
            Pos.SetStatus(pos.ID, !pos.Status);
            FillMethod();
        }

        private void PosListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }

        private void listView1_FormatRow(object sender, FormatRowEventArgs e)
        {
            // Inactive terminals get the disabled colour. Active rows alternate by index, so row 0
            // uses BackColor and row 1 uses AlternateRowBackColor.
            if (e.Model == null) return;
            e.Item.BackColor = ((Pos)e.Model).Status
                ? (e.RowIndex % 2 == 0 ? listView1.BackColor : listView1.AlternateRowBackColor)
                : listView1.DisabledRowBackColor;
        }
    }
}
