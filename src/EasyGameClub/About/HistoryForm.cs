using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.About
{
    /// <summary>
    /// The program's version history, newest first, as Spec.GetHistory builds it.
    /// </summary>
    public partial class HistoryForm : LocalForm
    {
        public HistoryForm()
        {
            InitializeComponent();
            wbHistory.DocumentText = Spec.GetHistory();
        }
    }
}
