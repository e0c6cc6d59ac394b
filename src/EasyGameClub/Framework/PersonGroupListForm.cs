/*
 * Lists the person groups in an object list view and lets the user add, rename and delete them.
 * Each change goes through a static PersonGroup call and is followed by FillMethod. FillMethod
 * reloads the whole list from PersonGroup.GetList and refreshes the count, so rows are never
 * edited in place. Add and rename share one name dialog with a duplicate check, and delete asks
 * PersonGroup.CanDelete for a reason to refuse.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Framework
{
    /// <summary>
    /// The groups of the persons: add, rename, delete.
    /// </summary>
    public partial class PersonGroupListForm : ListForm
    {
        /// <summary>
        /// Holds the groups from the last load; FillMethod replaces it as a whole rather than
        /// patching it.
        /// </summary>
        private List<PersonGroup> list;

        public PersonGroupListForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because that call creates listView1.
            new TypedObjectListView<PersonGroup>(listView1).GenerateAspectGetters();
            Init(this);
        }

        protected override void FillMethod()
        {
            list = PersonGroup.GetList();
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
            if (!btnAdd.Enabled) return;
            // The duplicate check gets ID 0, since the new group has no ID yet.
            var form = new NameAddForm("گروه اشخاص", "", name => PersonGroup.CheckDuplicate(0, name));
            if (form.ShowDialog() == DialogResult.OK)
            {
                PersonGroup.Insert(new PersonGroup(0, form.ItemName));
                FillMethod();
            }
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!btnEdit.Enabled) return;
            // When several rows are selected, only the first one is renamed.
            var group = (PersonGroup)listView1.SelectedObjects[0];
            var form = new NameAddForm("گروه اشخاص", group.Name, name => PersonGroup.CheckDuplicate(group.ID, name));
            if (form.ShowDialog() == DialogResult.OK)
            {
                PersonGroup.Update(new PersonGroup(group.ID, form.ItemName));
                FillMethod();
            }
        }

        private string GetDeleteMessage(int id)
        {
            PersonGroupDeleteState state = PersonGroup.CanDelete(id);
            // An empty string means the group can be deleted. Any other state yields a reason
            // text, and the NOT_ALLOWED flag wins over the members message.
            if (state == PersonGroupDeleteState.OK) return "";
            if ((state & PersonGroupDeleteState.NOT_ALLOWED) != 0) return "گروه پیش فرض قابل حذف نیست";
            return "عضو دارد";
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!btnDelete.Enabled) return;
            // The list is reloaded only when this call returns true.
            if (listView1.SelectedObjects.Delete(GetDeleteMessage, PersonGroup.Delete))
                FillMethod();
        }

        private void PersonGroupListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }

        private void listView1_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null) return;
            // Inactive groups get DisabledRowBackColor whatever their row. Active ones alternate
            // by row index, so row 0 gets BackColor and row 3 gets AlternateRowBackColor.
            e.Item.BackColor = ((PersonGroup)e.Model).Status
                ? (e.RowIndex % 2 == 0 ? listView1.BackColor : listView1.AlternateRowBackColor)
                : listView1.DisabledRowBackColor;
        }
    }
}
