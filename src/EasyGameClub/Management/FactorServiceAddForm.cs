/*
 * Edits the service lines of one invoice in a dialog with two modes, chosen by the first
 * constructor argument. When that id is nonzero, the dialog loads one FactorService into the combo
 * box and the two numeric boxes, and saves it with Update. When it is zero, the dialog lists every
 * line of the invoice in a ListView and lets the user add and remove rows. On save in that mode,
 * it deletes all lines of the invoice and inserts each row again. _ServiceGames is kept
 * index-aligned with the combo box items, so ComboService.SelectedIndex is used directly as a list
 * index throughout. Validate supplies the field checks for the validator, which runs before any
 * Update or row add.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyGameClub.Code;
using EasyGameClub.Shop;

namespace EasyGameClub.Management
{
    public class FactorServiceAddForm : LocalForm
    {
        /// <summary>
        /// Id of the single line to edit; zero switches the form to list mode for the whole
        /// invoice.
        /// </summary>
        private int _FSID = 0;
        /// <summary>
        /// Invoice whose lines are listed, and in list mode deleted and inserted again on save.
        /// </summary>
        private int _FactorID = 0;
        /// <summary>
        /// Loaded on Load; its order must match ComboService's items, because selected indices
        /// index into it.
        /// </summary>
        private List<ServiceGame> _ServiceGames = null;

        public FactorServiceAddForm(int fsid, int fid)
        {
            InitializeComponent();
            Utils.EditListViewCurrency(ref ListSerivce);

            _FSID = fsid;
            _FactorID = fid;
        }

        #region دریافت ورودیها

        private void FactorServiceAddForm_Load(object sender, EventArgs e)
        {
            this._ServiceGames = ServiceGame.GetList();

            // With no services defined there is nothing to choose, so the form closes from Load
            // without saving.
            if (this._ServiceGames == null || this._ServiceGames.Count == 0)
            {
                MessageBoxFa.Show("هيچ نوع خدماتی تعريف نشده است", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                Close();
                return;
            }

            ComboHelper.FillCombo(_ServiceGames, ref ComboService);

            if (this._FSID != 0)
            {
                ButtonAdd.Visible = false;
                ButtonRemove.Visible = false;
                // Single-line mode hides the list buttons and shrinks the window to 565x173. The
                // bottom-anchored Save and Cancel buttons move up with it.
                Size = new System.Drawing.Size(565, 178 - 5);

                FactorService service = FactorService.Get(this._FSID);
                // IndexOf turns the stored service id into a position in _ServiceGames. Setting it
                // fires ComboService_SelectedIndexChanged.
                ComboService.SelectedIndex = ComboHelper.IndexOf(service.ServiceInfo.ID, this._ServiceGames.ToArray());
                TextCount.Text = service.Count.ToString();
                // This must come after the selection: the change handler fills TextPrice with the
                // service's current price, and this line puts back the price saved on the line.
                TextPrice.Text = service.UnitPrice.ToString();
            }
            else
            {
                List<FactorService> list = FactorService.GetList(this._FactorID);
                ListSerivce.Items.Clear();

                foreach (FactorService item in list)
                {
                    // Each row holds name, count, unit price and a total of UnitPrice * Count. For
                    // example, 2 at 15000 shows a total of 30000. The Tag keeps the service id for
                    // saving.
                    ListViewItem listItem = new ListViewItem(new string[]{ 
                        item.ServiceInfo.Name,
                        item.Count.ToString(),
                        Utils.ToNumberStringList(item.UnitPrice, true),
                        Utils.ToNumberStringList(item.UnitPrice * item.Count, true)
                    });
                    listItem.Tag = item.ServiceInfo.ID;
                    ListSerivce.Items.Add(listItem);
                }
            }
        }

        #endregion

        #region کنترل دکمه ها

        private void ButtonReturn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ButtonSave_Click(object sender, EventArgs e)
        {
            // An empty list in list mode asks for confirmation; any answer but Yes returns without
            // deleting anything. Yes goes on to delete the lines and insert none.
            if (this._FSID == 0 && ListSerivce.Items.Count == 0)
                if (MessageBoxFa.Show("آيا با خروج بدون پرداخت تمامی اقلام فعاليت، صورت حساب حذف گردد؟", "توجه", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                    return;

            if (this._FSID == 0)
            {
                // Deleting first makes the saved lines exactly the rows now shown, with no
                // duplicates of earlier ones.
                FactorService.DeleteByFactor(_FactorID);

                for (int i = 0; i < ListSerivce.Items.Count; i++)
                {
                    // Count and unit price are parsed back from the displayed text of columns 1
                    // and 2 after ConvertToEnglish. The total column is not read.
                    FactorService.Insert(new FactorService(0, "")
                    {
                        FactorInfo = new Factor(this._FactorID, ""),
                        ServiceInfo = new ServiceGame((int)ListSerivce.Items[i].Tag, ListSerivce.Items[i].SubItems[0].Text),
                        Count = double.Parse(TextHelper.ConvertToEnglish(ListSerivce.Items[i].SubItems[1].Text)),
                        UnitPrice = double.Parse(TextHelper.ConvertToEnglish(ListSerivce.Items[i].SubItems[2].Text))
                    });
                }
            }
            else
            {
                // Only single-line mode validates here; list rows were validated one by one when
                // added.
                if (!_Validator.Validate())
                    return;

                FactorService.Update(new FactorService(this._FSID, "")
                {
                    FactorInfo = new Factor(this._FactorID, ""),
                    ServiceInfo = new ServiceGame(_ServiceGames[ComboService.SelectedIndex].ID, _ServiceGames[ComboService.SelectedIndex].Name),
                    Count = TextCount.GetValue(),
                    UnitPrice = TextPrice.GetValue()
                });
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Handles the validator's ValidatePro event for the three required controls.
        /// PerformDefault = false replaces the default check with these rules. An empty combo box
        /// and typed text that matches no item (SelectedIndex -1) get different messages. Count and
        /// price must be above zero, so 0 is rejected.
        /// </summary>
        private void Validate(object sender, ValidateProEventArgs e)
        {
            switch (e.Control.Name)
            {
                case "ComboService":
                    {
                        e.PerformDefault = false;

                        if (ComboService.Text == "")
                        {
                            e.ErrorString = "اين فيلد ضروری است";
                            e.ValidateOK = false;
                        }
                        else if (ComboService.SelectedIndex == -1)
                        {
                            e.ErrorString = "نوع خدمات باید از میان موارد تعريف شده انتخاب گردد";
                            e.ValidateOK = false;
                        }
                    }
                    break;
                case "TextCount":
                    {
                        e.PerformDefault = false;

                        if (TextCount.Text == "")
                        {
                            e.ErrorString = "اين فيلد ضروری است";
                            e.ValidateOK = false;
                        }
                        else if (TextCount.GetValue() <= 0)
                        {
                            e.ErrorString = "تعداد خدمات را به درستی وارد کنيد";
                            e.ValidateOK = false;
                        }
                    }
                    break;
                case "TextPrice":
                    {
                        e.PerformDefault = false;

                        if (TextPrice.Text == "")
                        {
                            e.ErrorString = "اين فيلد ضروری است";
                            e.ValidateOK = false;
                        }
                        else if (TextPrice.GetValue() <= 0)
                        {
                            e.ErrorString = "قيمت واحد را به درستی وارد کنيد";
                            e.ValidateOK = false;
                        }
                    }
                    break;
            }
        }

        #endregion

        #region لیست خدمات

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            if (!_Validator.Validate())
                return;

            // The count column takes TextCount's text as typed, while price and total are
            // formatted. For example, count 1.5 at 20000 gives a total of 30000.
            ListViewItem listItem = new ListViewItem(new string[]{ 
                this._ServiceGames[this.ComboService.SelectedIndex].Name,
                this.TextCount.Text,
                Utils.ToNumberStringList(this.TextPrice.GetValue(), true),
                Utils.ToNumberStringList(this.TextCount.GetValue() * this.TextPrice.GetValue(), true)
            });
            listItem.Tag = this._ServiceGames[this.ComboService.SelectedIndex].ID;
            ListSerivce.Items.Add(listItem);

            // Resets the inputs for the next row, with count back to 1 and focus on the service
            // combo box.
            TextCount.Text = "1";
            TextPrice.Text = "";
            ComboService.Text = "";
            // A SelectedIndex of -1 raises the change handler, which disables the edit button and
            // clears the price.
            ComboService.SelectedIndex = -1;

            ComboService.Focus();
        }

        private void ComboService_SelectedIndexChanged(object sender, EventArgs e)
        {
            ButtonEditSG.Enabled = false;
            if (ComboService.SelectedIndex >= 0)
                ButtonEditSG.Enabled = true;

            // Picking a service fills the unit price with that service's stored price, replacing
            // anything typed.
            TextPrice.Text = ComboService.SelectedIndex < 0 ? "" : _ServiceGames[ComboService.SelectedIndex].Price.ToString();
        }

        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            // Remove is enabled only while a row is selected, and MultiSelect is off, so exactly
            // one item is at index 0.
            ListSerivce.SelectedItems[0].Remove();
            ButtonRemove.Enabled = false;
        }

        private void ListSerivce_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ButtonRemove.Enabled = ListSerivce.SelectedItems.Count > 0;
        }

        #endregion

        #region ویرایش لیست خدمات

        private void ButtonOther_Click(object sender, EventArgs e)
        {
            ServiceGameAddForm form = new ServiceGameAddForm(0);
            if (form.ShowDialog() == DialogResult.OK)
            {
                // GetLast is taken to be the service just saved. It is appended to both the list
                // and the combo box to keep their indices aligned, then selected, which also fills
                // its price.
                ServiceGame serviceGame = ServiceGame.GetLast();
                this._ServiceGames.Add(serviceGame);
                ComboService.Items.Add(serviceGame.Name);
                ComboService.SelectedIndex = this._ServiceGames.Count - 1;
            }
        }

        private void ButtonEditSG_Click(object sender, EventArgs e)
        {
            // The edit button is enabled only while SelectedIndex is 0 or above, so this index is
            // valid.
            int serviceID = this._ServiceGames[ComboService.SelectedIndex].ID;
            ServiceGameAddForm form = new ServiceGameAddForm(serviceID);
            if (form.ShowDialog() == DialogResult.OK)
            {
                ServiceGame serviceGame = ServiceGame.Get(serviceID);
                this._ServiceGames[ComboService.SelectedIndex] = serviceGame;
                // Refills the combo box from the updated list so a changed name shows.
                ComboHelper.FillCombo(_ServiceGames, ref ComboService);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        /// <summary>
        /// Checks the controls marked with SetRequired and raises ValidatePro, which Validate
        /// handles.
        /// </summary>
        private ValidatorExtender _Validator;
        private Button ButtonSave;
        private Button ButtonReturn;
        private NumericTextBox TextPrice;
        private Label labelService;
        private CurrencyLabel currencyLabel1;
        private NumericTextBox TextCount;
        private Label labelCount;
        private Label labelPrice;
        private EasyCompletionComboBox ComboService;
        private ListView ListSerivce;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private Button ButtonAdd;
        private ColumnHeader columnHeader5;
        private Button ButtonRemove;
        private Button ButtonEditSG;
        private Button ButtonOther;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. ButtonSave is the AcceptButton, so Enter saves. ButtonReturn is the
        /// CancelButton with DialogResult Cancel, so Esc closes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FactorServiceAddForm));
            this.ButtonSave = new Button();
            this.ButtonReturn = new Button();
            this.groupBox1 = new GroupBox();
            this.ButtonEditSG = new Button();
            this.ButtonOther = new Button();
            this.ButtonRemove = new Button();
            this.ButtonAdd = new Button();
            this.ListSerivce = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.ComboService = new EasyCompletionComboBox();
            this.currencyLabel1 = new CurrencyLabel();
            this.TextCount = new NumericTextBox();
            this.labelCount = new Label();
            this.TextPrice = new NumericTextBox();
            this.labelService = new Label();
            this.labelPrice = new Label();
            this._Validator = new ValidatorExtender(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonSave
            // 
            this.ButtonSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ButtonSave.Location = new System.Drawing.Point(391, 260);
            this.ButtonSave.Name = "ButtonSave";
            this.ButtonSave.Size = new System.Drawing.Size(75, 23);
            this.ButtonSave.TabIndex = 8;
            this.ButtonSave.Text = "تاييد";
            this.ButtonSave.UseVisualStyleBackColor = true;
            this.ButtonSave.Click += new EventHandler(this.ButtonSave_Click);
            // 
            // ButtonReturn
            // 
            this.ButtonReturn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ButtonReturn.DialogResult = DialogResult.Cancel;
            this.ButtonReturn.Location = new System.Drawing.Point(472, 260);
            this.ButtonReturn.Name = "ButtonReturn";
            this.ButtonReturn.Size = new System.Drawing.Size(75, 23);
            this.ButtonReturn.TabIndex = 9;
            this.ButtonReturn.Text = "انصراف";
            this.ButtonReturn.UseVisualStyleBackColor = true;
            this.ButtonReturn.Click += new EventHandler(this.ButtonReturn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.ButtonEditSG);
            this.groupBox1.Controls.Add(this.ButtonOther);
            this.groupBox1.Controls.Add(this.ButtonRemove);
            this.groupBox1.Controls.Add(this.ButtonAdd);
            this.groupBox1.Controls.Add(this.ListSerivce);
            this.groupBox1.Controls.Add(this.ComboService);
            this.groupBox1.Controls.Add(this.currencyLabel1);
            this.groupBox1.Controls.Add(this.TextCount);
            this.groupBox1.Controls.Add(this.labelCount);
            this.groupBox1.Controls.Add(this.TextPrice);
            this.groupBox1.Controls.Add(this.labelService);
            this.groupBox1.Controls.Add(this.labelPrice);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(535, 242);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "اطلاعات خدمات";
            // 
            // ButtonEditSG
            // 
            this.ButtonEditSG.Enabled = false;
            this.ButtonEditSG.Image = EasyGameClub.Properties.Resources.Edit_13;
            this.ButtonEditSG.Location = new System.Drawing.Point(207, 28);
            this.ButtonEditSG.Name = "ButtonEditSG";
            this.ButtonEditSG.Size = new System.Drawing.Size(21, 21);
            this.ButtonEditSG.TabIndex = 96;
            this.ButtonEditSG.UseVisualStyleBackColor = true;
            this.ButtonEditSG.Click += new EventHandler(this.ButtonEditSG_Click);
            // 
            // ButtonOther
            // 
            this.ButtonOther.Image = EasyGameClub.Properties.Resources.Add_13;
            this.ButtonOther.Location = new System.Drawing.Point(235, 28);
            this.ButtonOther.Name = "ButtonOther";
            this.ButtonOther.Size = new System.Drawing.Size(21, 21);
            this.ButtonOther.TabIndex = 95;
            this.ButtonOther.UseVisualStyleBackColor = true;
            this.ButtonOther.Click += new EventHandler(this.ButtonOther_Click);
            // 
            // ButtonRemove
            // 
            this.ButtonRemove.Enabled = false;
            this.ButtonRemove.Location = new System.Drawing.Point(103, 58);
            this.ButtonRemove.Name = "ButtonRemove";
            this.ButtonRemove.Size = new System.Drawing.Size(80, 23);
            this.ButtonRemove.TabIndex = 4;
            this.ButtonRemove.Text = "حذف";
            this.ButtonRemove.UseVisualStyleBackColor = true;
            this.ButtonRemove.Click += new EventHandler(this.ButtonRemove_Click);
            // 
            // ButtonAdd
            // 
            this.ButtonAdd.Location = new System.Drawing.Point(17, 58);
            this.ButtonAdd.Name = "ButtonAdd";
            this.ButtonAdd.Size = new System.Drawing.Size(80, 23);
            this.ButtonAdd.TabIndex = 5;
            this.ButtonAdd.Text = "اضافه";
            this.ButtonAdd.UseVisualStyleBackColor = true;
            this.ButtonAdd.Click += new EventHandler(this.ButtonAdd_Click);
            // 
            // ListSerivce
            // 
            this.ListSerivce.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.ListSerivce.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.ListSerivce.FullRowSelect = true;
            this.ListSerivce.GridLines = true;
            this.ListSerivce.HideSelection = false;
            this.ListSerivce.Location = new System.Drawing.Point(6, 101);
            this.ListSerivce.MultiSelect = false;
            this.ListSerivce.Name = "ListSerivce";
            this.ListSerivce.RightToLeftLayout = true;
            this.ListSerivce.Size = new System.Drawing.Size(523, 135);
            this.ListSerivce.TabIndex = 6;
            this.ListSerivce.UseCompatibleStateImageBehavior = false;
            this.ListSerivce.View = View.Details;
            this.ListSerivce.SelectedIndexChanged += new EventHandler(this.ListSerivce_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "نوع خدمات";
            this.columnHeader1.Width = 171;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "تعداد";
            this.columnHeader2.Width = 82;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "قيمت واحد";
            this.columnHeader3.Width = 135;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "قيمت کل";
            this.columnHeader4.Width = 127;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "";
            this.columnHeader5.Width = 0;
            // 
            // ComboService
            // 
            this.ComboService.FormattingEnabled = true;
            this.ComboService.HighlightMatches = false;
            this.ComboService.Location = new System.Drawing.Point(261, 31);
            this.ComboService.MatchingMethod = StringMatchingMethod.UseRegexs;
            this.ComboService.Name = "ComboService";
            this._Validator.SetRequired(this.ComboService, true);
            this.ComboService.Size = new System.Drawing.Size(164, 21);
            this.ComboService.TabIndex = 1;
            this.ComboService.SelectedIndexChanged += new EventHandler(this.ComboService_SelectedIndexChanged);
            // 
            // currencyLabel1
            // 
            this.currencyLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currencyLabel1.Location = new System.Drawing.Point(200, 63);
            this.currencyLabel1.Name = "currencyLabel1";
            this.currencyLabel1.Size = new System.Drawing.Size(55, 13);
            this.currencyLabel1.TabIndex = 59;
            this.currencyLabel1.Text = "ريال";
            // 
            // TextCount
            // 
            this.TextCount.AcceptNegative = false;
            this.TextCount.Format = "#,##0.##";
            this.TextCount.HasDecimal = true;
            this.TextCount.Location = new System.Drawing.Point(17, 31);
            this.TextCount.MaxLength = 17;
            this.TextCount.Name = "TextCount";
            this._Validator.SetRequired(this.TextCount, true);
            this.TextCount.RightToLeft = RightToLeft.No;
            this.TextCount.Size = new System.Drawing.Size(80, 21);
            this.TextCount.TabIndex = 2;
            this.TextCount.Text = "1";
            // 
            // labelCount
            // 
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new System.Drawing.Point(103, 34);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(66, 13);
            this.labelCount.TabIndex = 57;
            this.labelCount.Text = "تعداد خدمات:";
            // 
            // TextPrice
            // 
            this.TextPrice.AcceptNegative = false;
            this.TextPrice.Format = "#,##0";
            this.TextPrice.HasDecimal = false;
            this.TextPrice.Location = new System.Drawing.Point(261, 60);
            this.TextPrice.MaxLength = 17;
            this.TextPrice.Name = "TextPrice";
            this._Validator.SetRequired(this.TextPrice, true);
            this.TextPrice.RightToLeft = RightToLeft.No;
            this.TextPrice.Size = new System.Drawing.Size(164, 21);
            this.TextPrice.TabIndex = 3;
            // 
            // labelService
            // 
            this.labelService.AutoSize = true;
            this.labelService.Location = new System.Drawing.Point(431, 34);
            this.labelService.Name = "labelService";
            this.labelService.Size = new System.Drawing.Size(58, 13);
            this.labelService.TabIndex = 34;
            this.labelService.Text = "نوع خدمات:";
            // 
            // labelPrice
            // 
            this.labelPrice.AutoSize = true;
            this.labelPrice.Location = new System.Drawing.Point(431, 63);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(81, 13);
            this.labelPrice.TabIndex = 0;
            this.labelPrice.Text = "قيمت واحد:";
            // 
            // _Validator
            // 
            this._Validator.ValidatePro += new EventHandler<ValidateProEventArgs>(this.Validate);
            // 
            // FactorServiceAddForm
            // 
            this.AcceptButton = this.ButtonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.ButtonReturn;
            this.ClientSize = new System.Drawing.Size(559, 295);
            this.Controls.Add(this.ButtonSave);
            this.Controls.Add(this.ButtonReturn);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FactorServiceAddForm";
            this.Text = "خدمات صورت حساب";
            this.Load += new EventHandler(this.FactorServiceAddForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
