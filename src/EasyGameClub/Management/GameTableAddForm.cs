/*
 * Loads the game types into the combo, then either prepares a blank table with the next free order
 * or fills the fields from the stored game whose id the form holds. On save, the validator runs
 * first, including the name and type checks in validator_ValidatePro. A Game is then built from
 * the fields and inserted when the id is 0, otherwise updated. DialogResult tells the caller
 * whether anything was saved.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Management
{
    /// <summary>
    /// Adds (id 0) or edits one game table: its name, game type, game name, player limit, use,
    /// order on the panel and a note.
    /// </summary>
    public partial class GameTableAddForm : LocalForm
    {
        /// <summary>
        /// Zero means a new table; any other value is the ID of the game being edited.
        /// </summary>
        private int _Id;
        /// <summary>
        /// Kept in the same order as the combo's items, so an index found in this list is also the
        /// combo's index.
        /// </summary>
        private List<GameType> _Types;

        public GameTableAddForm(int id)
        {
            InitializeComponent();
            _Id = id;
        }

        private void GameTableAddForm_Load(object sender, EventArgs e)
        {
            _Types = GameType.GetList();
            // Without a single game type a table can't be saved, so the form warns and closes from
            // inside Load.
            if (_Types.Count == 0)
            {
                MessageBoxFa.Show("ابتدا نوع بازی را تعریف کنید", "اخطار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                Close();
                return;
            }
            cmbGameType.Items.AddRange(_Types.ToArray());

            if (_Id == 0)
            {
                cmbGameType.SelectedIndex = 0;
                // A new table goes after the others: with stored orders up to 4 it gets 5, and
                // with no games at all it gets 1.
                txtOrder.Text = (Game.GetList((bool?)null).Count == 0 ? 1 : Game.GetMaxOrder() + 1).ToString();
                return;
            }
            Game game = Game.Get(_Id);
            txtName.Text = game.Name;
            // If the game's type is not in the list, FindIndex gives -1, which leaves the combo
            // empty, and saving is then refused by the cmbGameType check.
            cmbGameType.SelectedIndex = _Types.FindIndex(t => t.ID == game.GameTypeInfo.ID);
            txtGameName.Text = game.GameName;
            txtMaxPlayerCount.Text = game.MaxPlayerCount.ToString();
            txtUseType.Text = game.UseType;
            txtOrder.Text = game.Order.ToString();
            txtDesc.Text = game.Desc;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Any failed check returns here and leaves the form open with the user's input intact.
            if (!validator.Validate()) return;

            Game game = new Game(_Id, txtName.Text.Trim())
            {
                GameTypeInfo = (GameType)cmbGameType.SelectedItem,
                GameName = txtGameName.Text,
                MaxPlayerCount = (int)txtMaxPlayerCount.GetValue(),
                UseType = txtUseType.Text,
                Order = (int)txtOrder.GetValue(),
                Desc = txtDesc.Text
            };
            // The same built object serves both paths; only the id decides whether it is an insert
            // or an update.
            if (_Id == 0) Game.Insert(game);
            else Game.Update(game);

            // The list form reloads only on OK, so this must be set before Close.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void validator_ValidatePro(object sender, ValidateProEventArgs e)
        {
            switch (e.Control.Name)
            {
                case "txtName":
                    // With PerformDefault cleared, these checks stand in for the required check
                    // set on the control in the designer.
                    e.PerformDefault = false;
                    if (txtName.Text.Trim() == "")
                    {
                        e.ErrorString = "نام میز را وارد کنید";
                        e.ValidateOK = false;
                    }
                    else if (Game.CheckDuplicate(_Id, txtName.Text))
                    {
                        e.ErrorString = "این نام قبلا ثبت شده است";
                        e.ValidateOK = false;
                    }
                    break;
                case "cmbGameType":
                    e.PerformDefault = false;
                    if (cmbGameType.SelectedIndex < 0)
                    {
                        e.ErrorString = "نوع بازی را انتخاب کنید";
                        e.ValidateOK = false;
                    }
                    break;
            }
        }
    }
}
