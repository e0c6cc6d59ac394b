/*
 * Each method passes its arguments unchanged to the matching CommonHelpers method and keeps the
 * ref parameters, so the caller's combo variable is handed straight through.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using EasyGameClub.Helpers;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace EasyGameClub.Framework
{
    /// <summary>The reservation form's names for the combo fills and ID lookup of CommonHelpers.</summary>
    public static class Function
    {
        public static void BindComboDataSource<T>(List<T> list, ref ComboBox comboBox)
        {
            CommonHelpers.FillEntityComboBox(list, ref comboBox);
        }

        public static void BindPersonCombo(ref EasyMultiColumnComboBox comboBox, List<Person> persons)
        {
            CommonHelpers.FillPersonComboBox(ref comboBox, persons);
        }

        /// <summary>
        /// Returns whatever IndexOfId gives for id within items, without checking the result here.
        /// </summary>
        public static int PositionOf(int id, IEntity[] items)
        {
            return CommonHelpers.IndexOfId(id, items);
        }
    }
}
