using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.Forms
{
    /// <summary>
    /// The base report screen: on the left the columns to show (chkListItems) and the sort
    /// choices, on the right the built HTML in webBrowser1; a report overrides btnReport_Click,
    /// calls BeginReport, fills DataExcel and sets webBrowser1.DocumentText.
    /// </summary>
    public partial class ReportForm : LocalForm
    {
        public enum fontSizeEnum { small9, small10, small12 }

        private SortItem[] sortItems = new SortItem[0];

        public ReportForm()
        {
            InitializeComponent();
            DateInterval.Fill(cmbInterval);
            cmbPaper.Items.AddRange(new object[] { "A4", "A5" });
            cmbPaper.SelectedIndex = 0;
        }

        /// <summary>Set by the report designers; a report fills its filters once, in Init.</summary>
        public bool ActivateEnable { get; set; }
        public bool DisplayDate { get; set; }

        /// <summary>Put between the parts of a report's title.</summary>
        public string SepratorTitle { get { return "   "; } }

        public List<string> HeadersExcel { get; private set; } = new List<string>();
        public List<string[]> DataExcel { get; private set; } = new List<string[]>();

        /// <summary>The number of columns shown.</summary>
        public int Count { get { return HeadersExcel.Count; } }

        public PaperSize Paper { get { return cmbPaper.SelectedIndex == 1 ? PaperSize.A5 : PaperSize.A4; } }
        public bool A4 { get { return Paper == PaperSize.A4; } }

        public SortItem SelectedSort1 { get { return SortAt(cmbSort1.SelectedIndex); } }
        public SortItem SelectedSort2 { get { return SortAt(cmbSort2.SelectedIndex); } }
        public bool Asc1 { get { return chkListOperations.GetItemChecked(0); } }
        public bool Asc2 { get { return chkListOperations.GetItemChecked(1); } }

        private SortItem SortAt(int index)
        {
            return index >= 0 && index < sortItems.Length ? sortItems[index] : new SortItem("", "", true);
        }

        protected void Init(ReportForm form)
        {
            KeyPreview = true;
            toolStrip3.Visible = DisplayDate;
            FillFilters();
        }

        protected virtual void FillFilters() { }
        protected virtual void btnReport_Click(object sender, EventArgs e) { }

        /// <summary>
        /// Lists the row number and the items as the columns to show, all checked (a report's data
        /// rows begin with the row number), and the items as the two sort choices, with the given
        /// sort columns and directions chosen.
        /// </summary>
        protected void FillCheckedList(string title, SortItem[] items, int SortByIndex1, bool Sort1, int SortByIndex2, bool Sort2 = true)
        {
            sortItems = items ?? new SortItem[0];
            groupOperations.Text = title;
            chkListItems.Items.Clear();
            cmbSort1.Items.Clear();
            cmbSort2.Items.Clear();
            chkListItems.Items.Add("ردیف", true);
            foreach (SortItem item in sortItems)
            {
                chkListItems.Items.Add(item.FaName, true);
                cmbSort1.Items.Add(item.FaName);
                cmbSort2.Items.Add(item.FaName);
            }
            cmbSort1.SelectedIndex = SortByIndex1 < sortItems.Length ? SortByIndex1 : -1;
            cmbSort2.SelectedIndex = SortByIndex2 < sortItems.Length ? SortByIndex2 : -1;
            chkListOperations.SetItemChecked(0, Sort1);
            chkListOperations.SetItemChecked(1, Sort2);
        }

        /// <summary>
        /// Starts a report: the checked columns become HeadersExcel and DataExcel is emptied.
        /// Refuses, with a message, when no column is checked.
        /// </summary>
        protected bool BeginReport()
        {
            HeadersExcel = chkListItems.CheckedItems.Cast<object>().Select(x => x.ToString()).ToList();
            DataExcel = new List<string[]>();
            if (chkListItems.Items.Count > 0 && HeadersExcel.Count == 0)
            {
                MessageBoxFa.Show("هیچ ستونی برای نمایش انتخاب نشده است", "گزارش", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            btnReport_Click(sender, e);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            webBrowser1.ShowPrintDialog();
        }

        /// <summary>
        /// Saves the shown report as a page that Excel opens.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = "Excel (*.xls)|*.xls", FileName = Text + ".xls" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    File.WriteAllText(dialog.FileName, webBrowser1.DocumentText ?? "", System.Text.Encoding.UTF8);
            }
        }

        private void btnCollapse_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
        }

        private void cmbInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            DateInterval.Apply(cmbInterval.SelectedIndex, faDateFrom, faDateTo);
        }

        private void ReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            else if (e.KeyCode == Keys.F5) btnReport_Click(this, e);
        }
    }
}
