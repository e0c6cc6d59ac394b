using System;
using System.Windows.Forms;

namespace ValdaLor.Forms
{
    /// <summary>
    /// The progress of a task over several items, with the result of each item listed as it is
    /// done; the window can be closed once the task is done.
    /// </summary>
    public partial class ProgressWithResultsForm : LocalForm
    {
        public ProgressWithResultsForm()
        {
            InitializeComponent();
        }

        public string Title
        {
            set
            {
                lblTitle.Text = value;
                Refresh();
            }
        }

        public int ProgressMax
        {
            set { progressBar.Maximum = value; }
        }

        /// <summary>
        /// Lists the result of one item and moves the progress one step.
        /// </summary>
        public void AddResult(int id, string result)
        {
            lvResults.Items.Add(new ListViewItem(new[] { id.ToString(), result }));
            if (progressBar.Value < progressBar.Maximum)
                progressBar.Value++;
            Refresh();
        }

        public void Done()
        {
            progressBar.Value = progressBar.Maximum;
            btnClose.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
