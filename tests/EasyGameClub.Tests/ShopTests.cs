/*
 * Tests the product and service add forms and list forms by reaching their private controls
 * through reflection and clicking them. The constructor gives each test a fresh database, user 1
 * as the current user, and an extra unit. F finds a private field by name anywhere in a form's
 * class chain, and Click presses it whether it is a Button or a ToolStripButton. ClickOn selects a
 * list row by ID and clicks a button, while a timer answers each modal message box and keeps its
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EasyGameClub.Management;
using EasyGameClub.Shop;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Xunit;

namespace EasyGameClub.Tests
{
    public class ShopTests
    {
        public ShopTests()
        {
            TestDb.Fresh();
            User.CurrentUser = User.Get(1);
            // The product tests expect this unit at combo index 0 and the existing unit at index
            // 1.
            Unit.Insert(new Unit(0, "بسته"));
        }

        private static T F<T>(object form, string name)
        {
            // GetField with NonPublic does not return private fields declared on a base class, so
            // each type up the chain is searched in turn.
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new ArgumentException(name);
        }

        private static void Click(object form, string button)
        {
            object b = F<object>(form, button);
            // Any other control type makes the cast throw.
            if (b is Button) ((Button)b).PerformClick(); else ((ToolStripButton)b).PerformClick();
        }

        /// <summary>
        /// A null text or a negative unit leaves that field as it is, so the same helper saves both
        /// new and edited products. The form is returned so callers can check that it stayed open.
        /// </summary>
        private static Form SaveProduct(Form f, string name, string serial, string price, int unit)
        {
            f.Show();
            if (name != null) F<TextBox>(f, "mtbName").Text = name;
            if (serial != null) F<TextBox>(f, "mtbSerial").Text = serial;
            if (price != null) F<NumericTextBox>(f, "nCost").Text = price;
            if (unit >= 0) F<ComboBox>(f, "cbUnit").SelectedIndex = unit;
            Click(f, "btnOK");
            return f;
        }

        private static Form SaveService(Form f, string name, string price)
        {
            f.Show();
            if (name != null) F<TextBox>(f, "txtName").Text = name;
            if (price != null) F<NumericTextBox>(f, "txtPrice").Text = price;
            Click(f, "btnSave");
            return f;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
                foreach (Control inner in All(c).Prepend(c)) yield return inner;
        }

        /// <summary>
        /// The IDs of the list's objects, in the list's order.
        /// </summary>
        private static IEnumerable<int> Rows(ListForm list) => F<ObjectListView>(list, "listView1").Objects.Cast<IEntity>().Select(o => o.ID);

        /// <summary>Selects the row of the given ID and clicks the button; each message box is answered Yes (or OK) and its text kept.</summary>
        private static List<string> ClickOn(ListForm list, int id, string button)
        {
            var lv = F<ObjectListView>(list, "listView1");
            // Clearing first ensures only the target row is selected.
            lv.SelectedIndices.Clear();
            // The object's position in Objects is used as the index of its visible item.
            lv.Items[lv.Objects.Cast<object>().ToList().FindIndex(o => ((IEntity)o).ID == id)].Selected = true;
            var messages = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<MessageBoxFa>().LastOrDefault(f => f.Modal && f.Visible);
                    if (box == null) return;
                    // Stopped while handling, so a box opened by this click does not re-enter the
                    // handler. It is started again once the click returns.
                    timer.Stop();
                    messages.Add(string.Join(" ", All(box).OfType<Label>().Select(l => l.Text)));
                    Button[] buttons = All(box).OfType<Button>().ToArray();
                    (buttons.FirstOrDefault(b => b.Text == "بله") ?? buttons[0]).PerformClick();
                    timer.Start();
                };
                timer.Start();
                Click(list, button);
            }
            return messages;
        }

        [Fact]
        public void ProductAddForm_AddsEditsAndCopies_RefusesADuplicateName()
        {
            SaveProduct(new ProductAddForm(0), "چای", "P1", "15000", 1);
            SaveProduct(new ProductAddForm(0), "قهوه", "P2", "40000", 0);
            // A repeated name is refused, so the form stays open.
            Form dup = SaveProduct(new ProductAddForm(0), "چای", "P3", "1", 0);
            Assert.True(dup.Visible);
            dup.Close();

            int tea = Product.GetList().Single(p => p.Name == "چای").ID;
            var edit = new ProductAddForm(tea);
            edit.Show();
            Assert.Equal("15000", F<NumericTextBox>(edit, "nCost").Text);
            Assert.Equal("عدد", F<ComboBox>(edit, "cbUnit").Text);
            // Only the price changes; the name, serial and unit stay.
            SaveProduct(edit, null, null, "18000", -1);
            // The constructor that takes a product starts a new product from it, so it keeps the
            // copied price and unit under a new name.
            SaveProduct(new ProductAddForm(Product.Get(tea)), "چای سبز", "P4", null, -1);

            var list = Product.GetList().OrderBy(p => p.ID).ToList();
            Assert.Equal(new[] { "چای", "قهوه", "چای سبز" }, list.Select(p => p.Name));
            Assert.Equal(new[] { 18000d, 40000d, 18000d }, list.Select(p => p.Price));
            Assert.Equal(new[] { "عدد", "بسته", "عدد" }, list.Select(p => p.UnitInfo.Name));
        }

        [Fact]
        public void ServiceGameAddForm_AddsEditsAndCopies_RefusesADuplicateName()
        {
            SaveService(new ServiceGameAddForm(0), "شارژ دسته", "20000");
            SaveService(new ServiceGameAddForm(0), "اینترنت", "10000");
            Form dup = SaveService(new ServiceGameAddForm(0), "اینترنت", "5");
            Assert.True(dup.Visible);
            dup.Close();

            var edit = new ServiceGameAddForm(1);
            edit.Show();
            Assert.Equal("شارژ دسته", F<TextBox>(edit, "txtName").Text);
            SaveService(edit, null, "25000");
            SaveService(new ServiceGameAddForm(ServiceGame.Get(2)), "اینترنت ویژه", null);

            // Passing null lists services whatever their status.
            var list = ServiceGame.GetList((bool?)null).OrderBy(s => s.ID).ToList();
            Assert.Equal(new[] { "شارژ دسته", "اینترنت", "اینترنت ویژه" }, list.Select(s => s.Name));
            Assert.Equal(new[] { 25000d, 10000d, 10000d }, list.Select(s => s.Price));
        }

        [Fact]
        public void ProductList_RefusesToDeleteAProductOnABill_DeletesAnother_TogglesStatus()
        {
            SaveProduct(new ProductAddForm(0), "چای", "", "15000", 0);
            SaveProduct(new ProductAddForm(0), "قهوه", "", "40000", 0);
            Utils.OpenConnection();
            // A bill line referring to product 1, written straight to the table.
            Data.DataAccess.ExecuteNonQuery("INSERT INTO FactorProducts (FTP_FCT_ID, FTP_PDT_ID, FTP_CNT, FTP_UNT_PRC) VALUES (1, 1, 2, 15000)");
            Data.DataAccess.Connection.Close();
            using (var list = new ProductListForm())
            {
                list.Show();
                // Importing needs no selected row.
                Assert.True(F<ToolStripButton>(list, "btnExcel").Enabled);
                // Two messages: the delete confirmation, then the refusal, because product 1 is on
                // a bill.
                Assert.Equal(2, ClickOn(list, 1, "btnDelete").Count);
                // The free product gives only the confirmation and is deleted.
                Assert.Single(ClickOn(list, 2, "btnDelete"));
                Assert.NotNull(Product.Get(1));
                Assert.Null(Product.Get(2));
                // The list is refreshed after the delete.
                Assert.Equal(new[] { 1 }, Rows(list));

                // Each click flips the status, so two clicks restore it.
                ClickOn(list, 1, "btnStatus");
                Assert.False(Product.Get(1).Status);
                ClickOn(list, 1, "btnStatus");
                Assert.True(Product.Get(1).Status);
            }
        }

        [Fact]
        public void ServiceGameList_RefusesToDeleteAServiceOnABill_DeletesAnother_TogglesStatus()
        {
            SaveService(new ServiceGameAddForm(0), "شارژ دسته", "20000");
            SaveService(new ServiceGameAddForm(0), "اینترنت", "10000");
            // The bill's one line (ID 1) is of the second service.
            int bill = Factor.InsertTemp(new Factor(0, "7") { Type = ExtLanguage.Factor, Date = DateTime.Today });
            using (var lines = new FactorServiceAddForm(0, bill))
            {
                lines.Show();
                // Index 1 is the second service, the one that cannot be deleted below.
                F<ComboBox>(lines, "ComboService").SelectedIndex = 1;
                F<TextBox>(lines, "TextCount").Text = "1";
                Click(lines, "ButtonAdd");
                Click(lines, "ButtonSave");
            }
            using (var list = new ServiceGameListForm())
            {
                list.Show();
                // Importing needs no selected row.
                Assert.True(F<ToolStripButton>(list, "btnExcel").Enabled);
                Assert.Equal(2, ClickOn(list, 2, "btnDelete").Count);
                Assert.Single(ClickOn(list, 1, "btnDelete"));
                Assert.Equal(new[] { 2 }, Rows(list));

                ClickOn(list, 2, "btnChangeState");
                Assert.False(ServiceGame.Get(2).Status);
                ClickOn(list, 2, "btnChangeState");
                Assert.True(ServiceGame.Get(2).Status);
            }
        }
    }
}
