using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    public delegate object AspectGetterDelegate(object rowObject);
    public delegate object ImageGetterDelegate(object rowObject);
    public delegate string AspectToStringConverterDelegate(object value);

    /// <summary>
    /// How typed text is matched against the items of a completion list.
    /// </summary>
    public enum StringMatchingMethod
    {
        NoWildcards,
        UseWildcards,
        UseRegexs
    }

    /// <summary>
    /// A column that reads its cell from the row object: through AspectGetter, or else through the
    /// property path in AspectName ("UnitInfo.Name"). Tag "Money" shows an amount in groups of three
    /// digits, "Percent" a percent.
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public AspectGetterDelegate AspectGetter { get; set; }
        public AspectToStringConverterDelegate AspectToStringConverter { get; set; }
        public ImageGetterDelegate ImageGetter { get; set; }
        public string AspectToStringFormat { get; set; }
        public bool IsVisible { get; set; } = true;

        public object GetValue(object rowObject)
        {
            if (rowObject == null) return null;
            if (AspectGetter != null) return AspectGetter(rowObject);
            if (string.IsNullOrEmpty(AspectName)) return null;
            object value = rowObject;
            foreach (string part in AspectName.Split('.'))
            {
                if (value == null) return null;
                Type t = value.GetType();
                PropertyInfo p = t.GetProperty(part);
                if (p != null) value = p.GetValue(value, null);
                else
                {
                    FieldInfo f = t.GetField(part);
                    if (f == null) return null;
                    value = f.GetValue(value);
                }
            }
            return value;
        }

        public string GetStringValue(object rowObject)
        {
            object value = GetValue(rowObject);
            if (AspectToStringConverter != null) return AspectToStringConverter(value) ?? "";
            if (value == null) return "";
            if (!string.IsNullOrEmpty(AspectToStringFormat)) return string.Format(AspectToStringFormat, value);
            // The designers name a column's kind in its Tag; dates show as the program's reports show them.
            if (value is DateTime) return ValdaLor.Code.Utils.ToPersian((DateTime)value);
            if ((Tag as string) == "Money") return ValdaLor.Code.Utils.ToNumberStringList(Convert.ToDouble(value), true);
            if ((Tag as string) == "Percent") return ValdaLor.Code.Utils.ToNumberString(Convert.ToDouble(value), false) + "%";
            return value.ToString();
        }

        public object GetImage(object rowObject)
        {
            return ImageGetter == null || rowObject == null ? null : ImageGetter(rowObject);
        }
    }

    /// <summary>
    /// A row of the list; RowObject is the model it shows.
    /// </summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; private set; }
    }

    public class FormatRowEventArgs : EventArgs
    {
        public FormatRowEventArgs(ObjectListView listView, OLVListItem item, int rowIndex)
        {
            ListView = listView;
            Item = item;
            RowIndex = rowIndex;
        }

        public ObjectListView ListView { get; private set; }
        public OLVListItem Item { get; private set; }
        public object Model { get { return Item.RowObject; } }
        public int RowIndex { get; private set; }
    }

    /// <summary>
    /// A details ListView that shows a list of model objects: each column reads its cell from the
    /// row object, a click on a header sorts by that column, and FormatRow lets the owner colour
    /// each row.
    /// </summary>
    public class ObjectListView : ListView, ISupportInitialize
    {
        private List<object> objects = new List<object>();
        private OLVColumn sortColumn;
        private bool sortAscending = true;
        private string filterText = "";

        public ObjectListView()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            GridLines = true;
            AlternateRowBackColor = Color.FromArgb(240, 240, 240);
            DisabledRowBackColor = Color.FromArgb(255, 210, 210);
        }

        /// <summary>
        /// Every column the list knows, shown or not; RebuildColumns shows those still in it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();

        public Color AlternateRowBackColor { get; set; }
        public Color DisabledRowBackColor { get; set; }
        public bool HeaderUsesThemes { get; set; }

        public event EventHandler<FormatRowEventArgs> FormatRow;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// The objects given to SetObjects, in the order they were given.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable Objects
        {
            get { return objects.ToList(); }
            set { SetObjects(value); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList SelectedObjects
        {
            get
            {
                var list = new ArrayList();
                foreach (ListViewItem item in SelectedItems)
                    list.Add(((OLVListItem)item).RowObject);
                return list;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedObject
        {
            get { return SelectedItems.Count > 0 ? ((OLVListItem)SelectedItems[0]).RowObject : null; }
        }

        /// <summary>
        /// Only rows whose text in a shown column contains this text are listed; empty lists all.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FilterText
        {
            get { return filterText; }
            set
            {
                filterText = value ?? "";
                BuildList();
            }
        }

        public OLVColumn GetColumn(int index)
        {
            return (OLVColumn)Columns[index];
        }

        public object GetModelObject(int index)
        {
            return index >= 0 && index < Items.Count ? ((OLVListItem)Items[index]).RowObject : null;
        }

        public void SetObjects(IEnumerable collection)
        {
            objects = collection == null ? new List<object>() : collection.Cast<object>().ToList();
            BuildList();
        }

        public void DeselectAll()
        {
            SelectedIndices.Clear();
        }

        /// <summary>
        /// Shows the columns of AllColumns that are visible, in their present order on screen,
        /// the ones not on screen yet after them.
        /// </summary>
        public void RebuildColumns()
        {
            var shown = AllColumns.Where(c => c.IsVisible)
                .Select((c, i) => new { c, key = c.ListView == this ? c.Index : Columns.Count + i })
                .OrderBy(x => x.key).Select(x => (ColumnHeader)x.c).ToArray();
            BeginUpdate();
            Columns.Clear();
            Columns.AddRange(shown);
            EndUpdate();
            BuildList();
        }

        /// <summary>
        /// Sorts the rows by the column's values; the same column again turns the order round.
        /// </summary>
        public void Sort(OLVColumn column, bool ascending)
        {
            sortColumn = column;
            sortAscending = ascending;
            BuildList();
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            OLVColumn column = GetColumn(e.Column);
            Sort(column, column == sortColumn ? !sortAscending : true);
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
            if (b == null || b is DBNull) return 1;
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        private void BuildList()
        {
            IEnumerable<object> rows = objects;
            if (sortColumn != null && sortColumn.ListView == this)
            {
                OLVColumn col = sortColumn;
                var sorted = rows.Select(o => new { o, v = col.GetValue(o) }).ToList();
                // List.Sort is not stable; the original position breaks ties.
                var keyed = sorted.Select((x, i) => new { x.o, x.v, i }).ToList();
                keyed.Sort((x, y) =>
                {
                    int r = CompareValues(x.v, y.v);
                    if (!sortAscending) r = -r;
                    return r != 0 ? r : x.i.CompareTo(y.i);
                });
                rows = keyed.Select(x => x.o);
            }

            var items = new List<OLVListItem>();
            foreach (object o in rows)
            {
                OLVListItem item = MakeItem(o);
                if (filterText.Length > 0 && !item.SubItems.Cast<ListViewItem.ListViewSubItem>()
                        .Any(s => s.Text.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0))
                    continue;
                items.Add(item);
            }

            BeginUpdate();
            Items.Clear();
            Items.AddRange(items.ToArray());
            for (int i = 0; i < items.Count; i++)
            {
                items[i].BackColor = i % 2 == 0 ? BackColor : AlternateRowBackColor;
                FormatRow?.Invoke(this, new FormatRowEventArgs(this, items[i], i));
            }
            EndUpdate();
            OnSelectedIndexChanged(EventArgs.Empty);
        }

        private OLVListItem MakeItem(object rowObject)
        {
            var item = new OLVListItem(rowObject);
            item.UseItemStyleForSubItems = true;
            for (int i = 0; i < Columns.Count; i++)
            {
                var col = Columns[i] as OLVColumn;
                string text = col == null ? "" : col.GetStringValue(rowObject);
                if (i == 0) item.Text = text;
                else item.SubItems.Add(text);
            }
            if (Columns.Count > 0 && Columns[0] is OLVColumn first)
            {
                object image = first.GetImage(rowObject);
                if (image is int) item.ImageIndex = (int)image;
                else if (image is string) item.ImageKey = (string)image;
            }
            return item;
        }
    }
}
