using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Framework
{
    /// <summary>
    /// Registers persons by code in one go: one person for each code from the first to the last
    /// number, in the chosen group, named after the code ("personnel number 0105"). A code
    /// keeps the leading zeros of the first number, and codes already given are skipped.
    /// </summary>
    public partial class CreatePersonCodeForm : LocalForm
    {
        private readonly string _codeTitle;
        private readonly string _type;
        private readonly List<PersonGroup> _groups;

        public CreatePersonCodeForm(string codeTitle, string type)
        {
            InitializeComponent();
            _codeTitle = codeTitle;
            _type = type ?? "";
            Text = "ورود از طریق " + codeTitle;
            lblFrom.Text = "از " + codeTitle + ":";
            lblTo.Text = "تا " + codeTitle + ":";
            _groups = PersonGroup.GetList();
            foreach (PersonGroup group in _groups)
                cmbGroup.Items.Add(group);
            cmbGroup.SelectedIndex = _groups.FindIndex(g => g.ID == 1);
        }

        /// <summary>
        /// The codes from first to last, each as wide as the first one is written.
        /// </summary>
        public static List<string> GetCodes(string first, string last)
        {
            var codes = new List<string>();
            long from = long.Parse(first.Trim()), to = long.Parse(last.Trim());
            for (long code = from; code <= to; code++)
                codes.Add(code.ToString().PadLeft(first.Trim().Length, '0'));
            return codes;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!vpMainValidator.Validate()) return;
            int added = 0;
            foreach (string code in GetCodes(txtFrom.Text, txtTo.Text))
            {
                if (Person.CheckDuplicate(0, code)) continue;
                Person.Insert(new Person(0, code, _codeTitle + " " + code, "", _codeTitle + " " + code, "")
                {
                    GroupInfo = cmbGroup.SelectedIndex >= 0 ? _groups[cmbGroup.SelectedIndex] : null,
                    PersonType = _type
                });
                added++;
            }
            MessageBoxFa.Show(added + " شخص ثبت شد", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void vpMainValidator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            long number;
            if (e.Control.Text.Trim() != "" && !long.TryParse(e.Control.Text.Trim(), out number))
            {
                e.ErrorString = "فقط عدد وارد کنید";
                e.ValidateOK = false;
            }
            else if (e.Control == txtTo && long.TryParse(txtFrom.Text.Trim(), out number) && long.TryParse(txtTo.Text.Trim(), out long to) && (to < number || to - number >= 10000))
            {
                e.ErrorString = "باید از عدد اول کمتر نباشد و تا ۱۰۰۰۰ کد";
                e.ValidateOK = false;
            }
        }
    }
}
