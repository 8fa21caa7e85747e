/*
 * Displays one SharePoint list item selected by the IsDisp request value, together with recent
 * news, a photo slideshow and the item's attachments. Its list and site settings come from shared
 * personalization properties. OnInit builds the control tree first. On the first, non-postback
 * request, Page_Load then opens the configured site and fills the controls, calling Slideshow when
 * the item names a folder. On postback, btnclickonme_Click reopens the site under elevated
 * privileges through GetElevatedWeb, toggles the current user's ID in the item's IsLike field and
 * rebuilds Literal1 with the most-liked items.
 */
using Microsoft.SharePoint;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace VelleRa.NewsDetailsList
{
    [ToolboxItemAttribute(false)]
    public partial class NewsDetailsList : WebPart
    {


        /// <summary>
        /// Appends a Code.WPEdit editor to the base editors. Its ID is prefixed with this part's
        /// ID, so two instances on one page get distinct editor IDs.
        /// </summary>
        public override EditorPartCollection CreateEditorParts()
        {
            List<EditorPart> editorParts = new List<EditorPart>();
            var editor = new Code.WPEdit();
            editor.ID = this.ID + "_sampleEditorPart";
            editor.Title = "انتخاب ستون های خواسته شده";
            editorParts.Add(editor);
            return new EditorPartCollection(base.CreateEditorParts(), editorParts);
        }

        /// <summary>
        /// Shared scope stores one value for every user of this part instance. _SiteUrl is passed
        /// straight to SPSite, while _ListName and _PListName are parsed with new Guid, so a
        /// non-GUID value throws a FormatException.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        public string _SiteUrl { get; set; }

        [Personalizable(PersonalizationScope.Shared)]
        public string _ListName { get; set; }

        /// <summary>
        /// Prefix for news links: the item ID is appended to it. When the value is empty, '#' is
        /// used instead.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        public string _DnispUrl { get; set; }

        /// <summary>
        /// Prefix for attachment links, built as _AttachLink + item ID + "/" + file name.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        public string _AttachLink { get; set; }

        [Personalizable(PersonalizationScope.Shared)]
        public string _PListName { get; set; }

        public NewsDetailsList()
        {
        }
        /// <summary>
        /// Creating the controls in Init means they exist before view state loads and before Load
        /// and the button's click event run.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            InitializeControl();


        }

        /// <summary>
        /// Converts the date to the Persian calendar and formats it as year/month/day. Month and
        /// day are padded to two digits but the year is not: year 1400, month 3, day 7 gives
        /// "1400/03/07".
        /// </summary>
        public string shamsiinadate(DateTime Date)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            return String.Format("{0}/{1}/{2}", pc.GetYear(Date), pc.GetMonth(Date).ToString("00"), pc.GetDayOfMonth(Date).ToString("00"));
        }
        /// <summary>
        /// The captured parameter is reassigned inside the delegate, so the method returns the web
        /// opened under elevation; the SPSite is created inside the delegate so that the elevation
        /// applies to it. The caller owns that web and its Site and must dispose both, as
        /// btnclickonme_Click does. AllowUnsafeUpdates lets item updates through without the
        /// form-digest check.
        /// </summary>
        SPWeb GetElevatedWeb(SPWeb web)
        {
            SPSecurity.RunWithElevatedPrivileges(delegate ()
            {
                web = new SPSite(web.Site.ID).OpenWeb(web.ID);
                web.AllowUnsafeUpdates = true;
            });
            return web;
        }
        /// <summary>
        /// Matches every item whose FileRef contains FolderName, in any subfolder because of
        /// RecursiveAll, excluding the content type named in the query, with the highest ID first.
        /// Each item becomes a slide whose label puts the total before the position, so three items
        /// give "3 / 1", "3 / 2" and "3 / 3".
        /// </summary>
        public void Slideshow(string FolderName, SPList olist, SPWeb oweb)
        {
            SPQuery oquery = new SPQuery();
            oquery.Query = "<Where><And><Neq><FieldRef Name='ContentType' /><Value Type='Text'>پوشه</Value></Neq><Contains><FieldRef Name='FileRef' /><Value Type='Lookup'>" + System.Security.SecurityElement.Escape(FolderName) + "</Value></Contains></And></Where><OrderBy><FieldRef Name='ID' Ascending='FALSE'/></OrderBy>";
            oquery.ViewAttributes = "Scope=\"RecursiveAll\"";

            SPListItemCollection itemsForShow = olist.GetItems(oquery);

            // Visible is reset on every call, so the container shows only when at least one item
            // comes back; with zero items Literal5 is also set to an empty string.
            notshow.Visible = true;

            if (itemsForShow.Count == 0)
            {
                notshow.Visible = false;
            }

            string str = "";
            int ccount = 1;
            string fcount = itemsForShow.Count.ToString();
            foreach (SPListItem item in itemsForShow)
            {
                // The image URL is the web URL plus the item's relative URL. For the onclick
                // argument it is first JavaScript-encoded and then HTML-encoded, because it sits
                // inside an HTML attribute.
                string imageUrl = oweb.Url + "/" + item.Url;

                str += "<div class='mySlides fadevart'><div class='numbertext'>" + fcount + " / " + ccount + "</div>" +
                "<img src='" + HttpUtility.HtmlEncode(imageUrl) + "' onclick=\"OpenDialogSlider('" + HttpUtility.HtmlEncode(HttpUtility.JavaScriptStringEncode(imageUrl)) + "','" + HttpUtility.HtmlEncode(HttpUtility.JavaScriptStringEncode("مشاهده " + item.Title)) + "')\" style='width:100%;cursor: pointer;'>" + (!String.IsNullOrEmpty(item.Title) ? "<div class='text'>" + HttpUtility.HtmlEncode(item.Title) + "</div>" : "") + @"</div>";

                ccount++;
            }

            Literal5.Text = str;
        }

        /// <summary>
        /// Runs only on the first request and only when IsDisp is present; a postback such as the
        /// like button skips all loading. An exception, such as a non-numeric IsDisp, a missing
        /// item or a non-GUID list setting, stops the filling at that point. Its encoded message
        /// goes into the hidden Literal3, and controls filled before the failure keep their values.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!Page.IsPostBack)
                {
                    string id = Page.Request["IsDisp"] != null ? Page.Request["IsDisp"].ToString() : "";
                    if (!string.IsNullOrEmpty(id))
                    {
                        // The site comes from _SiteUrl rather than the current context; both using
                        // blocks dispose the site and web when filling ends.
                        using (SPSite oSPSite = new SPSite(_SiteUrl))
                        {
                            using (SPWeb web = oSPSite.OpenWeb())
                            {
                                SPList list = web.Lists[new Guid(_ListName)];

                                SPListItem selectitem = list.GetItemById(Convert.ToInt32(id));

                                lblTitle.Text = HttpUtility.HtmlEncode(selectitem.Title);

                                Lnumber.Text = selectitem.ID.ToString();

                                // The value passes through ToString and Convert.ToDateTime, so it
                                // is parsed with the current thread culture.
                                Ldatepick.Text = selectitem["NewsDate"] != null ? shamsiinadate(Convert.ToDateTime(selectitem["NewsDate"].ToString())) : "";



                                // Body is assigned without encoding, so its stored HTML renders as
                                // markup; the title above is HTML-encoded instead.
                                Lbody.Text = selectitem["Body"] != null ? selectitem["Body"].ToString() : "";


                                litpic.Text = selectitem["NewsPhoto"] != null ? "<img src='" + HttpUtility.HtmlEncode(selectitem["NewsPhoto"].ToString()) + "' class='picitems' width='80%' />" : "";




                                // The photos come from a separate list (_PListName), queried only
                                // when the item has a FolderName. Without one, notshow keeps its
                                // default visibility and Literal5 stays empty.
                                if (selectitem["FolderName"] != null)
                                {
                                    SPList PhotoList = web.Lists[new Guid(_PListName)];
                                    Slideshow(selectitem["FolderName"].ToString(), PhotoList, web);
                                }


                                Literal1.Text = "";




                                // Takes the five most recent items by NewsDate from the same list,
                                // which can include the item being shown. Each becomes a row with
                                // a title link and an arrow link.
                                SPQuery Query = new SPQuery();
                                Query.Query = "<OrderBy><FieldRef Name='NewsDate' Ascending='FALSE' /></OrderBy>";
                                Query.RowLimit = 5;
                                SPListItemCollection LatestNews = list.GetItems(Query);
                                foreach (SPListItem item in LatestNews)
                                {
                                    Literal1.Text += "<tr class='vs-trnesw'>" +
                        "<td class='vs-newsitemrow'>" +
                            "<div class='titlenewss'><a href='" + (!string.IsNullOrEmpty(_DnispUrl) ? _DnispUrl + item.ID : "#") + "' class='vs-infotagas'>" +
                                HttpUtility.HtmlEncode(item.Title) + "</a>" +
                            "</div>" +
                            "<div class='datenewss'>" +
                                (item["NewsDate"] != null ? shamsiinadate(Convert.ToDateTime(item["NewsDate"].ToString())) : "") + "" +
                            "</div>" +
                        "</td>" +
                        "<td class='arrownewss'>" +
                        
                            "<a href='" + (!string.IsNullOrEmpty(_DnispUrl) ? _DnispUrl + item.ID : "#") + "' class='vs-infotaga'>" +
                                "<img class='vs-neswimage' src='/images/arrownews.png'/>" +
                            "</a>" +

                        "</td>" +
                    "</tr>";
                                }


                                // Because shoaddtament is switched on only inside the loop below,
                                // it stays hidden as created when there are zero attachments.
                                SPAttachmentCollection attachments = selectitem.Attachments;
                                if (attachments.Count == 0)
                                {
                                    PAttachee.Visible = false;
                                }
                                else
                                {
                                    PAttachee.Visible = true;
                                }

                                string str = "";
                                for (int i = 0; i < attachments.Count; i++)
                                {
                                    string url = attachments[i];
                                    // str accumulates the links, and Literal4 receives the running
                                    // total on each pass, so after the loop Literal4 and Literal2
                                    // hold the same list. For item 12 with file a.pdf, the href is
                                    // _AttachLink + "12/a.pdf".
                                    Literal4.Text = str += "<li class='AttcmentvsItems'><a href='" + _AttachLink + selectitem.ID + "/" + HttpUtility.HtmlEncode(url) + "' target='_blank'>" + HttpUtility.HtmlEncode(url) + "</a></li>";

                                    shoaddtament.Visible = true;
                                }

                                Literal2.Text = str;
                            }
                        }


                    }




                }
            }
            catch (Exception ex)
            {

                Literal3.Text = HttpUtility.HtmlEncode(ex.Message);

            }

        }




        /// <summary>
        /// Acts only when IsDisp is still present in the request. The user ID is read from the
        /// non-elevated userWeb, because CurrentUser on the elevated web is the system account.
        /// Reads and the update go through the elevated web.
        /// </summary>
        protected void btnclickonme_Click(object sender, EventArgs e)
        {
            string id = Page.Request["IsDisp"] != null ? Page.Request["IsDisp"].ToString() : "";
            if (!string.IsNullOrEmpty(id))
            {

                using (SPSite oSPSite = new SPSite(_SiteUrl))
                using (SPWeb userWeb = oSPSite.OpenWeb())
                using (SPWeb web = GetElevatedWeb(userWeb))
                using (web.Site)
                {
                SPQuery Query = new SPQuery();
                // IsLike stores user IDs, each followed by ';'. The query matches only when the
                // current ID starts the value or appears between semicolons, so user 2 does not
                // match "12;": the value neither begins with "2;" nor contains ";2;". An empty
                // result means the user has not liked the item yet.
                Query.Query = "<Where><And><Eq><FieldRef Name='ID' /><Value Type='Counter'>" + Convert.ToInt32(id) + "</Value></Eq><Or><BeginsWith><FieldRef Name='IsLike' /><Value Type='text'>" + userWeb.CurrentUser.ID.ToString() + ";</Value></BeginsWith><Contains><FieldRef Name='IsLike' /><Value Type='text'>;" + userWeb.CurrentUser.ID.ToString() + ";</Value></Contains></Or></And></Where>";

                SPList list = web.Lists[new Guid(_ListName)];
                SPListItemCollection LikedItems = list.GetItems(Query);
                SPListItem selectitem = list.GetItemById(Convert.ToInt32(id));
                if (LikedItems.Count == 0)
                {
                    // Like: appends "id;". With IsLike "5;" and user 12, the result is "5;12;".
                    selectitem["IsLike"] = selectitem["IsLike"] != null ? selectitem["IsLike"].ToString() + userWeb.CurrentUser.ID.ToString() + ";" : userWeb.CurrentUser.ID.ToString() + ";";
                }
                else
                {
                    // Unlike: a leading ';' brackets the first ID as well, ";id;" is replaced by
                    // ";", and the extra ';' is then stripped. For user 12, "5;12;" becomes
                    // ";5;12;", then ";5;", then "5;".
                    selectitem["IsLike"] = selectitem["IsLike"] != null ? (";" + selectitem["IsLike"].ToString()).Replace(";" + userWeb.CurrentUser.ID.ToString() + ";", ";").Substring(1) : userWeb.CurrentUser.ID.ToString() + ";";

                }

                // The count is the number of non-empty ';'-separated entries. "5;" gives 1;
                // removing the only ID leaves "" and gives 0. The count is stored as text and
                // shown in LibCount after Update.
                selectitem["LikeCount"] = selectitem["IsLike"] != null ? selectitem["IsLike"].ToString().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Length.ToString() : "0";

                selectitem.Update();

                LibCount.Text = selectitem["IsLike"] != null ? selectitem["IsLike"].ToString().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Length.ToString() : "0";

                Literal1.Text = "";


                // Rebuilds Literal1 with up to five items that have a LikeCount, ordered by that
                // field descending. The date column reads the field named in the indexer below,
                // and the arrow links to _DnispUrl plus the item ID, or to '#'.
                Query = new SPQuery();
                Query.Query = "<Where><IsNotNull><FieldRef Name='LikeCount'></FieldRef></IsNotNull></Where><OrderBy><FieldRef Name='LikeCount' Ascending='FALSE' /></OrderBy>";
                Query.RowLimit = 5;
                LikedItems = list.GetItems(Query);
                foreach (SPListItem item in LikedItems)
                {
                    Literal1.Text += "<tr class='vs-trnesw'>" +
                                        "<td class='vs-newsitemrow'>" +
                                            "<div class='titlenewss'>" +
                                                HttpUtility.HtmlEncode(item.Title) +
                                            "</div>" +
                                            "<div class='datenewss'>" +
                                                (item["_x062a__x0627__x0631__x06cc__x061"] != null ? shamsiinadate(Convert.ToDateTime(item["_x062a__x0627__x0631__x06cc__x061"].ToString())) : "") + "" +
                                            "</div>" +
                                        "</td>" +
                                        "<td class='arrownewss'>" +

                                            "<a href='" + (!string.IsNullOrEmpty(_DnispUrl) ? _DnispUrl + item.ID : "#") + "' class='vs-infotaga'>" +
                                                "<img class='vs-neswimage' src='/images/arrownews.png'/>" +
                                            "</a>" +

                                        "</td>" +
                                    "</tr>";
                }

                }
            }
        }
    }
}
