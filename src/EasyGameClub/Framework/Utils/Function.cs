using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace EasyGameClub.Framework.Utils
{
    /// <summary>The reservation form's names for the shared combo fills and ID lookup of Utils.</summary>
    public static class Function
    {
        public static void BindComboDataSource<T>(List<T> list, ref ComboBox comboBox)
        {
            ValdaLor.Code.Utils.FillEntities(comboBox, list);
        }

        public static void BindPersonCombo(ref EasyMultiColumnComboBox comboBox, List<Person> persons)
        {
            ValdaLor.Code.Utils.FillPersons(comboBox, persons);
        }

        public static int PositionOf(int id, IEntity[] items)
        {
            return ValdaLor.Code.Utils.IndexOfID(id, items);
        }
    }
}
