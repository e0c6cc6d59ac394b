using System;
using System.Data;
using System.Data.OleDb;
using ValdaLor.Code;
using EasyGameClub.Data;

namespace EasyGameClub
{
    /// <summary>
    /// The SMS sender: builds a message from its section's pattern and hands it to the SMS gateway.
    /// The patterns and the auto-send switch of the sections (Spec.SMSSectionList) are kept in the
    /// table SMSSections. (In this namespace: ValdaLor.Code.SMS is a namespace, and Pay.cs and
    /// Receive.cs, in EasyGameClub, call it SMS.)
    /// </summary>
    public static class SMS
    {
        /// <summary>
        /// Reads the stored pattern and auto-send switch of every section.
        /// </summary>
        public static void ReadSections()
        {
            var opened = DataAccess.OpenIfClosed();
            try
            {
                using (var dr = new OleDbCommand("SELECT * FROM SMSSections", DataAccess.Connection).ExecuteReader())
                    while (dr.Read())
                    {
                        var section = Array.Find(Spec.SMSSectionList, s => s.ID == (int)dr["ID"]);
                        if (section == null)
                            continue;
                        section.Text = dr["Text"].ToString();
                        section.AutoSend = dr["AutoSend"] is bool && (bool)dr["AutoSend"];
                    }
            }
            finally
            {
                DataAccess.CloseIfOpened(opened);
            }
        }

        /// <summary>
        /// Stores the pattern and auto-send switch of every section.
        /// </summary>
        public static void SaveSections()
        {
            var opened = DataAccess.OpenIfClosed();
            try
            {
                foreach (var section in Spec.SMSSectionList)
                {
                    var delete = new OleDbCommand("DELETE FROM SMSSections WHERE ID = ?", DataAccess.Connection);
                    delete.Parameters.AddWithValue("@ID", section.ID);
                    delete.ExecuteNonQuery();
                    var cmd = new OleDbCommand("INSERT INTO SMSSections (ID, [Text], AutoSend) VALUES (?, ?, ?)", DataAccess.Connection);
                    cmd.Parameters.AddWithValue("@ID", section.ID);
                    cmd.Parameters.AddWithValue("@Text", section.Text ?? "");
                    cmd.Parameters.AddWithValue("@AutoSend", section.AutoSend);
                    cmd.ExecuteNonQuery();
                }
            }
            finally
            {
                DataAccess.CloseIfOpened(opened);
            }
        }

        /// <summary>
        /// The pattern with each [VARIABLE] replaced by the value at the same position.
        /// </summary>
        public static string Fill(string pattern, string[] variables, object[] values)
        {
            var text = pattern ?? "";
            for (int i = 0; i < variables.Length && i < values.Length; i++)
                text = text.Replace("[" + variables[i] + "]", Convert.ToString(values[i]));
            return text;
        }

        /// <summary>
        /// Hands one message to the gateway. A message with no number or no text is not sent.
        /// </summary>
        public static bool Send(string mobile, string text, out string error)
        {
            error = "";
            if (string.IsNullOrWhiteSpace(mobile))
                error = "شماره همراه ندارد";
            else if (string.IsNullOrWhiteSpace(text))
                error = "متن پیامک خالی است";
            if (error != "")
                return false;
            try
            {
                SmsGateway.Gateway.Send(mobile.Trim().ToEnDigit(), text);
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        public static bool SendSectionSMS(int section, string mobile, string text)
        {
            string error;
            return Send(mobile, text, out error);
        }

        /// <summary>
        /// Sends the section's pattern filled from the first row of the query: the column whose
        /// name ends in MBL (or is Mobile) holds the number, the others fill the variables in order.
        /// </summary>
        public static bool SendSectionSMS(int section, string query, string[] variables)
        {
            string error;
            return SendQuery(section, query, variables, out error);
        }

        /// <summary>
        /// As SendSectionSMS, only when the section sends by itself (its auto-send switch is on).
        /// </summary>
        public static bool SendAutoSectionSMS(int section, string mobile, string text, out string message)
        {
            if (!IsAuto(section, out message))
                return false;
            return Send(mobile, text, out message);
        }

        public static bool SendAutoSectionSMS(int section, string query, string[] variables, out string message)
        {
            if (!IsAuto(section, out message))
                return false;
            return SendQuery(section, query, variables, out message);
        }

        private static bool IsAuto(int id, out string message)
        {
            var section = Array.Find(Spec.SMSSectionList, s => s.ID == id);
            message = section != null && section.AutoSend ? "" : "ارسال خودکار پیامک این بخش خاموش است";
            return message == "";
        }

        private static bool SendQuery(int id, string query, string[] variables, out string error)
        {
            var section = Array.Find(Spec.SMSSectionList, s => s.ID == id);
            var data = new DataSet();
            var opened = DataAccess.OpenIfClosed();
            try
            {
                new OleDbDataAdapter(new OleDbCommand(query, DataAccess.Connection)).Fill(data);
            }
            finally
            {
                DataAccess.CloseIfOpened(opened);
            }
            var table = data.Tables[0];
            if (section == null || table.Rows.Count == 0)
            {
                error = "اطلاعاتی برای پیامک یافت نشد";
                return false;
            }
            string mobile = "";
            var values = new System.Collections.Generic.List<object>();
            foreach (DataColumn column in table.Columns)
            {
                var value = table.Rows[0][column];
                if (column.ColumnName.EndsWith("MBL", StringComparison.OrdinalIgnoreCase) || column.ColumnName.Equals("Mobile", StringComparison.OrdinalIgnoreCase))
                    mobile = Convert.ToString(value);
                else
                    values.Add(value is DateTime ? ((DateTime)value).ToPersian() : value);
            }
            return Send(mobile, Fill(section.Text, variables, values.ToArray()), out error);
        }
    }
}
