using System.Windows.Forms;

namespace EasyGameClub.Tools
{
    /// <summary>
    /// A progress bar shown while a long task runs; the task raises it one step at a time.
    /// </summary>
    public partial class ProgressForm : ValdaLor.Forms.LocalForm
    {
        public ProgressForm()
        {
            InitializeComponent();
        }

        public int ProgressMax
        {
            get { return _progressBar.Maximum; }
            set { _progressBar.Maximum = value; }
        }

        /// <summary>
        /// One step further; the window is painted at once, since the task holds the UI thread.
        /// </summary>
        public void IncreaseProgress()
        {
            if (_progressBar.Value < _progressBar.Maximum)
                _progressBar.Value++;
            Refresh();
        }
    }
}
