/*
 * Edits the prices of one game type, one grid row per player count. Stored prices fill the grid on
 * open. Saving checks every row, then deletes the game type's stored list and writes it again in
 * full. The price header names half-hour pricing for priceType 0 and hourly pricing for any other
 * value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.Framework
{
    /// <summary>
    /// The prices of one game type by the number of players: one row per player count. The
    /// price is per half hour or per hour, as the game type's billing index (0 or 1) says.
    /// </summary>
    public partial class GameTypePriceAddForm : LocalForm
    {
        private readonly int _gameTypeId;

        public GameTypePriceAddForm(int gameTypeId, int priceType)
        {
            InitializeComponent();
            _gameTypeId = gameTypeId;
            colPrice.HeaderText = priceType == 0 ? "قیمت نیم ساعت" : "قیمت یک ساعت";
            foreach (GameTypePrice price in GameTypePrice.GetList(gameTypeId))
                grid.Rows.Add(price.PersonCount, price.Price);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var prices = new List<GameTypePrice>();
            // Add returns false for a count already seen, so if two rows both say 4 players, the
            // second one stops the save.
            var counts = new HashSet<int>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                // The grid's blank entry row is skipped.
                if (row.IsNewRow) continue;
                int count;
                double price;
                if (!int.TryParse(Convert.ToString(row.Cells[0].Value), out count) || count <= 0 || !counts.Add(count))
                {
                    MessageBoxFa.Show("تعداد بازیکن در سطر " + (row.Index + 1) + " باید عددی بزرگتر از صفر و تکراری نباشد", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    return;
                }
                // A price of 0 passes; only negative or unparsable values are refused.
                if (!double.TryParse(Convert.ToString(row.Cells[1].Value), out price) || price < 0)
                {
                    MessageBoxFa.Show("قیمت در سطر " + (row.Index + 1) + " معتبر نیست", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    return;
                }
                prices.Add(new GameTypePrice { PersonCount = count, Price = price });
            }
            // Deletion runs only after every row has passed both checks, so a rejected row leaves
            // the stored prices unchanged, while a grid with no rows clears them all.
            GameTypePrice.DeleteByGameType(_gameTypeId);
            GameTypePrice.Insert(prices, _gameTypeId);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
