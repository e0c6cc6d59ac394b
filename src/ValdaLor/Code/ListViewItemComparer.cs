/*
 * Sorts ListView rows by the text of one sub-item column. Cells are compared as numbers when both
 * parse as doubles, and as strings otherwise. UpdateComparer sets the column and the direction, so
 * it must be called before a re-sort to take effect.
 */
using System.Collections;
using System.Windows.Forms;

namespace ValdaLor.Code
{
    public class ListViewItemComparer : IComparer
    {
        int col;
        bool ascending = true;	//this is true for ascending, false for descending.

        public ListViewItemComparer()
        {
            col = 0;
        }

        public ListViewItemComparer(int column)
        {
            ascending = true;
            col = column;
        }

        /// <summary>
        /// Choosing the same column again flips the direction, and a new column always starts
        /// ascending. E.g. column 2 ascending, then UpdateComparer(2) gives descending, then
        /// UpdateComparer(3) gives ascending on column 3.
        /// </summary>
        public void UpdateComparer(int column)
        {
            if (col == column)
                ascending = !ascending;
            else
                ascending = true;

            col = column;
        }

        public int Compare(object x, object y)
        {
            if (x == null && y == null)
                return 0;

            // Null items come first when ascending and last when descending.
            if (x == null)
                return ascending ? -1 : 1;
            
            if (y == null)
                return ascending ? 1 : -1;
            
            //this is important if the values are stored in the Text property.
            string left = ((ListViewItem)x).SubItems[col].Text;
            string right = ((ListViewItem)y).SubItems[col].Text;
            // trailing minus sign is moved to the front
            if (left.Length > 0 && left[left.Length - 1] == '-')
                left = "-" + left.Remove(left.Length - 1);
            if (right.Length > 0 && right[right.Length - 1] == '-')
                right = "-" + right.Remove(right.Length - 1);

            double leftNumber, rightNumber;
            // Both cells must parse, under the current culture. If either fails, the original
            // texts are compared as strings.
            if (double.TryParse(left, out leftNumber) && double.TryParse(right, out rightNumber))
            {
                int comparison = -1;
                if(leftNumber==rightNumber)
                    comparison=0;
                else if(leftNumber>rightNumber)
                    comparison=1;

                return ascending ? comparison : comparison * -1;

            }

            // This uses the unmodified cell text, not the texts with the sign moved.
            int result = string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
            return ascending ? result : result * -1;
            
        }
    }
}
