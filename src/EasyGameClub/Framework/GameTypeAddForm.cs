/*
 * Edits one GameType record in a dialog: the id constructor loads the record on Load, while the
 * GameType constructor prefills the fields but keeps _id at 0, so saving inserts a new record.
 * Optional prices (special time, holiday, holiday special) are stored as -1 when their checkbox is
 * off, and Bind turns any value above -1 back into a checked box. On OK the validator runs the
 * per-control rules in vpMainValidator_ValidatePro; the form then builds a GameType, inserts or
 * updates by _id, and copies any picked JPEG under the record's id. Per-player prices open a
 * separate form, and FormClosed deletes its rows when a new record is not saved.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ValdaLor.Forms;
using ValdaLor.Code;
using ValdaLor.Screens;

namespace EasyGameClub.Framework
{
    public partial class GameTypeAddForm : LocalForm
    {
        /// <summary>
        /// Appended to Spec.CurrentDirectory; images in this folder are named "&lt;id&gt;.jpg".
        /// </summary>
        string UPLOAD_PATH = @"\Upload\GameType\";

        /// <summary>
        /// 0 means a new record; any other value is the record being edited. It drives loading,
        /// insert versus update, the duplicate-name check and the image file name.
        /// </summary>
        int _id = 0;
        /// <summary>
        /// Set only by btnFreeCount_Click; FormClosed reads it to undo per-player prices for an
        /// unsaved new record.
        /// </summary>
        int _newID = 0;

        /// <summary>
        /// Only stores the id; the record is read later in GameTypeAddForm_Load.
        /// </summary>
        public GameTypeAddForm(int id)
        {
            InitializeComponent();
            _id = id;
            // Must follow InitializeComponent because Init fills controls; setting SelectedIndex
            // there fires cbPriceType_SelectedIndexChanged, which sets the unit labels.
            Init();
        }

        /// <summary>
        /// Copies the fields of info into a form for a new record; since _id is 0, Bind looks for
        /// "0.jpg" as the image.
        /// </summary>
        public GameTypeAddForm(GameType info)
        {
            UPLOAD_PATH = @"\Upload\GameType\";

            InitializeComponent();
            _id = 0;
            Init();
            // Runs after Init so the bound values replace Init's defaults.
            Bind(info);
        }

        private void Init()
        {
            this.cbPriceType.Items.Add("按半小时计费");
            this.cbPriceType.Items.Add("包小时计费");
            this.cbPriceType.SelectedIndex = 0;
            // Both ends start at 0:00, equal to each other, so turning on a section without
            // changing its times fails the equal-times rule.
            this.dtpSpecFrom.SetTime(0, 0);
            this.dtpSpecTo.SetTime(0, 0);
            this.dtpHolidaySpecFrom.SetTime(0, 0);
            this.dtpHolidaySpecTo.SetTime(0, 0);
        }

        void GameTypeAddForm_Load(object sender, EventArgs e)
        {
            // With _id 0 nothing is loaded here; the copy constructor has already called Bind.
            if (_id != 0)
            {
                GameType info = GameType.Get(_id);
                Bind(info);
            }
        }

        private void Bind(GameType info)
        {
            this.txtName.Text = info.Name;
            // Any text other than that exact string selects index 0.
            this.cbPriceType.SelectedIndex = info.ComputeType == "包小时计费" ? 1 : 0;
            this.chkComputeByPlayer.Checked = info.ComputeByPlayer;
            this.txtBasePrice.Text = info.BasePrice.ToString();
            this.txtMinTime.Text = info.MinTime.ToString();
            this.txtMinPlayerCount.Text = info.MinPlayerCount.ToString();
            this.txtIncreasePercent.Text = info.IncreasePercent.ToString();
            // -1 marks a disabled section; a stored price of 0 still counts as enabled. Checking
            // chkSpec fires chkSpec_CheckedChanged, which enables the price and time fields.
            if (info.SpecPrice > -1)
            {
                this.chkSpec.Checked = true;
                this.txtSpecPrice.Text = info.SpecPrice.ToString();
                this.dtpSpecFrom.SetTime(info.SpecFrom);
                this.dtpSpecTo.SetTime(info.SpecTo);
            }

            if (info.HolidayPrice > -1)
            {
                this.chkHoliday.Checked = true;
                this.txtHolidayPrice.Text = info.HolidayPrice.ToString();
                // Read only inside the holiday branch, matching btnOK_Click, which stores -1
                // unless both boxes are checked.
                if (info.HolidaySpecPrice > -1)
                {
                    this.chkHolidaySpec.Checked = true;
                    this.txtHolidaySpecPrice.Text = info.HolidaySpecPrice.ToString();
                    this.dtpHolidaySpecFrom.SetTime(info.HolidaySpecFrom);
                    this.dtpHolidaySpecTo.SetTime(info.HolidaySpecTo);
                }
            }

            this.txtRemark.Text = info.Desc;
            // The image is optional; when the file is missing, picImage stays empty.
            if (File.Exists(Spec.CurrentDirectory + UPLOAD_PATH + _id.ToString() + ".jpg"))
            {
                this.picImage.ImageLocation = Spec.CurrentDirectory + UPLOAD_PATH + _id.ToString() + ".jpg";
            }
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        void btnOK_Click(object sender, EventArgs e)
        {
            // Validate raises ValidatePro for each control registered with SetRequired; returning
            // keeps the dialog open with its errors.
            if (!this.vpMainValidator.Validate()) return;

            // ID 0 is replaced below. Each disabled section writes -1 for its price and both
            // times, and the two counts are cast to int.
            GameType info = new GameType(0, this.txtName.Text)
            {
                ComputeType = this.cbPriceType.Text,
                BasePrice = this.txtBasePrice.GetValue(),
                MinTime = (int)this.txtMinTime.GetValue(),
                MinPlayerCount = (int)this.txtMinPlayerCount.GetValue(),
                IncreasePercent = this.txtIncreasePercent.GetValue(),
                ComputeByPlayer = this.chkComputeByPlayer.Checked,
                SpecPrice = this.chkSpec.Checked ? this.txtSpecPrice.GetValue() : -1,
                SpecFrom = this.chkSpec.Checked ? this.dtpSpecFrom.GetTime() : -1,
                SpecTo = this.chkSpec.Checked ? this.dtpSpecTo.GetTime() : -1,
                HolidayPrice = this.chkHoliday.Checked ? this.txtHolidayPrice.GetValue() : -1,
                HolidaySpecPrice = this.chkHoliday.Checked && this.chkHolidaySpec.Checked ? this.txtHolidaySpecPrice.GetValue() : -1,
                HolidaySpecFrom = this.chkHoliday.Checked && this.chkHolidaySpec.Checked ? this.dtpHolidaySpecFrom.GetTime() : -1,
                HolidaySpecTo = this.chkHoliday.Checked && this.chkHolidaySpec.Checked ? this.dtpHolidaySpecTo.GetTime() : -1,
                Desc = this.txtRemark.Text,
            };

            // Insert returns the new id, which then names the image file.
            if (_id == 0)
            {
                info.ID = GameType.Insert(info);
            }
            else
            {
                info.ID = _id;
                GameType.Update(info);
            }

            // FileName stays empty unless a file was picked in picImage_Click; the picked file is
            // copied again under the final id, overwriting any older image.
            if (this.openFileDialog1.FileName != "")
            {
                File.Copy(this.openFileDialog1.FileName, Spec.CurrentDirectory + UPLOAD_PATH + info.ID.ToString() + ".jpg", true);
            }

            // DialogResult is OK before Close, so FormClosed skips the price cleanup.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Every case sets PerformDefault to false so only these rules apply; a failure is reported
        /// by setting ValidateOK to false with an ErrorString, and a control left untouched passes.
        /// </summary>
        void vpMainValidator_ValidatePro(object sender, ValdaLor.Controls.ValidateProEventArgs e)
        {
            switch (e.Control.Name)
            {
                case "txtName":
                    e.PerformDefault = false;
                    // The name must be non-blank after trimming, and CheckDuplicate, given _id and
                    // the name, must return false.
                    if (this.txtName.Text.Trim() == "")
                    {
                        e.ErrorString = "收费类别名称不能为空！";
                        e.ValidateOK = false;
                    }
                    else if (GameType.CheckDuplicate(_id, this.txtName.Text))
                    {
                        e.ErrorString = "收费类别名称不能重复！";
                        e.ValidateOK = false;
                    }

                    break;

                case "txtBasePrice":
                    e.PerformDefault = false;
                    // Base price may be 0; only blank or negative input fails.
                    if (this.txtBasePrice.Text.Trim() == "")
                    {
                        e.ErrorString = "标准价格不能为空！";
                        e.ValidateOK = false;
                    }
                    else if (this.txtBasePrice.GetValue() < 0)
                    {
                        e.ErrorString = "标准价格不能为负数！";
                        e.ValidateOK = false;
                    }

                    break;

                // Start time and start player count must be above 0, so 0 fails here, while base
                // price and increase percent accept 0.
                case "txtMinTime":
                    e.PerformDefault = false;
                    if (this.txtMinTime.Text.Trim() == "")
                    {
                        e.ErrorString = "起步时间不能为空！";
                        e.ValidateOK = false;
                    }
                    else if (this.txtMinTime.GetValue() <= 0)
                    {
                        e.ErrorString = "起步时间不能为负数和0！";
                        e.ValidateOK = false;
                    }

                    break;

                case "txtMinPlayerCount":
                    e.PerformDefault = false;
                    if (this.txtMinPlayerCount.Text.Trim() == "")
                    {
                        e.ErrorString = "起步人数不能为空！";
                        e.ValidateOK = false;
                    }
                    else if (this.txtMinPlayerCount.GetValue() <= 0)
                    {
                        e.ErrorString = "起步人数不能为负数和0！";
                        e.ValidateOK = false;
                    }

                    break;

                case "txtIncreasePercent":
                    e.PerformDefault = false;
                    if (this.txtIncreasePercent.Text.Trim() == "")
                    {
                        e.ErrorString = "递增百分比不能为空！";
                        e.ValidateOK = false;
                    }
                    else if (this.txtIncreasePercent.GetValue() < 0)
                    {
                        e.ErrorString = "标准价格不能为负数！";
                        e.ValidateOK = false;
                    }

                    break;

                case "txtSpecPrice":
                    e.PerformDefault = false;
                    // When the section is off, the case exits with PerformDefault already false,
                    // so the disabled empty field passes.
                    if (!this.chkSpec.Checked) break;

                    if (e.Control.Text.Trim() == "")
                    {
                        e.ErrorString = "特殊时价不能为空！";
                        e.ValidateOK = false;
                    }
                    else if (this.txtSpecPrice.GetValue() < 0)
                    {
                        e.ErrorString = "特殊时价不能为负数！";
                        e.ValidateOK = false;
                    }

                    break;

                case "dtpSpecFrom":
                    e.PerformDefault = false;
                    if (!this.chkSpec.Checked) break;

                    // Only equal times are rejected; a start later than the end, such as 22:00 to
                    // 02:00, passes. The end picker has no rule of its own, so the pair is checked
                    // here.
                    if (this.dtpSpecFrom.GetTime() == this.dtpSpecTo.GetTime())
                    {
                        e.ErrorString = "特殊时价开始与结束时间不能相同！";
                        e.ValidateOK = false;
                    }

                    break;

                case "txtHolidayPrice":
                    e.PerformDefault = false;
                    if (!this.chkHoliday.Checked) break;

                    if (e.Control.Text.Trim() == "")
                    {
                        e.ErrorString = "节假日价格不能为空！";
                        e.ValidateOK = false;
                    }
                    else if (this.txtHolidayPrice.GetValue() < 0)
                    {
                        e.ErrorString = "节假日价格不能为负数！";
                        e.ValidateOK = false;
                    }

                    break;

                case "txtHolidaySpecPrice":
                    e.PerformDefault = false;
                    // Gated by chkHolidaySpec alone; btnOK_Click also needs chkHoliday before it
                    // reads this value.
                    if (!this.chkHolidaySpec.Checked) break;

                    if (e.Control.Text.Trim() == "")
                    {
                        e.ErrorString = "节假日特殊时价不能为空！";
                        e.ValidateOK = false;
                    }
                    else if (e.Control.Name == "txtHolidaySpecPrice" && this.txtHolidaySpecPrice.GetValue() < 0)
                    {
                        e.ErrorString = "节假日特殊时价不能为负数！";
                        e.ValidateOK = false;
                    }

                    break;

                case "dtpHolidaySpecFrom":
                    e.PerformDefault = false;
                    if (!this.chkHolidaySpec.Checked) break;

                    if (this.dtpHolidaySpecFrom.GetTime() == this.dtpHolidaySpecTo.GetTime())
                    {
                        e.ErrorString = "节假日特殊时价开始与结束时间不能相同！";
                        e.ValidateOK = false;
                    }

                    break;
            }
        }

        private void cbPriceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the per-half-hour type and also shows the increase note; the other index
            // clears that note.
            if (this.cbPriceType.SelectedIndex == 0)
            {
                lblComputeType.Text = "半小时价格：";
                lblMinTime.Text = "起步时间（半小时）：";
                lblIncreasePercent.Text = "元递增 1%";
            }
            else
            {
                lblComputeType.Text = "小时价格：";
                lblMinTime.Text = "起步时间（小时）：";
                lblIncreasePercent.Text = "";
            }

            // Copies the unit text to the three section labels so they always match the main price
            // label.
            lblComputeType2.Text = lblComputeType.Text;
            lblPriceType3.Text = lblComputeType.Text;
            lblPriceType1.Text = lblComputeType.Text;
        }

        private void chkSpec_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkSpec.Checked)
            {
                this.txtSpecPrice.Enabled = true;
                this.dtpSpecFrom.Enabled = true;
                this.dtpSpecTo.Enabled = true;
            }
            else
            {
                this.txtSpecPrice.Enabled = false;
                this.dtpSpecFrom.Enabled = false;
                this.dtpSpecTo.Enabled = false;
            }
        }

        private void chkHoliday_CheckedChanged(object sender, EventArgs e)
        {
            // Toggles the whole holiday-special group but leaves chkHolidaySpec's checked state as
            // it is, so it returns when holiday is re-enabled.
            if (this.chkHoliday.Checked)
            {
                this.grpHolidaySpec.Enabled = true;
                this.txtHolidayPrice.Enabled = true;
            }
            else
            {
                this.grpHolidaySpec.Enabled = false;
                this.txtHolidayPrice.Enabled = false;
            }
        }

        private void chkHolidaySpec_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkHolidaySpec.Checked)
            {
                this.txtHolidaySpecPrice.Enabled = true;
                this.dtpHolidaySpecFrom.Enabled = true;
                this.dtpHolidaySpecTo.Enabled = true;
            }
            else
            {
                this.txtHolidaySpecPrice.Enabled = false;
                this.dtpHolidaySpecFrom.Enabled = false;
                this.dtpHolidaySpecTo.Enabled = false;
            }
        }

        private void picImage_Click(object sender, EventArgs e)
        {
            // Copies the pick to "0.jpg" at once for the preview; btnOK_Click copies the same file
            // again under the real id.
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                File.Copy(this.openFileDialog1.FileName, Spec.CurrentDirectory + UPLOAD_PATH + "0.jpg", true);
                this.picImage.ImageLocation = Spec.CurrentDirectory + UPLOAD_PATH + "0.jpg";
            }
        }

        private void chkComputeByPlayer_CheckedChanged(object sender, EventArgs e)
        {
            // Per-player pricing disables both time sections and unchecks special and holiday,
            // whose handlers then disable their fields, so saving stores -1 for them. Unchecking
            // per-player re-enables the groups but does not re-check the boxes.
            if (chkComputeByPlayer.Checked)
            {
                this.btnFreeCount.Enabled = true;
                this.grpHolidayPrice.Enabled = false;
                this.chkSpec.Checked = false;
                this.grpClassTime.Enabled = false;
                this.chkHoliday.Checked = false;
            }
            else
            {
                this.btnFreeCount.Enabled = false;
                this.grpHolidayPrice.Enabled = true;
                this.grpClassTime.Enabled = true;
            }
        }

        private void btnFreeCount_Click(object sender, EventArgs e)
        {
            // For a new record the price form gets the GetMaxID result as its key, and for an
            // existing one _id; the selected price type index goes with it.
            _newID = GameType.GetMaxID();

            GameTypePriceAddForm addForm = new GameTypePriceAddForm(_id > 0 ? _id : _newID, cbPriceType.SelectedIndex);
            addForm.ShowDialog();
        }

        void GameTypeAddForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs only for a new record whose price form was opened and that was not saved with
            // OK (cancel or the close box), removing the prices stored under _newID.
            if (_id == 0 && _newID > 0 && this.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                GameTypePrice.DeleteByGameType(_newID);
            }
        }
    }
}
