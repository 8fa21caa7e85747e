/*
 * An editor part for the EdgeChart web part that shows three labelled text boxes and copies their
 * text to and from three string fields on the web part being edited. OnInit builds the controls,
 * and CreateChildControls places them one pair per line. SyncChanges loads the web part's stored
 * values into the boxes. ApplyChanges writes the box text back to the web part.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using Microsoft.SharePoint.Mobile.Controls;

namespace RenveNex.EdgeChart.Code
{
    internal class WPEdit : EditorPart
    {
        Label lblSiteUrl;
        TextBox txtSiteUrl;
        Label lblListGuid;
        TextBox txtListGuid;
        Label lblPerListGuid;
        TextBox txtPerListGuid;
        Label lblPage;
        TextBox txtPage;
        /// <summary>
        /// Building the controls here means the fields are already set when SyncChanges or
        /// ApplyChanges read them. Each control gets a fixed ID, so posted values map back to the
        /// same box on each postback.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            this.lblSiteUrl = new Label();
            this.txtSiteUrl = new TextBox();
            this.txtSiteUrl.Width = new System.Web.UI.WebControls.Unit(350);
            this.lblSiteUrl.ID = "lblSiteUrl";
            this.lblSiteUrl.Text = "شناسه لیست فیلد ها را وارد کنید";
            this.txtSiteUrl.ID = "txtSiteUrl";

            this.lblListGuid = new Label();
            this.txtListGuid = new TextBox();
            this.txtListGuid.Width = new System.Web.UI.WebControls.Unit(350);
            this.lblListGuid.ID = "lblListGuid";
            this.lblListGuid.Text = "شناسه لیست را وارد کنید";
            this.txtListGuid.ID = "txtListGuid";

            this.lblPerListGuid = new Label();
            this.txtPerListGuid = new TextBox();
            this.txtPerListGuid.Width = new System.Web.UI.WebControls.Unit(350);
            this.lblPerListGuid.ID = "lblPerListGuid";
            this.lblPerListGuid.Text = "لیست B را وارد نمایید";
            this.txtPerListGuid.ID = "txtPerListGuid";

            this.lblPage = new Label();
            this.txtPage = new TextBox();
            this.txtPage.Width = new System.Web.UI.WebControls.Unit(350);
            this.lblPage.ID = "lblPage";
            this.lblPage.Text = "آدرس مربوط به کوری با شناسه را وارد نمایید";
            this.txtPage.ID = "txtPage";
        }
        /// <summary>
        /// Adds the controls built in OnInit in display order: a label, its box, then a line break.
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            Controls.Add(lblSiteUrl);
            Controls.Add(txtSiteUrl);
            Controls.Add(new LiteralControl("<br/>"));
            Controls.Add(lblListGuid);
            Controls.Add(txtListGuid);
            Controls.Add(new LiteralControl("<br/>"));
            Controls.Add(lblPerListGuid);
            Controls.Add(txtPerListGuid);
            Controls.Add(new LiteralControl("<br/>"));
        }
        /// <summary>
        /// If WebPartToEdit is not an EdgeChart, nothing is copied, but the method still returns
        /// true, so the edit counts as applied.
        /// </summary>
        public override bool ApplyChanges()
        {
            EdgeChart webpart = WebPartToEdit as EdgeChart;
            if (webpart != null)
            {
                // ApplyChanges and SyncChanges use the same pairing of boxes and fields, so a save
                // followed by a reload shows the same three values.
                webpart._SiteUrl = txtSiteUrl.Text;
                webpart._ListName = txtListGuid.Text;
                webpart._PersonalList = txtPerListGuid.Text;
            }
            return true;
        }
        /// <summary>
        /// Fills each box from the web part's current field, so the editor opens showing the stored
        /// values.
        /// </summary>
        public override void SyncChanges()
        {
            EdgeChart webpart = WebPartToEdit as EdgeChart;
            if (webpart != null)
            {
                txtSiteUrl.Text = webpart._SiteUrl;
                txtListGuid.Text = webpart._ListName;
                txtPerListGuid.Text = webpart._PersonalList;
            }
        }
    }
}
