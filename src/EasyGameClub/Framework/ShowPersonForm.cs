/*
 * Fills read-only boxes from Person.Get for one ID, and shows the stored photo only when its file
 * exists.
 */
using System.IO;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Framework
{
    /// <summary>
    /// A person's card, to read only: details, group, balance from before and photo.
    /// </summary>
    public partial class ShowPersonForm : LocalForm
    {
        public ShowPersonForm(int id)
        {
            InitializeComponent();
            Person person = Person.Get(id);
            txtCode.Text = person.Code;
            txtName.Text = person.Name;
            // A person with no group shows an empty box.
            txtGroup.Text = person.GroupInfo == null ? "" : person.GroupInfo.Name;
            txtMobile.Text = person.Mobile;
            txtTel.Text = person.Tel;
            txtAddress.Text = person.Address;
            // A negative balance is shown as its absolute value plus the creditor word, so -5000
            // prints ToNumberString(5000) followed by that word.
            txtPreDebt.Text = person.PreDebt < 0
                ? Utils.ToNumberString(-person.PreDebt, true) + " بستانکار"
                : Utils.ToNumberString(person.PreDebt, true);
            txtDesc.Text = person.Desc;
            if (File.Exists(PersonAddForm.PhotoPath(id)))
                picPhoto.Image = PersonAddForm.LoadImage(PersonAddForm.PhotoPath(id));
        }
    }
}
