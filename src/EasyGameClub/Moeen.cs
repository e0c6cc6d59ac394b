/*
 * Holds one account row per instance and builds a list of such rows with a running balance from an
 * OLE DB database. GetList picks query and filter fragments by the configured software kind. When
 * an account id is given, it computes an opening balance into the caller's preDebt object. It then
 * reads the rows and adds each row's credit minus debit to that balance, storing the running total
 * and a sign-dependent state on each row. The SQL fragments are static strings concatenated once
 * when the class loads, and the shared connection in Utils is opened at the start of GetList and
 * closed at its end.
 */
using ValdaLor.Classes;
using ValdaLor.Code;
using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace EasyGameClub
{
    /// <summary>
    /// Each instance is one result row; Remain and State are filled by GetList from the running
    /// total, not read from a column.
    /// </summary>
    public class Moeen : IEntity
    {
        private int _id;
        private string _name;
        private DateTime _date;
        private string _docNo;
        private string _desc;
        private string _extraDesc;
        private double _creditor;
        private double _debtor;
        private string _state;
        /// <summary>
        /// Running balance after this row, written by GetList.
        /// </summary>
        private double _remain;

        public int ID
        {
            set
            {
                this._id = value;
            }
            get
            {
                return this._id;
            }
        }

        /// <summary>
        /// نام
        /// </summary>
        public string Name
        {
            set
            {
                this._name = value;
            }
            get
            {
                return this._name;
            }
        }
        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime Date
        {
            set
            {
                this._date = value;
            }
            get
            {
                return this._date;
            }
        }
        /// <summary>
        /// شماره سند
        /// </summary>
        public string DocNo
        {
            set
            {
                this._docNo = value;
            }
            get
            {
                return this._docNo;
            }
        }
        /// <summary>
        /// شرح
        /// </summary>
        public string Desc
        {
            set
            {
                this._desc = value;
            }
            get
            {
                return this._desc;
            }
        }
        public string ExtraDesc
        {
            set
            {
                this._extraDesc = value;
            }
            get
            {
                return this._extraDesc;
            }
        }
        /// <summary>
        /// بستانکار
        /// </summary>
        public double Creditor
        {
            set
            {
                this._creditor = value;
            }
            get
            {
                return this._creditor;
            }
        }

        public double Debtor
        {
            set
            {
                this._debtor = value;
            }
            get
            {
                return this._debtor;
            }
        }

        public string State
        {
            set
            {
                this._state = value;
            }
            get
            {
                return this._state;
            }
        }

        public double Remain
        {
            set
            {
                this._remain = value;
            }
            get
            {
                return this._remain;
            }
        }

        public Moeen()
        {
        }

        /// <summary>
        /// Sets only ID and Name; the other fields keep their defaults of 0.0, null and
        /// DateTime.MinValue.
        /// </summary>
        public Moeen(int id, string name)
        {
            this.ID = id;
            this.Name = name;
        }
        /// <summary>
        /// preDebt must be non-null, because its Remain is read before the loop whatever the
        /// arguments are; on return it holds the opening balance and, when id is given, a state
        /// matching its sign. groupID and id each add a filter only when they have a value. Each
        /// row's Remain depends on every row read before it, so the reader's order decides the
        /// balances.
        /// </summary>
        public static List<Moeen> GetList(int? id, int? groupID, ref Moeen preDebt, DateTime? from, DateTime? to)
        {
            List<Moeen> list = new List<Moeen>();
            string query = "";
            string where = "";
            // Club, Academy and Fitness reset the opening balance to zero first; the other kinds
            // keep whatever Remain the caller put in preDebt. A Software value not listed leaves
            // both fragments empty.
            switch (Spec.Software)
            {
                case Constants.Softwares.Club:
                case Constants.Softwares.Academy:
                case Constants.Softwares.Fitness:
                    preDebt.Remain = 0.0;
                    query = Moeen.ClubQuery;
                    where = Moeen.ClubWhere;
                    break;
                case Constants.Softwares.GameClub:
                    query = Moeen.GameClubQuery;
                    where = Moeen.GameClubWhere;
                    break;
                case Constants.Softwares.Charge:
                case Constants.Softwares.Apartment:
                case Constants.Softwares.Building:
                    query = Moeen.BuildingQuery;
                    where = Moeen.BuildingWhere;
                    break;
            }
            where = string.Format(Moeen.WhereFormat, where);
            query = string.Format(Moeen.QueryFormat, query);
            // Must run before the scalar commands and the reader, which all use Utils.con.
            Utils.OpenConnection();
            if (id.HasValue)
            {
                preDebt.State = "NVV";
                // The stored scalar for this account is negated to give the opening balance; the
                // result must box a double for the cast to succeed.
                preDebt.Remain = (double)Utils.GetScalarCmd("ZVWVfVgQJagB" + id.ToString()) * -1.0;
                if (from.HasValue)
                {
                    // Only with a start date: the query is extended with the account id, and the
                    // parameter gets from's date with the time dropped, so the added amount
                    // depends on that day only. Example: a stored scalar of 50 gives -50, and 120
                    // from this query brings it to 70.
                    query = query + "lVUVISg" + id.Value.ToString() + "jVUVyTZ3Uw";
                    OleDbCommand dateCmd = new OleDbCommand(query, Utils.con);
                    dateCmd.Parameters.AddWithValue("oVkVxXlOex", from.Value.Date);
                    preDebt.Remain += (double)dateCmd.ExecuteScalar();
                }
                // A balance of exactly zero keeps the state set just above; positive and negative
                // each get their own label.
                if (preDebt.Remain > 0.0)
                {
                    preDebt.State = "xVxVzY";
                }
                else if (preDebt.Remain < 0.0)
                {
                    preDebt.State = "tVYVvZ";
                }
            }
            // The group and id filters sit between fixed fragments; an absent value adds an empty
            // string rather than a filter.
            OleDbCommand dateCmd2 = Utils.GetDateCmd(string.Concat(new string[]
			{
				where,
				"xg___w____",
				groupID.HasValue ? ("bg___xUxIR3Q-------" + groupID.Value.ToString() + "_w___yQ---uT-______v") : "",
				id.HasValue ? ("ug___MF6OGk-------" + id.Value.ToString() + "it____cSAx-------") : "",
				"6g_____tQXxx-w__wcSgwK"
			}), "0g_____vUg_J______PTx", from, to);
            OleDbDataReader oleDbDataReader = dateCmd2.ExecuteReader();
            // The running total starts from the opening balance, so the first row's Remain already
            // includes it.
            double num = preDebt.Remain;
            while (oleDbDataReader.Read())
            {
                Moeen moeen = new Moeen
                {
                    ID = (int)oleDbDataReader["9g___088-wWh7gl_"],
                    Name = oleDbDataReader["6-32dY9234"].ToString(),
                    Date = (DateTime)oleDbDataReader["+wQxg_____"],
                    DocNo = oleDbDataReader["+wQxg_____"].ToString(),
                    Desc = oleDbDataReader["1-wO5D"].ToString(),
                    ExtraDesc = oleDbDataReader["+wQxw_____"].ToString(),
                    Creditor = (double)oleDbDataReader["+wQxw_____"],
                    Debtor = (double)oleDbDataReader["2wQxv_____"],
                    State = "y-Og_____"
                };
                // Example: with an opening balance of 100, a row with 0 credit and 30 debit gives
                // 70 and the positive label. A next row with 0 and 100 gives -30 and the negative
                // label. A total of exactly 0 keeps the state from the initializer.
                num += (double)oleDbDataReader["+wQxw_____"] - (double)oleDbDataReader["2wQxv_____"];
                moeen.Remain = num;
                if (num > 0.0)
                {
                    moeen.State = "xxFw_____";
                }
                else if (num < 0.0)
                {
                    moeen.State = "BQ_w2w_1w-a_w_IDIEU";
                }
                list.Add(moeen);
            }
            // The reader is closed before the connection it runs on.
            oleDbDataReader.Close();
            Utils.con.Close();
            return list;
        }
        /// <summary>
        /// Eight sort choices, each built from two strings and true; GetList does not read them.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[]
		{
			new SortItem("-w___w___w__w__wI_w__w_____", "------", true),
			new SortItem("---ww___w__w_w__wx_w__w__w_", "-w___w____", true),
			new SortItem("-w-w-___ww_ww_I_w__w__z___", "-%w_w_v_w--x_w__w-", true),
			new SortItem("---xw___w_ww-ww_I_w__w__zw", "-w___vwww_w____$__", true),
			new SortItem("---w__w---w__w-xw___w__w_-", "---ww_w_w___w_w__", true),
			new SortItem("----w__w-w-__ww--xw___w__w_", "---w-x-x--w---w__", true),
			new SortItem("-w-x-___w-ww_zx_w_w__w_x_x-", "------w----w--w-", true),
			new SortItem("---ww____w___w__w____w__ww", "--w---w----w--w___r__", true)
		};
        /// <summary>
        /// Templates that GetList fills with the chosen where and query fragments through
        /// string.Format.
        /// </summary>
        private static string WhereFormat = "q7XdKP5k W8X2Z YWa7O749 ";
        private static string QueryFormat = "cUljc0lI";
        /// <summary>
        /// Static initializers run in textual order, so these parts must stay declared above the
        /// composed strings below. If they were moved after them, they would still be null when
        /// concatenated, and string.Concat would add nothing for them. SqlPart5 and SqlPart16 are
        /// empty and add nothing either.
        /// </summary>
        private static string SqlPart1 = "BSUwwfwJwwNV5NwAh";
        private static string SqlPart2 = "BUElnDl";
        private static string SqlPart3 = "UUIS-CkLvF";
        private static string SqlPart4 = "xUIT4Hj5uI";
        private static string SqlPart5 = "";
        private static string SqlPart6 = "Sf__QQ__";
        private static string SqlPart7 = "qXJULN__wWl7xF3";
        private static string SqlPart8 = "Oglw2Djtr5";
        private static string SqlPart9 = "14XqqBRg5Hs1";
        private static string SqlPart10 = "AEBA___";
        private static string SqlPart11 = "AlXwSQR2tPptM";
        private static string SqlPart12 = "---_Qwyzxqp7tb_";
        private static string SqlPart13 = "lB9__/n07__";
        private static string SqlPart14 = "_Q___jIkV";
        private static string SqlPart15 = "__wG76oV/00QQ";
        private static string SqlPart16 = "";
        private static string SqlPart17 = "_gF7QCPXk";
        private static string SqlPart18 = "OT_KjWhbo7";
        /// <summary>
        /// Every ...Where string uses odd-numbered parts and every ...Query string even-numbered
        /// ones, each interleaved with literal pieces.
        /// </summary>
        private static string ClubWhere = string.Concat(new string[]
		{
			Moeen.SqlPart1,
			"7f55BSh2Pn3",
			Moeen.SqlPart3,
			"i6zg",
			Moeen.SqlPart5,
			"0__wl5kYk8OK",
			Moeen.SqlPart7,
			"X4__-l5WXWE",
			Moeen.SqlPart11,
			"x5__k4_FA",
			Moeen.SqlPart9
		});
        private static string ClubQuery = string.Concat(new string[]
		{
			Moeen.SqlPart2,
			"Ygl7XT5lbV9",
			Moeen.SqlPart4,
			"Iblf_Xxk",
			Moeen.SqlPart6,
			"8Rl2KXw_",
			Moeen.SqlPart8,
			"wWl_lF5eXFtb",
			Moeen.SqlPart12,
			"7vl_SFxkb",
			Moeen.SqlPart10
		});
        /// <summary>
        /// GameClub uses only three parts for its where string and three for its query.
        /// </summary>
        private static string GameClubWhere = string.Concat(new string[]
		{
			Moeen.SqlPart5,
			"Ifl6AF7_kFdX",
			Moeen.SqlPart7,
			"Y_gYL5L3w",
			Moeen.SqlPart13
		});
        private static string GameClubQuery = string.Concat(new string[]
		{
			Moeen.SqlPart6,
			"Z2l__MF.",
			Moeen.SqlPart8,
			"Ewl_kF7_gp",
			Moeen.SqlPart14
		});
        private static string BuildingWhere = string.Concat(new string[]
		{
			Moeen.SqlPart1,
			"Mql_9FlFdr",
			Moeen.SqlPart3,
			"eul_JFZA3w",
			Moeen.SqlPart5,
			"SIl7JSh2P0",
			Moeen.SqlPart7,
			"1Jl_8F5j52",
			Moeen.SqlPart15,
			"AM__8w____",
			Moeen.SqlPart17
		});
        /// <summary>
        /// Built once at class load; GetList picks it for Charge, Apartment and Building.
        /// </summary>
        private static string BuildingQuery = string.Concat(new string[]
		{
			Moeen.SqlPart2,
			"HNl_rF3Sb2",
			Moeen.SqlPart4,
			"HNl_rF3q62_",
			Moeen.SqlPart6,
			"Ifl6AF7_OWU",
			Moeen.SqlPart8,
			"Ifl6AF7_kFdX",
			Moeen.SqlPart16,
			"Ifl6AF0em7a",
			Moeen.SqlPart18
		});
    }
}
