/*
 * A test fixture that starts the example site as a child process on a free loopback port, waits
 * until the site answers, and stops it when disposed. All requests go through one HttpClient that
 * keeps no cookies, so a signed-in user exists only as the cookie that Send adds to each call.
 * Post rebuilds a Web Forms post-back from a page fetched earlier: it takes that page's hidden
 * "__" fields and then the caller's fields. ShowItems adds a part's button and text-box naming on
 * top of Post. Open and Shows serve the browser tests, and InOrder is the ordered-substring
 * assertion that all the tests share.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Xunit;

namespace WebParts.Tests
{
    /// <summary>The example site, started with the README's start command on a free port and stopped afterwards.</summary>
    public class Site : IDisposable
    {
        /// <summary>
        /// This is the bash process that runs example/start. Dispose stops it by its process ID.
        /// </summary>
        readonly Process host;
        /// <summary>
        /// With UseCookies off, no cookie carries over from one request to the next, and Send can
        /// set the Cookie header by hand.
        /// </summary>
        readonly HttpClient client = new HttpClient(new HttpClientHandler { UseCookies = false });
        readonly string url;

        public Site()
        {
            // Binding to port 0 makes the operating system choose a free port. The listener is
            // stopped before the site starts, so that the site can bind the same port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            url = "http://127.0.0.1:" + port + "/";

            string root = AppDomain.CurrentDomain.BaseDirectory;
            // The loop climbs from the test binaries' folder toward the root until it finds a
            // folder holding example/start, and then runs the script from there.
            while (!File.Exists(Path.Combine(root, "example", "start")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            ProcessStartInfo start = new ProcessStartInfo("bash", "example/start") { WorkingDirectory = root, UseShellExecute = false };
            // The start script receives the chosen port through the PORT environment variable.
            start.EnvironmentVariables["PORT"] = port.ToString();
            host = Process.Start(start);

            // The loop requests NewsArchive.aspx once a second. The exception filter swallows
            // failures only while the three-minute deadline has not passed and the host is still
            // running. After that, the failure propagates and the fixture cannot be constructed.
            for (DateTime deadline = DateTime.Now.AddMinutes(3); ; Thread.Sleep(1000))
            {
                try
                {
                    Get("NewsArchive.aspx");
                    return;
                }
                catch (Exception) when (DateTime.Now < deadline && !host.HasExited)
                {
                }
            }
        }

        public string Get(string path, string user = null)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, url + path), user);
        }

        /// <summary>Posts the page's form back as a browser would: its hidden fields, then the given ones.</summary>
        public string Post(string path, string page, IDictionary<string, string> fields, string user = null)
        {
            // The regex picks hidden inputs whose names begin with "__", such as __VIEWSTATE, and
            // expects the attributes in the order type, name, id, value. Values are HTML-decoded
            // because they appear encoded inside the attribute. Two inputs with the same name
            // would make ToDictionary throw.
            Dictionary<string, string> form = Regex.Matches(page, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
                .Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            // The caller's fields replace hidden fields that have the same name, for example
            // __EVENTTARGET.
            foreach (KeyValuePair<string, string> field in fields)
                form[field.Key] = field.Value;
            return Send(new HttpRequestMessage(HttpMethod.Post, url + path) { Content = new FormUrlEncodedContent(form) }, user);
        }

        /// <summary>What the part's ShowItems script does: fills the text boxes, then clicks Button1.</summary>
        public string ShowItems(string part, params string[] values)
        {
            // ShowItems("EdgeChart", "واحد نرم افزار", "4") posts ctl00$Main$EdgeChart$TextBox1
            // and TextBox2 with those values and Button1 with "Button" to EdgeChart.aspx. The form
            // is built from a fresh GET of that page.
            Dictionary<string, string> fields = new Dictionary<string, string> { { "ctl00$Main$" + part + "$Button1", "Button" } };
            for (int i = 0; i < values.Length; i++)
                fields["ctl00$Main$" + part + "$TextBox" + (i + 1)] = values[i];
            return Post(part + ".aspx", Get(part + ".aspx"), fields);
        }

        /// <summary>Opens the page in headless Chromium (Debian's chromium and chromium-driver).</summary>
        public ChromeDriver Open(string path)
        {
            ChromeOptions options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
            options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-background-networking", "--disable-component-update", "--disable-sync");
            ChromeDriver browser = new ChromeDriver(ChromeDriverService.CreateDefaultService("/usr/bin"), options);
            browser.Navigate().GoToUrl(url + path);
            return browser;
        }

        /// <summary>Waits up to ten seconds for the browser's page to hold the text.</summary>
        public static void Shows(IWebDriver browser, string text)
        {
            // PageSource is read again every 200 ms. Assert.True fails with the missing text once
            // ten seconds have passed.
            for (DateTime deadline = DateTime.Now.AddSeconds(10); !browser.PageSource.Contains(text); Thread.Sleep(200))
                Assert.True(DateTime.Now < deadline, "not shown: " + text);
        }

        string Send(HttpRequestMessage request, string user)
        {
            // The user travels only as a cookie named user. With null, no cookie is sent.
            if (user != null)
                request.Headers.Add("Cookie", "user=" + user);
            HttpResponseMessage response = client.SendAsync(request).Result;
            string body = response.Content.ReadAsStringAsync().Result;
            // A non-success status becomes an exception that carries the status and the body. This
            // is what makes the startup loop retry.
            if (!response.IsSuccessStatusCode)
                throw new HttpRequestException((int)response.StatusCode + ": " + body);
            return body;
        }

        public void Dispose()
        {
            // kill sends the default terminate signal to the bash process. The fixture then waits
            // up to ten seconds for it to exit.
            Process.Start("kill", host.Id.ToString()).WaitForExit();
            host.WaitForExit(10000);
        }

        /// <summary>Asserts that the texts stand in the page in this order.</summary>
        public static void InOrder(string page, params string[] texts)
        {
            int at = 0;
            foreach (string text in texts)
            {
                // Each search starts where the previous match ended. For example, in "abcd" the
                // text "ab" is found at 0, so at becomes 2, and "cd" is then found at 2. A text
                // that occurs only earlier in the page fails the assertion.
                int found = page.IndexOf(text, at, StringComparison.Ordinal);
                Assert.True(found >= 0, "not found after " + at + ": " + text);
                // The next search starts after the whole of this match, so two texts cannot
                // overlap.
                at = found + text.Length;
            }
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }
}
