/*
 * Builds a people list window whose columns, captions, icons and filter lists depend on the
 * running software (Spec.Software) and on the type string given to the constructor. InitComponent
 * shapes the view once: it loads the person groups into cmbGroup, installs a signed debt
 * formatter, removes the columns a software variant does not use and rebuilds the column set.
 * FillMethod reloads people for the chosen group and person group, then refreshes the count, the
 * debt total and the photo. Toolbar buttons and Ctrl shortcuts open add, edit or copy dialogs or
 * run person operations, and each one that changes data ends by calling FillMethod again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using EasyGameClub.Properties;

namespace EasyGameClub.Framework {
    public partial class PersonListForm : ListForm {
        /// <summary>
        /// People from the latest FillMethod call; the birthday update walks this list, so it
        /// covers only the rows currently loaded.
        /// </summary>
        private List<Person> _people;
        /// <summary>
        /// Person groups in the order passed to cmbGroup; FillMethod reads it by the combo's
        /// SelectedIndex, so both must keep the same order.
        /// </summary>
        private List<PersonGroup> _personGroups;
        /// <summary>
        /// Passed on to the add, Excel import and code creation forms; the value "Person" selects
        /// the coach icons and wording in InitComponent.
        /// </summary>
        private string type = "";

        /// <summary>
        /// Keeps the type before InitComponent runs, because InitComponent branches on it.
        /// </summary>
        public PersonListForm(string type) {
            this.type = type;
            InitComponent();
        }

        /// <summary>
        /// Leaves type as the empty string, so the non-"Person" branches apply.
        /// </summary>
        public PersonListForm() {
            InitComponent();
        }

        /// <summary>
        /// InitializeComponent must run first because every later step uses the designer controls.
        /// </summary>
        private void InitComponent() {
            InitializeComponent();
            _personGroups = PersonGroup.GetList();
            _personGroups.SetItems(ref cmbGroup);

            // Aspect getters are generated first and the debt getter is replaced afterwards; in
            // the other order the generated getter would overwrite the custom one.
            TypedObjectListView<Person> tolvPerson = new TypedObjectListView<Person>(listView1);
            tolvPerson.GenerateAspectGetters();

            // Shows the sign as a trailing minus: a PreDebt of -1500 becomes ToNumberString(1500,
            // true) followed by "-", while 1500 is shown without a sign.
            tolvPerson.GetColumn(debtHeader.Index).AspectGetter = p => {
                double val = p.PreDebt;
                if (val < 0)
                    return Utils.ToNumberString(val * -1, true) + "-";
                else
                    return Utils.ToNumberString(val, true);
            };

            Icon = Resources.Person;
            // Each case only removes columns from AllColumns and changes captions or icons; the
            // removals take effect when RebuildColumns runs after the switch.
            switch (Spec.Software) {
            case Constants.Softwares.Club:
            case Constants.Softwares.Fitness:
                listView1.AllColumns.Remove(debtHeader);
                listView1.AllColumns.Remove(registerDateHeader);
                codeHeader.Text = "شماره پرسنلی";
                btnExcel2.Text = "ورود از طریق شماره پرسنلی";

                // Print, SMS and their separators are hidden in the designer and are shown only
                // for these software variants.
                btnSMS.Visible = cs4.Visible = cs2.Visible = btnPrint2.Visible = btnPrint.Visible = true;
                // With type "Person" the coach icons replace the person icons; the window title
                // and the single person group entry are the same in both branches.
                if (type == "Person") {
                    Text = "لیست ورزشکاران";
                    cmbPersonGroup.Items.Add("ورزشکاران آزاد");
                    cmbPersonGroup.SelectedIndex = 0;
                    Icon = Resources.Coach;
                    btnAdd.Image = Resources.CoachAdd_48;
                    btnEdit.Image = Resources.CoachEdit_48;
                    btnDelete.Image = Resources.CoachDelete_48;
                    btnDisable.Image = Resources.CoachDisable_48;
                    btnCopy.Image = Resources.CoachCopy_48;
                    btnPrint.Image = Resources.CoachPrint_48;
                    btnPrint2.Image = Resources.CoachPrint_48;
                    btnExcel.Image = Resources.CoachExcel_48;
                    btnReport.Image = Resources.CoachReport_48;
                    btnSMS.Image = Resources.CoachSMS_48;
                    btnBirthday.Image = Resources.CoachBirthday_48;
                }
                else {
                    Text = "لیست ورزشکاران";
                    cmbPersonGroup.Items.Add("ورزشکاران آزاد");
                    cmbPersonGroup.SelectedIndex = 0;
                }
                break;

            // Academy removes more columns than Club and Fitness but shows the same buttons and
            // uses the same "Person" type rule.
            case Constants.Softwares.Academy:
                listView1.AllColumns.Remove(registerDateHeader);
                listView1.AllColumns.Remove(deadlineHeader);
                listView1.AllColumns.Remove(nationalCodeHeader);
                listView1.AllColumns.Remove(debtHeader);
                listView1.AllColumns.Remove(groupHeader);

                codeHeader.Text = "شماره پرسنلی";
                btnExcel2.Text = "ورود از طریق شماره پرسنلی";

                btnSMS.Visible = cs4.Visible = cs2.Visible = btnPrint2.Visible = btnPrint.Visible = true;
                // This branch swaps a shorter list of icons than the Club branch; btnCopy and
                // btnReport keep their designer images.
                if (type == "Person") {
                    Text = "لیست کارکنان";
                    cmbPersonGroup.Items.Add("کارکنان بدون گروه");
                    cmbPersonGroup.SelectedIndex = 0;
                    Icon = Resources.Coach;
                    btnAdd.Image = Resources.CoachAdd_48;
                    btnEdit.Image = Resources.CoachEdit_48;
                    btnDelete.Image = Resources.CoachDelete_48;
                    btnDisable.Image = Resources.CoachDisable_48;
                    btnPrint.Image = Resources.CoachPrint_48;
                    btnPrint2.Image = Resources.CoachPrint_48;
                    btnExcel.Image = Resources.CoachExcel_48;
                    btnSMS.Image = Resources.CoachSMS_48;
                    btnBirthday.Image = Resources.CoachBirthday_48;
                }
                else {
                    Text = "لیست کارکنان";
                    cmbPersonGroup.Items.Add("کارکنان بدون گروه");
                    cmbPersonGroup.SelectedIndex = 0;
                }
                break;

            // Queue hides the report button; ControlsEnable also never enables it for this
            // software.
            case Constants.Softwares.Queue:
                btnReport.Visible = false;
                listView1.AllColumns.Remove(deadlineHeader);
                listView1.AllColumns.Remove(birthdayHeader);
                listView1.AllColumns.Remove(debtHeader);
                listView1.AllColumns.Remove(registerDateHeader);
                listView1.AllColumns.Remove(groupHeader);
                break;

            // Only these three variants make the person group combo and its label visible, with
            // the first entry selected, so FillMethod filters by that text.
            case Constants.Softwares.Charge:
            case Constants.Softwares.Apartment:
            case Constants.Softwares.Building:
                cmbPersonGroup.Items.Add("آسانسور");
                cmbPersonGroup.Items.Add("انباری");
                cmbPersonGroup.Items.Add("پارکینگ");
                cmbPersonGroup.Items.Add("پکیج");
                cmbPersonGroup.Items.Add("پمپ آب");
                cmbPersonGroup.Items.Add("واحد مسکونی");
                cmbPersonGroup.SelectedIndex = 0;
                lblPersonGroup.Visible = cmbPersonGroup.Visible = true;

                listView1.AllColumns.Remove(nationalCodeHeader);
                listView1.AllColumns.Remove(birthDateHeader);
                listView1.AllColumns.Remove(birthCertificateHeader);
                listView1.AllColumns.Remove(deadlineHeader);
                listView1.AllColumns.Remove(birthdayHeader);
                listView1.AllColumns.Remove(groupHeader);
                break;

            case Constants.Softwares.GameClub:
                listView1.AllColumns.Remove(nationalCodeHeader);
                listView1.AllColumns.Remove(birthCertificateHeader);
                listView1.AllColumns.Remove(birthDateHeader);
                listView1.AllColumns.Remove(deadlineHeader);
                listView1.AllColumns.Remove(birthdayHeader);
                listView1.AllColumns.Remove(registerDateHeader);
                listView1.AllColumns.Remove(groupHeader);
                break;

            // Shift hides the same columns as Queue and also hides the report button.
            case Constants.Softwares.Shift:
                btnReport.Visible = false;
                listView1.AllColumns.Remove(deadlineHeader);
                listView1.AllColumns.Remove(birthdayHeader);
                listView1.AllColumns.Remove(debtHeader);
                listView1.AllColumns.Remove(registerDateHeader);
                listView1.AllColumns.Remove(groupHeader);
                break;
            }

            // Applies the column removals made above; without it the removed columns would still
            // be shown.
            listView1.RebuildColumns();
            Init(this);

            // At this toolbar image size setting the photo label shrinks from 66 to 23 pixels
            // square.
            if (Utils.DisplayData.ToolbarImageSize == 1) {
               lblPhoto.Size = new System.Drawing.Size(23, 23);
            }
        }

        /// <summary>
        /// Group filter: a SelectedIndex of -1 passes null, so Person.GetList receives no group;
        /// any other index picks the matching PersonGroup ID.
        /// </summary>
        protected override void FillMethod() {
            int? PersonGroupId = cmbGroup.SelectedIndex >= 0 ? _personGroups[cmbGroup.SelectedIndex].ID : (int?)null;
            _people = Person.GetList(PersonGroupId, cmbPersonGroup.Text);
            listView1.SetObjects(_people);
            // The count is converted to Persian digits before it is shown in the status bar.
            statusCount.Text = _people.Count.ToString().ToPersianDigits();
			// The debt total is skipped for Queue, Club and Fitness; Club and Fitness also remove
			// the debt column.
			if (Spec.Software != Constants.Softwares.Queue && Spec.Software != Constants.Softwares.Club && Spec.Software != Constants.Softwares.Fitness) {
				string sum = "";
				// Sums PreDebt over the loaded people; a negative total is shown as its absolute
				// value followed by the currency and a suffix word, for example -2000 becomes
				// 2000, the currency, then the suffix.
				double debt = _people.Sum(x => x.PreDebt);

				if (debt >= 0)
					sum = Utils.ToNumberString(debt, true) + " " + CurrencyLabel.Currency;
				else if (debt < 0)
					sum = Utils.ToNumberString(debt * -1, true) + " " + CurrencyLabel.Currency + " بستانکار";
				statusSum.Text = "مجموع مانده حسابها: " + sum;
			}

			// The list is rebuilt with nothing selected, so UpdatePhoto then clears the photo.
			this.DeselectAll();
			UpdatePhoto();
        }

        /// <summary>
        /// Turns the selection-dependent buttons on or off together and refreshes the photo for the
        /// current selection.
        /// </summary>
        protected override void ControlsEnable(bool en) {
            btnDelete.Enabled = btnDisable.Enabled = btnCopy.Enabled = btnEdit.Enabled = en;
            // SMS and print are switched only in the Club software group; for other groups they
            // keep their current state.
            if (Spec.SoftwareGroup == Constants.SoftwareGroups.Club) {
                btnSMS.Enabled = btnPrint.Enabled = btnPrint2.Enabled = en;
            }
            if (Spec.Software != Constants.Softwares.Queue)
                btnReport.Enabled = en;
            UpdatePhoto();
        }

        /// <summary>
        /// Shows the first selected person's photo from the picture folder, or clears it when
        /// nothing is selected.
        /// </summary>
        private void UpdatePhoto() {
            if (listView1.SelectedObjects.Count > 0) {
                int id = ((Person)listView1.SelectedObjects[0]).ID;
                // For ID 42 the path is Spec.CurrentDirectory, then Spec.PicDir, then "42.jpg",
                // joined with backslashes.
                string path = Spec.CurrentDirectory + @"\" + Spec.PicDir + @"\" + id + ".jpg";
                lblPhoto.SetImage(path, "");
            }
            else {
                lblPhoto.SetImage("", "");
            }
        }

        /// <summary>
        /// The Enabled check matters because the base form can invoke this handler from the
        /// keyboard as well as from the button.
        /// </summary>
        protected override void btnAdd_Click(object sender, EventArgs e) {
            if (!btnAdd.Enabled)
                return;
            // ID 0 opens the dialog for a new person; the list reloads only when the dialog
            // returns OK.
            if (new PersonAddForm(0,type).ShowDialog() == System.Windows.Forms.DialogResult.OK)
                FillMethod();
        }

        protected override void btnEdit_Click(object sender, EventArgs e) {
            if (!btnEdit.Enabled)
                return;
            // Opens the same dialog with the first selected person's ID and reloads on OK.
            if (new PersonAddForm(((Person)listView1.SelectedObjects[0]).ID,type).ShowDialog() == System.Windows.Forms.DialogResult.OK)
                FillMethod();
        }
        /// <summary>
        /// Returns an empty string when Person.CanDelete reports no blocking state, otherwise a
        /// message built from the state flags.
        /// </summary>
        private string PersonCanDelete(int id) {
            PersonDeleteState state = Person.CanDelete(id);
            if (state == PersonDeleteState.None)
                return "";
            else {
                string res;
                // Being the main family member overrides every other flag, and the message then
                // names only that reason.
                if ((state & PersonDeleteState.IsMainFamilyMember) > 0)
                    res = "فرد اصلی خانواده";
                else {
                    res = "";
                    // Each set flag appends its phrase followed by " - ", so with HasGroup and
                    // HasSale the result is two phrases separated by a dash.
                    res += (state & PersonDeleteState.HasFamily) > 0 ? "فرد خانواده دارد - " : "";
                    res += (state & PersonDeleteState.HasGroup) > 0 ? "عضو گروه دارد - " : "";
                    res += (state & PersonDeleteState.HasReservedSeatInEvent) > 0 ? "رزرو صندلی رویداد دارد - " : "";
                    res += (state & PersonDeleteState.HasReservedSeatInEventHistory) > 0 ? "حق رزرو صندلی رویداد دارد - " : "";
                    res += (state & PersonDeleteState.HasSale) > 0 ? "فاکتور فروش دارد - " : "";
                    res += (state & PersonDeleteState.HasReturn) > 0 ? "فاکتور برگشت از فروش دارد - " : "";
                    res += (state & PersonDeleteState.HasSessionSell) > 0 ? "فاکتور فروش جلسه ای دارد - " : "";
                    res += (state & PersonDeleteState.HasPermission) > 0 ? "دسترسی - " : "";
                    res += (state & PersonDeleteState.HasReservedSeatInMeetingLog) > 0 ? "رزرو صندلی در جلسه - " : "";
                    res += (state & PersonDeleteState.HasMapDefects) > 0 ? "رکورد در جدول MapDefects - " : "";
                    // Drops the final three-character " - " separator and ends the message with a
                    // period.
                    res = res.Substring(0, res.Length - 3) + ".";
                }
                return res;
            }
        }
        protected override void btnDelete_Click(object sender, EventArgs e) {
            if (!btnDelete.Enabled)
                return;
            // Delete check and delete run through DeleteSelectedObjects; the list reloads only
            // when that call returns true.
            if (listView1.SelectedObjects.DeleteSelectedObjects(PersonCanDelete, Person.Delete))
                FillMethod();
        }

        protected override void btnCopy_Click(object sender, EventArgs e) {
            if (!btnCopy.Enabled)
                return;
            // Copy passes the whole selected Person to the dialog instead of an ID.
            if (new PersonAddForm((Person)listView1.SelectedObjects[0]).ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                FillMethod();
            }
        }

        /// <summary>
        /// Toggles the status of the first selected person through Person.ChangeStatus and reloads,
        /// which recolours the row through FormatRow.
        /// </summary>
        private void btnDisable_Click(object sender, System.EventArgs e) {
            Person.ChangeStatus(((Person)listView1.SelectedObjects[0]).ID);
            FillMethod();
        }

        protected override void btnExcel_Click(object sender, EventArgs e) {
            if (!btnExcel.Enabled)
                return;
            // The import receives the form's type, and the list reloads after the import returns.
            Person.ImportExcel(type);
            FillMethod();
        }

        private void btnExcel2_Click(object sender, System.EventArgs e) {
            // Passes the code label that matches the button caption: the caption set in the Club,
            // Fitness and Academy branches contains the first phrase, and in every other case the
            // second label is passed.
            if (new CreatePersonCodeForm(btnExcel2.Text.Contains("شماره پرسنلی") ? "شماره پرسنلی" : "شماره حساب", type).ShowDialog() == System.Windows.Forms.DialogResult.OK)
                FillMethod();
        }

        /// <summary>
        /// Inactive people get an error message and no report; otherwise the report opens for the
        /// selected person's ID as an MDI child of the main window.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e) {
            Person p = (Person)listView1.SelectedObjects[0];
            if (!p.Status) {
                MessageBoxFa.Show("این شخص غیر فعال است.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            new Report.DaftarMoeenReportForm(p.ID) { MdiParent = MainForm.Instance }.Show();
        }

        protected override void btnSMS_Click(object sender, EventArgs e) {
            if (btnSMS.Enabled)
                Person.SendMemberRegisterSMS(((Person)listView1.SelectedObjects[0]).ID, false);
        }

        private void btnPrint_Click(object sender, EventArgs e) {
        }

        private void btnPrint2_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// Calls Utils.CopyDB with the GroupEdit type before changing any reminders.
        /// </summary>
        private void btnUpdateBirthday_Click(object sender, EventArgs e) {
            Utils.CopyDB(Utils.CopyDBTypes.GroupEdit);
            foreach (var per in _people) {
                var remind = Reminder.Get(per.ID, ReminderTypes.BirthdayText);
                // Only people with a birthday and an existing birthday reminder are changed; the
                // others are skipped without creating a reminder.
                if (per.Birthday.HasValue && remind != null) {
                    // The reminder date is recomputed from the stored birthday by
                    // Reminder.GetBirthDate.
                    remind.Date = Reminder.GetBirthDate(per.Birthday.Value);
                    Reminder.Update(remind);
                }
            }
            MessageBoxFa.Show("عملیات با موفقیت انجام شد", "مدیریت", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        /// <summary>
        /// The base key handling runs first; the rest handles only Ctrl shortcuts, and each one
        /// fires only while its button is enabled.
        /// </summary>
        private void PersonListForm_KeyDown(object sender, KeyEventArgs e) {
            CheckKeyDown(e);
            if (!e.Control)
                return;

            // After the first matching shortcut the handler returns, so at most one action runs
            // per key press.
            if (e.KeyCode == Keys.X && btnExcel.Enabled) {
                btnExcel_Click(this, e);
                return;
            }
            if (e.KeyCode == Keys.F && btnDisable.Enabled) {
                btnDisable_Click(this, e);
                return;
            }
            if (e.KeyCode == Keys.P && btnPrint.Enabled) {
                btnPrint_Click(this, e);
                return;
            }
            if (e.KeyCode == Keys.Q && btnPrint2.Enabled) {
                btnPrint2_Click(this, e);
                return;
            }
            if (e.KeyCode == Keys.B && btnBirthday.Enabled) {
                btnUpdateBirthday_Click(this, e);
                return;
            }
            if (e.KeyCode == Keys.M && btnReport.Enabled) {
                btnReport_Click(this, e);
                return;
            }
            if (e.KeyCode == Keys.I && btnExcel2.Enabled) {
                btnExcel2_Click(this, e);
                return;
            }
        }

		/// <summary>
		/// Rows with no model are left unformatted.
		/// </summary>
		private void listView1_FormatRow(object sender, ValdaLor.Controls.FormatRowEventArgs e) {
			if (e.Model == null)
				return;

			// Active people alternate between the list back colour on even row indexes and the
			// alternate colour on odd ones; inactive people always get the disabled colour.
			e.Item.BackColor = ((Person)e.Model).Status
				? (e.RowIndex%2 == 0 ? listView1.BackColor : listView1.AlternateRowBackColor)
				: listView1.DisabledRowBackColor;
		}
    }
}
