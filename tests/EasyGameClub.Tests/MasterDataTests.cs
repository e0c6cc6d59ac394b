/*
 * Drives the master-data forms (units, cost types, banks, person groups and persons, person codes,
 * game types and prices, income types, POS terminals and the profile) the way a user would, then
 * checks the results through the model classes. Each test starts from a fresh database with user 1
 * logged in. Private controls are reached by reflection through F and pressed with Click. Modal
 * dialogs that a click opens are handled by Run: its timer fires inside the dialog's own message
 * loop and hands each dialog to a filler such as Name, or answers a message box and keeps its
 * text. The last test writes a small xlsx file by hand and checks how the Excel import reads,
 * validates and converts its rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EasyGameClub.Financial;
using EasyGameClub.Framework;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Xunit;

namespace EasyGameClub.Tests
{
    public class MasterDataTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own fresh database and
        /// current user.
        /// </summary>
        public MasterDataTests()
        {
            TestDb.Fresh();
            User.CurrentUser = User.Get(1);
        }

        /// <summary>
        /// GetField with NonPublic does not return private fields declared on base classes, so the
        /// loop climbs the type chain until one declares the name; if none does, the field name is
        /// thrown as an ArgumentException, and a field of another type fails the cast.
        /// </summary>
        private static T F<T>(object form, string name)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new ArgumentException(name);
        }

        /// <summary>
        /// Only a Button or a ToolStripButton is expected; any other control fails the cast.
        /// </summary>
        private static void Click(object form, string button)
        {
            object b = F<object>(form, button);
            if (b is Button) ((Button)b).PerformClick(); else ((ToolStripButton)b).PerformClick();
        }

        /// <summary>
        /// Runs the action; each dialog it opens goes to fill (which saves or closes it), and each
        /// message box is answered Yes (or its first button) and its text kept.
        /// </summary>
        private static List<string> Run(Action action, Action<Form> fill = null)
        {
            // Each message box's label text is collected here and returned, so a test can assert
            // on refusals and confirmations.
            var messages = new List<string>();
            // ShowDialog runs its own message loop, so this timer keeps ticking while action is
            // blocked inside a dialog; that is how the dialog gets filled from the same thread.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // OpenForms keeps the order in which forms opened, so the last visible modal
                    // form is the dialog now on top.
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (form == null) return;
                    // Stopped while the dialog is handled: pressing save can open a message box
                    // that pumps messages, and a running timer would re-enter this handler.
                    timer.Stop();
                    if (form is MessageBoxFa)
                    {
                        // The labels are read depth-first through All and joined with spaces into
                        // one message.
                        messages.Add(string.Join(" ", All(form).OfType<Label>().Select(l => l.Text)));
                        // The button captioned Yes is pressed if there is one; otherwise the first
                        // button found, as with a plain OK box.
                        Button[] buttons = All(form).OfType<Button>().ToArray();
                        (buttons.FirstOrDefault(b => b.Text == "بله") ?? buttons[0]).PerformClick();
                    }
                    else
                    {
                        // A dialog the filler leaves open was refused by its own checks; closing
                        // it lets the blocked ShowDialog return so action can finish.
                        fill(form);
                        if (form.Visible) form.Close();
                    }
                    // Restarted so a dialog that opens next, such as a confirmation after a
                    // delete, is also handled.
                    timer.Start();
                };
                timer.Start();
                action();
            }
            return messages;
        }

        /// <summary>
        /// Yields every descendant depth-first, each parent before its children.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control inner in All(c)) yield return inner;
            }
        }

        /// <summary>
        /// Clearing the selection first leaves exactly one row selected, so edit and delete act on
        /// the intended row.
        /// </summary>
        private static void Select(ListForm list, int index)
        {
            ObjectListView lv = F<ObjectListView>(list, "listView1");
            lv.SelectedIndices.Clear();
            lv.Items[index].Selected = true;
        }

        /// <summary>
        /// Returns a filler that types the name and presses save, used both as Run's dialog handler
        /// and called directly on a shown form.
        /// </summary>
        private static Action<Form> Name(string name)
        {
            return f => { F<TextBox>(f, "txtName").Text = name; Click(f, "btnSave"); };
        }

        [Fact]
        public void UnitList_AddsEditsAndDeletes_TheFirstUnitAndUsedUnitsStay()
        {
            using (var list = new UnitListForm())
            {
                list.Show();
                // The third add repeats an existing name and is refused, so the list ends with the
                // two new units beside the unit already in the fresh database.
                Run(() => Click(list, "btnAdd"), Name("بسته"));
                Run(() => Click(list, "btnAdd"), Name("کارتن"));
                Run(() => Click(list, "btnAdd"), Name("بسته"));
                Assert.Equal(new[] { "بسته", "عدد", "کارتن" }, Unit.GetList().Select(u => u.Name));

                Select(list, 1);
                Run(() => Click(list, "btnEdit"), Name("دانه"));
                // Row 0 is edited to an empty name; the following assert shows that edit was
                // refused.
                Select(list, 0);
                Run(() => Click(list, "btnEdit"), Name(""));
                Assert.Equal(new[] { "بسته", "دانه", "کارتن" }, Unit.GetList().Select(u => u.Name));

                // A product is inserted through SQL so that it uses the unit with ID 3; the
                // connection is opened for this statement and closed again.
                Utils.OpenConnection();
                Data.DataAccess.ExecuteNonQuery("INSERT INTO Products (Id, Name, UnitId) VALUES (1, 'چای', 3)");
                Data.DataAccess.Connection.Close();
                // Rows are deleted from the last to the first so that removing one row does not
                // shift the indices still to be used.
                foreach (int row in new[] { 2, 1, 0 })
                {
                    Select(list, row);
                    Run(() => Click(list, "btnDelete"));
                }
                // The asserted list is what survives the three deletes.
                Assert.Equal(new[] { "دانه", "کارتن" }, Unit.GetList().Select(u => u.Name));
            }
        }

        [Fact]
        public void CostTypeAddForm_SavesAndEdits_RefusesEmptyAndDuplicateNames()
        {
            // ID 0 opens the dialog for a new cost type; a successful save sets DialogResult to
            // OK.
            var form = new CostTypeAddForm(0);
            form.Show();
            Name("اجاره")(form);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            int id = CostType.GetList((bool?)null).Single().ID;

            // An empty name and a repeat of the saved name must both be refused, which the test
            // sees as the form staying visible.
            foreach (string name in new[] { "", "اجاره" })
            {
                form = new CostTypeAddForm(0);
                form.Show();
                Name(name)(form);
                Assert.True(form.Visible);
                form.Close();
            }
            // A real ID loads the stored name into the text box, and saving then updates that same
            // record.
            form = new CostTypeAddForm(id);
            form.Show();
            Assert.Equal("اجاره", F<TextBox>(form, "txtName").Text);
            Name("اجاره سالن")(form);
            Assert.Equal("اجاره سالن", CostType.Get(id).Name);

            // A second type is added, and the first is given a Cost row so it is in use.
            CostType.Insert(new CostType(0, "برق"));
            Utils.OpenConnection();
            Data.DataAccess.ExecuteNonQuery("INSERT INTO Cost (ID, CostTypeID, Price) VALUES (1, " + id + ", 1000)");
            Data.DataAccess.Connection.Close();
            using (var list = new CostTypeListForm())
            {
                list.Show();
                List<string> messages = new List<string>();
                // Row 1 then row 0 keeps each index valid while deleting.
                foreach (int row in new[] { 1, 0 })
                {
                    Select(list, row);
                    messages.AddRange(Run(() => Click(list, "btnDelete")));
                }
                // Deleting the type in use produces a message naming it, and only that type
                // remains afterwards.
                Assert.Contains(messages, m => m.Contains("اجاره سالن"));
                Assert.Equal(new[] { "اجاره سالن" }, CostType.GetList((bool?)null).Select(c => c.Name));
            }
        }

        [Fact]
        public void BankAddForm_SavesAnAccount_AndSetDefaultLeavesOneDefault()
        {
            // -1 opens the dialog for a new account; the number and opening amount are filled
            // before Name saves.
            var form = new BankAddForm(-1);
            form.Show();
            F<TextBox>(form, "txtNo").Text = "123-45";
            F<NumericTextBox>(form, "txtFirstAmount").Text = "250000";
            Name("ملت")(form);
            // A second account with the same name is refused and left open.
            form = new BankAddForm(-1);
            form.Show();
            Name("ملت")(form);
            Assert.True(form.Visible);
            form.Close();

            Bank bank = Bank.GetList(new SearchFilter()).Single(b => b.Name == "ملت");
            Assert.Equal("123-45", bank.No);
            Assert.Equal(250000d, bank.FirstAmount);
            // After SetDefault the chosen account is the default and no other account in the list
            // is flagged as default.
            Bank.SetDefault(bank.ID);
            Assert.Equal(bank.ID, Bank.GetDefault().ID);
            Assert.Single(Bank.GetList(new SearchFilter()), b => b.Default == 1);
        }

        [Fact]
        public void GroupsAndPersons_APersonSavedInAGroupIsListedInIt()
        {
            using (var list = new PersonGroupListForm())
            {
                list.Show();
                // The second add repeats the name and is refused, so exactly one group by that
                // name exists.
                Run(() => Click(list, "btnAdd"), Name("اعضای ویژه"));
                Run(() => Click(list, "btnAdd"), Name("اعضای ویژه"));
            }
            PersonGroup vip = PersonGroup.GetList().Single(g => g.Name == "اعضای ویژه");

            var form = new PersonAddForm(0, "");
            form.Show();
            F<TextBox>(form, "txtCode").Text = "0100";
            F<TextBox>(form, "txtFirstName").Text = "علی";
            F<TextBox>(form, "txtLastName").Text = "رضایی";
            F<TextBox>(form, "txtMobile").Text = "09120000000";
            // The combo holds PersonGroup objects, so the group is picked by matching its ID among
            // the items.
            F<ComboBox>(form, "cmbGroup").SelectedItem = F<ComboBox>(form, "cmbGroup").Items.Cast<PersonGroup>().Single(g => g.ID == vip.ID);
            Click(form, "btnSave");

            Person person = Person.GetList(vip.ID, "").Single();
            Assert.Equal("علی رضایی", person.Name);
            Assert.Equal("0100", person.Code);
            // Group 1 gets nobody here, which shows the person went to the chosen group and not to
            // group 1.
            Assert.Empty(Person.GetList(1, ""));

            // One new person with an empty last name and one whose code repeats the saved person's
            // code; each must be refused and left open.
            foreach (var field in new[] { "txtLastName", "txtCode" })
            {
                form = new PersonAddForm(0, "");
                form.Show();
                F<TextBox>(form, "txtCode").Text = field == "txtCode" ? "0100" : "0101";
                F<TextBox>(form, "txtLastName").Text = field == "txtLastName" ? "" : "احمدی";
                Click(form, "btnSave");
                Assert.True(form.Visible);
                form.Close();
            }

            // Editing by ID keeps the group, and the person card shows the group's name.
            form = new PersonAddForm(person.ID, "");
            form.Show();
            F<TextBox>(form, "txtMobile").Text = "09350000000";
            Click(form, "btnSave");
            Assert.Equal("09350000000", Person.Get(person.ID).Mobile);
            using (var card = new ShowPersonForm(person.ID))
                Assert.Equal("اعضای ویژه", F<TextBox>(card, "txtGroup").Text);

            using (var list = new PersonGroupListForm())
            {
                list.Show();
                // A third group is added so the list holds group 1, the vip group and this empty
                // group.
                Run(() => Click(list, "btnAdd"), Name("مهمان"));
                var messages = new List<string>();
                foreach (int row in new[] { 2, 1, 0 })
                {
                    Select(list, row);
                    messages.AddRange(Run(() => Click(list, "btnDelete")));
                }
                // Deleting all three rows yields one message about a group with members and one
                // about the default group; only group 1 and the vip group remain.
                Assert.Contains(messages, m => m.Contains("عضو دارد"));
                Assert.Contains(messages, m => m.Contains("گروه پیش فرض"));
                Assert.Equal(new[] { 1, vip.ID }, PersonGroup.GetList().Select(g => g.ID));
            }
        }

        [Fact]
        public void CreatePersonCodeForm_AddsOnePersonPerFreeCode_KeepingLeadingZeros()
        {
            // A person already holds code 0100 inside the range that follows.
            Person.Insert(new Person(0, "0100", "موجود", "", "موجود", ""));
            var form = new CreatePersonCodeForm("شماره پرسنلی", "");
            form.Show();
            // The range 0098 to 0102 covers five codes; 0100 is taken, so four people are added,
            // each code keeping the width and leading zeros of the typed bounds.
            F<TextBox>(form, "txtFrom").Text = "0098";
            F<TextBox>(form, "txtTo").Text = "0102";
            Run(() => Click(form, "btnSave"));
            Assert.Equal(new[] { "0098", "0099", "0100", "0101", "0102" }, Person.GetList().Select(p => p.Code).OrderBy(c => c));
            // Each added person is named with the given prefix, a space and the code.
            Assert.Equal("شماره پرسنلی 0101", Person.GetList().Single(p => p.Code == "0101").Name);

            form = new CreatePersonCodeForm("شماره پرسنلی", "");
            form.Show();
            // A start above the end is refused and the form stays open.
            F<TextBox>(form, "txtFrom").Text = "20";
            F<TextBox>(form, "txtTo").Text = "10";
            Click(form, "btnSave");
            Assert.True(form.Visible);
            form.Close();
        }

        [Fact]
        public void GameType_AddedThroughTheList_WithPricesPerPlayerCount()
        {
            using (var list = new GameTypeListForm())
            {
                list.Show();
                // The game type dialog is saved with btnOK, not btnSave, and the list then shows
                // one row.
                Run(() => Click(list, "btnAdd"), f =>
                {
                    F<TextBox>(f, "txtName").Text = "بیلیارد";
                    F<NumericTextBox>(f, "txtBasePrice").Text = "50000";
                    F<NumericTextBox>(f, "txtMinTime").Text = "1";
                    F<NumericTextBox>(f, "txtMinPlayerCount").Text = "2";
                    F<NumericTextBox>(f, "txtIncreasePercent").Text = "0";
                    Click(f, "btnOK");
                });
                Assert.Single(F<ObjectListView>(list, "listView1").Objects.Cast<object>());
            }
            GameType type = GameType.GetList().Single();
            Assert.Equal(50000d, type.BasePrice);

            var prices = new GameTypePriceAddForm(type.ID, 0);
            prices.Show();
            DataGridView grid = F<DataGridView>(prices, "grid");
            // Each grid row is a player count and its price; saving stores one GameTypePrice per
            // row.
            grid.Rows.Add(2, 40000);
            grid.Rows.Add(4, 70000);
            Click(prices, "btnSave");
            Assert.Equal(new[] { "2:40000", "4:70000" }, GameTypePrice.GetList(type.ID).Select(p => p.PersonCount + ":" + p.Price));

            prices = new GameTypePriceAddForm(type.ID, 0);
            prices.Show();
            // Player count 2 already has a price, so saving again is refused with a duplicate
            // message and the stored count stays at two.
            F<DataGridView>(prices, "grid").Rows.Add(2, 1);
            Assert.Contains(Run(() => Click(prices, "btnSave")), m => m.Contains("تکراری"));
            Assert.Equal(2, GameTypePrice.GetList(type.ID).Count);
        }

        [Fact]
        public void IncomeTypeList_AddsAndTogglesStatus()
        {
            using (var list = new IncomeTypeListForm())
            {
                list.Show();
                Run(() => Click(list, "btnAdd"), Name("اجاره میز"));
                IncomeType type = IncomeType.GetList((bool?)null).Single(t => t.Name == "اجاره میز");
                // The list may hold other income types, so the new type's row index is looked up
                // by ID before selecting it.
                Select(list, F<ObjectListView>(list, "listView1").Objects.Cast<IncomeType>().ToList().FindIndex(t => t.ID == type.ID));
                // The status button toggles the selected type, which leaves the new type inactive.
                Click(list, "btnStatus");
                Assert.False(IncomeType.Get(type.ID).Status);
            }
        }

        [Fact]
        public void PosList_AddsTerminals_TheAddressItsConnectionNeedsIsRequired()
        {
            using (var list = new PosListForm())
            {
                list.Show();
                // A terminal with a name and an address is saved with the default connection type.
                Run(() => Click(list, "btnAdd"), f =>
                {
                    F<TextBox>(f, "txtName").Text = "صندوق";
                    F<TextBox>(f, "txtIP").Text = "127.0.0.1:17000";
                    Click(f, "btnSave");
                });
                // A terminal given only a name is refused and left open by the filler, so Run
                // closes it.
                Run(() => Click(list, "btnAdd"), f =>
                {
                    F<TextBox>(f, "txtName").Text = "بار";
                    Click(f, "btnSave");
                });
                // Connection index 1 switches to the serial setting, and the port name is then
                // saved instead of an address.
                Run(() => Click(list, "btnAdd"), f =>
                {
                    F<TextBox>(f, "txtName").Text = "بار";
                    F<ComboBox>(f, "cmbConType").SelectedIndex = 1;
                    F<TextBox>(f, "txtCom").Text = "COM3";
                    Click(f, "btnSave");
                });
                // Each terminal is printed as name, connection type, then port and address joined,
                // one of them empty; the expected order starts with the serial terminal.
                Assert.Equal(new[] { "بار:2:COM3", "صندوق:1:127.0.0.1:17000" }, Pos.GetList(null, false).Select(p => p.Name + ":" + p.ConType + ":" + p.Com + p.IP));
                Select(list, 0);
                // Deleting row 0 leaves one terminal.
                Run(() => Click(list, "btnDelete"));
                Assert.Single(Pos.GetList(null, false));
            }
        }

        [Fact]
        public void ProfileForm_SavesTheClubsName()
        {
            var form = new ProfileForm();
            form.Show();
            F<TextBox>(form, "txtCompany").Text = "باشگاه نمونه";
            Click(form, "btnSave");
            // A new ProfileForm reads the stored name back; its text box is found among the form's
            // top-level controls by name.
            Assert.Equal("باشگاه نمونه", new ProfileForm().Controls.OfType<TextBox>().First(t => t.Name == "txtCompany").Text);
        }

        private static ExcelData PersonSheet()
        {
            // The header names match the field names, and the callback accepts every row; the
            // fields say which columns must be filled and which convert to numbers or dates.
            return new ExcelData(new string[,] { { "کد", "نام", "مانده", "تاریخ" }, { "0100", "علی", "0", "1402/01/01" } }, (rows, update) => true)
            {
                Fields =
                {
                    new ExcelField("کد", false),
                    new ExcelField("نام"),
                    new ExcelField("مانده", false, "", null, ExcelDataType.Double),
                    new ExcelField("تاریخ", true, "", null, ExcelDataType.Date, DateTime.Today)
                }
            };
        }

        /// <summary>Writes a one-sheet workbook whose cells are inline strings.</summary>
        private static string Workbook(params string[][] rows)
        {
            // The file gets a unique name in the temp folder, and the zip entries written below
            // are the smallest set of parts a workbook needs.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Action<string, string> add = (name, xml) => { using (var w = new StreamWriter(zip.CreateEntry(name).Open())) w.Write(xml); };
                add("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                add("_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                add("xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                add("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                // Rows and cells are numbered from 1 and the column letter counts from 'A', so
                // this works for up to 26 columns; each value goes in as an inline string.
                add("xl/worksheets/sheet1.xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" +
                    string.Concat(rows.Select((r, i) => "<row r=\"" + (i + 1) + "\">" + string.Concat(r.Select((c, j) => "<c r=\"" + (char)('A' + j) + (i + 1) + "\" t=\"inlineStr\"><is><t>" + c + "</t></is></c>")) + "</row>")) +
                    "</sheetData></worksheet>");
            }
            return path;
        }

        [Fact]
        public void ExcelImport_ReadsAWorkbook_CheckingRequiredCellsAndTypes()
        {
            // Rows of the workbook: a header, a full row, a row with no code, a row with a word as
            // amount, an empty row and a row with no name and no date.
            string path = Workbook(new[] { "کد", "نام", "مانده", "تاریخ" },
                new[] { "0100", "علی", "1,500", "1402/01/01" },
                new[] { "", "بی کد", "0", "" },
                new[] { "0101", "سارا", "یک", "" },
                new[] { "", "", "", "" },
                new[] { "0102", "", "2000", "" });
            List<ExcelRow> rows = ExcelImportWizardForm.ReadRows(path, PersonSheet().Fields);
            // The empty row is skipped, so the kept row numbers jump from 4 to 6.
            Assert.Equal(new[] { 2, 3, 4, 6 }, rows.Select(r => r.Number));
            // A missing code and a non-numeric amount make a row invalid, while the missing name
            // and date in the last row are allowed.
            Assert.Equal(new[] { true, false, false, true }, rows.Select(r => r.IsValid));
            // The amount with a thousands separator is read as 1500, and the Persian calendar date
            // becomes the matching Gregorian DateTime.
            Assert.Equal(new object[] { "0100", "علی", 1500d, new DateTime(2023, 3, 21) }, rows[0].Values);
            // A blank date takes the field's default, today.
            Assert.Equal(DateTime.Today, rows[3].Values[3]);
            Assert.Contains("مانده", rows[2].Desc);
        }
    }
}
