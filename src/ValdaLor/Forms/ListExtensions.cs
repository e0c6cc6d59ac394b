using System;
using System.Collections;
using ValdaLor.Code;

namespace ValdaLor.Forms
{
    /// <summary>The list forms' calls on their selected objects and their status text.</summary>
    public static class ListExtensions
    {
        /// <summary>Deletes the selected objects as Utils.DeleteObjects does.</summary>
        public static bool Delete(this IList items, Func<int, string> canDelete, Action<int> delete)
        {
            return Utils.DeleteObjects(items, canDelete, delete);
        }

        /// <summary>The same, for a delete that returns its state (the state is not read).</summary>
        public static bool DeleteSelectedObjects<T>(this IList items, Func<int, string> canDelete, Func<int, T> delete)
        {
            return Utils.DeleteObjects(items, canDelete, id => delete(id));
        }

        /// <summary>Display text of a number: Persian digits.</summary>
        public static string ToDisplayText(this string text)
        {
            return text.ToPersianDigits();
        }

        public static string ChineseToTradition(this string text)
        {
            return text.ToPersianDigits();
        }
    }
}
