/*
 * End-to-end tests of the DocCodeChart, EdgeChart and OrgCatagory pages, run against the single
 * example host that the Site fixture starts for the whole site collection. Most tests fetch or
 * post a page through Site and check, with Site.InOrder, that fragments of the chart's script data
 * or of a listing appear in a given order. The browser tests drive headless Chromium through
 * Site.Open and wait for results with Site.Shows. A node click is imitated on the server side with
 * Site.ShowItems, which fills the part's text boxes and posts its Button1.
 */
using System.Collections.Generic;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Xunit;

namespace WebParts.Tests
{
    /// <summary>
    /// xunit builds one Site for every class in the site collection and runs those classes one
    /// after another, so these tests share a single running host.
    /// </summary>
    [Collection("site")]
    public class RenveNexTests
    {
        /// <summary>
        /// This unit's name is sent as TextBox1 together with its item ID "4", the pair a chart
        /// node passes when it is clicked.
        /// </summary>
        const string Unit = "واحد نرم افزار";
        /// <summary>
        /// This is the unit drop-down's post-back name. The tests use it twice: as __EVENTTARGET,
        /// so that the page handles a selection change, and as the field that carries the chosen
        /// unit.
        /// </summary>
        const string UnitList = "ctl00$Main$OrgCatagory$Ddrunit";
        readonly Site site;

        public RenveNexTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void DocCodeChartDrawsTheUnitsWithTheirLinks()
        {
            // The chart data is a JavaScript object literal named datascource. Each fragment must
            // follow the one before it, which checks the nesting: the top unit first, then its
            // children, then a grandchild inside معاونت فنی.
            Site.InOrder(site.Get("DocCodeChart.aspx"),
                "var datascource = {'name': 'مدیریت عامل','ItemID': '1','title': 'مدیریت'", "'ItemUrl1':'/Reports/Kpi.aspx'", "'ItemUrlName1':'شاخص های کلان'",
                "'children': [{'name': 'معاونت مالی'", "'ItemUrl2':'/Reports/Finance.aspx','ItemUrlName1':'شاخص','ItemUrlName2':'سوابق مالی'",
                "{'name': 'معاونت فنی','title': 'فنی','ItemID': '2','className' : 'tech'", "'children': [{'name': 'واحد نرم افزار','title': 'نرم افزار','ItemID': '4'",
                "$('#chart-container').orgchart({      'data' : datascource");
        }

        [Fact]
        public void DocCodeChartNodeListsTheUnitsDocumentsAndItsSuperiors()
        {
            // This posts EdgeChart-style names for the DocCodeChart part: TextBox1 holds the unit
            // name, TextBox2 holds "4", and Button1 holds "Button". The form is built from a fresh
            // GET of the page.
            string page = site.ShowItems("DocCodeChart", Unit, "4");
            Site.InOrder(page,
                "<td>واحد نرم افزار</td><td> < </td><td>معاونت فنی</td><td> < </td><td>مدیریت عامل</td>",
                "<td class='bodyegde'>دستورالعمل توسعه نرم افزار</td>", "1403/01/13", "DOC-101", "href='/Documents/dev-guide.pdf'",
                "<td class='bodyegde'>روش اجرایی تست</td>", "1403/03/26", "DOC-102</td><td class='bodyegde'></td>");
            // DOC-201 must be missing, so the listing holds only the chosen node's documents and
            // not every document in the list.
            Assert.DoesNotContain("DOC-201", page);
        }

        [Fact]
        public void DocCodeChartNodeClickInTheBrowserListsItsDocuments()
        {
            // The using block closes the browser even when an assertion fails.
            using (ChromeDriver browser = site.Open("DocCodeChart.aspx"))
            {
                IWebElement top = Node(browser, "مدیریت عامل");
                Assert.EndsWith("/Reports/Kpi.aspx", top.FindElement(By.CssSelector("a.btnclassright")).GetAttribute("href"));
                Assert.EndsWith("/Icons/office.png", top.FindElement(By.CssSelector("img.imgicond")).GetAttribute("src"));
                // Before any node is clicked, the hidden showt field holds no value.
                Assert.Empty(browser.FindElement(By.ClassName("showt")).GetAttribute("value"));
                // A click on the title div starts a round trip to the server, so Shows polls for
                // up to ten seconds before the listing can be checked.
                Node(browser, "معاونت فنی").FindElement(By.ClassName("title")).Click();
                Site.Shows(browser, "DOC-101");
                Assert.Contains("<td>معاونت فنی</td><td> &lt; </td><td>مدیریت عامل</td>", browser.PageSource);
            }
        }

