/*
 * Defines the NewsArchive web part, which reads items from a list on a configured site and renders
 * each one as a table row with photo, linked title and Persian-calendar date. Four shared
 * personalizable properties hold the site address, list id, item display address and query
 * fragment. The WPEdit editor added in CreateEditorParts reads and writes these properties. OnInit
 * builds the markup tree and hooks Page_Load, which on the first request queries the list and
 * appends rows to Literal1.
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

using System.Web.UI.HtmlControls;
using System.Data;

namespace VelleRa.NewsArchive
{
    [ToolboxItemAttribute(false)]
    public partial class NewsArchive : WebPart
    {
        /// <summary>
        /// Create Editor.
        /// </summary>
        /// <returns></returns>
        public override EditorPartCollection CreateEditorParts()
        {
            List<EditorPart> editors = new List<EditorPart>();
            Code.WPEdit editor = new Code.WPEdit();
            // Prefixing the editor ID with this part's ID keeps editor IDs distinct when several
            // parts sit on one page.
            editor.ID = this.ID + "_sampleEditorPart";
            editor.Title = "انتخاب ستون های خواسته شده";
            editors.Add(editor);

            EditorPartCollection originalEditorParts = base.CreateEditorParts();
            // The merged collection keeps the base editors and adds the custom one after them.
            EditorPartCollection customEditorParts = new EditorPartCollection(originalEditorParts, editors);
            return customEditorParts;
        }
        /// <summary>
        /// Shared scope stores one value for all users instead of a per-user copy.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        public string _SiteUrl { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public string _ListName { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public string _DispNews { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public string _queryNews { get; set; }
        public NewsArchive()
        {
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Must run before Load, because it creates Literal1 and attaches Page_Load.
            InitializeControl();
        }

        /// <summary>
        /// Formats a date as year/month/day in the Persian calendar, padding month and day to two
        /// digits but not the year. For example, 21 March 2021 gives 1400/01/01.
        /// </summary>
        public string shamsiinadate(DateTime Date)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();

            return string.Format("{0}/{1}/{2}", pc.GetYear(Date), pc.GetMonth(Date).ToString("00"), pc.GetDayOfMonth(Date).ToString("00"));
        }
        /// <summary>
        /// Load Page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Rows are built only on the first request; a postback does not query the list
                // again.
                if (!Page.IsPostBack)
                {
                    using (SPSite sitesource = new SPSite(_SiteUrl))
                    {
                        using (SPWeb webssource = sitesource.OpenWeb())
                        {
                            // new Guid throws when _ListName is null or not in Guid form, which
                            // sends control to the catch below.
                            SPList list = webssource.Lists[new Guid(_ListName)];
                            SPQuery query = new SPQuery();
                            // _queryNews is placed directly before the OrderBy element, so it
                            // should be a CAML fragment such as a Where element with no ordering
                            // of its own. An empty value gives an unfiltered query sorted by
                            // NewsDate, newest first.
                            query.Query = _queryNews + @"<OrderBy><FieldRef Name='NewsDate' Ascending='FALSE' /></OrderBy>";
                            // Caps the result at 800 items.
                            query.RowLimit = 800;
                            List<SPListItem> NewsList = list.GetItems(query).Cast<SPListItem>().ToList();

                            string NewsDate = "";
                            string imagesrc = "/images/ProjectIcon.png";
                            foreach (var newsitem in NewsList)
                            {
                                // Items without NewsPhoto get an empty picture cell.
                                imagesrc = newsitem["NewsPhoto"] != null ? "<img src='" + HttpUtility.HtmlAttributeEncode(newsitem["NewsPhoto"].ToString()) + "' class='picitems' width='80%' />" : "";
                                // The date value is turned into text, parsed back with
                                // Convert.ToDateTime, and then shown in the Persian calendar. A
                                // missing date leaves the cell empty.
                                NewsDate = newsitem["NewsDate"] != null ? shamsiinadate(Convert.ToDateTime(newsitem["NewsDate"].ToString())) : "";
                                // The link address is _DispNews followed directly by the item ID.
                                // For example, a value ending in ID= with item 7 gives a link
                                // ending in ID=7.
                                Literal1.Text += "<tr class='hoveritem'><td class='Newsicontd' style='width: 20px;padding: 0px 5px;;text-align:center;'>" + imagesrc + "</td><td class='ms-vb NewsTitletd' style='padding-left:10px;vertical-align: middle;'><a href='" + HttpUtility.HtmlAttributeEncode(_DispNews + newsitem.ID) + "'>" + HttpUtility.HtmlEncode(newsitem.Title) + "</a></td><td class='ms-vb NewsDatetd' style='width: 69px; padding: 0px 10px;vertical-align: middle;'>" + NewsDate + "</td></tr>";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows added before the failure stay in place, and the message goes into a hidden
                // div so the page still renders.
                Literal1.Text += "<div style='display:none'>" + HttpUtility.HtmlEncode(ex.Message) + "</div>";
            }
        }
    }
}
