/*
 * Drives the about, maker, history, comments, update and activation forms against an in-process
 * VendorServer, whose URL the service settings point at. Each test gets a new database and a
 * window synchronization context, so the services' answers are posted back to the test thread.
 * Dispose restores the earlier context and disposes the server. Wait pumps that thread until a
 * condition holds and fails on any message box.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EasyGameClub.About;
using EasyGameClub.Data;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.EasyLock;
using VendorServices;
using Xunit;

namespace EasyGameClub.Tests
{
    /// <summary>
    /// Help and the maker: about, the maker's page, the version history, comments and the update
    /// check against the stand-in of the maker's services, and the activation dialog.
    /// </summary>
    public class VendorTests : IDisposable
    {
        private readonly VendorServer server = new VendorServer();
        /// <summary>
        /// Captured before the constructor replaces it, so Dispose can restore it for the tests
        /// that follow.
        /// </summary>
        private readonly SynchronizationContext context = SynchronizationContext.Current;

        public VendorTests()
        {
            // The answers of the services come back through the window thread's context, as in the program.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            TestDb.Fresh();
            Spec.SetData();
            // Points the services at this test's server, whose answers the test sets through
            // LastVersion and Answer.
            EasyWS.ServiceSettings.Url = server.Url;
        }

        public void Dispose()
        {
            SynchronizationContext.SetSynchronizationContext(context);
            server.Dispose();
        }

        /// <summary>
        /// Lets the window's asynchronous calls come back until the condition holds; a message box
        /// that opens meanwhile is closed and fails the test.
        /// </summary>
        private static void Wait(Func<bool> done)
        {
            string message = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Every box found is closed; message keeps the text of the last one, and any box
                // fails the assertion below.
                timer.Tick += (s, e) => Application.OpenForms.OfType<MessageBoxFa>().ToList().ForEach(box => { message = box.Text; box.Close(); });
                timer.Start();
                // At most 250 rounds of about 20 ms, so roughly five seconds; running out is not
                // itself a failure, the caller's assertions catch it.
                for (int i = 0; i < 250 && !done(); i++)
                {
                    // Runs posted service continuations and the timer's ticks on this thread.
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
            Assert.Null(message);
        }

        [Fact]
        public void About_ShowsTheVersion_AndTheMakersLinks()
        {
            using (var about = new AboutForm())
                Assert.Equal(Utils.CurrentVersion, about.lblVersion.Text);
            using (var maker = new ValdaLorForm())
            {
                Assert.Equal("http://www.gameclub.ir", maker.lnkSite.Text);
                Assert.Equal("http://support.vendor.example", maker.lnkSupport.Text);
            }
        }

        [Fact]
        public void History_ShowsWhatSpecBuilds()
        {
            using (var form = new HistoryForm())
                Assert.Equal(Spec.GetHistory(), form.wbHistory.DocumentText);
        }

        [Fact]
        public void Comments_TwoSent_AreReadBackWithTheMakersAnswer()
        {
            using (var form = new CommentListForm())
            {
                form.Show();
                form.txtName.Text = "مدیر";
                foreach (string text in new[] { "نظر اول", "نظر دوم" })
                {
                    // Each send must add exactly one row, so the wait compares against the count
                    // taken before it.
                    int count = form.lvComments.Items.Count;
                    form.txtComment.Text = text;
                    form.btnSend.PerformClick();
                    Wait(() => form.lvComments.Items.Count == count + 1);
                }
                // The check below expects this answer on the second row, the second comment sent.
                server.Answer(1, "پاسخ سازنده");
                form.btnRefresh.PerformClick();
                // Sub-item 3 holds the answer; it stays empty until the refresh has brought it
                // back.
                Wait(() => form.lvComments.Items[1].SubItems[3].Text != "");

                // Joins name, text and answer with '|'; the unanswered first comment has an empty
                // answer, hence its trailing '|'.
                var rows = form.lvComments.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + "|" + i.SubItems[2].Text + "|" + i.SubItems[3].Text);
                Assert.Equal(new[] { "مدیر|نظر اول|", "مدیر|نظر دوم|پاسخ سازنده" }, rows);
                Assert.Equal("", form.txtComment.Text);
            }
        }

        [Fact]
        public void Update_OffersOnlyANewerVersion()
        {
            using (var form = new UpdateForm(true))
            {
                form.Show();
                server.LastVersion = Utils.CurrentVersion;
                Assert.False(form.CheckNow());
                Assert.False(form.lnkDownload.Visible);

                var current = new Version(Utils.CurrentVersion);
                server.LastVersion = new Version(current.Major, current.Minor, current.Build + 1, 0).ToString();
                Assert.True(form.CheckNow(), form.lblStatus.Text);
                Assert.True(form.lnkDownload.Visible);
                Assert.Equal(server.LastVersion, form.lblLastVersion.Text);

                // An empty version is treated as no connection, with the status text below.
                server.LastVersion = "";
                Assert.False(form.CheckNow());
                Assert.Equal("ارتباط با سرور بروزرسانی برقرار نشد", form.lblStatus.Text);
            }
        }

        [Fact]
        public void Version_IsTheOneTheGuideNames_SoAnOlderOneIsNotOffered()
        {
            using (var about = new AboutForm())
                Assert.Equal("2.4.0.0", about.lblVersion.Text);
            using (var form = new UpdateForm(true))
            {
                form.Show();
                // Older than the version the about box shows, so CheckNow must return false.
                server.LastVersion = "2.3.0.0";
                Assert.False(form.CheckNow());
            }
        }

        [Fact]
        public void CheckUpdates_AtStartUp_RunsOnceADayWhenTheSettingsAskForIt()
        {
            server.LastVersion = Utils.CurrentVersion;
            // Yesterday as the last check, so a check run today would move it.
            Utils.DisplayData.LastCheckUpdate = DateTime.Today.AddDays(-1);
            // With AutoUpdate 0 no check runs and the date stays yesterday.
            Utils.DisplayData.AutoUpdate = 0;
            Utils.CheckUpdates();
            Assert.Equal(DateTime.Today.AddDays(-1), Utils.DisplayData.LastCheckUpdate);

            // With AutoUpdate 2 the check runs and stores today's date in the database.
            Utils.DisplayData.AutoUpdate = 2;
            Utils.CheckUpdates();
            // The stored date is read from the Display table's LastCheckUpdate row, in the form
            // ToPersian gives.
            Utils.OpenConnection();
            Assert.Equal(DateTime.Today.ToPersian(), DataAccess.ExecuteScalar("SELECT Field2 FROM Display WHERE Field1 = 'LastCheckUpdate'"));
            DataAccess.Connection.Close();
        }

        [Fact]
        public void Activation_AWrongCode_IsRefusedByTheLicence()
        {
            using (var form = new ActivationForm(ActivationType.Extension, ProductInfo.ProductCode, LockInfo.LockKey))
            {
                form.Show();
                // Only the form's direct children are searched; the last TextBox is taken as the
                // code box.
                Control[] controls = form.Controls.Cast<Control>().ToArray();
                string code = new string('7', 64);
                controls.OfType<TextBox>().Last().Text = code;
                // Confirms through LicenseManager itself that the code is not valid, so the
                // refusal below comes from the code.
                Assert.NotEqual(XvgmDmGOA2k2vLxX9KF.VQJuj63DI8Xc4DJZ8Hd.OK, new LicenseManager(LockInfo.LockKey).Validate(code, ProductInfo.ProductCode));

                string message = null;
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    // Polls for the first MessageBoxFa, stops, keeps its title and closes it so
                    // PerformClick can return.
                    timer.Tick += (s, e) =>
                    {
                        var box = Application.OpenForms.OfType<MessageBoxFa>().FirstOrDefault();
                        if (box == null) return;
                        timer.Stop();
                        message = box.Text;
                        box.Close();
                    };
                    timer.Start();
                    controls.OfType<Button>().First(b => b.Text == "تایید").PerformClick();
                }
                Assert.Equal("فعال سازی", message);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