        static IWebElement Node(IWebDriver browser, string title)
        {
            // The XPath matches a div whose class contains "node" and which has a child div of
            // class exactly "title" whose whitespace-normalized text equals the title. The title
            // must not contain a single quote, because it is placed inside a single-quoted XPath
            // literal.
            return browser.FindElement(By.XPath("//div[contains(@class,'node')][div[@class='title'][normalize-space()='" + title + "']]"));
        }

        [Fact]
        public void EdgeChartDrawsTheUnits()
        {
            Site.InOrder(site.Get("EdgeChart.aspx"),
                "var datascource = {'name': 'مدیریت عامل','ItemID': '1','title': 'مدیریت'", "'children': [{'name': 'معاونت مالی'",
                "{'name': 'معاونت فنی','title': 'فنی','ItemID': '2','className' : 'tech'", "'children': [{'name': 'واحد نرم افزار'",
                "'varand':'واحد نرم افزار'},]},] };var oc = $('#chart-container').orgchart(");
        }

        [Fact]
        public void EdgeChartNodeListsTheUnitsRecordsAndItsSuperiors()
        {
            string page = site.ShowItems("EdgeChart", Unit, "4");
            Site.InOrder(page,
                "<td>واحد نرم افزار</td><td> < </td><td>معاونت فنی</td><td> < </td><td>مدیریت عامل</td>",
                "<td class='bodyegde'>استقرار سامانه جدید</td>", "1402/11/21", "استقرار نسخه اول", "href='http://portal.localhost/records/1'",
                "<td class='bodyegde'>ارتقای سرورها</td>", "1403/04/11");
            // This record must be missing, so only the chosen unit's records are listed.
            Assert.DoesNotContain("بستن حساب سال", page);
        }

        [Fact]
        public void EdgeChartRecordWithAJavascriptUrlGetsNoLink()
        {
            string page = site.ShowItems("EdgeChart", Unit, "4");
            Assert.Contains("ارتقای سخت افزار</td><td class='bodyegde'></td>", page);
            Assert.DoesNotContain("javascript:", page);
        }

        [Fact]
        public void OrgChartDrawsActivePeopleColouredByUnit()
        {
            string page = site.Get("OrgCatagory.aspx");
            Site.InOrder(page,
                "var datascource = {'name': 'مدیرعامل','title': 'رضا احمدی','Imagepic':'/Icons/person1.png','varand':'1','bgColor':'#c00000'",
                "'children': [{'name': 'معاون فنی','title': 'مریم کریمی'", "'varand':'2','bgColor':'#5b9bd5'",
                "'children': [{'name': 'کارشناس نرم افزار','title': '',", "'varand':'4'",
                "{'name': 'مشاور','title': 'Sean O\\u0027Brien'",
                "{'name': 'معاون مالی','title': 'نازنین موسوی'", "'bgColor':'#70ad47'",
                "<option value=\"--انتخاب نمایید--\">", "<option value=\"مدیریت\">", "<option value=\"معاونت فنی\">", "<option value=\"معاونت مالی\">");
        }

        [Fact]
        public void OrgChartNodeInTheBrowserCarriesItsUnitColourAndOpensTheCard()
        {
            using (ChromeDriver browser = site.Open("OrgCatagory.aspx"))
            {
                IWebElement node = Node(browser, "معاون مالی");
                // Chromium reports the computed colour in rgba form. #70ad47 is 0x70=112,
                // 0xad=173, 0x47=71, which gives rgba(112, 173, 71, 1).
                Assert.Equal("rgba(112, 173, 71, 1)", node.GetCssValue("background-color"));
                // The email address is missing until the node is clicked, so the card's details
                // arrive only on that click.
                Assert.DoesNotContain("mousavi@example.com", browser.PageSource);
                node.Click();
                Site.Shows(browser, "<td class=\"Hemail\">mousavi@example.com</td>");
            }
        }

