using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace RenveNex.DocCodeChart
{
    public partial class DocCodeChart
    {
        protected ScriptManagerProxy ScriptManagerProxy1;
        protected Literal Literal3;
        protected Literal Literal2;
        protected TextBox TextBox1;
        protected TextBox TextBox2;
        protected Button Button1;
        protected Literal Literal1;
        protected UpdatePanel UpdatePanel1;

        private void InitializeControl()
        {
            BuildControlTree();
            this.Load += new EventHandler(Page_Load);
        }

        private void BuildControlTree()
        {
            Controls.Add(new LiteralControl("\r\n<link href=\"/_layouts/15/RenveNex/jquery.orgchart.min.css\" rel=\"stylesheet\" />\r\n<link href=\"/_layouts/15/RenveNex/style.css\" rel=\"stylesheet\" />\r\n\r\n\r\n<style>\r\n    .headeregde\r\n    {\r\n        background-color:#5b9bd5;\r\n        color:#fff;\r\n        padding:0px 4px;\r\n    }\r\n    .bodyegde{\r\n        border:1px solid #5b9bd5;\r\n        padding:5px;\r\n\r\n    }\r\n    .imgicond\r\n    {\r\n        width: 30px;\r\n    height: 30px;\r\n    background-color: red;\r\n    position: absolute;\r\n    border-radius: 100px;\r\n    top: 10px;\r\n    left: 10px;\r\n    }\r\n    .btnW3scioll {\r\n  background-color:#4472c4;\r\n  border-radius:5px;\r\n  font-size: 12px;\r\n  color:#fff !important;\r\n  padding:6px 18px;\r\n}\r\n</style>\r\n\r\n<style>\r\n.ms-vb\r\n{\r\n\tborder:1px solid #0960a0;\r\n\tline-height:24px;\r\n\tpadding-right:10px;\r\n\tbackground:#fff;\r\n\ttext-align:right !important;\r\n}\r\n.ms-vh\r\n{\r\n\tbackground-color: #0960a0;\r\n\tline-height:24px;\r\n\tcolor:#fff;\r\n\tpadding-right:10px;\r\n\ttext-align:right !important;\r\n}\r\n.btn {\r\n    position: relative;\r\n    display: inline-block;\r\n    margin: 15px;\r\n    padding: 12px 27px;\r\n    text-align: center;\r\n    font-size: 16px;\r\n    letter-spacing: 1px;\r\n    text-decoration: none;\r\n    color: #999999;\r\n    background: #ffffff;\r\n    border: 3px solid #999999;\r\n    cursor: pointer;\r\n    transition: ease-out 0.5s;\r\n    -webkit-transition: ease-out 0.5s;\r\n    -moz-transition: ease-out 0.5s;\r\n}\r\n\r\n.btn.btn-border-1::after,\r\n.btn.btn-border-1::before {\r\n    position: absolute;\r\n    content: \"\";\r\n    width: 0%;\r\n    height: 0%;\r\n    visibility: hidden;\r\n}\r\n\r\n.btn.btn-border-1::after {\r\n    bottom: -3px;\r\n    right: -3px;\r\n    border-left: 3px solid #0072c6;\r\n    border-bottom: 3px solid #0072c6;\r\n    transition: width .1s ease .1s, height .1s ease, visibility 0s .2s;\r\n}\r\n\r\n.btn.btn-border-1::before {\r\n    top: -3px;\r\n    left: -3px;\r\n    border-top: 3px solid #0072c6;\r\n    border-right: 3px solid #0072c6;\r\n    transition: width .1s ease .3s, height .1s ease .2s, visibility 0s .4s;\r\n}\r\n\r\n.btn.btn-border-1:hover {\r\n    animation: pulse 1s ease-out .4s;\r\n    color: #0072c6;\r\n}\r\n\r\n.btn.btn-border-1:hover::after,\r\n.btn.btn-border-1:hover::before {\r\n    width: calc(100% + 3px);\r\n    height: calc(100% + 3px);\r\n    visibility: visible;\r\n    transition: width .1s ease .2s, height .1s ease .3s, visibility 0s .2s;\r\n}\r\n\r\n.btn.btn-border-1:hover::after {\r\n    transition: width .1s ease .2s, height .1s ease .3s, visibility 0s .2s;\r\n}\r\n\r\n.btn.btn-border-1:hover::before {\r\n    transition: width .1s ease, height .1s ease .1s;\r\n}\r\n\r\n.btn.btn-border-2::after,\r\n.btn.btn-border-2::before {\r\n    position: absolute;\r\n    content: \"\";\r\n    width: 0;\r\n    height: 0;\r\n    transition: .5s;\r\n}\r\n\r\n.btn.btn-border-2::after {\r\n    top: -3px;\r\n    left: -3px;\r\n    border-top: 3px solid transparent;\r\n    border-left: 3px solid transparent;\r\n}\r\n\r\n.btn.btn-border-2::before {\r\n    bottom: -3px;\r\n    right: -3px;\r\n    border-bottom: 3px solid transparent;\r\n    border-right: 3px solid transparent;\r\n}\r\n\r\n.btn.btn-border-2:hover {\r\n    color: #0072c6;\r\n}\r\n\r\n.btn.btn-border-2:hover::after,\r\n.btn.btn-border-2:hover::before {\r\n    width: calc(50% + 3px);\r\n    height: calc(50% + 3px);\r\n    border-color: #0072c6;\r\n}\r\n\r\n.btn.btn-border-3::after,\r\n.btn.btn-border-3::before {\r\n    position: absolute;\r\n    content: \"\";\r\n    width: 0;\r\n    height: 0;\r\n    transition: .5s;\r\n}\r\n\r\n.btn.btn-border-3::after {\r\n    top: -9px;\r\n    left: -9px;\r\n    border-top: 3px solid transparent;\r\n    border-left: 3px solid transparent;\r\n}\r\n\r\n.btn.btn-border-3::before {\r\n    bottom: -9px;\r\n    right: -9px;\r\n    border-bottom: 3px solid transparent;\r\n    border-right: 3px solid transparent;\r\n}\r\n\r\n.btn.btn-border-3:hover {\r\n    color: #0072c6;\r\n}\r\n\r\n.btn.btn-border-3:hover::after,\r\n.btn.btn-border-3:hover::before {\r\n    width: 30px;\r\n    height: 30px;\r\n    border-color: #0072c6;\r\n}\r\n\r\n.btn.btn-border-4::after,\r\n.btn.btn-border-4::before {\r\n    position: absolute;\r\n    content: \"\";\r\n    width: 0;\r\n    height: 0;\r\n    transition: .5s;\r\n}\r\n\r\n.btn.btn-border-4::after {\r\n    top: -9px;\r\n    left: -9px;\r\n    border-top: 3px solid transparent;\r\n    border-left: 3px solid transparent;\r\n}\r\n\r\n.btn.btn-border-4::before {\r\n    bottom: -9px;\r\n    right: -9px;\r\n    border-bottom: 3px solid transparent;\r\n    border-right: 3px solid transparent;\r\n}\r\n\r\n.btn.btn-border-4:hover {\r\n    color: #0072c6;\r\n}\r\n\r\n.btn.btn-border-4:hover::after,\r\n.btn.btn-border-4:hover::before {\r\n    width: calc(100% + 15px);\r\n    height: calc(100% + 15px);\r\n    border-color: #0072c6;\r\n}\r\n\r\n.btn.btn-border-5::after,\r\n.btn.btn-border-5::before {\r\n    position: absolute;\r\n    content: \"\";\r\n    width: 0;\r\n    height: 0;\r\n    transition: .5s;\r\n}\r\n\r\n.btn.btn-border-5::after {\r\n    top: 0;\r\n    left: 0;\r\n    border-top: 3px solid transparent;\r\n}\r\n\r\n.btn.btn-border-5::before {\r\n    bottom: 0;\r\n    right: 0;\r\n    border-bottom: 3px solid transparent;\r\n}\r\n\r\n.btn.btn-border-5:hover {\r\n    color: #0072c6;\r\n}\r\n\r\n.btn.btn-border-5:hover::after,\r\n.btn.btn-border-5:hover::before {\r\n    width: 100%;\r\n    height: 100%;\r\n    border-color: #0072c6;\r\n}\r\n.orgchart .node .content\r\n{\r\n    z-index:1;\r\n}\r\n.btnclassright,.btnclassleft\r\n{\r\n    z-index:9999999;\r\n}\r\n</style>\r\n\r\n\r\n    \r\n<table  style=\"width:100%;position:relative\" >\r\n    \r\n<tr>\r\n    \r\n    <td>\r\n    <div id=\"chart-container\" dir=\"ltr\"></div>\r\n        </td>\r\n        \r\n    </tr>\r\n    <tr>\r\n        <td style=\"vertical-align:top\">\r\n        \r\n        </td>\r\n    </tr>\r\n</table>\r\n"));

            ScriptManagerProxy1 = new ScriptManagerProxy();
            ScriptManagerProxy1.ID = "ScriptManagerProxy1";
            Controls.Add(ScriptManagerProxy1);

            Controls.Add(new LiteralControl("\r\n"));

            UpdatePanel1 = new UpdatePanel();
            UpdatePanel1.ContentTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(BuildUpdatePanelContent));
            UpdatePanel1.ID = "UpdatePanel1";
            Controls.Add(UpdatePanel1);
        }

        private void BuildUpdatePanelContent(Control container)
        {
            container.Controls.Add(new LiteralControl("\r\n        \r\n<link href=\"/_layouts/15/RenveNex/bootstrap.min.css\" rel=\"stylesheet\" />\r\n<link href=\"/_layouts/15/RenveNex/datatables.bootstrap4.min.css\" rel=\"stylesheet\" />\r\n <script src=\"/_layouts/15/RenveNex/jquery.datatables.min.js\"></script>\r\n\r\n        <script src=\"/_layouts/15/RenveNex/datatables.bootstrap4.min.js\"></script>\r\n        \r\n        <table style=\" direction: ltr;\"><tr>\r\n         "));

            Literal3 = new Literal();
            Literal3.TemplateControl = this.TemplateControl;
            Literal3.ID = "Literal3";
            container.Controls.Add(Literal3);

            container.Controls.Add(new LiteralControl("\r\n             </tr></table>\r\n            "));

            Literal2 = new Literal();
            Literal2.TemplateControl = this.TemplateControl;
            Literal2.ID = "Literal2";
            container.Controls.Add(Literal2);

            container.Controls.Add(new LiteralControl("\r\n       \r\n<div style=\"display:none\">\r\n"));

            TextBox1 = new TextBox();
            TextBox1.TemplateControl = this.TemplateControl;
            TextBox1.ApplyStyleSheetSkin(this.Page);
            TextBox1.ID = "TextBox1";
            TextBox1.CssClass = "showt";
            container.Controls.Add(TextBox1);

            container.Controls.Add(new LiteralControl("\r\n    "));

            TextBox2 = new TextBox();
            TextBox2.TemplateControl = this.TemplateControl;
            TextBox2.ApplyStyleSheetSkin(this.Page);
            TextBox2.ID = "TextBox2";
            TextBox2.CssClass = "showtt";
            container.Controls.Add(TextBox2);

            container.Controls.Add(new LiteralControl("\r\n"));

            Button1 = new Button();
            Button1.TemplateControl = this.TemplateControl;
            Button1.ApplyStyleSheetSkin(this.Page);
            Button1.ID = "Button1";
            Button1.CssClass = "clikit";
            Button1.Text = "Button";
            Button1.Click += new EventHandler(Button1_Click);
            container.Controls.Add(Button1);

            container.Controls.Add(new LiteralControl("</div>\r\n<script>\r\n    function ShowItems(itemID, _itemid) {\r\n        $(\".showt\").val(itemID);\r\n        $(\".showtt\").val(_itemid);\r\n        $(\".clikit\").click();\r\n        setTimeout(function () {\r\n            $(\"#dataTable\").DataTable();\r\n        }, 2000);\r\n\r\n        //alert(itemID)\r\n    }\r\n\r\n</script>\r\n\r\n<style>\r\n    .col-md-6 {\r\n    -ms-flex: 0 0 50%;\r\n    flex: 0 0 50%;\r\n    max-width: 47%;\r\n}\r\n    table.dataTable thead > tr > th.sorting_asc, table.dataTable thead > tr > th.sorting_desc, table.dataTable thead > tr > th.sorting, table.dataTable thead > tr > td.sorting_asc, table.dataTable thead > tr > td.sorting_desc, table.dataTable thead > tr > td.sorting {\r\n    padding-right: 30px;\r\n    font-size: 12px;\r\n}\r\n    .table td, .table th {\r\n    padding: 9px;\r\n    vertical-align: top;\r\n    border-top: 1px solid #dee2e6;\r\n}\r\n    table.table-bordered.dataTable tbody th, table.table-bordered.dataTable tbody td {\r\n    border-bottom-width: 0;\r\n    font-size: 12px;\r\n}\r\n    .node .hidebtnshakhes\r\n    {\r\n        display:none;\r\n    }\r\n    .node:hover .hidebtnshakhes\r\n    {\r\n        display:block;\r\n    }\r\n    .btnclassleft {\r\n    border: 1px solid #5b9bd5;\r\n    border-radius: 6px;\r\n    padding: 3px;\r\n    background-color: #4472c4;\r\n    color: #fff;\r\n    position: absolute;\r\n    left: 8px;\r\n    top: 50px;\r\n    font-size: 11px;\r\n}\r\n    .btnclassright {\r\n    border: 1px solid #5b9bd5;\r\n    border-radius: 6px;\r\n    padding: 3px;\r\n    background-color: #4472c4;\r\n    color: #fff;\r\n    position: absolute;\r\n    right: 8px;\r\n    top: 50px;\r\n    font-size: 11px;\r\n}\r\n</style>\r\n"));

            Literal1 = new Literal();
            Literal1.TemplateControl = this.TemplateControl;
            Literal1.ID = "Literal1";
            container.Controls.Add(Literal1);

            container.Controls.Add(new LiteralControl("\r\n<script src=\"/_layouts/15/RenveNex/jquery2.orgchart.js\"></script>\r\n        \r\n\r\n   "));
        }
    }
}
