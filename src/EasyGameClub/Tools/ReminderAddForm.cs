/*
 * Edits one Reminder, or a new one when null is given. The constructor fills the title list with
 * the ReminderTypes texts and the person list from Person.GetList, then copies the item into the
 * controls. On save, the input is checked and copied back to the item. The item is inserted when
 * its ID is 0 and updated otherwise.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Tools
{
    /// <summary>
    /// A reminder: its title (the kinds of ReminderTypes or any text), the person it is about, its
    /// date and a description. null adds one.
    /// </summary>
    public partial class ReminderAddForm : LocalForm
    {
        private readonly Reminder item;

        public ReminderAddForm(Reminder item)
        {
            InitializeComponent();
            cmbName.Items.AddRange(new object[] { ReminderTypes.BirthdayText, ReminderTypes.ValidateText, ReminderTypes.MembershipText,
                ReminderTypes.InsuranceText, ReminderTypes.OtherText });
            cmbPerson.Items.AddRange(Person.GetList().ToArray());
            // A new reminder starts dated today and active.
            this.item = item ?? new Reminder { Date = DateTime.Today, Status = true };
            cmbName.Text = this.item.Name;
            // If no person matches PersonID, the list is left with no selection.
            for (int i = 0; i < cmbPerson.Items.Count; i++)
                if (((Person)cmbPerson.Items[i]).ID == this.item.PersonID)
                    cmbPerson.SelectedIndex = i;
            dateReminder.Value = this.item.Date;
            txtDesc.Text = this.item.Desc;
            chkStatus.Checked = this.item.Status;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A blank title or an empty date stops the save and leaves the dialog open.
            if (cmbName.Text.Trim() == "" || !dateReminder.Value.HasValue)
            {
                MessageBoxFa.Show("عنوان و تاریخ یادآور را وارد کنید", "یادآور", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            item.Name = cmbName.Text.Trim();
            // With no person chosen, PersonID is saved as 0.
            item.PersonID = cmbPerson.SelectedItem == null ? 0 : ((Person)cmbPerson.SelectedItem).ID;
            item.Date = dateReminder.Value.Value;
            item.Desc = txtDesc.Text;
            item.Status = chkStatus.Checked;
            // The ID returned by Insert is kept on the item, so the caller's object carries the
            // new record's ID.
            if (item.ID == 0)
                item.ID = Reminder.Insert(item);
            else
                Reminder.Update(item);
            DialogResult = DialogResult.OK;
        }
    }
}
