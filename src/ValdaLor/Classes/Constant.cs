using System;
using System.Drawing;
using System.Windows.Forms;
using ValdaLor.Controls;

namespace ValdaLor.Classes
{
    /// <summary>
    /// What the bill form does with a card terminal's answer, which comes on another thread.
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// Shows the answer of Pos.ResultReceived in words beside the control, on the form's
        /// thread; the control's tool tip keeps it. An answer the terminals don't name is shown as
        /// it came.
        /// </summary>
        public static void PosResultReceived(Form form, EasyToolTip toolTip, string result, Control control)
        {
            string message = PosMessage(result);
            OnUiThread(form, () =>
            {
                toolTip.SetToolTip(control, message);
                toolTip.Show(message, control, new Point(control.Width / 2, control.Height / 2), 5000);
            });
        }

        public static void EnableControl(Control control, bool enabled)
        {
            OnUiThread(control, () => control.Enabled = enabled);
        }

        /// <summary>
        /// The terminal's answer in words: Pos.cs gives a key such as "successful", sometimes
        /// after a "msg" line.
        /// </summary>
        public static string PosMessage(string result)
        {
            string[] lines = (result ?? "").Trim().Split('\n');
            string key = lines[lines.Length - 1].Trim().ToLower();
            switch (key)
            {
                case "successful":
                case "transaction_done":
                    return "پرداخت با موفقیت انجام شد";
                case "pos_connected":
                    return "دستگاه کارتخوان متصل است";
                case "pos_not_connected":
                case "connection_error":
                    return "ارتباط با دستگاه کارتخوان برقرار نشد";
                case "wrong_amount":
                    return "مبلغ پرداخت نادرست است";
                case "time_out":
                case "no_response":
                case "":
                    return "پاسخی از دستگاه کارتخوان نرسید";
                case "no_ip":
                    return "نشانی دستگاه کارتخوان تعیین نشده است";
                case "no_com":
                case "no_com_find":
                    return "درگاه سریال دستگاه کارتخوان پیدا نشد";
                case "no_con":
                    return "نوع اتصال دستگاه کارتخوان تعیین نشده است";
                case "unknow_currency":
                    return "واحد پول برنامه باید ریال یا تومان باشد";
                case "check_pos":
                    return "لطفا دستگاه کارتخوان را بررسی کنید";
                default:
                    return "پاسخ دستگاه کارتخوان: " + result.Trim();
            }
        }

        private static void OnUiThread(Control control, Action action)
        {
            if (control.IsDisposed)
                return;
            if (control.InvokeRequired)
                control.BeginInvoke(action);
            else
                action();
        }
    }
}
