/*
 * Shows products in a list view with toolbar actions to add, edit, copy, delete, toggle status and
 * import from Excel. Each action that changes data ends in FillMethod, which reloads the whole
 * list from Product.GetList, rebinds the view, updates the count and clears the selection. Edit,
 * delete, status and copy start disabled and are switched together through ControlsEnable.
 * FormatRow shades rows by product status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EasyGameClub.Properties;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.Utility;

namespace EasyGameClub.Shop
{
    public class ProductListForm : ListForm
    {
        /// <summary>
        /// Holds the list last loaded by FillMethod; replaced, not merged, on every reload.
        /// </summary>
        private List<Product> _dataSource;
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnExcel;
        private OLVColumn olvColumn1;
        private OLVColumn olvColumn2;
        private OLVColumn olvColumn3;
        private OLVColumn olvColumn4;
        private OLVColumn olvColumn5;
        private OLVColumn olvColumn6;
        private ToolStripButton btnStatus;
        private ToolStripButton btnCopy;

        public ProductListForm()
        {
            InitializeComponent();
            // Builds typed aspect getters for the view's columns against Product.
            new TypedObjectListView<Product>(listView1).GenerateAspectGetters();

            Init(this);
        }

        #region 重写
        protected override void FillMethod()
        {
            // The null is cast to bool? so the compiler picks that GetList overload.
            _dataSource = Product.GetList((bool?)null);
            listView1.SetObjects(_dataSource);
            statusCount.Text = _dataSource.Count.ToString();
            DeselectAll();
        }
        protected override void ControlsEnable(bool en)
        {
            btnEdit.Enabled = btnDelete.Enabled = btnStatus.Enabled = btnCopy.Enabled = en;
        }

        protected override void btnAdd_Click(object sender, System.EventArgs e)
        {
            if(!btnAdd.Enabled)
            {
                return;
            }
            // Passes ID 0, where btnEdit_Click passes the selected product's ID.
            if (new ProductAddForm(0).ShowDialog() == DialogResult.OK)

            {
                FillMethod();
            }
        }

        protected override void btnEdit_Click(object sender, System.EventArgs e)
        {
            // This guard matters because ProductListForm_KeyDown calls this handler directly, not
            // only through the button.
            if(!btnEdit.Enabled)
            {
                return;
            }
            // Only the first selected object is edited; SelectedObjects must be non-empty here.
            if (new ProductAddForm(((Product)listView1.SelectedObjects[0]).ID).ShowDialog() == DialogResult.OK)

            {
                FillMethod();
            }
        }
        /// <summary>
        /// Returns "" when deletion is allowed, else a message. The state is tested as flags with
        /// HaveSale first, so HaveSale|HaveStock yields only the sales message; a state that is
        /// neither Success nor either flag also returns "".
        /// </summary>
        private string Can(int id)
        {
            var state = Product.CanDelete(id);
            if (state == ProductDeleteState.Success)
            {
                return "";
            }
            string message = "";
            if ((state & ProductDeleteState.HaveSale) > 0)
            {
                message = "商品有销售记录不能删除";
            }
            else if ((state & ProductDeleteState.HaveStock) > 0)
            {
                message = "商品有库存记录不能删除";
            }
            return message;
        }
        protected override void btnDelete_Click(object sender, System.EventArgs e)
        {
            if(!btnDelete.Enabled)
            {
                return;
            }
            // Can is the per-item check and Product.Delete the action; the list reloads only when
            // Delete returns true.
            if (listView1.SelectedObjects.Delete(Can,Product.Delete))
            {
                FillMethod();
            }
        }

        protected override void btnCopy_Click(object sender, EventArgs e)
        {
            if (!btnCopy.Enabled)
            {
                return;
            }
            // Uses the Product-taking constructor rather than the ID one used for editing.
            if (new ProductAddForm((Product) listView1.SelectedObjects[0]).ShowDialog() == DialogResult.OK)

            {
                FillMethod();
            }
        }

        protected override void btnExcel_Click(object sender, EventArgs e)
        {
            // The list reloads whatever the import did.
            Product.ImportExcel();
            FillMethod();
        }
        #endregion 重写

        private void ProductListForm_KeyDown(object sender, KeyEventArgs e)
        {
            // CheckKeyDown runs for every key before the Ctrl shortcuts: Ctrl+X edits and Ctrl+F
            // toggles status, each only while its button is enabled.
            CheckKeyDown(e);
            if (!e.Control)
            {
                return;
            }
            if (e.KeyCode == Keys.X && btnEdit.Enabled)
            {
                btnEdit_Click(this, e);
                return;
            }
            if (e.KeyCode == Keys.F && btnStatus.Enabled)
            {
                btnStatus_Click(this, e);
                return;
            }
        }

        private void btnStatus_Click(object sender, EventArgs e)
        {
            // Toggles the first selected product, then reloads and clears the selected indices.
            Product.ChangeStatus(((Product)listView1.SelectedObjects[0]).ID);
            FillMethod();
            listView1.SelectedIndices.Clear();
        }

        private void listView1_FormatRow(object sender, FormatRowEventArgs e)
        {
            if (e.Model == null)
            {
                return;
            }
            // Active rows alternate by index parity (row 0 gets BackColor, row 1
            // AlternateRowBackColor); inactive rows always get DisabledRowBackColor.
            e.Item.BackColor =
                ((Product) e.Model).Status
                    ? e.RowIndex%2 == 0 ? listView1.BackColor : listView1.AlternateRowBackColor
                    : listView1.DisabledRowBackColor;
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
        /// The six columns go into both AllColumns and Columns so the view can show them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProductListForm));
            toolStrip1 = new ToolStrip();
            btnAdd = new ToolStripButton();
            btnEdit = new ToolStripButton();
            btnDelete = new ToolStripButton();
            btnStatus = new ToolStripButton();
            btnCopy = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            btnExcel = new ToolStripButton();
            olvColumn1 = new OLVColumn();
            olvColumn2 = new OLVColumn();
            olvColumn3 = new OLVColumn();
            olvColumn4 = new OLVColumn();
            olvColumn5 = new OLVColumn();
            olvColumn6 = new OLVColumn();
            panel1.SuspendLayout();
            ((ISupportInitialize)listView1).BeginInit();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.AutoSize = true;
            panel1.Controls.Add(toolStrip1);
            panel1.Location = new Point(5, 0);
            panel1.Size = new Size(920, 69);
            // 
            // panel2
            // 
            panel2.Size = new Size(5, 379);
            // 
            // listView1
            // 
            listView1.AllColumns.Add(olvColumn1);
            listView1.AllColumns.Add(olvColumn2);
            listView1.AllColumns.Add(olvColumn3);
            listView1.AllColumns.Add(olvColumn4);
            listView1.AllColumns.Add(olvColumn5);
            listView1.AllColumns.Add(olvColumn6);
            listView1.Columns.AddRange(new ColumnHeader[] { olvColumn1, olvColumn2, olvColumn3, olvColumn4, olvColumn5, olvColumn6 });
            listView1.Location = new Point(5, 94);
            listView1.Size = new Size(920, 263);
            listView1.FormatRow += new EventHandler<FormatRowEventArgs>(listView1_FormatRow);
            // 
            // toolStrip1
            // 
            toolStrip1.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            toolStrip1.Items.AddRange(new ToolStripItem[] { btnAdd, btnEdit, btnDelete, btnStatus, btnCopy, toolStripSeparator1, btnExcel });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(920, 69);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = "";
            // 
            // btnAdd
            // 
            btnAdd.Image = Resources.ProductAdd_48;
            btnAdd.ImageScaling = ToolStripItemImageScaling.None;
            btnAdd.ImageTransparentColor = Color.Magenta;
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(52, 66);
            btnAdd.Text = "";
            btnAdd.TextImageRelation = TextImageRelation.ImageAboveText;
            btnAdd.ToolTipText = "";
            btnAdd.Click += new EventHandler(btnAdd_Click);
            // 
            // btnEdit
            // 
            btnEdit.Enabled = false;
            btnEdit.Image = Resources.ProductEdit_48;
            btnEdit.ImageScaling = ToolStripItemImageScaling.None;
            btnEdit.ImageTransparentColor = Color.Magenta;
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new Size(52, 66);
            btnEdit.Text = "";
            btnEdit.TextImageRelation = TextImageRelation.ImageAboveText;
            btnEdit.ToolTipText = "";
            btnEdit.Click += new EventHandler(btnEdit_Click);
            // 
            // btnDelete
            // 
            btnDelete.Enabled = false;
            btnDelete.Image = Resources.ProductDelete_48;
            btnDelete.ImageScaling = ToolStripItemImageScaling.None;
            btnDelete.ImageTransparentColor = Color.Magenta;
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(52, 66);
            btnDelete.Text = "";
            btnDelete.TextImageRelation = TextImageRelation.ImageAboveText;
            btnDelete.ToolTipText = "";
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // btnStatus
            // 
            btnStatus.Enabled = false;
            btnStatus.Image = Resources.ProductDisable_48;
            btnStatus.ImageScaling = ToolStripItemImageScaling.None;
            btnStatus.ImageTransparentColor = Color.Magenta;
            btnStatus.Name = "btnStatus";
            btnStatus.Size = new Size(86, 66);
            btnStatus.Text = "";
            btnStatus.TextImageRelation = TextImageRelation.ImageAboveText;
            btnStatus.ToolTipText = "";
            btnStatus.Click += new EventHandler(btnStatus_Click);
            // 
            // btnCopy
            // 
            btnCopy.Enabled = false;
            btnCopy.Image = Resources.ProductCopy_48;
            btnCopy.ImageScaling = ToolStripItemImageScaling.None;
            btnCopy.ImageTransparentColor = Color.Magenta;
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(52, 66);
            btnCopy.Text = "";
            btnCopy.TextImageRelation = TextImageRelation.ImageAboveText;
            btnCopy.ToolTipText = "";
            btnCopy.Click += new EventHandler(btnCopy_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 69);
            // 
            // btnExcel
            // 
            btnExcel.Image = Resources.ProductExcel_48;
            btnExcel.ImageScaling = ToolStripItemImageScaling.None;
            btnExcel.ImageTransparentColor = Color.Magenta;
            btnExcel.Name = "btnExcel";
            btnExcel.Size = new Size(77, 66);
            btnExcel.Text = "";
            btnExcel.TextImageRelation = TextImageRelation.ImageAboveText;
            btnExcel.ToolTipText = "";
            btnExcel.Click += new EventHandler(btnExcel_Click);
            // 
            // olvColumn1
            // 
            olvColumn1.AspectName = "";
            olvColumn1.Text = "";
            olvColumn1.Width = 57;
            // 
            // olvColumn2
            // 
            olvColumn2.AspectName = "";
            olvColumn2.Text = "";
            olvColumn2.Width = 150;
            // 
            // olvColumn3
            // 
            olvColumn3.AspectName = "";
            olvColumn3.Text = "";
            olvColumn3.Width = 97;
            // 
            // olvColumn4
            // 
            olvColumn4.AspectName = "";
            olvColumn4.Tag = "";
            olvColumn4.Text = "";
            olvColumn4.Width = 128;
            // 
            // olvColumn5
            // 
            olvColumn5.AspectName = "";
            olvColumn5.Text = "";
            olvColumn5.Width = 76;
            // 
            // olvColumn6
            // 
            olvColumn6.AspectName = "";
            olvColumn6.Text = "";
            olvColumn6.Width = 250;
            // 
            // ProductListForm
            // 
            ActivateEnable = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(925, 379);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "ProductListForm";
            Text = "";
            KeyDown += new KeyEventHandler(ProductListForm_KeyDown);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)listView1).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
