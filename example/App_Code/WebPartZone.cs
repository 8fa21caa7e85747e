// A stand-in for SharePoint's web part zone, which Mono lacks (and Mono's WebPart.Render throws):
// it holds the web parts declared inside it and renders each part's child controls in its place,
// as SharePoint's zone renders a part's contents inside its chrome.
using System.Web.UI;

namespace SharePointHost
{
    public class WebPartZone : Control
    {
        protected override void Render(HtmlTextWriter writer)
        {
            foreach (Control part in Controls)
                foreach (Control child in part.Controls)
                    child.RenderControl(writer);
        }
    }
}
