using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EasyGameClub;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace ValdaLor.Code
{
    /// <summary>
    /// The helpers the forms share: deleting the selected rows, filling the entity and person
    /// combo boxes (a combo position is the position in the list it was filled from), finding a
    /// position by ID, and small display edits.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// Deletes the given objects after the user agrees. For each object, canDelete(ID) gives
        /// the reason it may not be deleted, or "" when it may; refused objects are reported and
        /// kept. Returns true when at least one object was deleted. A question given replaces the
        /// usual one.
        /// </summary>
        public static bool DeleteObjects(IList items, Func<int, string> canDelete, Action<int> delete, string question = null)
        {
            if (items == null || items.Count == 0) return false;
            if (question == null)
                question = items.Count == 1 ? "آیا از حذف مورد انتخاب شده اطمینان دارید؟"
                    : "آیا از حذف " + items.Count + " مورد انتخاب شده اطمینان دارید؟";
            if (MessageBoxFa.Show(question, "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return false;

            bool deleted = false;
            foreach (object item in items)
            {
                int id = (int)item.GetType().GetProperty("ID").GetValue(item, null);
                string reason = canDelete == null ? "" : canDelete(id);
                if (string.IsNullOrEmpty(reason))
                {
                    delete(id);
                    deleted = true;
                }
                else
                    MessageBoxFa.Show("'" + item + "' حذف نشد: " + reason, "حذف", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
            return deleted;
        }

        /// <summary>
        /// Refills the combo with an ID-and-name item per entity, in the list's order, and keeps the
        /// entity that was selected before selected when it is still there.
        /// </summary>
        public static void FillEntities(ComboBox comboBox, IEnumerable list)
        {
            int selectedId = (comboBox.SelectedItem as IEntity)?.ID ?? -1000, index = -1;
            comboBox.Text = "";
            comboBox.Items.Clear();
            foreach (IEntity entity in list)
            {
                comboBox.Items.Add(new Entity(entity.ID, entity.ToString()));
                if (entity.ID == selectedId) index = comboBox.Items.Count - 1;
            }
            comboBox.SelectedIndex = index;
        }

        /// <summary>
        /// Refills the multi-column person combo: name, group, points (debt for Club, Fitness and
        /// Academy), code and mobile; the person selected before stays selected.
        /// </summary>
        public static void FillPersons(EasyMultiColumnComboBox comboBox, List<Person> persons)
        {
            int selectedId = comboBox.SelectedItem != null ? int.Parse(comboBox.SelectedItem.Value) : -1000, index = -1;
            string[,] data = new string[persons.Count, 5];
            for (int i = 0; i < persons.Count; i++)
            {
                data[i, 0] = persons[i].ID.ToString();
                data[i, 1] = persons[i].Name;
                data[i, 2] = persons[i].GroupInfo == null ? "" : persons[i].GroupInfo.Name;
                data[i, 3] = persons[i].Code;
                data[i, 4] = persons[i].Mobile;
                if (persons[i].ID == selectedId) index = i;
            }
            bool debt = Spec.Software == Constants.Softwares.Club || Spec.Software == Constants.Softwares.Fitness || Spec.Software == Constants.Softwares.Academy;
            comboBox.SetData(new[] { "نام و نام خانوادگی", "گروه", debt ? "بدهی" : "امتیاز", "کد", "شماره موبایل" },
                new[] { "NameProperty", "GroupProperty", debt ? "StaticsProperty" : "PointProperty", "CodeProperty", "MobileProperty" }, data);
            comboBox.SelectedIndex = index;
        }

        /// <summary>The position of the first item with the ID, or -1.</summary>
        public static int IndexOfID(int id, IEntity[] items)
        {
            for (int i = 0; i < items.Length; i++)
                if (items[i].ID == id) return i;
            return -1;
        }

        public static void FillEasyCompletionComboBoxAll<T>(List<T> list, ref EasyCompletionToolStripComboBox comboBox)
        {
            FillEntities(comboBox.ComboBox, list);
        }

        public static void SetItems<T>(this List<T> list, ref EasyCompletionToolStripComboBox comboBox)
        {
            FillEntities(comboBox.ComboBox, list);
        }

        public static void LoadFromData<T>(this List<T> list, ref EasyCompletionComboBox comboBox)
        {
            FillEntities(comboBox, list);
        }

        public static int xGetIndexByID(this int id, IEntity[] items)
        {
            return IndexOfID(id, items);
        }

        /// <summary>
        /// Shows the picture file as the item's background; no path or no file clears it. The file is
        /// read into memory (copied first to targetPath when one is given) so that it is not locked.
        /// </summary>
        public static void SetImage(this ToolStripItem item, string sourcePath, string targetPath)
        {
            item.BackgroundImage?.Dispose();
            item.BackgroundImage = null;
            if (string.IsNullOrEmpty(sourcePath) || !File.Exists(sourcePath)) return;
            try
            {
                if (!string.IsNullOrEmpty(targetPath))
                {
                    File.Copy(sourcePath, targetPath, true);
                    sourcePath = targetPath;
                }
                item.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(sourcePath)));
            }
            catch
            {
            }
        }

        /// <summary>The currency word in the column headers becomes the program's currency.</summary>
        public static void EditListViewCurrency(ref ListView listView)
        {
            foreach (ColumnHeader column in listView.Columns)
                column.Text = column.Text.Replace("ریال", CurrencyLabel.Currency).Replace("تومان", CurrencyLabel.Currency);
        }

        /// <summary>Replaces a text in the Text of the form and of every control and tool strip item on it.</summary>
        public static void TextReplace(Control form, string oldText, string newText)
        {
            form.Text = form.Text.Replace(oldText, newText);
            foreach (Control control in form.Controls)
            {
                TextReplace(control, oldText, newText);
                if (control is ToolStrip strip)
                    foreach (ToolStripItem item in strip.Items)
                        item.Text = item.Text?.Replace(oldText, newText);
            }
        }
    }
}
