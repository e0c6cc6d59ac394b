namespace ValdaLor.Code.SMS
{
    /// <summary>
    /// The kinds of document an SMS can be sent for.
    /// </summary>
    public enum SMSSections
    {
        Receive, Pay, Fund, Harvest, Income, AddCreditor, AddDebtor, InvEntry, InvExit, InvInBack, InvOutBack,
        FactorBuy, FactorSell, FactorBack, FactorReturn, FactorPrv
    }
}

namespace ValdaLor.Code
{
    /// <summary>
    /// An SMS rule: the message template (Text, with the document's values put in by the caller)
    /// and whether the sending form opens by itself after the document is saved.
    /// </summary>
    public class SMSSection
    {
        public int ID;
        public string Name;
        public string Title;
        public string Text = "";
        public bool AutoSend;

        public SMSSection(int id, string name, string title)
        {
            ID = id;
            Name = name;
            Title = title;
        }

        public override string ToString()
        {
            return Title;
        }
    }

    /// <summary>
    /// One message ready to send: who gets it, the mobile number and the text.
    /// </summary>
    public class SMSMessage
    {
        public string Name;
        public string Mobile;
        public string Text;

        public SMSMessage(string name, string mobile, string text)
        {
            Name = name;
            Mobile = mobile;
            Text = text;
        }
    }
}
