using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.Controls
{
    /// <summary>Fills a plain combo box with entities (ProductAddForm's units), in list order.</summary>
    public static class ComboBoxProEditor
    {
        public static void SetValue<T>(List<T> list, ref ComboBox comboBox)
        {
            Utils.FillEntities(comboBox, list);
        }
    }
}
