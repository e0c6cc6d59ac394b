/*
 * Lists the reservations and keeps the game panel's table tiles in step with them. FillMethod
 * reloads the whole list and clears the selection. It runs after each successful add, edit, delete
 * or status change. Delete and status change then call GamePanelForm.RefreshTable for each table
 * concerned. ControlsEnable switches the three row buttons together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Management
{
    /// <summary>
    /// The table reservations, newest first: add and edit through ReserveAddForm, delete, and the
    /// status toggle (a reservation that has been served or called off is no longer shown on the
    /// panel).
    /// </summary>
    public partial class ReserveListForm : ListForm
    {
        private List<Reserve> list;

        public ReserveListForm()
        {
            InitializeComponent();
            // Dates show in the Persian calendar, and Time holds an int time of day printed as
            // hours and minutes.
            colDate.AspectToStringConverter = v => ((DateTime)v).ToPersian();
            colTime.AspectToStringConverter = v => ((int)v).TimeOfDayToStringHM();
            colStatus.AspectToStringConverter = v => (bool)v ? "فعال" : "لغو / انجام شده";
            ActivateEnable = true;
            Init(this);
        }

        protected override void FillMethod()
        {
            // The list field is replaced on every reload, so Reserve objects from an earlier
            // reload are not in the current list.
            list = Reserve.GetList("Date", false, null, null, null, null, null);
            listView1.SetObjects(list);
            statusCount.Text = list.Count.ToString();
            DeselectAll();
        }

        protected override void ControlsEnable(bool en)
        {
            btnEdit.Enabled = btnDelete.Enabled = btnChangeStatus.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            if (new ReserveAddForm(0).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            // The Enabled check stands in for a selection check: with no row selected,
            // SelectedObjects[0] would throw.
            if (!btnEdit.Enabled) return;
            if (new ReserveAddForm(((Reserve)listView1.SelectedObjects[0]).ID).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!btnDelete.Enabled) return;
            // Table IDs are gathered before deleting because FillMethod clears the selection. Two
            // deleted reservations on table 5 refresh table 5 twice.
            List<int> gameIds = new List<int>();
            foreach (Reserve reserve in listView1.SelectedObjects) gameIds.Add(reserve.GameInfo.ID);
            // The tables are refreshed only when DeleteF reports success.
            if (DeleteF(listView1.SelectedObjects, null, id => Reserve.Delete(id)))
            {
                FillMethod();
                foreach (int id in gameIds) GamePanelForm.RefreshTable(id, ActionType.ReserveChange);
            }
        }

        private void btnChangeStatus_Click(object sender, EventArgs e)
        {
            if (!btnChangeStatus.Enabled) return;
            // The reservation is kept in a local before FillMethod, because the reload clears the
            // selection it came from.
            Reserve reserve = (Reserve)listView1.SelectedObjects[0];
            Reserve.ChangeStatus(reserve.ID);
            FillMethod();
            GamePanelForm.RefreshTable(reserve.GameInfo.ID, ActionType.ReserveChange);
        }

        private void ReserveListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }

        private void listView1_FormatRow(object sender, FormatRowEventArgs e)
        {
            // Reservations whose Status is false are still listed but drawn in the disabled row
            // colour.
            if (!((Reserve)e.Model).Status)
                e.Item.BackColor = listView1.DisabledRowBackColor;
        }
    }
}
