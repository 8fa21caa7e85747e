/*
 * Provides an editor part with ten labelled text boxes that edit ten string properties of an
 * OrgCatagory web part. OnInit builds the controls and CreateChildControls adds them to the
 * control tree in display order. SyncChanges copies the web part's current values into the boxes,
 * and ApplyChanges copies the box contents back. The two methods use the same box-to-property
 * mapping, so any new setting needs a field, a creation block, an Add call and a line in both copy
 * methods.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using Microsoft.SharePoint.Mobile.Controls;
using Unit = System.Web.UI.WebControls.Unit;

namespace RenveNex.OrgCatagory.Code
{
    class WPEdit : EditorPart
    {
        /// <summary>
        /// Each setting is a Label/TextBox pair; all fields are assigned in OnInit, so SyncChanges
        /// and ApplyChanges depend on OnInit having run first.
        /// </summary>
        private Label lblSiteUrl;
        private TextBox txtSiteUrl;
        private Label lblListGuid;
        private TextBox txtListGuid;
        private Label lblPerListGuid;
        private TextBox txtPerListGuid;
        private Label lblPage;
        private TextBox txtPage;
        private Label lblDispLink;
        private TextBox txtDispLink;
        private Label lblFieldName;
        private TextBox txtFieldName;
        private Label lblDispLink1;
        private TextBox txtDispLink1;
        private Label lblFieldName1;
        private TextBox txtFieldName1;

        private Label lblDispLink2;
        private TextBox txtDispLink2;
        private Label lblFieldName2;
        private TextBox txtFieldName2;

        // Method called when the editor part is initialized
        protected override void OnInit(EventArgs e)
        {
            // The base initialization runs before the child controls are built, keeping the normal
            // control lifecycle order.
            base.OnInit(e);

            // Create label and text box controls
            lblSiteUrl = new Label();
            txtSiteUrl = new TextBox();
            // Each of the ten text boxes is given the same fixed width of 350 pixels, so the boxes
            // line up in the editor pane.
            txtSiteUrl.Width = Unit.Pixel(350);
            // Initialize controls
            lblSiteUrl.ID = "lblSiteUrl";
            // The label text is the caption shown to the user; the ID set on the next lines is
            // what identifies the control, so changing captions does not affect how values are
            // read.
            lblSiteUrl.Text = "شناسه لیست فیلد ها را وارد کنید";
            txtSiteUrl.ID = "txtSiteUrl";

            // The remaining blocks repeat the same pattern, with each control ID equal to its
            // field name so that every ID stays distinct.
            lblListGuid = new Label();
            txtListGuid = new TextBox();
            txtListGuid.Width = Unit.Pixel(350);
            // Initialize controls
            lblListGuid.ID = "lblListGuid";
            lblListGuid.Text = "شناسه لیست را وارد کنید";
            txtListGuid.ID = "txtListGuid";

            lblPerListGuid = new Label();
            txtPerListGuid = new TextBox();
            txtPerListGuid.Width = Unit.Pixel(350);
            // Initialize controls
            lblPerListGuid.ID = "lblPerListGuid";
            lblPerListGuid.Text = "ویرایش دکمه";
            txtPerListGuid.ID = "txtPerListGuid";

            lblPage = new Label();
            txtPage = new TextBox();
            txtPage.Width = Unit.Pixel(350);
            // Initialize controls
            lblPage.ID = "lblPage";
            lblPage.Text = "موارد بیشتر";
            txtPage.ID = "txtPage";

            lblFieldName = new Label();
            txtFieldName = new TextBox();
            txtFieldName.Width = Unit.Pixel(350);
            // Initialize controls
            lblFieldName.ID = "lblFieldName";
            lblFieldName.Text = "نام فیلد جذب را وارد نمایید";
            txtFieldName.ID = "txtFieldName";

            lblDispLink = new Label();
            txtDispLink = new TextBox();
            txtDispLink.Width = Unit.Pixel(350);
            // Initialize controls
            lblDispLink.ID = "lblDispLink";
            lblDispLink.Text = "ادرس صفحه جذب را وارد نمایید برای پر کردن";
            txtDispLink.ID = "txtDispLink";

            lblFieldName1 = new Label();
            txtFieldName1 = new TextBox();
            txtFieldName1.Width = Unit.Pixel(350);
            // Initialize controls
            lblFieldName1.ID = "lblFieldName1";
            lblFieldName1.Text = "نام فیلد انتقال را وارد نمایید";
            txtFieldName1.ID = "txtFieldName1";

            lblDispLink1 = new Label();
            txtDispLink1 = new TextBox();
            txtDispLink1.Width = Unit.Pixel(350);
            // Initialize controls
            lblDispLink1.ID = "lblDispLink1";
            lblDispLink1.Text = "ادرس صفحه انتقال را وارد نمایید برای پر کردن";
            txtDispLink1.ID = "txtDispLink1";

            lblFieldName2 = new Label();
            txtFieldName2 = new TextBox();
            txtFieldName2.Width = Unit.Pixel(350);
            // Initialize controls
            lblFieldName2.ID = "lblFieldName2";
            lblFieldName2.Text = "نام فیلد خروج را وارد نمایید";
            txtFieldName2.ID = "txtFieldName2";

            lblDispLink2 = new Label();
            txtDispLink2 = new TextBox();
            txtDispLink2.Width = Unit.Pixel(350);
            // Initialize controls
            lblDispLink2.ID = "lblDispLink2";
            lblDispLink2.Text = "ادرس صفحه خروج را وارد نمایید برای پر کردن";
            txtDispLink2.ID = "txtDispLink2";

        }

        // Method that allows controls to be rendered
        protected override void CreateChildControls()
        {
            // The controls are only placed in the tree here, using the instances created in
            // OnInit, so this method relies on OnInit having already assigned every field.
            base.CreateChildControls();

            // The order of these Add calls sets the on-screen order: site URL, list, personal list
            // and page first, then three field-name and link pairs.
            this.Controls.Add(lblSiteUrl);
            this.Controls.Add(txtSiteUrl);
            // A line break after each label and box pair puts every setting on its own line.
            this.Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblListGuid);
            this.Controls.Add(txtListGuid);
            this.Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblPerListGuid);
            this.Controls.Add(txtPerListGuid);
            this.Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblPage);
            this.Controls.Add(txtPage);
            this.Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblFieldName);
            this.Controls.Add(txtFieldName);
            this.Controls.Add(new LiteralControl("<br/>"));
            this.Controls.Add(lblDispLink);
            this.Controls.Add(txtDispLink);
            this.Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblFieldName1);
            this.Controls.Add(txtFieldName1);
            this.Controls.Add(new LiteralControl("<br/>"));
            this.Controls.Add(lblDispLink1);
            this.Controls.Add(txtDispLink1);
            this.Controls.Add(new LiteralControl("<br/>"));

            this.Controls.Add(lblFieldName2);
            this.Controls.Add(txtFieldName2);
            this.Controls.Add(new LiteralControl("<br/>"));
            this.Controls.Add(lblDispLink2);
            this.Controls.Add(txtDispLink2);
            this.Controls.Add(new LiteralControl("<br/>"));

        }

        // When the "OK" or "Apply" button is clicked in the
        // editor pane, the ApplyChanges method is called and
        // invokes this method. 
        public override Boolean ApplyChanges()
        {
            // The as-cast yields null when the edited web part is not an OrgCatagory, and that
            // case is handled below instead of throwing.
            OrgCatagory _webPartToEdit = WebPartToEdit as OrgCatagory;

            // When the cast fails, no property is written, but the method still reaches the return
            // below.
            if (_webPartToEdit != null)
            {
                // Each box is copied as typed, without trimming or validation, so an empty box
                // stores whatever its Text returns.
                _webPartToEdit._SiteUrl = txtSiteUrl.Text;
                _webPartToEdit._ListName = txtListGuid.Text;
                _webPartToEdit._PersonalList = txtPerListGuid.Text;
                _webPartToEdit._Page = txtPage.Text;
                _webPartToEdit._FieldName = txtFieldName.Text;
                _webPartToEdit._DispLink = txtDispLink.Text;
                _webPartToEdit._FieldName1 = txtFieldName1.Text;
                _webPartToEdit._DispLink1 = txtDispLink1.Text;
                _webPartToEdit._FieldName2 = txtFieldName2.Text;
                _webPartToEdit._DispLink2 = txtDispLink2.Text;

            }

            // Returning true signals to the editor zone that the values were applied; this happens
            // whether or not a matching web part was found.
            return true;
        }


        // Called when the editor pane is initialized to make
        // sure that editor controls are synchronized with
        // Web Part property values.
        public override void SyncChanges()
        {
            // Cast the Web Part referenced by the WebPartToEdit
            // property to a local variable
            OrgCatagory _webPartToEdit = WebPartToEdit as OrgCatagory;

            // With no OrgCatagory to read from, the text boxes keep whatever content they already
            // had.
            if (_webPartToEdit != null)
            {
                // This mapping must mirror ApplyChanges exactly; for example, txtListGuid reads
                // _ListName here and writes _ListName there, so a value survives an unchanged OK.
                txtSiteUrl.Text = _webPartToEdit._SiteUrl;
                txtListGuid.Text = _webPartToEdit._ListName;
                txtPerListGuid.Text = _webPartToEdit._PersonalList;
                txtPage.Text = _webPartToEdit._Page;
                txtFieldName.Text = _webPartToEdit._FieldName;
                txtDispLink.Text = _webPartToEdit._DispLink;
                txtFieldName1.Text = _webPartToEdit._FieldName1;
                txtDispLink1.Text = _webPartToEdit._DispLink1;
                txtFieldName2.Text = _webPartToEdit._FieldName2;
                txtDispLink2.Text = _webPartToEdit._DispLink2;

            }
        }

    }
}
