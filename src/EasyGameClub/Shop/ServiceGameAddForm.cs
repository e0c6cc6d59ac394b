/*
 * A dialog for entering a service game's name, price and description, which either loads an
 * existing record by id in Form_Load or is prefilled from a given object. Save runs the validator
 * extender, whose ValidatePro handler checks the name and price fields. It then builds a new
 * ServiceGame and inserts it when m_id is zero, or otherwise updates the record with that id, and
 * closes with OK.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Shop
{
    public class ServiceGameAddForm : LocalForm
    {
        /// <summary>
        /// The id of the record being edited, where zero makes save insert a new record.
        /// </summary>
        private int m_id;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private ValidatorExtender DXEPRequired;
        private Button btnSave;
        private Button btnCancel;
        private Label lblPrice;
        private TextBox txtDesc;
        private Label lblDesc;
        private Label lblName;
        private TextBox txtName;
        private NumericTextBox txtPrice;
        private CurrencyLabel lblCurrency;

        public ServiceGameAddForm(int id)
        {
            InitializeComponent();
            m_id = id;
        }
        /// <summary>
        /// Prefills the fields from info but leaves m_id at zero, so saving inserts a new record
        /// rather than updating info's.
        /// </summary>
        public ServiceGameAddForm(ServiceGame info)
        {
            InitializeComponent();
            m_id = 0;
            SetInfo(info);
        }
        private void Form_Load(object sender, EventArgs e)
        {
            // Only a nonzero id loads a record; id 0 keeps the designer defaults, such as price
            // text "0".
            if (m_id != 0)
            {
                ServiceGame info = ServiceGame.Get(m_id);
                SetInfo(info);
            }
        }
        private void SetInfo(ServiceGame info)
        {
            txtName.Text = info.Name;
            txtPrice.Text = info.Price.ToString();
            txtDesc.Text = info.Desc;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!DXEPRequired.Validate())
            {
                return;
            }
            // The id given here is 0; when editing, it is replaced by m_id before Update.
            ServiceGame info = new ServiceGame(0, txtName.Text);
            info.Price = txtPrice.GetValue();
            info.Desc = txtDesc.Text;

            if (m_id == 0)
            {
                ServiceGame.Insert(info);
            }
            else
            {

                info.ID = m_id;
                ServiceGame.Update(info);
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void dxValidationProvider1_ValidationValidatePro(object sender, ValidateProEventArgs args)
        {
            string name = args.Control.Name;
            if (name == txtName.Name)
            {
                args.PerformDefault = false;
                // A name of only whitespace fails here, but the duplicate check still receives the
                // untrimmed text.
                if (txtName.Text.Trim() == "")
                {
                    args.ErrorString = "请填写名称";
                    args.ValidateOK = false;
                    return;
                }
                if (ServiceGame.CheckDuplicate(m_id, txtName.Text))
                {
                    args.ErrorString = "名称不能相同";
                    args.ValidateOK = false;
                    return;
                }
            }
            if (name == txtPrice.Name)
            {
                args.PerformDefault = false;
                if (txtPrice.Text == "")
                {
                    args.ErrorString = "请填写价格";
                    args.ValidateOK = false;
                    return;
                }
                // A price of zero passes and only negative values fail.
                if (txtPrice.GetValue() < 0)
                {
                    args.ErrorString = "价格不能小于0";
                    args.ValidateOK = false;
                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter triggers btnSave as the AcceptButton, and Escape triggers btnCancel as the
        /// CancelButton. Only txtName and txtPrice are marked required on DXEPRequired.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceGameAddForm));
            btnSave = new Button();
            btnCancel = new Button();
            groupBox1 = new GroupBox();
            lblCurrency = new CurrencyLabel();
            txtPrice = new NumericTextBox();
            lblPrice = new Label();
            txtDesc = new TextBox();
            lblDesc = new Label();
            lblName = new Label();
            txtName = new TextBox();
            DXEPRequired = new ValidatorExtender(components);
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Location = new System.Drawing.Point(386, 159);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.TabIndex = 8;
            btnSave.Text = "保存";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(467, 159);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 9;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(lblCurrency);
            groupBox1.Controls.Add(txtPrice);
            groupBox1.Controls.Add(lblPrice);
            groupBox1.Controls.Add(txtDesc);
            groupBox1.Controls.Add(lblDesc);
            groupBox1.Controls.Add(lblName);
            groupBox1.Controls.Add(txtName);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(530, 141);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "服务信息";
            // 
            // lblCurrency
            // 
            lblCurrency.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblCurrency.Location = new System.Drawing.Point(6, 33);
            lblCurrency.Name = "lblCurrency";
            lblCurrency.Size = new System.Drawing.Size(55, 13);
            lblCurrency.TabIndex = 22;
            lblCurrency.Text = "0";
            // 
            // txtPrice
            // 
            txtPrice.AcceptNegative = false;
            txtPrice.Format = "N0";
            txtPrice.HasDecimal = false;
            txtPrice.Location = new System.Drawing.Point(67, 30);
            txtPrice.MaxLength = 17;
            txtPrice.Name = "txtPrice";
            DXEPRequired.SetRequired(txtPrice, true);
            txtPrice.RightToLeft = RightToLeft.No;
            txtPrice.Size = new System.Drawing.Size(150, 21);
            txtPrice.TabIndex = 6;
            txtPrice.Text = "0";
            // 
            // lblPrice
            // 
            lblPrice.AutoSize = true;
            lblPrice.Location = new System.Drawing.Point(223, 33);
            lblPrice.Name = "lblPrice";
            lblPrice.Size = new System.Drawing.Size(31, 13);
            lblPrice.TabIndex = 12;
            lblPrice.Text = "价格";
            // 
            // txtDesc
            // 
            txtDesc.AcceptsReturn = true;
            txtDesc.Location = new System.Drawing.Point(67, 57);
            txtDesc.Multiline = true;
            txtDesc.Name = "txtDesc";
            txtDesc.Size = new System.Drawing.Size(390, 70);
            txtDesc.TabIndex = 8;
            // 
            // lblDesc
            // 
            lblDesc.AutoSize = true;
            lblDesc.Location = new System.Drawing.Point(463, 60);
            lblDesc.Name = "lblDesc";
            lblDesc.Size = new System.Drawing.Size(51, 13);
            lblDesc.TabIndex = 8;
            lblDesc.Text = "描述";
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(463, 33);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(58, 13);
            lblName.TabIndex = 10;
            lblName.Text = "名称";
            // 
            // txtName
            // 
            txtName.Location = new System.Drawing.Point(307, 30);
            txtName.MaxLength = 255;
            txtName.Name = "txtName";
            DXEPRequired.SetRequired(txtName, true);
            txtName.Size = new System.Drawing.Size(150, 21);
            txtName.TabIndex = 2;
            // 
            // DXEPRequired
            // 
            DXEPRequired.ValidatePro += new EventHandler<ValidateProEventArgs>(dxValidationProvider1_ValidationValidatePro);
            // 
            // ServiceGameAddForm
            // 
            AcceptButton = btnSave;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(554, 194);
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ServiceGameAddForm";
            Text = "服务";
            Load += new EventHandler(Form_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
