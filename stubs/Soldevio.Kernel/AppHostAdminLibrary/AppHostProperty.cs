// Stand-in for a property of IIS 7+'s configuration tree (AppHostAdminLibrary): one attribute of
// an XML element. Values read back typed as IIS gives them: "id" as uint, true/false as bool,
// the rest as strings; an attribute never set reads null ("" as StringValue).
using System;
using System.Globalization;
using System.Xml.Linq;

namespace AppHostAdminLibrary
{
    public class AppHostProperty : IAppHostProperty
    {
        readonly XElement _node;

        internal AppHostProperty(XElement node, string name)
        {
            _node = node;
            Name = name;
        }

        public string Name { get; private set; }

        public object Value
        {
            get
            {
                XAttribute attr = _node.Attribute(Name);
                if (attr == null) return null;
                if (Name == "id") return uint.Parse(attr.Value, CultureInfo.InvariantCulture);
                if (attr.Value == "true" || attr.Value == "false") return attr.Value == "true";
                return attr.Value;
            }
            set
            {
                _node.SetAttributeValue(Name, value is bool ? ((bool)value ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }

        public string StringValue
        {
            get { return (string)_node.Attribute(Name) ?? ""; }
        }
    }
}
