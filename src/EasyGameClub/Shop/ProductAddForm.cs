/*
 * A dialog that edits one product's name, serial, price, unit and description and saves it through
 * Product.Insert or Product.Update. Construction first loads the unit list into the combo box. The
 * id constructor waits for the Load event to read the stored product, while the Product
 * constructor fills the fields at once. On OK the validator extender runs the per-control checks
 * in the ValidatePro handler, and only if they pass is a Product built from the fields and saved.
 */
namespace EasyGameClub.Shop
{
    using EasyGameClub;
    using ValdaLor.Classes;
    using ValdaLor.Controls;
    using ValdaLor.Forms;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ProductAddForm : LocalForm
    {
        /// <summary>
        /// Zero means saving inserts a new product; any other value is the ID of the product to
        /// load and update.
        /// </summary>
        private int _id;
        /// <summary>
        /// btnOK_Click reads this list by the combo's SelectedIndex, so the combo items must stay
        /// in this list's order.
        /// </summary>
        private List<Unit> _listUnit = new List<Unit>();
        private Button btnCancel;
        private Button btnOK;
        private ComboBox cbUnit;
        private IContainer components = null;
        private GroupBox gbGroup;
        private TextBox mtbDesc;
        private TextBox mtbName;
        private TextBox mtbSerial;
        private Label label4;
        private Label label3;
        private Label label5;
        private Label label1;
        private Label label2;
        private ValidatorExtender mValidatorExtender1;
        private NumericTextBox nCost;
        private CurrencyLabel ncLabel;

        public ProductAddForm(int id)
        {
            this.InitializeComponent();
            this._id = id;
            this.LoadUnits();
        }

        /// <summary>
        /// Fills the form from an existing product but keeps the id at zero, so OK inserts a new
        /// record instead of updating the one passed in.
        /// </summary>
        public ProductAddForm(Product info)
        {
            this.InitializeComponent();
            this._id = 0;
            this.LoadUnits();
            this.ShowProduct(info);
        }

        private void LoadUnits()
        {
            this._listUnit = Unit.GetList();

            if (this._listUnit == null || this._listUnit.Count == 0)
            {
                MessageBoxFa.Show("没有单位数据,无法编辑!", "提示", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                // With no units the form cannot save, so it closes as soon as it loads; the
                // message box appears before the form is shown.
                base.Load += (s, e) => base.Close();
                return;
            }
            ComboBoxProEditor.SetValue<Unit>(this._listUnit, ref this.cbUnit);
        }

        private void ProductAddForm_Load(object sender, EventArgs e)
        {
            // Only the id constructor reaches this read; the Product constructor has already
            // filled the fields.
            if (this._id != 0)
            {
                Product info = Product.Get(this._id);
                this.ShowProduct(info);
            }
        }

        private void ShowProduct(Product info)
        {
            this.mtbName.Text = info.Name;
            this.mtbSerial.Text = info.Serial;
            this.nCost.Text = info.Price.ToString();
            // Finds the list position whose ID matches the product's unit and selects that combo
            // item.
            this.cbUnit.SelectedIndex = ListUtils.ListIndexOf(info.UnitInfo.ID, (IEntity[])this._listUnit.ToArray());
            this.mtbDesc.Text = info.Desc;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.mValidatorExtender1.Validate())
            {
                // The new Product always starts with ID 0, and its unit is copied from the list
                // entry at the selected index.
                Product product = new Product(0, this.mtbName.Text)
                {
                    Serial = this.mtbSerial.Text,
                    Price = this.nCost.GetValue(),
                    Desc = this.mtbDesc.Text,
                    UnitInfo = new Unit(this._listUnit[this.cbUnit.SelectedIndex].ID, this._listUnit[this.cbUnit.SelectedIndex].Name)
                };
                if (this._id == 0)
                {
                    Product.Insert(product);
                }
                else
                {
                    // The stored ID is set only for an update; for example, a form opened with id
                    // 7 updates product 7.
                    product.ID = this._id;
                    Product.Update(product);
                }
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        /// <summary>
        /// Each control is matched by its Name. Every branch clears PerformDefault and stops at its
        /// first failure, so later checks on the same control are skipped.
        /// </summary>
        private void mValidatorExtender1_ValidatePro(object sender, ValidateProEventArgs e)
        {

            string name = e.Control.Name;

            if (name == "mtbName")
            {
                e.PerformDefault = false;

                if (this.mtbName.Text.Trim() == "")
                { e.ErrorString = "单位名称不能为空"; e.ValidateOK = false; return; }

                if (Product.CheckDuplicate(this._id, this.mtbName.Text))
                { e.ErrorString = "相同的单位名称已经存在"; e.ValidateOK = false; return; }
            }

            if (name == "mtbSerial")
            {
                e.PerformDefault = false;

                // A blank serial passes; only a non-blank serial is checked for duplicates.
                if (this.mtbSerial.Text.Trim() != "")
                {
                    if (Product.CheckDuplicateSerial(this._id, this.mtbSerial.Text))
                    { e.ErrorString = "相同的产品编码已经存在"; e.ValidateOK = false; return; }
                }
            }

            if (name == "nCost")
            {
                e.PerformDefault = false;

                if (this.nCost.Text == "")
                { e.ErrorString = "价格不能为空"; e.ValidateOK = false; return; }

                // Reached only when the text is not empty; a value such as -5 fails.
                if (this.nCost.GetValue() < 0)
                { e.ErrorString = "数量必须大于等于0"; e.ValidateOK = false; return; }
            }

            if (name == "cbUnit")
            {
                e.PerformDefault = false;

                if (this.cbUnit.Text == "")
                { e.ErrorString = "请选择您填写的单位"; e.ValidateOK = false; return; }

                // An index of -1 would make btnOK_Click read outside the unit list.
                if (this.cbUnit.SelectedIndex == -1)
                { e.ErrorString = "您填写的单位不匹配,请从下拉列表中选择"; e.ValidateOK = false; return; }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls, marks name, serial, price and unit as required for the
        /// validator, and wires the button, validation and Load handlers. It runs before LoadUnits,
        /// so the combo exists when the units are filled in.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProductAddForm));
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.gbGroup = new GroupBox();
            this.ncLabel = new CurrencyLabel();
            this.nCost = new NumericTextBox();
            this.cbUnit = new ComboBox();
            this.label2 = new Label();
            this.label4 = new Label();
            this.mtbDesc = new TextBox();
            this.mtbSerial = new TextBox();
            this.label5 = new Label();
            this.label3 = new Label();
            this.mtbName = new TextBox();
            this.label1 = new Label();
            this.mValidatorExtender1 = new ValidatorExtender(this.components);
            this.gbGroup.SuspendLayout();
            base.SuspendLayout();
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0x1d3, 0xbb);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(0x182, 0xbb);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x17);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定(&S)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.gbGroup.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbGroup.Controls.Add(this.ncLabel);
            this.gbGroup.Controls.Add(this.nCost);
            this.gbGroup.Controls.Add(this.cbUnit);
            this.gbGroup.Controls.Add(this.label2);
            this.gbGroup.Controls.Add(this.label4);
            this.gbGroup.Controls.Add(this.mtbDesc);
            this.gbGroup.Controls.Add(this.mtbSerial);
            this.gbGroup.Controls.Add(this.label5);
            this.gbGroup.Controls.Add(this.label3);
            this.gbGroup.Controls.Add(this.mtbName);
            this.gbGroup.Controls.Add(this.label1);
            this.gbGroup.Location = new Point(12, 12);
            this.gbGroup.Name = "gbGroup";
            this.gbGroup.Size = new Size(530, 0xa9);
            this.gbGroup.TabIndex = 0;
            this.gbGroup.TabStop = false;
            this.gbGroup.Text = "产品基本信息";
            this.ncLabel.Font = new Font("宋体", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ncLabel.Location = new Point(0xec, 60);
            this.ncLabel.Name = "ncLabel";
            this.ncLabel.Size = new Size(0x37, 13);
            this.ncLabel.TabIndex = 0x3a;
            this.ncLabel.Text = "\x00a5";
            this.nCost.AcceptNegative = false;
            this.nCost.Format = "";
            this.nCost.HasDecimal = false;
            this.nCost.Location = new Point(0x129, 0x39);
            this.nCost.MaxLength = 0x11;
            this.nCost.Name = "nCost";
            this.mValidatorExtender1.SetRequired(this.nCost, true);
            this.nCost.RightToLeft = RightToLeft.No;
            this.nCost.Size = new Size(150, 0x15);
            this.nCost.TabIndex = 6;
            this.nCost.Text = "\x00a5";
            this.cbUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUnit.FormattingEnabled = true;
            this.cbUnit.Location = new Point(0x10, 0x39);
            this.cbUnit.Name = "cbUnit";
            this.mValidatorExtender1.SetRequired(this.cbUnit, true);
            this.cbUnit.Size = new Size(150, 0x15);
            this.cbUnit.TabIndex = 7;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0xac, 60);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x20, 13);
            this.label2.TabIndex = 0x39;
            this.label2.Text = "单位";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x1c5, 60);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x44, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "价格(￥)";
            this.mtbDesc.AcceptsReturn = true;
            this.mtbDesc.Location = new Point(0x10, 0x54);
            this.mtbDesc.Multiline = true;
            this.mtbDesc.Name = "mtbDesc";
            this.mtbDesc.Size = new Size(0x1af, 70);
            this.mtbDesc.TabIndex = 8;
            this.mtbSerial.Location = new Point(0x10, 30);
            this.mtbSerial.MaxLength = 0xff;
            this.mtbSerial.Name = "mtbSerial";
            this.mValidatorExtender1.SetRequired(this.mtbSerial, true);
            this.mtbSerial.Size = new Size(150, 0x15);
            this.mtbSerial.TabIndex = 3;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x1c5, 0x57);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x33, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "备注";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x1c5, 0x21);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x2a, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "全名";
            this.mtbName.Location = new Point(0x129, 30);
            this.mtbName.MaxLength = 0xff;
            this.mtbName.Name = "mtbName";
            this.mValidatorExtender1.SetRequired(this.mtbName, true);
            this.mtbName.Size = new Size(150, 0x15);
            this.mtbName.TabIndex = 2;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0xac, 0x21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x28, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "名称";
            this.mValidatorExtender1.ValidatePro += new EventHandler<ValidateProEventArgs>(this.mValidatorExtender1_ValidatePro);
            base.AcceptButton = this.btnOK;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnCancel;
            base.ClientSize = new Size(0x22a, 0xde);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.gbGroup);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ProductAddForm";
            this.Text = "产品";
            base.Load += new EventHandler(this.ProductAddForm_Load);
            this.gbGroup.ResumeLayout(false);
            this.gbGroup.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
