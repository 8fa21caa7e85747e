/*
 * Builds the editor pane where a page editor sets four shared string settings on a VWShownewsItems
 * web part: a site URL, a list identifier, a display address prefix and a query fragment. OnInit
 * creates four labelled text boxes, and CreateChildControls adds them in pairs, each pair followed
 * by a line break. SyncChanges copies the part's current values into the boxes, and ApplyChanges
 * copies the box text back. Both copy methods read the fields that OnInit creates, so they rely on
 * it having run first.
 */
using Microsoft.SharePoint.Mobile.Controls;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.SharePoint;
using System.Web.UI.WebControls.WebParts;
using Label = Microsoft.SharePoint.Mobile.Controls.Label;

namespace VelleRa.VWShownewsItems.Code
{
    class WPEdit : EditorPart
    {
        private Label lblSiteUrl;
        private Microsoft.SharePoint.Mobile.Controls.TextBox txtSiteUrl;
        private Label lblListGuid;
        private Microsoft.SharePoint.Mobile.Controls.TextBox txtListGuid;
        private Label lblDispNews;
        private Microsoft.SharePoint.Mobile.Controls.TextBox txtDispNews;
        private Label lblQNews;
        private Microsoft.SharePoint.Mobile.Controls.TextBox txtQNews;

        /// <summary>
        /// The controls are created here rather than in CreateChildControls, so the fields are
        /// already set by the time either copy method reads them; each box is 350 wide.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);

            lblSiteUrl = new Label();
            txtSiteUrl = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtSiteUrl.Width = 350;
            lblSiteUrl.ID = "lblSiteUrl";
            lblSiteUrl.Text = "آدرس سایت را وارد کنید";
            txtSiteUrl.ID = "txtSiteUrl";


            lblListGuid = new Label();
            txtListGuid = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtListGuid.Width = 350;
            lblListGuid.ID = "lblListGuid";
            lblListGuid.Text = "شناسه لیست خبر را وارد کنید";
            txtListGuid.ID = "txtListGuid";


            lblDispNews = new Label();
            txtDispNews = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtDispNews.Width = 350;
            // The IDs of this pair differ from their field names, but SyncChanges and ApplyChanges
            // work through the fields, not the IDs.
            lblDispNews.ID = "lblPerListGuid";
            lblDispNews.Text = "آدرس لیست خبر";
            txtDispNews.ID = "txtPerListGuid";


            lblQNews = new Label();
            txtQNews = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtQNews.Width = 350;
            lblQNews.ID = "lblQNews";
            lblQNews.Text = "کوری لیست اخبار";
            txtQNews.ID = "txtQNews";

        }

        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            Controls.Add(lblSiteUrl);
            Controls.Add(txtSiteUrl);
            Controls.Add(new LiteralControl("<br/>"));

            Controls.Add(lblListGuid);
            Controls.Add(txtListGuid);
            Controls.Add(new LiteralControl("<br/>"));

            Controls.Add(lblDispNews);
            Controls.Add(txtDispNews);
            Controls.Add(new LiteralControl("<br/>"));

            Controls.Add(lblQNews);
            Controls.Add(txtQNews);
            Controls.Add(new LiteralControl("<br/>"));
        }

        /// <summary>
        /// Returns true whether or not the edited part is a VWShownewsItems; if it is not, nothing
        /// is written.
        /// </summary>
        public override bool ApplyChanges()
        {
            VWShownewsItems webpart = WebPartToEdit as VWShownewsItems;

            if (webpart != null)
            {
                webpart._SiteUrl = txtSiteUrl.Text;
                // Copied as entered, with no trimming or checks, even though the web part later
                // parses this value as a Guid.
                webpart._ListName = txtListGuid.Text;
                webpart._DispNews = txtDispNews.Text;
                // The web part appends an OrderBy on NewsDate to this text and then runs the
                // result as its list query.
                webpart._queryNews = txtQNews.Text;
            }
            return true;
        }

        /// <summary>
        /// If the edited part is not a VWShownewsItems, the boxes keep their current text.
        /// </summary>
        public override void SyncChanges()
        {
            VWShownewsItems webpart = WebPartToEdit as VWShownewsItems;

            if (webpart != null)
            {
                txtSiteUrl.Text = webpart._SiteUrl;
                txtListGuid.Text = webpart._ListName;
                txtDispNews.Text = webpart._DispNews;
                txtQNews.Text = webpart._queryNews;
            }
        }
    }
}
