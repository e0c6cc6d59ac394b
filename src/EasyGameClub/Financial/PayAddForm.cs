/*
 * Records a payment, either for one person or once for each person of a chosen person group. On
 * load it fills the person (or group) and bank combos from lists it keeps, so a combo's selected
 * index is an index into the matching list. For an edit or a copy it fills the fields from an
 * existing payment. On save it validates, builds one Pay from the fields and either inserts it for
 * the group, or inserts or updates it for the person and then sends an SMS.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Financial
{
    /// <summary>
    /// ثبت و ویرایش پرداخت، تکی یا گروهی
    /// </summary>
    public partial class PayAddForm : LocalForm
    {
        private int _id;
        private bool _group;
        /// <summary>
        /// Source payment for a copy; it is read only when _id is 0.
        /// </summary>
        private Pay _copy;
        /// <summary>
        /// Only one of _people and _groups is filled, depending on _group, and cbPerson's index
        /// points into that one.
        /// </summary>
        private List<Person> _people;
        private List<PersonGroup> _groups;
        private List<Bank> _banks;

        /// <summary>
        /// An id of 0 adds a new payment; any other id edits that payment. In group mode the
        /// payment is recorded once for every person of the chosen person group.
        /// </summary>
        public PayAddForm(int id, bool group = false)
        {
            InitializeComponent();
            _id = id;
            _group = group;
        }

        /// <summary>
        /// Starts from the values of the given payment and saves them as a new one.
        /// </summary>
        public PayAddForm(Pay copy) : this(0)
        {
            _copy = copy;
        }

        private void PayAddForm_Load(object sender, EventArgs e)
        {
            if (_group)
            {
                Text = "پرداخت گروهی";
                lblPerson.Text = "گروه اشخاص:";
                _groups = PersonGroup.GetList();
                cbPerson.Items.AddRange(_groups.ToArray());
            }
            else
            {
                _people = Person.GetList();
                cbPerson.Items.AddRange(_people.ToArray());
            }
            _banks = Bank.GetList();
            cbBank.Items.AddRange(_banks.ToArray());
            dtDate.Value = DateTime.Today;

            // A non-zero id wins, and the copy constructor passes 0, so _copy is used only for a
            // copy. A plain add leaves item null and the fields stay empty.
            Pay item = _id != 0 ? Pay.Get(_id) : _copy;
            if (item != null)
            {
                // FindIndex gives -1 when the person is not in the list, which leaves the combo
                // empty, and the validator then blocks saving.
                cbPerson.SelectedIndex = _people.FindIndex(p => p.ID == item.PersonInfo.ID);
                dtDate.Value = item.Date;
                txtPrice.Text = item.Price.ToString();
                cbBank.SelectedIndex = _banks.FindIndex(b => b.ID == item.BankInfo.ID);
                txtDesc.Text = item.Desc;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!validator.Validate())
                return;
            // Validation has already rejected an index of -1, so this lookup has a selection.
            Bank bank = _banks[cbBank.SelectedIndex];
            // The cash box (bank 0) is type 1, a bank account type 2, as on a bill's receipt.
            Pay item = new Pay(_id, "")
            {
                Date = dtDate.Value.Value,
                Price = txtPrice.GetValue(),
                Type = bank.ID == 0 ? 1 : 2,
                BankInfo = bank,
                Desc = txtDesc.Text
            };
            // In group mode the single built item is handed to InsertGroup with the group's
            // people. No PersonInfo is set and no SMS is sent here.
            if (_group)
            {
                PersonGroup group = _groups[cbPerson.SelectedIndex];
                List<Person> people = Person.GetList(group.ID, group.Name);
                // An empty group shows an error and returns before DialogResult is set, so the
                // form stays open.
                if (people.Count == 0)
                {
                    MessageBoxFa.Show("در این گروه شخصی ثبت نشده است", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    return;
                }
                Pay.InsertGroup(people, item);
            }
            else
            {
                item.PersonInfo = _people[cbPerson.SelectedIndex];
                // A copy also has _id 0, so it is inserted as a new payment rather than
                // overwriting its source.
                if (_id == 0)
                    Pay.Insert(item);
                else
                    Pay.Update(item);
                Pay.SendSMS(item.PersonInfo.Mobile, Pay.CreateSMS(item), true);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Replaces the default check with one rule per control. A control that passes returns
        /// early and leaves ValidateOK as it was.
        /// </summary>
        private void validator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            e.PerformDefault = false;
            if (e.Control == cbPerson && cbPerson.SelectedIndex == -1)
                e.ErrorString = _group ? "گروه اشخاص را انتخاب کنید" : "شخص را انتخاب کنید";
            else if (e.Control == dtDate && dtDate.Value == null)
                e.ErrorString = "تاریخ معتبر نیست";
            else if (e.Control == txtPrice && txtPrice.GetValue() <= 0)
                e.ErrorString = "مبلغ باید بیشتر از صفر باشد";
            else if (e.Control == cbBank && cbBank.SelectedIndex == -1)
                e.ErrorString = "بانک یا صندوق را انتخاب کنید";
            else
                return;
            e.ValidateOK = false;
        }
    }
}
