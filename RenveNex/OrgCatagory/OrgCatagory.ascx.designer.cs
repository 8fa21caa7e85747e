namespace RenveNex.OrgCatagory {
    
    /// <summary>
    /// Markup-based UserControl.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
    public partial class OrgCatagory : global::System.Web.UI.WebControls.WebParts.WebPart {
        
        /// <summary>
        /// ScriptManagerProxy1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        protected global::System.Web.UI.ScriptManagerProxy ScriptManagerProxy1;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        public static implicit operator global::System.Web.UI.TemplateControl(OrgCatagory target) {
            return target == null ? null : target.TemplateControl;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private global::System.Web.UI.ScriptManagerProxy __BuildControlScriptManagerProxy1() {
            global::System.Web.UI.ScriptManagerProxy proxy = new global::System.Web.UI.ScriptManagerProxy();
            ScriptManagerProxy1 = proxy;
            proxy.ID = "ScriptManagerProxy1";
            return proxy;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private global::System.Web.UI.WebControls.Literal __BuildControlLiteral2() {
            global::System.Web.UI.WebControls.Literal literal = new global::System.Web.UI.WebControls.Literal();
            Literal2 = literal;
            literal.TemplateControl = this;
            literal.ID = "Literal2";
            return literal;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private global::System.Web.UI.WebControls.Literal __BuildControlLiteral1() {
            global::System.Web.UI.WebControls.Literal literal = new global::System.Web.UI.WebControls.Literal();
            Literal1 = literal;
            literal.TemplateControl = this;
            literal.ID = "Literal1";
            return literal;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private global::System.Web.UI.WebControls.TextBox __BuildControlTextBox1() {
            global::System.Web.UI.WebControls.TextBox textBox = new global::System.Web.UI.WebControls.TextBox();
            TextBox1 = textBox;
            textBox.TemplateControl = this;
            textBox.ApplyStyleSheetSkin(this.Page);
            textBox.ID = "TextBox1";
            textBox.CssClass = "showt";
            return textBox;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private global::System.Web.UI.WebControls.Button __BuildControlButton1() {
            global::System.Web.UI.WebControls.Button button = new global::System.Web.UI.WebControls.Button();
            Button1 = button;
            button.TemplateControl = this;
            button.ApplyStyleSheetSkin(this.Page);
            button.ID = "Button1";
            button.CssClass = "clikit";
            button.Text = "Button";
            button.Click -= new global::System.EventHandler(this.Button1_Click);
            button.Click += new global::System.EventHandler(this.Button1_Click);
            return button;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private void __BuildControl__control2(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.IParserAccessor parser = __ctrl;
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        "));
            parser.AddParsedSubObject(__BuildControlLiteral2());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<script src=\"/_layouts/15/RenveNex/jquery1.orgchart.js\"></script>\r\n"));
            parser.AddParsedSubObject(__BuildControlLiteral1());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<div style=\"display:none\" >\r\n"));
            parser.AddParsedSubObject(__BuildControlTextBox1());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            parser.AddParsedSubObject(__BuildControlButton1());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</div>\r\n<script>\r\n    function ShowItems(itemID) {\r\n        $(\".showt\").val(itemID);\r\n        $(\".clikit\").click();\r\n        //alert(itemID)\r\n    }\r\n\r\n</script>\r\n        "));
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private global::System.Web.UI.UpdatePanel __BuildControlUpdatePanel1() {
            global::System.Web.UI.UpdatePanel panel = new global::System.Web.UI.UpdatePanel();
            UpdatePanel1 = panel;
            panel.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2));
            panel.ID = "UpdatePanel1";
            return panel;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private global::System.Web.UI.WebControls.DropDownList __BuildControlDdrunit() {
            global::System.Web.UI.WebControls.DropDownList dropDown = new global::System.Web.UI.WebControls.DropDownList();
            Ddrunit = dropDown;
            dropDown.ApplyStyleSheetSkin(this.Page);
            dropDown.ID = "Ddrunit";
            dropDown.AutoPostBack = true;
            dropDown.SelectedIndexChanged -= new global::System.EventHandler(this.Ddrunit_SelectedIndexChanged);
            dropDown.SelectedIndexChanged += new global::System.EventHandler(this.Ddrunit_SelectedIndexChanged);
            return dropDown;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private global::System.Web.UI.WebControls.Literal __BuildControlLiteral3() {
            global::System.Web.UI.WebControls.Literal literal = new global::System.Web.UI.WebControls.Literal();
            Literal3 = literal;
            literal.ID = "Literal3";
            return literal;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private global::System.Web.UI.WebControls.Literal __BuildControlLiteral4() {
            global::System.Web.UI.WebControls.Literal literal = new global::System.Web.UI.WebControls.Literal();
            Literal4 = literal;
            literal.ID = "Literal4";
            return literal;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlpanelfilterpart() {
            global::System.Web.UI.HtmlControls.HtmlGenericControl panel = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            panelfilterpart = panel;
            panel.ID = "panelfilterpart";
            panel.Visible = false;
            global::System.Web.UI.IParserAccessor parser = panel;
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<table id=\"example\" class=\"display \" style=\"width:100%\">\r\n    <thead>\r\n            <tr>\r\n                <th style=\"display:none\"></th>\r\n                 <th>تصویر</th>\r\n                <th>نام و نام خانوادگی</th>\r\n                <th>واحد</th>\r\n                <th>پست</th>\r\n                <th>ایمیل</th>\r\n                <th>تلفن داخلی</th>\r\n                <th>تلفن همراه</th>\r\n            </tr>\r\n        </thead>\r\n\t\t\t\t<tbody>\r\n    \r\n        "));
            parser.AddParsedSubObject(__BuildControlLiteral3());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    </tbody>\r\n</table>\r\n        "));
            parser.AddParsedSubObject(__BuildControlLiteral4());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<script type=\"text/javascript\" >$(document).ready(function () {$('#example').DataTable();});</script>\r\n      "));
            return panel;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private global::System.Web.UI.WebControls.Literal __BuildControlLiteral5() {
            global::System.Web.UI.WebControls.Literal literal = new global::System.Web.UI.WebControls.Literal();
            Literal5 = literal;
            literal.ID = "Literal5";
            return literal;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private void __BuildControlTree(OrgCatagory __ctrl) {
            global::System.Web.UI.IParserAccessor parser = __ctrl;
            parser.AddParsedSubObject(__BuildControlScriptManagerProxy1());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<link href=\"/_layouts/15/RenveNex/jquery.orgchart.min.css\" rel=\"stylesheet\" />\r\n<link href=\"/_layouts/15/RenveNex/style.css\" rel=\"stylesheet\" />\r\n\r\n\r\n<style>\r\n    .Tphone,.TPost,.Temail,.Tphone,.TCode\r\n    {\r\n        font-weight:bold;\r\n    }\r\n    .tdpersonalinfo td\r\n    {\r\n        white-space:nowrap;\r\n        padding:0px 10px;\r\n        line-height: 36px;\r\n    }\r\n    .HuPic\r\n    {vertical-align:top}\r\n    .btnW3scioll {\r\n  background-color:#4472c4;\r\n  border-radius:5px;\r\n  font-size: 12px;\r\n  color:#fff !important;\r\n  padding:6px 18px;\r\n}\r\n    .tdpersonalinfo{\r\n        position: relative;\r\n    top: 0px;\r\n    }\r\n    .imgicond\r\n    {\r\n        width: 30px;\r\n    height: 30px;\r\n    background-color: red;\r\n    \r\n    border-radius: 100px;\r\n    /*top: 10px;\r\n        position: absolute;\r\n    left: 10px;*/\r\n    }\r\n\r\n    .orgchart td {\r\n    text-align: center;\r\n    vertical-align: top;\r\n    padding: 0;\r\n    white-space: normal;\r\n    line-height: 14px;\r\n}\r\n    .orgchart .node .content\r\n    {\r\n        white-space: normal;\r\n        line-height: 14px;\r\n        height:44px;\r\n    }\r\n    table.dataTable thead .sorting {\r\n    background-image: url(DataTables-1.10.22/images/sort_both.png);\r\n    background: black;\r\n    color: #fff;\r\n}\r\n    table.dataTable thead .sorting_asc,table.dataTable thead .sorting_desc {\r\n    background-image: url(DataTables-1.10.22/images/sort_asc.png);\r\n    background: #000;\r\n    color: #fff;\r\n}\r\n    .tdheightbtn{\r\n    padding: 10px 0px;\r\n    padding-bottom: 20px;\r\n}\r\n\r\n    #example_filter\r\n    {\r\n        padding-bottom: 14px;\r\n    }\r\n    .THuTitle,.Tphone\r\n{\r\nwidth:80px;\r\nfont-weight:bold;\r\nmax-width:80px;\r\n}\r\n.HuTitle,.Hunit\r\n{\r\nwidth:170px;\r\n}\r\n.tdpersonalinfo\r\n{\r\nwidth:100%;\r\nmax-width:1124px;\r\n}\r\n</style>\r\n<div style=\"position:relative\">\r\n<table  style=\"width:100%;position:relative\" >\r\n\r\n<tr>\r\n    <td style=\"vertical-align:top\">\r\n       "));
            parser.AddParsedSubObject(__BuildControlUpdatePanel1());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("     \r\n        </td>\r\n     </tr>\r\n     <tr>\r\n    <td>\r\n        <div class=\"tdpersonalinfochart\">\r\n    <div id=\"chart-container\" dir=\"ltr\"></div>\r\n            </div>\r\n        </td>\r\n        \r\n    </tr>\r\n</table>\r\n\r\n    </div>\r\n\r\n<div class=\"filterfasles\">\r\n    فیلتر بر اساس سمت: "));
            parser.AddParsedSubObject(__BuildControlDdrunit());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</div>\r\n<link rel=\"stylesheet\" type=\"text/css\" href=\"/_layouts/15/images/Weldetix_Md2Componet/JS/datatables.min.css\"/>\r\n<link href=\"/_layouts/15/images/Weldetix_Md2Componet/JS/Stylecartable.Css\" rel=\"stylesheet\" />\r\n<script type=\"text/javascript\" language=\"javascript\" src=\"/_layouts/15/images/Weldetix_Md2Componet/JS/datatables.min.js\"></script>\r\n <Style type=\"text/css\">\r\n         #example_wrapper\r\n        {\r\n            width:95% !important;\r\n            padding-bottom: 20px;\r\n        }\r\n        \r\n        table.dataTable.row-border tbody th, table.dataTable.row-border tbody td, table.dataTable.display tbody th, table.dataTable.display tbody td {\r\n    border-top: 0px !important;\r\n}\r\n        table.dataTable thead th, table.dataTable thead td {\r\n    padding: 0px;\r\n    border-bottom: 0 !important;\r\n}\r\n        table.dataTable.display tbody tr.odd > .sorting_1, table.dataTable.order-column.stripe tbody tr.odd > .sorting_1 {\r\n    background-color: #fff !important;\r\n}\r\n        .PhotoShow {\r\n    width: 40px;\r\n    height: 40px;\r\n    border-radius: 100px;\r\n}\r\n    </Style>\r\n"));
            parser.AddParsedSubObject(__BuildControlpanelfilterpart());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n<div class=\"errorchart\">\r\n    "));
            parser.AddParsedSubObject(__BuildControlLiteral5());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n</div>"));
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        private void InitializeControl() {
            __BuildControlTree(this);
            this.Load += new global::System.EventHandler(this.Page_Load);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        protected virtual object Eval(string expression) {
            return global::System.Web.UI.DataBinder.Eval(this.Page.GetDataItem(), expression);
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.SharePoint.ProjectExtensions.CodeGenerators.SharePointWebPartCodeGenerator", "15.0.0.0")]
        protected virtual string Eval(string expression, string format) {
            return global::System.Web.UI.DataBinder.Eval(this.Page.GetDataItem(), expression, format);
        }
    }
}
