/*
 * End-to-end tests of the news archive, the news list, the news details page with its slideshow
 * and like button, and the icon gallery, all sharing the one example host of the site collection.
 * The page checks fetch markup and assert fragments in order with Site.InOrder. The slideshow
 * checks run in headless Chromium. The like tests post the details page's button as named users.
 * The counts they change are kept by the host for as long as it runs, so each test returns its
 * news item's count to where it started.
 */
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Xunit;

namespace WebParts.Tests
{
    [Collection("site")]
    public class VelleRaTests
    {
        /// <summary>
        /// The news ID is appended to this query string.
        /// </summary>
        const string Details = "NewsDetailsList.aspx?IsDisp=";
        readonly Site site;

        public VelleRaTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void NewsArchiveListsNewsNewestFirstWithPhotoLinkAndPersianDate()
        {
            Site.InOrder(site.Get("NewsArchive.aspx"),
                "<img src='/Photos/Conference/hall.jpg'", "<a href='/NewsDetailsList.aspx?IsDisp=2'>برگزاری همایش سالانه</a>", "1403/02/21",
                "<img src='/Photos/Opening/front.jpg'", "<a href='/NewsDetailsList.aspx?IsDisp=1'>افتتاح ساختمان جدید</a>", "1403/01/01",
                "<a href='/NewsDetailsList.aspx?IsDisp=4'>اطلاعیه تعطیلی</a>", "1402/10/04");
        }

        [Fact]
        public void NewsListShowsEveryNewsNewestFirst()
        {
            // Unlike the archive, this list includes news 3, which has no photo, in its place by
            // date.
            Site.InOrder(site.Get("VWShownewsItems.aspx"),
                "IsDisp=2'>برگزاری همایش سالانه</a>", "1403/02/21",
                "IsDisp=1'>افتتاح ساختمان جدید</a>", "1403/01/01",
                "IsDisp=3'>جلسه هیئت مدیره</a>", "1402/10/25",
                "IsDisp=4'>اطلاعیه تعطیلی</a>", "1402/10/04");
        }

        [Fact]
        public void NewsDetailsShowTheItemItsFolderPhotosAttachmentsAndLatestNews()
        {
            string page = site.Get(Details + "1");
            // Each slide's counter keeps 2 as its first number ("2 / 1", "2 / 2") while the second
            // number changes. The slide images use absolute addresses, whereas the item's own
            // photo at the top is relative.
            Site.InOrder(page,
                "_lblTitle\">افتتاح ساختمان جدید<", "_Ldatepick\">1403/01/01<", "_Lnumber\">1<",
                "ساختمان جدید شرکت امروز افتتاح شد.", "<img src='/Photos/Opening/front.jpg'",
                "2 / 1</div><img src='http://localhost:8080/Photos/Opening/lobby.jpg'", "2 / 2</div><img src='http://localhost:8080/Photos/Opening/front.jpg'",
                "<a href='/Lists/News/Attachments/1/برنامه.pdf' target='_blank'>", "<a href='/Lists/News/Attachments/1/plan.docx' target='_blank'>",
                "IsDisp=2' class='vs-infotagas'>برگزاری همایش سالانه", "IsDisp=1' class='vs-infotagas'>افتتاح ساختمان جدید",
                "IsDisp=3' class='vs-infotagas'>جلسه هیئت مدیره", "IsDisp=4' class='vs-infotagas'>اطلاعیه تعطیلی");
            // hall.jpg belongs to news 2, so news 1's page must show only its own folder's photos.
            Assert.DoesNotContain("hall.jpg", page);
        }

        [Fact]
        public void SlideshowShowsOnePhotoAtATimeWrappingRoundAndOpensItsDialog()
        {
            using (ChromeDriver browser = site.Open(Details + "1"))
            {
                IWebElement[] slides = browser.FindElements(By.ClassName("mySlides")).ToArray();
                // At first only the first slide is shown. The first next click moves to the second
                // slide, a second next click wraps back to the first, and prev from the first
                // slide wraps to the last.
                Assert.Equal(new[] { true, false }, slides.Select(slide => slide.Displayed));
                browser.FindElement(By.ClassName("next")).Click();
                Assert.Equal(new[] { false, true }, slides.Select(slide => slide.Displayed));
                browser.FindElement(By.ClassName("next")).Click();
                Assert.True(slides[0].Displayed);
                browser.FindElement(By.ClassName("prev")).Click();
                Assert.True(slides[1].Displayed);
                slides[1].FindElement(By.TagName("img")).Click();
                // Clicking a slide's image opens its dialog in a second browser window.
                Assert.Equal(2, browser.WindowHandles.Count);
            }
        }

