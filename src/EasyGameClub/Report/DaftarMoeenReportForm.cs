/*
 * Builds a ledger-style report for one person or one person group and shows it as HTML in
 * webBrowser1. FillFilters loads the group and person lists into the toolbar combos. On Load,
 * defaults are chosen, and if the form was opened with a positive person ID that person is
 * selected and the report runs at once. DoReport gets Moeen entries for the selected person, group
 * and date range, adds a title row, an optional brought-forward row, a header row, one row per
 * entry with only the checked columns, and a totals row. While building the rows it also adds each
 * entry's checked values to DataExcel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using ValdaLor.Controls;
using ValdaLor.Code;
using ValdaLor.Forms;
using ValdaLor.Classes;
using ValdaLor.Classes.Doc;
using System.Linq;
using ValdaLor.Reports;
using EasyGameClub.Classes;

namespace EasyGameClub.Report
{
    public class DaftarMoeenReportForm : ReportForm
    {
        /// <summary>
        /// Indexed directly by cmbGroups.SelectedIndex, so it must stay in the order it was loaded
        /// into the combo.
        /// </summary>
        private List<PersonGroup> PersonGroups;
        /// <summary>
        /// Indexed directly by cmbPersons.SelectedIndex, in the same way as PersonGroups.
        /// </summary>
        private List<Person> Persons;
        /// <summary>
        /// When this is greater than zero, Load selects this person and runs the report straight
        /// away.
        /// </summary>
        int PersonID;
        private IContainer components;
        private ToolStripLabel toolStripLabel2;
        private EasyMultiColumnToolStripComboBox cmbPersons;
        private ToolStripComboBox cmbRegister;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel1;
        private EasyCompletionToolStripComboBox cmbGroups;

        public DaftarMoeenReportForm(int personID)
        {
            InitializeComponent();
            PersonID = personID;
            btnCollapse.Visible = false;
            FillCheckedList(Text, Moeen.SortItems, 0, true, 0, false);
            Init(this);
        }

        private void toolStrip1_Load(object sender, EventArgs e)
        {
            // Index 1 is the second item added here, and DoReport checks for that index to decide
            // whether to add the brought-forward row.
            cmbRegister.Items.AddRange(new object[] { Settings.ReceiveBond, Settings.PaymentMoeen });
            cmbRegister.SelectedIndex = 1;
            cmbInterval.SelectedIndex = 7;
            if (PersonID > 0)
            {
                // Relies on Persons already being filled when Load runs.
                cmbPersons.SelectedIndex = Helper.GetIndex(PersonID, Persons.ToArray());
                DoReport();
            }
        }

        protected override void FillFilters()
        {
            PersonGroups = PersonGroup.GetList();
            Helper.FillComboBox(PersonGroups, ref cmbGroups);
            Persons = Person.GetList();
            Helper.FillComboBox(ref cmbPersons, Persons);
        }

        protected override void btnReport_Click(object sender, EventArgs e)
        {
            DoReport();
        }

        private string GetFilter()
        {
            // Each part is an empty string when nothing is selected in its combo.
            string Group = cmbGroups.SelectedIndex >= 0 ? Settings.PersonGroup + ":" + PersonGroups[cmbGroups.SelectedIndex].Name : "";
            string Person = cmbPersons.SelectedIndex >= 0 ? Settings.Person + ":" + Persons[cmbPersons.SelectedIndex].Name : "";
            string filter = Settings.Filter + ": " + Group + Person;
            if (faDateFrom.Value.HasValue)
                filter += " " + Settings.From + " " + faDateFrom.Value.Value.ToPersianDate().ToPersianNumbers();
            if (faDateTo.Value.HasValue)
                filter += " " + Settings.To + " " + faDateTo.Value.Value.ToPersianDate().ToPersianNumbers();
            return filter;
        }

        private void DoReport()
        {
            if (!BeginReport()) return;
            // Totals cells, in order: label, debtor sum, creditor sum, state, remaining balance.
            string[] total = new string[] { Settings.Sum, "", "", "", "" };

            int rowNo = 0;
            var Rows = new List<List<Helper.Box>> { new List<Helper.Box>() };
            Rows[rowNo++].Add(new Helper.Box(GetFilter(), FontStyle.Title, Count));

            // Passed by ref so GetList can update it, and it starts at zero with the Equal state.
            Moeen forward = new Moeen(0, Settings.PrecedingCredit) { State = Settings.Equal };
            // Null is passed for the person or the group when its combo has no selection.
            var list = Moeen.GetList(cmbPersons.SelectedIndex >= 0 ? Persons[cmbPersons.SelectedIndex].ID : (int?)null, cmbGroups.SelectedIndex >= 0 ? PersonGroups[cmbGroups.SelectedIndex].ID : (int?)null, ref forward, faDateFrom.Value, faDateTo.Value);

            double CreditorSum = 0, DebtorSum = 0;
            // Only possible when a person is selected, because cmbSquad_TextChanged enables
            // cmbRegister just in that case. The three cells span Count-2, 1 and 1 columns, which
            // together fill the full width.
            if (cmbRegister.Enabled && cmbRegister.SelectedIndex == 1)
            {
                Rows.Add(new List<Helper.Box>());
                Rows[rowNo].Add(new Helper.Box(forward.Name, FontStyle.Bold, Count - 2));
                Rows[rowNo].Add(new Helper.Box(forward.State, FontStyle.Bold, 1));
                Rows[rowNo++].Add(new Helper.Box(Utils.ToNumberString(Math.Abs(forward.Remain), true), FontStyle.Bold, 1));

                // Only when there are no entries does the forward balance feed the sums, because
                // otherwise the totals take the last entry's state and remaining balance. For
                // example, Remain of -500 gives DebtorSum 500, ModianSum -500, and a totals row
                // showing Debtor and 500.
                if (list.Count == 0)
                    if (forward.Remain > 0)
                        CreditorSum += forward.Remain;
                    else
                        DebtorSum += forward.Remain * -1;
            }
            Rows.Add(new List<Helper.Box>());
            foreach (string header in HeadersExcel)
            {
                Rows[rowNo].Add(new Helper.Box(header, FontStyle.Bold, 1));
            }

            int row = 0;
            foreach (var Moeen in list)
            {
                rowNo++; row++;
                // The position of each value matches the order of the items in chkListItems, so
                // item[j] is the value for checkbox j.
                var item = new string[] {
                    row.ToString(),
                    Moeen.Name,
                    Moeen.Date.ToPersianDate(),
                    Moeen.DocNo,
                    Moeen.Desc + (string.IsNullOrEmpty(Moeen.ExtraDesc) ? "" : "\r\n" + Moeen.ExtraDesc + ""),
                    Moeen.Debtor.ToNumberString(true),
                    Moeen.Creditor.ToNumberString(true),
                    Moeen.State,
                    Math.Abs(Moeen.Remain).ToNumberString(true),

                };
                DebtorSum += Moeen.Debtor;
                CreditorSum += Moeen.Creditor;
                Rows.Add(new List<Helper.Box>());
                int i = 0;
                // Holds only the checked columns, and i counts how many have been written so far.
                string[] ValuesExcel = new string[HeadersExcel.Count];
                for (int j = 0; j < chkListItems.Items.Count; j++)
                {
                    if (chkListItems.GetItemChecked(j))
                    {
                        Rows[rowNo].Add(new Helper.Box(item[j], FontStyle.Regular, 1));
                        ValuesExcel[i] = item[j];
                        i++;
                    }
                }
                DataExcel.Add(ValuesExcel);
            }
            double ModianSum = CreditorSum - DebtorSum;
            total[1] = Utils.ToNumberString(DebtorSum, true);
            total[2] = Utils.ToNumberString(CreditorSum, true);
            // With no entries, the sign of ModianSum picks the state. For example, creditor 300
            // and debtor 100 give ModianSum 200, which is positive, so the state is Creditor.
            total[3] = list.Count > 0 ? list[list.Count - 1].State : ModianSum > 0 ? Settings.Creditor : ModianSum < 0 ? Settings.Debtor : Settings.EndLine;
            total[4] = list.Count > 0 ? Utils.ToNumberString(Math.Abs(list[list.Count - 1].Remain), true) : Utils.ToNumberString(Math.Abs(ModianSum), true);

            rowNo++;
            Rows.Add(new List<Helper.Box>());
            // The label spans all columns except the last four, so the four sums line up under the
            // last four columns.
            Rows[rowNo].Add(new Helper.Box(total[0], FontStyle.Bold, HeadersExcel.Count - 4));
            Rows[rowNo].Add(new Helper.Box(total[1], FontStyle.Bold, 1));
            Rows[rowNo].Add(new Helper.Box(total[2], FontStyle.Bold, 1));
            Rows[rowNo].Add(new Helper.Box(total[3], FontStyle.Bold, 1));
            Rows[rowNo].Add(new Helper.Box(total[4], FontStyle.Bold, 1));

            webBrowser1.DocumentText = ReportHelper.MakeReport(Rows, Paper);
        }

        private void cmbSquad_TextChanged(object sender, EventArgs e)
        {
            // Enables cmbRegister only while a person is selected.
            cmbRegister.Enabled = cmbPersons.SelectedIndex >= 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the toolbar to panel1, starts cmbRegister disabled, and hooks the Load and person
        /// TextChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DaftarMoeenReportForm));
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.cmbGroups = new EasyCompletionToolStripComboBox();
            this.toolStripLabel2 = new ToolStripLabel();
            this.cmbPersons = new EasyMultiColumnToolStripComboBox();
            this.cmbRegister = new ToolStripComboBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupOperations.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Panel1Collapsed = true;
            this.splitContainer1.Size = new System.Drawing.Size(896, 402);
            // 
            // chkListOperations
            // 
            this.chkListOperations.Size = new System.Drawing.Size(214, 68);
            // 
            // chkListItems
            // 
            this.chkListItems.Size = new System.Drawing.Size(220, 196);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Size = new System.Drawing.Size(896, 25);
            // 
            // toolStrip1
            // 
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel1,
            this.cmbGroups,
            this.toolStripLabel2,
            this.cmbPersons,
            this.cmbRegister});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(896, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(71, 22);
            this.toolStripLabel1.Text = Settings.PersonGroup;
            // 
            // cmbGroups
            // 
            this.cmbGroups.FlatStyle = FlatStyle.Standard;
            this.cmbGroups.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmbGroups.HighlightMatches = false;
            this.cmbGroups.MatchingMethod = StringMatchingMethod.UseRegexs;
            this.cmbGroups.Name = "cmbGroups";
            this.cmbGroups.Size = new System.Drawing.Size(170, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(63, 22);
            this.toolStripLabel2.Text = Settings.Person;
            // 
            // cmbPersons
            // 
            this.cmbPersons.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmbPersons.Name = "cmbPersons";
            this.cmbPersons.Size = new System.Drawing.Size(170, 25);
            this.cmbPersons.TextChanged += new EventHandler(this.cmbSquad_TextChanged);
            // 
            // cmbRegister
            // 
            this.cmbRegister.DropDownHeight = 150;
            this.cmbRegister.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRegister.DropDownWidth = 150;
            this.cmbRegister.Enabled = false;
            this.cmbRegister.FlatStyle = FlatStyle.Standard;
            this.cmbRegister.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRegister.IntegralHeight = false;
            this.cmbRegister.Name = "cmbRegister";
            this.cmbRegister.Size = new System.Drawing.Size(170, 25);
            // 
            // DaftarMoeenReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(896, 402);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DaftarMoeenReportForm";
            this.Text = "Daftar Moeen";
            this.Load += new EventHandler(this.toolStrip1_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.groupOperations.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
