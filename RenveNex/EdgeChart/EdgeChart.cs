/*
 * Renders an organisation chart from a SharePoint list in which each item points to its parent
 * through a Child lookup, and lists matching records from a second list. On the first request,
 * Page_Load finds the top item and calls subchild1, which recurses through the children
 * depth-first. The result is a script in Literal1 that passes the nested object literal to the
 * jQuery orgchart plugin in #chart-container. On a postback from Button1, Button1_Click searches
 * the record list for TextBox1's text and renders the rows into Literal2. getroot and getrootn
 * then write the chain from the item in TextBox2 up to the top into Literal3.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using System.Web.UI.WebControls;
using System.Web.UI;
using RenveNex.EdgeChart.Code;
using System.Collections.Generic;
using Microsoft.SharePoint.Utilities;

using System.Globalization;
using System.Web;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;


using System.Linq;





namespace RenveNex.EdgeChart
{
    [ToolboxItemAttribute(false)]
    public partial class EdgeChart : WebPart
    {

        #region editor

        /// <summary>
        /// Returns the base editor parts plus one WPEdit part. Its ID is the web part's ID plus a
        /// suffix, so an instance with ID WebPart1 gets WebPart1_sampleEditorPart.
        /// </summary>
        public override EditorPartCollection CreateEditorParts()
        {


            List<EditorPart> editorParts = new List<EditorPart>();


            WPEdit editorPart = new WPEdit();
            editorPart.ID = this.ID + "_sampleEditorPart";
            editorPart.Title = "انتخاب ستون های خواسته شده";

            editorParts.Add(editorPart);
          

            return new EditorPartCollection(base.CreateEditorParts(), editorParts);


        }



        #endregion EDITOR




    









        /// <summary>
        /// Site URL opened with new SPSite on every first load and every Button1 postback; shared
        /// scope gives all users the same value.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        public string _SiteUrl { get; set; }
        /// <summary>
        /// Holds the org-chart list's GUID as text; new Guid throws FormatException on any other
        /// text, and the callers' catch blocks turn that into a hidden message.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        public string _ListName { get; set; }

       /// <summary>
       /// GUID text of the record list searched by Button1_Click and getcount.
       /// </summary>
       [Personalizable(PersonalizationScope.Shared)]
       public string _PersonalList { get; set; }

        public EdgeChart()
        {

        }


        /// <summary>
        /// InitializeControl builds the control tree and hooks Page_Load, so it has to run here,
        /// before Load fires; otherwise Literal1 and the other controls are null when Page_Load
        /// uses them.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            InitializeControl();
        }

        private static string JsString(string value)
        {
            return HttpUtility.JavaScriptStringEncode(value ?? "");
        }




        /// <summary>
        /// Returns the node objects for every item whose Child lookup ID equals ItemID, ordered by
        /// Orderby, each followed by a comma; no matching items give an empty string. Recursion
        /// ends only at items with no children, so the Child links must form a tree.
        /// </summary>
        public string subchild1(SPList PeopleOrgList, string ItemID) {

            string StrItemRows = "";
                SPQuery query = new SPQuery();
                query.Query = "<Where><Eq><FieldRef Name='Child' LookupId='TRUE' /><Value Type='Lookup'>"+ ItemID + "</Value></Eq></Where>" +
                      "<OrderBy>" +
                      "<FieldRef Name='Orderby' Ascending='TRUE' />" +
                      "</OrderBy>";
                SPListItemCollection items = PeopleOrgList.GetItems(query);
                SPListItemCollection childItems = null;
                string imgsrc = "";
                string unit = "";
                string Classname = "";
                foreach (SPListItem item in items)
                    {


                // Items without an Icon fall back to the placeholder person image.
                imgsrc = JsString(item["Icon"] != null ? item["Icon"].ToString() : "/_layouts/15/images/PersonPlaceholder.200x150x32.png");
                 // Either empty or a complete 'className' entry with its own trailing comma, so it
                 // splices between ItemID and Imagepic without extra separators.
                 Classname = item["Classname"] != null ? @"'className' : '" + JsString(item["Classname"].ToString()) + "'," : "";
                 unit = JsString(item["Unit"] != null ? item["Unit"].ToString() : "");
                        query = new SPQuery();
                        query.Query = "<Where><Eq><FieldRef Name='Child' LookupId='TRUE' /><Value Type='Lookup'>" + item.ID + "</Value></Eq></Where>" +
                              "<OrderBy>" +
                              "<FieldRef Name='Orderby' Ascending='TRUE' />" +
                              "</OrderBy>";
                        // A second query per item decides whether it gets a nested children array.
                        childItems = PeopleOrgList.GetItems(query);


                if (childItems.Count != 0)
                {

                    // The Unit value goes into 'title', which the plugin shows under the name
                    // because nodeContent is set to 'title' below.
                    StrItemRows += "{'name': '" + JsString(item.Title) + "','title': '" + unit + "','ItemID': '" + item.ID + "'," + Classname+ "'Imagepic':'" + imgsrc + "','varand':'" + JsString(item.Title) + "','children': [";


                    StrItemRows += subchild1(PeopleOrgList, item.ID.ToString());


                    // Closes the children array and the node; e.g. one parent with two leaves
                    // yields {...,'children': [{...},{...},]},.
                    StrItemRows += "]},";

                }
                else
                    {
                    StrItemRows += "{'name': '" + JsString(item.Title) + "','title': '" + unit + "','ItemID': '" + item.ID + "'," + Classname+"'Imagepic':'" + imgsrc + "','varand':'" + JsString(item.Title) + "'},";

                }

            }
            
            return StrItemRows;
            
        }


        /// <summary>
        /// Builds the chart only when the request is not a postback, so Button1 postbacks leave
        /// Literal1 as it is.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {

                if (!Page.IsPostBack)
                {

                    using (SPSite site = new SPSite(_SiteUrl))
                {
                    using (SPWeb web = site.OpenWeb())
                    {

                        // Opens a script, a jQuery ready handler and the object literal; the top
                        // item's fields are appended without braces because this brace is already
                        // open.
                        string datascource = "<script>'use strict';(function($){  $(function() {    var datascource = {";


                        SPList PeopleOrgList = web.Lists[new Guid(_ListName)];
                        SPQuery query = new SPQuery();
                        SPQuery childQuery = null;
                        string imgsrc = "";
                        string unit = "";
                        string Classname = "";
                        // The top-level unit is the item with an empty Child lookup, the first
                        // by Orderby where there are several: its fields fill the single object
                        // literal opened above.
                        query.Query = "<Where><IsNull><FieldRef Name='Child' /></IsNull></Where>" +
                          "<OrderBy>" +
                          "<FieldRef Name='Orderby' Ascending='TRUE' />" +
                          "</OrderBy>";
                        // RowLimit 1 makes the loop run at most once; with no top item, the
                        // literal stays empty and the chart receives { }.
                        query.RowLimit = 1;
                        SPListItemCollection PeopleOrgListItemCollection = PeopleOrgList.GetItems(query);
                        SPListItemCollection childItems = null;
                        foreach (SPListItem item in PeopleOrgListItemCollection)
                        {

                                childQuery = new SPQuery();
                                childQuery.Query = "<Where><Eq><FieldRef Name='Child' LookupId='TRUE' /><Value Type='Lookup'>" + item.ID + "</Value></Eq></Where>" +
                                      "<OrderBy>" +
                                      "<FieldRef Name='Orderby' Ascending='TRUE' />" +
                                      "</OrderBy>";
                                childItems = PeopleOrgList.GetItems(childQuery);


                                imgsrc = JsString(item["Icon"] != null ? item["Icon"].ToString() : "/_layouts/15/images/PersonPlaceholder.200x150x32.png");
                                Classname = item["Classname"] != null ? @"'className' : '" + JsString(item["Classname"].ToString()) + "'," : "";
                                unit = JsString(item["Unit"] != null ? item["Unit"].ToString() : "");





                                    if (childItems.Count != 0)
                                {

                        // subchild1's output ends with a comma, e.g. [{...},]; a trailing comma in
                        // a JavaScript array literal adds no element.
                        datascource = datascource + "'name': '" + JsString(item.Title) + "','ItemID': '" + item.ID + "','title': '" + unit + "'," + Classname+ "'Imagepic':'" + imgsrc + "','varand':'" + JsString(item.Title) + "','children': [" + subchild1(PeopleOrgList, item.ID.ToString()) + "]";


                            }
                                    else
                                {

                        datascource = datascource + "'name': '" + JsString(item.Title) + "','ItemID': '" + item.ID + "','title': '" + unit + "'," + Classname+ "'Imagepic':'" + imgsrc + "','varand':'" + JsString(item.Title) + "'";
                            }



                        }




                        // Closes the object, draws the chart in #chart-container, then triggers a
                        // click on each .bottomEdge element inside .nodes rows.
                        datascource = datascource +
                            " };var oc = $('#chart-container').orgchart({" +
                            "      'data' : datascource," +
                            "      'nodeContent': 'title'" +
                            "    });"+
                            "  $(\".nodes\").find(\"tr\").find(\".bottomEdge\").click() });})(jQuery);</script>";







                Literal1.Text = datascource;




                    }
                }
                


                


                }


    
        }
            catch (Exception Ex)
        {
                // Any failure, such as a bad GUID or a missing list, is appended as an
                // HTML-encoded message in a hidden div, so it stays in the markup without being
                // shown.
                Literal1.Text += "<div style='display:none'>" + HttpUtility.HtmlEncode(Ex.Message) + "</div>";
        }
    }







        /// <summary>
        /// Formats a date in the Persian calendar as year/month/day, with month and day padded to
        /// two digits, e.g. year 1402, month 3, day 7 gives 1402/03/07.
        /// </summary>
        public string shamsiinadate(DateTime _date)
        {
            PersianCalendar p_cal = new PersianCalendar();
            string month = p_cal.GetMonth(_date).ToString("00");
            string day = p_cal.GetDayOfMonth(_date).ToString("00");
            string year = p_cal.GetYear(_date).ToString();
            return String.Format("{0}/{1}/{2}", year, month, day);
        }



        /// <summary>
        /// Counts the records whose four text fields include one equal to textitem; it also clears
        /// Literal2.
        /// </summary>
        protected string getcount(string textitem)
        {
            Literal2.Text = "";
            // Escape turns characters such as < and & into XML entities so they stay inside the
            // CAML Value element.
            textitem = System.Security.SecurityElement.Escape(textitem);
            using (SPSite site = new SPSite(_SiteUrl))
            {
                using (SPWeb web = site.OpenWeb())
                {

                    SPList RecordList = web.Lists[new Guid(_PersonalList)];
                    SPQuery query = new SPQuery();
                    // CAML Or takes exactly two operands, so the four conditions nest as
                    // Or(Or(Or(a,b),c),d).
                    query.Query = "<Where><Or><Or><Or><Eq><FieldRef Name='_x0063_at1'/><Value Type='Text'>" + textitem + "</Value></Eq><Eq><FieldRef Name='_x0063_at2'/><Value Type='Text'>" + textitem + "</Value></Eq></Or><Eq><FieldRef Name='_x0063_at3'/><Value Type='Text'>" + textitem + "</Value></Eq></Or><Eq><FieldRef Name='_x0063_at4'/><Value Type='Text'>" + textitem + "</Value></Eq></Or></Where>";

                    SPListItemCollection items = RecordList.GetItems(query);
                    return items.Count.ToString();

                }
            }



        }




        /// <summary>
        /// Starts the ancestor path from the item ID in TextBox2, which the page script ShowItems
        /// fills through the showtt class. Convert.ToInt32 throws on non-numeric text, and
        /// Button1_Click's catch handles it. The path is written into Literal3, not returned.
        /// </summary>
        public string getroot(SPList PeopleOrgList)
        {

            string StrItemRows = "";
            if (!String.IsNullOrEmpty(TextBox2.Text))
            {
                SPListItem item = PeopleOrgList.GetItemById(Convert.ToInt32(TextBox2.Text));
                Literal3.Text = Literal3.Text + "<td>" + HttpUtility.HtmlEncode(item.Title) + "</td>";
                SPFieldLookupValue parentValue = null;
                if (item["Child"] != null)
                {
                    // SPFieldLookupValue parses the stored lookup text to get the parent's item
                    // ID.
                    parentValue = new SPFieldLookupValue(item["Child"].ToString());
                    getrootn(parentValue.LookupId, PeopleOrgList);



                }

            }





            return StrItemRows;

        }


        /// <summary>
        /// Appends a separator cell and this item's title, then recurses to its parent until an
        /// item has no Child. For example, Team under Dept under Root gives the cells Team, &lt;,
        /// Dept, &lt;, Root.
        /// </summary>
        public string getrootn(int itemid, SPList PeopleOrgList)
        {

            string StrItemRows = "";
            if (!String.IsNullOrEmpty(TextBox2.Text))
            {
                SPListItem item = PeopleOrgList.GetItemById(itemid);
                SPFieldLookupValue parentValue = null;
                Literal3.Text = Literal3.Text + "<td> < </td><td>" + HttpUtility.HtmlEncode(item.Title) + "</td>";
                if (item["Child"] != null)
                {
                    parentValue = new SPFieldLookupValue(item["Child"].ToString());
                    getrootn(parentValue.LookupId, PeopleOrgList);



                }

            }





            return StrItemRows;

        }



        /// <summary>
        /// Runs when ShowItems puts the search text in TextBox1 and clicks this hidden button
        /// through the clikit class. The table gets the id dataTable, which that script turns into
        /// a DataTable after a 2000 ms delay.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                Literal2.Text = "";
                string url = "";
                string searchtext = System.Security.SecurityElement.Escape(TextBox1.Text);

                using (SPSite site = new SPSite(_SiteUrl))
                {
                    using (SPWeb web = site.OpenWeb())
                    {

                        SPList RecordList = web.Lists[new Guid(_PersonalList)];
                        SPQuery query = new SPQuery();
                        query.Query = "<Where><Or><Or><Or><Eq><FieldRef Name='_x0063_at1'/><Value Type='Text'>" + searchtext + "</Value></Eq><Eq><FieldRef Name='_x0063_at2'/><Value Type='Text'>" + searchtext + "</Value></Eq></Or><Eq><FieldRef Name='_x0063_at3'/><Value Type='Text'>" + searchtext + "</Value></Eq></Or><Eq><FieldRef Name='_x0063_at4'/><Value Type='Text'>" + searchtext + "</Value></Eq></Or></Where>";
                        SPListItemCollection items = RecordList.GetItems(query);
                        Literal2.Text = Literal2.Text+ "<div class='widthdivedge'><table class='table table-bordered dataTable no-footer' id='dataTable' width='100%' cellspacing='0' role='grid' aria-describedby='dataTable_info' style='width: 100%; border: 0px; border-collapse: collapse !important;' >" +
                            "<thead><tr><th class='headeregde'>عنوان</th><th class='headeregde' style='width:162px;text-align:center;'>تاریخ</th><th class='headeregde'>شرح</th><th class='headeregde' style='width:121px; text-align:center;'>مشاهده بیشتر</th></tr></thead>" +
                            "<tbody>";
                    foreach (SPListItem record in items)
                        {
                        // Empty dates give an empty cell; otherwise the value is converted through
                        // its string form and shown as a Persian-calendar date.
                        string time = record["Date"] != null ? shamsiinadate(Convert.ToDateTime(record["Date"].ToString())) : "";
                        string Desc = record["Desc"] != null ? HttpUtility.HtmlEncode(record["Desc"].ToString()) : "";
                        string link = record["Url"] != null ? record["Url"].ToString() : null;
                        // A link is rendered only when SPUrlUtility.IsProtocolAllowed accepts its
                        // URL; otherwise the cell stays empty.
                        url = link != null && SPUrlUtility.IsProtocolAllowed(link) ? "<div style='padding:3px;text-align: center;'><a class='btnW3scioll' href='" + HttpUtility.HtmlEncode(link) + "' target='_blank'>مشاهده</a></div>" : "";
                        Literal2.Text = Literal2.Text + "<tr><td class='bodyegde'>" + HttpUtility.HtmlEncode(record.Title) + "</td><td class='bodyegde' style='width:162px;text-align:center;'>" + time + "</td><td class='bodyegde'>" + Desc + "</td><td class='bodyegde'>" + url + "</td></tr>";

                    }
                    Literal2.Text = Literal2.Text + "</tbody></table></div>";

                    SPList PeopleOrgList = web.Lists[new Guid(_ListName)];


                        // getroot and getrootn only append, so clearing Literal3 first keeps one
                        // path per click.
                        Literal3.Text = "";
                        getroot(PeopleOrgList);


                    }
                }
            }
            catch (Exception Ex)
            {
                // Replaces Literal2 instead of appending, which discards any partly built table
                // and leaves only the hidden, encoded message.
                Literal2.Text = "<div style='display:none'>" + HttpUtility.HtmlEncode(Ex.Message) + "</div>";
            }
        }


    }
}
