/*
 * Holds the phone book entry type with its data access against the Tells table, and the list form
 * that shows it. The form reloads through Tell.GetList in FillMethod. It opens TellAddForm for a
 * new or selected entry and refreshes after an OK result. Deletion goes through DeleteF with
 * Tell.Delete.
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
    /// One entry of the phone book (table Tells).
    /// </summary>
    public class Tell
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Tel { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        public string Desc { get; set; }

        /// <summary>
        /// Shows the entry by its name wherever the object is rendered as text.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public static List<Tell> GetList()
        {
            var list = new List<Tell>();
            var opened = DataAccess.OpenIfClosed();
            // Rows come back sorted by Name, and every column except ID is read as text.
            using (var dr = new OleDbCommand("SELECT * FROM Tells ORDER BY Name", DataAccess.Connection).ExecuteReader())
                while (dr.Read())
                    list.Add(new Tell { ID = (int)dr["ID"], Name = dr["Name"].ToString(), Tel = dr["Tel"].ToString(), Mobile = dr["Mobile"].ToString(),
                        Address = dr["Address"].ToString(), Desc = dr["Desc"].ToString() });
            DataAccess.CloseIfOpened(opened);
            return list;
        }

        private static List<DBQueryField> GetFields(Tell item)
        {
            // Null text fields become empty strings, and Desc is bracketed because DESC is an SQL
            // keyword.
            return new List<DBQueryField>
            {
                new DBQueryField("ID", item.ID, DBDataType.Integer),
                new DBQueryField("Name", item.Name ?? "", DBDataType.String),
                new DBQueryField("Tel", item.Tel ?? "", DBDataType.String),
                new DBQueryField("Mobile", item.Mobile ?? "", DBDataType.String),
                new DBQueryField("Address", item.Address ?? "", DBDataType.String),
                new DBQueryField("[Desc]", item.Desc ?? "", DBDataType.String)
            };
        }

        /// <summary>
        /// Adds the entry (ID 0) or writes its changes; returns its ID.
        /// </summary>
        public static int Save(Tell item)
        {
            // ID 0 means the entry is not yet stored. The new ID is written back into item, so a
            // second Save of the same object updates that row instead of inserting it again.
            if (item.ID == 0)
                return item.ID = DataAccess.InsertWithNewID(GetFields(item), "Tells");
            DataAccess.Update(GetFields(item), "Tells");
            return item.ID;
        }

        public static void Delete(int id)
        {
            var opened = DataAccess.OpenIfClosed();
            var cmd = new OleDbCommand("DELETE FROM Tells WHERE ID = ?", DataAccess.Connection);
            cmd.Parameters.AddWithValue("@ID", id);
            cmd.ExecuteNonQuery();
            DataAccess.CloseIfOpened(opened);
        }
    }

    /// <summary>
    /// The phone book: names with their phone and mobile numbers and address.
    /// </summary>
    public partial class TellListForm : ListForm
    {
        private List<Tell> list;

        public TellListForm()
        {
            InitializeComponent();
            // Typed aspect getters for the columns named by AspectName in the designer (Name, Tel,
            // Mobile, Address, Desc).
            new TypedObjectListView<Tell>(listView1).GenerateAspectGetters();
            Init(this);
        }

        protected override void FillMethod()
        {
            list = Tell.GetList();
            listView1.SetObjects(list);
            statusCount.Text = list.Count.ToString().ToDisplayText();
            DeselectAll();
        }

        protected override void ControlsEnable(bool en)
        {
            // Add stays usable at all times; only the actions on a selection are switched.
            btnModify.Enabled = btnDelete.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            // A fresh Tell has ID 0, so the save in TellAddForm inserts it.
            if (new TellAddForm(new Tell()).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!btnModify.Enabled)
                return;
            // The listed object itself is edited, and the reload then replaces it with fresh rows
            // from the table.
            if (new TellAddForm((Tell)listView1.SelectedObjects[0]).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!btnDelete.Enabled)
                return;
            // The selected Tell objects are passed as they are, with Tell.Delete as the per-ID
            // action.
            if (DeleteF(listView1.SelectedObjects, id => "", Tell.Delete))
                FillMethod();
        }

        private void TellListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }
    }
}
