using System;
using System.Windows.Forms;

namespace ValdaLor.EasyMaskedTextBox
{
    public enum ValueFixMode
    {
        None
    }

    /// <summary>
    /// A time box (HH:mm, 24 hours). The time is read and written as minutes since midnight
    /// (GetTime/SetTime); with ShowUpDown the Up and Down keys step the hour or the minute under
    /// the caret, wrapping around when ValuesWrapAround is set. Two pickers compare by their time.
    /// </summary>
    public class EasyTimePicker : MaskedTextBox
    {
        public EasyTimePicker()
        {
            Mask = "00:00";
            PromptChar = '0';
            TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            SetTime(0, 0);
        }

        public bool ShowUpDown { get; set; } = true;

        public bool ValuesWrapAround { get; set; } = true;

        // Settings of the designer that this box keeps but does not act upon: it always shows
        // hours and minutes in 24-hour form and fixes a too large part to its highest value.
        public bool ByDigit { get; set; }
        public bool CaretVisible { get; set; }
        public bool CaretWrapsAround { get; set; }
        public bool ChopRunningText { get; set; }
        public bool DeleteKeyShiftsTextLeft { get; set; }
        public bool EscapeKeyRevertsValue { get; set; }
        public bool ImmediateValueChange { get; set; }
        public bool KeepSelectedIncludesWhitespace { get; set; }
        public bool KeepTokenSelected { get; set; }
        public int MilliDigitsCount { get; set; }
        public bool ShowClock { get; set; }
        public bool ShowSeconds { get; set; }
        public char[] SplitChars { get; set; }
        public bool Use24Hour { get; set; } = true;
        public bool UseMaxValueIfTooLarge { get; set; }
        public bool ValuesCarryOver { get; set; }
        public bool ValuesWrapIfNoCarryRoom { get; set; }
        public ValueFixMode ValueTooLargeFixMode { get; set; }
        public ValueFixMode ValueTooSmallFixMode { get; set; }

        /// <summary>The time in minutes since midnight.</summary>
        public int GetTime()
        {
            string digits = "";
            foreach (char c in Text)
            {
                if (char.IsDigit(c)) digits += (char)('0' + (int)char.GetNumericValue(c));
            }
            digits = digits.PadRight(4, '0');
            int hour = Math.Min(int.Parse(digits.Substring(0, 2)), 23);
            int minute = Math.Min(int.Parse(digits.Substring(2, 2)), 59);
            return hour * 60 + minute;
        }

        public void SetTime(int minutes)
        {
            SetTime(minutes / 60, minutes % 60);
        }

        public void SetTime(int hour, int minute)
        {
            Text = string.Format("{0:00}:{1:00}", hour, minute);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (ShowUpDown && !ReadOnly && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                int caret = SelectionStart;
                int step = e.KeyCode == Keys.Up ? 1 : -1;
                int hour = GetTime() / 60, minute = GetTime() % 60;
                if (caret < 3)
                    hour = Step(hour, step, 24);
                else
                    minute = Step(minute, step, 60);
                SetTime(hour, minute);
                Select(caret, 0);
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        private int Step(int part, int step, int count)
        {
            part += step;
            if (ValuesWrapAround) return (part + count) % count;
            return Math.Max(0, Math.Min(count - 1, part));
        }

        public static bool operator >(EasyTimePicker a, EasyTimePicker b)
        {
            return a.GetTime() > b.GetTime();
        }

        public static bool operator <(EasyTimePicker a, EasyTimePicker b)
        {
            return a.GetTime() < b.GetTime();
        }
    }
}
