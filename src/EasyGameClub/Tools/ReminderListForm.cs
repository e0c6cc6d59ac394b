/*
 * Lists reminders with the name of the person each belongs to, read by GetList from the Reminders
 * table joined to Persons. FillMethod reloads the rows into the list view and resets the count and
 * the selection. Every action that changes data (add, edit, delete, toggle done) calls it again on
 * success. The dueOnly flag is fixed at construction and narrows the query to active reminders
 * dated up to the end of today.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using EasyGameClub.Data;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Tools
{
    /// <summary>
    /// The reminders (birthdays, expiries) with the person each is about. Opened with dueOnly at
    /// start-up, it lists only the active ones that are due (today or earlier), as
    /// Reminder.HasReminder counts them.
    /// </summary>
    public partial class ReminderListForm : ListForm
    {
        /// <summary>
        /// One row of the list: the reminder and its person's name.
        /// </summary>
        internal class Row
        {
            public Reminder Item { get; set; }
            public string PersonName { get; set; }
            /// <summary>
            /// Display text for the date and the status; Item must be set before either is read.
            /// </summary>
            public string DateText { get { return Item.Date.ToPersian(); } }
            public string StatusText { get { return Item.Status ? "فعال" : "انجام شده"; } }
        }

        private readonly bool dueOnly;
        private List<Row> list;

        public ReminderListForm(bool dueOnly)
        {
            InitializeComponent();
            this.dueOnly = dueOnly;
            if (dueOnly)
                Text = "یادآورهای امروز";
            // Builds typed getters for the list view's columns from Row's properties, so the
            // objects given to SetObjects must be Row instances.
            new TypedObjectListView<Row>(listView1).GenerateAspectGetters();
            Init(this);
        }

        /// <summary>
        /// The reminders by date; with dueOnly the active ones due by the end of today.
        /// </summary>
        internal static List<Row> GetList(bool dueOnly)
        {
            var rows = new List<Row>();
            var opened = DataAccess.OpenIfClosed();
            try
            {
                // The LEFT JOIN keeps reminders with no matching person; their PersonName column
                // is null and becomes an empty name below. The single ? placeholder is bound by
                // position, so only the dueOnly branch adds a parameter.
                var cmd = new OleDbCommand("SELECT r.*, p.Name AS PersonName FROM Reminders r LEFT JOIN Persons p ON r.PersonID = p.ID" +
                    (dueOnly ? " WHERE r.Status = True AND r.[Date] <= ?" : "") + " ORDER BY r.[Date]", DataAccess.Connection);
                if (dueOnly)
                    cmd.Parameters.AddWithValue("@Date", DateTime.Today.AddDays(1).AddSeconds(-1));
                using (var dr = cmd.ExecuteReader())
                    while (dr.Read())
                        rows.Add(new Row
                        {
                            Item = new Reminder
                            {
                                ID = (int)dr["ID"],
                                Name = dr["Name"].ToString(),
                                PersonID = dr["PersonID"] is int ? (int)dr["PersonID"] : 0,
                                Date = (DateTime)dr["Date"],
                                Desc = dr["Desc"].ToString(),
                                Status = (bool)dr["Status"]
                            },
                            PersonName = dr["PersonName"].ToString()
                        });
            }
            finally
            {
                // Runs even if the reader throws, handing back the value OpenIfClosed returned.
                DataAccess.CloseIfOpened(opened);
            }
            return rows;
        }

        protected override void FillMethod()
        {
            list = GetList(dueOnly);
            listView1.SetObjects(list);
            statusCount.Text = list.Count.ToString().ToDisplayText();
            DeselectAll();
        }

        protected override void ControlsEnable(bool en)
        {
            btnModify.Enabled = btnDelete.Enabled = btnDone.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            if (new ReminderAddForm(null).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!btnModify.Enabled)
                return;
            if (new ReminderAddForm(((Row)listView1.SelectedObjects[0]).Item).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!btnDelete.Enabled)
                return;
            var reminders = new List<Reminder>();
            foreach (Row row in listView1.SelectedObjects)
                reminders.Add(row.Item);
            // Each row's Reminder goes to DeleteF, with Delete as the per-ID action; the list
            // reloads only when DeleteF returns true.
            if (DeleteF(reminders, id => "", Delete))
                FillMethod();
        }

        private static void Delete(int id)
        {
            var opened = DataAccess.OpenIfClosed();
            var cmd = new OleDbCommand("DELETE FROM Reminders WHERE ID = ?", DataAccess.Connection);
            cmd.Parameters.AddWithValue("@ID", id);
            cmd.ExecuteNonQuery();
            DataAccess.CloseIfOpened(opened);
        }

        /// <summary>
        /// Marks the selected reminders done (or active again).
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            foreach (Row row in listView1.SelectedObjects)
            {
                // Flips the flag and writes each reminder at once; with dueOnly, a reminder just
                // marked done fails the Status = True filter and drops out of the list on the
                // reload below.
                row.Item.Status = !row.Item.Status;
                Reminder.Update(row.Item);
            }
            FillMethod();
        }

        private void ReminderListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }
    }
}
