// Stand-in for an element of IIS 7+'s configuration tree (AppHostAdminLibrary): one XML element
// of the file AppHostWritableAdminManager keeps. Its collection items are the child elements named
// add, site, application, virtualDirectory or binding; other children are child elements;
// attributes are its properties.
using System.Xml.Linq;

namespace AppHostAdminLibrary
{
    public class AppHostElement : IAppHostElement, IAppHostPropertyCollection, IAppHostChildElementCollection
    {
        internal readonly XElement Node;

        internal AppHostElement(XElement node)
        {
            Node = node;
        }

        public string Name { get { return Node.Name.LocalName; } }

        public IAppHostElementCollection Collection { get { return new AppHostElementCollection(Node); } }

        public IAppHostPropertyCollection Properties { get { return this; } }

        public IAppHostChildElementCollection ChildElements { get { return this; } }

        public IAppHostProperty GetPropertyByName(string bstrPropertyName)
        {
            return new AppHostProperty(Node, bstrPropertyName);
        }

        IAppHostProperty IAppHostPropertyCollection.this[object cIndex]
        {
            get { return GetPropertyByName((string)cIndex); }
        }

        /// <summary>A child element is there once asked for, as in IIS's schema.</summary>
        IAppHostElement IAppHostChildElementCollection.this[object cIndex]
        {
            get
            {
                XElement child = Node.Element((string)cIndex);
                if (child == null)
                {
                    child = new XElement((string)cIndex);
                    Node.Add(child);
                }
                return new AppHostElement(child);
            }
        }
    }
}
