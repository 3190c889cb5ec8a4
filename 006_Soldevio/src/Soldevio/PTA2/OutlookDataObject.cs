using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Soldevio.PTA2
{
	/// <summary>
	/// Reads mail attachments dropped from a mail client: names from the FileGroupDescriptorW
	/// block (a count, then FILEDESCRIPTORW records of 592 bytes with the name at byte 72), and
	/// one content stream per name from FileContents.
	/// </summary>
	public class OutlookDataObject
	{
		private const int DescriptorSize = 592;
		private const int NameOffset = 72;
		private const int NameBytes = 520;

		private readonly IDataObject data;

		public OutlookDataObject(IDataObject data)
		{
			this.data = data;
		}

		public object GetData(string format)
		{
			switch (format)
			{
				case "FileGroupDescriptorW":
					{
						var stream = (MemoryStream)data.GetData("FileGroupDescriptorW");
						byte[] block = stream.ToArray();
						int count = BitConverter.ToInt32(block, 0);
						var names = new string[count];
						for (int i = 0; i < count; i++)
						{
							string name = Encoding.Unicode.GetString(block, 4 + i * DescriptorSize + NameOffset, NameBytes);
							int end = name.IndexOf('\0');
							names[i] = end < 0 ? name : name.Substring(0, end);
						}
						return names;
					}
				case "FileContents":
					{
						object contents = data.GetData("FileContents");
						var many = contents as MemoryStream[];
						if (many != null)
							return many;
						return new[] { (MemoryStream)contents };
					}
				default:
					return data.GetData(format);
			}
		}
	}
}
