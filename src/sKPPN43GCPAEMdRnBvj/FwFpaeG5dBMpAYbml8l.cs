/*
 * Shows a fixed right-to-left dialog whose read-only box holds this machine's code and whose
 * second box takes the activation code. The OK button validates the typed code against
 * license.ActivationCode and closes the dialog only on success; any other result keeps it open
 * behind an error message. The Cancel button and Escape close it with Cancel.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using EasyGameClub;
using ValdaLor.Controls;
using ValdaLor.EasyLock;
using XvgmDmGOA2k2vLxX9KF;

namespace sKPPN43GCPAEMdRnBvj
{
    /// <summary>
    /// The activation dialog of the licence check. It shows this machine's code, takes the
    /// activation code the user types and hands it to LicenseManager, which decides; OK is returned
    /// only when LicenseManager says OK. The place where the licence is stored is a hidden string,
    /// so the dialog writes nothing to the connection.
    /// </summary>
    internal class FwFpaeG5dBMpAYbml8l : ValdaLor.Forms.LocalForm
    {
        private readonly LicenseManager license;
        private TextBox systemCodeTextBox;
        private TextBox activationCodeTextBox;
        private Button okButton;
        private Button cancelButton;

        public FwFpaeG5dBMpAYbml8l(ActivationType type, LicenseManager license, OleDbConnection connection)
        {
            this.license = license;
            InitializeComponent();
            // The title shows extension wording for ActivationType.Extension and activation
            // wording for any other type.
            Text = type == ActivationType.Extension ? "تمدید اعتبار نرم افزار" : "فعال سازی نرم افزار";
            try
            {
                systemCodeTextBox.Text = LicenseManager.GetSystemCode();
            }
            catch
            {
                // If GetSystemCode throws, the box is left empty and the dialog still opens.
                systemCodeTextBox.Text = "";
            }
        }

        private void InitializeComponent()
        {
            Label systemCodeLabel = new Label { Text = "کد سیستم:", Location = new Point(290, 20), AutoSize = true };
            Label activationCodeLabel = new Label { Text = "کد فعال سازی:", Location = new Point(290, 60), AutoSize = true };
            systemCodeTextBox = new TextBox { Location = new Point(15, 17), Width = 265, ReadOnly = true, RightToLeft = RightToLeft.No };
            activationCodeTextBox = new TextBox { Location = new Point(15, 57), Width = 265, RightToLeft = RightToLeft.No };
            okButton = new Button { Text = "تایید", Location = new Point(205, 100) };
            cancelButton = new Button { Text = "انصراف", Location = new Point(15, 100), DialogResult = DialogResult.Cancel };
            okButton.Click += okButton_Click;
            Controls.AddRange(new Control[] { systemCodeLabel, activationCodeLabel, systemCodeTextBox, activationCodeTextBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(380, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            RightToLeft = RightToLeft.Yes;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            VQJuj63DI8Xc4DJZ8Hd status;
            try
            {
                // The typed code is trimmed, so spaces pasted around it don't make it fail.
                status = license.Validate(activationCodeTextBox.Text.Trim(), license.ActivationCode);
            }
            catch
            {
                // An exception from Validate is handled the same way as a code that is not valid.
                status = VQJuj63DI8Xc4DJZ8Hd.NotValid;
            }
            if (status != VQJuj63DI8Xc4DJZ8Hd.OK)
            {
                MessageBoxFa.Show("کد فعال سازی وارد شده معتبر نیست", "فعال سازی", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // Setting DialogResult closes the modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
