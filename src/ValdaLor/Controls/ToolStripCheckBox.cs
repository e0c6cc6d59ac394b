using System;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>A check box that sits on a tool strip.</summary>
    public class ToolStripCheckBox : ToolStripControlHost
    {
        public ToolStripCheckBox()
            : base(new CheckBox { BackColor = System.Drawing.Color.Transparent })
        {
            CheckBox.CheckedChanged += (sender, e) => CheckedChanged?.Invoke(this, e);
        }

        public CheckBox CheckBox
        {
            get { return (CheckBox)Control; }
        }

        public bool Checked
        {
            get { return CheckBox.Checked; }
            set { CheckBox.Checked = value; }
        }

        public CheckState CheckState
        {
            get { return CheckBox.CheckState; }
            set { CheckBox.CheckState = value; }
        }

        public event EventHandler CheckedChanged;
    }
}
