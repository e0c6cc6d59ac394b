using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.About
{
    /// <summary>
    /// The maker's page: its manager and the addresses of its site and support page, which open in
    /// the default browser.
    /// </summary>
    public partial class ValdaLorForm : LocalForm
    {
        public ValdaLorForm()
        {
            InitializeComponent();
            lblManager.Text = Spec.Manager;
        }

        private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(((LinkLabel)sender).Text);
            }
            catch
            {
            }
        }
    }
}
