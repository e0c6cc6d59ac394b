/*
 * Hosts the program's MDI shell window. On load it applies font, toolbar icon size and background
 * from Utils.DisplayData and fills the status bar. It then opens the shared Utils.Connection,
 * reads the current holiday and the current user's blocked entries, closes the connection and
 * opens the startup child windows. Permissions work by tagging menu items by their position and
 * hiding any menu item, toolbar button or context item whose Tag equals a blocked ArzeshID. Tab
 * strip events turn the empty-area context menu on and off as windows open and close, and closing
 * the form runs Utils.CheckAutoBackup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;
using ValdaLor.MdiTabStrip;
using EasyGameClub.Backup;
using EasyGameClub.Management;
using EasyGameClub.Tools;
using EasyGameClub.About;

namespace EasyGameClub
{
    public partial class MainForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// The form's MDI client area, found and assigned in SetBackground; it stays null until
        /// that method runs, so MainForm_Load and the tab strip handlers depend on SetBackground
        /// having run first.
        /// </summary>
        MdiClient mdiClient;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStrip ToolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private ValdaLor.MdiTabStrip.MdiTabStrip mdiTabStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem18;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem24;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem28;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem29;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem30;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem31;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem32;
        public System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem33;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem34;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem35;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem36;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem37;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem38;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem39;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem40;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem41;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem42;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem43;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem44;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem45;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem46;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem47;
        /// <summary>
        /// Whether this item is still Available after ApplyPermissions decides if OpenStartupForms
        /// opens the game panel.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem gamePanelMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem48;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem49;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem50;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem51;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem52;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem53;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem54;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem55;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem56;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem57;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem58;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem59;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem60;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem61;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem62;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem63;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem64;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem65;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem66;
        private System.Windows.Forms.StatusStrip StatusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel dateStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel userStatusLabel;
        /// <summary>
        /// Shows the remaining test days, or is hidden for CBTConverted users; see ShowTrialDays.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel trialStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem67;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem68;
        /// <summary>
        /// Shortcut menu for the empty MDI area; it is attached only while no tab is open, and its
        /// items are also hidden by permission tags.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip mdiContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem69;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem70;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem71;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem72;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem73;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem74;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem75;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem76;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem77;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem78;
        /// <summary>
        /// Toggles the main toolbar, with its icon pointing down while the toolbar is hidden and up
        /// while it is shown.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem showToolbarMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem79;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem80;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem81;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem82;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem83;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem84;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem85;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem86;
        private System.Windows.Forms.ToolStripStatusLabel takavoliStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem87;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem88;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem89;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem90;
        private System.Windows.Forms.ToolStripStatusLabel holidayStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private ValdaLor.AnalogClock.Clock clock;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem91;

        public MainForm()
        {
            // Builds the designer controls; everything else waits for the Load event, when the
            // form handle and MdiClient exist.
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Text = "پنل مدیریت " + Spec.SoftwareNameFa2;
            // The analog clock is given the local UTC offset as of startup, so a daylight-saving
            // change while the program runs is not picked up.
            clock.UtcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now);
            SetSoftwareFont();
            SetToolbarImageSize();
            // SetBackground must run before the next line, because it is what assigns mdiClient.
            SetBackground();

            mdiClient.ContextMenuStrip = this.mdiContextMenuStrip;

            // Appends to the designer text rather than replacing it, so this is meant to run only
            // once per form.
            dateStatusLabel.Text += System.DateTime.Today.ToPersianDateString2() +
            " ¡ " + System.DateTime.Today.ToPersianDayOfWeek();
            RefreshUserLabel();

            // Users with IsTakavoliUser get the status label shown and five menu items and toolbar
            // buttons removed, before permissions are applied.
            if (ValdaLor.Classes.User.CurrentUser.IsTakavoliUser)
            {
                takavoliStatusLabel.Visible = true;
                toolStripMenuItem35.Visible = toolStripMenuItem35.Enabled = false;
                toolStripButton2.Visible = toolStripButton2.Enabled = false;
                toolStripMenuItem10.Visible = toolStripMenuItem10.Enabled = false;
                toolStripMenuItem73.Visible = toolStripMenuItem73.Enabled = false;
                toolStripMenuItem63.Visible = toolStripMenuItem63.Enabled = false;
            }

            // The connection opened here is used by DisplayHoliday, ApplyPermissions and the
            // queries below, and is closed again before any child window opens.
            Utils.OpenConnection();

            DisplayHoliday();
            ShowTrialDays();
            ApplyPermissions();

            bool HasReminder = Reminder.HasReminder();
            bool ShowSoftwareHistory = ValdaLor.Classes.User.CurrentUser.ShowSoftwareHistoryPriv();
            int CheckBackup = ValdaLor.Classes.User.CurrentUser.CheckBackupPriv();
            // Available is read rather than Visible, because Visible reports false for every item
            // until the form is displayed. It becomes false only when ApplyPermissions or the
            // Takavoli block hid the item, and in that case Factor.HasTempFactor is never queried.
            bool HasTempFactor = toolStripMenuItem40.Available && Factor.HasTempFactor();

            if (Spec.IsPublic)
            {
                try
                {
                    // An update check that throws is ignored, so startup continues offline.
                    Utils.CheckUpdates();
                }
                catch { }
            }
            else
            {
                toolStripMenuItem30.Visible = false;
            }

            Utils.Connection.Close();

            OpenStartupForms(HasReminder, HasTempFactor);

            if (ShowSoftwareHistory)
            {
                new About.HistoryForm() { MdiParent = this }.Show();
            }

            // A positive value opens the modal backup check, -1 copies the database automatically,
            // and zero or other negative values do nothing.
            if (CheckBackup > 0)
            {
                new Backup.CheckBackupForm().ShowDialog();
            }
            else if (CheckBackup == -1)
            {
                Utils.CopyDB(Utils.CopyDBTypes.Auto, Security.Description());
            }

            try
            {
                // A failing hash check is swallowed and does not stop the form from loading.
                SystemHash.CheckHash();
            }
            catch { }
        }
        
        public void SetSoftwareFont()
        {
            // One assignment chain gives the toolbar, status strip and menu strip the same font,
            // so callers can re-run it after the setting changes.
            ToolStrip.Font = StatusStrip1.Font = menuStrip1.Font = Utils.DisplayData.SoftwareFont;
        }
        
        public void SetToolbarImageSize()
        {
            // Images match toolbar items by position: item 0 gets Person, item 1 Product, and so
            // on. The toolbar must therefore hold at most seven items, in this order.
            Image[] largeImages = {Properties.Resources.Person_48, Properties.Resources.Product_48, Properties.Resources.Panel_48,
                   Properties.Resources.Bill_48, Properties.Resources.Report_48, Properties.Resources.Database_48, Properties.Resources.Pay_48};

            Image[] smallImages = {Properties.Resources.Person_16, Properties.Resources.Product_16, Properties.Resources.Panel_16,
                   Properties.Resources.Bill_16, Properties.Resources.Report_16, Properties.Resources.Database_16, Properties.Resources.Pay_16};

            for (int i = 0; i < ToolStrip.Items.Count; i++)
            {
                // A setting of 1 selects 16-pixel icons beside the text; any other value selects
                // 48-pixel icons above it.
                if (Utils.DisplayData.MainToolbarImageSize == 1)
                {
                    ToolStrip.Items[i].TextImageRelation = TextImageRelation.ImageBeforeText;
                    ToolStrip.Items[i].Image = smallImages[i];
                }
                else
                {
                    ToolStrip.Items[i].TextImageRelation = TextImageRelation.ImageAboveText;
                    ToolStrip.Items[i].Image = largeImages[i];
                }
            }
            
        }
		
		/// <summary>
		/// Returns false and brings the existing child to front when an open MDI child has formName
		/// as its Name or its caption, so the caller does not open a second copy; returns true when
		/// none match.
		/// </summary>
		internal bool CanOpenForm(string formName)
        {
            foreach (Form children in MdiChildren)
            {
                if (formName == children.Name || formName == children.Text)
                {
                    children.Activate();
                    return false;
                }
            }
            return true;
        }
		
		public void RefreshUserLabel()
        {
            // Trim removes the space left by an empty first or last name: first name "A" and an
            // empty last name give "A" rather than "A ".
            userStatusLabel.Text = "خوش آمدید" + " " + (ValdaLor.Classes.User.CurrentUser.FirstName + " " + ValdaLor.Classes.User.CurrentUser.LastName).Trim();
        }

        public void SetBackground()
        {
            // The MdiClient is the control WinForms adds for IsMdiContainer. It is forced
            // left-to-right and recoloured here.
            foreach (Control control in this.Controls)
            {
                if (control is MdiClient)
                {
                    mdiClient = (MdiClient)control;
                    ((MdiClient)control).RightToLeft = RightToLeft.No;
                    ((MdiClient)control).BackColor = ValdaLor.Code.Utils.DisplayData.BackgroundColor;
                }
            }
            
            try
            {
                // The stored index is cast straight to ImageLayout (0 None, 1 Tile, 2 Center, 3
                // Stretch, 4 Zoom), so it must stay in that range.
                this.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)ValdaLor.Code.Utils.DisplayData.BackgroundLayoutIndex;
                // Clearing first means that a re-run with BackgroundIndex 0, or a failed file
                // load, leaves no image instead of the previous one.
                this.BackgroundImage = null;
                if (ValdaLor.Code.Utils.DisplayData.BackgroundIndex > 0)
                {
                    // Any failure here, such as a missing background.jpg, is swallowed by the
                    // catch, leaving the layout set and no image.
                    this.BackgroundImage = System.Drawing.Image.FromFile(ValdaLor.Code.Spec.CurrentDirectory + "background.jpg");
                }
            }
            catch { }
        }
        
        public void DisplayHoliday()
        {
            // OleDb binds ? markers by position, not name, so today's date is added twice to fill
            // both BeginDate and EndDate.
            OleDbCommand command = new OleDbCommand("select Name from GeneralHolidays where BeginDate <= ? AND EndDate >= ?", Utils.Connection);
            command.Parameters.AddWithValue("_Now", System.DateTime.Today);
            command.Parameters.AddWithValue("_Now2", System.DateTime.Today);

            OleDbDataReader reader = command.ExecuteReader();
            // Only the first matching holiday is shown; with no match the label keeps its designer
            // text.
            if (reader.HasRows)
            {
                reader.Read();
                holidayStatusLabel.Text = reader["Name"].ToString();
            }
            reader.Close();
        }
        
        private void ShowTrialDays()
        {
            // DCTE is read as ticks and the difference is cut to whole days: an expiry 10.5 days
            // away shows 10, and one already passed gives a negative count.
            TimeSpan expiry = new TimeSpan(ValdaLor.Code.Spec.DCTE.Ticks);

            int Days = expiry.Subtract(new TimeSpan(DateTime.Now.Ticks)).Days;

            // CBTConverted users get the trial menu item, button and label hidden and nothing else
            // from this method.
            if (ValdaLor.Classes.User.CurrentUser.CBTConverted)
            {
                toolStripMenuItem29.Visible = false;
                toolStripButton7.Visible = false;
                trialStatusLabel.Visible = false;

                return;
            }

            // Below 32 days the label shows the count, negative counts included; otherwise the
            // label is left unchanged.
            if (Days < 32)
            {
                trialStatusLabel.Text = "مدت استفاده از نسخه تست : " + Days.ToString() + " روز";
            }
        }
        
        private void ApplyPermissions()
        {
            // The last six top-level menus are left out of tagging and permission checks entirely.
            int menuCount = menuStrip1.Items.Count - 6;
            for (int i = 0; i < menuCount; i++)
            {
                ToolStripMenuItem menu = (ToolStripMenuItem)menuStrip1.Items[i];

                for (int j = 0; j < menu.DropDownItems.Count; j++)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)menu.DropDownItems[j];
                    if (menuItem.Text != "-")
                    {
                        // Tags are one-based "menu item" pairs: the second item of the third menu
                        // gets "3 2". These strings are what ArzeshID values are compared with.
                        // Toolbar buttons and context items keep their designer tags.
                        menuItem.Tag = (i + 1).ToString() + " " + (j + 1).ToString();
                    }
                }
            }

            // User ID 1 skips all restrictions; every other user loses three items outright and
            // then the blocked entries.
            if (ValdaLor.Classes.User.CurrentUser.ID != 1)
            {
                toolStripMenuItem80.Visible = toolStripMenuItem80.Enabled = false;
                toolStripMenuItem54.Visible = toolStripMenuItem54.Enabled = false;
                toolStripMenuItem35.Visible = toolStripMenuItem35.Enabled = false;

                OleDbCommand permissionCommand = new OleDbCommand("select ArzeshID from Hoquq_Masdud where Active = True and KarbarID = ?", ValdaLor.Code.Utils.Connection);
                permissionCommand.Parameters.AddWithValue("KarbarID", ValdaLor.Classes.User.CurrentUser.ID);
                OleDbDataReader reader = permissionCommand.ExecuteReader();
                // Each blocked ArzeshID hides matching entries in the menus, the toolbar and the
                // MDI context menu. Each break stops only its own inner loop, so each menu, the
                // toolbar and the context menu hide at most one match per ID.
                while (reader.Read())
                {
                    for (int i = 0; i < menuCount; i++)
                    {
                        ToolStripMenuItem menu = (ToolStripMenuItem)menuStrip1.Items[i];

                        for (int j = 0; j < menu.DropDownItems.Count; j++)
                        {
                            ToolStripMenuItem menuItem = (ToolStripMenuItem)menu.DropDownItems[j];
                            if (menuItem.Text != "-" && menuItem.Tag.ToString() == reader["ArzeshID"].ToString())
                            {
                                menuItem.Visible = false;
                                menuItem.Enabled = false;
                                break;
                            }
                        }
                    }

                    for (int i = 0; i < ToolStrip.Items.Count; i++)
                    {
                        ToolStripButton button = (ToolStripButton)ToolStrip.Items[i];
                        if (button.Tag.ToString() == reader["ArzeshID"].ToString())
                        {
                            button.Visible = false;
                            button.Enabled = false;
                            break;
                        }
                    }

                    for (int i = 0; i < this.mdiContextMenuStrip.Items.Count; i++)
                    {
                        ToolStripMenuItem item = (ToolStripMenuItem)mdiContextMenuStrip.Items[i];
                        if (item.Tag.ToString() == reader["ArzeshID"].ToString())
                        {
                            item.Visible = false;
                            item.Enabled = false;
                            break;
                        }
                    }
                }
                reader.Close();

                for (int i = 0; i < menuCount; i++)
                {
                    ToolStripMenuItem menu = (ToolStripMenuItem)menuStrip1.Items[i];

                    bool hasEnabledItem = false;
                    for (int j = 0; j < menu.DropDownItems.Count; j++)
                    {
                        ToolStripMenuItem menuItem = (ToolStripMenuItem)menu.DropDownItems[j];
                        // Enabled is checked rather than Visible, since Visible reads false before
                        // the form is shown; a menu whose items are all separators or disabled is
                        // hidden.
                        if (menuItem.Text != "-" && menuItem.Enabled)
                        {
                            hasEnabledItem = true;
                        }
                    }
                    if (!hasEnabledItem)
                    {
                        menu.Visible = false;
                    }
                }

                // The item mirrors the Enabled state of toolStripMenuItem61, so it is hidden
                // exactly when that item was blocked.
                toolStripMenuItem81.Visible = toolStripMenuItem81.Enabled = toolStripMenuItem61.Enabled;
            }
        }

        /// <summary>
        /// Opens startup windows in a fixed order: temporary bills, reminders, then the game panel.
        /// The flags were computed in MainForm_Load while the connection was open.
        /// </summary>
        private void OpenStartupForms(bool HasReminder, bool HasTempFactor)
        {
            if (HasTempFactor)
            {
                MessageBoxFa.Show("فاکتور های  موقت وجود دارند", "پیغام", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                FactorListForm _FactorListForm = new FactorListForm(ExtLanguage.Factor) { MdiParent = this };

                // The handler is attached before Show, as Mono raises Shown inside Show. It selects
                // the temporary bill and opens it.
                _FactorListForm.Shown += new EventHandler(delegate
                    {
                        _FactorListForm.ChooseTempBill();
                        _FactorListForm.FactorButton_Click(null, null);
                    });
                _FactorListForm.Show();
            }
            
            if (HasReminder)
            {
                new Tools.ReminderListForm(true) { MdiParent = this }.Show();
            }

            // Available rather than Visible, because the main form is not yet displayed when this
            // runs from Load.
            if (gamePanelMenuItem.Available)
            {
                GamePanelForm _GamePanelForm = new GamePanelForm() { MdiParent = this };

                // The game panel opens its list by itself only when no other startup form needs attention
                // (attached before Show, as Mono raises Shown inside Show).
                if (!HasTempFactor && !HasReminder)
                {
                    _GamePanelForm.Shown += new EventHandler(delegate
                    {
                        _GamePanelForm.ChooseList();
                    });
                }

                _GamePanelForm.Show();

                // Show added the game panel's tab last; moving it to index 0 and re-laying out
                // puts the panel first in the tab strip.
                ValdaLor.MdiTabStrip.MdiTab tab = mdiTabStrip.Tabs[mdiTabStrip.Tabs.Count - 1];
                mdiTabStrip.Tabs.Remove(tab);
                mdiTabStrip.Tabs.Insert(0, tab);
                mdiTabStrip.PerformLayout();
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs the automatic backup check after the main window has closed.
            Utils.CheckAutoBackup();
        }

        private void mdiTabStrip_TabShown(object sender, MdiTabStripTabEventArgs e)
        {
            // While any tab exists the empty-area shortcut menu is detached, so right-clicking
            // behind open windows shows nothing.
            mdiClient.ContextMenuStrip = null;
            mdiTabStrip.Visible = true;
        }

        private void mdiTabStrip_TabClosed(object sender, MdiTabStripTabEventArgs e)
        {
            // Closing the last tab restores the shortcut menu and hides the tab strip; with tabs
            // left it stays visible.
            if (mdiTabStrip.Tabs.Count == 0)
            {
                mdiClient.ContextMenuStrip = mdiContextMenuStrip;
                mdiTabStrip.Visible = false;
            }
            else
            {
                mdiTabStrip.Visible = true;
            }
        }

        private void SupportLink_Click(object sender, EventArgs e)
        {
            // Opens the support page with the default handler; a failure, such as no browser, is
            // ignored.
            try
            {
                System.Diagnostics.Process.Start("http://support.vendor.example");
            }
            catch { }
        }

        private void ShowToolbarMenuItem_Click(object sender, EventArgs e)
        {
            if (ToolStrip.Visible)
            {
                ToolStrip.Visible = false;
                showToolbarMenuItem.Image = global::EasyGameClub.Properties.Resources.down_1_16;
            }
            else
            {
                ToolStrip.Visible = true;
                showToolbarMenuItem.Image = global::EasyGameClub.Properties.Resources.up_1_16;
            }
        }

        private void CloseAllWindows_Click(object sender, EventArgs e)
        {
            // MdiChildren returns a fresh array on each read that shrinks as windows close, so
            // walking from the end keeps the index valid even when a child cancels its close.
            for (int i = this.MdiChildren.Length - 1; i >= 0; i--)
            {
                this.MdiChildren[i].Close();
            }
        }
    }
}
