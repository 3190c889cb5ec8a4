// Stand-in for the kernel's Soldevio.Properties: a named set of values (a topic's settings) that
// the data store keeps with the topic (strings, numbers, flags, string lists).
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Soldevio
{
    public class Properties
    {
        public List<Item> Items { get; set; }

        public Properties()
        {
            Items = new List<Item>();
        }

        /// <summary>Sets (or replaces) the value of a name.</summary>
        public void SetValue(string name, object value)
        {
            Items.RemoveAll(x => x.Name == name);
            Items.Add(new Item { Name = name, Value = value });
        }

        /// <summary>The value of a name; null when it is not set.</summary>
        public object GetValue(string name)
        {
            var item = Items.Find(x => x.Name == name);
            return item == null ? null : item.Value;
        }

        /// <summary>Writes the values to a stream (XML).</summary>
        public void Save(System.IO.Stream stream)
        {
            new XmlSerializer(typeof(Properties)).Serialize(stream, this);
        }

        /// <summary>Reads the values written by Save.</summary>
        public void Load(System.IO.Stream stream)
        {
            Items = ((Properties)new XmlSerializer(typeof(Properties)).Deserialize(stream)).Items;
        }

        [XmlInclude(typeof(string[]))]
        public class Item
        {
            public string Name { get; set; }

            public object Value { get; set; }
        }
    }
}
