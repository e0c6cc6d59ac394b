/*
 * Gives the report forms an entity-list fill, a person fill and an index lookup by ID, each
 * passing its arguments on unchanged.
 */
using System.Collections.Generic;
using EasyGameClub;
using EasyGameClub.Helpers;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace ValdaLor.Code
{
    /// <summary>The combo fills and ID lookups of the report forms (CommonHelpers holds the work).</summary>
    public partial class Helper
    {
        public static void FillComboBox<T>(List<T> list, ref EasyCompletionToolStripComboBox comboBox)
        {
            CommonHelpers.FillEntityComboBox(list, ref comboBox);
        }

        /// <summary>
        /// The combo type and the persons list select this overload over the generic entity fill.
        /// </summary>
        public static void FillComboBox(ref EasyMultiColumnToolStripComboBox comboBox, List<Person> persons)
        {
            CommonHelpers.FillPersonComboBox(ref comboBox, persons);
        }

        public static int GetIndex(int id, IEntity[] items)
        {
            return CommonHelpers.IndexOfId(id, items);
        }
    }
}
