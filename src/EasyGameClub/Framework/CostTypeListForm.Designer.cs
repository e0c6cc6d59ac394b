namespace EasyGameClub.Framework
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    partial class CostTypeListForm
    {

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CostTypeListForm));
            this.toolStrip1 = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnModify = new ToolStripButton();
            this.btnDelete = new ToolStripButton();
            this.btnCopy = new ToolStripButton();
            this.btnChangeStatus = new ToolStripButton();
            this.colCode = new ValdaLor.Controls.OLVColumn();
            this.colName = new ValdaLor.Controls.OLVColumn();
            this.panel1.SuspendLayout();
            this.listView1.BeginInit();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Location = new System.Drawing.Point(5, 0);
            this.panel1.Margin = new Padding(4, 5, 4, 5);
            this.panel1.Size = new System.Drawing.Size(920, 0x45);
            this.panel2.Size = new System.Drawing.Size(5, 0x17b);
            this.listView1.AllColumns.Add(this.colCode);
            this.listView1.AllColumns.Add(this.colName);
            this.listView1.BackColor = System.Drawing.SystemColors.Window;
            this.listView1.Columns.AddRange(new ColumnHeader[] {  this.colCode, this.colName });
            this.listView1.Location = new System.Drawing.Point(5, 0x5e);
            this.listView1.Margin = new Padding(4, 5, 4, 5);
            this.listView1.Size = new System.Drawing.Size(920, 0x107);
            this.listView1.FormatRow += new System.EventHandler<ValdaLor.Controls.FormatRowEventArgs>(this.listView1_FormatRow);
            this.toolStrip1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(0x18, 0x18);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.btnAdd, this.btnModify, this.btnDelete, this.btnCopy, this.btnChangeStatus });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(920, 0x45);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.btnAdd.Image = EasyGameClub.Properties.Resources.CostAdd_48;
            this.btnAdd.ImageScaling = ToolStripItemImageScaling.None;
            this.btnAdd.ImageTransparentColor = Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(0x34, 0x42);
            this.btnAdd.Text = "添加";
            this.btnAdd.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnAdd.ToolTipText = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnModify.Enabled = false;
            this.btnModify.Image = EasyGameClub.Properties.Resources.CostEdit_48;
            this.btnModify.ImageScaling = ToolStripItemImageScaling.None;
            this.btnModify.ImageTransparentColor = Color.Magenta;
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new Size(0x34, 0x42);
            this.btnModify.Text = "修改";
            this.btnModify.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnModify.ToolTipText = "修改";
            this.btnModify.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = EasyGameClub.Properties.Resources.CostDelete_48;
            this.btnDelete.ImageScaling = ToolStripItemImageScaling.None;
            this.btnDelete.ImageTransparentColor = Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(0x34, 0x42);
            this.btnDelete.Text = "删除";
            this.btnDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnDelete.ToolTipText = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnCopy.Enabled = false;
            this.btnCopy.Image = EasyGameClub.Properties.Resources.CostCopy_48;
            this.btnCopy.ImageScaling = ToolStripItemImageScaling.None;
            this.btnCopy.ImageTransparentColor = Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new Size(0x34, 0x42);
            this.btnCopy.Text = "复制";
            this.btnCopy.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnCopy.ToolTipText = "复制";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            this.btnChangeStatus.Enabled = false;
            this.btnChangeStatus.Image = EasyGameClub.Properties.Resources.CostDisable_48;
            this.btnChangeStatus.ImageScaling = ToolStripItemImageScaling.None;
            this.btnChangeStatus.ImageTransparentColor = Color.Magenta;
            this.btnChangeStatus.Name = "btnChangeStatus";
            this.btnChangeStatus.Size = new Size(0x56, 0x42);
            this.btnChangeStatus.Text = "使用状态(F)";
            this.btnChangeStatus.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnChangeStatus.ToolTipText = "修改项目使用状态(Ctrl+F)";
            this.btnChangeStatus.Click += new System.EventHandler(this.btnChangeStatus_Click);
            this.colCode.AspectName = "Code";
            this.colCode.Text = "代码";
            this.colCode.Width = 80;
            this.colName.AspectName = "Name";
            this.colName.Text = "名称";
            this.colName.Width = 100;
            base.AutoScaleDimensions = new SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x39d, 0x17b);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Margin = new Padding(4, 5, 4, 5);
            base.Name = "CostTypeListForm";
            this.Text = "费用类型列表";
            base.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CostTypeListForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.listView1.EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton btnAdd;
        private ToolStripButton btnModify;
        private ToolStripButton btnDelete;
        private ValdaLor.Controls.OLVColumn colCode;
        private ValdaLor.Controls.OLVColumn colName;
        private ToolStripButton btnChangeStatus;
        private ToolStripButton btnCopy;
    }
}
