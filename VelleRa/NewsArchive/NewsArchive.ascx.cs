/*
 * Builds the fixed markup around the NewsArchive web part: stylesheet and script includes, style
 * rules, and a table with id example whose tbody holds Literal1. InitializeControl adds the markup
 * pieces and Literal1 in order, then hooks Page_Load to the Load event. Rows later written into
 * Literal1 appear inside the table, and a document-ready handler turns the table into a DataTable
 * on the client.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace VelleRa.NewsArchive
{
    public partial class NewsArchive
    {
        protected Literal Literal1;

        /// <summary>
        /// Lets the part be passed where a TemplateControl is expected by returning its
        /// TemplateControl, or null for a null part.
        /// </summary>
        public static implicit operator TemplateControl(NewsArchive target)
        {
            return target == null ? null : target.TemplateControl;
        }

        private Literal BuildLiteral1()
        {
            Literal literal = new Literal();
            // The field is set here so Page_Load writes rows into the same instance that is placed
            // in the tree.
            Literal1 = literal;
            literal.ID = "Literal1";
            return literal;
        }

        private void BuildControlTree(NewsArchive control)
        {
            IParserAccessor parser = control;
            // The header has three empty cells, so each row placed in Literal1 needs three cells
            // to line up. The style rules hide this header.
            parser.AddParsedSubObject(new LiteralControl("\r\n<link rel=\"stylesheet\" type=\"text/css\" href=\"/_layouts/15/images/VelleRa/JS/datatables.min.css\"/>\r\n<link href=\"/_layouts/15/images/VelleRa/JS/Stylecartable.Css\" rel=\"stylesheet\" />\r\n<script type=\"text/javascript\" language=\"javascript\" src=\"/_layouts/15/images/VelleRa/JS/datatables.min.js\"></script>\r\n <Style type=\"text/css\">\r\n         #example_wrapper\r\n        {\r\n            width:95% !important;\r\n            padding-bottom: 20px;\r\n        }\r\n        #example thead\r\n        {\r\n            display:none !important;\r\n        }\r\n        table.dataTable.row-border tbody th, table.dataTable.row-border tbody td, table.dataTable.display tbody th, table.dataTable.display tbody td {\r\n    border-top: 0px !important;\r\n}\r\n        table.dataTable thead th, table.dataTable thead td {\r\n    padding: 0px;\r\n    border-bottom: 0 !important;\r\n}\r\n        table.dataTable.display tbody tr.odd > .sorting_1, table.dataTable.order-column.stripe tbody tr.odd > .sorting_1 {\r\n    background-color: #fff !important;\r\n}\r\n    </Style>\r\n<table id=\"example\" class=\"display\" style=\"width:100%\">\r\n    <thead>\r\n            <tr>\r\n                 <th></th>\r\n                <th></th>\r\n                <th></th>\r\n            </tr>\r\n        </thead>\r\n\t\t\t\t<tbody>\r\n    \r\n        "));
            // Added between the two markup pieces so its text lands inside tbody, before the
            // closing table and the script.
            parser.AddParsedSubObject(BuildLiteral1());
            parser.AddParsedSubObject(new LiteralControl("\r\n    </tbody>\r\n</table>\r\n\r\n<script type=\"text/javascript\" >\r\n\r\n    $(document).ready(function () {\r\n        $('#example').DataTable();\r\n    });\r\n\r\n\t</script>"));
        }

        private void InitializeControl()
        {
            BuildControlTree(this);
            this.Load += new EventHandler(Page_Load);
        }

        protected virtual object Eval(string expression)
        {
            // Evaluates against the current item from Page.GetDataItem, so it only works while
            // data binding is under way.
            return DataBinder.Eval(this.Page.GetDataItem(), expression);
        }

        protected virtual string Eval(string expression, string format)
        {
            return DataBinder.Eval(this.Page.GetDataItem(), expression, format);
        }
    }
}
