namespace ValdaLor.Controls
{
    /// <summary>An EasyCompletionComboBox that sits on a tool strip.</summary>
    public class EasyCompletionToolStripComboBox : ToolStripComboBoxHost<EasyCompletionComboBox>
    {
        public bool HighlightMatches
        {
            get { return ComboBox.HighlightMatches; }
            set { ComboBox.HighlightMatches = value; }
        }

        public StringMatchingMethod MatchingMethod
        {
            get { return ComboBox.MatchingMethod; }
            set { ComboBox.MatchingMethod = value; }
        }
    }
}
