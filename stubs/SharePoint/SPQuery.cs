// A stand-in for SharePoint's server object model (Microsoft.SharePoint.dll), which cannot be had
// here: a list query, its CAML Where and OrderBy evaluated over the list's items.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    public class SPQuery
    {
        public string Query { get; set; }
        public uint RowLimit { get; set; }
        /// <summary>
        /// This stub stores ViewAttributes but never reads it, unlike SharePoint, where
        /// Scope="Recursive" widens the query to items in subfolders.
        /// </summary>
        public string ViewAttributes { get; set; }

        internal List<SPListItem> Run(List<SPListItem> items)
        {
            XElement caml = XElement.Parse("<Query>" + Query + "</Query>");
            XElement where = caml.Element("Where");
            IEnumerable<SPListItem> result = where == null ? items : items.Where(item => Matches(where.Elements().First(), item));
            XElement orderBy = caml.Element("OrderBy");
            if (orderBy != null)
            {
                IOrderedEnumerable<SPListItem> ordered = null;
                foreach (XElement fieldRef in orderBy.Elements("FieldRef"))
                {
                    string name = (string)fieldRef.Attribute("Name");
                    bool descending = string.Equals((string)fieldRef.Attribute("Ascending"), "FALSE", StringComparison.OrdinalIgnoreCase);
                    Func<SPListItem, string> key = item => (string)item[name];
                    if (ordered == null)
                        ordered = descending ? result.OrderByDescending(key, ValueComparer.Instance) : result.OrderBy(key, ValueComparer.Instance);
                    else
                        ordered = descending ? ordered.ThenByDescending(key, ValueComparer.Instance) : ordered.ThenBy(key, ValueComparer.Instance);
                }
                result = ordered ?? result;
            }
            if (RowLimit > 0)
                result = result.Take((int)RowLimit);
            return result.ToList();
        }

        static bool Matches(XElement condition, SPListItem item)
        {
            switch (condition.Name.LocalName)
            {
                case "And":
                    return condition.Elements().All(c => Matches(c, item));
                case "Or":
                    return condition.Elements().Any(c => Matches(c, item));
            }
            XElement fieldRef = condition.Element("FieldRef");
            string value = (string)item[(string)fieldRef.Attribute("Name")];
            if (string.IsNullOrEmpty(value))
                value = null;
            else if (string.Equals((string)fieldRef.Attribute("LookupId"), "TRUE", StringComparison.OrdinalIgnoreCase))
                value = value.Split(new[] { ";#" }, StringSplitOptions.None)[0];
            string wanted = (string)condition.Element("Value");
            switch (condition.Name.LocalName)
            {
                case "Eq":
                    // This stub compares values as text, ignoring case, whatever Type the Value
                    // element names, unlike SharePoint, which compares numbers and dates by type.
                    return string.Equals(value, wanted, StringComparison.OrdinalIgnoreCase);
                case "Neq":
                    return !string.Equals(value, wanted, StringComparison.OrdinalIgnoreCase);
                case "Contains":
                    return value != null && value.IndexOf(wanted, StringComparison.OrdinalIgnoreCase) >= 0;
                case "BeginsWith":
                    return value != null && value.StartsWith(wanted, StringComparison.OrdinalIgnoreCase);
                case "IsNull":
                    return value == null;
                case "IsNotNull":
                    return value != null;
            }
            // This stub throws for Lt, Gt, Leq, Geq, In and any other comparison not handled
            // above, unlike SharePoint, which evaluates them.
            throw new ArgumentException("The CAML element " + condition.Name + " is not supported.");
        }

        /// <summary>Orders empty values first, then numbers as numbers, dates as dates and text without regard to case.</summary>
        class ValueComparer : IComparer<string>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(string x, string y)
            {
                if (string.IsNullOrEmpty(x) || string.IsNullOrEmpty(y))
                    return string.IsNullOrEmpty(y).CompareTo(string.IsNullOrEmpty(x));
                double a, b;
                if (double.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out a) && double.TryParse(y, NumberStyles.Float, CultureInfo.InvariantCulture, out b))
                    return a.CompareTo(b);
                DateTime c, d;
                if (DateTime.TryParse(x, CultureInfo.InvariantCulture, DateTimeStyles.None, out c) && DateTime.TryParse(y, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                    return c.CompareTo(d);
                return StringComparer.OrdinalIgnoreCase.Compare(x, y);
            }
        }
    }
}
