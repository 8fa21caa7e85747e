using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.SharePoint;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using System.ComponentModel;
using VelleRa.VWShownewsItems.Code;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.Utilities;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Globalization;

namespace VelleRa.VWShownewsItems
{
    [ToolboxItemAttribute(false)]
    public class VWShownewsItems : WebPart
    {
        #region Editor

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        protected Literal Literal1;
        public override EditorPartCollection CreateEditorParts()
        {
            List<EditorPart> editors = new List<EditorPart>();

            WPEdit editor = new WPEdit();
            editor.ID = this.ID + "_sampleEditorPart";
            editor.Title = "انتخاب ستون های خواسته شده";
            editors.Add(editor);

            return new EditorPartCollection(base.CreateEditorParts(), editors);
        }

        [Personalizable(PersonalizationScope.Shared)]
        public string _SiteUrl { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public string _ListName { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public string _DispNews { get; set; }
        [Personalizable(PersonalizationScope.Shared)]
        public string _queryNews { get; set; }
        #endregion

        public VWShownewsItems()
        {
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            InitializeControl();
        }

        public string shamsiinadate(DateTime Date)
        {
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            Int32 year = pc.GetYear(Date);
            Int32 month = pc.GetMonth(Date);
            Int32 day = pc.GetDayOfMonth(Date);
            return String.Format("{0}/{1}/{2}", year, month.ToString("00"), day.ToString("00"));
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {

                if (!Page.IsPostBack)
                {
                    using (SPSite oSite = new SPSite(_SiteUrl))
                    {
                        using (SPWeb oWeb = oSite.OpenWeb())
                        {
                            SPList sPList = oWeb.Lists[new Guid(_ListName)];
                            SPQuery query = new SPQuery();
                            query.Query = _queryNews + "<OrderBy><FieldRef Name='NewsDate' Ascending='FALSE' /></OrderBy>";
                            query.RowLimit = 800;
                            List<SPListItem> NewsList = sPList.GetItems(query).Cast<SPListItem>().ToList();
                            string NewsDate = "";
                            string ImgSrc = "/images/ProjectIcon.png";
                            foreach (var newsitem in NewsList)
                            {
                                NewsDate = newsitem["NewsDate"] != null ? shamsiinadate(Convert.ToDateTime(newsitem["NewsDate"].ToString())) : "";
                                Literal1.Text = Literal1.Text + "<tr class='hoveritem'><td class='Newsicontd' style='width: 20px;padding: 0px 5px;;text-align:center;'><img src='" + ImgSrc + "' style='height: 20px;width: 10px;text-align:center;' class='Newsiconimg'></td><td class='ms-vb NewsTitletd' style='padding-left:10px;vertical-align: middle;'><a href='" + HttpUtility.HtmlAttributeEncode(_DispNews + newsitem.ID) + "'>" + HttpUtility.HtmlEncode(newsitem.Title) + "</a></td><td class='ms-vb NewsDatetd' style='width: 69px; padding: 0px 10px;vertical-align: middle;'>" + NewsDate + "</td></tr>";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Literal1.Text += "<div style='display:none'>" + HttpUtility.HtmlEncode(ex.Message) + "</div>";
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        public static implicit operator TemplateControl(VWShownewsItems target)
        {
            return target == null ? null : target.TemplateControl;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private Literal __BuildControlLiteral1()
        {
            Literal literal = new Literal();
            Literal1 = literal;
            literal.ID = "Literal1";
            return literal;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private void __BuildControlTree(VWShownewsItems __ctrl)
        {
            IParserAccessor parser = __ctrl;
            parser.AddParsedSubObject(new LiteralControl("\r\n<div class=\"h-itemdiv\">\r\n<table cellspacing=\"0\" width=\"100%\">\r\n        "));
            Literal literal = __BuildControlLiteral1();
            parser.AddParsedSubObject(literal);
            parser.AddParsedSubObject(new LiteralControl("\r\n</table>\r\n    </div>"));
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private void InitializeControl()
        {
            __BuildControlTree(this);
            this.Load += new EventHandler(Page_Load);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        protected virtual object Eval(string expression)
        {
            return System.Web.UI.DataBinder.Eval(this.Page.GetDataItem(), expression);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        protected virtual string Eval(string expression, string format)
        {
            return System.Web.UI.DataBinder.Eval(this.Page.GetDataItem(), expression, format);
        }
    }
}
