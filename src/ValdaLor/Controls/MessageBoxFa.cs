using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    public enum MessageBoxFaButtons
    {
        OK,
        OKCancel,
        YesNo,
        YesNoCancel
    }

    public enum MessageBoxFaIcon
    {
        None,
        Information,
        Question,
        Warning,
        Error
    }

    public enum MBFDialogResult
    {
        None,
        OK,
        Cancel,
        Yes,
        No
    }

    /// <summary>
    /// A right-to-left message box with Persian button texts.
    /// </summary>
    public class MessageBoxFa : Form
    {
        private MBFDialogResult result = MBFDialogResult.None;

        private MessageBoxFa(string text, string caption, MessageBoxFaButtons buttons, MessageBoxFaIcon icon)
        {
            Text = caption;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Font = new Font("Tahoma", 9F);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(10);

            var table = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, RowCount = 2, Dock = DockStyle.Fill };
            Icon sysIcon = icon == MessageBoxFaIcon.Information ? SystemIcons.Information
                : icon == MessageBoxFaIcon.Question ? SystemIcons.Question
                : icon == MessageBoxFaIcon.Warning ? SystemIcons.Warning
                : icon == MessageBoxFaIcon.Error ? SystemIcons.Error : null;
            if (sysIcon != null)
                table.Controls.Add(new PictureBox { Image = sysIcon.ToBitmap(), Size = new Size(32, 32), Margin = new Padding(5) }, 0, 0);
            table.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(450, 0), Margin = new Padding(5, 12, 5, 12) }, 1, 0);

            var flow = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight, Anchor = AnchorStyles.None };
            switch (buttons)
            {
                case MessageBoxFaButtons.OK:
                    AddButton(flow, "تایید", MBFDialogResult.OK, true, true);
                    break;
                case MessageBoxFaButtons.OKCancel:
                    AddButton(flow, "تایید", MBFDialogResult.OK, true, false);
                    AddButton(flow, "انصراف", MBFDialogResult.Cancel, false, true);
                    break;
                case MessageBoxFaButtons.YesNo:
                    AddButton(flow, "بله", MBFDialogResult.Yes, true, false);
                    AddButton(flow, "خیر", MBFDialogResult.No, false, true);
                    break;
                case MessageBoxFaButtons.YesNoCancel:
                    AddButton(flow, "بله", MBFDialogResult.Yes, true, false);
                    AddButton(flow, "خیر", MBFDialogResult.No, false, false);
                    AddButton(flow, "انصراف", MBFDialogResult.Cancel, false, true);
                    break;
            }
            table.Controls.Add(flow, 0, 1);
            table.SetColumnSpan(flow, 2);
            Controls.Add(table);
        }

        private void AddButton(FlowLayoutPanel flow, string text, MBFDialogResult value, bool accept, bool cancel)
        {
            var button = new Button { Text = text, Size = new Size(80, 28) };
            button.Click += (s, e) => { result = value; Close(); };
            flow.Controls.Add(button);
            if (accept) AcceptButton = button;
            if (cancel)
            {
                CancelButton = button;
                FormClosing += (s, e) => { if (result == MBFDialogResult.None) result = value; };
            }
        }

        public static MBFDialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxFaButtons.OK, MessageBoxFaIcon.None);
        }

        public static MBFDialogResult Show(string text, string caption, MessageBoxFaButtons buttons, MessageBoxFaIcon icon)
        {
            using (var box = new MessageBoxFa(text, caption, buttons, icon))
            {
                box.ShowDialog();
                return box.result;
            }
        }
    }
}
