/*
 * Static helpers shared by the forms: display formatting for dates, gender titles and balances, ID
 * lookups over IEntity arrays, and paired open/close of the shared database connection. Several
 * overloads refill combo boxes from lists and try to keep the previous selection, matching
 * entities by ID and strings by text. A background image can be copied to a target path and loaded
 * from that copy. A bulk delete asks for confirmation, checks each item, and reports the result of
 * each item in a progress form. EnsureConnectionOpen must be paired with CloseConnectionIfOpened,
 * passing back its return value.
 */
using EasyGameClub;
using ValdaLor.Classes;
using static ValdaLor.Classes.Constants;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Database = ValdaLor.Code.Utils;

namespace EasyGameClub.Helpers
{
    /// <summary>
    /// Holds no state of its own; every member is static and works only on its arguments and on
    /// shared settings and the shared connection.
    /// </summary>
    class CommonHelpers
    {
        public static string FormatDate(DateTime date)
        {
            // A DateLanguage of 1 gives only the yyyy/MM/dd form. Any other value gives
            // day/month/year, a space, then the text from PersianDate().
            if (Utils.DisplayData.DateLanguage != 1)
            {
                return date.ToString("dd/MM/yyyy") + " " + date.PersianDate();
            }
            else
            {
                return date.ToString("yyyy/MM/dd");
            }
        }
        public static string GetGenderTitle(int gender)
        {
            // Codes 1 to 4 each map to a fixed title. Any other code, 0 or negative included,
            // returns an empty string, so callers can append the result without a null check.
            switch (gender)
            {
                case 1://مرد
                    return "آقا";
                case 2://زن
                    return "خانم";
                case 3://خانواده
                    return "آقا و خانم";
                case 4://گروه
                    return "جنسیت مشخص هست";
                default:
                    return "";
            }
        }

        public static IEntity FindById(int id, IEntity[] items)
        {
            // Returns the first item whose ID matches, or null when none does. A null element in
            // the array throws when its ID is read.
            return items.FirstOrDefault(item => item.ID == id);
        }

        public static int IndexOfId(int id, IEntity[] items)
        {
            // Linear scan that returns the first matching position. For IDs {4, 9, 9}, looking up
            // 9 gives 1, and looking up 7 gives -1.
            for (int i = 0; i < items.Length; i++)
                if (items[i].ID == id)
                    return i;
            return -1;
        }

        public static bool EnsureConnectionOpen()
        {
            // True means this call opened the connection and the caller now owns closing it. If
            // the connection was already open, a caller further out owns it, so this returns
            // false.
            bool opened = Database.Connection.State != ConnectionState.Open;
            if (opened)
            {
                Utils.OpenConnection();
            }
            return opened;
        }

        public static void CloseConnectionIfOpened(bool opened)
        {
            // Closes only when the paired EnsureConnectionOpen call opened the connection, so
            // nested helpers do not close a connection that an outer caller still uses.
            if (opened)
            {
                Database.Connection.Close();
            }
        }

        public static void FillEntityComboBox<T>(List<T> list, ref EasyCompletionToolStripComboBox comboBox)
        {
            // -1000 is the sentinel when nothing is selected. The selected item must be an
            // IEntity, or the cast throws.
            int selectedId = ((IEntity)comboBox.SelectedItem)?.ID ?? -1000, selectedIndex = -1;
            comboBox.Text = "";
            // Clearing drops the old selection. That is why the selected ID was read beforehand.
            comboBox.Items.Clear();
            foreach (T item in list)
            {
                // Each list element must implement IEntity. The combo box stores a new Entity
                // built from the element's ID and its ToString text, not the element itself.
                var entity = (IEntity)item;
                comboBox.Items.Add(new Entity(entity.ID, entity.ToString()));
                if (entity.ID == selectedId)
                {
                    // If the list holds the same ID more than once, the last match wins. With no
                    // match the index stays -1, and the selection is cleared.
                    selectedIndex = comboBox.Items.Count - 1;
                }
            }
            comboBox.SelectedIndex = selectedIndex;
        }

        public static void FillEntityComboBox<T>(List<T> list, ref ToolStripComboBox comboBox)
        {
            // Same logic as the overload above, for a plain ToolStripComboBox. The selected item
            // must again be an IEntity, which the Entity items added below provide.
            int selectedId = ((IEntity)comboBox.SelectedItem)?.ID ?? -1000, selectedIndex = -1;
            comboBox.Text = "";
            comboBox.Items.Clear();
            foreach (T item in list)
            {
                var entity = (IEntity)item;
                comboBox.Items.Add(new Entity(entity.ID, entity.ToString()));
                if (entity.ID == selectedId)
                {
                    selectedIndex = comboBox.Items.Count - 1;
                }
            }
            comboBox.SelectedIndex = selectedIndex;
        }

