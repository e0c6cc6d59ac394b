using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Framework
{
    /// <summary>
    /// A user's name, user name and password, and the menu items blocked for him: a checked item
    /// of the tree is blocked.
    /// </summary>
    public partial class UserAddForm : LocalForm
    {
        private readonly int id;

        /// <summary>
        /// id 0 adds a user. menu is the main window's menu; without it no item can be blocked.
        /// </summary>
        public UserAddForm(int id, MenuStrip menu)
        {
            InitializeComponent();
            this.id = id;
            var blocked = id == 0 ? new List<string>() : User.GetBlocked(id);
            if (menu != null)
            {
                TreeNode top = null;
                foreach (var pair in User.PermissionKeys(menu))
                {
                    var owner = pair.Value.OwnerItem;
                    if (top == null || top.Tag != owner)
                        top = treePermissions.Nodes.Add(owner.Text.Replace("&", ""));
                    top.Tag = owner;
                    var node = top.Nodes.Add(pair.Value.Text.Replace("&", ""));
                    node.Name = pair.Key;
                    node.Checked = blocked.Contains(pair.Key);
                }
                treePermissions.ExpandAll();
            }
            if (id != 0)
            {
                var user = User.Get(id);
                txtName.Text = user.FirstName;
                txtUserName.Text = user.UserName;
                // The manager keeps every menu (MainForm.ApplyPermissions skips user 1).
                treePermissions.Enabled = id != 1;
            }
        }

        private void treePermissions_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
                foreach (TreeNode child in e.Node.Nodes)
                    child.Checked = e.Node.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string error = "";
            if (txtUserName.Text.Trim() == "")
                error = "نام کاربری را وارد کنید";
            else if (User.IsDuplicate(id, txtUserName.Text.Trim()))
                error = "این نام کاربری قبلا ثبت شده است";
            else if (txtPassword.Text != txtPassword2.Text)
                error = "رمز عبور و تکرار آن یکسان نیستند";
            if (error != "")
            {
                MessageBoxFa.Show(error, "کاربر", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }

            var user = new User(id, txtName.Text.Trim()) { UserName = txtUserName.Text.Trim(), FirstName = txtName.Text.Trim() };
            // An edit keeps the stored password while both boxes are left empty.
            var newId = User.Save(user, id != 0 && txtPassword.Text == "" ? null : txtPassword.Text);
            if (treePermissions.Nodes.Count > 0)
            {
                var keys = new List<string>();
                foreach (TreeNode top in treePermissions.Nodes)
                    foreach (TreeNode node in top.Nodes)
                        if (node.Checked)
                            keys.Add(node.Name);
                User.SaveBlocked(newId, keys);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
