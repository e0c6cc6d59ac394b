using System;
using System.Collections.Generic;
using System.Linq;
using ValdaLor.Classes;
using System.Data.OleDb;
using ValdaLor.Code;

namespace EasyGameClub
{
    /// <summary>
    /// Groups finance movements by date for charting, then turns each point's date into a day,
    /// month, season or year label.
    /// </summary>
    public class FinanceChart
    {
        public static List<ChartData> GetList(DateTime? from, DateTime? to, int finType, int dateType,int? bankID,int? groupID, int? personID, int? typeID) {
            // finType picks the query: 0 counts rows, 1 lists single prices, 2 to 4 sum prices by
            // registration time, Date or f_Date.
            string[] queries = new string[] { "SELECT RegTime AS Date,count(*) AS Amount FROM v_Finance_all ", "SELECT RegTime AS Date,Price AS Amount FROM v_Finance_all ", "SELECT RegTime AS Date,sum(Price) AS Amount FROM v_Finance_all ", "SELECT Date AS Date,sum(Price) AS Amount FROM v_Finance_all ", "SELECT f_Date AS Date,sum(Price) AS Amount FROM v_Finance_all " };
            string[] dateFields = new string[] { "f_Date", "InsuranceDate", "SendDate", "Date" };
            // Changes the shared static SortItems, so the date field chosen by dateType stays in
            // effect for later callers too.
            SortItems[0].FaName = dateFields[dateType];
            List<ChartData> data = new List<ChartData>();
            Utils.OpenConnection();
            // Each filter starts with "and", so it follows the WHERE's first condition: the movements,
            // the rows that have a RegTime.
            string bankCmd = bankID != null ? "and v_Finance_all.TypeID=" + bankID + " and v_Finance_all.Type=N'بانک'" : "";
            string cmd;
            if (finType == 0 || finType == 1||finType== 4)
            {
                string conditions = bankCmd;
                conditions += groupID != null ? "and TypeID=" + groupID+" and [Type]='اشخاص'"  : "";
                conditions += personID != null ? "and FullName=N'" + personID+"'" : "";
                cmd = string.Format("{0} where RegTime IS NOT NULL {1}",queries[finType],conditions);
            }
            else {
                string conditions = bankCmd;
                // typeID builds an OperationType test from the query text in queries, not from a
                // type name.
                conditions += typeID != null ? "and v_Finance_all.OperationType=N'" + queries[finType] + "' and v_Finance_all.Name="+ typeID.ToString() + "" : "";
                cmd = string.Format("{0} where RegTime IS NOT NULL {1}",queries[finType],conditions);
            }
            // The chosen query's date column, which its rows are filtered on and its sums and counts
            // are grouped by.
            string date = new string[] { "RegTime", "RegTime", "RegTime", "Date", "f_Date" }[finType];
            OleDbDataReader reader = Utils.GetDateCmd(cmd + (finType == 1 ? "" : " group by " + date), date, from, to).ExecuteReader();
            while (reader.Read()) {
                data.Add(GetChartData(reader));
            }
            reader.Close();
            Utils.Connection.Close();
            // dateType is shifted by one for Chart.GetChartData, so day 0 becomes 1 and year 3
            // becomes 4.
            data = Chart.GetChartData(dateType + 1, data,  from,  to);
            for (int i = 0; i < data.Count; i++)
            {
                // A dateType outside 0 to 3 would already have failed above on the dateFields
                // lookup, so each point gets one of these labels.
                switch (dateType)
                {
                    case 0://روزانه
                        data[i].text = data[i].date.FormatDate();
                        break;
                    case 1://ماهانه
                        data[i].text = data[i].month.FormatMonth();
                        break;
                    case 2://فصلی
                        data[i].text = data[i].season.FormatSeason();
                        break;
                 
                    case 3://سالیانه
                        data[i].text = data[i].year.ToString();
                        break;
                }
                
            }
            return data;

        }
        private static ChartData GetChartData(OleDbDataReader reader)
        {
            // Month, season and year come from the Persian calendar of the same date, so points
            // can be grouped at any level.
            return new ChartData
            {
                date = (DateTime)reader["Date"],
                amount = Convert.ToDouble(reader["Amount"]),
                month = ((DateTime)reader["Date"]).PersianMonth(),
                season = ((DateTime)reader["Date"]).Season(),
                year = ((DateTime)reader["Date"]).PersianYear()
            };
        }
        public static SortItem[] SortItems = new SortItem[]{
                                              new SortItem("Date","f_Date",true),
                                              new SortItem("Amount","Amount",true)
                                          }; 
    }
}
