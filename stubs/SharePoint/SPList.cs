// A stand-in for SharePoint's server object model (Microsoft.SharePoint.dll), which cannot be had
// here: lists, their items and field values, read from the XML file's List and Item elements, an
// item's fields being its attributes. What SPListItem.Update() saves stays for the life of the process.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    public class SPList
    {
        readonly SPWeb web;
        readonly XElement data;

        internal SPList(SPWeb web, XElement data)
        {
            this.web = web;
            this.data = data;
        }

        internal string RootFolderUrl { get { return (string)data.Attribute("Url"); } }

        public SPListItemCollection GetItems(SPQuery query)
        {
            return new SPListItemCollection(query.Run(AllItems()));
        }

        /// <summary>
        /// This stub ignores the field names and returns every item with all of its fields, unlike
        /// SharePoint, which loads only the named fields.
        /// </summary>
        public SPListItemCollection GetItems(params string[] fields)
        {
            return new SPListItemCollection(AllItems());
        }

        public SPListItem GetItemById(int id)
        {
            SPListItem item = AllItems().FirstOrDefault(i => i.ID == id);
            if (item == null)
                throw new ArgumentException("Item does not exist. It may have been deleted by another user.");
            return item;
        }

        List<SPListItem> AllItems()
        {
            lock (data)
                return data.Elements("Item").Select(e => new SPListItem(web, e)).ToList();
        }
    }

    public class SPListItemCollection : IEnumerable
    {
        readonly List<SPListItem> items;

        internal SPListItemCollection(List<SPListItem> items)
        {
            this.items = items;
        }

        public int Count { get { return items.Count; } }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class SPListItem
    {
        readonly SPWeb web;
        readonly XElement data;
        readonly Dictionary<string, string> fields;

        internal SPListItem(SPWeb web, XElement data)
        {
            this.web = web;
            this.data = data;
            fields = data.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value);
            Attachments = new SPAttachmentCollection(data.Elements("Attachment").Select(a => (string)a.Attribute("Name")).ToList());
        }

        /// <summary>A field's value as text; null where the item has no value for it.</summary>
        public object this[string fieldName]
        {
            // This stub always returns a field's value as a string, unlike SharePoint, which
            // returns numbers, dates and other typed values for fields of those types.
            get
            {
                string value;
                return fields.TryGetValue(fieldName, out value) ? value : null;
            }
            set { fields[fieldName] = value == null ? null : value.ToString(); }
        }

        public int ID { get { return int.Parse(fields["ID"]); } }
        public string Title { get { return (string)this["Title"]; } }
        public SPAttachmentCollection Attachments { get; private set; }

        /// <summary>The web-relative address of the item's file, such as Photos/Trip/a.jpg.</summary>
        public string Url
        {
            get
            {
                string fileRef = (string)this["FileRef"];
                return fileRef == null ? null : fileRef.Substring(new Uri(web.Url).AbsolutePath.TrimEnd('/').Length).TrimStart('/');
            }
        }

        public void Update()
        {
            lock (data.Parent)
                foreach (KeyValuePair<string, string> field in fields)
                    data.SetAttributeValue(field.Key, field.Value);
        }
    }

    public class SPAttachmentCollection : ReadOnlyCollection<string>
    {
        internal SPAttachmentCollection(IList<string> fileNames) : base(fileNames)
        {
        }
    }

    /// <summary>A hyperlink field's value, written "url, description".</summary>
    public class SPFieldUrlValue
    {
        public SPFieldUrlValue(string fieldValue)
        {
            int comma = fieldValue.IndexOf(", ", StringComparison.Ordinal);
            Url = comma < 0 ? fieldValue : fieldValue.Substring(0, comma);
            Description = comma < 0 ? Url : fieldValue.Substring(comma + 2);
        }

        public string Url { get; private set; }
        public string Description { get; private set; }
    }

    /// <summary>A lookup field's value, written "id;#text".</summary>
    public class SPFieldLookupValue
    {
        public SPFieldLookupValue(string fieldValue)
        {
            LookupId = int.Parse(fieldValue.Split(new[] { ";#" }, StringSplitOptions.None)[0]);
        }

        public int LookupId { get; private set; }
    }
}
