namespace EasyGameClub.Management
{
    partial class GameTableAddForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblGameType = new System.Windows.Forms.Label();
            this.cmbGameType = new System.Windows.Forms.ComboBox();
            this.lblGameName = new System.Windows.Forms.Label();
            this.txtGameName = new System.Windows.Forms.TextBox();
            this.lblMaxPlayerCount = new System.Windows.Forms.Label();
            this.txtMaxPlayerCount = new ValdaLor.Controls.NumericTextBox();
            this.lblUseType = new System.Windows.Forms.Label();
            this.txtUseType = new System.Windows.Forms.TextBox();
            this.lblOrder = new System.Windows.Forms.Label();
            this.txtOrder = new ValdaLor.Controls.NumericTextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.validator = new ValdaLor.Controls.ValidatorExtender(this.components);
            this.grpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMain
            // 
            this.grpMain.Controls.Add(this.lblName);
            this.grpMain.Controls.Add(this.txtName);
            this.grpMain.Controls.Add(this.lblGameType);
            this.grpMain.Controls.Add(this.cmbGameType);
            this.grpMain.Controls.Add(this.lblGameName);
            this.grpMain.Controls.Add(this.txtGameName);
            this.grpMain.Controls.Add(this.lblMaxPlayerCount);
            this.grpMain.Controls.Add(this.txtMaxPlayerCount);
            this.grpMain.Controls.Add(this.lblUseType);
            this.grpMain.Controls.Add(this.txtUseType);
            this.grpMain.Controls.Add(this.lblOrder);
            this.grpMain.Controls.Add(this.txtOrder);
            this.grpMain.Controls.Add(this.lblDesc);
            this.grpMain.Controls.Add(this.txtDesc);
            this.grpMain.Location = new System.Drawing.Point(12, 12);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(380, 265);
            this.grpMain.TabIndex = 0;
            this.grpMain.TabStop = false;
            this.grpMain.Text = "مشخصات میز بازی";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(293, 30);
            this.lblName.Name = "lblName";
            this.lblName.Text = "نام میز:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(112, 27);
            this.txtName.Name = "txtName";
            this.validator.SetRequired(this.txtName, true);
            this.txtName.Size = new System.Drawing.Size(175, 21);
            this.txtName.TabIndex = 1;
            // 
            // lblGameType
            // 
            this.lblGameType.AutoSize = true;
            this.lblGameType.Location = new System.Drawing.Point(293, 57);
            this.lblGameType.Name = "lblGameType";
            this.lblGameType.Text = "نوع بازی:";
            // 
            // cmbGameType
            // 
            this.cmbGameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGameType.Location = new System.Drawing.Point(112, 54);
            this.cmbGameType.Name = "cmbGameType";
            this.validator.SetRequired(this.cmbGameType, true);
            this.cmbGameType.Size = new System.Drawing.Size(175, 21);
            this.cmbGameType.TabIndex = 2;
            // 
            // lblGameName
            // 
            this.lblGameName.AutoSize = true;
            this.lblGameName.Location = new System.Drawing.Point(293, 84);
            this.lblGameName.Name = "lblGameName";
            this.lblGameName.Text = "نام بازی:";
            // 
            // txtGameName
            // 
            this.txtGameName.Location = new System.Drawing.Point(112, 81);
            this.txtGameName.Name = "txtGameName";
            this.txtGameName.Size = new System.Drawing.Size(175, 21);
            this.txtGameName.TabIndex = 3;
            // 
            // lblMaxPlayerCount
            // 
            this.lblMaxPlayerCount.AutoSize = true;
            this.lblMaxPlayerCount.Location = new System.Drawing.Point(293, 111);
            this.lblMaxPlayerCount.Name = "lblMaxPlayerCount";
            this.lblMaxPlayerCount.Text = "حداکثر بازیکن:";
            // 
            // txtMaxPlayerCount
            // 
            this.txtMaxPlayerCount.Location = new System.Drawing.Point(187, 108);
            this.txtMaxPlayerCount.Name = "txtMaxPlayerCount";
            this.txtMaxPlayerCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMaxPlayerCount.Size = new System.Drawing.Size(100, 21);
            this.txtMaxPlayerCount.TabIndex = 4;
            this.txtMaxPlayerCount.Text = "1";
            // 
            // lblUseType
            // 
            this.lblUseType.AutoSize = true;
            this.lblUseType.Location = new System.Drawing.Point(293, 138);
            this.lblUseType.Name = "lblUseType";
            this.lblUseType.Text = "نوع استفاده:";
            // 
            // txtUseType
            // 
            this.txtUseType.Location = new System.Drawing.Point(112, 135);
            this.txtUseType.Name = "txtUseType";
            this.txtUseType.Size = new System.Drawing.Size(175, 21);
            this.txtUseType.TabIndex = 5;
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.Location = new System.Drawing.Point(293, 165);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Text = "ترتیب:";
            // 
            // txtOrder
            // 
            this.txtOrder.Location = new System.Drawing.Point(187, 162);
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtOrder.Size = new System.Drawing.Size(100, 21);
            this.txtOrder.TabIndex = 6;
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(293, 192);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Text = "توضیحات:";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(12, 189);
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(275, 62);
            this.txtDesc.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(236, 283);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "ثبت";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(317, 283);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // validator
            // 
            this.validator.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.validator_ValidatePro);
            // 
            // GameTableAddForm
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(404, 316);
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GameTableAddForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "میز بازی";
            this.Load += new System.EventHandler(this.GameTableAddForm_Load);
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblGameType;
        internal System.Windows.Forms.ComboBox cmbGameType;
        private System.Windows.Forms.Label lblGameName;
        internal System.Windows.Forms.TextBox txtGameName;
        private System.Windows.Forms.Label lblMaxPlayerCount;
        internal ValdaLor.Controls.NumericTextBox txtMaxPlayerCount;
        private System.Windows.Forms.Label lblUseType;
        private System.Windows.Forms.TextBox txtUseType;
        private System.Windows.Forms.Label lblOrder;
        private ValdaLor.Controls.NumericTextBox txtOrder;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox txtDesc;
        internal System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private ValdaLor.Controls.ValidatorExtender validator;
    }
}
