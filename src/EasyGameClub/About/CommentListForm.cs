/*
 * Sends the user's name and comment to a remote product service and lists the comments it returns
 * for the app code and this system's code. Loading the form starts a fetch, and each successful
 * send starts another. Results arrive through the service's completion events, which update the
 * list and the status label. The service object belongs to the form and is disposed with it.
 */
using System;
using System.Windows.Forms;
using EasyWS.ir.valdalor.product;
using Newtonsoft.Json.Linq;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyGameClub.About
{
    /// <summary>
    /// Comments to the maker and the maker's answers, through its product service; this system's
    /// comments are those sent under its system code. Each call has its own state object, as the
    /// service's calls may overlap.
    /// </summary>
    public partial class CommentListForm : LocalForm
    {
        private readonly ApiConnection service = new ApiConnection();
        private readonly string systemCode;

        public CommentListForm()
        {
            InitializeComponent();
            try
            {
                // If reading the system info throws, an empty code is used, so sending and listing
                // still run, under that empty code.
                systemCode = Utils.GetSystemInfo();
            }
            catch
            {
                systemCode = "";
            }
            // Handlers are attached once here, and every later async call reports back through
            // them.
            service.SendCommentCompleted += service_SendCommentCompleted;
            service.GetCommentsCompleted += service_GetCommentsCompleted;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Clicking refresh on load fills the list as soon as the form opens.
            btnRefresh.PerformClick();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Nothing is sent while the required comment box fails validation.
            if (!vpMainValidator.Validate()) return;
            btnSend.Enabled = false;
            lblStatus.Text = "در حال ارسال ...";
            service.SendCommentAsync(DataLayer.AppCode, systemCode, txtName.Text.Trim(), txtComment.Text.Trim(), new object());
        }

        private void service_SendCommentCompleted(object sender, SendCommentCompletedEventArgs e)
        {
            btnSend.Enabled = true;
            // A false result is treated as a failure, like an error, and the typed text is kept so
            // the user can try again.
            if (e.Error != null || !e.Result)
            {
                lblStatus.Text = "";
                MessageBoxFa.Show("ارسال نظر انجام نشد، ارتباط با سرور را بررسی کنید", "ارسال نظر", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            txtComment.Text = "";
            lblStatus.Text = "نظر شما ارسال شد";
            btnRefresh.PerformClick();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            service.GetCommentsAsync(DataLayer.AppCode, systemCode, new object());
        }

        private void service_GetCommentsCompleted(object sender, GetCommentsCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // On error the list keeps whatever it showed before.
                lblStatus.Text = "ارتباط با سرور برقرار نشد";
                return;
            }
            lvComments.Items.Clear();
            // The result is parsed as a JSON array. Each element's Date is shown through
            // ToPersian, and its other fields appear as plain text.
            foreach (JToken comment in JArray.Parse(e.Result))
                lvComments.Items.Add(new ListViewItem(new[] { comment.Value<DateTime>("Date").ToPersian(), comment.Value<string>("Name"), comment.Value<string>("Text"), comment.Value<string>("Answer") }));
        }
    }
}
