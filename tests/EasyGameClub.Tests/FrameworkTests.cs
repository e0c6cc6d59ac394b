/*
 * Tests the list-view layer that the program's screens build on. A small ListForm subclass fills
 * an ObjectListView with three linked rows, and the tests read its column aspects, sort it by a
 * header and delete rows through DeleteF. Message boxes raised during a call are answered by a
 * WinForms timer that fires on the same thread while each box's modal loop runs, so the real
 * dialogs are driven without a user. A last test runs a hosted combo box's finaliser by hand and
 * checks that the control it wraps survives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;
using Xunit;

namespace EasyGameClub.Tests
{
    public class FrameworkTests
    {
        /// <summary>
        /// Model row for the list. Parent links one row to another, so the Parent.Name column reads
        /// a path of two steps, and ToString gives the name.
        /// </summary>
        public class Row
        {
            public int ID { get; set; }
            public string Name { get; set; }
            public double Price { get; set; }
            public Row Parent { get; set; }
            public override string ToString() { return Name; }
        }

        /// <summary>A list screen over plain rows, as the program's lists are built.</summary>
        private class RowListForm : ListForm
        {
            /// <summary>
            /// Rows is the store that FillMethod shows and the delete action shrinks; Deleted
            /// records, in order, each ID the delete action received.
            /// </summary>
            public readonly List<Row> Rows = new List<Row>();
            public readonly List<int> Deleted = new List<int>();
            public readonly OLVColumn ColName = new OLVColumn { AspectName = "Name" };
            public readonly OLVColumn ColPrice = new OLVColumn { AspectName = "Price" };
            public readonly OLVColumn ColParent = new OLVColumn { AspectName = "Parent.Name" };

            public RowListForm()
            {
                // Each column goes into AllColumns and into the visible Columns.
                // GenerateAspectGetters then builds readers from the AspectName strings, including
                // the Parent.Name path.
                listView1.AllColumns.AddRange(new[] { ColName, ColPrice, ColParent });
                listView1.Columns.AddRange(new ColumnHeader[] { ColName, ColPrice, ColParent });
                new TypedObjectListView<Row>(listView1).GenerateAspectGetters();
                // Rows 2 and 3 have row 1 as their parent, and row 1 has none. The prices 300, 100
                // and 200 are not in insertion order, so sorting by price gives a different order.
                Rows.Add(new Row { ID = 1, Name = "الف", Price = 300 });
                Rows.Add(new Row { ID = 2, Name = "ب", Price = 100, Parent = Rows[0] });
                Rows.Add(new Row { ID = 3, Name = "پ", Price = 200, Parent = Rows[0] });
                // The rows exist before Init, and the tests read the filled list as soon as the
                // constructor returns.
                Init(this);
            }

            public ObjectListView List { get { return listView1; } }

            protected override void FillMethod()
            {
                listView1.SetObjects(Rows);
                DeselectAll();
            }

            /// <summary>Row 2 is in use and may not be deleted.</summary>
            public bool DeleteSelected()
            {
                // The check returns a message for a refused ID and an empty string for one that
                // may go. The action logs the ID and removes its row from the store.
                return DeleteF(listView1.SelectedObjects, id => id == 2 ? "استفاده شده است" : "",
                    id => { Deleted.Add(id); Rows.RemoveAll(r => r.ID == id); });
            }
        }

        /// <summary>Runs the action and answers every message box it opens with the given button.</summary>
        private static List<string> Answer(string buttonText, Func<bool> action, out bool result)
        {
            var shown = new List<string>();
            // The timer ticks on this thread, so it runs while a message box's own modal loop is
            // pumping inside action. The using block stops and disposes it once action returns.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied first because a click closes the box and changes
                    // Application.OpenForms during the loop. When no button has the wanted text,
                    // the first button found is clicked.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        if (form is MessageBoxFa)
                        {
                            shown.Add(form.Text);
                            Button button = Buttons(form).FirstOrDefault(b => b.Text == buttonText) ?? Buttons(form).First();
                            button.PerformClick();
                        }
                };
                timer.Start();
                result = action();
            }
            return shown;
        }

        private static IEnumerable<Button> Buttons(Control parent)
        {
            // Walks the control tree in pre-order, so buttons inside nested panels are found as
            // well.
            foreach (Control c in parent.Controls)
            {
                if (c is Button b) yield return b;
                foreach (Button inner in Buttons(c)) yield return inner;
            }
        }

        [Fact]
        public void AspectGetters_ReadPropertyPaths_AndNullParentsGiveEmptyText()
        {
            using (var form = new RowListForm())
            {
                Assert.Equal(300d, form.ColPrice.GetValue(form.Rows[0]));
                Assert.Equal("الف", form.ColParent.GetStringValue(form.Rows[1]));
                // Row 1 has no parent, so the path stops at null and gives empty text rather than
                // an error.
                Assert.Equal("", form.ColParent.GetStringValue(form.Rows[0]));
                // Items follow insertion order, and an item's text is its first column, the name.
                Assert.Equal("ب", form.List.Items[1].Text);
            }
        }

        [Fact]
        public void HeaderSort_SortsByValue_AndTheSameColumnAgainReverses()
        {
            using (var form = new RowListForm())
            {
                form.List.Sort(form.ColPrice, true);
                // Ascending by price, 100, 200 and 300 are rows 2, 3 and 1; descending gives 1, 3,
                // 2.
                Assert.Equal(new[] { 2, 3, 1 }, Enumerable.Range(0, 3).Select(i => ((Row)form.List.GetModelObject(i)).ID));
                form.List.Sort(form.ColPrice, false);
                Assert.Equal(new[] { 1, 3, 2 }, Enumerable.Range(0, 3).Select(i => ((Row)form.List.GetModelObject(i)).ID));
            }
        }

        [Fact]
        public void DeleteF_RefusedRowIsKeptAndReported_OthersAreDeleted()
        {
            using (var form = new RowListForm())
            {
                form.Show();
                foreach (ListViewItem item in form.List.Items) item.Selected = true;
                // All three rows reach DeleteF. The check refuses row 2, so only rows 1 and 3
                // reach the delete action.
                var shown = Answer("بله", form.DeleteSelected, out bool deleted);
                Assert.True(deleted);
                Assert.Equal(new[] { 1, 3 }, form.Deleted);
                Assert.Equal(new[] { 2 }, form.Rows.Select(r => r.ID));
                Assert.Equal(2, shown.Count); // the question, then the refusal of row 2
            }
        }

        [Fact]
        public void DeleteF_AnsweredNo_DeletesNothing()
        {
            using (var form = new RowListForm())
            {
                form.Show();
                form.List.Items[0].Selected = true;
                // Only the first row is selected. The negative answer to the question makes
                // DeleteF return false before any delete runs.
                Answer("خیر", form.DeleteSelected, out bool deleted);
                Assert.False(deleted);
                Assert.Empty(form.Deleted);
            }
        }

        [Fact]
        public void ToolStripCombo_Finaliser_LeavesItsComboBoxAlone()
        {
            using (var form = new Form())
            {
                var combo = new EasyCompletionToolStripComboBox { Font = new System.Drawing.Font("B Nazanin", 9F) };
                form.Controls.Add(new ToolStrip(combo));
                form.Show();
                form.Hide();
                // At the exit of a program whose form was never disposed, the combo box's font may be finalised first.
                typeof(System.ComponentModel.Component).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(combo, null);
                // The open form still owns the hosted ComboBox, so the finaliser of its tool strip
                // host must leave it undisposed.
                Assert.False(combo.ComboBox.IsDisposed);
            }
        }
    }
}
