namespace EasyGameClub.Financial
{
    partial class PosAddForm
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
            this.lblDevice = new System.Windows.Forms.Label();
            this.cmbDevice = new System.Windows.Forms.ComboBox();
            this.lblMethod = new System.Windows.Forms.Label();
            this.cmbMethod = new System.Windows.Forms.ComboBox();
            this.lblConType = new System.Windows.Forms.Label();
            this.cmbConType = new System.Windows.Forms.ComboBox();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblCom = new System.Windows.Forms.Label();
            this.txtCom = new System.Windows.Forms.TextBox();
            this.lblTerminal = new System.Windows.Forms.Label();
            this.txtTerminal = new System.Windows.Forms.TextBox();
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
            this.lblName.Text = "نام:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(110, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(220, 21);
            this.txtName.TabIndex = 0;
            this.vpMainValidator.SetRequired(this.txtName, true);
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new System.Drawing.Point(12, 48);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Text = "دستگاه:";
            // 
            // cmbDevice
            // 
            this.cmbDevice.Location = new System.Drawing.Point(110, 45);
            this.cmbDevice.Name = "cmbDevice";
            this.cmbDevice.Size = new System.Drawing.Size(220, 21);
            this.cmbDevice.TabIndex = 1;
            this.cmbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblMethod
            // 
            this.lblMethod.AutoSize = true;
            this.lblMethod.Location = new System.Drawing.Point(12, 78);
            this.lblMethod.Name = "lblMethod";
            this.lblMethod.Text = "روش ارتباط:";
            // 
            // cmbMethod
            // 
            this.cmbMethod.Location = new System.Drawing.Point(110, 75);
            this.cmbMethod.Name = "cmbMethod";
            this.cmbMethod.Size = new System.Drawing.Size(220, 21);
            this.cmbMethod.TabIndex = 2;
            this.cmbMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblConType
            // 
            this.lblConType.AutoSize = true;
            this.lblConType.Location = new System.Drawing.Point(12, 108);
            this.lblConType.Name = "lblConType";
            this.lblConType.Text = "نوع اتصال:";
            // 
            // cmbConType
            // 
            this.cmbConType.Location = new System.Drawing.Point(110, 105);
            this.cmbConType.Name = "cmbConType";
            this.cmbConType.Size = new System.Drawing.Size(220, 21);
            this.cmbConType.TabIndex = 3;
            this.cmbConType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(12, 138);
            this.lblIP.Name = "lblIP";
            this.lblIP.Text = "آدرس IP و پورت:";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(110, 135);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(220, 21);
            this.txtIP.TabIndex = 4;
            this.vpMainValidator.SetRequired(this.txtIP, true);
            // 
            // lblCom
            // 
            this.lblCom.AutoSize = true;
            this.lblCom.Location = new System.Drawing.Point(12, 168);
            this.lblCom.Name = "lblCom";
            this.lblCom.Text = "پورت COM:";
            // 
            // txtCom
            // 
            this.txtCom.Location = new System.Drawing.Point(110, 165);
            this.txtCom.Name = "txtCom";
            this.txtCom.Size = new System.Drawing.Size(220, 21);
            this.txtCom.TabIndex = 5;
            this.vpMainValidator.SetRequired(this.txtCom, true);
            // 
            // lblTerminal
            // 
            this.lblTerminal.AutoSize = true;
            this.lblTerminal.Location = new System.Drawing.Point(12, 198);
            this.lblTerminal.Name = "lblTerminal";
            this.lblTerminal.Text = "شماره پایانه:";
            // 
            // txtTerminal
            // 
            this.txtTerminal.Location = new System.Drawing.Point(110, 195);
            this.txtTerminal.Name = "txtTerminal";
            this.txtTerminal.Size = new System.Drawing.Size(220, 21);
            this.txtTerminal.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(174, 231);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(255, 231);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "انصراف";
            // 
            // vpMainValidator
            // 
            this.vpMainValidator.ValidatePro += new System.EventHandler<ValdaLor.Controls.ValidateProEventArgs>(this.vpMainValidator_ValidatePro);
            // 
            // PosAddForm
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 268);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.cmbDevice);
            this.Controls.Add(this.lblMethod);
            this.Controls.Add(this.cmbMethod);
            this.Controls.Add(this.lblConType);
            this.Controls.Add(this.cmbConType);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.lblCom);
            this.Controls.Add(this.txtCom);
            this.Controls.Add(this.lblTerminal);
            this.Controls.Add(this.txtTerminal);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PosAddForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "دستگاه کارتخوان";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.ComboBox cmbDevice;
        private System.Windows.Forms.Label lblMethod;
        private System.Windows.Forms.ComboBox cmbMethod;
        private System.Windows.Forms.Label lblConType;
        private System.Windows.Forms.ComboBox cmbConType;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblCom;
        private System.Windows.Forms.TextBox txtCom;
        private System.Windows.Forms.Label lblTerminal;
        private System.Windows.Forms.TextBox txtTerminal;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private ValdaLor.Controls.ValidatorExtender vpMainValidator;
    }
}
