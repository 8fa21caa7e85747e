/*
 * Renders an organisation chart web part from a SharePoint people list. On the first load,
 * Page_Load finds the active root item and nests its active children by calling subchild1
 * recursively. The result is emitted as an orgchart jQuery script in Literal1, and the unit
 * dropdown is filled. The page's client ShowItems function puts an item ID in the hidden TextBox1
 * and clicks the hidden Button1. Button1_Click then reads that ID and renders a detail card into
 * Literal2. Picking a unit in Ddrunit posts back to Ddrunit_SelectedIndexChanged, which fills a
 * DataTables table whose name cells call ShowItems again. The shared personalized properties
 * configure the site, the list and the link prefixes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using Microsoft.SharePoint;
using Microsoft.SharePoint.WebControls;


namespace RenveNex.OrgCatagory
{
    [ToolboxItemAttribute(false)]
    public partial class OrgCatagory : WebPart
    {
        /// <summary>
        /// Adds one extra editor part to the web part's edit pane, after the base editor parts.
        /// </summary>
        public override EditorPartCollection CreateEditorParts()
        {
            var editors = new List<EditorPart>();

            Code.WPEdit editor = new Code.WPEdit();
            // Prefixing with this web part's ID keeps the editor part ID distinct when several
            // instances share a page.
            editor.ID = this.ID + "_sampleEditorPart";
            editor.Title = "انتخاب ستون های خواسته شده";
            editors.Add(editor);
            return new EditorPartCollection(base.CreateEditorParts(), editors);
        }
        public OrgCatagory()
        {
        }
        /// <summary>
        /// The shared personalized properties are stored per web part instance and are the same for
        /// every user. _SiteUrl is opened with SPSite, and _ListName must parse as a Guid, or new
        /// Guid throws before any list access.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        public String _SiteUrl { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public String _ListName { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public String _PersonalList { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public String _Page { get; set; }

        /// <summary>
        /// Each _DispLink prefix is paired with a _FieldName. Button1_Click appends that field's
        /// value from the chosen item to build the join, transfer and exit links.
        /// </summary>
        [Personalizable(PersonalizationScope.Shared)]
        public String _DispLink { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public String _FieldName { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public String _DispLink1 { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public String _FieldName1 { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public String _DispLink2 { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public String _FieldName2 { get; set; }
        /// <summary>
        /// On Init
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)

        {
            // InitializeControl builds the markup control tree and wires Page_Load to Load. It
            // must run during Init so the Literal, TextBox and DropDownList fields exist before
            // Load and the postback events.
            base.OnInit(e);
            this.InitializeControl();
        }

        /// <summary>
        /// Returns the chart children of item ItemID as JavaScript object-literal text, each node
        /// followed by a comma. It recurses once for every child that has children of its own, so
        /// the output nests as deep as the Child lookup chain goes.
        /// </summary>
        public string subchild1(SPList PeopleOrgList, string ItemID, List<SPListItem> SpColor)
        {
            string nodes = "";
            SPQuery Query = new SPQuery();
            SPQuery Query2 = null;
            // Selects items whose Child lookup points at ItemID and whose Status differs from the
            // text given. They are ordered by Orderby ascending, which sets sibling order in the
            // chart.
            Query.Query = "<Where><And><Eq><FieldRef Name='Child' LookupId='TRUE' /><Value Type='Lookup'>" + ItemID + "</Value></Eq><Neq><FieldRef Name='Status' /><Value Type='Text'>غیرفعال</Value></Neq></And></Where><OrderBy><FieldRef Name='Orderby' Ascending='TRUE' /></OrderBy>";
            SPListItemCollection collectionitm = PeopleOrgList.GetItems(Query);
            SPListItemCollection collectionchild = null;
            string icon = "";
            string classname = "";
            string post = "";


            string SpColorValue = "";
            string _Unit = "";

            foreach (SPListItem itm in collectionitm)
            {
                // Classname is emitted as a whole key-value pair only when present, so nodes
                // without it carry no className key at all.
                classname = itm["Classname"] != null ? ("'className' : '" + HttpUtility.JavaScriptStringEncode(itm["Classname"].ToString()) + "',") : "";
                icon = HttpUtility.JavaScriptStringEncode(itm["Icon"] != null ? itm["Icon"].ToString() : "/_layouts/15/images/PersonPlaceholder.200x150x32.png");
                post = HttpUtility.JavaScriptStringEncode(itm["Post"] != null ? itm["Post"].ToString() : "");
                _Unit = itm["Unit"] != null ? itm["Unit"].ToString() : "";
                try
                {
                    // The colour comes from the first ChartColor item whose Title is a substring
                    // of the item's Unit. If none matches, FirstOrDefault yields null and the
                    // indexer throws. A null Color also throws on ToString. Either way the catch
                    // leaves the colour empty.
                    SpColorValue = HttpUtility.JavaScriptStringEncode(SpColor.FirstOrDefault(m => _Unit.Contains(m.Title))["Color"].ToString());
                }
                catch { SpColorValue = ""; }

                Query2 = new SPQuery();
                Query2.Query = "<Where><And><Neq><FieldRef Name='Status' /><Value Type='Text'>غیرفعال</Value></Neq><Eq><FieldRef Name='Child' LookupId='TRUE' /><Value Type='Lookup'>" + itm.ID + "</Value></Eq></And></Where><OrderBy><FieldRef Name='Orderby' Ascending='TRUE' /></OrderBy>";
                // This extra query only decides whether to emit a children array. The recursive
                // call then queries the same children again.
                collectionchild = PeopleOrgList.GetItems(Query2);
                if (collectionchild.Count != 0)
                {
                    // Example: item 7 with Post P, Title T and no Classname becomes {'name':
                    // 'P','title': 'T','Imagepic':'…','varand':'7','bgColor':'…','children': [ …
                    // ]},. The varand key carries the list item ID.
                    nodes += "{'name': '" + post + "','title': '" + HttpUtility.JavaScriptStringEncode(itm.Title) + "'," + classname + "'Imagepic':'" + icon + "','varand':'" + itm.ID + "','bgColor':'" + SpColorValue + "','children': [" + subchild1(PeopleOrgList, itm.ID.ToString(), SpColor) + "]},";
                }
                else
                {
                    // A leaf ends with 'bgColor':'…',} and the trailing comma before the brace is
                    // valid in a JavaScript object literal.
                    nodes += "{'name': '" + post + "','title': '" + HttpUtility.JavaScriptStringEncode(itm.Title) + "'," + classname + "'Imagepic':'" + icon + "','varand':'" + itm.ID + "','bgColor':'" + SpColorValue + "'," + "},";
                }
            }
            return nodes;

        }
        protected void Page_Load(object sender, EventArgs e)
        {

            try
            {
                // All chart and dropdown building happens only on the first request. On postbacks
                // the dropdown items and literal texts are expected to come back from view state.
                if (!Page.IsPostBack)
                {

                    // This card has the detail labels but empty value cells and a placeholder
                    // picture. Button1_Click later replaces it with the chosen person's values.
                    Literal2.Text = @"<table width='100%' class='tdpersonalinfo'><tr><td class='HuPic' style='width:100px'><img class='talvarex-item-template Personilinfov' src='/_layouts/15/images/PersonPlaceholder.200x150x32.png'></td><td td class='tdtop' style='vertical-align:top'><table width='100%'><tr><td class='THuTitle'>اسم:</td><td class='HuTitle'></td><td class='Tphone'>واحد سازمانی:</td><td class='Hunit'></td></tr><tr><td class='Temail'>آدرس ایمیل:</td><td class='Hemail'></td><td class='TPost'>پست سازمانی:</td><td class='HPost'></td></tr><tr><td class='Tphone'>تلفن داخلی:</td><td class='Hphone'></td><td class='TCode'>کد موقعیت:</td><td class='HCode'></td></tr></table></td></tr></table>";
                    using (SPSite site = new SPSite(_SiteUrl))
                    {
                        using (SPWeb web = site.OpenWeb())
                        {
                            // The colour list is found by URL under the opened web, not by the
                            // _ListName Guid.
                            SPList SpColorlist = web.GetList(web.Url + "/Lists/ChartColor/");
                            List<SPListItem> SpColorItems = (from SPListItem item in SpColorlist.GetItems()
                                                             select item).ToList();

                            // datascource is opened with a brace here, and the root's keys are
                            // appended without braces of their own. The closing brace comes in the
                            // script tail below.
                            string chart = "<script>'use strict';(function($){  $(function() {    var datascource = {";
                            SPList PeopleOrgList = web.Lists[new Guid(_ListName)];

                            List<SPListItem> PersonalItems = (from SPListItem item in PeopleOrgList.GetItems()
                                                              select item).ToList();
                            // Every list item is loaded only to collect distinct Unit values.
                            // Items with no Unit share one group under the fixed fallback title.
                            // Groups keep the order in which each unit first appears.
                            var unitGroups = PersonalItems.GroupBy(item => item["Unit"] != null ? item["Unit"].ToString() : "بدون عنوان").ToList();
                            // The prompt entry is added first. Ddrunit_SelectedIndexChanged treats
                            // exactly this text as no selection.
                            Ddrunit.Items.Add("--انتخاب نمایید--");
                            foreach (var unitGroup in unitGroups)
                            {
                                Ddrunit.Items.Add(unitGroup.Key);
                            }
                            SPQuery Query = new SPQuery();
                            SPQuery Query2 = null;
                            // Root candidates are active items with an empty Child lookup, ordered
                            // like their siblings.
                            Query.Query = "<Where><And><Neq><FieldRef Name='Status' /><Value Type='Text'>غیرفعال</Value></Neq><IsNull><FieldRef Name='Child' /></IsNull></And></Where><OrderBy><FieldRef Name='Orderby' Ascending='TRUE' /></OrderBy>";
                            // The chart has one top: the first active person with no parent.
                            Query.RowLimit = 1;
                            SPListItemCollection collectionitm = PeopleOrgList.GetItems(Query);
                            SPListItemCollection collectionchild = null;
                            string icon = "";
                            string classname = "";
                            string post = "";

                            string SpColorValue = "";
                            string _Unit = "";
                            foreach (SPListItem itm in collectionitm)
                            {
                                Query2 = new SPQuery();
                                Query2.Query = "<Where><And><Neq><FieldRef Name='Status' /><Value Type='Text'>غیرفعال</Value></Neq><Eq><FieldRef Name='Child' LookupId='TRUE' /><Value Type='Lookup'>" + itm.ID + "</Value></Eq></And></Where><OrderBy><FieldRef Name='Orderby' Ascending='TRUE' /></OrderBy>";
                                collectionchild = PeopleOrgList.GetItems(Query2);

                                classname = itm["Classname"] != null ? ("'className' : '" + HttpUtility.JavaScriptStringEncode(itm["Classname"].ToString()) + "',") : "";
                                icon = HttpUtility.JavaScriptStringEncode(itm["Icon"] != null ? itm["Icon"].ToString() : "/_layouts/15/images/PersonPlaceholder.200x150x32.png");
                                post = HttpUtility.JavaScriptStringEncode(itm["Post"] != null ? itm["Post"].ToString() : "");
                                _Unit = itm["Unit"] != null ? itm["Unit"].ToString() : "";
                                try
                                {
                                    SpColorValue = HttpUtility.JavaScriptStringEncode(SpColorItems.FirstOrDefault(m => _Unit.Contains(m.Title))["Color"].ToString());
                                }
                                catch { SpColorValue = ""; }
                                if (collectionchild.Count != 0)
                                {
                                    // The root is written the same way subchild1 writes a node,
                                    // minus the surrounding braces and trailing comma, and its
                                    // children come from subchild1.
                                    chart += "'name': '" + post + "','title': '" + HttpUtility.JavaScriptStringEncode(itm.Title) + "'," + classname + "'Imagepic':'" + icon + "','varand':'" + itm.ID + "','bgColor':'" + SpColorValue + "','children': [" + subchild1(PeopleOrgList, itm.ID.ToString(), SpColorItems) + "]";
                                }
                                else
                                {
                                    // A root without children leaves a trailing comma that the
                                    // closing brace follows. If no root is found at all,
                                    // datascource stays an empty object.
                                    chart += "'name': '" + post + "','title': '" + HttpUtility.JavaScriptStringEncode(itm.Title) + "'," + classname + "'Imagepic':'" + icon + "','varand':'" + itm.ID + "','bgColor':'" + SpColorValue + "'," + "";
                                }
                            }




                            // Calls the orgchart plugin on #chart-container, showing each node's
                            // title key as content. It then triggers a click on every bottomEdge
                            // element inside the chart's node rows.
                            chart += " };var oc = $('#chart-container').orgchart({      'data' : datascource,      'nodeContent': 'title'    }); $(\".nodes\").find(\"tr\").find(\".bottomEdge\").click() });})(jQuery);</script>";


                            Literal1.Text = chart;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while building, such as a bad Guid, an unreachable site or a missing
                // list, shows the message in Literal5 and leaves the chart script unset.
                Literal5.Text = "varand: " + ex.Message;
            }
        }

        /// <summary>
        /// Runs when the client ShowItems function sets TextBox1 and clicks the hidden Button1.
        /// Because both sit in UpdatePanel1, only that panel is refreshed with the new card.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                using (SPSite webSite = new SPSite(_SiteUrl))
                {
                    using (SPWeb webSPWeb = webSite.OpenWeb())
                    {
                        SPList UsersList = webSPWeb.Lists[new Guid(_ListName)];
                        // TextBox1 must hold an item ID as text. A non-numeric value or an unknown
                        // ID throws and ends in the catch below.
                        SPListItem itm = UsersList.GetItemById(Convert.ToInt32(TextBox1.Text));
                        string picture = itm["Icon"] != null ? ("<img class='talvarex-item-template Personilinfov' src='" + HttpUtility.HtmlAttributeEncode(itm["Icon"].ToString()) + "' />") : "<img class='talvarex-item-template Personilinfov' src='/_layouts/15/images/PersonPlaceholder.200x150x32.png'/>";
                        string unit = HttpUtility.HtmlEncode(itm["Unit"] != null ? itm["Unit"].ToString() : "");
                        string email = HttpUtility.HtmlEncode(itm["Email"] != null ? itm["Email"].ToString() : "");
                        string phone = HttpUtility.HtmlEncode(itm["Phone"] != null ? itm["Phone"].ToString() : "");
                        string post = HttpUtility.HtmlEncode(itm["Post"] != null ? itm["Post"].ToString() : "");
                        string depCode = HttpUtility.HtmlEncode(itm["DepCode"] != null ? itm["DepCode"].ToString() : "");
                        string joinValue = "";
                        string transferValue = "";
                        string exitValue = "";

                        // An unset field name leaves its value empty, so the matching link is just
                        // the _DispLink prefix.
                        if (!string.IsNullOrEmpty(_FieldName))
                        {
                            joinValue = itm[_FieldName] != null ? itm[_FieldName].ToString() : "";
                        }
                        if (!string.IsNullOrEmpty(_FieldName1))
                        {
                            transferValue = itm[_FieldName1] != null ? itm[_FieldName1].ToString() : "";
                        }
                        if (!string.IsNullOrEmpty(_FieldName2))
                        {
                            exitValue = itm[_FieldName2] != null ? itm[_FieldName2].ToString() : "";
                        }
                        // Items with a Title get exit and transfer links. Items with an empty
                        // Title get only the join link instead.
                        string leave = !string.IsNullOrEmpty(itm.Title) ? "<div style='padding:3px;text-align: center;float:left'><a class='btnW3scioll' Target='_blank' href='" + HttpUtility.HtmlAttributeEncode(_DispLink2 + exitValue) + "' >خروج</a></div><div style='padding:3px;text-align: center;float:left'><a class='btnW3scioll' Target='_blank' href='" + HttpUtility.HtmlAttributeEncode(_DispLink1 + transferValue) + "' >انتقال</a></div>" : "<div style='padding:3px;text-align: center;float:left'><a Target='_blank' class='btnW3scioll' href='" + HttpUtility.HtmlAttributeEncode(_DispLink + joinValue) + "' >جذب</a></div>";

                        // The view and edit links are the _Page and _PersonalList prefixes with
                        // the item ID appended, so those prefixes must end where an ID belongs.
                        Literal2.Text = "" +
                            "<table width='100%' class='tdpersonalinfo'><tr><td class='HuPic'  style='width:100px'>" + picture + "</td><td class='tdtop' style='vertical-align:top'><table width='100%'><tr><td class='THuTitle'>اسم:</td><td class='HuTitle' style='width:35%'>" +
                            HttpUtility.HtmlEncode(itm.Title) + "</td><td class='Tphone'>واحد سازمانی:</td><td class='Hunit'  style='width:35%'>" + unit + "</td></tr><tr><td class='Temail'>آدرس ایمیل:</td><td class='Hemail'>" + email + "</td><td class='TPost'>پست سازمانی:</td><td class='HPost'>" + post + "</td></tr><tr><td class='Tphone'>تلفن داخلی:</td><td class='Hphone'>" + phone + "</td><td class='TCode'>کد موقعیت:</td><td class='HCode'>" + depCode + "</td></tr><tr><td  class='tdheightbtn' colspan='4'><div style='padding:3px;text-align: center;float:left'><a class='btnW3scioll' href='" + HttpUtility.HtmlAttributeEncode(_Page + itm.ID) + "' >مشاهده</a></div><div style='padding:3px;text-align: center;float:left'><a class='btnW3scioll' href='" + HttpUtility.HtmlAttributeEncode(_PersonalList + itm.ID) + "' >ویرایش</a></div> " + leave + "</td></tr></table></td></tr></table>";
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the card is replaced by a hidden div holding only the error message.
                Literal2.Text = "<div style='display:none'>" + ex.Message + "</div>";
            }
        }

        /// <summary>
        /// Fires on the AutoPostBack of Ddrunit. The table body is cleared and the panel hidden
        /// first, so choosing the prompt entry or an empty value leaves no table shown.
        /// </summary>
        protected void Ddrunit_SelectedIndexChanged(object sender, EventArgs e)
        {
            Literal3.Text = "";
            panelfilterpart.Visible = false;
            if (!string.IsNullOrEmpty(Ddrunit.SelectedValue) && Ddrunit.SelectedValue != "--انتخاب نمایید--")
            {
                panelfilterpart.Visible = true;
                // The list is taken from the current request's web rather than from _SiteUrl, so
                // _ListName must name a list in that web.
                SPList PeopleOrgList = SPContext.Current.Web.Lists[new Guid(_ListName)];
                SPQuery Query = new SPQuery();
                // SecurityElement.Escape turns XML special characters in the unit name into
                // entities so it stays valid inside the CAML query. Rows come back ordered by
                // Title descending.
                Query.Query = "<Where><Eq><FieldRef Name='Unit'  /><Value Type='Text'>" + System.Security.SecurityElement.Escape(Ddrunit.SelectedValue) + "</Value></Eq></Where><OrderBy><FieldRef Name='Title' Ascending='FALSE' /></OrderBy>";
                List<SPListItem> collectionitm = (from SPListItem item in PeopleOrgList.GetItems(Query)
                                                  select item).ToList();
                foreach (SPListItem itm in collectionitm)
                {

                    string picture = itm["Icon"] != null ? ("<img class='PhotoShow' src='" + HttpUtility.HtmlAttributeEncode(itm["Icon"].ToString()) + "' />") : "<img class='PhotoShow' src='/_layouts/15/images/PersonPlaceholder.200x150x32.png'/>";
                    string unit = HttpUtility.HtmlEncode(itm["Unit"] != null ? itm["Unit"].ToString() : "");
                    string email = HttpUtility.HtmlEncode(itm["Email"] != null ? itm["Email"].ToString() : "");
                    string phone = HttpUtility.HtmlEncode(itm["Phone"] != null ? itm["Phone"].ToString() : "");
                    string mobile = HttpUtility.HtmlEncode(itm["Mobile"] != null ? itm["Mobile"].ToString() : "");
                    string post = HttpUtility.HtmlEncode(itm["Post"] != null ? itm["Post"].ToString() : "");
                    // Each row's name cell calls ShowItems with the item ID, which leads to
                    // Button1_Click and shows that person's card above. The panel's own script
                    // turns #example into a DataTable on document ready.
                    Literal3.Text += "" +
                        "<tr class='hoveritem'><td style='display:none'></td><td class='Newsicontd' style='width: 20px;padding: 0px 5px;;text-align:center;'>" + picture + "</td><td class='ms-vb NewsTitletd' style='padding-left:10px;vertical-align: middle;'><div style='cursor: pointer;' class='tsdviclick' onclick=\"ShowItems('" + itm.ID + "','0')\">" + HttpUtility.HtmlEncode(itm.Title) + "</div></td><td class='ms-vb NewsDatetd' style=' padding: 0px 10px;vertical-align: middle;'>" + unit + "</td><td class='ms-vb NewsDatetd' style=' padding: 0px 10px;vertical-align: middle;'>" + post + "</td><td class='ms-vb NewsDatetd' style=' padding: 0px 10px;vertical-align: middle;'>" + email + "</td><td class='ms-vb NewsDatetd' style=' padding: 0px 10px;vertical-align: middle;'>" + phone + "</td><td class='ms-vb NewsDatetd' style=' padding: 0px 10px;vertical-align: middle;'>" + mobile + "</td></tr>";

                }
            }

        }
    }
}
