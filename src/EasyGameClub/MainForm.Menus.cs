/*
 * Handles the main window's menu commands, its resize and its key events. On each resize the menu
 * strip's layout is chosen from the combined item width, and four fixed items are moved back to
 * the tail in an order that depends on that layout. Most menu handlers first call IsChildOpened
 * with a tag and return early when it gives false. They then open a form either modally with
 * ShowDialog, which blocks until it closes, or as an MDI child of this form with Show, which
 * returns at once. Database maintenance and two audit reports open only for the user whose ID is
 * 1, and each click that opens a window creates a new form instance rather than reusing one.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using EasyGameClub.About;
using EasyGameClub.Backup;
using EasyGameClub.Charting;
using EasyGameClub.Evidence;
using EasyGameClub.Financial;
using EasyGameClub.Framework;
using EasyGameClub.Management;
using EasyGameClub.Properties;
using EasyGameClub.Report;
using EasyGameClub.Setting;
using EasyGameClub.Shop;
using EasyGameClub.Tools;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.EasyLock;
using ValdaLor.Forms;

namespace EasyGameClub;

public partial class MainForm : LocalForm
{
    /// <summary>
    /// Chooses the strip layout from the total width of its items. When they need at least the
    /// client width, Flow wraps them onto extra rows; otherwise StackWithOverflow keeps one row and
    /// sends extras to the overflow. Example: items summing 950 px in an 800 px client give Flow,
    /// while items summing 700 px there give StackWithOverflow.
    /// </summary>
    private void MainForm_Resize(object sender, EventArgs e)
    {
        // The sum covers every item currently on the strip, including the four that are removed
        // and re-added further down.
        var width = 0;
        foreach (ToolStripItem item in menuStrip1.Items)
            width += item.Width;
        // The previous layout is kept so the swap below runs only when the layout actually
        // changes, not on every resize.
        var style = menuStrip1.LayoutStyle;
        var layoutStyle = menuStrip1.LayoutStyle = width >= ClientSize.Width
            ? ToolStripLayoutStyle.Flow
            : ToolStripLayoutStyle.StackWithOverflow;
        if (style != layoutStyle)
        {
            menuStrip1.LayoutStyle = layoutStyle;
            // On a layout change the last item is moved one place earlier, which swaps the final
            // two items. This needs at least two items, because the insert index is Count - 2.
            var index = menuStrip1.Items.Count - 1;
            var toolStripItem = menuStrip1.Items[index];
            menuStrip1.Items.RemoveAt(index);
            menuStrip1.Items.Insert(index - 1, toolStripItem);
        }

        // The four fixed items are taken off and appended again, so they end up at the tail of the
        // strip whatever the swap above did.
        menuStrip1.Items.Remove(supportMenuItem);
        menuStrip1.Items.Remove(internetMenuItem);
        menuStrip1.Items.Remove(appRestartMenuItem);
        menuStrip1.Items.Remove(exitMenuItem);
        // The order is reversed between layouts: in Flow the strip ends with supportMenuItem, and
        // in StackWithOverflow it ends with exitMenuItem.
        if (menuStrip1.LayoutStyle == ToolStripLayoutStyle.Flow)
        {
            menuStrip1.Items.Add(exitMenuItem);
            menuStrip1.Items.Add(appRestartMenuItem);
            menuStrip1.Items.Add(internetMenuItem);
            menuStrip1.Items.Add(supportMenuItem);
        }
        else
        {
            menuStrip1.Items.Add(supportMenuItem);
            menuStrip1.Items.Add(internetMenuItem);
            menuStrip1.Items.Add(appRestartMenuItem);
            menuStrip1.Items.Add(exitMenuItem);
        }
    }

    /// <summary>
    /// Opens the add-table dialog. Only if it closes with OK is the first open game panel
    /// repainted, so the new table shows there without reopening the panel.
    /// </summary>
    private void gameTableAddMenu_Click(object sender, EventArgs e)
    {
        if (new GameTableAddForm(0).ShowDialog() == DialogResult.OK)
        {
            foreach (Form mdiChild in MdiChildren)
            {
                // Children are matched by their Name property against the text "GamePanelForm",
                // and the cast assumes any form with that name is a GamePanelForm. The break stops
                // at the first match, so a second open panel is not repainted.
                if (mdiChild.Name == nameof(GamePanelForm))
                {
                    ((GamePanelForm)mdiChild).PaintPanel();
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Ctrl+W closes the active MDI child; the null-conditional call does nothing when no child is
    /// active.
    /// </summary>
    private void MainForm_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Control && e.KeyCode == Keys.W)
            ActiveMdiChild?.Close();
    }

    /// <summary>
    /// Toggles the status bar and keeps the menu icon in step with it: up_1_16 while the bar is
    /// hidden, down_1_16 while it is shown.
    /// </summary>
    private void statusMenu_Click(object sender, EventArgs e)
    {
        if (StatusStrip1.Visible)
        {
            StatusStrip1.Visible = false;
            statusBarMenuItem.Image = Resources.up_1_16;
        }
        else
        {
            StatusStrip1.Visible = true;
            statusBarMenuItem.Image = Resources.down_1_16;
        }
    }

    /// <summary>
    /// As in every handler guarded this way, a false result from IsChildOpened returns before any
    /// form is created.
    /// </summary>
    private void aboutMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        // Modal, so the main window stays blocked until the About dialog closes.
        new AboutForm().ShowDialog();
    }

    private void profileMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new ProfileForm().ShowDialog();
    }

    private void historyMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        // Opened as an MDI child, so it appears inside this window and the handler returns at
        // once.
        new HistoryForm { MdiParent = this }.Show();
    }

    private void commentMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new CommentListForm { MdiParent = this }.Show();
    }

    private void valdalorMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new ValdaLorForm().ShowDialog();
    }

    private void guidMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        // Both PDF handlers pass PdfForm a short key string and a Persian window title, and show
        // it as an MDI child.
        new PdfForm("guide", "راهنمای نرم افزار گیم کلاب V2.4.0") { MdiParent = this }.Show();
    }

    private void khateramozMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new PdfForm("amoozesh_tarakonesh", "راهنمای ترکنش های خاطم آموز") { MdiParent = this }.Show();
    }

    /// <summary>
    /// Whenever this event fires, opens the activation dialog in Extension mode with the product
    /// code and the current lock key. The dialog is modal, so the main window waits for it.
    /// </summary>
    private void License_LockChangeEvent(object sender, EventArgs e)
    {
        ActivationForm activationForm = new ActivationForm(ActivationType.Extension, ProductInfo.ProductCode, LockInfo.LockKey);
        activationForm.ShowDialog();
    }

    private void updateMenu_Click(object sender, EventArgs e)
    {
        // Opens modally with no IsChildOpened check, passing false to the update form.
        new UpdateForm(false).ShowDialog();
    }

    private void databaseBackupMenu_Click(object sender, EventArgs e)
    {
        // Backup and restore pass their own tags to IsChildOpened instead of "Guide".
        if (!IsChildOpened("Backup"))
            return;
        new BackupForm().ShowDialog();
    }

    private void databaseRestoreMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Restore"))
            return;
        new RestoreForm().ShowDialog();
    }

    private void autoBackupMenu_Click(object sender, EventArgs e)
    {
        // Auto backup opens directly with no IsChildOpened check.
        new AutoBackupForm().ShowDialog();
    }

    private void databaseOptimiseMenu_Click(object sender, EventArgs e)
    {
        // Only the user whose ID is 1 may optimise the database. Anyone else gets a Persian
        // information box and no form opens; the same ID check guards reset, the backup report and
        // the user log report below.
        if (User.CurrentUser.ID != 1)
        {
            MessageBoxFa.Show("بهينه سازی فقط باید توسظ مدیر نرم افزار اجرا شود", "خطای دسترسی", MessageBoxFaButtons.OK,
                MessageBoxFaIcon.Information);
        }
        else
        {
            new DatabaseOptimiseForm().ShowDialog();
        }
    }

    private void databaseResetMenu_Click(object sender, EventArgs e)
    {
        if (User.CurrentUser.ID != 1)
        {
            MessageBoxFa.Show("بازسازی فقط باید توسط مدیر نرم افزار اخرا شود", "خطای دسترسی", MessageBoxFaButtons.OK,
                MessageBoxFaIcon.Information);
        }
        else
        {
            new DatabaseResetForm().ShowDialog();
        }
    }

    private void backupReportMenu_Click(object sender, EventArgs e)
    {
        if (User.CurrentUser.ID != 1)
        {
            MessageBoxFa.Show("گزارش پشتیبان گیری فقط باید توسط مدیر نرم افزار اخرا شود", "خطای دسترسی", MessageBoxFaButtons.OK,
                MessageBoxFaIcon.Information);
        }
        else
        {
            // Unlike optimise and reset, this report opens non-modally as an MDI child once the ID
            // check passes.
            new BackupReportForm { MdiParent = this }.Show();
        }
    }

    private void usreReportMenu_Click(object sender, EventArgs e)
    {
        if (User.CurrentUser.ID != 1)
        {
            MessageBoxFa.Show("گزارش عملکرد کاربران فقط باید توسط مدیر نرم افزار اخرا شود", "خطای دسترسی",
                MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }
        else
        {
            new UserLogReportForm { MdiParent = this }.Show();
        }
    }

    private void tellListMenu_Click(object sender, EventArgs e)
    {
        // The contact list opens as an MDI child with no IsChildOpened check.
        new TellListForm { MdiParent = this }.Show();
    }

    private void reminderListMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new ReminderListForm(false) { MdiParent = this }.Show();
    }

    private void sMSGroupSend_Click(object sender, EventArgs e)
    {
        // Group SMS sending opens modally with no guard.
        new SMSGroupSendForm().ShowDialog();
    }


    private void internetMenu_Click(object sender, EventArgs e)
    {
        try
        {
            // Hands the address to Process.Start to open. Any exception it throws is caught and
            // dropped, so a failed launch shows nothing to the user.
            Process.Start("http://www.gameclub.ir");
        }
        catch
        {
        }
    }

    private void ToolsGamesMenu_Click(object sender, EventArgs e)
    {
        // The tool dialogs for games and POS prices open modally with no IsChildOpened check.
        new GameForm().ShowDialog();
    }

    private void priceListMenus_Click(object sender, EventArgs e)
    {
        new PosPriceForm().ShowDialog();
    }

    private void personListMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new PersonListForm { MdiParent = this }.Show();
    }

    private void personGroupListMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new PersonGroupListForm { MdiParent = this }.Show();
    }

    private void gameTypeListMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new GameTypeListForm { MdiParent = this }.Show();
    }

    private void gameTableListMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new GameTableListForm { MdiParent = this }.Show();
    }

    private void bankListMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new BankListForm { MdiParent = this }.Show();
    }

    private void unitListMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new UnitListForm { MdiParent = this }.Show();
    }

    private void costListMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new CostTypeListForm { MdiParent = this }.Show();
    }

    private void incomeTypeMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new IncomeTypeListForm { MdiParent = this }.Show();
    }


    private void posListMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new PosListForm { MdiParent = this }.Show();
    }

    private void userListMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new UserListForm { MdiParent = this }.Show();
    }

    private void userPassMenu_Click(object sender, EventArgs e)
    {
        // Passes the signed-in user's ID, so the password dialog works on that account.
        new UserPassForm(User.CurrentUser.ID).ShowDialog();
    }

    private void appRestartMenu_Click(object sender, EventArgs e)
    {
        // Restarting is left entirely to Utils.RestartApp.
        Utils.RestartApp();
    }

    private void exitMenu_Click(object sender, EventArgs e)
    {
        // Closing this MDI parent also closes the child forms open inside it.
        Close();
    }

    private void productListMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new ProductListForm { MdiParent = this }.Show();
    }

    private void serviceGameMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new ServiceGameListForm { MdiParent = this }.Show();
    }

    private void gamePanelMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new GamePanelForm { MdiParent = this }.Show();
    }

    private void factorMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new FactorListForm("") { MdiParent = this }.Show();
    }

    private void reserveListMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new ReserveListForm { MdiParent = this }.Show();
    }

    private void saveFinanceMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new PayListForm { MdiParent = this }.Show();
    }

    private void fetchFinanceMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new ReceiveListForm { MdiParent = this }.Show();
    }

    private void costMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new CostListForm { MdiParent = this }.Show();
    }

    private void incomeMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new IncomeListForm { MdiParent = this }.Show();
    }

    private void transferMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new TransferListForm { MdiParent = this }.Show();
    }

    private void settingMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        // One settings form serves three menus, told apart only by the integer it receives: 0
        // here, 7 for local settings and 8 for software settings.
        new MainSettingsForm(0) { MdiParent = this }.Show();
    }

    private void printSettingsMenu_Click(object sender, EventArgs e)
    {
        new PrintSettingForm().ShowDialog();
    }

    private void LocalSettingMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new MainSettingsForm(7) { MdiParent = this }.Show();
    }

    private void SoftwareSettingMenu_Click(object sender, EventArgs e)
    {
        if (!IsChildOpened("Guide"))
            return;
        new MainSettingsForm(8) { MdiParent = this }.Show();
    }

    private void personsReportMenu_Click(object sender, EventArgs e)
    {
        // From here down, the report and chart handlers open their forms as MDI children without
        // an IsChildOpened call or a user ID check.
        new PersonReportForm { MdiParent = this }.Show();
    }

    private void bankReportMenu_Click(object sender, EventArgs e)
    {
        new BankReportForm { MdiParent = this }.Show();
    }

    private void gameTypeReportMenu_Click(object sender, EventArgs e)
    {
        new GameTypeReportForm { MdiParent = this }.Show();
    }

    private void gameTableReportMenu_Click(object sender, EventArgs e)
    {
        new GameTableReportForm { MdiParent = this }.Show();
    }

    private void productReportMenu_Click(object sender, EventArgs e)
    {
        new ProductReportForm { MdiParent = this }.Show();
    }

    private void serviceGameReportMenu_Click(object sender, EventArgs e)
    {
        new ServiceGameReportForm { MdiParent = this }.Show();
    }

    private void factorReportMenu_Click(object sender, EventArgs e)
    {
        new FactorReportForm { MdiParent = this }.Show();
    }

    private void payReportMenu_Click(object sender, EventArgs e)
    {
        new PayReportForm { MdiParent = this }.Show();
    }

    private void receiveReportMenu_Click(object sender, EventArgs e)
    {
        new ReceiveReportForm { MdiParent = this }.Show();
    }

    private void costReportMenu_Click(object sender, EventArgs e)
    {
        new CostReportForm { MdiParent = this }.Show();
    }

    private void incomeReportMenu_Click(object sender, EventArgs e)
    {
        new IncomeReportForm { MdiParent = this }.Show();
    }

    private void transferReportMenu_Click(object sender, EventArgs e)
    {
        new TransferReportForm { MdiParent = this }.Show();
    }

    private void BriefReportMenu_Click(object sender, EventArgs e)
    {
        new BriefReportForm { MdiParent = this }.Show();
    }

    private void profitMenu_Click(object sender, EventArgs e)
    {
        new ProfitReportForm { MdiParent = this }.Show();
    }

    private void debCreReportMenu_Click(object sender, EventArgs e)
    {
        new DebtorCreditorReportForm { MdiParent = this }.Show();
    }

    private void generalLedgerMenu_Click(object sender, EventArgs e)
    {
        // The two ledger reports each take a numeric argument: 0 here and -1 for the account
        // report below.
        new DaftarMoeenReportForm(0) { MdiParent = this }.Show();
    }

    private void accountMoeenMenu_Click(object sender, EventArgs e)
    {
        new MoeenHesabReportForm(-1) { MdiParent = this }.Show();
    }

    private void statusFinance_Click(object sender, EventArgs e)
    {
        new FinanceReportForm { MdiParent = this }.Show();
    }

    private void performanceMenu_Click(object sender, EventArgs e)
    {
        new PerformanceReportForm { MdiParent = this }.Show();
    }

    private void financeChartMenu_Click(object sender, EventArgs e)
    {
        // The finance chart opens the same way as the reports, as an unguarded MDI child.
        new FinanceChartForm { MdiParent = this }.Show();
    }


    /// <summary>
    /// Disposes the form's components only on an explicit Dispose call, not from the finalizer
    /// path, then lets the base class release its own.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }
}
