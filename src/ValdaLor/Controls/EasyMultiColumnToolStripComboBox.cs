namespace ValdaLor.Controls
{
    /// <summary>An EasyMultiColumnComboBox that sits on a tool strip.</summary>
    public class EasyMultiColumnToolStripComboBox : ToolStripComboBoxHost<EasyMultiColumnComboBox>
    {
    }
}
