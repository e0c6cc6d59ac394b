using System;
using System.Collections;
using System.Windows.Forms;
using ValdaLor.Controls;

namespace ValdaLor.Forms
{
    /// <summary>
    /// The base list screen: a tool strip area (panel1) that each list fills with its own buttons,
    /// the object list (listView1), a search box and a status strip with the row count and sum.
    /// A list overrides FillFilters, FillMethod and ControlsEnable and the button handlers, and
    /// calls Init(this) at the end of its constructor.
    /// </summary>
    public partial class ListForm : LocalForm
    {
        private bool initialized;

        public ListForm()
        {
            InitializeComponent();
            DateInterval.Fill(cmbInterval);
        }

        /// <summary>
        /// When set, the list is filled again each time the window becomes active, so changes
        /// made in other windows show.
        /// </summary>
        public bool ActivateEnable { get; set; }

        /// <summary>
        /// Shows the date filter strip.
        /// </summary>
        public bool DisplayDate { get; set; }

        /// <summary>
        /// Fills the filters and the list and wires the list's selection to ControlsEnable.
        /// </summary>
        protected void Init(ListForm form)
        {
            KeyPreview = true;
            toolStrip3.Visible = DisplayDate;
            FillFilters();
            FillMethod();
            ControlsEnable(listView1.SelectedIndices.Count > 0);
            initialized = true;
        }

        protected virtual void FillFilters() { }
        protected virtual void FillMethod() { }
        protected virtual void ControlsEnable(bool en) { }

        protected virtual void btnAdd_Click(object sender, EventArgs e) { }
        protected virtual void btnEdit_Click(object sender, EventArgs e) { }
        protected virtual void btnDelete_Click(object sender, EventArgs e) { }
        protected virtual void btnCopy_Click(object sender, EventArgs e) { }
        protected virtual void btnPrint_Click(object sender, EventArgs e) { }
        protected virtual void btnPrintRoll_Click(object sender, EventArgs e) { }
        protected virtual void btnExcel_Click(object sender, EventArgs e) { }
        protected virtual void btnSMS_Click(object sender, EventArgs e) { }

        protected void DeselectAll()
        {
            listView1.DeselectAll();
            ControlsEnable(false);
        }

        /// <summary>
        /// The shortcuts every list shares: F5 add, F3 or Enter edit, F6 or Delete delete, F4
        /// copy, Esc closes. Each handler checks its own button, so a shortcut does nothing while
        /// the button is disabled.
        /// </summary>
        protected void CheckKeyDown(KeyEventArgs e)
        {
            if (e.Control || e.Alt) return;
            switch (e.KeyCode)
            {
                case Keys.F5: btnAdd_Click(this, e); break;
                case Keys.F3:
                case Keys.Enter: btnEdit_Click(this, e); break;
                case Keys.F6:
                case Keys.Delete:
                    if (ActiveControl == txtSearch.Control) return;
                    btnDelete_Click(this, e);
                    break;
                case Keys.F4: btnCopy_Click(this, e); break;
                case Keys.Escape: Close(); break;
                default: return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Deletes the given objects after the user agrees. For each object, canDelete(ID) gives
        /// the reason it may not be deleted, or "" when it may; refused objects are reported and
        /// kept. Returns true when at least one object was deleted.
        /// </summary>
        protected bool DeleteF(IList items, Func<int, string> canDelete, Action<int> delete)
        {
            return ValdaLor.Code.Utils.DeleteObjects(items, canDelete, delete);
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initialized)
                ControlsEnable(listView1.SelectedIndices.Count > 0);
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count > 0)
                btnEdit_Click(this, e);
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            listView1.FilterText = txtSearch.Text.Trim();
        }

        private void cmbInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            DateInterval.Apply(cmbInterval.SelectedIndex, faDateFrom, faDateTo);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            FillMethod();
        }

        private void ListForm_Activated(object sender, EventArgs e)
        {
            if (initialized && ActivateEnable)
                FillMethod();
        }
    }
}
