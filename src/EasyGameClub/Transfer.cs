/*
 * Reads and writes bank-to-bank transfer rows over the shared OleDb connection. GetList builds its
 * query from a SearchFilter, fills the positional parameters in the order of the ? marks, and maps
 * each row to a Transfer that holds bare Bank and User references. Insert and Update hand the same
 * GetFields list to DataAccess. That list stamps EditTime with the current clock and UserID with
 * User.CurrentUser, not the item's own values, and RegTime is never written here. Delete removes
 * the row outright.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;

namespace EasyGameClub
{
    using EasyGameClub.Data;

    /// <summary>
    /// Money moved from one bank account to another (table Transfers).
    /// </summary>
    public class Transfer : IEntity
    {
        public Transfer() { }

        public Transfer(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public DateTime Date { get; set; }
        public double Amount { get; set; }
        public Bank SourceBank { get; set; }
        public Bank DestinationBank { get; set; }
        public string Desc { get; set; }
        public DateTime RegTime { get; set; }
        public DateTime EditTime { get; set; }
        public User UserInfo { get; set; }

        public override string ToString()
        {
            return this.Name;
        }

        public static List<Transfer> GetList(SearchFilter sf)
        {
            var list = new List<Transfer>();
            Utils.OpenConnection();
            // Banks is joined twice, once for each side, with aliases so both names come back as
            // SourBankName and DesBankName. The bank clause is appended only when BankID is set
            // and matches either side.
            var cmd = new OleDbCommand("SELECT t.*, s.Name AS SourBankName, d.Name AS DesBankName FROM (Transfers t LEFT JOIN Banks s ON t.SourBankID = s.ID) LEFT JOIN Banks d ON t.DesBankID = d.ID WHERE t.[Date] >= ? AND t.[Date] < ?" +
                (sf.BankID.HasValue ? " AND (t.SourBankID = ? OR t.DesBankID = ?)" : "") + " ORDER BY t.[Date] DESC, t.ID DESC", DataAccess.Connection);
            // OleDb fills the ? marks by position, not by the @ names, so these values must be
            // added in the order the marks appear.
            cmd.Parameters.AddWithValue("@From", sf.DateFrom?.Date ?? DateTime.MinValue);
            // DateTo becomes midnight of the next day and is compared with <, so the whole last
            // day counts: a DateTo at 15:30 still covers rows up to 23:59:59 that day. A missing
            // bound leaves that side open.
            cmd.Parameters.AddWithValue("@To", sf.DateTo?.Date.AddDays(1) ?? DateTime.MaxValue);
            if (sf.BankID.HasValue)
            {
                cmd.Parameters.AddWithValue("@SourBankID", sf.BankID.Value);
                // The same ID is added twice because each ? takes its own value.
                cmd.Parameters.AddWithValue("@DesBankID", sf.BankID.Value);
            }
            var dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // A bank whose row is gone gives an empty name, since the null join column prints
                // as empty text. The user gets only its ID.
                list.Add(new Transfer((int)dr["ID"], dr["Name"].ToString())
                {
                    Date = (DateTime)dr["Date"],
                    Amount = (double)dr["Amount"],
                    SourceBank = new Bank((int)dr["SourBankID"], dr["SourBankName"].ToString()),
                    DestinationBank = new Bank((int)dr["DesBankID"], dr["DesBankName"].ToString()),
                    Desc = dr["Desc"].ToString(),
                    RegTime = (DateTime)dr["RegTime"],
                    EditTime = (DateTime)dr["EditTime"],
                    UserInfo = new User((int)dr["UserID"], "")
                });
            }
            dr.Close();
            DataAccess.Connection.Close();
            return list;
        }

        public static int Insert(Transfer item)
        {
            return DataAccess.InsertWithNewID(GetFields(item), "Transfers");
        }

        public static int Update(Transfer item)
        {
            return DataAccess.Update(GetFields(item), "Transfers");
        }

        public static void Delete(int id)
        {
            Utils.OpenConnection();
            var cmd = new OleDbCommand("DELETE FROM Transfers WHERE ID = ?", DataAccess.Connection);
            cmd.Parameters.AddWithValue("@ID", id);
            cmd.ExecuteNonQuery();
            DataAccess.Connection.Close();
        }

        /// <summary>
        /// Date and Desc are bracketed because both are SQL keywords. SourceBank and
        /// DestinationBank must be set, since their IDs are read directly. A null Name or Desc is
        /// stored as empty text.
        /// </summary>
        private static List<DBQueryField> GetFields(Transfer item)
        {
            return new List<DBQueryField>()
            {
                new DBQueryField("ID", item.ID, DBDataType.Integer),
                new DBQueryField("Name", item.Name ?? "", DBDataType.StringTrim),
                new DBQueryField("[Date]", item.Date, DBDataType.DateTime),
                new DBQueryField("Amount", item.Amount, DBDataType.Double),
                new DBQueryField("SourBankID", item.SourceBank.ID, DBDataType.Integer),
                new DBQueryField("DesBankID", item.DestinationBank.ID, DBDataType.Integer),
                new DBQueryField("[Desc]", item.Desc ?? "", DBDataType.String),
                new DBQueryField("EditTime", DateTime.Now, DBDataType.DateTime),
                new DBQueryField("UserID", User.CurrentUser.ID, DBDataType.Integer)
            };
        }
    }
}
