using System;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Management
{
    /// <summary>
    /// The allowed playing time of a running session, in minutes from its start, kept in the
    /// session's EndCondition; an empty EndCondition means no limit. The table's tile counts down
    /// to it and sounds the alarm when it is reached.
    /// </summary>
    public partial class TimeDisplayingForm : LocalForm
    {
        private int _Id;

        public TimeDisplayingForm(int factorGameId)
        {
            InitializeComponent();
            _Id = factorGameId;
        }

        private void TimeDisplayingForm_Load(object sender, EventArgs e)
        {
            FactorGame fg = FactorGame.Get(_Id);
            txtGame.Text = fg.GameInfo.Name;
            txtStart.Text = Zaman.GetTime(fg.StartTime);
            txtMinutes.Text = fg.EndCondition;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtMinutes.Text.Trim() == "" || txtMinutes.GetValue() <= 0)
            {
                MessageBoxFa.Show("زمان مجاز را به دقیقه وارد کنید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            FactorGame.UpdateCondition(_Id, ((int)txtMinutes.GetValue()).ToString());
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            FactorGame.UpdateCondition(_Id, "");
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
