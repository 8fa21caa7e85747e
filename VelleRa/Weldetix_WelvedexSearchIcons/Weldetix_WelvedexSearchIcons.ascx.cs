/*
 * Builds the fixed markup for the Weldetix_WelvedexSearchIcons web part: a category dropdown, a
 * search input, a ul list holding Literal1, and a script that filters the list items.
 * InitializeControl adds these pieces in order and hooks Page_Load, which fills the dropdown and
 * writes li items into Literal1. Typing in the input or changing the dropdown hides every li whose
 * first link text does not contain the typed or selected text, ignoring case.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace VelleRa.Weldetix_WelvedexSearchIcons
{
    public partial class Weldetix_WelvedexSearchIcons
    {
        protected DropDownList DdrCatagory;
        protected Literal Literal1;

        /// <summary>
        /// Returns the part's TemplateControl, or null for a null part, wherever a TemplateControl
        /// is expected.
        /// </summary>
        public static implicit operator TemplateControl(Weldetix_WelvedexSearchIcons target)
        {
            return target == null ? null : target.TemplateControl;
        }

        private DropDownList BuildDdrCatagory()
        {
            DropDownList dropDown = new DropDownList();
            // Stored in the field so Page_Load fills this same dropdown.
            DdrCatagory = dropDown;
            // Applies the page's theme skin to the dropdown before it joins the tree.
            dropDown.ApplyStyleSheetSkin(this.Page);
            dropDown.ID = "DdrCatagory";
            // The script finds the dropdown by this class, so renaming it breaks both filters.
            dropDown.CssClass = "SelectedSearchWelvedex";
            return dropDown;
        }

        private Literal BuildLiteral1()
        {
            Literal literal = new Literal();
            Literal1 = literal;
            literal.ID = "Literal1";
            return literal;
        }

        /// <summary>
        /// The dropdown, search box and list are laid out in this order. Literal1 must sit inside
        /// ul#myULWelvedex, because the script filters the li elements of that list.
        /// </summary>
        private void BuildControlTree(Weldetix_WelvedexSearchIcons control)
        {
            IParserAccessor parser = control;
            parser.AddParsedSubObject(new LiteralControl("\r\n<div class=\"borderColorst\">\r\n<table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\" ><tbody>\r\n    <tr><td class=\"vheadercolor\" >\r\n        \r\n        "));
            parser.AddParsedSubObject(BuildDdrCatagory());
            parser.AddParsedSubObject(new LiteralControl("\r\n        <div style=\"float:left;padding-left:10px\">\r\n            <input title=\"Type in a name\" id=\"myInputWelvedex\" onkeyup=\"myFunctionWelvedex()\" type=\"text\" placeholder=\"جستجو\">\r\n        </div>\r\n\r\n        </td></tr><tr><td>\r\n          <div class=\"SizeofDive\"> <ul id=\"myULWelvedex\">\r\n                "));
            parser.AddParsedSubObject(BuildLiteral1());
            // The script runs as it is parsed, after the dropdown's markup, so the change handler
            // can bind to the dropdown. Typing first resets the dropdown to its first option.
            // Choosing an option whose value is empty shows every item, since every text contains
            // the empty string. Each li needs an a element, because the filter reads the text of
            // the first one.
            parser.AddParsedSubObject(new LiteralControl("\r\n            </ul> </div> </td></tr></tbody></table>\r\n    </div>\r\n\r\n\r\n<script>\r\nfunction myFunctionWelvedex() {\r\n    $(\".SelectedSearchWelvedex\").val($(\".SelectedSearchWelvedex option:first\").val());\r\n    var input, filter, ul, li, a, i, txtValue;\r\n    input = document.getElementById(\"myInputWelvedex\");\r\n    filter = input.value.toUpperCase();\r\n    ul = document.getElementById(\"myULWelvedex\");\r\n    li = ul.getElementsByTagName(\"li\");\r\n    for (i = 0; i < li.length; i++) {\r\n        a = li[i].getElementsByTagName(\"a\")[0];\r\n        txtValue = a.textContent || a.innerText;\r\n        if (txtValue.toUpperCase().indexOf(filter) > -1) {\r\n            li[i].style.display = \"\";\r\n        } else {\r\n            li[i].style.display = \"none\";\r\n        }\r\n    }\r\n}\r\n    $(\".SelectedSearchWelvedex\").change(function () {\r\n        var input, filter, ul, li, a, i, txtValue;\r\n    filter = this.value.toUpperCase();\r\n    ul = document.getElementById(\"myULWelvedex\");\r\n    li = ul.getElementsByTagName(\"li\");\r\n    for (i = 0; i < li.length; i++) {\r\n        a = li[i].getElementsByTagName(\"a\")[0];\r\n        txtValue = a.textContent || a.innerText;\r\n        if (txtValue.toUpperCase().indexOf(filter) > -1) {\r\n            li[i].style.display = \"\";\r\n        } else {\r\n            li[i].style.display = \"none\";\r\n        }\r\n    }\r\n\r\n    });\r\n</script>"));
        }

        private void InitializeControl()
        {
            BuildControlTree(this);
            this.Load += new EventHandler(Page_Load);
        }

        /// <summary>
        /// Uses Page.GetDataItem, so it is only valid while data binding is under way.
        /// </summary>
        protected virtual object Eval(string expression)
        {
            return DataBinder.Eval(this.Page.GetDataItem(), expression);
        }

        protected virtual string Eval(string expression, string format)
        {
            return DataBinder.Eval(this.Page.GetDataItem(), expression, format);
        }
    }
}
