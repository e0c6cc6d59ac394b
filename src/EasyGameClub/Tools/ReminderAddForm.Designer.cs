namespace EasyGameClub.Tools
{
    partial class ReminderAddForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblPerson;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblDesc;
        internal System.Windows.Forms.ComboBox cmbName;
        internal System.Windows.Forms.ComboBox cmbPerson;
        internal ValdaLor.EasyDateTime dateReminder;
        internal System.Windows.Forms.TextBox txtDesc;
        internal System.Windows.Forms.CheckBox chkStatus;
        internal System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;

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
            this.lblName = new System.Windows.Forms.Label();
            this.lblPerson = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.cmbName = new System.Windows.Forms.ComboBox();
            this.cmbPerson = new System.Windows.Forms.ComboBox();
            this.dateReminder = new ValdaLor.EasyDateTime();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.chkStatus = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "عنوان:";
            this.cmbName.Location = new System.Drawing.Point(90, 12);
            this.cmbName.Name = "cmbName";
            this.cmbName.Size = new System.Drawing.Size(220, 21);
            this.cmbName.TabIndex = 0;
            this.lblPerson.AutoSize = true;
            this.lblPerson.Location = new System.Drawing.Point(12, 42);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Text = "شخص:";
            this.cmbPerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPerson.Location = new System.Drawing.Point(90, 39);
            this.cmbPerson.Name = "cmbPerson";
            this.cmbPerson.Size = new System.Drawing.Size(220, 21);
            this.cmbPerson.TabIndex = 1;
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(12, 69);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "تاریخ:";
            this.dateReminder.Location = new System.Drawing.Point(90, 66);
            this.dateReminder.Name = "dateReminder";
            this.dateReminder.Size = new System.Drawing.Size(120, 21);
            this.dateReminder.TabIndex = 2;
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(12, 96);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Text = "توضیحات:";
            this.txtDesc.Location = new System.Drawing.Point(90, 93);
            this.txtDesc.Multiline = true;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(220, 60);
            this.txtDesc.TabIndex = 3;
            this.chkStatus.AutoSize = true;
            this.chkStatus.Location = new System.Drawing.Point(90, 160);
            this.chkStatus.Name = "chkStatus";
            this.chkStatus.TabIndex = 4;
            this.chkStatus.Text = "فعال";
            this.btnSave.Location = new System.Drawing.Point(235, 190);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 28);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "انصراف";
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(322, 230);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cmbName);
            this.Controls.Add(this.lblPerson);
            this.Controls.Add(this.cmbPerson);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dateReminder);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.chkStatus);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReminderAddForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "یادآور";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