        [Fact]
        public void PersonCardShowsDetailsWithViewEditExitAndTransferLinks()
        {
            string page = site.ShowItems("OrgCatagory", "2");
            Site.InOrder(page,
                "<td class='HuTitle' style='width:35%'>مریم کریمی</td>", "<td class='Hunit'  style='width:35%'>معاونت فنی</td>",
                "<td class='Hemail'>karimi@example.com</td>", "<td class='HPost'>معاون فنی</td>", "<td class='Hphone'>200</td>", "<td class='HCode'>B1</td>",
                "href='/Lists/People/DispForm.aspx?ID=2' >مشاهده", "href='/Lists/People/EditForm.aspx?ID=2' >ویرایش",
                "href='/Lists/Exit/NewForm.aspx?Code=E-2' >خروج", "href='/Lists/Transfer/NewForm.aspx?Code=T-2' >انتقال");
            Assert.DoesNotContain(">جذب<", page);
            Assert.Contains("<td class='HuTitle' style='width:35%'>Sean O&#39;Brien</td>", site.ShowItems("OrgCatagory", "6"));
        }

        [Fact]
        public void UnitFilterListsTheUnitsPeople()
        {
            string page = site.Get("OrgCatagory.aspx");
            Site.InOrder(site.Post("OrgCatagory.aspx", page, new Dictionary<string, string> { { "__EVENTTARGET", UnitList }, { UnitList, "معاونت فنی" } }),
                "<table id=\"example\"",
                "onclick=\"ShowItems('2','0')\">مریم کریمی</div>", "معاونت فنی", "معاون فنی", "karimi@example.com", "200", "09120000002",
                "onclick=\"ShowItems('3','0')\">حسن رضایی</div>", "onclick=\"ShowItems('4','0')\"></div>", "</table>");
            // This second post starts again from the unfiltered page's hidden fields, so it does
            // not depend on the first filter's view state.
            Assert.Contains("Sean O&#39;Brien</div>", site.Post("OrgCatagory.aspx", page, new Dictionary<string, string> { { "__EVENTTARGET", UnitList }, { UnitList, "دبیرخانه" } }));
        }

        [Fact]
        public void InactivePeopleStayOutOfTheChart()
        {
            Assert.DoesNotContain("حسن رضایی", site.Get("OrgCatagory.aspx"));
        }

        [Fact]
        public void PersonWithoutTitleGetsTheJoinLink()
        {
            string page = site.ShowItems("OrgCatagory", "4");
            Assert.Contains("href='/Lists/Join/NewForm.aspx?Code=J-4' >جذب</a>", page);
            Assert.DoesNotContain(">خروج<", page);
        }

        [Fact]
        public void NonNumericPersonIdLeavesTheCardHiddenWithItsError()
        {
            string page = site.ShowItems("OrgCatagory", "x");
            // The text is .NET's FormatException message from parsing "x" as a number. It is
            // written into a hidden div, and no card markup is rendered.
            Assert.Contains("<div style='display:none'>Input string was not in a correct format.</div>", page);
            Assert.DoesNotContain("class='HuTitle'", page);
        }

        [Fact]
        public void UnitListPlaceholderHidesThePeopleTable()
        {
            Dictionary<string, string> choose = new Dictionary<string, string> { { "__EVENTTARGET", UnitList }, { UnitList, "معاونت فنی" } };
            // The next post is built from the filtered page, so its view state carries the first
            // selection. Choosing the placeholder then has to hide the table again.
            string filtered = site.Post("OrgCatagory.aspx", site.Get("OrgCatagory.aspx"), choose);
            choose[UnitList] = "--انتخاب نمایید--";
            string page = site.Post("OrgCatagory.aspx", filtered, choose);
            Assert.DoesNotContain("<table id=\"example\"", page);
            Assert.DoesNotContain("مریم کریمی</div>", page);
        }
    }
}
