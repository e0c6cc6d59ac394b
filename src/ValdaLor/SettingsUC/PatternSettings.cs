/*
 * Builds a four-column grid in code: a read-only name, the pattern code, a reset rule picked from
 * a combo list, and the start number. Init adds one row for each pattern in
 * Spec.FactorPatternsList, in list order. btnSave_Click writes the rows back by position, so the
 * rows and the list have to stay in step between Init and saving.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Code;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// Settings page for the invoice-number patterns of Spec.FactorPatternsList: each pattern's
    /// code, reset rule and first number, saved with Pattern.SaveDB.
    /// </summary>
    public class PatternSettings : UserControl
    {
        readonly DataGridView grid = new DataGridView();
        readonly Button btnSave = new Button();

        public PatternSettings()
        {
            RightToLeft = RightToLeft.Yes;

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "colName", HeaderText = "نام", ReadOnly = true });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "colPattern", HeaderText = "الگو" });
            var reset = new DataGridViewComboBoxColumn { Name = "colReset", HeaderText = "شروع دوباره" };
            // The combo offers the reset IDs 0 to 7 as their display strings, so a cell holds the
            // string rather than the ID.
            for (var i = 0; i < 8; i++)
                reset.Items.Add(Pattern.GetResetString(i));
            grid.Columns.Add(reset);
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "colStart", HeaderText = "شماره شروع" });

            btnSave.Text = "ذخیره";
            btnSave.Dock = DockStyle.Bottom;
            btnSave.Click += btnSave_Click;

            Controls.Add(grid);
            Controls.Add(btnSave);
        }

        /// <summary>
        /// Fills the grid from the patterns as they are now.
        /// </summary>
        public void Init()
        {
            grid.Rows.Clear();
            foreach (var pat in Spec.FactorPatternsList)
                grid.Rows.Add(pat.Name, pat.PatternCode, Pattern.GetResetString(Pattern.GetResetID(pat.ResetCode)), pat.Start.ToString());
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            // Rows are paired with patterns by index, and bounding by both counts stops either one
            // being read past its end.
            for (var i = 0; i < grid.Rows.Count && i < Spec.FactorPatternsList.Length; i++)
            {
                var pat = Spec.FactorPatternsList[i];
                var row = grid.Rows[i];
                pat.PatternCode = Convert.ToString(row.Cells["colPattern"].Value);
                pat.ResetCode = Convert.ToString(row.Cells["colReset"].Value);
                int start;
                // The text goes through ToEnDigit before parsing, and when it still doesn't parse,
                // Start keeps its old value.
                if (int.TryParse(Convert.ToString(row.Cells["colStart"].Value).ToEnDigit(), out start))
                    pat.Start = start;
            }
            // Saves once, after every row has been copied into the pattern objects.
            Pattern.SaveDB();
        }
    }
}
