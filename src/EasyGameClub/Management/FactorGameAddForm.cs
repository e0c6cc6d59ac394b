/*
 * Dialog that starts a timed game on a factor (FGID 0), or shows an existing factor game so it can
 * be priced and ended, edited, or ended before opening FactorAddForm. Load picks the game list and
 * fills the fields, and on an existing game it enlarges the form to show the end and price groups.
 * The compute button fills the price boxes through chkSystem_CheckedChanged. FGIDCheck and
 * btnEndGame_Click then build a FactorGame from the fields and save it. The form state shared by
 * these steps is the games list, whose order the combo index follows, and CType, which the
 * end-game validator reads.
 */
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using DbHelper = EasyGameClub.Data.DataAccess;

namespace EasyGameClub.Management
{
    public class FactorGameAddForm : LocalForm
    {
        /// <summary>
        /// Zero means a new game is being started; any other value is the FactorGame being shown
        /// and ended or edited.
        /// </summary>
        private int FGID;
        /// <summary>
        /// Passed to new Factor(FID) on every saved game, to Factor.SetFactorType when a game
        /// starts, and to FactorAddForm.
        /// </summary>
        private int FID;
        /// <summary>
        /// Used only when FGID is 0: a positive value preselects that game and locks the combo.
        /// </summary>
        private int GID;
        /// <summary>
        /// Compute type of the selected game's type, set on each selection change;
        /// ValidatorEndGame_ValidatePro checks txtCount only when it is "Number".
        /// </summary>
        string CType;
        /// <summary>
        /// Minimum player count and minimum time of the selected game's type, copied on each
        /// selection change.
        /// </summary>
        int MinPC;
        int MinT;

        private IContainer components;
        private GroupBox grpMain;
        private Button btnAdd;
        private Button btnCancel;
        private GroupBox grpEnd;
        private TextBox txtTime;
        private Label lblTime;
        private Label lblEndTime;
        private GroupBox grpStart;
        private TextBox txtGameName;
        private Label lblGameName;
        private ComboBox cmbGames;
        private Label lblGame;
        private CurrencyLabel lblGamePriceCurrency;
        private NumericTextBox txtGamePrice;
        private Label lblGamePrice;
        private Label lblStartTime;
        private CheckBox chkHollyday;
        private Label lblDate;
        private NumericTextBox txtPlayerCount;
        private Label lblPlayerCount;
        private GroupBox grpPrice;
        private NumericTextBox txtCount;
        private Label lblCount;
        private CurrencyLabel lblPriceCurrency;
        private NumericTextBox txtPrice;
        private Label lblPrice;
        private CurrencyLabel lblIncPriceCurrency;
        private NumericTextBox txtIncPrice;
        private Label lblIncPrice;
        private Button btnCompute;
        private Label lblPercent;
        private NumericTextBox txtIncPercent;
        private Label lblIncPercent;
        private CurrencyLabel lblBasePriceCurrency;
        private NumericTextBox txtBasePrice;
        private Label rdoTimeCount;
        private ValidatorExtender ValidatorStartGame;
        private ValidatorExtender ValidatorEndGame;
        private ValdaLor.EasyMaskedTextBox.EasyTimePicker StartTime;
        private ValdaLor.EasyMaskedTextBox.EasyTimePicker EndTime;
        private Button btnEndGame;
        private ValdaLor.EasyDateTime dFromDate;
        private Button btnAddAnother;

        /// <summary>
        /// بازی هایی که در لیست پایین وجود دارند
        /// </summary>
        List<Game> games = new List<Game>();
        public FactorGameAddForm(int fgid, int fid, int gid)
        {
            InitializeComponent();

            FGID = fgid;
            FID = fid;
            GID = gid;

            // A negative money format lets the four money boxes take decimals; the designer makes
            // them integer-only.
            if (Utils.DisplayData.FormatMoney < 0)
            {
                txtBasePrice.HasDecimal = true;
                txtGamePrice.HasDecimal = true;
                txtIncPrice.HasDecimal = true;
                txtPrice.HasDecimal = true;
            }
        }

