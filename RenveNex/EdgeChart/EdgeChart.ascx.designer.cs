namespace RenveNex.EdgeChart {


    public partial class EdgeChart {

        /// <summary>
        /// ScriptManagerProxy1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.ScriptManagerProxy ScriptManagerProxy1;

        /// <summary>
        /// Literal3 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Literal Literal3;

        /// <summary>
        /// Literal2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Literal Literal2;

        /// <summary>
        /// TextBox1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox TextBox1;

        /// <summary>
        /// TextBox2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox TextBox2;

        /// <summary>
        /// Button1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button Button1;

        /// <summary>
        /// Literal1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Literal Literal1;

        /// <summary>
        /// UpdatePanel1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        public static implicit operator global::System.Web.UI.TemplateControl(EdgeChart target) {
            return target == null ? null : target.TemplateControl;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.Web.UI.ScriptManagerProxy @__BuildControlScriptManagerProxy1() {
            global::System.Web.UI.ScriptManagerProxy proxy = new global::System.Web.UI.ScriptManagerProxy();
            this.ScriptManagerProxy1 = proxy;
            proxy.ID = "ScriptManagerProxy1";
            return proxy;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.Web.UI.WebControls.Literal @__BuildControlLiteral3() {
            global::System.Web.UI.WebControls.Literal literal = new global::System.Web.UI.WebControls.Literal();
            this.Literal3 = literal;
            literal.TemplateControl = this;
            literal.ID = "Literal3";
            return literal;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.Web.UI.WebControls.Literal @__BuildControlLiteral2() {
            global::System.Web.UI.WebControls.Literal literal = new global::System.Web.UI.WebControls.Literal();
            this.Literal2 = literal;
            literal.TemplateControl = this;
            literal.ID = "Literal2";
            return literal;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.Web.UI.WebControls.TextBox @__BuildControlTextBox1() {
            global::System.Web.UI.WebControls.TextBox textBox = new global::System.Web.UI.WebControls.TextBox();
            this.TextBox1 = textBox;
            textBox.TemplateControl = this;
            textBox.ApplyStyleSheetSkin(this.Page);
            textBox.ID = "TextBox1";
            textBox.CssClass = "showt";
            return textBox;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.Web.UI.WebControls.TextBox @__BuildControlTextBox2() {
            global::System.Web.UI.WebControls.TextBox textBox = new global::System.Web.UI.WebControls.TextBox();
            this.TextBox2 = textBox;
            textBox.TemplateControl = this;
            textBox.ApplyStyleSheetSkin(this.Page);
            textBox.ID = "TextBox2";
            textBox.CssClass = "showtt";
            return textBox;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.Web.UI.WebControls.Button @__BuildControlButton1() {
            global::System.Web.UI.WebControls.Button button = new global::System.Web.UI.WebControls.Button();
            this.Button1 = button;
            button.TemplateControl = this;
            button.ApplyStyleSheetSkin(this.Page);
            button.ID = "Button1";
            button.CssClass = "clikit";
            button.Text = "Button";
            button.Click += new global::System.EventHandler(this.Button1_Click);
            return button;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.Web.UI.WebControls.Literal @__BuildControlLiteral1() {
            global::System.Web.UI.WebControls.Literal literal = new global::System.Web.UI.WebControls.Literal();
            this.Literal1 = literal;
            literal.TemplateControl = this;
            literal.ID = "Literal1";
            return literal;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void @__BuildControl__control2(global::System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor parser = @__ctrl;
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n        \r\n<link href=\"/_layouts/15/RenveNex/bootstrap.min.css\" rel=\"stylesheet\" />\r\n<link href=\"/_layouts/15/RenveNex/datatables.bootstrap4.min.css\" rel=\"stylesheet\" />\r\n <script src=\"/_layouts/15/RenveNex/jquery.datatables.min.js\"></script>\r\n\r\n        <script src=\"/_layouts/15/RenveNex/datatables.bootstrap4.min.js\"></script>\r\n        \r\n        <table style=\" direction: ltr;\"><tr>\r\n         "));
            parser.AddParsedSubObject(this.@__BuildControlLiteral3());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n             </tr></table>\r\n            "));
            parser.AddParsedSubObject(this.@__BuildControlLiteral2());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n       \r\n<div style=\"display:none\">\r\n"));
            parser.AddParsedSubObject(this.@__BuildControlTextBox1());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            parser.AddParsedSubObject(this.@__BuildControlTextBox2());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            parser.AddParsedSubObject(this.@__BuildControlButton1());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("</div>\r\n<script>\r\n    function ShowItems(itemID, _itemid) {\r\n        $(\".showt\").val(itemID);\r\n        $(\".showtt\").val(_itemid);\r\n        $(\".clikit\").click();\r\n        setTimeout(function () { \r\n            $(\"#dataTable\").DataTable();\r\n        }, 2000);\r\n        \r\n        //alert(itemID)\r\n    }\r\n\r\n</script>\r\n\r\n<style>\r\n    .col-md-6 {\r\n    -ms-flex: 0 0 50%;\r\n    flex: 0 0 50%;\r\n    max-width: 47%;\r\n}\r\n    table.dataTable thead > tr > th.sorting_asc, table.dataTable thead > tr > th.sorting_desc, table.dataTable thead > tr > th.sorting, table.dataTable thead > tr > td.sorting_asc, table.dataTable thead > tr > td.sorting_desc, table.dataTable thead > tr > td.sorting {\r\n    padding-right: 30px;\r\n    font-size: 12px;\r\n}\r\n    .table td, .table th {\r\n    padding: 9px;\r\n    vertical-align: top;\r\n    border-top: 1px solid #dee2e6;\r\n}\r\n    table.table-bordered.dataTable tbody th, table.table-bordered.dataTable tbody td {\r\n    border-bottom-width: 0;\r\n    font-size: 12px;\r\n}\r\n</style>\r\n"));
            parser.AddParsedSubObject(this.@__BuildControlLiteral1());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<script src=\"/_layouts/15/RenveNex/jquery.orgchart.js\"></script>\r\n        \r\n\r\n   "));
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private global::System.Web.UI.UpdatePanel @__BuildControlUpdatePanel1() {
            global::System.Web.UI.UpdatePanel panel = new global::System.Web.UI.UpdatePanel();
            this.UpdatePanel1 = panel;
            panel.ContentTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
            panel.ID = "UpdatePanel1";
            return panel;
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private void @__BuildControlTree(EdgeChart @__ctrl) {
            global::System.Web.UI.IParserAccessor parser = @__ctrl;
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<link href=\"/_layouts/15/RenveNex/jquery.orgchart.min.css\" rel=\"stylesheet\" />\r\n<link href=\"/_layouts/15/RenveNex/style.css\" rel=\"stylesheet\" />\r\n\r\n\r\n<style>\r\n    .headeregde\r\n    {\r\n        background-color:#5b9bd5;\r\n        color:#fff;\r\n        padding:0px 4px;\r\n    }\r\n    .bodyegde{\r\n        border:1px solid #5b9bd5;\r\n        padding:5px;\r\n\r\n    }\r\n    .imgicond\r\n    {\r\n        width: 30px;\r\n    height: 30px;\r\n    background-color: red;\r\n    position: absolute;\r\n    border-radius: 100px;\r\n    top: 10px;\r\n    left: 10px;\r\n    }\r\n    .btnW3scioll {\r\n  background-color:#4472c4;\r\n  border-radius:5px;\r\n  font-size: 12px;\r\n  color:#fff !important;\r\n  padding:6px 18px;\r\n}\r\n</style>\r\n\r\n<style>\r\n.ms-vb\r\n{\r\n\tborder:1px solid #0960a0;\r\n\tline-height:24px;\r\n\tpadding-right:10px;\r\n\tbackground:#fff;\r\n\ttext-align:right !important;\r\n}\r\n.ms-vh\r\n{\r\n\tbackground-color: #0960a0;\r\n\tline-height:24px;\r\n\tcolor:#fff;\r\n\tpadding-right:10px;\r\n\ttext-align:right !important;\r\n}\r\n.btn {\r\n    position: relative;\r\n    display: inline-block;\r\n    margin: 15px;\r\n    padding: 12px 27px;\r\n    text-align: center;\r\n    font-size: 16px;\r\n    letter-spacing: 1px;\r\n    text-decoration: none;\r\n    color: #999999;\r\n    background: #ffffff;\r\n    border: 3px solid #999999;\r\n    cursor: pointer;\r\n    transition: ease-out 0.5s;\r\n    -webkit-transition: ease-out 0.5s;\r\n    -moz-transition: ease-out 0.5s;\r\n}\r\n\r\n.btn.btn-border-1::after,\r\n.btn.btn-border-1::before {\r\n    position: absolute;\r\n    content: \"\";\r\n    width: 0%;\r\n    height: 0%;\r\n    visibility: hidden;\r\n}\r\n\r\n.btn.btn-border-1::after {\r\n    bottom: -3px;\r\n    right: -3px;\r\n    border-left: 3px solid #0072c6;\r\n    border-bottom: 3px solid #0072c6;\r\n    transition: width .1s ease .1s, height .1s ease, visibility 0s .2s;\r\n}\r\n\r\n.btn.btn-border-1::before {\r\n    top: -3px;\r\n    left: -3px;\r\n    border-top: 3px solid #0072c6;\r\n    border-right: 3px solid #0072c6;\r\n    transition: width .1s ease .3s, height .1s ease .2s, visibility 0s .4s;\r\n}\r\n\r\n.btn.btn-border-1:hover {\r\n    animation: pulse 1s ease-out .4s;\r\n    color: #0072c6;\r\n}\r\n\r\n.btn.btn-border-1:hover::after,\r\n.btn.btn-border-1:hover::before {\r\n    width: calc(100% + 3px);\r\n    height: calc(100% + 3px);\r\n    visibility: visible;\r\n    transition: width .1s ease .2s, height .1s ease .3s, visibility 0s .2s;\r\n}\r\n\r\n.btn.btn-border-1:hover::after {\r\n    transition: width .1s ease .2s, height .1s ease .3s, visibility 0s .2s;\r\n}\r\n\r\n.btn.btn-border-1:hover::before {\r\n    transition: width .1s ease, height .1s ease .1s;\r\n}\r\n\r\n.btn.btn-border-2::after,\r\n.btn.btn-border-2::before {\r\n    position: absolute;\r\n    content: \"\";\r\n    width: 0;\r\n    height: 0;\r\n    transition: .5s;\r\n}\r\n\r\n.btn.btn-border-2::after {\r\n    top: -3px;\r\n    left: -3px;\r\n    border-top: 3px solid transparent;\r\n    border-left: 3px solid transparent;\r\n}\r\n\r\n.btn.btn-border-2::before {\r\n    bottom: -3px;\r\n    right: -3px;\r\n    border-bottom: 3px solid transparent;\r\n    border-right: 3px solid transparent;\r\n}\r\n\r\n.btn.btn-border-2:hover {\r\n    color: #0072c6;\r\n}\r\n\r\n.btn.btn-border-2:hover::after,\r\n.btn.btn-border-2:hover::before {\r\n    width: calc(50% + 3px);\r\n    height: calc(50% + 3px);\r\n    border-color: #0072c6;\r\n}\r\n\r\n.btn.btn-border-3::after,\r\n.btn.btn-border-3::before {\r\n    position: absolute;\r\n    content: \"\";\r\n    width: 0;\r\n    height: 0;\r\n    transition: .5s;\r\n}\r\n\r\n.btn.btn-border-3::after {\r\n    top: -9px;\r\n    left: -9px;\r\n    border-top: 3px solid transparent;\r\n    border-left: 3px solid transparent;\r\n}\r\n\r\n.btn.btn-border-3::before {\r\n    bottom: -9px;\r\n    right: -9px;\r\n    border-bottom: 3px solid transparent;\r\n    border-right: 3px solid transparent;\r\n}\r\n\r\n.btn.btn-border-3:hover {\r\n    color: #0072c6;\r\n}\r\n\r\n.btn.btn-border-3:hover::after,\r\n.btn.btn-border-3:hover::before {\r\n    width: 30px;\r\n    height: 30px;\r\n    border-color: #0072c6;\r\n}\r\n\r\n.btn.btn-border-4::after,\r\n.btn.btn-border-4::before {\r\n    position: absolute;\r\n    content: \"\";\r\n    width: 0;\r\n    height: 0;\r\n    transition: .5s;\r\n}\r\n\r\n.btn.btn-border-4::after {\r\n    top: -9px;\r\n    left: -9px;\r\n    border-top: 3px solid transparent;\r\n    border-left: 3px solid transparent;\r\n}\r\n\r\n.btn.btn-border-4::before {\r\n    bottom: -9px;\r\n    right: -9px;\r\n    border-bottom: 3px solid transparent;\r\n    border-right: 3px solid transparent;\r\n}\r\n\r\n.btn.btn-border-4:hover {\r\n    color: #0072c6;\r\n}\r\n\r\n.btn.btn-border-4:hover::after,\r\n.btn.btn-border-4:hover::before {\r\n    width: calc(100% + 15px);\r\n    height: calc(100% + 15px);\r\n    border-color: #0072c6;\r\n}\r\n\r\n.btn.btn-border-5::after,\r\n.btn.btn-border-5::before {\r\n    position: absolute;\r\n    content: \"\";\r\n    width: 0;\r\n    height: 0;\r\n    transition: .5s;\r\n}\r\n\r\n.btn.btn-border-5::after {\r\n    top: 0;\r\n    left: 0;\r\n    border-top: 3px solid transparent;\r\n}\r\n\r\n.btn.btn-border-5::before {\r\n    bottom: 0;\r\n    right: 0;\r\n    border-bottom: 3px solid transparent;\r\n}\r\n\r\n.btn.btn-border-5:hover {\r\n    color: #0072c6;\r\n}\r\n\r\n.btn.btn-border-5:hover::after,\r\n.btn.btn-border-5:hover::before {\r\n    width: 100%;\r\n    height: 100%;\r\n    border-color: #0072c6;\r\n}\r\n</style>\r\n\r\n\r\n    \r\n<table  style=\"width:100%;position:relative\" >\r\n    \r\n<tr>\r\n    \r\n    <td>\r\n    <div id=\"chart-container\" dir=\"ltr\"></div>\r\n        </td>\r\n        \r\n    </tr>\r\n    <tr>\r\n        <td style=\"vertical-align:top\">\r\n        \r\n        </td>\r\n    </tr>\r\n</table>\r\n"));
            parser.AddParsedSubObject(this.@__BuildControlScriptManagerProxy1());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            parser.AddParsedSubObject(this.@__BuildControlUpdatePanel1());
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n\r\n\r\n\r\n     "));
        }

        private void InitializeControl() {
            this.@__BuildControlTree(this);
            this.Load += new global::System.EventHandler(this.Page_Load);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected virtual object Eval(string expression) {
            return global::System.Web.UI.DataBinder.Eval(this.Page.GetDataItem(), expression);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected virtual string Eval(string expression, string format) {
            return global::System.Web.UI.DataBinder.Eval(this.Page.GetDataItem(), expression, format);
        }
    }
}
