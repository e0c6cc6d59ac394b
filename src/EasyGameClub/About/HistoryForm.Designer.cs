namespace EasyGameClub.About
{
    partial class HistoryForm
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
            this.wbHistory = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wbHistory
            // 
            this.wbHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbHistory.Location = new System.Drawing.Point(0, 0);
            this.wbHistory.Name = "wbHistory";
            this.wbHistory.TabIndex = 0;
            // 
            // HistoryForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.wbHistory);
            this.Name = "HistoryForm";
            this.Text = "تاریخچه نسخه ها";
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.WebBrowser wbHistory;
    }
}
