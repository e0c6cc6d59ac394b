using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Tools
{
    /// <summary>
    /// Writes one message for the people of the checked groups; [SEX], [FNAM] and [LNAM] in the
    /// text become each person's title, first and last name. The messages are then shown in
    /// SMSSendingForm to be sent.
    /// </summary>
    public partial class SMSGroupSendForm : LocalForm
    {
        internal static readonly string[] Variables = { "SEX", "FNAM", "LNAM" };

        public SMSGroupSendForm()
        {
            InitializeComponent();
            foreach (var group in PersonGroup.GetList())
                listGroups.Items.Add(group);
        }

        /// <summary>
        /// The message of each person with a mobile number in the checked groups.
        /// </summary>
        internal List<SMSMessage> GetMessages()
        {
            var messages = new List<SMSMessage>();
            foreach (PersonGroup group in listGroups.CheckedItems)
                foreach (var person in Person.GetList(group.ID, group.Name))
                    if (!string.IsNullOrWhiteSpace(person.Mobile))
                        messages.Add(new SMSMessage(person.Name, person.Mobile, SMS.Fill(txtText.Text, Variables,
                            new object[] { Person.GetSexTitle(person.Sex), person.FirstName, person.LastName })));
            return messages;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            var messages = GetMessages();
            if (txtText.Text.Trim() == "" || messages.Count == 0)
            {
                MessageBoxFa.Show(txtText.Text.Trim() == "" ? "متن پیامک را بنویسید" : "در گروه های انتخاب شده کسی شماره همراه ندارد",
                    "ارسال گروهی پیامک", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            new SMSSendingForm(messages).ShowDialog();
            DialogResult = DialogResult.OK;
        }
    }
}
