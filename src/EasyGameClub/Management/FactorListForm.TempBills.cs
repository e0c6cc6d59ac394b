using System;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace EasyGameClub.Management
{
    public partial class FactorListForm
    {
        /// <summary>
        /// Selects the first temporary bill of the list (the start-up warning's bill): any bill that
        /// is not yet a finished sale, as Factor.IsTemp counts it (a session's bill has its own type).
        /// </summary>
        public void ChooseTempBill()
        {
            DeselectAll();
            foreach (ListViewItem item in listView1.Items)
            {
                if (((Factor)((OLVListItem)item).RowObject).Type != Constants.FactorPatterns.Sell.Text())
                {
                    item.Selected = true;
                    item.EnsureVisible();
                    break;
                }
            }
        }

        /// <summary>
        /// Opens the selected bill, as the edit button does.
        /// </summary>
        public void FactorButton_Click(object sender, EventArgs e)
        {
            btnEdit_Click(sender, e);
        }
    }
}
