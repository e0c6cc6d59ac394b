using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyGameClub.Setting
{
    /// <summary>
    /// The price list: the tariffs of the game types (base price and the prices by player count),
    /// and the products and services in use.
    /// </summary>
    public partial class PosPriceForm : LocalForm
    {
        public PosPriceForm()
        {
            InitializeComponent();
            foreach (var type in GameType.GetList())
                Add("بازی", type.Name, type.BasePrice);
            foreach (var price in GameTypePrice.GetList())
                Add("بازی", (price.GameTypeInfo == null ? "" : price.GameTypeInfo.Name + " - ") + price.PersonCount + " نفر", price.Price);
            foreach (var product in Product.GetList(true))
                Add("کالا", product.Name, product.Price);
            foreach (var service in ServiceGame.GetList(true))
                Add("خدمات", service.Name, service.Price);
        }

        private void Add(string kind, string name, double price)
        {
            listPrices.Items.Add(new ListViewItem(new[] { kind, name, price.ToNumberString(true) }));
        }
    }
}
