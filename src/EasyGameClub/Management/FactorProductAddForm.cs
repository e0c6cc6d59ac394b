/*
 * Lets the user enter the product lines of one factor, in one of two modes chosen by _fpID. When
 * it is non-zero, a single stored line is loaded into the entry fields and saved back with Update.
 * When it is zero, the factor's stored lines fill the list view, rows are added or removed there,
 * and OK rebuilds the factor's lines from those rows. Combo box items are filled from _pList in
 * the same order, so SelectedIndex is used directly as an index into _pList and both must stay in
 * step. Load fills _pList, and the other handlers rely on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Code;
using EasyGameClub.Shop;

namespace EasyGameClub.Management
{
    public partial class FactorProductAddForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Id of the one line being edited, or 0 for list mode; Load and OK both branch on it.
        /// </summary>
        private int _fpID;
        private int _fID;
        /// <summary>
        /// Filled in Load and extended or replaced by the product buttons; its positions match the
        /// combo box items.
        /// </summary>
        List<Product> _pList;

        /// <summary>
        /// وارد کردن درخواست جدید
        /// </summary>
        public FactorProductAddForm(int fpid, int fid)
        {
            InitializeComponent();
            Utils.EditListViewCurrency(ref _fpsListView);
            _fpID = fpid;
            _fID=fid;
        }

        private void FactorProductAddForm_Load(object sender, EventArgs e)
        {
            _pList = Product.GetList();
            // With no products there is nothing to choose, so the form closes at once and the
            // return skips the rest of Load.
            if (_pList == null || _pList.Count == 0)
            {
                MessageBoxFa.Show("کالایی تعریف نشده است .", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                Close();
                return;
            }
            _pList.LoadFromData(ref _productNameComboB);
            if (_fpID != 0)
            {
                _addButton.Visible = false;
                _removeButton.Visible = false;
                // Shrinks the window for single-line editing; the group box and list view are
                // anchored on all sides and shrink with it, while OK and Cancel stay at the bottom
                // right.
                Size = new System.Drawing.Size(565, 173);
                FactorProduct fp = FactorProduct.Get(_fpID);
                // Setting SelectedIndex fires _productNameComboB_SelectedIndexChanged, which fills
                // _final with the product's list price. The stored unit price is written after it,
                // so it wins; swapping these lines would show the list price instead.
                _productNameComboB.SelectedIndex = fp.ProductInfo.ID.xGetIndexByID(_pList.ToArray());
                _countTextBox.Text = fp.Count.ToString();
                _final.Text = fp.UnitPrice.ToString();
            }
            else
            {
                List<FactorProduct> fpList = FactorProduct.GetList(_fID);
                _fpsListView.Items.Clear();
                foreach (FactorProduct fp in fpList)
                {
                    // Tag keeps the product id and columns 1 and 2 keep count and unit price,
                    // because OK reads all three back from the row. For example, count 2 at 1500
                    // gives a total of 3000.
                    ListViewItem listItem = new ListViewItem(new string[] { fp.ProductInfo.Name, fp.Count.ToString(), Utils.ToNumberStringList(fp.UnitPrice, true), Utils.ToNumberStringList(fp.UnitPrice * fp.Count, true) }) { Tag = fp.ProductInfo.ID };
                    _fpsListView.Items.Add(listItem);
                }
            }
        }

        private void _cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            if (_fpsListView.Items.Count == 0)
            {
                // Answering anything but Yes returns and leaves the form open.
                if (MessageBoxFa.Show("در فاکتور کالایی ثبت نشده است\nبا این وجود اطلاعات را ثبت می کنید؟", "سوال", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                    return;
            }
            if (_fpID == 0)
            {
                // All stored lines of the factor are deleted, then each row is inserted again. The
                // saved set is therefore exactly the list view, and a confirmed empty list leaves
                // the factor with no lines.
                FactorProduct.DeleteByFactor(_fID);
                for (int i = 0; i < _fpsListView.Items.Count; i++)
                {
                    FactorProduct.Insert(new FactorProduct(0, "")
                        {
                            FactorInfo = new Factor(_fID, ""),
                            ProductInfo = new Product((int)_fpsListView.Items[i].Tag, _fpsListView.Items[i].SubItems[0].Text),
                            Count = double.Parse(_fpsListView.Items[i].SubItems[1].Text.ofPlainNumber()),
                            UnitPrice = double.Parse(_fpsListView.Items[i].SubItems[2].Text.ofPlainNumber()),
                        });
                }
            }
            else
            {
                // Only this mode validates here; in list mode each row was validated when it was
                // added.
                if (!_validatorExtender1.Validate())
                    return;
                FactorProduct.Update(new FactorProduct(_fpID, "")
                    {
                        FactorInfo = new Factor(_fID, ""),
                        ProductInfo = new Product(_pList[_productNameComboB.SelectedIndex].ID, _pList[_productNameComboB.SelectedIndex].Name),
                        Count = _countTextBox.GetValue(),
                        UnitPrice = _final.GetValue(),
                    });
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Handles ValidatePro for the three controls marked required in the designer.
        /// PerformDefault is cleared so these checks replace the default one.
        /// </summary>
        private void _productNameComboB_Validating(object sender, ValdaLor.Controls.ValidateProEventArgs e)
        {
            switch (e.Control.Name)
            {
                case "_productNameComboB":
                    e.PerformDefault = false;
                    if (_productNameComboB.Text == "")
                    {
                        e.ErrorString = "این کادر نباید خالی باشد";
                        e.ValidateOK = false;
                    }
                    else if (_productNameComboB.SelectedIndex == -1)
                    {
                        e.ErrorString = "کالای انتخاب شده معتبر نیست";
                        e.ValidateOK = false;
                    }
                    break;
                case "_countTextBox":
                    e.PerformDefault = false;
                    if (_countTextBox.Text == "")
                    {
                        e.ErrorString = "این کادر نباید خالی باشد";
                        e.ValidateOK = false;
                    }
                    else if (_countTextBox.GetValue() <= 0)
                    {
                        e.ErrorString = "عدد وارد شده مساوی یا کمتر از صفر است";
                        e.ValidateOK = false;
                    }
                    break;
                case "_final":
                    e.PerformDefault = false;
                    if (_final.Text == "")
                    {
                        e.ErrorString = "این کادر نباید خالی باشد";
                        e.ValidateOK = false;
                    }
                    else if (_final.GetValue() <= 0)
                    {
                        e.ErrorString = "عدد وارد شده مساوی یا کمتر از صفر است";
                        e.ValidateOK = false;
                    }
                    break;
            }
        }

        private void _addButton_Click(object sender, EventArgs e)
        {
            if (!_validatorExtender1.Validate())
                return;
            // The total is count times unit price, for example 3 × 2000 = 6000. The count column
            // keeps the typed text, while both prices are formatted.
            ListViewItem listItem = new ListViewItem(new string[] { _pList[_productNameComboB.SelectedIndex].Name, _countTextBox.Text, Utils.ToNumberStringList(_final.GetValue(), true), Utils.ToNumberStringList(_countTextBox.GetValue() * _final.GetValue(), true) }) { Tag = _pList[_productNameComboB.SelectedIndex].ID };
            _fpsListView.Items.Add(listItem);
            _countTextBox.Text = "1";
            _final.Text = "";
            _productNameComboB.Text = "";
            // Clearing the selection runs the SelectedIndexChanged handler, which empties the
            // price and unit and disables the edit button.
            _productNameComboB.SelectedIndex = -1;
            _productNameComboB.Focus();
        }

        private void _productNameComboB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Editing a product needs a selected product.
            _editButton.Enabled = false;
            if (_productNameComboB.SelectedIndex >= 0)
                _editButton.Enabled = true;
            if (_productNameComboB.SelectedIndex < 0)
            {
                _final.Text = "";
                _unitTB.Text = "";
                return;
            }
            // Prefills the product's list price; the user may still change it before adding.
            _final.Text = _pList[_productNameComboB.SelectedIndex].Price.ToString();
            _unitTB.Text = _pList[_productNameComboB.SelectedIndex].UnitInfo.Name;
        }

        private void _removeButton_Click(object sender, EventArgs e)
        {
            _fpsListView.SelectedItems[0].Remove();
            _removeButton.Enabled = false;
        }

        private void _fpsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected and removed.
            _removeButton.Enabled = _fpsListView.SelectedItems.Count > 0;
        }

        private void _productNameButton_Click(object sender, EventArgs e)
        {
            if (new ProductAddForm(0).ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Appends the product to both _pList and the combo box so their indexes stay
                // aligned. Selecting the last index then fills the price and unit.
                Product p = Product.GetLast();
                _pList.Add(p);
                _productNameComboB.Items.Add(p.Name);
                _productNameComboB.SelectedIndex = _pList.Count - 1;
            }
        }

        private void _EditbuttonClick(object sender, EventArgs e)
        {
            // The id is read before the dialog opens. Afterwards the product is fetched again,
            // replaced in _pList, and the combo box is refilled from the updated list.
            int pid = _pList[_productNameComboB.SelectedIndex].ID;
            if (new ProductAddForm(pid).ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Product p = Product.Get(pid);
                _pList[_productNameComboB.SelectedIndex] = p;
                _pList.LoadFromData(ref _productNameComboB);
            }
        }
    }
}
