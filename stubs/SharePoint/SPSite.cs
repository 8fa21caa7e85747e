// A stand-in for SharePoint's server object model (Microsoft.SharePoint.dll), which cannot be had
// here: sites, webs, users and the request's context, answered from the XML file that the
// appSettings key SharePointData names.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    internal static class SPStore
    {
        static readonly Lazy<XElement> root = new Lazy<XElement>(() =>
        {
            string path = ConfigurationManager.AppSettings["SharePointData"];
            return XElement.Load(path.StartsWith("~") ? HostingEnvironment.MapPath(path) : path);
        });

        public static IEnumerable<XElement> Sites { get { return root.Value.Elements("Site"); } }
    }

    public class SPSite : IDisposable
    {
        internal readonly XElement Data;

        public SPSite(string requestUrl)
        {
            Data = SPStore.Sites.Where(s => requestUrl.StartsWith((string)s.Attribute("Url"), StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(s => ((string)s.Attribute("Url")).Length).FirstOrDefault();
            if (Data == null)
                throw new FileNotFoundException("The Web application at " + requestUrl + " could not be found.");
        }

        public SPSite(Guid id)
        {
            Data = SPStore.Sites.FirstOrDefault(s => (Guid)s.Attribute("ID") == id);
            if (Data == null)
                throw new FileNotFoundException("No site has the id " + id + ".");
        }

        internal SPSite(XElement data)
        {
            Data = data;
        }

        public Guid ID { get { return (Guid)Data.Attribute("ID"); } }

        public SPWeb OpenWeb()
        {
            return new SPWeb(this);
        }

        public SPWeb OpenWeb(Guid id)
        {
            // This stub opens only the site's own ID, unlike SharePoint, which also opens subsites
            // by their IDs.
            if (id != ID)
                throw new FileNotFoundException("No web has the id " + id + ".");
            return OpenWeb();
        }

        /// <summary>
        /// Disposing does nothing in this stub, unlike SharePoint, where it frees the site's
        /// unmanaged resources.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>The site's one web: its address, lists and users.</summary>
    public class SPWeb : IDisposable
    {
        internal SPWeb(SPSite site)
        {
            Site = site;
            Lists = site.Data.Elements("List").ToDictionary(l => (Guid)l.Attribute("ID"), l => new SPList(this, l));
        }

        public SPSite Site { get; private set; }
        public Guid ID { get { return Site.ID; } }
        public string Url { get { return ((string)Site.Data.Attribute("Url")).TrimEnd('/'); } }
        /// <summary>
        /// Setting this has no effect in this stub, unlike SharePoint, where updates made during a
        /// GET request fail unless it is true.
        /// </summary>
        public bool AllowUnsafeUpdates { get; set; }
        public IDictionary<Guid, SPList> Lists { get; private set; }

        public SPList GetList(string strUrl)
        {
            SPList list = Lists.Values.FirstOrDefault(l => string.Equals(Url + "/" + l.RootFolderUrl, strUrl.TrimEnd('/'), StringComparison.OrdinalIgnoreCase));
            if (list == null)
                throw new FileNotFoundException("No list is at " + strUrl + ".");
            return list;
        }

        /// <summary>The site user signed in to this request; null when the request is anonymous.</summary>
        public SPUser CurrentUser
        {
            get
            {
                HttpContext context = HttpContext.Current;
                if (context == null || context.User == null || !context.User.Identity.IsAuthenticated)
                    return null;
                XElement user = Site.Data.Elements("User").FirstOrDefault(u => string.Equals((string)u.Attribute("Login"), context.User.Identity.Name, StringComparison.OrdinalIgnoreCase));
                return user == null ? null : new SPUser((int)user.Attribute("ID"));
            }
        }

        public void Dispose()
        {
        }
    }

    public class SPUser
    {
        internal SPUser(int id)
        {
            ID = id;
        }

        public int ID { get; private set; }
    }

    public class SPContext
    {
        public static SPContext Current { get { return new SPContext(); } }

        /// <summary>The web of the site whose address path is the longest prefix of the request's path.</summary>
        public SPWeb Web
        {
            get
            {
                string path = HttpContext.Current.Request.Path;
                XElement site = SPStore.Sites.Select(s => new { Site = s, Path = new Uri((string)s.Attribute("Url")).AbsolutePath.TrimEnd('/') })
                    .Where(s => path.StartsWith(s.Path + "/", StringComparison.OrdinalIgnoreCase) || string.Equals(path, s.Path, StringComparison.OrdinalIgnoreCase))
                    .OrderByDescending(s => s.Path.Length).Select(s => s.Site).FirstOrDefault();
                if (site == null)
                    throw new FileNotFoundException("No site holds " + path + ".");
                return new SPSite(site).OpenWeb();
            }
        }
    }

    public static class SPSecurity
    {
        public delegate void CodeToRunElevated();

        public static void RunWithElevatedPrivileges(CodeToRunElevated secureCode)
        {
            // This stub runs the delegate with the caller's own rights, unlike SharePoint, which
            // runs it as the application pool account.
            secureCode();
        }
    }
}
