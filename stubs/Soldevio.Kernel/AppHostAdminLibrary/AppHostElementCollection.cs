// Stand-in for an element collection of IIS 7+'s configuration tree (AppHostAdminLibrary): the
// collection items under one XML element. Adding an item whose key (name, path or id) is there
// already fails with ERROR_ALREADY_EXISTS, as IIS does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace AppHostAdminLibrary
{
    public class AppHostElementCollection : IAppHostElementCollection
    {
        static readonly string[] ItemNames = { "add", "site", "application", "virtualDirectory", "binding" };
        static readonly string[] KeyNames = { "name", "path", "id" };

        readonly XElement _owner;

        internal AppHostElementCollection(XElement owner)
        {
            _owner = owner;
        }

        List<XElement> Items
        {
            get { return _owner.Elements().Where(x => ItemNames.Contains(x.Name.LocalName)).ToList(); }
        }

        public uint Count { get { return (uint)Items.Count; } }

        public IAppHostElement this[object cIndex]
        {
            get { return new AppHostElement(Items[Convert.ToInt32(cIndex)]); }
        }

        public IAppHostElement CreateNewElement(string bstrElementName = "")
        {
            return new AppHostElement(new XElement(bstrElementName));
        }

        public void AddElement(IAppHostElement pElement, int cPosition = -1)
        {
            XElement node = ((AppHostElement)pElement).Node;
            List<XElement> items = Items;
            foreach (XElement item in items)
            {
                // Unlike IIS, which takes each collection's unique keys from its schema, this stub
                // treats an item as a duplicate when it has the same element name and any one of
                // name, path or id matches, ignoring case.
                if (item.Name == node.Name && KeyNames.Any(k => node.Attribute(k) != null
                        && string.Equals((string)item.Attribute(k), (string)node.Attribute(k), StringComparison.OrdinalIgnoreCase)))
                    throw new COMException("Cannot add duplicate collection entry", unchecked((int)0x800700B7));
            }
            if (cPosition >= 0 && cPosition < items.Count)
                items[cPosition].AddBeforeSelf(node);
            else if (items.Count > 0)
                items[items.Count - 1].AddAfterSelf(node);
            else
                _owner.AddFirst(node);
        }

        public void DeleteElement(object cIndex)
        {
            Items[Convert.ToInt32(cIndex)].Remove();
        }
    }
}
