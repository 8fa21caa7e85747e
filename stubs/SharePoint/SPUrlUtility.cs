// A stand-in for SharePoint's server object model (Microsoft.SharePoint.dll), which cannot be had
// here: the check of a link's protocol.
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Microsoft.SharePoint.Utilities
{
    public static class SPUrlUtility
    {
        static readonly string[] allowedProtocols = { "http", "https", "ftp", "file", "mailto", "news" };

        /// <summary>True for a relative address and for the protocols a link may use; false for any other, such as javascript:.</summary>
        public static bool IsProtocolAllowed(string fullOrRelativeUrl)
        {
            Match scheme = Regex.Match(fullOrRelativeUrl.Trim(), "^([a-zA-Z][a-zA-Z0-9+.-]*):");
            return !scheme.Success || allowedProtocols.Contains(scheme.Groups[1].Value, StringComparer.OrdinalIgnoreCase);
        }
    }
}
