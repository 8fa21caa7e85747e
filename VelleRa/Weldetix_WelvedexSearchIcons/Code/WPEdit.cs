/*
 * Provides the edit-pane controls for the icon search web part: a site address box and a list id
 * box. OnInit creates them, and CreateChildControls adds each with its label and a line break.
 * SyncChanges loads the boxes from the part's _SiteUrl and _ListName, and ApplyChanges stores them
 * back.
 */
using System.Web.UI;

namespace VelleRa.Weldetix_WelvedexSearchIcons.Code
{
    class WPEdit : System.Web.UI.WebControls.WebParts.EditorPart
    {
        Microsoft.SharePoint.Mobile.Controls.Label lblSiteUrl;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtSiteUrl;
        Microsoft.SharePoint.Mobile.Controls.Label lblListGuid;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtListGuid;

        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);

            lblSiteUrl = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtSiteUrl = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            // Both boxes here are 150 wide, narrower than the 350 used by the other editors.
            txtSiteUrl.Width = 150;
            lblSiteUrl.ID = "lblSiteUrl";
            lblSiteUrl.Text = "آدرس سایت را وارد کنید";
            txtSiteUrl.ID = "txtSiteUrl";

            lblListGuid = new Microsoft.SharePoint.Mobile.Controls.Label();
            txtListGuid = new Microsoft.SharePoint.Mobile.Controls.TextBox();
            txtListGuid.Width = 150;
            lblListGuid.ID = "lblListGuid";
            lblListGuid.Text = "شناسه لیست را وارد کنید";
            txtListGuid.ID = "txtListGuid";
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
        }

        /// <summary>
        /// Only writes when the edited part is a Weldetix_WelvedexSearchIcons; true is returned
        /// either way.
        /// </summary>
        public override bool ApplyChanges()
        {
            Weldetix_WelvedexSearchIcons webpart = this.WebPartToEdit as Weldetix_WelvedexSearchIcons;
            if (webpart != null)
            {
                webpart._SiteUrl = txtSiteUrl.Text;
                webpart._ListName = txtListGuid.Text;
            }
            return true;
        }

        /// <summary>
        /// Copies the saved values into the boxes so the pane shows the current settings.
        /// </summary>
        public override void SyncChanges()
        {
            Weldetix_WelvedexSearchIcons webpart = this.WebPartToEdit as Weldetix_WelvedexSearchIcons;
            if (webpart != null)
            {
                txtSiteUrl.Text = webpart._SiteUrl;
                txtListGuid.Text = webpart._ListName;
            }
        }
    }
}
