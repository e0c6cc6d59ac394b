using System;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// Puts a combo box of type T on a tool strip. (Mono's ToolStripComboBox cannot host a
    /// combo box of another type.)
    /// </summary>
    public abstract class ToolStripComboBoxHost<T> : ToolStripControlHost where T : ComboBox, new()
    {
        protected ToolStripComboBoxHost()
            : base(new T())
        {
            ComboBox.SelectedIndexChanged += (sender, e) => SelectedIndexChanged?.Invoke(this, e);
            // Mono's host does not pass the combo box's TextChanged on; .NET's does, hence the check.
            ComboBox.TextChanged += (sender, e) => OnTextChanged(e);
        }

        private string raisedText = "";

        protected override void OnTextChanged(EventArgs e)
        {
            if (ComboBox.Text == raisedText)
            {
                return;
            }
            raisedText = ComboBox.Text;
            base.OnTextChanged(e);
        }

        public T ComboBox
        {
            get { return (T)Control; }
        }

        public ComboBox.ObjectCollection Items
        {
            get { return ComboBox.Items; }
        }

        public int SelectedIndex
        {
            get { return ComboBox.SelectedIndex; }
            set { ComboBox.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return ComboBox.SelectedItem; }
            set { ComboBox.SelectedItem = value; }
        }

        public FlatStyle FlatStyle
        {
            get { return ComboBox.FlatStyle; }
            set { ComboBox.FlatStyle = value; }
        }

        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Mono's host disposes the combo box even when called from the finaliser, where the combo
        /// box's font may be finalised already; the finaliser leaves the combo box alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                base.Dispose(disposing);
            }
        }
    }
}
