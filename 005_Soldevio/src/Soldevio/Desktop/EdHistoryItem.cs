/*
 * Pairs a directory id with a text and turns the pair into one "id:base64" string and back. The
 * text is stored as UTF-8 in base64, whose alphabet has no colon, so a colon inside the text
 * cannot break the split.
 */
using Soldevio.Data;
using System;
using System.Text;

namespace Soldevio.Desktop
{
	public class EdHistoryItem
	{
		public int DirId;
		public string Text = "";
		public EdHistoryItem(int DirId, string Text)
		{
			this.DirId = DirId;
			this.Text = Text;
		}

		public string ToString()
		{
			var bytes = Encoding.UTF8.GetBytes(Text);
			return string.Format("{0}:{1}", DirId, Convert.ToBase64String(bytes));
		}

		public static EdHistoryItem FromString(string str)
		{
			var parts = str.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length != 2) {
				return null;
			}

			var dirId = int.Parse(parts[0]);

			var bytes = Convert.FromBase64String(parts[1]);
			var text = Encoding.UTF8.GetString(bytes);

			return new EdHistoryItem(dirId, text);
		}

		/// <summary>
		/// Compares the text ordinally, so the match is exact and culture-insensitive. A null
		/// argument gives false.
		/// </summary>
		public bool EqualsTo(EdHistoryItem other)
		{
			if (other == null) {
				return false;
			}
			return DirId == other.DirId && string.Equals(Text, other.Text, StringComparison.Ordinal);
		}
	}
}
