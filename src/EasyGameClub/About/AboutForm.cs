using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.About
{
    /// <summary>
    /// The program's logo, name, version and edition, as Spec.SetData keeps them.
    /// </summary>
    public partial class AboutForm : LocalForm
    {
        public AboutForm()
        {
            InitializeComponent();
            picLogo.Image = Spec.AboutLogo;
            lblSoftwareName.Text = Spec.SoftwareNameFa;
            lblVersion.Text = Utils.CurrentVersion;
            lblVersionType.Text = Spec.VersionType;
            lblPublishDate.Text = Spec.PublishDate;
            lblManager.Text = Spec.Manager;
        }
    }
}
