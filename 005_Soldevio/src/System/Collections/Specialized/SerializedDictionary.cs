/*
 * Stores dictionary entries as a flat list of Pair elements with Name and Value attributes, for
 * use with XmlSerializer. WriteXml writes one element per entry using ToString. ReadXml parses
 * each element's attributes back through the two TryParse hooks. Subclasses override those hooks
 * for each key and value type, because the base versions always fail. The indexer returns the
 * default value for a missing key instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace System.Collections.Specialized
{
	public class SerializedDictionaryBase<T1, T2> : Dictionary<T1, T2>, IXmlSerializable
	{
		public XmlSchema GetSchema()
		{
			return null;
		}
		protected virtual bool TryParseT1(string s, out T1 value)
		{
			value = default(T1);
			return false;
		}
		protected virtual bool TryParseT2(string s, out T2 value)
		{
			value = default(T2);
			return false;
		}
		public void ReadXml(System.Xml.XmlReader reader)
		{
		 var thisName = this.GetType().Name;
		 
			// Reading stops at the end tag whose local name equals the runtime class name, such as
			// DictionaryIntInt, so the wrapping element must carry that name. Every element inside
			// it is taken as a pair, whatever its name.
			while (reader.Read() && (reader.NodeType != System.Xml.XmlNodeType.EndElement || reader.LocalName != thisName))
			{
				if (reader.NodeType != System.Xml.XmlNodeType.Element)
				{
					continue;
				}

				T1 key;
				// A missing attribute reads as null, which int.TryParse and Guid.TryParse both
				// reject, so the element throws FormatException.
				if (!this.TryParseT1(reader["Name"], out key))
				{
					throw new FormatException();
				}

				T2 value;
				if (!this.TryParseT2(reader["Value"], out value))
				{
					throw new FormatException();
				}

				// Assigning through the indexer means a repeated key overwrites the earlier value,
				// where Add would throw.
				this[key] = value;
			}
		}
		public void WriteXml(System.Xml.XmlWriter writer)
		{
			foreach (var item in this)
			{
				writer.WriteStartElement("Pair");
				writer.WriteAttributeString("Name", item.Key.ToString());
				writer.WriteAttributeString("Value", item.Value.ToString());
				writer.WriteEndElement();
			}
		}

		public new T2 this[T1 key]
		{
			get
			{
				T2 value;
				if (!TryGetValue(key, out value))
				{
					return default(T2);
				}

				return value;
			}
			set
			{
				base[key] = value;
			}
		}
	}

	public class DictionaryIntInt : SerializedDictionaryBase<int, int>
	{
		protected override bool TryParseT1(string s, out int value)
		{
			return int.TryParse(s, out value);
		}
		protected override bool TryParseT2(string s, out int value)
		{
			return int.TryParse(s, out value);
		}
	}
	public class DictionaryIntGuid : SerializedDictionaryBase<int, Guid>
	{
		protected override bool TryParseT1(string s, out int value)
		{
			return int.TryParse(s, out value);
		}
		protected override bool TryParseT2(string s, out Guid value)
		{
			return Guid.TryParse(s, out value);
		}
	}
}
