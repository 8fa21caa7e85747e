/*
 * Provides the editing panel for a DocCodeChart web part. OnInit builds label and text box pairs,
 * and CreateChildControls places three of those pairs in the panel. SyncChanges copies the part's
 * _SiteUrl, _ListName and _PersonalList into the boxes, and ApplyChanges writes the box text back
 * to those members. The web part framework calls these two methods, and both rely on the text
 * boxes OnInit created.
 */
using System;
using System.Web.UI;
using Microsoft.SharePoint.Mobile.Controls;

namespace RenveNex.DocCodeChart.Code
{
    class WPEdit : System.Web.UI.WebControls.WebParts.EditorPart
    {


        Microsoft.SharePoint.Mobile.Controls.Label lblSiteUrl;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtSiteUrl;

        Microsoft.SharePoint.Mobile.Controls.Label lblListGuid;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtListGuid;
        Microsoft.SharePoint.Mobile.Controls.Label lblPerListGuid;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtPerListGuid;
        Microsoft.SharePoint.Mobile.Controls.Label lblPage;
        Microsoft.SharePoint.Mobile.Controls.TextBox txtPage;

        /// <summary>
        /// SyncChanges and ApplyChanges read the text boxes without null checks, so the boxes must
        /// already exist; OnInit creates them and assigns the fields first.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            lblSiteUrl = new Label();
            txtSiteUrl = new TextBox();
            txtSiteUrl.Width = 350;
            // Fixed IDs keep each posted value tied to the same box from one request to the next.
            lblSiteUrl.ID = "lblSiteUrl";
            lblSiteUrl.Text = "شناسه لیست فیلد ها را وارد کنید";
            txtSiteUrl.ID = "txtSiteUrl";

            lblListGuid = new Label();
            txtListGuid = new TextBox();
            txtListGuid.Width = 350;
            lblListGuid.ID = "lblListGuid";
            lblListGuid.Text = "شناسه لیست را وارد کنید";
            txtListGuid.ID = "txtListGuid";

            lblPerListGuid = new Label();
            txtPerListGuid = new TextBox();
            txtPerListGuid.Width = 350;
            lblPerListGuid.ID = "lblPerListGuid";
            lblPerListGuid.Text = "لیست B را وارد نمایید";
            txtPerListGuid.ID = "txtPerListGuid";

            lblPage = new Label();
            txtPage = new TextBox();
            txtPage.Width = 350;
            lblPage.ID = "lblPage";
            lblPage.Text = "آدرس مربوط به کوری با شناسه را وارد نمایید";
            txtPage.ID = "txtPage";



        }


        /// <summary>
        /// Controls render in the order they are added, so each label comes before its box and a
        /// line break ends each pair.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            this.Controls.Add(lblSiteUrl);
            this.Controls.Add(txtSiteUrl);
            this.Controls.Add(new LiteralControl("<br/>"));
            this.Controls.Add(lblListGuid);
            this.Controls.Add(txtListGuid);
            this.Controls.Add(new LiteralControl("<br/>"));
            this.Controls.Add(lblPerListGuid);
            this.Controls.Add(txtPerListGuid);
            this.Controls.Add(new LiteralControl("<br/>"));



        }

        /// <summary>
        /// If the edited part is not a DocCodeChart, nothing is written and true is still returned.
        /// Text is copied unchanged, so an empty box stores an empty string.
        /// </summary>
        public override bool ApplyChanges()
        {
            DocCodeChart wp = WebPartToEdit as DocCodeChart;

            if (wp != null)
            {
                wp._SiteUrl = txtSiteUrl.Text;
                wp._ListName = txtListGuid.Text;
                wp._PersonalList = txtPerListGuid.Text;


            }
            return true;
        }

        /// <summary>
        /// When the cast fails, the boxes keep whatever text they already had.
        /// </summary>
        public override void SyncChanges()
        {
            DocCodeChart wp = WebPartToEdit as DocCodeChart;

            if (wp != null)
            {

                txtSiteUrl.Text = wp._SiteUrl;
                txtListGuid.Text = wp._ListName;
                txtPerListGuid.Text = wp._PersonalList;
            }
        }

    }
}
