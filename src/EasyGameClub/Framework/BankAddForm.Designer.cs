namespace EasyGameClub.Framework
{
    partial class BankAddForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblNo = new System.Windows.Forms.Label();
            this.txtNo = new System.Windows.Forms.TextBox();
            this.lblCart = new System.Windows.Forms.Label();
            this.txtCart = new System.Windows.Forms.TextBox();
            this.lblShaba = new System.Windows.Forms.Label();
            this.txtShaba = new System.Windows.Forms.TextBox();
            this.lblFirstAmount = new System.Windows.Forms.Label();
            this.txtFirstAmount = new ValdaLor.Controls.NumericTextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.vpMainValidator = new ValdaLor.Controls.ValidatorExtender(this.components);
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 18);
            this.lblName.Name = "lblName";
            this.lblName.Text = "نام بانک:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(110, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(220, 21);
            this.txtName.TabIndex = 0;
            this.vpMainValidator.SetRequired(this.txtName, true);
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.Location = new System.Drawing.Point(12, 48);
            this.lblNo.Name = "lblNo";
            this.lblNo.Text = "شماره حساب:";
            // 
            // txtNo
            // 
            this.txtNo.Location = new System.Drawing.Point(110, 45);
            this.txtNo.Name = "txtNo";
            this.txtNo.Size = new System.Drawing.Size(220, 21);
            this.txtNo.TabIndex = 1;
            // 
            // lblCart
            // 
            this.lblCart.AutoSize = true;
            this.lblCart.Location = new System.Drawing.Point(12, 78);
            this.lblCart.Name = "lblCart";
            this.lblCart.Text = "شماره کارت:";
            // 
            // txtCart
            // 
            this.txtCart.Location = new System.Drawing.Point(110, 75);
            this.txtCart.Name = "txtCart";
            this.txtCart.Size = new System.Drawing.Size(220, 21);
            this.txtCart.TabIndex = 2;
            // 
            // lblShaba
            // 
            this.lblShaba.AutoSize = true;
            this.lblShaba.Location = new System.Drawing.Point(12, 108);
            this.lblShaba.Name = "lblShaba";
            this.lblShaba.Text = "شماره شبا:";
            // 
            // txtShaba
            // 
            this.txtShaba.Location = new System.Drawing.Point(110, 105);
            this.txtShaba.Name = "txtShaba";
            this.txtShaba.Size = new System.Drawing.Size(220, 21);
            this.txtShaba.TabIndex = 3;
            // 
            // lblFirstAmount
            // 
            this.lblFirstAmount.AutoSize = true;
            this.lblFirstAmount.Location = new System.Drawing.Point(12, 138);
            this.lblFirstAmount.Name = "lblFirstAmount";
            this.lblFirstAmount.Text = "موجودی اولیه:";
            // 
            // txtFirstAmount
            // 
            this.txtFirstAmount.Location = new System.Drawing.Point(110, 135);
            this.txtFirstAmount.Name = "txtFirstAmount";
            this.txtFirstAmount.Size = new System.Drawing.Size(220, 21);
            this.txtFirstAmount.TabIndex = 4;
            this.txtFirstAmount.Text = "0";
            this.txtFirstAmount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(12, 168);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Text = "توضیحات:";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(110, 165);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(220, 50);
            this.txtDesc.TabIndex = 5;
            this.txtDesc.Multiline = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(174, 230);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(255, 230);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "انصراف";
            // 
            // vpMainValidator
            // 
            this.vpMainValidator.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.vpMainValidator_ValidatePro);
            // 
            // BankAddForm
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 267);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblNo);
            this.Controls.Add(this.txtNo);
            this.Controls.Add(this.lblCart);
            this.Controls.Add(this.txtCart);
            this.Controls.Add(this.lblShaba);
            this.Controls.Add(this.txtShaba);
            this.Controls.Add(this.lblFirstAmount);
            this.Controls.Add(this.txtFirstAmount);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BankAddForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "حساب بانکی";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.TextBox txtNo;
        private System.Windows.Forms.Label lblCart;
        private System.Windows.Forms.TextBox txtCart;
        private System.Windows.Forms.Label lblShaba;
        private System.Windows.Forms.TextBox txtShaba;
        private System.Windows.Forms.Label lblFirstAmount;
        private ValdaLor.Controls.NumericTextBox txtFirstAmount;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private ValdaLor.Controls.ValidatorExtender vpMainValidator;
    }
}
