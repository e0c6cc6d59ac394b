using System.Collections.Generic;
using EasyGameClub;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace ValdaLor.Code
{
    /// <summary>The combo fills and ID lookups of the report forms (Utils holds the work).</summary>
    public partial class Helper
    {
        public static void FillComboBox<T>(List<T> list, ref EasyCompletionToolStripComboBox comboBox)
        {
            Utils.FillEntities(comboBox.ComboBox, list);
        }

        public static void FillComboBox(ref EasyMultiColumnToolStripComboBox comboBox, List<Person> persons)
        {
            Utils.FillPersons(comboBox.ComboBox, persons);
        }

        public static int GetIndex(int id, IEntity[] items)
        {
            return Utils.IndexOfID(id, items);
        }
    }
}
