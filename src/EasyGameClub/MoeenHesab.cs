/*
 * Builds an account ledger listing with a running balance on each row, either for one account or
 * for all accounts. GetList first picks a SELECT head and a FROM/WHERE tail from the static SQL
 * fragments according to Spec.Software. It then joins them through postselect_MoeenList and reads
 * the rows in date order. When an account id is given and computepreDebt is set, an opening
 * balance is computed into preDebt first, and that balance seeds the running total. The shared
 * Utils.conn is opened at the start of the call and closed before it returns.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;
using ValdaLor.Code;
using ValdaLor.Classes;
using System.Xml.Serialization;

namespace EasyGameClub
{
    /// <summary>
    /// One ledger row: its Creditor and Debtor amounts, Remain as the running balance after this
    /// row, and State naming which side that balance is on.
    /// </summary>
    public class MoeenHesab:IEntity
    {
        #region -->> Properties

        public int ID { get; set; }
        public string Name { get; set; }
        public DateTime Date { get; set; }
        public string DocNo { get; set; }
        public string Desc { get; set; }
        public string ExtraDesc { get; set; }
        public double Creditor { get; set; }
        public double Debtor { get; set; }
        public string State { get; set; }
        public Double Remain{ get; set; }
        #endregion

        #region -->> Constructors
        public MoeenHesab() { }		
        public MoeenHesab(int id, string name)
        {
            ID = id;
            Name = name;
        }
        #endregion

        #region -->> Methods

        #region GetList
        /// <summary>
        /// preDebt must not be null, because its Remain seeds the running total even when id is
        /// null. When id is given, its State is overwritten. The from and to bounds limit the
        /// listed rows, and from also separates the opening balance from the listed rows.
        /// </summary>
        public static List<MoeenHesab> GetList(int? id, bool computepreDebt, ref MoeenHesab preDebt, DateTime? from, DateTime? to)
        {
            List<MoeenHesab> output = new List<MoeenHesab>();
            string preSelect = "";
            string postSelect = "";
            switch (ValdaLor.Code.Spec.Software)
            {
                case ValdaLor.Classes.Constants.Softwares.Club:
                case ValdaLor.Classes.Constants.Softwares.Academy:
                case ValdaLor.Classes.Constants.Softwares.Fitness:
                    preSelect = preSelect_General;
                    postSelect = postselect_Club;
                    break;
                case ValdaLor.Classes.Constants.Softwares.GameClub:
                    preSelect = preSelect_iClub;
                    postSelect = postselect_iClub;
                    break;
                case ValdaLor.Classes.Constants.Softwares.Charge:
                case ValdaLor.Classes.Constants.Softwares.Apartment:
                case ValdaLor.Classes.Constants.Softwares.Building:
                    preSelect = preSelect_Charge;
                    postSelect = postselect_Charge;
                    break;
                case ValdaLor.Classes.Constants.Softwares.Queue:
                    break;
                case ValdaLor.Classes.Constants.Softwares.Factor:
                    break;
                case ValdaLor.Classes.Constants.Softwares.AS:
                    break;
                default:
                    break;
            }
            // The empty DocType and DocTable columns are appended to whichever head the switch
            // chose.
            preSelect = String.Format(preSelect_typeDefinition,preSelect);
            Utils.OpenConnection();
            OleDbCommand cmd;
            if (id.HasValue)
            {
                // Balance is the default state, kept when computepreDebt is false or the opening
                // amount is exactly zero.
                preDebt.State = Applicant_Ghabz.El_CreditorDebtor.Balance.ToString();
                if (computepreDebt)                
                {
                    // The opening amount starts from the Remain stored on the account's
                    // Rec_Hesabdari row, with the id concatenated into the SQL text.
                    preDebt.Remain = (Double)Utils.DLookUp("Select Remain from Rec_Hesabdari where moeenid=" + id);
                    if (from != null)
                    {
                        // This account's rows dated before from are summed and added, so the
                        // opening amount covers everything earlier than the listed range, and
                        // isnull turns an empty sum into 0. The date clause takes the place of
                        // postselect_Filter, and the whole listing query is wrapped as a subquery.
                        cmd = new OleDbCommand("Select isnull(sum(Remain),0) from (" + preSelect + String.Format(postselect_MoeenList, postSelect, String.Format(preSelect_DateFilter, id.Value)) + ")", Utils.conn);
                        cmd.Parameters.AddWithValue("@ArrangeDate", from.Value.Date);
                        preDebt.Remain += (Double)cmd.ExecuteScalar();
                    }
                    // Example: an opening amount of 120 is marked Debtor, -40 is marked Creditor,
                    // and 0 stays Balance.
                    if (preDebt.Remain > 0)
                        preDebt.State = Applicant_Ghabz.El_CreditorDebtor.Debtor.ToString();
                    else if (preDebt.Remain < 0)
                        preDebt.State = Applicant_Ghabz.El_CreditorDebtor.Creditor.ToString();
                }
             }
            // Builds the listing query from the head, the tail, the grouping and the ordering; the
            // Moeen.ID condition follows the always-true filter only when an id is given, and
            // Date_ with the from and to bounds is passed to Utils.GetDateCmd.
            cmd = Utils.GetDateCmd(preSelect + String.Format(postselect_MoeenList, postSelect, postselect_Filter + (id.HasValue?(" and Moeen.ID=" + id.Value):"")), "Date_", from, to);
            OleDbDataReader reader = cmd.ExecuteReader();
            // When the opening amount was not computed here, the running total starts from
            // whatever the caller left in preDebt.Remain.
            Double runningTotal = preDebt.Remain;
            MoeenHesab entry;
            while (reader.Read())
            {
                entry = new MoeenHesab() { ID = (int)reader["ID"], Name = reader["Name"].ToString(), Date = (DateTime)reader["Date"], DocNo = reader["DocNo"].ToString(), Desc = reader["Desc"].ToString(), ExtraDesc = reader["ExtraDesc"].ToString(), Creditor = (Double)reader["Creditor"], Debtor = (Double)reader["Debtor"], State = Applicant_Ghabz.El_CreditorDebtor.Balance.ToString() };
                // Each row adds Creditor minus Debtor, in the query's date order. Example:
                // starting at 100, a row with Creditor 30 and Debtor 50 gives 80, marked Debtor; a
                // later row with Debtor 90 gives -10, marked Creditor.
                runningTotal += (Double)reader["Creditor"] - (Double)reader["Debtor"];
                entry .Remain = runningTotal;
                if (runningTotal > 0) entry.State = Applicant_Ghabz.El_CreditorDebtor.Debtor.ToString();
                else if (runningTotal < 0) entry.State = Applicant_Ghabz.El_CreditorDebtor.Creditor.ToString();
                output.Add(entry);
            }
            reader.Close();
            // The shared connection is closed after the reader, so the next caller must reopen it
            // through Utils.OpenConnection.
            Utils.conn.Close();
            return output;
        }
        #endregion

        #region sorting

        /// <summary>
        /// Sort choices over the listed columns; Name and Remain have no entry.
        /// </summary>
        public static ValdaLor.Code.SortItem[] SortItems = new ValdaLor.Code.SortItem[]{
            new ValdaLor.Code.SortItem("ID","ID",true),
            new ValdaLor.Code.SortItem("Date",@"Date",true),
            new ValdaLor.Code.SortItem("DocNo", "DocNo",true),
            new ValdaLor.Code.SortItem("Desc", "Desc",true),
            new ValdaLor.Code.SortItem("ExtraDesc", "ExtraDesc",true),
            new ValdaLor.Code.SortItem("Creditor", "Creditor",true),
            new ValdaLor.Code.SortItem("Debtor", "Debtor",true),
            new ValdaLor.Code.SortItem("State", "State",true)
        };

        #endregion sorting

        #endregion -->> Methods

        #region -->> Properties

        /// <summary>
        /// {0} is the FROM/WHERE tail and {1} holds extra conditions appended to its WHERE.
        /// Ordering by date and then ID fixes the sequence that the running total follows.
        /// </summary>
        static string postselect_MoeenList = @" {0}{1} group by ODb.ID,Moeen.Name,ODb.[Date],ODb.ID,ODb.DocNo,ODb.Desc order by ODb.[Date],ODb.ID,ODb.DocNo,ODb.Desc";
        static string preSelect_typeDefinition = @"{0},"""" as DocType,"""" as DocTable ";
        static string preSelect_DateFilter = @" and Moeen.ID={0} and Date_<@ArrangeDate";
        /// <summary>
        /// An always-true condition that gives the optional Moeen.ID clause an and-chained place to
        /// attach.
        /// </summary>
        static string postselect_Filter = @" and 1=1";
        #region -->> Club
        /// <summary>
        /// Tail for Club, Academy and Fitness: only confirmed rows of type 'T' accounts. The inner
        /// join to Service_NerkhNameh keeps only rows whose PriceID matches, while the remaining
        /// tables are outer-joined.
        /// </summary>
        static string postselect_Club = @" FROM (((Service_Ghabz RIGHT JOIN (((class_Moeen AS Moeen INNER JOIN 
                                rec_Hesabdari AS ODb ON Moeen.ID = ODb.MoeenID) LEFT JOIN Service_ChargeGhabz AS ODbCh ON ODb.ID = ODbCh.HesabdariId) INNER JOIN Service_NerkhNameh AS Price ON ODb.PriceID = Price.RecordID) 
                                ON Service_Ghabz.ID = ODbCh.ChargeGhabzID) LEFT JOIN Service_KharidForushGhabz ON ODbCh.ID = Service_KharidForushGhabz.ChargeGhabzId) LEFT JOIN Service_Jarimeh ON ODb.ID = Service_Jarimeh.HesabdariId) LEFT JOIN class_Banks AS Banks ON ODb.CashID=Banks.ID  
                                WHERE  Moeen.Type='T' AND ODb.IsConfirmed=1";
        /// <summary>
        /// Head for Club, Academy and Fitness: amounts are summed per group with nulls counted as
        /// 0, and Remain is credits minus debits.
        /// </summary>
        static string preSelect_General = @" Select ODb.ID,Moeen.Name,ODb.Date,ODb.DocNo,ODb.Desc,min(0) ExtraDesc,sum(ODb.Creditor)-sum(ODb.Debtor) as Remain,min('') State,SUM(isnull(ODb.Creditor,0)) AS Creditor,SUM(isnull(ODb.Debtor,0)) AS Debtor";
        /// <summary>
        /// Tail for GameClub: confirmed rows of type 'T' accounts, with no further tables joined.
        /// </summary>
        static string postselect_iClub = @" FROM class_Moeen AS Moeen INNER JOIN rec_Hesabdari AS ODb ON Moeen.ID = ODb.MoeenID WHERE  Moeen.Type='T'  AND ODb.IsConfirmed=1";
        static string preSelect_iClub = @" Select ODb.ID,Moeen.Name,ODb.Date,ODb.DocNo,ODb.Desc,'' as ExtraDesc,ODb.Creditor-ODb.Debt as Remain,'' State,SUM(isnull(ODb.Creditor,0)) AS Creditor,SUM(isnull(ODb.Debt,0)) AS Debtor";
        static string postselect_Charge = @",Bank.Name from rec_Hesabdari as ODb INNER JOIN Class_Moeen as Moeen ON ODb.Mein=Moeen.ID 
                         left join Class_Banks as Bank ON ODb.BankMoeen=Bank.ID WHERE Moeen.Type='T' ";
        /// <summary>
        /// Head for Charge, Apartment and Building: Name comes from the row's own Desc column, and
        /// Desc comes from Comment.
        /// </summary>
        static string preSelect_Charge = @", ODb.ID,ODb.[Desc] Name,ODb.[Date],ODb.DocNo,ODb.Comment [Desc],ODb.UserName ExtraDesc,ODb.TotalCall-ODb.TotalWage Remain,'' [State],ODb.Creditor,ODb.Debtor ";
        #endregion
        #endregion -->> Properties
    }
}
