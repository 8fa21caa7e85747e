/*
 * Provides the edit-pane controls for the NewsArchive web part: four label and text box pairs for
 * the site address, list id, item display address and query text. OnInit creates the controls with
 * fixed IDs, and CreateChildControls places each pair on its own line. SyncChanges copies the web
 * part's current values into the boxes, and ApplyChanges writes the box contents back to the
 * part's shared properties. Both methods must keep the same box-to-property mapping, or a value
 * edited in one box is saved into another property.
 */
using System.Web.UI;

namespace VelleRa.NewsArchive.Code
{
    class WPEdit : System.Web.UI.WebControls.WebParts.EditorPart
    {
        Microsoft.SharePoint.Mobile.Controls.Label lblSiteUrl;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtSiteUrl;
        Microsoft.SharePoint.Mobile.Controls.Label lblListGuid;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtListGuid;
        /// <summary>
        /// This box holds the item display address (_DispNews). Each item's ID is appended to it
        /// to form the link, so it should end where an id can follow, e.g. "...DispForm.aspx?ID=".
        /// </summary>
        Microsoft.SharePoint.Mobile.Controls.Label lblDispNews;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtDispNews;
        Microsoft.SharePoint.Mobile.Controls.Label lblQNews;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtQNews;
        /// <summary>
        /// Creating every control at init means the fields already exist whenever SyncChanges or
        /// ApplyChanges runs, whichever later stage calls them.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);

            lblSiteUrl = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtSiteUrl = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtSiteUrl.Width = 350;
            // Fixed IDs let posted text return to the same box on postback, so keep them stable
            // and unique within this editor.
            lblSiteUrl.ID = "lblSiteUrl";
            lblSiteUrl.Text = "آدرس سایت را وارد کنید";
            txtSiteUrl.ID = "txtSiteUrl";

            lblListGuid = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtListGuid = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtListGuid.Width = 350;
            lblListGuid.ID = "lblListGuid";
            lblListGuid.Text = "شناسه لیست خبر را وارد کنید";
            txtListGuid.ID = "txtListGuid";

            lblDispNews = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtDispNews = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtDispNews.Width = 350;
            lblDispNews.ID = "lblPerListGuid";
            lblDispNews.Text = "آدرس لیست خبر";
            txtDispNews.ID = "txtPerListGuid";

            lblQNews = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtQNews = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtQNews.Width = 350;
            lblQNews.ID = "lblQNews";
            lblQNews.Text = "کوری لیست اخبار";
            txtQNews.ID = "txtQNews";
        }


        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            // A line break follows each label and box pair, so the pairs render one per line in
            // this order.
            this.Controls.Add(lblSiteUrl);
            this.Controls.Add(txtSiteUrl);
            this.Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblListGuid);
            this.Controls.Add(txtListGuid);
            this.Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblDispNews);
            this.Controls.Add(txtDispNews);
            this.Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblQNews);
            this.Controls.Add(txtQNews);
            this.Controls.Add(new LiteralControl("<br/>"));

        }

        /// <summary>
        /// Copies the four box values into the edited part's properties. If the part is not a
        /// NewsArchive, nothing is written, yet true is still returned.
        /// </summary>
        public override bool ApplyChanges()
        {
            NewsArchive webpart = this.WebPartToEdit as NewsArchive;
            if (webpart != null)
            {
                webpart._SiteUrl = txtSiteUrl.Text;
                webpart._ListName = txtListGuid.Text;
                webpart._DispNews = txtDispNews.Text;
                webpart._queryNews = txtQNews.Text;
            }
            return true;
        }

        /// <summary>
        /// Does the reverse copy of ApplyChanges, filling the boxes from the part so the pane opens
        /// showing the saved values.
        /// </summary>
        public override void SyncChanges()
        {
            NewsArchive webpart = this.WebPartToEdit as NewsArchive;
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
