/*
 * Lists service-game records in an object list view and drives add, edit, copy, delete, status
 * toggling and Excel import from a toolbar and Ctrl shortcuts. Each action that changes data is
 * followed by FillMethod, which reloads the whole list, updates the count label and clears the
 * selection. ControlsEnable turns the selection-dependent buttons on or off, and FormatRow shades
 * rows by record status.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Shop
{
	/// <summary>
	/// Store Item Listing
	/// </summary>
	public class ServiceGameListForm : ListForm
	{
		public ServiceGameListForm()
		{
			InitializeComponent();

			// Builds column getters for ServiceGame on listView1; the typed wrapper itself is not
			// kept.
			var myListView = new TypedObjectListView<ServiceGame>(listView1);
			myListView.GenerateAspectGetters();

			Init(this);
		}

		List<ServiceGame> myItems;
        /// <summary>
        /// 刷新列表
        /// </summary>
        protected override void FillMethod()		//重写
        {
            // The cast selects the bool? overload of GetList.
            myItems = ServiceGame.GetList((bool?)null);
            listView1.SetObjects(myItems);
			statusCount.Text = myItems.Count.ToString().ChineseToTradition();
			DeselectAll();
		}

		protected override void ControlsEnable(bool en)
		{
			// Add and Excel are left out, so they stay usable with nothing selected.
			btnCopy.Enabled = btnChangeState.Enabled = btnEdit.Enabled = btnDelete.Enabled = en;
		}

		/// <summary>
		/// 添加物品
		/// </summary>
		protected override void btnAdd_Click(object sender, EventArgs e)
		{
			// The Enabled check also guards calls that arrive through keyboard shortcuts.
			if (!btnAdd.Enabled) return;
			if (new ServiceGameAddForm(0).ShowDialog() == DialogResult.OK)
			{
				FillMethod();
			}
		}

		protected override void btnEdit_Click(object sender, EventArgs e)
		{
			if (!btnEdit.Enabled) return;
			// With several rows selected, only the first is edited.
			var myShopItem = (ServiceGame)listView1.SelectedObjects[0];
			var myForm = new ServiceGameAddForm(myShopItem.ID);
			if (myForm.ShowDialog() == DialogResult.OK)
			{
				FillMethod();
			}
		}

		/// <summary>
		/// Returns "" when CanDelete reports Disable or when neither usage flag is set; StockUse is
		/// tested before RptUse, so a state with both flags yields the stock note.
		/// </summary>
		string GetCanDeleteNote(int id)
		{
			var state = ServiceGame.CanDelete(id);
			if (state == ServiceDeleteState.Disable) return "";
			string myNote = "";
			if ((state & ServiceDeleteState.StockUse) > 0) myNote = "在« 進銷存 »有使用記錄";
			else if ((state & ServiceDeleteState.RptUse) > 0) myNote = "在報表中有使用記錄";
			return myNote;
		}

		/// <summary>
		/// 删除操作
		/// </summary>
		protected override void btnDelete_Click(object sender, EventArgs e)
		{
			if (!btnDelete.Enabled) return;
			// Passes the note builder and ServiceGame.Delete to the selection's Delete extension,
			// and reloads only when it returns true.
			if (listView1.SelectedObjects.Delete(GetCanDeleteNote, ServiceGame.Delete))
			{
				FillMethod();
			}
		}

		protected override void btnCopy_Click(object sender, EventArgs e)
		{
			if (!btnCopy.Enabled) return;
			var myShopItem = (ServiceGame)listView1.SelectedObjects[0];
			var myForm = new ServiceGameAddForm(myShopItem);
			if (myForm.ShowDialog() == DialogResult.OK)
			{
				FillMethod();
			}
		}

        /// <summary>
        /// 导入EXCEL表
        /// </summary>
        protected override void btnExcel_Click(object sender, EventArgs e)
		{
			ServiceGame.ImportExcel();
			// Reloads after every import attempt, whatever the import did.
			FillMethod();
		}

		/// <summary>
		/// 重写快捷键
		/// </summary>
		private void MySupplierListForm_KeyDown(object sender, KeyEventArgs e)
		{
			// Shared shortcuts run first; Ctrl+X imports and Ctrl+F toggles status, each only
			// while its button is enabled.
			CheckKeyDown(e);
			if (!e.Control) return;
			if (e.KeyCode == Keys.X && btnExcel.Enabled)
			{
				btnExcel_Click(this, e);
				return;
			}
			if (e.KeyCode == Keys.F && btnChangeState.Enabled)
			{
				ChangeStatus(this, e);
				return;
			}
		}
        /// <summary>
        /// 修改状态
        /// </summary>
		void ChangeStatus(object sender, EventArgs e)
        {
            // Toggles only the first selected record, then reloads.
            ServiceGame.ChangeStatus(((ServiceGame)listView1.SelectedObjects[0]).ID);
            FillMethod();
            listView1.SelectedIndices.Clear();
		}

		private void listView1_FormatRow(object sender, FormatRowEventArgs e)
		{
			if (e.Model == null) return;
			// Enabled records alternate colours by row index (rows 0 and 2 use BackColor, row 1
			// uses AlternateRowBackColor); disabled records always use DisabledRowBackColor.
			e.Item.BackColor = ((ServiceGame)e.Model).Status ? (e.RowIndex % 2 == 0 ? listView1.BackColor : listView1.AlternateRowBackColor) : listView1.DisabledRowBackColor;
		}

		#region 显示组件 InitializeComponent
		private IContainer components = null;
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
		private ToolStripButton btnChangeState;
		private ToolStripButton btnCopy;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) { components.Dispose(); }
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ServiceGameListForm));
			this.toolStrip1 = new ToolStrip();
			this.btnAdd = new ToolStripButton();
			this.btnEdit = new ToolStripButton();
			this.btnDelete = new ToolStripButton();
			this.btnChangeState = new ToolStripButton();
			this.btnCopy = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.btnExcel = new ToolStripButton();
			this.olvColumn1 = new OLVColumn();
			this.olvColumn2 = new OLVColumn();
			this.olvColumn3 = new OLVColumn();
			this.olvColumn4 = new OLVColumn();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.listView1).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.toolStrip1);
			this.panel1.Location = new Point(5, 0);
			this.panel1.Size = new Size(920, 69);
			// 
			// panel2
			// 
			this.panel2.Size = new Size(5, 379);
			// 
			// listView1
			// 
			this.listView1.AllColumns.Add(this.olvColumn1);
			this.listView1.AllColumns.Add(this.olvColumn2);
			this.listView1.AllColumns.Add(this.olvColumn3);
			this.listView1.AllColumns.Add(this.olvColumn4);
			this.listView1.Columns.AddRange(new ColumnHeader[] {
			this.olvColumn1,
			this.olvColumn2,
			this.olvColumn3,
			this.olvColumn4});
			this.listView1.Location = new Point(5, 94);
			this.listView1.Size = new Size(920, 263);
			this.listView1.FormatRow += new EventHandler<FormatRowEventArgs>(this.listView1_FormatRow);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
			this.btnAdd,
			this.btnEdit,
			this.btnDelete,
			this.btnChangeState,
			this.btnCopy,
			this.toolStripSeparator1,
			this.btnExcel});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(920, 69);
			this.toolStrip1.TabIndex = 0;
			// 
			// btnAdd
			// 
			this.btnAdd.Image = EasyGameClub.Properties.Resources.ServicesAdd_48;
			this.btnAdd.ImageScaling = ToolStripItemImageScaling.None;
			this.btnAdd.ImageTransparentColor = Color.Magenta;
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new Size(52, 66);
			this.btnAdd.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Enabled = false;
			this.btnEdit.Image = EasyGameClub.Properties.Resources.ServicesEdit_48;
			this.btnEdit.ImageScaling = ToolStripItemImageScaling.None;
			this.btnEdit.ImageTransparentColor = Color.Magenta;
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new Size(52, 66);
			this.btnEdit.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Enabled = false;
			this.btnDelete.Image = EasyGameClub.Properties.Resources.ServicesDelete_48;
			this.btnDelete.ImageScaling = ToolStripItemImageScaling.None;
			this.btnDelete.ImageTransparentColor = Color.Magenta;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new Size(52, 66);
			this.btnDelete.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			// 
			// btnChangeState
			// 
			this.btnChangeState.Enabled = false;
			this.btnChangeState.Image = EasyGameClub.Properties.Resources.ServiceDisable_48;
			this.btnChangeState.ImageScaling = ToolStripItemImageScaling.None;
			this.btnChangeState.ImageTransparentColor = Color.Magenta;
			this.btnChangeState.Name = "btnChangeState";
			this.btnChangeState.Size = new Size(86, 66);
			this.btnChangeState.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnChangeState.Click += new EventHandler(this.ChangeStatus);
			// 
			// btnCopy
			// 
			this.btnCopy.Enabled = false;
			this.btnCopy.Image = EasyGameClub.Properties.Resources.ServiceCopy_48;
			this.btnCopy.ImageScaling = ToolStripItemImageScaling.None;
			this.btnCopy.ImageTransparentColor = Color.Magenta;
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new Size(52, 66);
			this.btnCopy.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 69);
			// 
			// btnExcel
			// 
			this.btnExcel.Image = EasyGameClub.Properties.Resources.ServicesExcel_48;
			this.btnExcel.ImageScaling = ToolStripItemImageScaling.None;
			this.btnExcel.ImageTransparentColor = Color.Magenta;
			this.btnExcel.Name = "btnExcel";
			this.btnExcel.Size = new Size(77, 66);
			this.btnExcel.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
			// 
			// olvColumn1
			// 
			this.olvColumn1.Width = 57;
			// 
			// olvColumn2
			// 
			this.olvColumn2.Width = 150;
			// 
			// olvColumn3
			// 
			this.olvColumn3.Width = 128;
			// 
			// olvColumn4
			// 
			this.olvColumn4.Width = 250;
			// 
			// ServiceGameListForm
			// 
			this.ActivateEnable = true;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(925, 379);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Name = "ServiceGameListForm";
			this.KeyDown += new KeyEventHandler(this.MySupplierListForm_KeyDown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)this.listView1).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
