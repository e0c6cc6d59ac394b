namespace EasyGameClub.Tools
{
    partial class ProgressForm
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
            this._label = new System.Windows.Forms.Label();
            this._progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // _label
            // 
            this._label.AutoSize = true;
            this._label.Location = new System.Drawing.Point(12, 12);
            this._label.Name = "_label";
            this._label.Text = "لطفا صبر کنید ...";
            // 
            // _progressBar
            // 
            this._progressBar.Location = new System.Drawing.Point(12, 36);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new System.Drawing.Size(320, 23);
            this._progressBar.Step = 1;
            // 
            // ProgressForm
            // 
            this.ClientSize = new System.Drawing.Size(344, 74);
            this.ControlBox = false;
            this.Controls.Add(this._progressBar);
            this.Controls.Add(this._label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "در حال انجام";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _label;
        internal System.Windows.Forms.ProgressBar _progressBar;
    }
}