        public static void FillEntityComboBox<T>(List<T> list, ref EasyCompletionComboBox comboBox)
        {
            // Same ID-preserving refill for an EasyCompletionComboBox.
            int selectedId = ((IEntity)comboBox.SelectedItem)?.ID ?? -1000, selectedIndex = -1;
            comboBox.Text = "";
            comboBox.Items.Clear();
            foreach (T item in list)
            {
                var entity = (IEntity)item;
                comboBox.Items.Add(new Entity(entity.ID, entity.ToString()));
                if (entity.ID == selectedId)
                {
                    selectedIndex = comboBox.Items.Count - 1;
                }
            }
            comboBox.SelectedIndex = selectedIndex;
        }

        public static void FillEntityComboBox<T>(List<T> list, ref ComboBox comboBox)
        {
            // Same ID-preserving refill for a standard ComboBox.
            int selectedId = ((IEntity)comboBox.SelectedItem)?.ID ?? -1000, selectedIndex = -1;
            comboBox.Text = "";
            comboBox.Items.Clear();
            foreach (T item in list)
            {
                var entity = (IEntity)item;
                comboBox.Items.Add(new Entity(entity.ID, entity.ToString()));
                if (entity.ID == selectedId)
                {
                    selectedIndex = comboBox.Items.Count - 1;
                }
            }
            comboBox.SelectedIndex = selectedIndex;
        }

        public static void FillStringComboBox(List<string> list, ref ComboBox comboBox)
        {
            // The selection is kept by exact, case-sensitive text. With no selection the stored
            // text is "", so an empty string in the list would be selected.
            string selectedText = comboBox.SelectedItem?.ToString() ?? "";
            int selectedIndex = -1;
            comboBox.Text = "";
            comboBox.Items.Clear();
            foreach (string item in list)
            {
                comboBox.Items.Add(item);
                // If the text appears more than once, the last copy is selected.
                if (item == selectedText)
                {
                    selectedIndex = comboBox.Items.Count - 1;
                }
            }
            comboBox.SelectedIndex = selectedIndex;
        }

        public static void FillStringComboBox(List<string> list, ref EasyCompletionComboBox comboBox)
        {
            // Same text-preserving refill for an EasyCompletionComboBox.
            string selectedText = comboBox.SelectedItem?.ToString() ?? "";
            int selectedIndex = -1;
            comboBox.Text = "";
            comboBox.Items.Clear();
            foreach (string item in list)
            {
                comboBox.Items.Add(item);
                if (item == selectedText)
                {
                    selectedIndex = comboBox.Items.Count - 1;
                }
            }
            comboBox.SelectedIndex = selectedIndex;
        }

        public static void FillStringComboBox(List<string> list, ref EasyCompletionToolStripComboBox comboBox)
        {
            // Same text-preserving refill for an EasyCompletionToolStripComboBox.
            string selectedText = comboBox.SelectedItem?.ToString() ?? "";
            int selectedIndex = -1;
            comboBox.Text = "";
            comboBox.Items.Clear();
            foreach (string item in list)
            {
                comboBox.Items.Add(item);
                if (item == selectedText)
                {
                    selectedIndex = comboBox.Items.Count - 1;
                }
            }
            comboBox.SelectedIndex = selectedIndex;
        }

        public static void SetBackgroundImage(ToolStripItem item, string sourcePath, string targetPath)
        {
            // The old image is disposed before anything else. Every path below must therefore
            // assign BackgroundImage, so it never points at a disposed image.
            item.BackgroundImage?.Dispose();

            if (string.IsNullOrEmpty(sourcePath))
            {
                item.BackgroundImage = null;
            }
            else
            {
                if (File.Exists(sourcePath))
                {
                    try
                    {
                        // The copy overwrites targetPath. The image is loaded from the copy, not
                        // from sourcePath, so the file handle that Image.FromFile holds stays on
                        // the target.
                        File.Copy(sourcePath, targetPath, true);
                        // If the copy or the load throws, the exception is swallowed.
                        // BackgroundImage is then cleared so it does not keep the image disposed above.
                        item.BackgroundImage = Image.FromFile(targetPath);
                    }
                    catch
                    {
                        item.BackgroundImage = null;
                    }
                }
                else
                {
                    item.BackgroundImage = null;
                }
            }
        }

        public static string FormatBalance(double amount)
        {
            // Zero gives "-". The sign is dropped for negative amounts, so 1500 and -1500 produce
            // the same text from ToNumberString plus the currency word.
            string info = "-";
            if (amount > 0)
            {
                info = Utils.ToNumberString(amount, true) + " تومان ";
            }
            else if (amount < 0)
            {
                info = Utils.ToNumberString(Math.Abs(amount), true) + " تومان ";
            }
            return info;
        }

