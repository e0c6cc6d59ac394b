/*
 * Adds or edits a person and the person's photo. Both constructors call InitComponent first,
 * because SetInfo selects the group by its index in _groups, which InitComponent fills. A nonzero
 * ID loads the stored person and photo; the copy constructor fills the fields but leaves _id at 0,
 * so saving inserts a new person. Saving validates, then inserts or updates the person, and only
 * then copies a chosen photo under the person's ID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Framework
{
    /// <summary>
    /// Adds or edits a person; opened with an ID (0 adds a new one) and the list's person type,
    /// or with a person to copy. The photo is kept as PicDir\ID.jpg, where the person list
    /// reads it.
    /// </summary>
    public partial class PersonAddForm : LocalForm
    {
        private int _id;
        private string _type = "";
        private List<PersonGroup> _groups;
        private string _photo;

        public PersonAddForm(int id, string type)
        {
            InitComponent();
            _id = id;
            // A null type is kept as an empty string.
            _type = type ?? "";
            if (_id != 0)
            {
                Person person = Person.Get(_id);
                SetInfo(person);
                // An existing person keeps the stored type, not the one passed in.
                _type = person.PersonType;
                if (File.Exists(PhotoPath(_id)))
                    picPhoto.Image = LoadImage(PhotoPath(_id));
            }
        }

        public PersonAddForm(Person info)
        {
            InitComponent();
            SetInfo(info);
            _type = info.PersonType ?? "";
        }

        private void InitComponent()
        {
            InitializeComponent();
            cmbSex.Items.AddRange(new object[] { "نامشخص", SexTypes.Male, SexTypes.Female });
            cmbSex.SelectedIndex = 0;
            _groups = PersonGroup.GetList();
            foreach (PersonGroup group in _groups)
                cmbGroup.Items.Add(group);
            // The group with ID 1 is preselected; if none has that ID, FindIndex gives -1 and
            // nothing is selected.
            cmbGroup.SelectedIndex = _groups.FindIndex(g => g.ID == 1);
        }

        private void SetInfo(Person info)
        {
            txtCode.Text = info.Code;
            txtFirstName.Text = info.FirstName;
            txtLastName.Text = info.LastName;
            // Indices 0, 1 and 2 follow the order the items were added: unknown, male, female.
            cmbSex.SelectedIndex = info.Sex == SexTypes.Male ? 1 : info.Sex == SexTypes.Female ? 2 : 0;
            txtMobile.Text = info.Mobile;
            txtTel.Text = info.Tel;
            if (info.GroupInfo != null)
                cmbGroup.SelectedIndex = _groups.FindIndex(g => g.ID == info.GroupInfo.ID);
            dtpBirthday.Value = info.Birthday;
            txtPreDebt.Text = info.PreDebt.ToString();
            txtAddress.Text = info.Address;
            txtDesc.Text = info.Desc;
        }

        public static string PhotoPath(int id)
        {
            // For ID 42 this gives CurrentDirectory\PicDir\42.jpg.
            return Spec.CurrentDirectory + @"\" + Spec.PicDir + @"\" + id + ".jpg";
        }

        internal static System.Drawing.Image LoadImage(string path)
        {
            // The whole file is read into memory before decoding, so the image keeps no handle on
            // the file, and the file can later be overwritten.
            return System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
        }

        private void btnPhoto_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "تصویر|*.jpg;*.jpeg;*.png;*.bmp" })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return;
                // The chosen file is only remembered here and copied on save, so cancelling leaves
                // the photo on disk unchanged.
                _photo = dialog.FileName;
                picPhoto.Image = LoadImage(_photo);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!vpMainValidator.Validate()) return;
            // The outer Trim drops the joining space when one name is empty, so an empty first
            // name and last name B give just B.
            var person = new Person(_id, txtCode.Text, (txtFirstName.Text.Trim() + " " + txtLastName.Text.Trim()).Trim(), txtFirstName.Text, txtLastName.Text, txtMobile.Text)
            {
                // Index 0 is saved as SexTypes.Unknown; other choices save the shown text.
                Sex = cmbSex.SelectedIndex == 0 ? SexTypes.Unknown : cmbSex.Text,
                Tel = txtTel.Text,
                GroupInfo = cmbGroup.SelectedIndex >= 0 ? _groups[cmbGroup.SelectedIndex] : null,
                Birthday = dtpBirthday.Value,
                PreDebt = txtPreDebt.GetValue(),
                Address = txtAddress.Text,
                Desc = txtDesc.Text,
                PersonType = _type
            };
            // Insert returns the new ID, which the photo path below needs.
            if (_id == 0)
                person.ID = Person.Insert(person);
            else
                Person.Update(person);
            if (_photo != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(PhotoPath(person.ID)));
                // The overwrite flag replaces any earlier photo of this person.
                File.Copy(_photo, PhotoPath(person.ID), true);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void vpMainValidator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            if (e.Control == txtCode)
            {
                // The code may stay empty, but two persons may not share one.
                e.PerformDefault = false;
                if (txtCode.Text.Trim() != "" && Person.CheckDuplicate(_id, txtCode.Text))
                {
                    e.ErrorString = "این کد قبلا به شخص دیگری داده شده است";
                    e.ValidateOK = false;
                }
            }
        }
    }
}
