/*
 * Every class here keeps no state and passes its arguments straight to a CommonHelpers method, so
 * calls under different names do the same work. One method family fills a combo from an entity
 * list, one fills a multi-column combo from persons, and one finds an item's index by id. The
 * combo is passed on by ref, so any control CommonHelpers assigns reaches the caller's variable.
 * ManyDelete alone adds steps of its own before handing over to Utils.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EasyGameClub;
using EasyGameClub.Helpers;
using ValdaLor.Classes;
using ValdaLor.Controls;

// The names under which the forms call the shared combo and lookup helpers of CommonHelpers and
// the delete of ValdaLor.Code.Utils (Utils.Forms.cs).
namespace ValdaLor.Code
{
    public static class EntityUtils
    {
        public static void FillEntityCombo<T>(List<T> list, ref EasyCompletionToolStripComboBox comboBox)
        {
            CommonHelpers.FillEntityComboBox(list, ref comboBox);
        }

        public static void FillPersonCombo(ref EasyMultiColumnToolStripComboBox comboBox, List<Person> persons)
        {
            CommonHelpers.FillPersonComboBox(ref comboBox, persons);
        }

        /// <summary>
        /// Deletes all the given objects after the user agrees to a question that names them
        /// (name(ID) gives an object's name). Returns true when any was deleted.
        /// </summary>
        public static bool ManyDelete(IList items, Func<int, string> name, Action<int> delete)
        {
            // Null or empty input returns false before name or DeleteObjects is called.
            if (items == null || items.Count == 0) return false;
            // Select is lazy, but string.Join below runs name once per item, in list order, before
            // DeleteObjects starts. For example, items named A and B give the question with "A،
            // B".
            var names = items.Cast<object>().Select(item => name(Utils.IdOf(item)));
            // The second argument is passed as null. The result is whatever DeleteObjects returns.
            return Utils.DeleteObjects(items, null, delete, "آیا از حذف " + string.Join("، ", names) + " اطمینان دارید؟");
        }
    }

    public static class ControlUtils
    {
        public static void FillCombo<T>(List<T> list, ref EasyCompletionToolStripComboBox comboBox)
        {
            CommonHelpers.FillEntityComboBox(list, ref comboBox);
        }

        /// <summary>
        /// This overload is for a plain WinForms ComboBox. The other fills take the tool-strip or
        /// completion combos.
        /// </summary>
        public static void FillComboBox<T>(List<T> list, ref ComboBox comboBox)
        {
            CommonHelpers.FillEntityComboBox(list, ref comboBox);
        }

        public static void FillPersonCombo(ref EasyMultiColumnComboBox comboBox, List<Person> persons)
        {
            CommonHelpers.FillPersonComboBox(ref comboBox, persons);
        }

        /// <summary>
        /// The id comes first here, the same order CommonHelpers.IndexOfId takes.
        /// </summary>
        public static int IndexOfID(int id, IEntity[] items)
        {
            return CommonHelpers.IndexOfId(id, items);
        }
    }

    public static class ControlHelper
    {
        public static void FillCombo<T>(List<T> list, ref ComboBox comboBox)
        {
            CommonHelpers.FillEntityComboBox(list, ref comboBox);
        }

        public static int GetIndex(int id, IEntity[] items)
        {
            return CommonHelpers.IndexOfId(id, items);
        }
    }

    public static class ComboHelper
    {
        public static void FillCombo<T>(List<T> list, ref EasyCompletionComboBox comboBox)
        {
            CommonHelpers.FillEntityComboBox(list, ref comboBox);
        }

        public static int IndexOf(int id, IEntity[] items)
        {
            return CommonHelpers.IndexOfId(id, items);
        }
    }
}

namespace ValdaLor.Classes
{
    public static class ListUtils
    {
        public static int ListIndexOf(int id, IEntity[] items)
        {
            return CommonHelpers.IndexOfId(id, items);
        }
    }
}

namespace EasyGameClub.Classes
{
    /// <summary>
    /// These are plain static methods, not extension methods, since their first parameter has no
    /// this.
    /// </summary>
    public static class Extensions
    {
        public static void FillByPerson(ref EasyMultiColumnToolStripComboBox comboBox, List<Person> persons)
        {
            CommonHelpers.FillPersonComboBox(ref comboBox, persons);
        }

        public static void FillCompletionList<T>(List<T> list, ref EasyCompletionToolStripComboBox comboBox)
        {
            CommonHelpers.FillEntityComboBox(list, ref comboBox);
        }
    }
}

// The list forms import this namespace and take no type from it.
namespace ValdaLor.Utility { }
