// A stand-in for SharePoint's server object model (Microsoft.SharePoint.dll), which cannot be had
// here: the controls that the web parts and their editor panes place.
using System.Web.UI;

namespace Microsoft.SharePoint.WebControls
{
    /// <summary>Renders a script tag for the script named Name under /_layouts/15/.</summary>
    public class ScriptLink : Control
    {
        public string Name { get; set; }
        public bool OnDemand { get; set; }
        public bool Localizable { get; set; }
        public bool LoadAfterUI { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text/javascript");
            writer.AddAttribute(HtmlTextWriterAttribute.Src, "/_layouts/15/" + Name);
            writer.RenderBeginTag(HtmlTextWriterTag.Script);
            writer.RenderEndTag();
        }
    }
}

namespace Microsoft.SharePoint.Mobile.Controls
{
    public class Label : System.Web.UI.WebControls.Label
    {
    }

    public class TextBox : System.Web.UI.WebControls.TextBox
    {
    }
}
