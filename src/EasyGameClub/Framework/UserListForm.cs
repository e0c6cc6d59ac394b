using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Framework
{
    /// <summary>
    /// The users of the program, each with the main-menu items blocked for him.
    /// </summary>
    public partial class UserListForm : ListForm
    {
        private List<User> list;

        public UserListForm()
        {
            InitializeComponent();
            new TypedObjectListView<User>(listView1).GenerateAspectGetters();
            Init(this);
        }

        /// <summary>
        /// The main window's menu, whose items can be blocked: the menu strip of the MDI parent.
        /// </summary>
        internal MenuStrip MainMenu
        {
            get { return MdiParent == null ? null : MdiParent.Controls.OfType<MenuStrip>().FirstOrDefault(); }
        }

        protected override void FillMethod()
        {
            list = User.GetList();
            listView1.SetObjects(list);
            statusCount.Text = list.Count.ToString().ToDisplayText();
            DeselectAll();
        }

        protected override void ControlsEnable(bool en)
        {
            btnModify.Enabled = btnDelete.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, EventArgs e)
        {
            if (new UserAddForm(0, MainMenu).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e)
        {
            if (!btnModify.Enabled)
                return;
            if (new UserAddForm(((User)listView1.SelectedObjects[0]).ID, MainMenu).ShowDialog() == DialogResult.OK)
                FillMethod();
        }

        protected override void btnDelete_Click(object sender, EventArgs e)
        {
            if (!btnDelete.Enabled)
                return;
            // The first user is the manager: he keeps every menu and can't be deleted.
            if (DeleteF(listView1.SelectedObjects, id => id == 1 ? "مدیر نرم افزار قابل حذف نیست" : "", User.Delete))
                FillMethod();
        }

        private void UserListForm_KeyDown(object sender, KeyEventArgs e)
        {
            CheckKeyDown(e);
        }
    }
}
