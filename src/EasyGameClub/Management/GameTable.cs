/*
 * Shows one game table as a tile with its picture, name, elapsed or remaining play time, reserver
 * name and today's reservations, with buttons and a back colour that follow the table's state.
 * SetGame must run first, since every other member reads the game field; it loads the session
 * record when the game is marked playing and then calls RefreshData. ApplyFactorGame copies that
 * record into the shared fields fId, gfId, start, end and EndTime, which ShowTime, RefreshData and
 * the click handlers all read. ReadData applies outside change notifications after filtering them
 * by game ID or factor ID, and a one-second timer redraws the time while playing.
 */
using ValdaLor.Code;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EasyGameClub.Properties;
using ValdaLor.Classes;
namespace EasyGameClub.Management
{
    public class GameTable : UserControl
    {
        // اطلاعات فاکتور مربوط به بازی
        private int fId;

        // شناسه رکورد بازی
        private int gfId;

        // اطلاعات بازی
        private Game game;

        // اطلاعات بازی فاکتوری
        private FactorGame fg;

        // تاریخ و زمان شروع بازی
        private DateTime start;

        // تاریخ و زمان پایان بازی
        private DateTime? end;
        /// <summary>
        /// Allowed play length in minutes, parsed from the record's EndCondition; zero or less
        /// means no limit, so ShowTime counts elapsed time up instead of remaining time down.
        /// </summary>
        private int EndTime;
        /// <summary>
        /// Flipped on each tick once the allowed time has run out while playing, so the back colour
        /// alternates between orange and red.
        /// </summary>
        private bool blink;
        private IContainer components;
        private PictureBox pbxPanel;
        private Label lblName;
        private Label lblTime;
        private Button btnFood;
        private Button btnService;
        private Button btnTime;
        private Button btnLock;
        private Timer timer;
        private Label lblReserver;
        private Button btnChange;
        private Label lblReserve;
        private Button btnReserveDelete;
        private ToolTip toolTip;
        private string reserverName = "";
        /// <summary>
        /// ShowReserves headlines only element 0 and lists all of them in the tooltip, so the order
        /// of this list decides which reservation is shown and deleted.
        /// </summary>
        private System.Collections.Generic.List<Reserve> reserves = new System.Collections.Generic.List<Reserve>();
        public GameTable()
        {
            this.InitializeComponent();
        }
        public void SetGame(Game game)
        {
            this.game = game;
            this.lblName.Text = this.game.Name;
            // The image is picked by the game type ID and set only when that file exists;
            // otherwise the picture stays empty.
            if (System.IO.File.Exists(Spec.CurrentDirectory + "Res\\Images\\Game\\" + this.game.GameTypeInfo.ID + ".png"))
            {
                this.pbxPanel.ImageLocation = Spec.CurrentDirectory + "Res\\Images\\Game\\" + this.game.GameTypeInfo.ID + ".png";
            }

            // اگر بازی در حال انجام است اطلاعات مربوط به حضور افراد در بازی - زمان شروع و زمان مجاز بارا
            //بدست می آوریم
            if (game.IsPlaying)
            {
                // اطلاعات بازی فاکتوری را بدست می آوریم
                this.LoadPlayingFactorGame();

                // اگر رکوردی برای بازی فاکتوری وجود نداشت
                if (this.fg == null)
                {
                    // در دیتابیس بازی را از حالت در حال انجام خارج می کنیم
                    Game.SetPlaying(game.ID, false);

                    // وضعیت بازی در شئ جاری نیز از حالت در حال انجام خارج می شود
                    game.IsPlaying = false;
                }
                else
                {
                    // نام فرد رزروکننده را نمایش می دهیم
                    this.reserverName = this.fg.PersonInfo.Name;
                    this.lblReserver.Text = this.reserverName;
                }
            }
            // Runs in both branches, after IsPlaying may have been cleared, so a playing flag with
            // no session record is shown as an empty table.
            this.RefreshData();
        }
        public void LoadReserve()
        {
            this.reserves = Reserve.GetList(System.DateTime.Today, System.DateTime.Today, true, this.game.ID, null);
            this.ShowReserves();
        }
        public void SetReserve(System.Collections.Generic.List<Reserve> reserves)
        {
            // Keeps the caller's list reference, so removals in btnReserveDelete_Click change that
            // same list.
            this.reserves = reserves;
            this.ShowReserves();
        }
        private void ShowReserves()
        {
            if (this.reserves != null && this.reserves.Count > 0)
            {
                // Only the first reservation's time is shown, and its ID goes into Tag, which
                // btnReserveDelete_Click casts back to int.
                this.lblReserve.Text = "رزرو: " + this.reserves[0].Time.To_PersianShortTime();
                this.lblReserve.Tag = this.reserves[0].ID;
                this.btnReserveDelete.Visible = (this.lblReserve.Visible = true);
                string tooltipText = "";
                foreach (Reserve reserve in this.reserves)
                {
                    // Adds one line per reservation, so two reservations give two time-and-name
                    // lines ending in CRLF.
                    tooltipText = tooltipText + reserve.Time.To_PersianShortTime() + " " + reserve.PersonInfo.Name + "\r\n";
                }
                tooltipText = tooltipText.Substring(0, tooltipText.Length - 1);
                this.toolTip.SetToolTip(this.lblReserve, tooltipText);
                return;
            }
            // With a null or empty list, both the label and its delete button are hidden.
            this.btnReserveDelete.Visible = (this.lblReserve.Visible = false);
        }
        private void LoadPlayingFactorGame()
        {
            // Looks up the record by game alone, with no factor given; SetGame and the GameAdd
            // notification use this, and the result may be null.
            this.fg = FactorGame.GetByGame(this.game.ID, null, false);
            this.ApplyFactorGame();
        }
        private void LoadFactorGameByFactor()
        {
            // Looks up the record for this game within the factor fId, so fId must be set before
            // this call.
            this.fg = FactorGame.GetByGame(this.game.ID, this.fId, null);
            this.ApplyFactorGame();
        }
        private void ApplyFactorGame()
        {
            // A null record leaves every shared field unchanged; SetGame checks fg itself
            // afterwards.
            if (this.fg == null)
            {
                return;
            }
            this.fId = this.fg.FactorInfo.ID;
            this.gfId = this.fg.ID;
            // StartTime holds minutes since midnight, so 605 becomes 10:05 on the record's start
            // date.
            this.start = new DateTime(this.fg.StartDate.Year, this.fg.StartDate.Month, this.fg.StartDate.Day, this.fg.StartTime / 60, this.fg.StartTime % 60, 0);
            if (this.fg.EndDate.HasValue)
            {
                // EndTime is split the same way; with no EndDate, end is cleared and RefreshData
                // shows no final time.
                this.end = new DateTime?(new DateTime(this.fg.EndDate.Value.Year, this.fg.EndDate.Value.Month, this.fg.EndDate.Value.Day, this.fg.EndTime.Value / 60, this.fg.EndTime.Value % 60, 0));
            }
            else
            {
                this.end = null;
            }
            // An empty EndCondition clears the limit. btnLock_Click resets it to 0 before
            // starting a new session.
            if (this.fg.EndCondition != "")
            {
                // A value such as 90 gives a 90-minute limit; int.Parse throws on text that is not
                // a whole number.
                this.EndTime = int.Parse(this.fg.EndCondition);
            }
            else
            {
                this.EndTime = 0;
            }
            this.reserverName = this.fg.PersonInfo.Name;
            this.lblReserver.Text = this.reserverName;
            // The caption depends on whether the factor type equals a computed constant string,
            // picking one of the two captions.
            this.btnTime.Text = ((this.fg.FactorInfo.Type == (-1060618354 ^ -1060605250).ToString()) ? "قطع زمان" : "دادن زمان");
        }
        public void ReadData(int id, ActionType type)
        {
            // Game actions go on only when id is this game's ID, and factor actions only when id
            // is the loaded fId; any other action type does nothing.
            switch (type)
            {
                case ActionType.GameAdd:
                case ActionType.GameEnd:
                case ActionType.GameEdit:
                case ActionType.GameDelete:
                case ActionType.ReserveChange:
                    if (this.game.ID != id)
                    {
                        return;
                    }
                    break;
                case ActionType.FactorAdd:
                case ActionType.FactorEdit:
                case ActionType.FactorDelete:
                    if (this.fId != id)
                    {
                        return;
                    }
                    break;
            }
            switch (type)
            {
                case ActionType.GameAdd:

                    // اطلاعات بازی فاکتوری را دوباره بدست می آوریم
                    this.LoadPlayingFactorGame();

                    // اگر اطلاعات بازی با موفقیت خوانده شوند
                    if (this.gfId > 0)
                    {
                        // وضعیت بازی را در حال انجام قرار می دهیم
                        this.game.IsPlaying = true;

                        // نمایش اطلاعات میز بازی را به روز رسانی می کنیم
                        this.RefreshData();
                    }
                    break;
                case ActionType.GameEnd:
                    // IsPlaying is cleared before the reload, so RefreshData shows the ended
                    // session in the blue state with its end time.
                    this.game.IsPlaying = false;
                    this.LoadFactorGameByFactor();
                    this.RefreshData();
                    break;
                case ActionType.GameEdit:
                    this.LoadFactorGameByFactor();
                    this.RefreshData();
                    break;
                case ActionType.GameDelete:
                    // Resetting the IDs to zero makes RefreshData choose the green empty layout;
                    // lblTime is cleared afterwards because RefreshData may still write the old
                    // end time from end.
                    this.game.IsPlaying = false;
                    this.fId = 0;
                    this.gfId = 0;
                    this.reserverName = string.Empty;
                    this.lblReserver.Text = this.reserverName;
                    this.RefreshData();
                    this.lblTime.Text = string.Empty;
                    break;
                case ActionType.FactorAdd:
                case ActionType.FactorEdit:
                    // The filter above already required id to equal fId; no RefreshData follows,
                    // so only the fields, reserver label and time-button caption change.
                    this.fId = id;
                    this.LoadFactorGameByFactor();
                    break;
                case ActionType.FactorDelete:
                    // Handled exactly like GameDelete.
                    this.game.IsPlaying = false;
                    this.fId = 0;
                    this.gfId = 0;
                    this.reserverName = string.Empty;
                    this.lblReserver.Text = this.reserverName;
                    this.RefreshData();
                    this.lblTime.Text = string.Empty;
                    break;
                case ActionType.ReserveChange:
                    this.LoadReserve();
                    break;
            }
        }
        public void RefreshData()
        {
            // Red while playing, with the timer redrawing each second; otherwise blue when a
            // factor is still attached and green when fId is zero.
            if (this.game.IsPlaying)
            {
                this.btnFood.Visible = true;
                this.btnService.Visible = true;
                this.btnTime.Visible = true;
                this.btnChange.Visible = true;
                this.btnLock.Text = "بازی";
                this.BackColor = Color.FromArgb(255, 0, 0);
                this.ShowTime(System.DateTime.Now);
                this.timer.Start();
                return;
            }
            // Stopping the timer freezes the display, and a finished session shows its time from
            // start up to end.
            this.timer.Stop();
            this.btnLock.Text = "خالی";
            this.btnChange.Visible = false;
            if (this.fId == 0)
            {
                this.btnFood.Visible = false;
                this.btnService.Visible = false;
                this.btnTime.Visible = false;
                this.BackColor = Color.FromArgb(192, 255, 192);
            }
            else
            {
                this.btnFood.Visible = true;
                this.btnService.Visible = true;
                this.btnTime.Visible = true;
                this.BackColor = Color.FromArgb(100, 200, 255);
            }
            if (this.end.HasValue)
            {
                this.ShowTime(this.end.Value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the 130 by 285 tile; the food, service, time, change and reserve controls start
        /// hidden until RefreshData or ShowReserves shows them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblName = new Label();
            this.lblTime = new Label();
            this.pbxPanel = new PictureBox();
            this.btnFood = new Button();
            this.btnService = new Button();
            this.btnTime = new Button();
            this.btnLock = new Button();
            this.timer = new Timer(this.components);
            this.lblReserver = new Label();
            this.btnChange = new Button();
            this.lblReserve = new Label();
            this.btnReserveDelete = new Button();
            this.toolTip = new ToolTip(this.components);
            ((ISupportInitialize)this.pbxPanel).BeginInit();
            base.SuspendLayout();
            this.lblName.Font = new Font("XB Nazanin", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblName.Location = new Point(5, 130);
            this.lblName.Name = "lblName";
            this.lblName.RightToLeft = RightToLeft.Yes;
            this.lblName.Size = new Size(120, 18);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "بازیکن";
            this.lblName.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTime.Font = new Font("XB Nazanin", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTime.Location = new Point(29, 154);
            this.lblTime.Name = "lblTime";
            this.lblTime.RightToLeft = RightToLeft.Yes;
            this.lblTime.Size = new Size(96, 18);
            this.lblTime.TabIndex = 3;
            this.lblTime.TextAlign = ContentAlignment.MiddleLeft;
            this.pbxPanel.Cursor = Cursors.Hand;
            this.pbxPanel.Location = new Point(5, 5);
            this.pbxPanel.Name = "pbxPanel";
            this.pbxPanel.Size = new Size(120, 120);
            this.pbxPanel.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbxPanel.TabIndex = 1;
            this.pbxPanel.TabStop = false;
            this.btnFood.Font = new Font("XB Nazanin", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnFood.Location = new Point(67, 179);
            this.btnFood.Name = "btnFood";
            this.btnFood.Size = new Size(58, 23);
            this.btnFood.TabIndex = 4;
            this.btnFood.Text = "خوردنی";
            this.btnFood.UseVisualStyleBackColor = true;
            this.btnFood.Visible = false;
            this.btnFood.Click += new EventHandler(this.btnFood_Click);
            this.btnService.Font = new Font("XB Nazanin", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnService.Location = new Point(5, 179);
            this.btnService.Name = "btnService";
            this.btnService.Size = new Size(58, 23);
            this.btnService.TabIndex = 5;
            this.btnService.Text = "سرویس";
            this.btnService.UseVisualStyleBackColor = true;
            this.btnService.Visible = false;
            this.btnService.Click += new EventHandler(this.btnService_Click);
            this.btnTime.Font = new Font("XB Nazanin", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnTime.Location = new Point(5, 205);
            this.btnTime.Name = "btnTime";
            this.btnTime.Size = new Size(120, 23);
            this.btnTime.TabIndex = 6;
            this.btnTime.Text = "قطع زمان";
            this.btnTime.UseVisualStyleBackColor = true;
            this.btnTime.Visible = false;
            this.btnTime.Click += new EventHandler(this.btnTime_Click);
            this.btnLock.Font = new Font("XB Nazanin", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnLock.Location = new Point(5, 231);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new Size(120, 23);
            this.btnLock.TabIndex = 8;
            this.btnLock.Text = "خالی";
            this.btnLock.UseVisualStyleBackColor = true;
            this.btnLock.Click += new EventHandler(this.btnLock_Click);
            this.timer.Interval = 1000;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            this.lblReserver.Font = new Font("XB Nazanin", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblReserver.Location = new Point(8, 259);
            this.lblReserver.Name = "lblReserver";
            this.lblReserver.RightToLeft = RightToLeft.Yes;
            this.lblReserver.Size = new Size(113, 18);
            this.lblReserver.TabIndex = 9;
            this.lblReserver.TextAlign = ContentAlignment.MiddleCenter;
            this.btnChange.BackColor = Color.Transparent;
            this.btnChange.FlatAppearance.BorderSize = 0;
            this.btnChange.FlatStyle = FlatStyle.Flat;
            this.btnChange.Font = new Font("XB Nazanin", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnChange.Image = Resources.Edit_16;
            this.btnChange.Location = new Point(5, 153);
            this.btnChange.Margin = new Padding(0);
            this.btnChange.Name = "btnChange";
            this.btnChange.Padding = new Padding(0, 0, 2, 2);
            this.btnChange.Size = new Size(20, 20);
            this.btnChange.TabIndex = 13;

            this.btnChange.UseVisualStyleBackColor = false;
            this.btnChange.Visible = false;
            this.btnChange.Click += new EventHandler(this.btnChange_Click);
            this.lblReserve.BackColor = SystemColors.Info;
            this.lblReserve.Font = new Font("XB Nazanin", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblReserve.Location = new Point(20, 0);
            this.lblReserve.Name = "lblReserve";
            this.lblReserve.RightToLeft = RightToLeft.Yes;
            this.lblReserve.Size = new Size(110, 20);
            this.lblReserve.TabIndex = 14;
            this.lblReserve.Text = "رزرو";
            this.lblReserve.TextAlign = ContentAlignment.MiddleLeft;
            this.lblReserve.Visible = false;
            this.btnReserveDelete.BackColor = SystemColors.Info;
            this.btnReserveDelete.FlatAppearance.BorderSize = 0;
            this.btnReserveDelete.FlatStyle = FlatStyle.Flat;
            this.btnReserveDelete.Font = new Font("XB Nazanin", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnReserveDelete.Image = Resources.Cancel_16;
            this.btnReserveDelete.Location = new Point(0, 0);
            this.btnReserveDelete.Margin = new Padding(0);
            this.btnReserveDelete.Name = "btnReserveDelete";
            this.btnReserveDelete.Padding = new Padding(0, 0, 2, 2);
            this.btnReserveDelete.Size = new Size(20, 20);
            this.btnReserveDelete.TabIndex = 16;
            this.toolTip.SetToolTip(this.btnReserveDelete, "حذف رزرو");
            this.btnReserveDelete.UseVisualStyleBackColor = false;
            this.btnReserveDelete.Visible = false;
            this.btnReserveDelete.Click += new EventHandler(this.btnReserveDelete_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 255, 192);
            base.Controls.Add(this.btnReserveDelete);
            base.Controls.Add(this.lblReserve);
            base.Controls.Add(this.btnChange);
            base.Controls.Add(this.lblReserver);
            base.Controls.Add(this.btnLock);
            base.Controls.Add(this.btnTime);
            base.Controls.Add(this.btnService);
            base.Controls.Add(this.btnFood);
            base.Controls.Add(this.lblTime);
            base.Controls.Add(this.lblName);
            base.Controls.Add(this.pbxPanel);
            base.Name = "PnlGame";
            base.Size = new Size(130, 285);

            ((ISupportInitialize)this.pbxPanel).EndInit();
            base.ResumeLayout(false);
        }
        private void btnFood_Click(object sender, System.EventArgs e)
        {
            // The food, service, lock, time and change handlers each silence the panel alarm
            // before opening their dialog.
            GamePanelForm.StopAlarm();
            new FactorProductAddForm(0, this.fId).ShowDialog();
        }
        private void btnService_Click(object sender, System.EventArgs e)
        {
            GamePanelForm.StopAlarm();
            new FactorServiceAddForm(0, this.fId).ShowDialog();
        }
        private void btnLock_Click(object sender, System.EventArgs e)
        {
            GamePanelForm.StopAlarm();
            if (this.game.IsPlaying)
            {
                // While playing, the lock button opens the current session record for editing
                // instead of starting a new one.
                new FactorGameAddForm(this.gfId, this.fId, this.game.ID).ShowDialog();
            }
            else
            {
                // Clears the old limit first, so a leftover EndTime cannot mark the new session as
                // over time.
                this.EndTime = 0;
                string factorNumber = Factor.GetFactorNumber();
                Factor factor = new Factor(0, factorNumber);
                factor.Type = "6";
                factor.Date = System.DateTime.Today;
                // A temporary factor is inserted first, so the dialog has a factor ID to attach
                // the game to.
                factor.ID = Factor.InsertTemp(factor);
                // On OK the new factor becomes fId and its record is loaded; on any other result
                // the temporary factor is deleted, leaving no empty factor behind.
                if (new FactorGameAddForm(0, factor.ID, this.game.ID).ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.fId = factor.ID;
                    this.LoadFactorGameByFactor();
                    this.game.IsPlaying = true;
                    this.RefreshData();
                }
                else
                {
                    Factor.Delete(factor.ID);
                }
            }
        }
        private void btnTime_Click(object sender, System.EventArgs e)
        {
            GamePanelForm.StopAlarm();
            new FactorAddForm(this.fId).ShowDialog();
        }
        private void ShowTime(System.DateTime time)
        {
            System.TimeSpan timeSpan = new System.TimeSpan(time.Ticks);
            System.TimeSpan startTime = new System.TimeSpan(this.start.Ticks);
            // Both values come from full Ticks including the date, and the difference is cut down
            // to whole minutes.
            int minutes = (int)timeSpan.Subtract(startTime).TotalMinutes;
            // Wraps the minutes into 0 to 1439, so 1500 becomes 60 and -10 becomes 1430.
            minutes = (minutes % 1440 + 1440) % 1440;
            if (this.EndTime <= 0)
            {
                this.lblTime.Text = "زمان: " + Zaman.GetTime(minutes);
            }
            else
            {
                // With EndTime 90 and 30 minutes used, the label shows 60 minutes remaining.
                if (this.EndTime > minutes)
                {
                    this.lblTime.Text = "مجاز: " + Zaman.GetTime(this.EndTime - minutes);
                }
                else
                {
                    // Checking the current text makes the alarm fire only on the first tick after
                    // time runs out, not every second.
                    if (this.lblTime.Text != "زمان مجاز به پایان رسید")
                    {
                        this.lblTime.Text = "زمان مجاز به پایان رسید";
                        if (PanelSettings.AlarmEnable)
                        {
                            GamePanelForm.PlayAlarm();
                        }
                    }
                    // Blinks only while playing; a finished session drawn by RefreshData keeps its
                    // fixed colour.
                    if (this.game.IsPlaying)
                    {
                        this.blink = !this.blink;
                        this.BackColor = (this.blink ? Color.FromArgb(255, 200, 100) : Color.FromArgb(255, 0, 0));
                    }
                }
            }
        }
        private void timer_Tick(object sender, System.EventArgs e)
        {
            this.ShowTime(System.DateTime.Now);
        }
        private void btnChange_Click(object sender, System.EventArgs e)
        {
            GamePanelForm.StopAlarm();
            // The limit is read again from the database only when the dialog returns OK, and an
            // empty EndCondition again means zero.
            if (new TimeDisplayingForm(this.gfId).ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            FactorGame factorGame = FactorGame.Get(this.gfId);
            this.EndTime = factorGame.EndCondition != "" ? int.Parse(factorGame.EndCondition) : 0;
        }
        /// <summary>
        /// Changes the status of the shown reservation, whose ID sits in lblReserve.Tag, removes it
        /// from the local list and redraws, so the next reservation in the list takes its place.
        /// </summary>
        private void btnReserveDelete_Click(object sender, System.EventArgs e)
        {
            // شناسه رزرو در برچسب نوع رزرو
            int idReserve = (int)this.lblReserve.Tag;

            // وضعیت پذیرایی رزرو را تغییر می دهیم
            Reserve.ChangeStatus(idReserve);

            // رزرو را از لیست رزروها حذف می کنیم
            this.reserves.Remove(this.reserves.Find(r => r.ID == idReserve));

            // برچسب های رزرو را به روز رسانی می کنیم
            this.ShowReserves();
        }
    }
}