        [Fact]
        public void SlideshowOfNewsWithoutPhotosDoesNothing()
        {
            using (ChromeDriver browser = site.Open(Details + "3"))
            {
                Assert.Empty(browser.FindElements(By.ClassName("mySlides")));
                // ExecuteScript throws when the script raises an error, so this call checks that
                // plusSlides does nothing when there are no slides.
                browser.ExecuteScript("plusSlides(1)");
            }
        }

        [Fact]
        public void LikeButtonTogglesTheUsersLikeAndListsTheMostLiked()
        {
            string page = site.Get(Details + "2", "reza");
            // These are the like button's post-back name and its caption, which is the value
            // posted with the click.
            Dictionary<string, string> click = new Dictionary<string, string> { { "ctl00$Main$NewsDetailsList$btnclickonme", "می پسندم" } };
            string liked = site.Post(Details + "2", page, click, "reza");
            Site.InOrder(liked, "_LibCount\">1<", "اطلاعیه تعطیلی", "افتتاح ساختمان جدید", "برگزاری همایش سالانه");

            // This post reuses the same first page and the same user, so it toggles reza's like
            // off again: the count goes from 1 back to 0, and the most-liked list then shows the
            // dates as well.
            string unliked = site.Post(Details + "2", page, click, "reza");
            Site.InOrder(unliked, "_LibCount\">0<", "اطلاعیه تعطیلی", "1402/10/04", "افتتاح ساختمان جدید", "برگزاری همایش سالانه", "1403/02/21");
        }

        [Fact]
        public void LikeCountsOnlyThisNewsAndRemovesOnlyTheUsersOwnId()
        {
            Dictionary<string, string> click = new Dictionary<string, string> { { "ctl00$Main$NewsDetailsList$btnclickonme", "می پسندم" } };
            // The steps work on news 1, which starts with one like: maryam likes it (2), ali likes
            // it (3), ali clicks again and removes only his own like (2), and maryam removes hers
            // (1). News 1 ends with the single like it started with.
            foreach (string[] step in new[] { new[] { "maryam", "2" }, new[] { "ali", "3" }, new[] { "ali", "2" }, new[] { "maryam", "1" } })
                Assert.Contains("_LibCount\">" + step[1] + "<", site.Post(Details + "1", site.Get(Details + "1", step[0]), click, step[0]));
        }

        [Fact]
        public void IconGalleryShowsTilesByOrderAndTheirCategories()
        {
            // The tiles appear in order, each link with its own target. A tile whose address is
            // "#" still appears, and each tile's category is written in a hidden div after its
            // name.
            Site.InOrder(site.Get("Weldetix_WelvedexSearchIcons.aspx"),
                "<option value=\"\">انتخاب دسته بندی</option>", "<option value=\"سامانه ها\">", "<option value=\"خدمات\">",
                "<a target='_blank' href='http://office.localhost/'>", "<img height='50' src='http://localhost:8080/Icons/office.png'>", "اتوماسیون اداری<div style='display:none'>سامانه ها</div>",
                "پست الکترونیک",
                "<a target='_Self' href='/Lists/Leave/NewForm.aspx'>", "درخواست مرخصی<div style='display:none'>خدمات</div>",
                "<a target='_Self' href='#'>", "به زودی",
                "<a target='_self' href='/Phones.aspx'>", "تلفن های داخلی");
        }

        [Fact]
        public void ArchiveQueryLeavesOutNewsWithoutPhoto()
        {
            Assert.DoesNotContain("جلسه هیئت مدیره", site.Get("NewsArchive.aspx"));
        }

        [Fact]
        public void UnknownNewsIdShowsItsErrorInTheHiddenDiv()
        {
            string page = site.Get(Details + "99");
            // The stub's GetItemById message lands in the testvarand div after a line break and
            // four spaces of indent, and no latest-news links are rendered.
            Assert.Contains("class=\"testvarand\">\r\n    Item does not exist.", page);
            Assert.DoesNotContain("vs-infotagas", page);
        }
    }
}
