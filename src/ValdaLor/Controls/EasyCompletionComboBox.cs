using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// A combo box that finds its items while the user types: the list opens, the items that match
    /// the typed text are marked when HighlightMatches is set, Enter picks the first match, and a
    /// text that equals an item selects it. MatchingMethod UseRegexs reads the typed text as a
    /// regular expression; otherwise an item matches when it contains the text.
    /// </summary>
    public class EasyCompletionComboBox : ComboBox
    {
        private static readonly Color MatchBackColor = Color.FromArgb(255, 245, 190);

        public EasyCompletionComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = Font.Height + 2;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ItemHeight = Font.Height + 2;
        }

        public bool HighlightMatches { get; set; }

        public StringMatchingMethod MatchingMethod { get; set; }

        /// <summary>The text of an item that the typed text is matched against.</summary>
        protected virtual string MatchText(object item)
        {
            return GetItemText(item);
        }

        protected bool IsMatch(object item)
        {
            string typed = Text.Trim();
            if (typed == "" || SelectedIndex >= 0)
            {
                return false;
            }
            string text = MatchText(item);
            if (MatchingMethod == StringMatchingMethod.UseRegexs)
            {
                try
                {
                    return Regex.IsMatch(text, typed, RegexOptions.IgnoreCase);
                }
                catch (ArgumentException)
                {
                }
            }
            return text.IndexOf(typed, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private int FirstMatch()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (IsMatch(Items[i])) return i;
            }
            return -1;
        }

        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            string typed = Text;
            int caret = SelectionStart;
            int exact = FindStringExact(typed);
            if (exact != SelectedIndex)
            {
                // A typed text that names an item selects it; any other text leaves nothing selected.
                SelectedIndex = exact;
            }
            if (exact < 0 && Focused && FirstMatch() >= 0 && !DroppedDown)
            {
                DroppedDown = true;
            }
            if (exact < 0 && Text != typed)
            {
                Text = typed;
            }
            Select(caret, 0);
            Invalidate(true);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && SelectedIndex < 0)
            {
                int first = FirstMatch();
                if (first >= 0)
                {
                    SelectedIndex = first;
                    DroppedDown = false;
                    e.Handled = true;
                }
            }
            base.OnKeyDown(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (SelectedIndex < 0 && Text != "")
            {
                int exact = FindStringExact(Text);
                if (exact >= 0) SelectedIndex = exact;
            }
            base.OnLeave(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            bool selected = (e.State & DrawItemState.Selected) != 0;
            Color back = selected ? SystemColors.Highlight
                : HighlightMatches && IsMatch(Items[e.Index]) ? MatchBackColor : BackColor;
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            DrawItemText(e, selected ? SystemColors.HighlightText : ForeColor);
        }

        protected virtual void DrawItemText(DrawItemEventArgs e, Color foreColor)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            if (RightToLeft == RightToLeft.Yes) flags |= TextFormatFlags.RightToLeft | TextFormatFlags.Right;
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, foreColor, flags);
        }
    }
}