        private void FactorGameAddForm_Load(object sender, EventArgs e)
        {
            // Both pickers start at the current time, so a new game starts now and a fresh
            // computed duration is zero.
            StartTime.SetTime(DateTime.Now.Hour, DateTime.Now.Minute);
            EndTime.SetTime(DateTime.Now.Hour, DateTime.Now.Minute);

            // With no games defined at all, the form closes during Load and none of the setup
            // below runs.
            if (Game.GetList().Count == 0)
            {
                MessageBoxFa.Show("بازی تعریف نشده است\nابتدا تعدادی بازی تعریف کنید", "خطای بازی", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                Close();
                return;
            }

            if (FGID == 0)
            {
                // Only games the data layer reports as available can be started; if none are, the
                // form closes.
                games = Game.GetAvailableGames();
                if (games.Count == 0)
                {
                    MessageBoxFa.Show("در این وضعیت قابل اضافه شدن نمی باشد", "خطای بازی", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Close();
                    return;
                }
                dFromDate.Value = DateTime.Today;

                btnAdd.Text = "افزودن و ثبت+";
            }
            else
            {
                // An existing factor game offers only its own game, so the list has one entry and
                // the combo stays locked.
                Game gm = Game.GetGameFromFactorGame(FGID);

                games.Clear();
                games.Add(gm);

                cmbGames.Enabled = false;

                // grpMain is anchored on all sides, so growing the form from 215 pixels high
                // reveals grpEnd and grpPrice, which lie below its designer height.
                Size = new System.Drawing.Size(633, 480);
                CenterToScreen();
            }

            // The combo is filled from games, and later code reads games[cmbGames.SelectedIndex],
            // so the two must keep the same order.
            ControlHelper.FillCombo<Game>(games, ref cmbGames);

            if (FGID != 0)
            {
                FactorGame fg = FactorGame.Get(FGID);

                // When this changes the index, cmbGames_SelectedIndexChanged resets the player
                // count to the minimum and clears the prices, so the saved values are written only
                // after it.
                cmbGames.SelectedIndex = ControlHelper.GetIndex(fg.GameInfo.ID, games.ToArray());
                cmbGames.Enabled = false;

                txtGameName.Text = fg.GameInfo.Name;

                txtPlayerCount.Text = fg.PlayerCount.ToString();
                dFromDate.Value = fg.StartDate;
                StartTime.SetTime(fg.StartTime);
                chkHollyday.Checked = fg.IsHollyday;

                if (fg.GameInfo.GameTypeInfo.ComputeType == "Number")
                {
                    txtCount.Visible = true;
                    lblCount.Visible = true;

                    rdoTimeCount.Text = "تعداد:";
                }

                // A finished game shows its stored prices, so FGIDCheck's base-price check passes
                // without recomputing; an unfinished one shows the end buttons instead.
                if (fg.IsFinished)
                {
                    txtBasePrice.Text = fg.BasePrice.ToString();
                    txtIncPercent.Text = fg.GameInfo.GameTypeInfo.IncreasePercent.ToString();

                    EndTime.SetTime(fg.EndTime.Value);
                    txtCount.Text = fg.Count.ToString();

                    txtTime.Text = Zaman.GetTime((int)fg.Time);

                    txtGamePrice.Text = Utils.ToNumberString(fg.GamePrice, true);
                    txtIncPrice.Text=Utils.ToNumberString(fg.IncreasePrice ,true);
                    txtPrice.Text=Utils.ToNumberString(fg.Price ,true);
                }
                else
                {
                    btnEndGame.Visible = true;
                    btnAddAnother.Visible = true;
                }
            }
            else if (GID > 0)
            {
                cmbGames.SelectedIndex = ControlHelper.GetIndex(GID, games.ToArray());
                cmbGames.Enabled = false;
            }

            // The shared DbHelper connection is closed once the loads above are done.
            DbHelper.Connection.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Saves start data, end time, count and end date through FactorGame.Update with
        /// DialogResult.Yes; it checks only the start validator and writes no prices or finished
        /// flag.
        /// </summary>
        private void btnEndGame_Click(object sender, EventArgs e)
        {
            if (!ValidatorStartGame.Validate())
                return;

            FactorGame gm = new FactorGame(FGID);
            gm.FactorInfo = new Factor(FID);
            gm.GameInfo = games[cmbGames.SelectedIndex];
            gm.StartDate = dFromDate.Value.Value;
            gm.StartTime = StartTime.GetTime();
            gm.IsHollyday = chkHollyday.Checked;
            gm.PlayerCount = (int)txtPlayerCount.GetValue();
            gm.EndTime = EndTime.GetTime();
            gm.Count = txtCount.GetValue();
            // An end time compared greater than the start keeps the start date; otherwise the game
            // is taken to end the next day.
            gm.EndDate = EndTime > StartTime ?
                dFromDate.Value.Value :
                dFromDate.Value.Value.AddDays(1);

            FactorGame.Update(gm);

            DialogResult = System.Windows.Forms.DialogResult.Yes;
            Close();

            // The game panel row is refreshed after the dialog has closed, as a GameEdit action.
            GamePanelForm.RefreshTable(games[cmbGames.SelectedIndex].ID, ActionType.GameEdit);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FGIDCheck();
        }

        /// <summary>
        /// The new factor dialog opens only when the current game was saved; on a failed check
        /// nothing opens.
        /// </summary>
        private void btnAddAnother_Click(object sender, EventArgs e)
        {
            if (FGIDCheck())
            {
                new FactorAddForm(FID).ShowDialog();
            }
        }

        /// <summary>
        /// بازی را شروع می کند یا در صورت وجود، به پایان می رساند
        /// و در صورت ثبت موفق، مقدار صحیح برمی گرداند
        /// </summary>
        private bool FGIDCheck()
        {
            // Ending a game needs a computed base price: txtBasePrice is cleared on every game
            // change and filled only by the compute button or by loading a finished game.
            if (FGID != 0 && txtBasePrice.Text == "")
            {
                MessageBoxFa.Show("ابتدا تعداد بازیکنان و زمان را وارد کنید", "خطای بازی", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return false;
            }

            if (!ValidatorStartGame.Validate())
                return false;

            // The object starts with ID 0; only the ending branch sets it to FGID, so a started
            // game is always saved as a new record.
            FactorGame gm = new FactorGame(0);
            gm.FactorInfo = new Factor(FID);
            gm.GameInfo = games[cmbGames.SelectedIndex];
            gm.StartDate = dFromDate.Value.Value;
            gm.StartTime = StartTime.GetTime();
            gm.EndTime = null;
            gm.IsHollyday = chkHollyday.Checked;
            gm.PlayerCount = (int)txtPlayerCount.GetValue();

            if (FGID == 0)
            {
                FactorGame.StartGame(gm);

                // Starting a game also sets the factor's type to FactorType.Time.
                Factor.SetFactorType(FID, FactorType.Time);
            }
            else
            {
                // End fields are validated only when ending, after the start fields have passed.
                if (!ValidatorEndGame.Validate())
                    return false;

                gm.ID = FGID;

                gm.EndDate = EndTime > StartTime ?
                    dFromDate.Value.Value :
                    dFromDate.Value.Value.AddDays(1);

                gm.EndTime = EndTime.GetTime();
                gm.Count = txtCount.GetValue();
                // Duration is taken from the read-only txtTime text that the compute step wrote,
                // not recomputed from the pickers.
                gm.Time = Zaman.SetTime(txtTime.Text);
                gm.GamePrice = txtGamePrice.GetValue();
                gm.IncreasePrice = txtIncPrice.GetValue();
                gm.Price = txtPrice.GetValue();
                gm.BasePrice = txtBasePrice.GetValue();
                gm.IsFinished = true;

                FactorGame.EndGame(gm);
            }

            //حتما باید بسته باشه
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();

            // The refresh tells the panel whether a game started or ended, based on FGID.
            GamePanelForm.RefreshTable(
                games[cmbGames.SelectedIndex].ID,
                FGID == 0 ? ActionType.GameStart : ActionType.GameEnd);

            return true;
        }

        /// <summary>
        /// Runs on each combo change and resets the form for the chosen game's type; a computed
        /// price from another game cannot survive.
        /// </summary>
        private void cmbGames_SelectedIndexChanged(object sender, EventArgs e)
        {
            Game selectedGame = games[cmbGames.SelectedIndex];

            CType = selectedGame.GameTypeInfo.ComputeType;
            MinPC = selectedGame.GameTypeInfo.MinPlayerCount;
            MinT = selectedGame.GameTypeInfo.MinTime;

            txtGameName.Text = selectedGame.GameName;
            // The player count defaults to the type's minimum, which is the count at which the
            // increase price is zero.
            txtPlayerCount.Text = MinPC.ToString();

            txtBasePrice.Text = "";
            txtIncPrice.Text = "";

            if (selectedGame.GameTypeInfo.ComputeType != "Number")
            {
                txtCount.Visible = false;
                lblCount.Visible = false;
            }
            else
            {
                txtCount.Visible = true;
                lblCount.Visible = true;
            }
        }

        /// <summary>
        /// Inclusive range check that takes the bounds in either order: InRange(600, 720, 480)
        /// takes the else branch, and 600 &lt;= 720 and 600 &gt;= 480 gives true.
        /// </summary>
        bool InRange(int value, int bound1, int bound2)
        {
            if (bound1 < bound2)
            {
                if (value >= bound1 && value <= bound2)
                    return true;
            }
            else
            {
                if (value <= bound1 && value >= bound2)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the price of the first GameTypePrice row for gameID whose PersonCount equals
        /// personCount, and puts a text label in txtIncPercent; with no match it returns defPrice
        /// unchanged.
        /// </summary>
        double ComputePriceByPlayer(double defPrice, int gameID, int personCount)
        {
            foreach (var item in GameTypePrice.GetList(gameID).Where(item => item.PersonCount == personCount))
            {
                txtIncPercent.Text = "بازیکن";
                return item.Price;
            }

            return defPrice;
        }

        /// <summary>
        /// Wired to btnCompute.Click, it writes the duration, base price, game price, increase
        /// price and total from the pickers and the selected game's type.
        /// </summary>
        private void chkSystem_CheckedChanged(object sender, EventArgs e)
        {
            Game gs = games[cmbGames.SelectedIndex];

            double defPrice = gs.GameTypeInfo.BasePrice;
            double gamePrice;

            int stime = StartTime.GetTime();
            int etime = EndTime.GetTime();

            int time = etime - stime;
            // Wraps the difference into 0 to 1439 minutes so a game past midnight still counts:
            // start 1410 (23:30), end 45 (00:45) gives -1365, then -1365 + 1440 = 75, mod 1440 is
            // 75.
            time = ((time % 1440) + 1440) % 1440;
            txtTime.Text = Zaman.GetTime(time);

            // The holiday price applies only when the box is checked and the type has holiday
            // pricing, with the holiday special price replacing it when the start falls in its
            // range; otherwise the regular special range is tried.
            if (chkHollyday.Checked && gs.GameTypeInfo.HaveHoliday)
            {
                defPrice = gs.GameTypeInfo.HolidayPrice;
                if (gs.GameTypeInfo.HaveHolidaySpec
                    && InRange(stime, gs.GameTypeInfo.HolidaySpecFrom, gs.GameTypeInfo.HolidaySpecTo))
                {
                    defPrice = gs.GameTypeInfo.HolidaySpecPrice;
                }
            }
            else if (gs.GameTypeInfo.HaveSpec
                // بررسی زمان در بازه 
                && InRange(stime, gs.GameTypeInfo.SpecFrom, gs.GameTypeInfo.SpecTo))
            {
                defPrice = gs.GameTypeInfo.SpecPrice;
            }

            txtIncPercent.Text = gs.GameTypeInfo.IncreasePercent.ToString();

            // A per-player price, when one matches the player count, overrides every price chosen
            // above.
            if (gs.GameTypeInfo.ComputeByPlayer)
            {
                defPrice = ComputePriceByPlayer(defPrice, gs.GameTypeInfo.ID, (int)txtPlayerCount.GetValue());
            }
            txtBasePrice.Text = defPrice.ToString();

            // Every kind but the count ("Number") is priced by time: GameTypeAddForm saves either of
            // its two kinds (by the half hour, by the hour) as the combo's text.
            if (gs.GameTypeInfo.ComputeType != "Number")
            {
                // Time-priced games are charged for at least the type's minimum time, with
                // defPrice per hour: 75 minutes at 12000 gives 15000, but a 90-minute minimum
                // gives 18000.
                if (time < gs.GameTypeInfo.MinTime)
                    time = gs.GameTypeInfo.MinTime;

                gamePrice = (time * defPrice) / 60;
            }
            else
            {
                gamePrice = txtCount.GetValue() * defPrice;
            }

            txtGamePrice.Text = Utils.ToNumberString(gamePrice, true);

            // Each player above the minimum adds the type's percent of the game price: 4 players,
            // minimum 2, 10 percent, 15000 gives 2 * 10 * 15000 / 100 = 3000, so the total is
            // 18000.
            double increasePrice = (txtPlayerCount.GetValue() - gs.GameTypeInfo.MinPlayerCount) * txtIncPercent.GetValue() * gamePrice / 100;
            // Fewer players than the minimum would give a negative increase, so it is held at
            // zero.
            if (increasePrice < 0)
                increasePrice = 0;

            txtIncPrice.Text = Utils.ToNumberString(increasePrice, true);
            txtPrice.Text = Utils.ToNumberString(gamePrice + increasePrice, true);
        }

        /// <summary>
        /// Also wired to txtGamePrice.Leave, so hand edits to either amount recompute the total.
        /// </summary>
        private void txtIncPrice_Leave(object sender, EventArgs e)
        {
            txtPrice.Text = (txtGamePrice.GetValue() + txtIncPrice.GetValue()).ToString();
        }

        /// <summary>
        /// Replaces the default required check for cmbGames and txtPlayerCount; other controls keep
        /// the default, because PerformDefault is left unchanged for them.
        /// </summary>
        private void ValidatorStartGame_ValidatePro(object sender, ValidateProEventArgs e)
        {
            switch (e.Control.Name)
            {
                case "cmbGames":
                    e.PerformDefault = false;

                    if (cmbGames.SelectedIndex < 0)
                    {
                        e.ErrorString = "بازی مورد نظر را وارد کنید";
                        e.ValidateOK = false;
                    }
                    break;
                case "txtPlayerCount":
                    e.PerformDefault = false;

                    if (txtPlayerCount.Text == "")
                    {
                        e.ErrorString = "تعداد بازیکنان را وارد کنید";
                        e.ValidateOK = false;
                        break;
                    }

                    // A player count of zero is rejected, since pricing and FactorGame need at
                    // least one player.
                    if (txtPlayerCount.GetValue() <= 0)
                    {
                        e.ErrorString = "تعداد بازیکنان نباید صفر باشد";
                        e.ValidateOK = false;
                        break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Checks end fields: txtCount must be positive only for "Number" types, and the three
        /// amounts must be present and not negative, with zero allowed.
        /// </summary>
        private void ValidatorEndGame_ValidatePro(object sender, ValidateProEventArgs e)
        {
            switch (e.Control.Name)
            {
                case "txtCount":
                    e.PerformDefault = false;
                    if (CType == "Number")
                    {
                        if (txtCount.Text == "")
                        {
                            e.ErrorString = "تعداد بازی را وارد کنید";
                            e.ValidateOK = false;
                            break;
                        }

                        if (txtCount.GetValue() <= 0)
                        {
                            e.ErrorString = "تعداد نمی تواند صفر باشد";
                            e.ValidateOK = false;
                            break;
                        }
                    }
                    break;

                case "txtGamePrice":
                    e.PerformDefault = false;
                    if (txtGamePrice.Text == "")
                    {
                        e.ErrorString = "مبلغ را وارد کنید";
                        e.ValidateOK = false;
                        break;
                    }

                    if (txtGamePrice.GetValue() < 0)
                    {
                        e.ErrorString = "مبلغ نمی تواند منفی باشد";
                        e.ValidateOK = false;
                        break;
                    }
                    break;

                case "txtIncPrice":
                    e.PerformDefault = false;
                    if (txtIncPrice.Text == "")
                    {
                        e.ErrorString = "اضافه مبلغ را وارد کنید";
                        e.ValidateOK = false;
                        break;
                    }

                    if (txtIncPrice.GetValue() < 0)
                    {
                        e.ErrorString = "اضافه مبلغ نمی تواند منفی باشد";
                        e.ValidateOK = false;
                        break;
                    }
                    break;

                case "txtPrice":
                    e.PerformDefault = false;

                    if (txtPrice.Text == "")
                    {
                        e.ErrorString = "مبلغ کل را وارد کنید";
                        e.ValidateOK = false;
                        break;
                    }

                    if (txtPrice.GetValue() < 0)
                    {
                        e.ErrorString = "مبلغ کل نمی تواند منفی باشد";
                        e.ValidateOK = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns both validator extenders.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: btnCompute runs chkSystem_CheckedChanged, both txtGamePrice and
        /// txtIncPrice run txtIncPrice_Leave, and the required flags are split between the start
        /// and end validators.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            btnAdd = new Button();
            btnCancel = new Button();
            grpMain = new GroupBox();
            grpPrice = new GroupBox();
            lblPercent = new Label();
            txtIncPercent = new NumericTextBox();
            lblIncPercent = new Label();
            lblBasePriceCurrency = new CurrencyLabel();
            txtBasePrice = new NumericTextBox();
            rdoTimeCount = new Label();
            btnCompute = new Button();
            lblPriceCurrency = new CurrencyLabel();
            txtPrice = new NumericTextBox();
            lblPrice = new Label();
            lblIncPriceCurrency = new CurrencyLabel();
            txtIncPrice = new NumericTextBox();
            lblIncPrice = new Label();
            txtGamePrice = new NumericTextBox();
            lblGamePriceCurrency = new CurrencyLabel();
            lblGamePrice = new Label();
            grpStart = new GroupBox();
            dFromDate = new ValdaLor.EasyDateTime();
            StartTime = new ValdaLor.EasyMaskedTextBox.EasyTimePicker();
            lblStartTime = new Label();
            chkHollyday = new CheckBox();
            lblDate = new Label();
            txtPlayerCount = new NumericTextBox();
            lblPlayerCount = new Label();
            txtGameName = new TextBox();
            lblGameName = new Label();
            cmbGames = new ComboBox();
            lblGame = new Label();
            grpEnd = new GroupBox();
            EndTime = new ValdaLor.EasyMaskedTextBox.EasyTimePicker();
            txtCount = new NumericTextBox();
            lblCount = new Label();
            txtTime = new TextBox();
            lblTime = new Label();
            lblEndTime = new Label();
            ValidatorStartGame = new ValidatorExtender(components);
            ValidatorEndGame = new ValidatorExtender(components);
            btnEndGame = new Button();
            btnAddAnother = new Button();
            grpMain.SuspendLayout();
            grpPrice.SuspendLayout();
            grpStart.SuspendLayout();
            grpEnd.SuspendLayout();
            SuspendLayout();
            // 
            // btnAdd
            // 
            btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAdd.Location = new System.Drawing.Point(434, 180);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(100, 23);
            btnAdd.TabIndex = 3;
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += new EventHandler(btnAdd_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(540, 180);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 4;
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // grpMain
            // 
            grpMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpMain.Controls.Add(grpPrice);
            grpMain.Controls.Add(grpStart);
            grpMain.Controls.Add(grpEnd);
            grpMain.Location = new System.Drawing.Point(12, 12);
            grpMain.Name = "grpMain";
            grpMain.Size = new System.Drawing.Size(603, 162);
            grpMain.TabIndex = 0;
            grpMain.TabStop = false;
            // 
            // grpPrice
            // 
            grpPrice.Controls.Add(lblPercent);
            grpPrice.Controls.Add(txtIncPercent);
            grpPrice.Controls.Add(lblIncPercent);
            grpPrice.Controls.Add(lblBasePriceCurrency);
            grpPrice.Controls.Add(txtBasePrice);
            grpPrice.Controls.Add(rdoTimeCount);
            grpPrice.Controls.Add(btnCompute);
            grpPrice.Controls.Add(lblPriceCurrency);
            grpPrice.Controls.Add(txtPrice);
            grpPrice.Controls.Add(lblPrice);
            grpPrice.Controls.Add(lblIncPriceCurrency);
            grpPrice.Controls.Add(txtIncPrice);
            grpPrice.Controls.Add(lblIncPrice);
            grpPrice.Controls.Add(txtGamePrice);
            grpPrice.Controls.Add(lblGamePriceCurrency);
            grpPrice.Controls.Add(lblGamePrice);
            grpPrice.Location = new System.Drawing.Point(17, 260);
            grpPrice.Name = "grpPrice";
            grpPrice.Size = new System.Drawing.Size(571, 122);
            grpPrice.TabIndex = 16;
            grpPrice.TabStop = false;
            // 
            // lblPercent
            // 
            lblPercent.AutoSize = true;
            lblPercent.Location = new System.Drawing.Point(30, 36);
            lblPercent.Name = "lblPercent";
            lblPercent.Size = new System.Drawing.Size(31, 13);
            lblPercent.TabIndex = 71;
            // 
            // txtIncPercent
            // 
            txtIncPercent.AcceptNegative = false;
            txtIncPercent.BackColor = System.Drawing.SystemColors.Info;
            txtIncPercent.HasDecimal = false;
            txtIncPercent.Location = new System.Drawing.Point(67, 33);
            txtIncPercent.MaxLength = 17;
            txtIncPercent.Name = "txtIncPercent";
            txtIncPercent.ReadOnly = true;
            txtIncPercent.RightToLeft = RightToLeft.No;
            txtIncPercent.Size = new System.Drawing.Size(100, 21);
            txtIncPercent.TabIndex = 18;
            // 
            // lblIncPercent
            // 
            lblIncPercent.AutoSize = true;
            lblIncPercent.Location = new System.Drawing.Point(173, 36);
            lblIncPercent.Name = "lblIncPercent";
            lblIncPercent.Size = new System.Drawing.Size(111, 13);
            lblIncPercent.TabIndex = 69;
            // 
            // lblBasePriceCurrency
            // 
            lblBasePriceCurrency.Location = new System.Drawing.Point(304, 36);
            lblBasePriceCurrency.Name = "lblBasePriceCurrency";
            lblBasePriceCurrency.Size = new System.Drawing.Size(55, 14);
            lblBasePriceCurrency.TabIndex = 68;
            // 
            // txtBasePrice
            // 
            txtBasePrice.AcceptNegative = false;
            txtBasePrice.BackColor = System.Drawing.SystemColors.Info;
            txtBasePrice.HasDecimal = false;
            txtBasePrice.Location = new System.Drawing.Point(365, 33);
            txtBasePrice.MaxLength = 17;
            txtBasePrice.Name = "txtBasePrice";
            txtBasePrice.ReadOnly = true;
            txtBasePrice.RightToLeft = RightToLeft.No;
            txtBasePrice.Size = new System.Drawing.Size(100, 21);
            txtBasePrice.TabIndex = 17;
            // 
            // rdoTimeCount
            // 
            rdoTimeCount.AutoSize = true;
            rdoTimeCount.Location = new System.Drawing.Point(471, 36);
            rdoTimeCount.Name = "rdoTimeCount";
            rdoTimeCount.Size = new System.Drawing.Size(87, 13);
            rdoTimeCount.TabIndex = 66;
            // 
            // btnCompute
            // 
            btnCompute.Location = new System.Drawing.Point(67, 87);
            btnCompute.Name = "btnCompute";
            btnCompute.Size = new System.Drawing.Size(100, 23);
            btnCompute.TabIndex = 22;
            btnCompute.UseVisualStyleBackColor = true;
            btnCompute.Click += new EventHandler(chkSystem_CheckedChanged);
            // 
            // lblPriceCurrency
            // 
            lblPriceCurrency.Location = new System.Drawing.Point(304, 90);
            lblPriceCurrency.Name = "lblPriceCurrency";
            lblPriceCurrency.Size = new System.Drawing.Size(55, 14);
            lblPriceCurrency.TabIndex = 64;
            // 
            // txtPrice
            // 
            txtPrice.AcceptNegative = false;
            txtPrice.HasDecimal = false;
            txtPrice.Location = new System.Drawing.Point(365, 87);
            txtPrice.MaxLength = 17;
            txtPrice.Name = "txtPrice";
            ValidatorEndGame.SetRequired(txtPrice, true);
            txtPrice.RightToLeft = RightToLeft.No;
            txtPrice.Size = new System.Drawing.Size(100, 21);
            txtPrice.TabIndex = 21;
            // 
            // lblPrice
            // 
            lblPrice.AutoSize = true;
            lblPrice.Location = new System.Drawing.Point(471, 90);
            lblPrice.Name = "lblPrice";
            lblPrice.Size = new System.Drawing.Size(53, 13);
            lblPrice.TabIndex = 62;
            // 
            // lblIncPriceCurrency
            // 
            lblIncPriceCurrency.Location = new System.Drawing.Point(6, 63);
            lblIncPriceCurrency.Name = "lblIncPriceCurrency";
            lblIncPriceCurrency.Size = new System.Drawing.Size(55, 14);
            lblIncPriceCurrency.TabIndex = 61;
            // 
            // txtIncPrice
            // 
            txtIncPrice.AcceptNegative = false;
            txtIncPrice.HasDecimal = false;
            txtIncPrice.Location = new System.Drawing.Point(67, 60);
            txtIncPrice.MaxLength = 17;
            txtIncPrice.Name = "txtIncPrice";
            ValidatorEndGame.SetRequired(txtIncPrice, true);
            txtIncPrice.RightToLeft = RightToLeft.No;
            txtIncPrice.Size = new System.Drawing.Size(100, 21);
            txtIncPrice.TabIndex = 20;
            txtIncPrice.Leave += new EventHandler(txtIncPrice_Leave);
            // 
            // lblIncPrice
            // 
            lblIncPrice.AutoSize = true;
            lblIncPrice.Location = new System.Drawing.Point(173, 63);
            lblIncPrice.Name = "lblIncPrice";
            lblIncPrice.Size = new System.Drawing.Size(100, 13);
            lblIncPrice.TabIndex = 59;
            // 
            // txtGamePrice
            // 
            txtGamePrice.AcceptNegative = false;
            txtGamePrice.HasDecimal = false;
            txtGamePrice.Location = new System.Drawing.Point(365, 60);
            txtGamePrice.MaxLength = 17;
            txtGamePrice.Name = "txtGamePrice";
            ValidatorEndGame.SetRequired(txtGamePrice, true);
            txtGamePrice.RightToLeft = RightToLeft.No;
            txtGamePrice.Size = new System.Drawing.Size(100, 21);
            txtGamePrice.TabIndex = 19;
            txtGamePrice.Leave += new EventHandler(txtIncPrice_Leave);
            // 
            // lblGamePriceCurrency
            // 
            lblGamePriceCurrency.Location = new System.Drawing.Point(304, 63);
            lblGamePriceCurrency.Name = "lblGamePriceCurrency";
            lblGamePriceCurrency.Size = new System.Drawing.Size(55, 14);
            lblGamePriceCurrency.TabIndex = 58;
            // 
            // lblGamePrice
            // 
            lblGamePrice.AutoSize = true;
            lblGamePrice.Location = new System.Drawing.Point(471, 63);
            lblGamePrice.Name = "lblGamePrice";
            lblGamePrice.Size = new System.Drawing.Size(60, 13);
            lblGamePrice.TabIndex = 56;
            // 
            // grpStart
            // 
            grpStart.Controls.Add(dFromDate);
            grpStart.Controls.Add(StartTime);
            grpStart.Controls.Add(lblStartTime);
            grpStart.Controls.Add(chkHollyday);
            grpStart.Controls.Add(lblDate);
            grpStart.Controls.Add(txtPlayerCount);
            grpStart.Controls.Add(lblPlayerCount);
            grpStart.Controls.Add(txtGameName);
            grpStart.Controls.Add(lblGameName);
            grpStart.Controls.Add(cmbGames);
            grpStart.Controls.Add(lblGame);
            grpStart.Location = new System.Drawing.Point(17, 29);
            grpStart.Name = "grpStart";
            grpStart.Size = new System.Drawing.Size(571, 120);
            grpStart.TabIndex = 1;
            grpStart.TabStop = false;
            // 
            // dFromDate
            // 
            dFromDate.CalendarRightToLeft = RightToLeft.Yes;
            dFromDate.CalendarTitleBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dFromDate.Location = new System.Drawing.Point(365, 57);
            dFromDate.Name = "dFromDate";
            dFromDate.RightToLeft = RightToLeft.No;
            dFromDate.Size = new System.Drawing.Size(100, 22);
            dFromDate.TabIndex = 4;
            dFromDate.UsePersianFormat = true;
            // 
            // StartTime
            // 
            StartTime.ByDigit = false;
            StartTime.CaretVisible = true;
            StartTime.CaretWrapsAround = true;
            StartTime.ChopRunningText = false;
            StartTime.Cursor = Cursors.Default;
            StartTime.CutCopyMaskFormat = MaskFormat.IncludePromptAndLiterals;
            StartTime.DeleteKeyShiftsTextLeft = true;
            StartTime.EscapeKeyRevertsValue = false;
            StartTime.ImmediateValueChange = true;
            StartTime.InsertKeyMode = InsertKeyMode.Overwrite;
            StartTime.KeepSelectedIncludesWhitespace = false;
            StartTime.KeepTokenSelected = false;
            StartTime.Location = new System.Drawing.Point(67, 57);
            StartTime.MilliDigitsCount = 0;
            StartTime.Name = "StartTime";
            StartTime.PromptChar = '0';
            StartTime.RightToLeft = RightToLeft.No;
            StartTime.ShowClock = false;
            StartTime.ShowSeconds = false;
            StartTime.ShowUpDown = true;
            StartTime.Size = new System.Drawing.Size(100, 21);
            StartTime.SplitChars = null;
            StartTime.TabIndex = 6;
            StartTime.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            StartTime.Use24Hour = true;
            StartTime.UseMaxValueIfTooLarge = false;
            StartTime.ValuesCarryOver = false;
            StartTime.ValuesWrapAround = true;
            StartTime.ValuesWrapIfNoCarryRoom = true;
            StartTime.ValueTooLargeFixMode = default(ValdaLor.EasyMaskedTextBox.ValueFixMode);
            StartTime.ValueTooSmallFixMode = default(ValdaLor.EasyMaskedTextBox.ValueFixMode);
            // 
            // lblStartTime
            // 
            lblStartTime.AutoSize = true;
            lblStartTime.Location = new System.Drawing.Point(173, 60);
            lblStartTime.Name = "lblStartTime";
            lblStartTime.Size = new System.Drawing.Size(73, 13);
            lblStartTime.TabIndex = 56;
            // 
            // chkHollyday
            // 
            chkHollyday.AutoSize = true;
            chkHollyday.Location = new System.Drawing.Point(288, 59);
            chkHollyday.Name = "chkHollyday";
            chkHollyday.Size = new System.Drawing.Size(71, 17);
            chkHollyday.TabIndex = 5;
            chkHollyday.UseVisualStyleBackColor = true;
            // 
            // lblDate
            // 
            lblDate.AutoSize = true;
            lblDate.Location = new System.Drawing.Point(471, 60);
            lblDate.Name = "lblDate";
            lblDate.Size = new System.Drawing.Size(63, 13);
            lblDate.TabIndex = 53;
            // 
            // txtPlayerCount
            // 
            txtPlayerCount.AcceptNegative = false;
            txtPlayerCount.HasDecimal = false;
            txtPlayerCount.Location = new System.Drawing.Point(365, 85);
            txtPlayerCount.MaxLength = 17;
            txtPlayerCount.Name = "txtPlayerCount";
            ValidatorStartGame.SetRequired(txtPlayerCount, true);
            txtPlayerCount.RightToLeft = RightToLeft.No;
            txtPlayerCount.Size = new System.Drawing.Size(100, 21);
            txtPlayerCount.TabIndex = 7;
            // 
            // lblPlayerCount
            // 
            lblPlayerCount.AutoSize = true;
            lblPlayerCount.Location = new System.Drawing.Point(471, 88);
            lblPlayerCount.Name = "lblPlayerCount";
            lblPlayerCount.Size = new System.Drawing.Size(63, 13);
            lblPlayerCount.TabIndex = 51;
            // 
            // txtGameName
            // 
            txtGameName.BackColor = System.Drawing.SystemColors.Info;
            txtGameName.Location = new System.Drawing.Point(67, 30);
            txtGameName.Name = "txtGameName";
            txtGameName.ReadOnly = true;
            txtGameName.Size = new System.Drawing.Size(100, 21);
            txtGameName.TabIndex = 3;
            // 
            // lblGameName
            // 
            lblGameName.AutoSize = true;
            lblGameName.Location = new System.Drawing.Point(173, 33);
            lblGameName.Name = "lblGameName";
            lblGameName.Size = new System.Drawing.Size(42, 13);
            lblGameName.TabIndex = 34;
            // 
            // cmbGames
            // 
            cmbGames.AutoCompleteSource = AutoCompleteSource.CustomSource;
            cmbGames.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbGames.FormattingEnabled = true;
            cmbGames.Location = new System.Drawing.Point(365, 30);
            cmbGames.Name = "cmbGames";
            ValidatorStartGame.SetRequired(cmbGames, true);
            cmbGames.Size = new System.Drawing.Size(100, 21);
            cmbGames.TabIndex = 2;
            cmbGames.SelectedIndexChanged += new EventHandler(cmbGames_SelectedIndexChanged);
            // 
            // lblGame
            // 
            lblGame.AutoSize = true;
            lblGame.Location = new System.Drawing.Point(471, 33);
            lblGame.Name = "lblGame";
            lblGame.Size = new System.Drawing.Size(59, 13);
            lblGame.TabIndex = 32;
            // 
            // grpEnd
            // 
            grpEnd.Controls.Add(EndTime);
            grpEnd.Controls.Add(txtCount);
            grpEnd.Controls.Add(lblCount);
            grpEnd.Controls.Add(txtTime);
            grpEnd.Controls.Add(lblTime);
            grpEnd.Controls.Add(lblEndTime);
            grpEnd.Location = new System.Drawing.Point(17, 162);
            grpEnd.Name = "grpEnd";
            grpEnd.Size = new System.Drawing.Size(571, 92);
            grpEnd.TabIndex = 10;
            grpEnd.TabStop = false;
            // 
            // EndTime
            // 
            EndTime.ByDigit = false;
            EndTime.CaretVisible = true;
            EndTime.CaretWrapsAround = true;
            EndTime.ChopRunningText = false;
            EndTime.Cursor = Cursors.Default;
            EndTime.CutCopyMaskFormat = MaskFormat.IncludePromptAndLiterals;
            EndTime.DeleteKeyShiftsTextLeft = true;
            EndTime.EscapeKeyRevertsValue = false;
            EndTime.ImmediateValueChange = true;
            EndTime.InsertKeyMode = InsertKeyMode.Overwrite;
            EndTime.KeepSelectedIncludesWhitespace = false;
            EndTime.KeepTokenSelected = false;
            EndTime.Location = new System.Drawing.Point(365, 30);
            EndTime.MilliDigitsCount = 0;
            EndTime.Name = "EndTime";
            EndTime.PromptChar = '0';
            EndTime.RightToLeft = RightToLeft.No;
            EndTime.ShowClock = false;
            EndTime.ShowSeconds = false;
            EndTime.ShowUpDown = true;
            EndTime.Size = new System.Drawing.Size(100, 21);
            EndTime.SplitChars = null;
            EndTime.TabIndex = 10;
            EndTime.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            EndTime.Use24Hour = true;
            EndTime.UseMaxValueIfTooLarge = false;
            EndTime.ValuesCarryOver = false;
            EndTime.ValuesWrapAround = true;
            EndTime.ValuesWrapIfNoCarryRoom = true;
            EndTime.ValueTooLargeFixMode = default(ValdaLor.EasyMaskedTextBox.ValueFixMode);
            EndTime.ValueTooSmallFixMode = default(ValdaLor.EasyMaskedTextBox.ValueFixMode);
            // 
            // txtCount
            // 
            txtCount.AcceptNegative = false;
            txtCount.HasDecimal = false;
            txtCount.Location = new System.Drawing.Point(67, 30);
            txtCount.MaxLength = 17;
            txtCount.Name = "txtCount";
            ValidatorEndGame.SetRequired(txtCount, true);
            txtCount.RightToLeft = RightToLeft.No;
            txtCount.Size = new System.Drawing.Size(100, 21);
            txtCount.TabIndex = 12;
            // 
            // lblCount
            // 
            lblCount.AutoSize = true;
            lblCount.Location = new System.Drawing.Point(173, 33);
            lblCount.Name = "lblCount";
            lblCount.Size = new System.Drawing.Size(57, 13);
            lblCount.TabIndex = 53;
            // 
            // txtTime
            // 
            txtTime.BackColor = System.Drawing.SystemColors.Info;
            txtTime.Location = new System.Drawing.Point(365, 57);
            txtTime.Name = "txtTime";
            txtTime.ReadOnly = true;
            txtTime.RightToLeft = RightToLeft.No;
            txtTime.Size = new System.Drawing.Size(100, 21);
            txtTime.TabIndex = 13;
            // 
            // lblTime
            // 
            lblTime.AutoSize = true;
            lblTime.Location = new System.Drawing.Point(471, 60);
            lblTime.Name = "lblTime";
            lblTime.Size = new System.Drawing.Size(78, 13);
            lblTime.TabIndex = 51;
            // 
            // lblEndTime
            // 
            lblEndTime.AutoSize = true;
            lblEndTime.Location = new System.Drawing.Point(471, 33);
            lblEndTime.Name = "lblEndTime";
            lblEndTime.Size = new System.Drawing.Size(68, 13);
            lblEndTime.TabIndex = 49;
            // 
            // ValidatorStartGame
            // 
            ValidatorStartGame.ValidatePro += new EventHandler<ValidateProEventArgs>(ValidatorStartGame_ValidatePro);
            // 
            // ValidatorEndGame
            // 
            ValidatorEndGame.ValidatePro += new EventHandler<ValidateProEventArgs>(ValidatorEndGame_ValidatePro);
            // 
            // btnEndGame
            // 
            btnEndGame.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnEndGame.Location = new System.Drawing.Point(182, 180);
            btnEndGame.Name = "btnEndGame";
            btnEndGame.Size = new System.Drawing.Size(100, 23);
            btnEndGame.TabIndex = 1;
            btnEndGame.UseVisualStyleBackColor = true;
            btnEndGame.Visible = false;
            btnEndGame.Click += new EventHandler(btnEndGame_Click);
            // 
            // btnAddAnother
            // 
            btnAddAnother.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAddAnother.Location = new System.Drawing.Point(288, 180);
            btnAddAnother.Name = "btnAddAnother";
            btnAddAnother.Size = new System.Drawing.Size(140, 23);
            btnAddAnother.TabIndex = 2;
            btnAddAnother.UseVisualStyleBackColor = true;
            btnAddAnother.Visible = false;
            btnAddAnother.Click += new EventHandler(btnAddAnother_Click);
            // 
            // FactorGameAddForm
            // 
            AcceptButton = btnAdd;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(627, 215);
            Controls.Add(btnAddAnother);
            Controls.Add(btnEndGame);
            Controls.Add(btnAdd);
            Controls.Add(btnCancel);
            Controls.Add(grpMain);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FactorGameAddForm";
            Load += new EventHandler(FactorGameAddForm_Load);
            grpMain.ResumeLayout(false);
            grpPrice.ResumeLayout(false);
            grpPrice.PerformLayout();
            grpStart.ResumeLayout(false);
            grpStart.PerformLayout();
            grpEnd.ResumeLayout(false);
            grpEnd.PerformLayout();
            ResumeLayout(false);
        }
    }
}
