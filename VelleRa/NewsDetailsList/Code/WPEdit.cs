/*
 * Provides the edit-pane controls for the NewsDetailsList web part: five label and text box pairs
 * for the site address, list id, picture list id, item address and attachment address. OnInit
 * creates all the controls, and CreateChildControls adds them with a line break after each pair.
 * SyncChanges fills the boxes from the part's properties, and ApplyChanges writes them back. Each
 * box maps to one property, and the two copy methods must keep the same mapping.
 */
using System.Web.UI;

namespace VelleRa.NewsDetailsList.Code
{
    class WPEdit : System.Web.UI.WebControls.WebParts.EditorPart
    {
        Microsoft.SharePoint.Mobile.Controls.Label lblSiteUrl;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtSiteUrl;
        Microsoft.SharePoint.Mobile.Controls.Label lblListGuid;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtListGuid;
        Microsoft.SharePoint.Mobile.Controls.Label lblPListGuid;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtPListGuid;
        Microsoft.SharePoint.Mobile.Controls.Label lblDispurl;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtDispurl;
        Microsoft.SharePoint.Mobile.Controls.Label lblAttachLink;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtAttachLink;


        /// <summary>
        /// Creating the controls at init means the fields exist by the time SyncChanges or
        /// ApplyChanges runs.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);

            lblSiteUrl = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtSiteUrl = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtSiteUrl.Width = 350;
            // Fixed IDs let posted values return to the same boxes on postback, so they must stay
            // unique within this editor.
            lblSiteUrl.ID = "lblSiteUrl";
            lblSiteUrl.Text = "آدرس سایت را وارد کنید";
            txtSiteUrl.ID = "txtSiteUrl";

            lblListGuid = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtListGuid = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtListGuid.Width = 350;
            lblListGuid.ID = "lblListGuid";
            lblListGuid.Text = "شناسه لیست را وارد کنید";
            txtListGuid.ID = "txtListGuid";

            lblPListGuid = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtPListGuid = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtPListGuid.Width = 350;
            lblPListGuid.ID = "lblPListGuid";
            lblPListGuid.Text = "شناسه لیست تصاویر را وارد کنید";
            txtPListGuid.ID = "txtPListGuid";
            // The attachment pair is created before the item address pair, but the order users see
            // comes from the Controls.Add calls, not from this order.
            lblAttachLink = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtAttachLink = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtAttachLink.Width = 350;
            lblAttachLink.ID = "lblPerAttachLink";
            lblAttachLink.Text = "ادرس Attachment وارد نمایید";
            txtAttachLink.ID = "txtPerAttachLink";

            lblDispurl = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtDispurl = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtDispurl.Width = 350;
            lblDispurl.ID = "lblDispurl";
            lblDispurl.Text = "آدرس ایتم";
            txtDispurl.ID = "txtDispurl";
        }


        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            this.Controls.Add(lblSiteUrl);
            this.Controls.Add(txtSiteUrl);
            this.Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblListGuid);
            this.Controls.Add(txtListGuid);
            this.Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblPListGuid);
            this.Controls.Add(txtPListGuid);
            this.Controls.Add(new LiteralControl("<br/>"));

            // The item address pair is placed before the attachment pair here, which sets the
            // order on screen.
            this.Controls.Add(lblDispurl);
            this.Controls.Add(txtDispurl);
            this.Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblAttachLink);
            this.Controls.Add(txtAttachLink);
            this.Controls.Add(new LiteralControl("<br/>"));

        }

        /// <summary>
        /// Copies each box into its property on the edited part; the attachment box goes to
        /// _AttachLink and the item address box to _DnispUrl. When the part is not a
        /// NewsDetailsList, nothing changes and true is still returned.
        /// </summary>
        public override bool ApplyChanges()
        {
            NewsDetailsList webpart = this.WebPartToEdit as NewsDetailsList;
            if (webpart != null)
            {
                webpart._SiteUrl = txtSiteUrl.Text;
                webpart._ListName = txtListGuid.Text;
                webpart._PListName = txtPListGuid.Text;

                webpart._AttachLink = txtAttachLink.Text;
                webpart._DnispUrl = txtDispurl.Text;
            }
            return true;
        }

        /// <summary>
        /// Does the reverse copy of ApplyChanges, so the pane opens showing the saved values.
        /// </summary>
        public override void SyncChanges()
        {
            NewsDetailsList webpart = this.WebPartToEdit as NewsDetailsList;
            if (webpart != null)
            {
                txtSiteUrl.Text = webpart._SiteUrl;
                txtListGuid.Text = webpart._ListName;
                txtPListGuid.Text = webpart._PListName;

                txtAttachLink.Text = webpart._AttachLink;
                txtDispurl.Text = webpart._DnispUrl;
            }
        }
    }
}
