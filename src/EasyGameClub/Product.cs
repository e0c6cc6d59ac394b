using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Forms;
using Helper = ValdaLor.Code.Utils;
using Payment = ValdaLor.Code.Utils;

namespace EasyGameClub
{
    /// <summary>
    /// محصول
    /// </summary>
    public class Product : IEntity
    {
        #region Properties

        /// <summary>
        /// کد
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// نام
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// واحد
        /// </summary>
        public Unit UnitInfo { get; set; }

        /// <summary>
        /// سریال
        /// </summary>
        public string Serial { get; set; }

        /// <summary>
        /// قیمت
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// توضیحات
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// وضعیت
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// زمان ثبت
        /// </summary>
        public DateTime RegTime { get; set; }

        /// <summary>
        /// زمان ویرایش
        /// </summary>
        public DateTime EditTime { get; set; }

        /// <summary>
        /// کاربر
        /// </summary>
        public User UserInfo { get; set; }

        public bool Deleted { get; set; }

        #endregion Properties

        #region Constructor

        public Product()
        {

        }

        public Product(int id, string name)
        {
            ID = id;
            Name = name;
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// نمایش رشته محصول
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// دریافت لیست محصولات
        /// </summary>
        public static List<Product> GetList()
        {
            return GetList(new SearchFilter { Status = true });
        }

        /// <summary>
        /// دریافت لیست محصولات
        /// </summary>
        /// <param name="status"> وضعیت برای جستجو</param>
        public static List<Product> GetList(bool? status)
        {
            return GetList(new SearchFilter { Status = status });
        }

        /// <summary>
        /// دریافت لیست محصولات
        /// </summary>
        /// <param name="sf">پارامترهای جستجو</param>
        public static List<Product> GetList(SearchFilter sf)
        {
            List<Product> list = new List<Product>();
            Utils.OpenConnection();
            // The status filter and the ORDER BY clause are built as text. Deleted rows are left
            // out; a null Status adds no status condition. When Status has a value, true or
            // false is written into the SQL as-is.
            OleDbDataReader dr = new OleDbCommand(
                "Select * From Products Where Deleted = False" +
                (!sf.Status.HasValue ? "" : String.Format(" And Status = {0}", sf.Status)) +
                " Order By " + Helper.ConvertSortItems(SortItems, sf.Sorts, true),
                Utils.Connection).ExecuteReader();

            while (dr.Read())
            {
                list.Add(Extract(dr));
            }
            dr.Close();
            Utils.Connection.Close();
            return list;
        }

        /// <summary>
        /// دریافت محصول
        /// </summary>
        /// <param name="id">کد محصول</param>
        public static Product Get(int id)
        {
            Product item = null;
            Utils.OpenConnection();
            // Deleted rows are excluded here, so this returns null both for an unknown id and for
            // a soft-deleted one.
            OleDbDataReader dr = new OleDbCommand(
                    String.Format("Select * From Products Where Deleted = {0} And Id = {1}",
                    (false).ToString(), id),
                Utils.Connection).ExecuteReader();

            if (dr.Read()) item = Extract(dr);
            dr.Close();
            Utils.Connection.Close();
            return item;
        }

        /// <summary>
        /// دریافت آخرین محصول
        /// </summary>
        public static Product GetLast()
        {
            Product item = null;
            Utils.OpenConnection();
            // Deleted and inactive rows are not filtered, so this returns the row with the highest
            // id whatever its state.
            OleDbDataReader dr = new OleDbCommand("Select Top 1 * From Products Order By Id Desc",
                Utils.Connection).ExecuteReader();

            if (dr.Read()) item = Extract(dr);
            dr.Close();
            Utils.Connection.Close();
            return item;

        }

        /// <summary>
        /// تغییر وضعیت
        /// </summary>
        /// <param name="id">کد محصول</param>
        public static void ChangeStatus(int id)
        {
            Utils.OpenConnection();
            // Toggles the value in the database, so calling this twice brings the product back to
            // its first state.
            Utils.DoCommand(String.Format("Update Products Set Status = Not Status Where Id = {0}", id));
            Utils.Connection.Close();
        }

        /// <summary>
        /// درج یک محصول
        /// </summary>
        /// <param name="item">محصول</param>
        public static int Insert(Product item)
        {
            return Utils.InsertItem(Fill(item, false), "Products");
        }

        /// <summary>
        /// درج یک محصول به صورت بخشی
        /// </summary>
        /// <param name="item">محصول</param>
        public static void InsertPartial(Product item)
        {
            Utils.InsertItemPartial(Fill(item, false), "Products");
        }

        /// <summary>
        /// ویرایش یک محصول
        /// </summary>
        /// <param name="item">محصول</param>
        public static int Update(Product item)
        {
            return Utils.UpdateItem(Fill(item, true), "Products");
        }

        /// <summary>
        /// ویرایش یک محصول به صورت بخشی
        /// </summary>
        /// <param name="item">محصول</param>
        public static void UpdatePartial(Product item)
        {
            Utils.UpdateItemPartial(Fill(item, true), "Products");
        }

        /// <summary>
        /// حذف
        /// </summary>
        /// <param name="id">کد محصول</param>
        public static void Delete(int id)
        {
            Delete(id, false);
        }

        /// <summary>
        /// حذف
        /// </summary>
        /// <param name="id">کد محصول</param>
        /// <param name="check">بررسی شود</param>
        public static ProductDeleteState Delete(int id, bool check)
        {
            Utils.OpenConnection();
            ProductDeleteState state = ProductDeleteState.OK;
            // With check false the product is marked deleted even if invoice lines still point at
            // it. Only the overload with check true consults CanDelete.
            if (check)
            {
                state = CanDelete(id);
            }
            // CanDelete returns a sum of flags, so any state other than OK (zero) blocks the
            // update.
            if (state == ProductDeleteState.OK)
            {
                // Soft delete: the row stays, but Constants.DeletedStr plus the id is appended to
                // its name, so a new product can reuse the old name without clashing in
                // CheckDuplicate. Each deleted row gets a distinct suffix because the id differs.
                // Calling this twice on the same id appends the suffix again.
                Utils.DoCommand(String.Format("Update Products Set Deleted = {0}, Name = Name + '{1}' + Cast(Id as Nvarchar) Where Id = {2}", true, Constants.DeletedStr, id));
            }
            Utils.Connection.Close();
            return state;
        }

        /// <summary>
        /// بررسی تکراری بودن یک آیتم با یک نام خاص
        /// </summary>
        /// <param name="id">کد محصول</param>
        /// <param name="name">نام</param>
        public static bool CheckDuplicate(int id, string name)
        {
            return Utils.CheckDuplicate(
                "Products",
                "Name", name.Trim(),
                "Id", id);
        }

        /// <summary>
        /// بررسی تکراری بودن یک آیتم با یک سریال خاص
        /// </summary>
        /// <param name="id">کد محصول</param>
        /// <param name="serial">سریال</param>
        public static bool CheckDuplicateSerial(int id, string serial)
        {
            return Utils.CheckDuplicate(
                "Products",
                "Serial", serial.Trim(),
                "Id", id);
        }

        #endregion Methods

        #region Protected Methods

        /// <summary>
        /// پر کردن یک محصول از پایگاه داده
        /// </summary>
        /// <param name="dr">دیتاریدر پایگاه داده</param>
        private static Product Extract(OleDbDataReader dr)
        {
            // The reader must contain a UnitName column in addition to the Products columns; the
            // user name is left empty and only the id is kept.
            Product item = new Product(
                    (int)dr["Id"],
                    dr["Name"].ToString())
            {
                UnitInfo = new Unit((int)dr["UnitId"], dr["UnitName"].ToString()),
                Serial = dr["Serial"].ToString(),
                Price = (double)dr["Price"],
                Desc = dr["Desc"].ToString(),
                Status = (bool)dr["Status"],
                Deleted = (bool)dr["Deleted"],
                RegTime = (DateTime)dr["regtime"],
                EditTime = (DateTime)dr["edittime"],
                UserInfo = new User((int)dr["UserId"], "")
            };
            return item;
        }

        /// <summary>
        /// پرکردن یک کوئری به وسیله یک محصول
        /// </summary>
        /// <param name="item">محصول</param>
        private static List<DBQueryField> Fill(Product item, bool update)
        {
            List<DBQueryField> fields = new List<DBQueryField>();
            // Id is always sent. The update flag is passed on to Utils but is not used in this
            // method.
            fields.Add(new DBQueryField("Id", item.ID, DBDataType.Integer));
            // Name must not be null, or Trim throws; Serial and Desc are sent untrimmed.
            fields.Add(new DBQueryField("Name", item.Name.Trim(), DBDataType.String));
            fields.Add(new DBQueryField("UNITID", item.UnitInfo.ID, DBDataType.Integer));
            fields.Add(new DBQueryField("Serial", item.Serial, DBDataType.String));
            fields.Add(new DBQueryField("Price", item.Price, DBDataType.Double));
            fields.Add(new DBQueryField("[Desc]", item.Desc, DBDataType.String));
            // RegTime, Status and Deleted are never written from here, so an edit cannot change
            // them and they keep whatever the database holds.
            fields.Add(new DBQueryField("EditTime", DateTime.Now, DBDataType.Now));
            fields.Add(new DBQueryField("UserId", User.CurrentUser.ID, DBDataType.Integer));
            return fields;
        }

        #endregion Protected Methods

        #region IEntity Members

        /// <summary>
        /// بررسی اینکه آیتمی که با کد آن داده شده است قابل حذف می باشد یا تشد
        /// </summary>
        /// <param name="id">کد آیتم محصول</param>
        public static ProductDeleteState CanDelete(int id)
        {
            // Whatever IsNotAuthenticatedPayment returns is handed back to ReleaseLock after the
            // invoice check, so the two calls stay paired around HasFactor.
            bool opened = Payment.IsNotAuthenticatedPayment();
            int state = 0;
            // Each blocking reason adds its own flag value; only the invoice reason is checked
            // here, so the result is either OK or Factor.
            if (HasFactor(id))
                state += (int)ProductDeleteState.Factor;
            Payment.ReleaseLock(opened);
            return (ProductDeleteState)state;
        }

        /// <summary>
        /// بررسی فاکتور
        /// </summary>
        /// <param name="id">کد محصول</param>
        public static bool HasFactor(int id)
        {
            // The product id goes into the {1} placeholder with the table name as {0}, and only
            // the existence of one matching invoice line matters.
            return Utils.Any("Select Top 1 *  From FactorDetails Where FactorDetails.ProductId = {1}", "FactorDetails", id);
        }

        /// <summary>
        /// وارد کردن اکسل
        /// </summary>
        public static void ImportExcel()
        {
            new ExcelImportWizardForm(new ExcelData(new string[,] { 
                        { "نام", "سریال", "قیمت", "واحد شمارش", "توضیحات" }, 
                        { "دفترچه یادداشت", "156345360490", "46789", "عدد", "" } },
                        delegate (List<ExcelRow> rows, bool update)
                        {
                            // Active and inactive products are loaded, so a row whose name matches
                            // an inactive product is matched, not inserted again.
                            List<Product> products = Product.GetList((bool?)null);
                            List<Unit> units = Unit.GetList();
                            foreach (ExcelRow row in rows.Where(t => t.IsValid))
                            {
                                try
                                {
                                    // The match on name is exact and case-sensitive after
                                    // trimming, but the product itself is built from the untrimmed
                                    // cell; Fill trims the name before it is written.
                                    string name = row.Values[0].ToString().Trim();
                                    string unitName = row.Values[3].ToString().Trim();
                                    int unitId;
                                    try
                                    {
                                        // Find returns null when no unit has this name, and
                                        // reading ID then throws, which is how a missing unit is
                                        // detected and created.
                                        unitId = units.Find(u => u.Name == unitName).ID;
                                    }
                                    catch
                                    {
                                        // The new unit is added to the local list as well, so
                                        // later rows with the same unit name reuse it instead of
                                        // inserting it again.
                                        unitId = Unit.Insert(new Unit(0, row.Values[3].ToString()));
                                        units.Add(new Unit(unitId, row.Values[3].ToString()));
                                    }

                                    int id;
                                    try
                                    {
                                        // As with units, a missing product makes Find return null
                                        // and the exception sets id to 0, which means insert.
                                        id = products.Find(p => p.Name == name).ID;
                                    }
                                    catch
                                    {
                                        id = 0;
                                    }

                                    Product product = new Product(0, row.Values[0].ToString())
                                    {
                                        Serial = row.Values[1].ToString(),
                                        Price = (double)row.Values[2],
                                        UnitInfo = new Unit(unitId, row.Values[3].ToString()),
                                        Desc = row.Values[4].ToString(),
                                    };

                                    // Existing names are updated only when update is set;
                                    // otherwise the row is reported as ignored and the database is
                                    // left unchanged.
                                    if (id == 0)
                                    {
                                        Product.Insert(product);
                                        row.AddResult = AddDBResult.Insert;
                                    }
                                    else if (update)
                                    {
                                        product.ID = id;
                                        Product.Update(product);
                                        row.AddResult = AddDBResult.Update;
                                    }
                                    else
                                    {
                                        row.AddResult = AddDBResult.Ignored;
                                    }
                                }
                                catch
                                {
                                    row.AddResult = AddDBResult.Fail;
                                    row.Desc = "نام تکراری";
                                }
                            }
                            // The reads and writes above open the shared connection through Utils,
                            // so it is closed once after all rows have been processed.
                            Utils.Connection.Close();
                            return true;
                        }) { Fields = 
                        {
                            new ExcelField("نام", false),
                            new ExcelField("سریال"),
                            new ExcelField("قیمت", false, "", null, ExcelDataType.Double),
                            new ExcelField("واحد شمارش"),
                            new ExcelField("توضیحات")
                        } }).ShowDialog();
        }

        #endregion

        /// <summary>
        /// The columns that sort the list (each named by its column, UnitName being the one that
        /// Extract reads), in the order of the product report's columns.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[]{ 
            new SortItem("ID", "Id", false),
            new SortItem("Name", "Name", false),
            new SortItem("UnitName", "UnitName", true),
            new SortItem("Serial", "Serial", true),
            new SortItem("Price", "Price", true),
            new SortItem("Desc", "Desc", true),
            new SortItem("Status", "Status", true)};
    }
}
