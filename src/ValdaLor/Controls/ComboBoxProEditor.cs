using System.Collections.Generic;
using System.Windows.Forms;
using EasyGameClub.Helpers;

namespace ValdaLor.Controls
{
    /// <summary>Fills a plain combo box with entities (ProductAddForm's units), in list order.</summary>
    public static class ComboBoxProEditor
    {
        public static void SetValue<T>(List<T> list, ref ComboBox comboBox)
        {
            CommonHelpers.FillEntityComboBox(list, ref comboBox);
        }
    }
}
