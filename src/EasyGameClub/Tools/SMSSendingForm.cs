/*
 * Lists a prepared batch of messages and sends them one by one, writing each outcome into its row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Tools
{
    /// <summary>
    /// Shows a batch of messages and sends them; each row then shows whether it went.
    /// </summary>
    public partial class SMSSendingForm : LocalForm
    {
        private readonly List<SMSMessage> messages;

        public SMSSendingForm(List<SMSMessage> messages)
        {
            InitializeComponent();
            this.messages = messages;
            foreach (var message in messages)
                listMessages.Items.Add(new ListViewItem(new[] { message.Name, message.Mobile, message.Text, "" }));
            lblCount.Text = "تعداد پیامک: " + messages.Count.ToString().ToDisplayText();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Disabled for good, so the batch is sent only once from this form. Example: 5
            // messages with 3 accepted shows 3 of 5.
            btnSend.Enabled = false;
            int sent = 0;
            for (int i = 0; i < messages.Count; i++)
            {
                string error;
                var ok = SMS.Send(messages[i].Mobile, messages[i].Text, out error);
                if (ok)
                    sent++;
                listMessages.Items[i].SubItems[3].Text = ok ? "ارسال شد" : error;
            }
            lblCount.Text = "ارسال شده: " + sent.ToString().ToDisplayText() + " از " + messages.Count.ToString().ToDisplayText();
        }
    }
}
