/*
 * Draws an org chart in the browser from a SharePoint list and lists documents for a chosen unit.
 * On first load, Page_Load finds the top unit (empty Child lookup), and subchild1 recursively
 * turns its descendants into a JavaScript object literal, which goes into Literal1 as a script
 * that calls orgchart. The markup's ShowItems function copies two values into TextBox1 and
 * TextBox2 and clicks the hidden Button1. Button1_Click then runs on postback: it fills Literal2
 * with matching documents from the second list, and getroot/getrootn write the chain from the
 * chosen unit up through its parents into Literal3. Errors from either path are caught and written
 * into hidden divs.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Web;
using RenveNex.DocCodeChart.Code;


namespace RenveNex.DocCodeChart
{
    [ToolboxItemAttribute(false)]
    public partial class DocCodeChart : WebPart
    {
        /// <summary>
        /// URL passed to SPSite by Page_Load, Button1_Click and getcount; shared scope gives every
        /// user of the page the same value.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        public string _SiteUrl { get; set; }
        /// <summary>
        /// Text of the org list's GUID, parsed with new Guid in Page_Load and Button1_Click.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        public string _ListName { get; set; }
        /// <summary>
        /// Text of the document list's GUID, parsed with new Guid in Button1_Click and getcount.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        public string _PersonalList { get; set; }

        /// <summary>
        /// Adds a WPEdit editor part to the default ones; its ID is derived from this web part's ID
        /// so two instances on one page get distinct IDs.
        /// </summary>
        public override EditorPartCollection CreateEditorParts()
        {
           
            List<EditorPart> customPartsList = new List<EditorPart>();
            WPEdit sampleEditorPart = new WPEdit();
            sampleEditorPart.ID = this.ID + "_sampleEditorPart";
            sampleEditorPart.Title = "انتخاب ستون های خواسته شده";
            customPartsList.Add(sampleEditorPart);
            return new EditorPartCollection(base.CreateEditorParts(), customPartsList);
        }

        public DocCodeChart()
        {

        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The control tree and the Page_Load hook are set up here in OnInit, so the controls
            // exist before view state and postback events are processed and the click on Button1
            // can reach Button1_Click.
            InitializeControl();
        }
        private static string JsText(string value)
        {
            // Escapes quotes, backslashes and control characters so list values can sit inside the
            // single-quoted literals of the generated script without ending them early.
            return HttpUtility.JavaScriptStringEncode(value);
        }
        /// <summary>
        /// Returns the node objects for the direct children of ItemID, ordered by Orderby, and
        /// calls itself for each child that has children, so the string holds the whole subtree.
        /// Every object ends with a comma, so two leaf children give "{...},{...},", which is
        /// placed inside a [ ] pair by the caller. With no children it returns an empty string.
        /// </summary>
        public string subchild1(SPList PeopleOrgList,string ItemID)
        {
            string nodes = "";
            SPQuery query = new SPQuery();
            SPQuery query2 = null;
            // LookupId='TRUE' makes the Child lookup compare on the parent's numeric item ID
            // rather than its displayed value.
            query.Query = "<Where><Eq><FieldRef Name='Child' LookupId='TRUE' /><Value Type='Lookup'>" + ItemID + "</Value></Eq></Where><OrderBy><FieldRef Name='Orderby' Ascending='TRUE' /></OrderBy>";
            SPListItemCollection items = PeopleOrgList.GetItems(query);
            SPListItemCollection items2 = null;
            string _ImgUrl = "";
            string unit = "";
            string _Cls = "";
            foreach (SPListItem item in items)
            {
                // Units without an Icon use the standard placeholder image path.
                _ImgUrl = JsText(item["Icon"] != null?item["Icon"].ToString() : "/_layouts/15/images/PersonPlaceholder.200x150x32.png");
                // _Cls is either a complete "'className' : '...'," fragment with its own trailing
                // comma or empty, so it can be spliced in before 'Imagepic' with no extra
                // separator.
                _Cls = item["Classname"] != null ? "'className' : '" + JsText(item["Classname"].ToString()) + "'," : "";
                unit = JsText(item["Unit"] != null ? item["Unit"].ToString() : "");
                query2 = new SPQuery();
                query2.Query = "<Where><Eq><FieldRef Name='Child' LookupId='TRUE' /><Value Type='Lookup'>" + item.ID + "</Value></Eq></Where><OrderBy><FieldRef Name='Orderby' Ascending='TRUE' /></OrderBy>";
                items2 = PeopleOrgList.GetItems(query2);
                // items2 only decides whether a children array is written; leaf nodes get no
                // children key. The recursive call then queries the same children again.
                if (items2.Count != 0)
                {
                    // Url2 and Url3 are hyperlink fields: SPFieldUrlValue splits the stored value
                    // into Url and Description. A missing field gives an empty URL and a fixed
                    // default label.
                    nodes += "{'name': '"+ JsText(item.Title) + "','title': '"+ unit + "','ItemID': '"+ item.ID + "'," + _Cls + "'Imagepic':'" + _ImgUrl + "','varand':'" + JsText(item.Title) + "','ItemUrl1':'" + JsText(item["Url2"] != null ? new SPFieldUrlValue(item["Url2"].ToString()).Url : "") + "','ItemUrl2':'" + JsText(item["Url3"] != null ? new SPFieldUrlValue(item["Url3"].ToString()).Url : "") + "','ItemUrlName1':'" + JsText(item["Url2"] != null ? new SPFieldUrlValue(item["Url2"].ToString()).Description : "شاخص") + "','ItemUrlName2':'" + JsText(item["Url3"] != null ? new SPFieldUrlValue(item["Url3"].ToString()).Description : "سوابق") + "','children': [" + subchild1(PeopleOrgList, item.ID.ToString()) + "]},";
                }
                else
                {
                    nodes += "{'name': '"+ JsText(item.Title) + "','title': '"+ unit + "','ItemID': '"+ item.ID + "',"+_Cls+"'Imagepic':'" + _ImgUrl + "','varand':'" + JsText(item.Title) + "','ItemUrl1':'" + JsText(item["Url2"] != null ? new SPFieldUrlValue(item["Url2"].ToString()).Url : "") + "','ItemUrl2':'" + JsText(item["Url3"] != null ? new SPFieldUrlValue(item["Url3"].ToString()).Url : "") + "','ItemUrlName1':'" + JsText(item["Url2"] != null ? new SPFieldUrlValue(item["Url2"].ToString()).Description : "شاخص") + "','ItemUrlName2':'" + JsText(item["Url3"] != null ? new SPFieldUrlValue(item["Url3"].ToString()).Description : "سوابق") + "'},";
                }
            }
            return nodes;
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The chart script is built only on the first request; postbacks from Button1 skip
                // it.
                if (!Page.IsPostBack)
                {
                    using (SPSite site = new SPSite(_SiteUrl))
                    {
                        using (SPWeb oweb = site.OpenWeb())
                        {
                            // Opens the wrapping function and the datascource object; the root's
                            // fields are appended directly, and the object is closed at the end of
                            // the script string.
                            string chartitem = @"<script>'use strict';(function($){  $(function() {    var datascource = {";
                            // _ListName holds the list's GUID as text. A malformed value throws
                            // here, and the catch below then puts the error in a hidden div.
                            SPList PeopleOrgList = oweb.Lists[new Guid(_ListName)];
                            SPQuery query = new SPQuery();
                            SPQuery childQuery = null;
                            string _ImgUrl = "";
                            string unit = "";
                            string _Cls="";
                            // The unit with an empty Child lookup is the top of the chart, the
                            // first by Orderby where there are several. Its fields are written
                            // straight into the datascource braces opened above, not wrapped in
                            // an object of its own.
                            query.Query = @"<Where><IsNull><FieldRef Name='Child' /></IsNull></Where><OrderBy><FieldRef Name='Orderby' Ascending='TRUE' /></OrderBy>";
                            // With RowLimit 1 the loop below runs at most once; if no unit has an
                            // empty Child, datascource stays an empty object.
                            query.RowLimit = 1;
                            SPListItemCollection listitems = PeopleOrgList.GetItems(query);
                            SPListItemCollection childItems = null;
                            foreach (SPListItem item in listitems)
                            {
                                childQuery = new SPQuery();
                                childQuery.Query = "<Where><Eq><FieldRef Name='Child' LookupId='TRUE' /><Value Type='Lookup'>" + item.ID + "</Value></Eq></Where><OrderBy><FieldRef Name='Orderby' Ascending='TRUE' /></OrderBy>";
                                childItems = PeopleOrgList.GetItems(childQuery);
                                _ImgUrl = JsText(item["Icon"] != null ? item["Icon"].ToString() : "/_layouts/15/images/PersonPlaceholder.200x150x32.png");
                                _Cls = item["Classname"] != null ? "'className' : '" + JsText(item["Classname"].ToString()) + "'," : "";
                                unit = JsText(item["Unit"] != null ? item["Unit"].ToString() : "");

                                if (childItems.Count != 0)
                                {
                                    chartitem += "'name': '" + JsText(item.Title) + "','ItemID': '" + item.ID + "','title': '" + unit + "'," + _Cls + "'Imagepic':'" + _ImgUrl + "','varand':'" + JsText(item.Title) + "','ItemUrl1':'" + JsText(item["Url2"] != null ? new SPFieldUrlValue(item["Url2"].ToString()).Url : "") + "','ItemUrl2':'" + JsText(item["Url3"] != null ? new SPFieldUrlValue(item["Url3"].ToString()).Url : "") + "','ItemUrlName1':'" + JsText(item["Url2"] != null ? new SPFieldUrlValue(item["Url2"].ToString()).Description : "شاخص") + "','ItemUrlName2':'" + JsText(item["Url3"] != null ? new SPFieldUrlValue(item["Url3"].ToString()).Description : "سوابق") + "','children': [" + subchild1(PeopleOrgList,item.ID.ToString()) + "]";
                                }
                                else
                                {
                                    chartitem += "'name': '" + JsText(item.Title) + "','ItemID': '"+ item.ID + "','title': '" + unit + "'," + _Cls + "'Imagepic':'" + _ImgUrl + "','varand':'" + JsText(item.Title) + "','ItemUrl1':'" + JsText(item["Url2"] != null ? new SPFieldUrlValue(item["Url2"].ToString()).Url : "") + "','ItemUrl2':'" + JsText(item["Url3"] != null ? new SPFieldUrlValue(item["Url3"].ToString()).Url : "") + "','ItemUrlName1':'" + JsText(item["Url2"] != null ? new SPFieldUrlValue(item["Url2"].ToString()).Description : "شاخص") + "','ItemUrlName2':'" + JsText(item["Url3"] != null ? new SPFieldUrlValue(item["Url3"].ToString()).Description : "سوابق") + "'";
                                }
                            }
                            // Closes datascource, draws the chart into #chart-container with each
                            // node showing its title field, then triggers a click on every
                            // .bottomEdge element inside the chart's rows.
                            chartitem += @" };var oc = $('#chart-container').orgchart({      'data' : datascource,      'nodeContent': 'title'    });  $("".nodes"").find(""tr"").find("".bottomEdge"").click() });})(jQuery);</script>";
                            Literal1.Text = chartitem;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Literal1 is only assigned after the whole script is built, so a failure leaves
                // its earlier text and appends the encoded message in a hidden div.
                Literal1.Text += "<div style='display:none'>" + HttpUtility.HtmlEncode(ex.Message) + "</div>";
            }
        }
        /// <summary>
        /// Formats a date in the Persian calendar as year/month/day, with month and day padded to
        /// two digits; year 1402, month 3, day 5 gives "1402/03/05".
        /// </summary>
        public string shamsiinadate(DateTime _date)
        {
            System.Globalization.PersianCalendar ps = new System.Globalization.PersianCalendar();

            return string.Format("{0}/{1}/{2}", ps.GetYear(_date), ps.GetMonth(_date).ToString("00"), ps.GetDayOfMonth(_date).ToString("00"));
        }
        /// <summary>
        /// Counts items in the document list whose cat1 to cat4 fields equal textitem.
        /// SecurityElement.Escape replaces the XML special characters so the text cannot change the
        /// CAML structure. It also clears Literal2.
        /// </summary>
        protected string getcount(string textitem)
        {
            Literal2.Text = "";
            using (SPSite site = new SPSite(_SiteUrl))
            {
                using (SPWeb oweb = site.OpenWeb())
                {
                    SPList DocList = oweb.Lists[new Guid(_PersonalList)];
                    SPQuery ordersQuery = new SPQuery();
                    string safeText = System.Security.SecurityElement.Escape(textitem);
                    // A CAML Or takes exactly two conditions, so the four equality tests need
                    // three nested Or elements.
                    ordersQuery.Query = @"<Where><Or><Or><Or><Eq><FieldRef Name='_x0063_at1'/><Value Type='Text'>" + safeText + "</Value></Eq><Eq><FieldRef Name='_x0063_at2'/><Value Type='Text'>" + safeText + "</Value></Eq></Or><Eq><FieldRef Name='_x0063_at3'/><Value Type='Text'>" + safeText + "</Value></Eq></Or><Eq><FieldRef Name='_x0063_at4'/><Value Type='Text'>" + safeText + "</Value></Eq></Or></Where>";
                    SPListItemCollection listItems = DocList.GetItems(ordersQuery);
                    return listItems.Count.ToString();
                }
            }
        }
        /// <summary>
        /// Reads the unit ID that ShowItems placed in TextBox2 and writes that unit's title as the
        /// first cell, then getrootn adds its ancestors. The return value is always empty; the
        /// output is the cells appended to Literal3. A non-numeric ID throws in Convert.ToInt32 and
        /// is caught by Button1_Click.
        /// </summary>
        public string getroot(SPList PeopleOrgList)
        {
            string itemid = "";
            if (!string.IsNullOrEmpty(TextBox2.Text))
            {
                SPListItem item = PeopleOrgList.GetItemById(Convert.ToInt32(TextBox2.Text));
                Literal3.Text += "<td>" + HttpUtility.HtmlEncode(item.Title) + "</td>";
                SPFieldLookupValue parentValue = null;
                if (item["Child"] != null)
                {
                    parentValue = new SPFieldLookupValue(item["Child"].ToString());
                    getrootn(parentValue.LookupId, PeopleOrgList);
                }
            }
            return itemid;
        }
        /// <summary>
        /// Appends a "&lt;" separator cell and the title of itemid, then follows that item's Child
        /// lookup upward until an item has none. For a unit C under B under top unit A, the cells
        /// read C, &lt;, B, &lt;, A.
        /// </summary>
        public string getrootn(int itemid, SPList PeopleOrgList)
        {
            string itemidn = "";
            if (!string.IsNullOrEmpty(TextBox2.Text))
            {
                SPListItem item = PeopleOrgList.GetItemById(itemid);
                SPFieldLookupValue parentValue = null;
                Literal3.Text += "<td> < </td><td>" + HttpUtility.HtmlEncode(item.Title) + "</td>";
                if (item["Child"] != null)
                {
                    parentValue = new SPFieldLookupValue(item["Child"].ToString());
                    getrootn(parentValue.LookupId, PeopleOrgList);
                }
            }
            return itemidn;
        }
        /// <summary>
        /// Runs on the postback triggered by ShowItems through the hidden button; TextBox1 holds
        /// the value matched against the document list's four fields, and TextBox2 holds the unit
        /// ID for the breadcrumb.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                string Url = "";
                Literal2.Text = "";
                using (SPSite site = new SPSite(_SiteUrl))
                {
                    using (SPWeb oweb = site.OpenWeb())
                    {
                        SPList DocList = oweb.Lists[new Guid(_PersonalList)];
                        SPQuery ordersQuery = new SPQuery();
                        // Same escaping as in getcount, so the typed value stays text inside the
                        // CAML Value element.
                        string searchText = System.Security.SecurityElement.Escape(TextBox1.Text);
                        ordersQuery.Query = @"<Where><Or><Or><Or><Eq><FieldRef Name='_x0063_at1'/><Value Type='Text'>" + searchText + "</Value></Eq><Eq><FieldRef Name='_x0063_at2'/><Value Type='Text'>" + searchText + "</Value></Eq></Or><Eq><FieldRef Name='_x0063_at3'/><Value Type='Text'>" + searchText + "</Value></Eq></Or><Eq><FieldRef Name='_x0063_at4'/><Value Type='Text'>" + searchText + "</Value></Eq></Or></Where>";
                        SPListItemCollection listItems = DocList.GetItems(ordersQuery);
                        Literal2.Text += @"<div class='widthdivedge'><table class='table table-bordered dataTable no-footer' id='dataTable' width='100%' cellspacing='0' role='grid' aria-describedby='dataTable_info' style='width: 100%; border: 0px; border-collapse: collapse !important;' >" +
"<thead><tr><th class='headeregde'>عنوان</th><th class='headeregde' style='width:162px;text-align:center;'>تاریخ</th><th class='headeregde'>کد مدرک</th><th class='headeregde' style='width:121px; text-align:center;'>مشاهده بیشتر</th></tr></thead>" +
"<tbody>";
                        foreach (SPListItem listitem in listItems)
                        {
                            // Convert.ToDateTime parses the field's string form with the current
                            // culture before the Persian date is formatted.
                            string date = listitem["Date"] != null ? shamsiinadate(Convert.ToDateTime(listitem["Date"].ToString())) : "";
                            string doccode = listitem["DocCode"] != null ? HttpUtility.HtmlEncode(listitem["DocCode"].ToString()) : "";
                            // The "view" link cell is filled only when the item has a Url value;
                            // the value is attribute-encoded before going into href.
                            Url = listitem["Url"] != null ? "<div style='padding:3px;text-align: center;'><a class='btnW3scioll' href='" + HttpUtility.HtmlAttributeEncode(listitem["Url"].ToString()) + "' target='_blank'>مشاهده</a></div>" : "";
                            Literal2.Text += "<tr><td class='bodyegde'>"+ HttpUtility.HtmlEncode(listitem.Title) + "</td><td class='bodyegde' style='width:162px;text-align:center;'>"+ date + "</td><td class='bodyegde'>"+ doccode + "</td><td class='bodyegde'>"+ Url + "</td></tr>";
                        }
                        Literal2.Text += @"</tbody></table></div>";
                        // Literal3 is reset before getroot appends cells, so repeated clicks do
                        // not pile up earlier breadcrumbs.
                        SPList PeopleOrgList = oweb.Lists[new Guid(_ListName)];
                        Literal3.Text = "";
                        getroot(PeopleOrgList);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure, Literal2 is replaced as a whole, so any partly built table is
                // dropped and only the hidden message remains.
                Literal2.Text = "<div style='display:none'>" + HttpUtility.HtmlEncode(ex.Message) + "</div>";
            }
        }
    }
}
