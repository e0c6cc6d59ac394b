using System;
using System.Collections.Generic;
using System.Linq;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub
{
    /// <summary>
    /// The person list's Excel import and its member-registration message.
    /// </summary>
    public partial class Person
    {
        /// <summary>
        /// Imports people of the list's person type from a workbook; a row whose code is already
        /// a person's is updated when the wizard's update box is checked, otherwise left as it is.
        /// </summary>
        public static void ImportExcel(string type)
        {
            new ExcelImportWizardForm(new ExcelData(new string[,] {
                        { "کد", "نام", "نام خانوادگی", "جنسیت", "تلفن همراه", "تلفن", "آدرس", "تاریخ تولد", "مانده قبلی", "توضیحات" },
                        { "0100", "علی", "محمدی", SexTypes.Male, "09120000000", "", "", "1370/01/01", "0", "" } },
                        (rows, update) => ImportRows(rows, update, type))
            {
                Fields =
                {
                    new ExcelField("کد"),
                    new ExcelField("نام", false),
                    new ExcelField("نام خانوادگی"),
                    new ExcelField("جنسیت", true, "", new[] { SexTypes.Male, SexTypes.Female }),
                    new ExcelField("تلفن همراه"),
                    new ExcelField("تلفن"),
                    new ExcelField("آدرس"),
                    new ExcelField("تاریخ تولد", true, "", null, ExcelDataType.Date, DBNull.Value),
                    new ExcelField("مانده قبلی", true, "", null, ExcelDataType.Double, 0d),
                    new ExcelField("توضیحات")
                }
            }).ShowDialog();
        }

        /// <summary>
        /// Saves the valid rows read by the wizard (see ImportExcel) as people of the given type.
        /// </summary>
        public static bool ImportRows(List<ExcelRow> rows, bool update, string type)
        {
            var people = GetList();
            foreach (var row in rows.Where(r => r.IsValid))
            {
                try
                {
                    var values = row.Values;
                    var code = values[0].ToString();
                    var old = code == "" ? null : people.Find(p => p.Code == code);
                    if (old != null && !update)
                    {
                        row.AddResult = AddDBResult.Ignored;
                        continue;
                    }
                    var person = new Person(old == null ? 0 : old.ID, code, (values[1] + " " + values[2]).Trim(), values[1].ToString(), values[2].ToString(), values[4].ToString())
                    {
                        Sex = values[3].ToString(), Tel = values[5].ToString(), Address = values[6].ToString(),
                        Birthday = values[7] as DateTime?, PreDebt = (double)values[8], Desc = values[9].ToString(),
                        GroupInfo = old == null ? null : old.GroupInfo, PersonType = old == null ? type : old.PersonType
                    };
                    if (old == null)
                    {
                        person.ID = Insert(person);
                        people.Add(person);
                        row.AddResult = AddDBResult.Insert;
                    }
                    else
                    {
                        Update(person);
                        row.AddResult = AddDBResult.Update;
                    }
                }
                catch (Exception ex)
                {
                    row.AddResult = AddDBResult.Fail;
                    row.Desc = ex.Message;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends the member-registration message (SMS section 3; sections 1 and 2 are the payment
        /// and receipt messages) to the person: [SEX], [FNAM], [LNAM] and [CODE] in its pattern
        /// are filled. When auto is set, it goes only if the section sends by itself.
        /// </summary>
        public static bool SendMemberRegisterSMS(int id, bool auto)
        {
            var person = Get(id);
            var section = Array.Find(Spec.SMSSectionList, s => s.ID == 3);
            if (person == null || section == null)
                return false;
            var text = SMS.Fill(section.Text, new[] { "SEX", "FNAM", "LNAM", "CODE" },
                new object[] { GetSexTitle(person.Sex), person.FirstName, person.LastName, person.Code });
            if (!auto)
                return SMS.SendSectionSMS(3, person.Mobile, text);
            string message;
            return SMS.SendAutoSectionSMS(3, person.Mobile, text, out message);
        }
    }
}
