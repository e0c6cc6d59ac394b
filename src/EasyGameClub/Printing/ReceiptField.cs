/*
 * Holds one receipt field. On construction it derives the label template and TOhxFiJ23v from the
 * kind, then folds an optional suffix into that template. The three-argument constructor passes an
 * empty suffix to the four-argument one, so all of the setup happens in the latter.
 */
using System;
using System.Linq;

namespace EasyGameClub.Printing
{
    using System;
    /// <summary>
    /// A labelled field on a printed receipt. It holds the text, the kind, a value, a %s template
    /// in Template, and TOhxFiJ23v, which is 4 or 3 depending on the kind.
    /// </summary>
    class ReceiptField
    {
        public string Text;
        public ReceiptFieldKind Kind;
        public int Value;
        public int edyx7HftwX;

        public ReceiptField(string text, ReceiptFieldKind kind, int value)
            : this(text, kind, value, "")
        {


        }

        /// <summary>
        /// Template starts empty and TOhxFiJ23v starts at 4; a kind with no case in the switch
        /// keeps these values.
        /// </summary>
        public string Template="";
        public int TOhxFiJ23v = 4;
        public string Suffix = "";

        public ReceiptField(string text, ReceiptFieldKind kind, int value, string suffix)
        {
            Text = text;
            Kind = kind;
            Value = value;
            Suffix = suffix;
            // Each kind with a case gets its own label template with a leading %s, except Blank,
            // whose template is empty. TOhxFiJ23v is set to 4 in the first seven cases and to 3 in
            // the last six.
            switch (kind)
            {
                case ReceiptFieldKind.Session:
                    Template = "%s午别";
                    TOhxFiJ23v = 4;
                    break;
                case ReceiptFieldKind.VoucherNumber:
                    Template = "%s凭证号";
                    TOhxFiJ23v = 4;
                    break;
                case ReceiptFieldKind.PaymentItem:
                    Template = "%s代缴项目";
                    TOhxFiJ23v = 4;
                    break;
                case ReceiptFieldKind.Blank:
                    Template = "";
                    TOhxFiJ23v = 4;
                    break;
                case ReceiptFieldKind.UserName:
                    Template = "%s用户名称";
                    TOhxFiJ23v = 4;
                    break;
                case ReceiptFieldKind.MachineNumber:
                    Template = "%s机号";
                    TOhxFiJ23v = 4;
                    break;
                case ReceiptFieldKind.Address:
                    Template = "%s地址";
                    TOhxFiJ23v = 4;
                    break;
                case ReceiptFieldKind.CardNumber:
                    Template = "%s卡号";
                    TOhxFiJ23v = 3;
                    break;
                case ReceiptFieldKind.Branch:
                    Template = "%s网点";
                    TOhxFiJ23v = 3;
                    break;
                case ReceiptFieldKind.CardBalance:
                    Template = "%s卡余额";
                    TOhxFiJ23v = 3;
                    break;
                case ReceiptFieldKind.AmountDue:
                    Template = "%s应收金额";
                    TOhxFiJ23v = 3;
                    break;
                case ReceiptFieldKind.RefundAmount:
                    Template = "%s应退金额";
                    TOhxFiJ23v = 3;
                    break;
                case ReceiptFieldKind.PreviousBalance:
                    Template = "%s上月余额";
                    TOhxFiJ23v = 3;
                    break;
            }
            // A suffix that is empty or only whitespace leaves the template exactly as the switch
            // set it.
            if (!string.IsNullOrEmpty(Suffix.Trim()))
            {
                // When the template has no <br>, two non-breaking spaces, the suffix and a
                // trailing %s are appended. Example: Blank with suffix "X" gives
                // "&nbsp;&nbsp;X%s".
                if (!Template.ToLower().Contains("<br>"))
                {
                    Template = Template + "&nbsp;&nbsp;" + Suffix + "%s";
                    return;
                }
                // With a <br> present, the template's last character is dropped before the spaces,
                // suffix and %s are added, and a closing FONT tag ends it. Example: template
                // "A<br>B" with suffix "X" gives "A<br>&nbsp;&nbsp;X%s</FONT>".
                Template = (Template.Substring(0, Template.Length - 1) + "&nbsp;&nbsp;") + Suffix + "%s</FONT>";
            }
        }
    }
}
