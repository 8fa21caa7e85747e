/*
 * Defines a web part that reads items from a list on a configured site and shows them as a
 * searchable icon gallery with a category dropdown. CreateEditorParts adds the WPEdit editor,
 * which sets the shared _SiteUrl and _ListName properties. OnInit builds the markup and hooks
 * Page_Load. On the first request, Page_Load reads the list ordered by its OrderBy field, fills
 * DdrCatagory with one option per distinct Catagory value, and writes one li per item into
 * Literal1 for the client-side filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.Utilities;

using System.Web.UI.HtmlControls;
using System.Data;

namespace VelleRa.Weldetix_WelvedexSearchIcons
{
    [ToolboxItemAttribute(false)]
    public partial class Weldetix_WelvedexSearchIcons : WebPart
    {
        /// <summary>
        /// The properties below are set by the editor panel. Page_Load turns _ListName into a Guid,
        /// so a non-Guid value throws and the catch leaves the gallery empty, its error in a hidden div.
        /// </summary>
        public Weldetix_WelvedexSearchIcons()
        {
        }

        /// <summary>
        /// Create Editor.
        /// </summary>
        /// <returns></returns>
        public override EditorPartCollection CreateEditorParts()
        {
            List<EditorPart> editors = new List<EditorPart>();
            Code.WPEdit editor = new Code.WPEdit();
            // Prefixing the editor ID with the part's ID keeps editor IDs distinct across parts on
            // one page.
            editor.ID = this.ID + "_sampleEditorPart";
            editor.Title = "انتخاب ستون های خواسته شده";
            editors.Add(editor); 
            // start with the original editors
            EditorPartCollection originalEditorParts = base.CreateEditorParts();

            // create a new collection with custom editors
            EditorPartCollection customEditorParts = new EditorPartCollection(originalEditorParts, editors);

            return customEditorParts;
        }
        /// <summary>
        /// Shared scope keeps one value for all users.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        public string _SiteUrl { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public string _ListName { get; set; }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Must run before Load, so that DdrCatagory and Literal1 exist and Page_Load is
            // attached.
            InitializeControl();
        }
        /// <summary>
        /// Load Page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request builds the content. Postbacks keep what was rendered before,
            // and the dropdown keeps its items through view state.
            if (!Page.IsPostBack)
            {
                try
                {

                    using (SPSite sitesource = new SPSite(_SiteUrl))
                    {
                        using (SPWeb webssource = sitesource.OpenWeb())
                        {
                            SPList list = webssource.Lists[new Guid(_ListName)];
                            // Cleared first; because the built items are assigned only at the end,
                            // a failure later in the method leaves just the error div.
                            Literal1.Text="";
                            SPQuery query = new SPQuery();
                            // Items come back sorted by the OrderBy column, smallest first, and
                            // both the dropdown and the gallery follow that order.
                            query.Query = "<OrderBy><FieldRef Name='OrderBy' Ascending='TRUE' /></OrderBy>";
                            SPListItemCollection listItems = list.GetItems(query);
                            string ItemsShow = "";
                            string Url = "";
                            string category = "";
                            string target = "";
                            List<SPListItem> SPListItemCollectionItems = list.GetItems(query).Cast<SPListItem>().ToList();

                            // Groups items by their Catagory text, putting items with no category
                            // in a group with an empty key. Groups keep the order in which each
                            // category first appears, so items ordered A, B, A give options A then
                            // B.
                            var groupedItems = SPListItemCollectionItems.GroupBy(item =>
                                                           item["Catagory"] != null ?
                                                           item["Catagory"].ToString() : "")
                                                          .ToList();
                            DdrCatagory.Items.Clear();
                            // The first option's empty value makes the client filter show all
                            // items when it is chosen. An empty-category group adds a second
                            // option that also has an empty value.
                            DdrCatagory.Items.Add(new ListItem()
                            {
                                Text = "انتخاب دسته بندی",
                                Value = ""
                            });
                            foreach (var group in groupedItems)
                            {
                                DdrCatagory.Items.Add(new ListItem()
                                {
                                    Text = group.Key,
                                    Value = group.Key
                                });
                            }
                            foreach (SPListItem iconitem in listItems)
                            {
                                category = iconitem["Catagory"] != null ? iconitem["Catagory"].ToString() : "";
                                // A missing Target gives _Self.
                                target = iconitem["Target"] != null ? iconitem["Target"].ToString() : "_Self";
                                // A missing link, or one whose protocol SPUrlUtility does not
                                // allow, becomes #.
                                Url = iconitem["Url"] != null && SPUrlUtility.IsProtocolAllowed(iconitem["Url"].ToString()) ? iconitem["Url"].ToString() : "#";
                                // The image address joins the web's URL and the item's Url with a
                                // slash. The category sits in a hidden div inside the link, so the
                                // dropdown filter, which matches link text, can find it.
                                ItemsShow += "<li><a target='" + HttpUtility.HtmlAttributeEncode(target) + "' href='" + HttpUtility.HtmlAttributeEncode(Url) + "'><div><table width='100%'><tbody><tr><td><img height='50' src='" + HttpUtility.HtmlAttributeEncode(webssource.Url + "/" + iconitem.Url) + "'></td></tr><tr><td>" + HttpUtility.HtmlEncode(iconitem.Title) + "<div style='display:none'>" + HttpUtility.HtmlEncode(category) + "</div></td></tr></tbody></table></div></a></li>";

                            }
                            // Assigned once after the loop, so a partially built list is never
                            // shown.
                            Literal1.Text = ItemsShow;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The message is appended in a hidden div, and the dropdown may still hold the
                    // options added before the failure.
                    Literal1.Text += "<div style='display:none'>" + HttpUtility.HtmlEncode(ex.Message) + "</div>";
                }
            }
        }

    }
}
