using System.Collections.Generic;
using EasyGameClub;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace ValdaLor.Code
{
    /// <summary>The report forms' filter combo boxes: filled from entity lists, in list order.</summary>
    public partial class Helper
    {
        /// <summary>One item per entity, shown by its name; nothing is selected.</summary>
        public static void FillComboBox<T>(List<T> list, ref EasyCompletionToolStripComboBox comboBox) where T : IEntity
        {
            comboBox.Items.Clear();
            foreach (T item in list)
            {
                comboBox.Items.Add(item);
            }
            comboBox.SelectedIndex = -1;
        }

        /// <summary>One row per person: name, code and mobile; the name is shown.</summary>
        public static void FillComboBox(ref EasyMultiColumnToolStripComboBox comboBox, List<Person> persons)
        {
            string[,] rows = new string[persons.Count, 3];
            for (int i = 0; i < persons.Count; i++)
            {
                rows[i, 0] = persons[i].Name;
                rows[i, 1] = persons[i].Code;
                rows[i, 2] = persons[i].Mobile;
            }
            comboBox.ComboBox.SetData(new[] { "نام و نام خانوادگی", "کد", "شماره موبایل" }, new[] { "Name", "Code", "Mobile" }, rows);
            comboBox.SelectedIndex = -1;
        }

        /// <summary>The position of the entity with the id, or -1.</summary>
        public static int GetIndex(int id, IEntity[] items)
        {
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].ID == id)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}

namespace ValdaLor.Controls
{
    /// <summary>The performance report's name for Helper.FillComboBox.</summary>
    public partial class ControlUtils
    {
        public static void FillCombo<T>(List<T> list, ref EasyCompletionToolStripComboBox comboBox) where T : IEntity
        {
            ValdaLor.Code.Helper.FillComboBox(list, ref comboBox);
        }
    }
}

namespace EasyGameClub.Classes
{
    /// <summary>The invoice report's names for Helper.FillComboBox.</summary>
    public static class Extensions
    {
        public static void FillByPerson(ref EasyMultiColumnToolStripComboBox comboBox, List<Person> persons)
        {
            ValdaLor.Code.Helper.FillComboBox(ref comboBox, persons);
        }

        public static void FillCompletionList<T>(List<T> list, ref EasyCompletionToolStripComboBox comboBox) where T : IEntity
        {
            ValdaLor.Code.Helper.FillComboBox(list, ref comboBox);
        }
    }
}
