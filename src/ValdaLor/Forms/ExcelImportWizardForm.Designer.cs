namespace ValdaLor.Forms
{
    partial class ExcelImportWizardForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblSample = new System.Windows.Forms.Label();
            this.lvSample = new System.Windows.Forms.ListView();
            this.chkUpdate = new System.Windows.Forms.CheckBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.lvResult = new System.Windows.Forms.ListView();
            this.colRow = new System.Windows.Forms.ColumnHeader();
            this.colResult = new System.Windows.Forms.ColumnHeader();
            this.colDesc = new System.Windows.Forms.ColumnHeader();
            this.colValues = new System.Windows.Forms.ColumnHeader();
            this.lblSummary = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblSample
            // 
            this.lblSample.AutoSize = true;
            this.lblSample.Location = new System.Drawing.Point(12, 9);
            this.lblSample.Name = "lblSample";
            this.lblSample.Text = "سطر اول برگه عنوان ستون هاست و ستون ها به این ترتیب خوانده می شوند:";
            // 
            // lvSample
            // 
            this.lvSample.FullRowSelect = true;
            this.lvSample.GridLines = true;
            this.lvSample.Location = new System.Drawing.Point(12, 30);
            this.lvSample.Name = "lvSample";
            this.lvSample.Size = new System.Drawing.Size(660, 90);
            this.lvSample.TabIndex = 0;
            this.lvSample.View = System.Windows.Forms.View.Details;
            // 
            // chkUpdate
            // 
            this.chkUpdate.AutoSize = true;
            this.chkUpdate.Location = new System.Drawing.Point(12, 132);
            this.chkUpdate.Name = "chkUpdate";
            this.chkUpdate.TabIndex = 1;
            this.chkUpdate.Text = "موارد تکراری ویرایش شوند";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(512, 128);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(160, 26);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "انتخاب فایل و ورود اطلاعات";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lvResult
            // 
            this.lvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colRow, this.colResult, this.colDesc, this.colValues });
            this.lvResult.FullRowSelect = true;
            this.lvResult.GridLines = true;
            this.lvResult.Location = new System.Drawing.Point(12, 162);
            this.lvResult.Name = "lvResult";
            this.lvResult.Size = new System.Drawing.Size(660, 220);
            this.lvResult.TabIndex = 3;
            this.lvResult.View = System.Windows.Forms.View.Details;
            this.colRow.Text = "سطر";
            this.colRow.Width = 50;
            this.colResult.Text = "نتیجه";
            this.colResult.Width = 110;
            this.colDesc.Text = "توضیحات";
            this.colDesc.Width = 160;
            this.colValues.Text = "مقادیر";
            this.colValues.Width = 330;
            // 
            // lblSummary
            // 
            this.lblSummary.AutoSize = true;
            this.lblSummary.Location = new System.Drawing.Point(12, 394);
            this.lblSummary.Name = "lblSummary";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(592, 390);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "بستن";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Excel (*.xlsx;*.xls)|*.xlsx;*.xls";
            // 
            // ExcelImportWizardForm
            // 
            this.ClientSize = new System.Drawing.Size(684, 428);
            this.Controls.Add(this.lblSample);
            this.Controls.Add(this.lvSample);
            this.Controls.Add(this.chkUpdate);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lvResult);
            this.Controls.Add(this.lblSummary);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExcelImportWizardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ورود اطلاعات از اکسل";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSample;
        private System.Windows.Forms.ListView lvSample;
        private System.Windows.Forms.CheckBox chkUpdate;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.ListView lvResult;
        private System.Windows.Forms.ColumnHeader colRow;
        private System.Windows.Forms.ColumnHeader colResult;
        private System.Windows.Forms.ColumnHeader colDesc;
        private System.Windows.Forms.ColumnHeader colValues;
        private System.Windows.Forms.Label lblSummary;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
