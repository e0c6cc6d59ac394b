using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Report
{
    partial class FactorReportForm
    {
        #region Variable
        private System.ComponentModel.IContainer _Components;
        private ToolStripLabel lblView;
        private ToolStripComboBox cmbReports;
        private ToolStripLabel lblPerson;
        private EasyMultiColumnToolStripComboBox cmbPerson;
        private ToolStripLabel lblBank;
        private EasyCompletionToolStripComboBox cmbBank;
        private ToolStripLabel lblFactorType;
        private ToolStripComboBox cmbFactorType;
        private ToolStrip toolBar;
        private ToolStripLabel lblGame;
        private EasyCompletionToolStripComboBox cmbGame;
        private ToolStripLabel lblProduct;
        private EasyCompletionToolStripComboBox cmbProduct;
        private ToolStripLabel lblService;
        private EasyCompletionToolStripComboBox cmbService;
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && _Components != null)
            {
                _Components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FactorReportForm));
            toolBar = new ToolStrip();
            lblView = new ToolStripLabel();
            cmbReports = new ToolStripComboBox();
            lblPerson = new ToolStripLabel();
            cmbPerson = new EasyMultiColumnToolStripComboBox();
            lblBank = new ToolStripLabel();
            cmbBank = new EasyCompletionToolStripComboBox();
            lblFactorType = new ToolStripLabel();
            cmbFactorType = new ToolStripComboBox();
            lblGame = new ToolStripLabel();
            cmbGame = new EasyCompletionToolStripComboBox();
            lblProduct = new ToolStripLabel();
            cmbProduct = new EasyCompletionToolStripComboBox();
            lblService = new ToolStripLabel();
            cmbService = new EasyCompletionToolStripComboBox();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            groupOperations.SuspendLayout();
            panel1.SuspendLayout();
            toolBar.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.Margin = new Padding(4, 5, 4, 5);
            splitContainer1.Size = new Size(1108, 547);
            splitContainer1.SplitterWidth = 6;
            // 
            // groupOperations
            // 
            groupOperations.Margin = new Padding(2);
            groupOperations.Padding = new Padding(2);
            // 
            // chkListOperations
            // 
            chkListOperations.Location = new Point(2, 16);
            chkListOperations.Margin = new Padding(4, 5, 4, 5);
            chkListOperations.Size = new Size(216, 68);
            // 
            // chkListItems
            // 
            chkListItems.Margin = new Padding(6, 8, 6, 8);
            chkListItems.Size = new Size(220, 260);
            // 
            // panel1
            // 
            panel1.Controls.Add(toolBar);
            panel1.Margin = new Padding(4, 5, 4, 5);
            panel1.Size = new Size(882, 25);
            // 
            // toolBar
            // 
            toolBar.CanOverflow = false;
            toolBar.Font = new Font("B Nazanin", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            toolBar.ImageScalingSize = new Size(24, 24);
            toolBar.Items.AddRange(new ToolStripItem[] { lblView, cmbReports, lblPerson, cmbPerson, lblBank, cmbBank, lblFactorType, cmbFactorType, lblGame, cmbGame, lblProduct, cmbProduct, lblService, cmbService });
            toolBar.Location = new Point(0, 0);
            toolBar.Name = "toolBar";
            toolBar.Padding = new Padding(0, 0, 2, 0);
            toolBar.Size = new Size(882, 25);
            toolBar.TabIndex = 0;
            // 
            // lblView
            // 
            lblView.Name = "lblView";
            lblView.Size = new Size(63, 22);
            lblView.Text = "نوع گزارش:";
            // 
            // cmbReports
            // 
            cmbReports.DropDownHeight = 120;
            cmbReports.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbReports.FlatStyle = FlatStyle.Standard;
            cmbReports.Font = new Font("B Nazanin", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbReports.IntegralHeight = false;
            cmbReports.Name = "cmbReports";
            cmbReports.Size = new Size(150, 25);
            // 
            // lblPerson
            // 
            lblPerson.Name = "lblPerson";
            lblPerson.Size = new Size(45, 22);
            lblPerson.Text = "شخص:";
            // 
            // cmbPerson
            // 
            cmbPerson.Font = new Font("B Nazanin", 9F);
            cmbPerson.Name = "cmbPerson";
            cmbPerson.Size = new Size(170, 22);
            // 
            // lblBank
            // 
            lblBank.Font = new Font("B Nazanin", 9F);
            lblBank.Margin = new Padding(0, 1, 5, 2);
            lblBank.Name = "lblBank";
            lblBank.Size = new Size(64, 22);
            lblBank.Text = "پرداخت بانک:";
            // 
            // cmbBank
            // 
            cmbBank.FlatStyle = FlatStyle.Standard;
            cmbBank.Font = new Font("B Nazanin", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbBank.HighlightMatches = false;
            cmbBank.MatchingMethod = StringMatchingMethod.UseRegexs;
            cmbBank.Name = "cmbBank";
            cmbBank.Size = new Size(170, 25);
            // 
            // lblFactorType
            // 
            lblFactorType.Font = new Font("B Nazanin", 9F);
            lblFactorType.Margin = new Padding(0, 1, 5, 2);
            lblFactorType.Name = "lblFactorType";
            lblFactorType.Size = new Size(63, 22);
            lblFactorType.Text = "نوع فاکتور:";
            // 
            // cmbFactorType
            // 
            cmbFactorType.DropDownHeight = 120;
            cmbFactorType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFactorType.FlatStyle = FlatStyle.Standard;
            cmbFactorType.Font = new Font("B Nazanin", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbFactorType.IntegralHeight = false;
            cmbFactorType.Items.AddRange(new object[] { "همه فاکتورها", "طلب کوتاه مدت", "طلب بلند مدت", "پرداخت نقدی", "پرداخت کارت" });
            cmbFactorType.Name = "cmbFactorType";
            cmbFactorType.Size = new Size(120, 25);
            // 
            // lblGame
            // 
            lblGame.Name = "lblGame";
            lblGame.Size = new Size(63, 22);
            lblGame.Text = "نام بازی:";
            // 
            // cmbGame
            // 
            cmbGame.FlatStyle = FlatStyle.Standard;
            cmbGame.Font = new Font("B Nazanin", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cmbGame.HighlightMatches = false;
            cmbGame.MatchingMethod = StringMatchingMethod.UseRegexs;
            cmbGame.Name = "cmbGame";
            cmbGame.Size = new Size(130, 25);
            // 
            // lblProduct
            // 
            lblProduct.Name = "lblProduct";
            lblProduct.Size = new Size(28, 22);
            lblProduct.Text = "نام:";
            // 
            // cmbProduct
            // 
            cmbProduct.FlatStyle = FlatStyle.Standard;
            cmbProduct.Font = new Font("B Nazanin", 9F);
            cmbProduct.HighlightMatches = false;
            cmbProduct.MatchingMethod = StringMatchingMethod.UseRegexs;
            cmbProduct.Name = "cmbProduct";
            cmbProduct.Size = new Size(170, 25);
            // 
            // lblService
            // 
            lblService.Font = new Font("B Nazanin", 9F);
            lblService.Name = "lblService";
            lblService.Size = new Size(46, 22);
            lblService.Text = "خدمت:";
            // 
            // cmbService
            // 
            cmbService.FlatStyle = FlatStyle.Standard;
            cmbService.Font = new Font("B Nazanin", 9F);
            cmbService.HighlightMatches = false;
            cmbService.MatchingMethod = StringMatchingMethod.UseRegexs;
            cmbService.Name = "cmbService";
            cmbService.Size = new Size(170, 25);
            // 
            // FactorReportForm
            // 
            ActivateEnable = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1108, 547);
            Icon = (Icon)resources.GetObject("ico");
            Margin = new Padding(4, 5, 4, 5);
            Name = "FactorReportForm";
            Text = "گزارش فاکتور و فروش";
            Load += ReportForm_Load;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            splitContainer1.ResumeLayout(false);
            groupOperations.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            toolBar.ResumeLayout(false);
            toolBar.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
