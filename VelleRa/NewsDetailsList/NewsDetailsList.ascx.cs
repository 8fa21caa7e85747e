/*
 * Builds the web part's whole control tree in code. InitializeControl creates each server control
 * with a fixed ID, then appends the controls to the part between raw HTML, CSS and script
 * fragments, so the order of the Add calls is the order of the rendered page. Many fragments open
 * tags that only the next fragment closes, which is how a control added between two fragments ends
 * up nested inside; for example, lblTitle lands inside the vs-newtitle div. Every control starts
 * empty; Page_Load and btnclickonme_Click, which InitializeControl wires up, later fill their Text
 * and switch their Visible flags.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


namespace VelleRa.NewsDetailsList
{
    public partial class NewsDetailsList
    {
        /// <summary>
        /// These fields are assigned only by InitializeControl, and Page_Load and the click handler
        /// write into them, so they must exist before Load runs. Literal2 and Literal4 receive the
        /// same attachment list, one inside the modal and one inside the attachment section.
        /// Literal1 holds news rows and Literal3 holds exception text.
        /// </summary>
        protected Label lblTitle;
        protected Label Ldatepick;
        protected Label ldaste;
        protected Label Lnumber;
        /// <summary>
        /// Wraps the #myBtn element that the inline script binds to open the attachment modal;
        /// Page_Load hides it when the item has no attachments.
        /// </summary>
        protected HtmlGenericControl PAttachee;
        protected Literal Literal2;
        protected Literal Lbody;
        protected Literal litpic;
        protected Microsoft.SharePoint.WebControls.ScriptLink ScriptLink1;
        protected Literal Literal5;
        /// <summary>
        /// Slideshow container: Slideshow hides it when its folder query returns no items and puts
        /// the slide markup into Literal5, which sits inside it.
        /// </summary>
        protected HtmlGenericControl notshow;
        protected Literal Literal4;
        /// <summary>
        /// Attachment section: it is created hidden, and Page_Load's attachment loop is what
        /// switches it on.
        /// </summary>
        protected HtmlGenericControl shoaddtament;
        protected Button btnclickonme;
        protected Label LibCount;
        protected Literal Literal1;
        protected Literal Literal3;

        /// <summary>
        /// The LiteralControl renders the string verbatim, without encoding, and is appended after
        /// the parent's existing children, so successive calls build the markup in call order.
        /// </summary>
        private static void AddMarkup(Control parent, string markup)
        {
            parent.Controls.Add(new LiteralControl(markup));
        }

        private void InitializeControl()
        {
            // The IDs stay fixed because the same tree is rebuilt on every request; this lets view
            // state and the button's postback event map back to the same controls.
            lblTitle = new Label { ID = "lblTitle", Text = "" };
            Ldatepick = new Label { ID = "Ldatepick", Text = "" };
            ldaste = new Label { ID = "ldaste", Text = "" };
            Lnumber = new Label { ID = "Lnumber", Text = "" };
            LibCount = new Label { ID = "LibCount", Text = "" };

            Literal1 = new Literal { ID = "Literal1" };
            Literal2 = new Literal { ID = "Literal2" };
            Literal3 = new Literal { ID = "Literal3" };
            Literal4 = new Literal { ID = "Literal4" };
            Literal5 = new Literal { ID = "Literal5" };
            Lbody = new Literal { ID = "Lbody" };
            litpic = new Literal { ID = "litpic" };

            // Registers SP.js with the page, which provides the SP.UI.ModalDialog API that
            // OpenDialogSlider calls when a slide image is clicked. It loads eagerly, not on
            // demand, and after the UI.
            ScriptLink1 = new Microsoft.SharePoint.WebControls.ScriptLink();
            ScriptLink1.ID = "ScriptLink1";
            ScriptLink1.Name = "SP.js";
            ScriptLink1.OnDemand = false;
            ScriptLink1.Localizable = false;
            ScriptLink1.LoadAfterUI = true;

            // Click is wired here, during OnInit, so that a postback from this button can raise
            // btnclickonme_Click. The inline style makes the button borderless and transparent
            // with white text, so its look comes from the surrounding btnred block.
            btnclickonme = new Button();
            btnclickonme.ID = "btnclickonme";
            btnclickonme.CssClass = "clickonme";
            btnclickonme.Attributes["style"] = "border:0px;color:#fff;background-color:transparent";
            btnclickonme.Text = "می پسندم";
            btnclickonme.Click += new EventHandler(btnclickonme_Click);

            PAttachee = new HtmlGenericControl("div");
            PAttachee.ID = "PAttachee";
            // The inline script further down looks up #myBtn by ID; hiding PAttachee removes this
            // element from the output.
            AddMarkup(PAttachee, "\r\n                                <div id=\"myBtn\" style=\"cursor:pointer\">پیوست خبر</div>");

            notshow = new HtmlGenericControl("div");
            notshow.Attributes["class"] = "slideshow-container";
            notshow.ID = "notshow";
            // notshow is built as its own subtree: a header table, then Literal5 for the slide
            // divs, then prev/next links that call plusSlides(-1) and plusSlides(1) on the client.
            AddMarkup(notshow, "\r\n    <table width=\"100%\">\r\n" +
                "\t\t\t\t\t<tbody><tr>\r\n" +
                "\t\t\t\t\t\t<td class=\"sharpcolor\"><img src=\"/images/imageslidere.png\" class=\"line2line-vs\" /></td><td class=\"Titrcolor\">تصاویر اخبار</td><td class=\"allitemsli\"> </td>\r\n" +
                "\t\t\t\t\t\t</tr>\r\n" +
                "\t\t\t\t\t\t</tbody></table>\r\n    ");
            notshow.Controls.Add(Literal5);
            AddMarkup(notshow, "\r\n\r\n\r\n\r\n\r\n" +
                "<a class=\"prev\" onclick=\"plusSlides(-1)\">&#10094;</a>\r\n" +
                "<a class=\"next\" onclick=\"plusSlides(1)\">&#10095;</a>\r\n\r\n");

            shoaddtament = new HtmlGenericControl("div");
            shoaddtament.ID = "shoaddtament";
            // Hidden until Page_Load finds at least one attachment.
            shoaddtament.Visible = false;
            // This fragment opens a table and tbody that only the fragment after Literal4 closes,
            // so the rows in Literal4 render inside that table.
            AddMarkup(shoaddtament, "\r\n            <div class=\"divtitrcss\">\r\n" +
                "\t\t\t\t\t<table width=\"100%\">\r\n" +
                "\t\t\t\t\t<tbody><tr>\r\n" +
                "\t\t\t\t\t\t<td class=\"sharpcolor\"><img src=\"/images/Attachline.png\" class=\"line2line-vs\" /></td><td class=\"Titrcolor\">پیوست اخبار</td><td class=\"allitemsli\"> </td>\r\n" +
                "\t\t\t\t\t\t</tr>\r\n" +
                "\t\t\t\t\t\t</tbody></table>\r\n" +
                "\t\t\t\t\t</div>\r\n" +
                "            <table width=\"90%\" class=\"elanNews\">\r\n" +
                "    <tbody>\r\n    ");
            shoaddtament.Controls.Add(Literal4);
            AddMarkup(shoaddtament, "\r\n</tbody></table>");

            // Page-level output begins with two style blocks. They include the .modal rule that
            // keeps the attachment dialog hidden until script sets display to block. The markup
            // then opens the newsFramme div and the title cell.
            AddMarkup(this, "\r\n<style>\r\n" +
                "    .whitebackground {\r\n    background-color: #fff;\r\n    border-radius: 15px;\r\n    min-height: 300px;\r\n    margin: 25px 0px;\r\n}\r\n" +
                "    .titr-Dastebandi,.titr-Nuberi,.titr-Ldatepick\r\n{\r\n\tfont-size:10px;\r\n\tpadding:5px;\r\n\tcolor:#d1d3d4;\r\n}\r\n" +
                ".title-Dastebandi,.title-Nuberi,.title-Ldatepick\r\n{\r\n\tfont-size:10px;\r\n\tpadding:5px;\r\n}\r\n\r\n" +
                ".line-news\r\n{\r\n\theight:1px;\r\n\tbackground:#ddd;\r\n}\r\n" +
                ".btnred {\r\n    background: red;\r\n    width: 140px;\r\n    border-radius: 10px;\r\n    padding: 1px;\r\n    text-align: center;\r\n}\r\n" +
                ".LibCountcss\r\n{\r\n\tcolor:#fff;\r\n}\r\n" +
                ".btfcol\r\n{\r\n\tbackground-color: #fff;\r\n    padding: 3px 10px;\r\n    border-radius: 8px;\r\n    color: red;}\r\n    \r\n" +
                "    .whitebackground\r\n{\r\n\tbackground-color:#fff;\r\n\tborder-radius:15px;\r\n\tmin-height:300px;\r\n\tmargin: 15px 10px;\r\n}\r\n" +
                ".sharpcolor\r\n{\r\n\tcolor:#c4161c;\r\n\tfont-size:14px;\r\n\tfont-weight:bold;\r\n\twidth:20px;\r\n\ttext-align:center;\r\n\t\r\n\t\r\n}\r\n" +
                ".vs-imagemp4\r\n{\r\n\twidth: 90%;\r\n    border-radius: 10px;\r\n    height: 140px;\r\n    margin: 10px 0px;}\r\n\r\n" +
                ".vs-videoplace,.divdotplaceitemsurl\r\n{\r\n\tborder-top: 1px solid #cccccc;\r\n    padding: 10px;\r\n    padding-bottom: 0px;\r\n}\r\n" +
                ".Titrcolor\r\n{\r\n\tfont-weight:bold;\r\n\tfont-size:14px;\r\n}\r\n" +
                ".divtitrcss\r\n{\r\n\tborder-bottom:1px solid #ccc;\r\n\tpadding:10px;\r\n\t\r\n}\r\n" +
                ".allitemsli\r\n{\r\n\ttext-align:left;\r\n\tcolor:#c4161c;\r\n\tfont-size:14px;\r\n\tfont-weight:bold;\r\n\r\n}\r\n" +
                ".elanNews\r\n{\r\n\tmargin:0px auto;\r\n}\r\n" +
                ".vs-newsitemrow ,.arrownewss\r\n{\r\n\tborder-bottom:1px solid #ccc;\r\n}\r\n" +
                ".hafterow {\r\n    border: 2px solid #ddd;\r\n    border-radius: 7px;\r\n    text-align: center;\r\n    padding: 5px;\r\n    text-align: center;\r\n    margin: 5px;\r\n}\r\n" +
                ".arrownewss\r\n{\r\n\twidth:30px;\r\n\theight: 70px;\r\n}\r\n" +
                ".titlenewss ,.vs-tasliatitle{\r\n    padding: 10px 0px;\r\n    color:#000;\r\n    font-weight:bold;\r\n}\r\n" +
                ".datenewss,.vs-tasliatdate{\r\n    padding: 10px 0px;\r\n    padding-top:3px;\r\n    color:#76777a;\r\n    min-height:30px;\r\n}\r\n" +
                "</style>\r\n<style>\r\n\r\n\r\n" +
                "/* The Modal (background) */\r\n" +
                ".modal {\r\n  display: none; /* Hidden by default */\r\n  position: fixed; /* Stay in place */\r\n  z-index: 1; /* Sit on top */\r\n  padding-top: 100px; /* Location of the box */\r\n  left: 0;\r\n  top: 0;\r\n  width: 100%; /* Full width */\r\n  height: 100%; /* Full height */\r\n  overflow: auto; /* Enable scroll if needed */\r\n  background-color: rgb(0,0,0); /* Fallback color */\r\n  background-color: rgba(0,0,0,0.4); /* Black w/ opacity */\r\n}\r\n\r\n" +
                "/* Modal Content */\r\n" +
                ".modal-content {\r\n background-color: #fefefe;\r\n    margin: auto;\r\n    padding: 15px;\r\n    border: 1px solid #888;\r\n    width: 300px;\r\n}\r\n\r\n" +
                "/* The Close Button */\r\n" +
                ".close {\r\n  color: #aaaaaa;\r\n  float: left;\r\n  font-size: 28px;\r\n  font-weight: bold;\r\n}\r\n\r\n" +
                ".close:hover,\r\n.close:focus {\r\n  color: #000;\r\n  text-decoration: none;\r\n  cursor: pointer;\r\n}\r\n" +
                ".itemattachmentnews {\r\n    border-bottom: 2px solid #701918;\r\n}\r\n" +
                "</style>\r\n" +
                "<div class=\"newsFramme\">\r\n" +
                "<table cellspacing=\"0\" cellpadding=\"0\" width=\"100%\">\r\n" +
                "        <tr>\r\n" +
                "            <td>\r\n" +
                "                <div class=\"vs-newtitle\">\r\n                    ");
            // Placed between the opening vs-newtitle div and the "</div>" of the next fragment;
            // moving this call would move the title out of that div.
            Controls.Add(lblTitle);
            AddMarkup(this, "</div>\r\n" +
                "                <div>\r\n" +
                "                    <table >\r\n" +
                "                        <tr>\r\n" +
                "                            <td class=\"img-Ldatepick\"><img src=\"/images/datepick.png\"  width=\"20px\" /></td>\r\n" +
                "                            <td class=\"titr-Ldatepick\">تاریخ خبر:</td>\r\n" +
                "                            <td class=\"title-Ldatepick\">");
            // Ldatepick receives the Persian-calendar date string from shamsiinadate.
            Controls.Add(Ldatepick);
            AddMarkup(this, "</td>\r\n" +
                "                            <td class=\"img-Dastebandi\"><img src=\"/images/Dastebandi.png\"  width=\"20px\" /></td>\r\n" +
                "                            <td class=\"titr-Dastebandi\" style=\"display:none\">دسته بندی خبر:</td>\r\n" +
                "                            <td class=\"title-Dastebandi\" style=\"display:none\">");
            // ldaste sits in a cell with display:none, so any text it gets is in the page source
            // but not shown.
            Controls.Add(ldaste);
            AddMarkup(this, "</td>\r\n" +
                "                            <td  class=\"img-Nuberi\"><img src=\"/images/Nuberi.png\"  width=\"20px\" /></td>\r\n" +
                "                            <td  class=\"titr-Nuberi\">شماره  خبر:</td>\r\n" +
                "                            <td  class=\"title-Nuberi\">");
            // Lnumber shows the list item's ID.
            Controls.Add(Lnumber);
            AddMarkup(this, "</td>\r\n" +
                "                            <td  class=\"img-Nuberi\"><img src=\"/images/NewsAttach.png\"  width=\"20px\" /></td>\r\n" +
                "                            <td  class=\"title-Nuberi\">\r\n                                ");
            // PAttachee goes in the last cell of the info row, just ahead of the modal markup.
            Controls.Add(PAttachee);
            AddMarkup(this, "\r\n\r\n" +
                "<!-- The Modal -->\r\n" +
                "<div id=\"myModal\" class=\"modal\">\r\n\r\n" +
                "  <!-- Modal content -->\r\n" +
                "  <div class=\"modal-content\">\r\n" +
                "      <span class=\"close\">&times;</span>\r\n   \r\n" +
                "        <div class=\"itemattachmentnews\">پیوست اخبار</div>\r\n        ");
            // Literal2 fills the modal body with the attachment links.
            Controls.Add(Literal2);
            // The script runs inline right after the modal markup, so #myModal and #myBtn are
            // already in the document. It binds the first element with class close on the page.
            // Assigning window.onclick replaces any earlier window.onclick handler, and clicking
            // the dimmed backdrop (the modal element itself) hides it again.
            AddMarkup(this, "\r\n    \r\n  </div>\r\n\r\n</div>\r\n\r\n" +
                "<script>\r\n" +
                "// Get the modal\r\n" +
                "var modal = document.getElementById(\"myModal\");\r\n\r\n" +
                "// Get the button that opens the modal\r\n" +
                "var btn = document.getElementById(\"myBtn\");\r\n\r\n" +
                "// Get the <span> element that closes the modal\r\n" +
                "var span = document.getElementsByClassName(\"close\")[0];\r\n\r\n" +
                "// When the user clicks the button, open the modal \r\n" +
                "btn.onclick = function() {\r\n  modal.style.display = \"block\";\r\n}\r\n\r\n" +
                "// When the user clicks on <span> (x), close the modal\r\n" +
                "span.onclick = function() {\r\n  modal.style.display = \"none\";\r\n}\r\n\r\n" +
                "// When the user clicks anywhere outside of the modal, close it\r\n" +
                "window.onclick = function(event) {\r\n  if (event.target == modal) {\r\n    modal.style.display = \"none\";\r\n  }\r\n}\r\n" +
                "</script>\r\n" +
                "                            </td>\r\n" +
                "                        </tr>\r\n" +
                "                    </table>\r\n" +
                "                </div>\r\n" +
                "            </td>\r\n" +
                "        </tr>\r\n" +
                "    <tr>\r\n" +
                "        <td> <div class=\"line-news\"></div></td>\r\n" +
                "    </tr>\r\n" +
                "    <tr>\r\n" +
                "        <td class=\"vs-bodtnews\">\r\n            ");
            // Lbody fills the vs-bodtnews cell with the item's Body field.
            Controls.Add(Lbody);
            AddMarkup(this, "\r\n        </td>\r\n" +
                "    </tr>\r\n" +
                "     <tr>\r\n" +
                "        <td class=\"vs-imagenews\">\r\n            ");
            // litpic holds an img tag for NewsPhoto, or nothing.
            Controls.Add(litpic);
            AddMarkup(this, "\r\n        </td>\r\n" +
                "    </tr>\r\n" +
                "    <tr>\r\n" +
                "        <td class=\"vs-sliderplace\">\r\n" +
                "                   <script type='text/javascript' src=\"/_layouts/15/images/SliderFolderWeldetix/jquery.js\" ></script>\r\n");
            // Emitted after the inline jquery script tag and before the OpenDialogSlider
            // definition that depends on SP.UI.
            Controls.Add(ScriptLink1);
            AddMarkup(this, "\r\n\r\n" +
                "<script type=\"text/javascript\">\r\n" +
                "    function OpenDialogSlider(url, title) {\r\n\r\n" +
                "        //if (!url.startsWith('/')) url = '/' + url;\r\n" +
                "        //urlToRedirect = url;\r\n" +
                "        var options = SP.UI.$create_DialogOptions();\r\n" +
                "        options.url = url;\r\n" +
                "        options.allowClose = true;\r\n" +
                "        options.title = title;\r\n" +
                "        SP.UI.ModalDialog.showModalDialog(options);\r\n" +
                "    }\r\n\r\n" +
                "</script>\r\n\r\n" +
                "<link href=\"/_layouts/15/images/Weldetix_Md2Componet/Sliderjs/SliderCss.css\" rel=\"stylesheet\" />\r\n");
            // notshow comes after the slider stylesheet and before the Jslider.js tag, so the
            // slide elements precede that script in the document.
            Controls.Add(notshow);
            AddMarkup(this, "\r\n<script src=\"/_layouts/15/images/Weldetix_Md2Componet/Sliderjs/Jslider.js\"></script>\r\n\r\n" +
                "        </td>\r\n" +
                "    </tr>\r\n" +
                "    <tr>\r\n" +
                "    <td class=\"vs-Attachment\">\r\n            ");
            // The attachment section sits in the vs-Attachment cell.
            Controls.Add(shoaddtament);
            AddMarkup(this, "\r\n        </td></tr>\r\n" +
                "</table>\r\n    \r\n" +
                "    <!--<div class=\"buttonplace\">\r\n" +
                "        <div class=\"btnred\">\r\n" +
                "        <table><tr><td class=\"tdpasandcc\" ><img src=\"/images/pasand.png\" class=\"pasandcc\" /></td><td class=\"btnclickonmetd\" >");
            // btnclickonme and LibCount sit in the btnred block; the click handler writes the
            // recomputed like count into LibCount.
            Controls.Add(btnclickonme);
            AddMarkup(this, "</td>\r\n" +
                "            <td class=\"LibCountcss\"><div class=\"btfcol\">");
            Controls.Add(LibCount);
            AddMarkup(this, "</div></td></tr></table>\r\n" +
                "        </div>\r\n        \r\n" +
                "    </div>-->\r\n" +
                "    </div>\r\n\r\n\r\n" +
                "<div class=\"whitebackground\">\r\n" +
                "\t\t\t\t\t<div class=\"divtitrcss\">\r\n" +
                "\t\t\t\t\t<table width=\"100%\">\r\n" +
                "\t\t\t\t\t<tbody><tr>\r\n" +
                "\t\t\t\t\t\t<td class=\"sharpcolor\"><img src=\"/images/line2line.png\" class=\"line2line-vs\" /></td><td class=\"Titrcolor\">آخرین اخبار</td><td class=\"allitemsli\"> </td>\r\n" +
                "\t\t\t\t\t\t</tr>\r\n" +
                "\t\t\t\t\t\t</tbody></table>\r\n" +
                "\t\t\t\t\t</div>\r\n" +
                "\t\t\t\t\r\n\t\t\t\r\n" +
                "<table width=\"90%\" class=\"elanNews\">\r\n" +
                "    <tbody>\r\n    ");
            // Literal1 supplies tr rows for this tbody: the latest news on first load, or the
            // most-liked items after the like button is clicked.
            Controls.Add(Literal1);
            AddMarkup(this, "\r\n</tbody></table>\r\n" +
                "\t\t\t\t\r\n\t\t\t\r\n\t\t\r\n" +
                "\t</div>\r\n\r\n" +
                "<div style=\"display:none\" class=\"testvarand\">\r\n    ");
            // Literal3 sits in a display:none div, so an exception message from Page_Load appears
            // only in the page source.
            Controls.Add(Literal3);
            AddMarkup(this, "</div>");

            // Attached last, once the whole tree exists; OnInit calls this method, so Page_Load
            // always runs after these controls are built.
            this.Load += new EventHandler(Page_Load);
        }
    }
}
