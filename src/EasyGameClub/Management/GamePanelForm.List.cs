namespace EasyGameClub.Management
{
    public partial class GamePanelForm
    {
        /// <summary>
        /// Brings the panel forward and puts the focus on its grid of tables, at the first table,
        /// so that the tables can be worked from the keyboard at once.
        /// </summary>
        public void ChooseList()
        {
            Activate();
            tablePanel.Focus();
            if (tablePanel.Controls.Count > 0)
                tablePanel.Controls[0].SelectNextControl(null, true, true, true, false);
        }
    }
}
