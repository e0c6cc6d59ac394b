/*
 * A dialog that adds a new game reservation or edits an existing one. On load it fills the
 * customer and game lists, and it closes at once if either list is empty. When editing, it shows
 * the stored reservation and locks the game choice. On save, the validator checks the required
 * controls through bizLogc_ValidatePro, and the user is asked to confirm if other bookings are
 * close in time. The reservation is then inserted or updated, and the game's panel is refreshed.
 * Combo selections are read by index into _PersonList and _GameList, so each list must match the
 * order its combo was bound with.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EasyGameClub.Framework;
using ValdaLor.Classes;
using ValdaLor.Code;
using static ValdaLor.Code.Utils;
using ValdaLor.Controls;
using ValdaLor.EasyMaskedTextBox;
using ValdaLor.Forms;

namespace EasyGameClub.Management
{
    public class ReserveAddForm : LocalForm
    {
        /// <summary>
        /// Zero means a new reservation. Any other value is the ID of the reservation being edited,
        /// and it decides between Insert and Update on save.
        /// </summary>
        private int _Id;
        private List<Person> _PersonList;
        private List<Game> _GameList;

        private System.ComponentModel.IContainer components;
        private GroupBox GrpMain;
        private ValidatorExtender bizLogc;
        private Button btnSave;
        private Button btnCancel;
        private Label LblDate;
        private TextBox TxtDesc;
        private Label LblDesc;
        private Label LblPerson;
        private ValdaLor.EasyDateTime EntDate;
        private Button BtnAddPerson;
        private ComboBox CboGame;
        private Label LblGame;
        private EasyTimePicker EntTime;
        private Label LblTime;
        private EasyMultiColumnComboBox CboPerson;

        public ReserveAddForm(int id)
        {
            InitializeComponent();
            _Id = id;
        }

        private void ReserveAddForm_Load(object sender, EventArgs e)
        {
            // The designer turns on Persian date format, so it is only switched off when the entry
            // language is English.
            if (DisplayData.EnterDateLanguage == DateLanguages.English)
                EntDate.UsePersianFormat = false;

            EntDate.Value = DateTime.Today;
            EntTime.SetTime(DateTime.Now.Hour, DateTime.Now.Minute);

            _PersonList = Person.GetList();
            if (_PersonList == null || _PersonList.Count == 0)
            {
                MessageBoxFa.Show("ابتدا باید مشتریان مورد نظر تعریف شوند", "اخطار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                // Returning here skips binding the game combo and loading any reservation.
                Close();
                return;
            }
            Function.BindPersonCombo(ref CboPerson, _PersonList);

            _GameList = Game.GetList();
            if (_GameList == null || _GameList.Count == 0)
            {
                MessageBoxFa.Show("ابتدا باید بازی مورد نظر تعریف شوند", "اخطار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                Close();
                return;
            }
            Function.BindComboDataSource<Game>(_GameList, ref CboGame);

            if (_Id != 0)
            {
                Reserve reserve = Reserve.Get(_Id);
                // PositionOf turns the stored person ID into a list position, which works because
                // the combo was bound from this same list.
                CboPerson.SelectedIndex = Function.PositionOf(reserve.PersonInfo.ID, _PersonList.ToArray());
                CboGame.SelectedIndex = Function.PositionOf(reserve.GameInfo.ID, _GameList.ToArray());
                EntDate.Value = reserve.Date;
                EntTime.SetTime(reserve.Time);
                TxtDesc.Text = reserve.Desc;
                // An edited reservation keeps its original game.
                CboGame.Enabled = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Validate raises ValidatePro for each control, and saving stops if any check fails.
            if (!bizLogc.Validate()) return;

            // The warning lists the chosen table's other bookings within half an hour of this one.
            List<Reserve> nearReserves = Reserve.GetNearTimes(_GameList[CboGame.SelectedIndex].ID, EntDate.Value.Value, EntTime.GetTime()).FindAll(r => r.ID != _Id);
            // Filtering out _Id keeps an edit from warning about the reservation's own stored
            // time.
            if (nearReserves != null && nearReserves.Count > 0)
            {
                string message = "رزروهای قبل و بعد از موعد مورد نظر وجود دارند:\n\n";
                foreach (Reserve item in nearReserves)
                {
                    // Each entry is a line such as "  -  14:30 " followed by the customer name.
                    message += "  -  " + item.Time.TimeOfDayToStringHM() + " " + item.PersonInfo.Name + "\n";
                }
                // The last entry's "\n" is cut before the question.
                message = message.Substring(0, message.Length - 1) +
                      "\n\nآیا مطمئن هستید که می خواهید رزرو زمان مشابه را ثبت نمائید؟";

                // Any answer other than Yes leaves the form open with nothing saved.
                if (MessageBoxFa.Show(message, "اخطار", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question)
                    != MBFDialogResult.Yes)
                    return;
            }


            // New Person and Game objects are built with only the ID and Name copied from the
            // selected list entries.
            Reserve reserve = new Reserve(0, "")
            {
                PersonInfo = new Person(_PersonList[CboPerson.SelectedIndex].ID, _PersonList[CboPerson.SelectedIndex].Name),
                GameInfo = new Game(_GameList[CboGame.SelectedIndex].ID, _GameList[CboGame.SelectedIndex].Name),
                Date = EntDate.Value.Value,
                Time = EntTime.GetTime(),
                Desc = TxtDesc.Text
            };
            if (_Id == 0) Reserve.Insert(reserve);
            else
            {
                // The ID is set only for updates, since the constructor starts it at zero.
                reserve.ID = _Id;
                Reserve.Update(reserve);
            }

            DialogResult = DialogResult.OK;
            Close();
            // The refresh is keyed by the selected game's ID, which is the same game for both
            // inserts and edits.
            GamePanelForm.RefreshTable(_GameList[CboGame.SelectedIndex].ID, ActionType.ReserveChange);

        }

        /// <summary>
        /// For the three named controls, the default check is replaced. An empty combo text means
        /// nothing was chosen, while text with SelectedIndex -1 matches no list item. Other
        /// controls fall through to the validator's default handling.
        /// </summary>
        private void bizLogc_ValidatePro(object sender, ValidateProEventArgs e)
        {
            switch (e.Control.Name)
            {
                case "CboGame":
                    e.PerformDefault = false;
                    if (CboGame.Text == "")
                    {
                        e.ErrorString = "بازی مورد نظر را انتخاب نمائید";
                        e.ValidateOK = false;
                    }
                    else if (CboGame.SelectedIndex == -1)
                    {
                        e.ErrorString = "بازی مورد نظر یافت نشد";
                        e.ValidateOK = false;
                    }
                    break;

                case "CboPerson":
                    e.PerformDefault = false;
                    if (CboPerson.Text == "")
                    {
                        e.ErrorString = "مشتری مورد نظر را انتخاب نمائید";
                        e.ValidateOK = false;
                    }
                    else if (CboPerson.SelectedIndex == -1)
                    {
                        e.ErrorString = "مشتری مورد نظر یافت نشد";
                        e.ValidateOK = false;
                    }
                    break;

                case "EntDate":
                    e.PerformDefault = false;
                    if (EntDate.Value == null)
                    {
                        e.ErrorString = "تاریخ را وارد نمائید";
                        e.ValidateOK = false;
                    }
                    break;
            }
        }

        private void BtnAddPerson_Click(object sender, EventArgs e)
        {
            // Only the Club software group passes a preset person type to the add-person form;
            // otherwise an empty string is passed.
            string personType = Spec.SoftwareGroup == Constants.SoftwareGroups.Club
                ? "اعضا"
                : "";

            if (new PersonAddForm(0, personType).ShowDialog() == DialogResult.OK)
            {
                // The whole list is reloaded and rebound so that combo indexes keep matching
                // _PersonList.
                _PersonList = Person.GetList();
                Function.BindPersonCombo(ref CboPerson, _PersonList);
                // The last entry of the rebound list is selected.
                CboPerson.SelectedIndex = CboPerson.Items.Count - 1;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls, wires the Load, button and validator handlers, and
        /// marks the game, customer and date controls as required for bizLogc.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReserveAddForm));
            btnSave = new Button();
            btnCancel = new Button();
            GrpMain = new GroupBox();
            EntTime = new EasyTimePicker();
            LblTime = new Label();
            CboGame = new ComboBox();
            LblGame = new Label();
            BtnAddPerson = new Button();
            EntDate = new ValdaLor.EasyDateTime();
            LblPerson = new Label();
            TxtDesc = new TextBox();
            LblDesc = new Label();
            LblDate = new Label();
            bizLogc = new ValidatorExtender(components);
            CboPerson = new EasyMultiColumnComboBox();
            GrpMain.SuspendLayout();
            SuspendLayout();
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.Location = new Point(236, 239);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 23);
            btnSave.TabIndex = 1;
            btnSave.Text = "ثبت";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(317, 239);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "انصراف";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // GrpMain
            // 
            GrpMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            GrpMain.Controls.Add(CboPerson);
            GrpMain.Controls.Add(EntTime);
            GrpMain.Controls.Add(LblTime);
            GrpMain.Controls.Add(CboGame);
            GrpMain.Controls.Add(LblGame);
            GrpMain.Controls.Add(BtnAddPerson);
            GrpMain.Controls.Add(EntDate);
            GrpMain.Controls.Add(LblPerson);
            GrpMain.Controls.Add(TxtDesc);
            GrpMain.Controls.Add(LblDesc);
            GrpMain.Controls.Add(LblDate);
            GrpMain.Location = new Point(12, 12);
            GrpMain.Name = "GrpMain";
            GrpMain.Size = new Size(380, 221);
            GrpMain.TabIndex = 0;
            GrpMain.TabStop = false;
            GrpMain.Text = "مشخصات رزرو";
            // 
            // EntTime
            // 
            EntTime.ByDigit = false;
            EntTime.CaretVisible = true;
            EntTime.CaretWrapsAround = true;
            EntTime.ChopRunningText = false;
            EntTime.Culture = new System.Globalization.CultureInfo("en-US");
            EntTime.Cursor = Cursors.Default;
            EntTime.CutCopyMaskFormat = MaskFormat.IncludePromptAndLiterals;
            EntTime.DeleteKeyShiftsTextLeft = true;
            EntTime.EscapeKeyRevertsValue = false;
            EntTime.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            EntTime.ImmediateValueChange = true;
            EntTime.InsertKeyMode = InsertKeyMode.Overwrite;
            EntTime.KeepSelectedIncludesWhitespace = false;
            EntTime.KeepTokenSelected = false;
            EntTime.Location = new Point(112, 112);
            EntTime.Mask = "00:00";
            EntTime.MilliDigitsCount = 0;
            EntTime.Name = "EntTime";
            EntTime.PromptChar = '0';
            EntTime.RightToLeft = RightToLeft.No;
            EntTime.ShowClock = false;
            EntTime.ShowSeconds = false;
            EntTime.ShowUpDown = true;
            EntTime.Size = new Size(175, 21);
            EntTime.SplitChars = null;
            EntTime.TabIndex = 8;
            EntTime.Text = "0000";
            EntTime.TextMaskFormat = MaskFormat.IncludePromptAndLiterals;
            EntTime.Use24Hour = true;
            EntTime.UseMaxValueIfTooLarge = false;
            EntTime.ValuesCarryOver = false;
            EntTime.ValuesWrapAround = true;
            EntTime.ValuesWrapIfNoCarryRoom = true;
            EntTime.ValueTooLargeFixMode = ValueFixMode.None;
            EntTime.ValueTooSmallFixMode = ValueFixMode.None;
            // 
            // LblTime
            // 
            LblTime.AutoSize = true;
            LblTime.Location = new Point(293, 115);
            LblTime.Name = "LblTime";
            LblTime.Size = new Size(42, 13);
            LblTime.TabIndex = 7;
            LblTime.Text = "ساعت:";
            // 
            // CboGame
            // 
            CboGame.AutoCompleteSource = AutoCompleteSource.ListItems;
            CboGame.DropDownStyle = ComboBoxStyle.DropDownList;
            CboGame.FormattingEnabled = true;
            CboGame.Location = new Point(112, 30);
            CboGame.Name = "CboGame";
            bizLogc.SetRequired(CboGame, true);
            CboGame.Size = new Size(175, 21);
            CboGame.TabIndex = 1;
            // 
            // LblGame
            // 
            LblGame.AutoSize = true;
            LblGame.Location = new Point(293, 33);
            LblGame.Name = "LblGame";
            LblGame.Size = new Size(59, 13);
            LblGame.TabIndex = 0;
            LblGame.Text = "نام بازی:";
            // 
            // BtnAddPerson
            // 
            BtnAddPerson.Image = Properties.Resources.Add_13;
            BtnAddPerson.Location = new Point(85, 57);
            BtnAddPerson.Name = "BtnAddPerson";
            BtnAddPerson.Size = new Size(21, 21);
            BtnAddPerson.TabIndex = 4;
            BtnAddPerson.UseVisualStyleBackColor = true;
            BtnAddPerson.Click += new EventHandler(BtnAddPerson_Click);
            // 
            // EntDate
            // 
            EntDate.CalendarRightToLeft = RightToLeft.Yes;
            EntDate.CalendarTitleBackColor = SystemColors.GradientInactiveCaption;
            EntDate.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            EntDate.Location = new Point(112, 84);
            EntDate.Name = "EntDate";
            bizLogc.SetRequired(EntDate, true);
            EntDate.RightToLeft = RightToLeft.No;
            EntDate.Size = new Size(175, 22);
            EntDate.TabIndex = 6;
            EntDate.UsePersianFormat = true;
            // 
            // LblPerson
            // 
            LblPerson.AutoSize = true;
            LblPerson.Location = new Point(293, 60);
            LblPerson.Name = "LblPerson";
            LblPerson.Size = new Size(58, 13);
            LblPerson.TabIndex = 2;
            LblPerson.Text = "نام مشتری:";
            // 
            // TxtDesc
            // 
            TxtDesc.AcceptsReturn = true;
            TxtDesc.Location = new Point(12, 139);
            TxtDesc.Multiline = true;
            TxtDesc.Name = "TxtDesc";
            TxtDesc.Size = new Size(275, 70);
            TxtDesc.TabIndex = 10;
            // 
            // LblDesc
            // 
            LblDesc.AutoSize = true;
            LblDesc.Location = new Point(293, 142);
            LblDesc.Name = "LblDesc";
            LblDesc.Size = new Size(51, 13);
            LblDesc.TabIndex = 9;
            LblDesc.Text = "توضیحات:";
            // 
            // LblDate
            // 
            LblDate.AutoSize = true;
            LblDate.Location = new Point(293, 86);
            LblDate.Name = "LblDate";
            LblDate.Size = new Size(32, 13);
            LblDate.TabIndex = 5;
            LblDate.Text = "تاریخ:";
            // 
            // bizLogc
            // 
            bizLogc.ValidatePro += new EventHandler<ValidateProEventArgs>(bizLogc_ValidatePro);
            // 
            // CboPerson
            // 
            CboPerson.ColumnWidth = null;
            CboPerson.DataSource = null;
            CboPerson.DisplayColumnNo = 1;
            CboPerson.Font = new Font("Tahoma", 9F);
            CboPerson.FormattingEnabled = true;
            CboPerson.GridLine = GridLines.Both;
            CboPerson.HighlightMatches = false;
            CboPerson.Location = new Point(112, 56);
            CboPerson.MaxDropDownHeight = 200;
            CboPerson.Name = "CboPerson";
            bizLogc.SetRequired(CboPerson, true);
            CboPerson.SelectedItem = null;
            CboPerson.ShowHeader = true;
            CboPerson.Size = new Size(175, 22);
            CboPerson.SourceDataHeader = null;
            CboPerson.SourceDataString = null;
            CboPerson.TabIndex = 3;
            CboPerson.ValueColumnNo = 0;
            // 
            // ReserveAddForm
            // 
            AcceptButton = btnSave;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(404, 271);
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            Controls.Add(GrpMain);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(420, 310);
            Name = "ReserveAddForm";
            Text = "رزرو بازی";
            Load += new EventHandler(ReserveAddForm_Load);
            GrpMain.ResumeLayout(false);
            GrpMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
