namespace EasyGameClub.Management
{
    public partial class GamePanelForm
    {
        /// <summary>
        /// Makes the grid's window on the UI thread before the workers start: under Mono a control
        /// with no window yet tells a worker that no Invoke is needed, so the tiles, their clocks,
        /// the colour and the picture would be made on the worker and never drawn.
        /// </summary>
        private void CreateGridWindow()
        {
            if (!tablePanel.IsHandleCreated) tablePanel.Handle.ToString();
        }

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