        public static void FillPersonComboBox(ref EasyMultiColumnToolStripComboBox toolStripComboBox, List<Person> persons)
        {
            // Unwraps the inner multi-column combo box and delegates to the overload below.
            var comboBox = toolStripComboBox.ComboBox;
            FillPersonComboBox(ref comboBox, persons);
        }
        public static void FillPersonComboBox(ref EasyMultiColumnComboBox comboBox, List<Person> persons)
        {
            // The selected item's Value is taken as a numeric ID string. Int32.Parse throws if it
            // is not numeric. -1000 marks that nothing is selected.
            var selectedId = comboBox.SelectedItem != null ? Int32.Parse(comboBox.SelectedItem.Value) : -1000;
            var index = -1;
            // Each row has five cells: ID, name, group name (empty when GroupInfo is null), code
            // and mobile.
            string[,] rows = new string[persons.Count, 5];
            for (var i = 0; i < persons.Count; i++)
            {
                rows[i, 0] = persons[i].ID.ToString();
                rows[i, 1] = persons[i].Name;
                rows[i, 2] = persons[i].GroupInfo == null ? "" : persons[i].GroupInfo.Name;
                rows[i, 3] = persons[i].Code;
                rows[i, 4] = persons[i].Mobile;

                // The last person whose ID matches the old selection sets the index. With no match
                // it stays -1.
                if (persons[i].ID == selectedId)
                {
                    index = i;
                }
            }
            // Club, Fitness and Academy label the third column as debt. Other products label it as
            // points. Either way, the rows fill it with the group name.
            if (Spec.Software == Softwares.Club || Spec.Software == Softwares.Fitness || Spec.Software == Softwares.Academy)
            {
                comboBox.SetData(
                    new[] { "نام و نام خانوادگی", "گروه", "بدهی", "کد", "شماره موبایل" },
                    new[] { "NameProperty", "GroupProperty", "StaticsProperty", "CodeProperty", "MobileProperty" },
                    rows);
            }
            else
            {
                comboBox.SetData(
                    new[] { "نام و نام خانوادگی", "گروه", "امتیاز", "کد", "شماره موبایل" },
                    new[] { "NameProperty", "GroupProperty", "PointProperty", "CodeProperty", "MobileProperty" },
                    rows);
            }
            // Set after SetData, because the rows are replaced there.
            comboBox.SelectedIndex = index;
        }

        public static bool DeleteItems(IList items, Func<int, string> checkDelete, Action<int> delete)
        {
            var id = 0;
            // Zero items returns false without a prompt. One item is checked first, and its reason
            // text is shown instead of deleting. Several items get a single confirmation and a
            // report for each item.
            switch (items.Count)
            {
                case 0:
                    return false;
                case 1:
                    id = ((IEntity)items[0]).ID;
                    // checkDelete returns "" when the item may be deleted. Any other text is a
                    // reason that blocks the single delete.
                    var reason = checkDelete(id);
                    if (reason != "")
                    {
                        MessageBoxFa.Show(reason, "حذف مورد", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                        return false;
                    }
                    // Returns true only when the user confirms and delete has been called.
                    if (MessageBoxFa.Show("آیا از حذف این مورد مطمئن هستید؟", "حذف مورد", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
                    {
                        delete(id);
                        return true;
                    }
                    return false;
                default:
                    if (MessageBoxFa.Show("آیا از حذف این موارد مطمئن هستید؟", "حذف مورد", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) == MBFDialogResult.Yes)
                    {
                        // A database copy tagged GroupDelete is made before the bulk loop starts.
                        // No copy is made for a single delete.
                        Utils.CopyDB(Utils.CopyDBTypes.GroupDelete);
                        var progressForm = new ProgressWithResultsForm
                        {
                            Title = "در حال حذف موارد ..",
                            ProgressMax = items.Count
                        };
                        progressForm.Show();
                        // Each element must be an IEntity, or the foreach cast throws partway
                        // through the loop.
                        foreach (IEntity item in items)
                        {
                            id = item.ID;
                            var message = checkDelete(id);
                            // "" deletes the item and records a success message. A message
                            // starting with the prefix checked below also calls delete, and is
                            // recorded with an error prefix. Any other message skips the item and
                            // records the message as it is.
                            if (message == "")
                            {
                                delete(id);
                                message = "حذف شد";
                            }
                            else if (message.StartsWith("نشد"))
                            {
                                delete(id);
                                message = "مشکلی در حذف رخ داد:" + message;
                            }

                            progressForm.AddResult(id, message);
                        }
                        progressForm.Title = "عملیات حذف به پایان رسید";
                        progressForm.Done();
                        // Returns true once the user has confirmed, even if some items were
                        // skipped. The details of each item are only in the progress form.
                        return true;
                    }
                    return false;
            }
        }
    }
}
