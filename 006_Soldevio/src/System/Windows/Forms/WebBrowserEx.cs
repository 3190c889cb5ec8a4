using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Windows.Forms
{
	using Point = System.Drawing.Point;
	using Size = System.Drawing.Size;

	/// <summary>
	/// The popup's HTML view. Mono's WebBrowser has no document, so this control lays out and
	/// paints the HTML it is given itself: text with the bold, italic, colour and size that tags,
	/// classes of the page's style sheet and style attributes give it, line breaks for br and
	/// block elements, and clickable elements whose window.external calls go to
	/// ObjectForScripting. Text can be selected with the mouse; the document's selection and
	/// body text are read as through mshtml.
	/// </summary>
	public class WebBrowserEx : Control
	{
		private const int Margin_ = 2;

		public object ObjectForScripting { get; set; }
		public bool AllowWebBrowserDrop { get; set; }
		public bool IsWebBrowserContextMenuEnabled { get; set; }
		public bool ScriptErrorsSuppressed { get; set; }
		public bool ScrollBarsEnabled { get; set; }
		public bool WebBrowserShortcutsEnabled { get; set; }

		public HtmlDocumentEx Document { get; private set; }

		private List<Token> tokens = new List<Token>();
		private List<Box> boxes = new List<Box>();
		private int contentHeight = 0;
		private int scrollY = 0;
		private int selStart = -1, selEnd = -1;
		private bool selecting = false;
		private Point downPoint;

		public WebBrowserEx()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			BackColor = Color.White;
		}

		/// <summary>
		/// Only about:blank is served: it starts an empty document for Document.Write.
		/// </summary>
		public void Navigate(string url)
		{
			if (!string.Equals(url, "about:blank", StringComparison.OrdinalIgnoreCase))
				throw new NotSupportedException("Only about:blank can be opened in this view");

			Document = new HtmlDocumentEx(this);
			LoadHtml("");
		}

		/// <summary>
		/// The view has no zoom, so there is nothing to turn off.
		/// </summary>
		public void DisableZoom()
		{
		}

		/// <summary>
		/// The client size the content needs: laid out at most MaxSize.Width wide, at least
		/// MinSize, and at most LimitSize.Height high (the rest scrolls with the wheel).
		/// </summary>
		public Size CalculateSize(Size MinSize, Size MaxSize, Size LimitSize)
		{
			int width, height;
			LayoutContent(MaxSize.Width, out width, out height);
			width = Math.Max(MinSize.Width, Math.Min(width, MaxSize.Width));
			height = Math.Max(MinSize.Height, Math.Min(height, LimitSize.Height));
			return new Size(width, height);
		}

		internal void LoadHtml(string html)
		{
			tokens = HtmlParser.Parse(html);
			selStart = selEnd = -1;
			scrollY = 0;
			int w, h;
			LayoutContent(ClientSize.Width, out w, out h);
			Invalidate();
		}

		/// <summary>
		/// The text of the document: words with single spaces, lines with CR LF.
		/// </summary>
		internal string PlainText
		{
			get { return TextOf(tokens); }
		}

		internal string SelectedText
		{
			get
			{
				if (selStart < 0 || selEnd < 0)
					return "";
				int a = Math.Min(selStart, selEnd), b = Math.Max(selStart, selEnd);
				return TextOf(tokens.Skip(a).Take(b - a + 1)).Trim();
			}
		}

		private static string TextOf(IEnumerable<Token> list)
		{
			var sb = new StringBuilder();
			foreach (var t in list)
			{
				if (t.Kind == TokenKind.Word) sb.Append(t.Text);
				else if (t.Kind == TokenKind.Space) sb.Append(' ');
				else if (t.Kind == TokenKind.Break) sb.Append("\r\n");
			}
			var lines = sb.ToString().Split(new[] { "\r\n" }, StringSplitOptions.None).Select(x => x.Trim());
			return string.Join("\r\n", lines);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			int w, h;
			LayoutContent(ClientSize.Width, out w, out h);
		}

		private void LayoutContent(int width, out int contentWidth, out int height)
		{
			var boxes = new List<Box>();
			int x = Margin_, y = Margin_, lineHeight = 0, lineStart = 0;
			contentWidth = 0;
			int maxX = Math.Max(width - Margin_, 20);

			using (var g = CreateGraphics())
			{
				for (int i = 0; i < tokens.Count; i++)
				{
					var t = tokens[i];
					if (t.Kind == TokenKind.Break)
					{
						y += Math.Max(lineHeight, FontFor(t.Style).Height);
						x = Margin_;
						lineHeight = 0;
						lineStart = boxes.Count;
						continue;
					}

					Font font = FontFor(t.Style);
					Size size;
					if (t.Kind == TokenKind.Icon)
						size = new Size(16, 16);
					else
						size = TextRenderer.MeasureText(g, t.Kind == TokenKind.Space ? " " : t.Text, font, new Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix);

					if (t.Kind == TokenKind.Space)
					{
						// Spaces at a line's start are dropped.
						if (x == Margin_) continue;
					}
					else if (x + size.Width > maxX && x > Margin_)
					{
						y += lineHeight;
						x = Margin_;
						lineHeight = 0;
						lineStart = boxes.Count;
					}

					boxes.Add(new Box { Token = i, Bounds = new Rectangle(x, y, size.Width, size.Height) });
					x += size.Width;
					lineHeight = Math.Max(lineHeight, size.Height);
					contentWidth = Math.Max(contentWidth, x + Margin_);
				}
			}

			height = y + lineHeight + Margin_;
			contentHeight = height;
			this.boxes = boxes;
		}

		private static Dictionary<string, Font> fonts = new Dictionary<string, Font>();

		private static Font FontFor(Style s)
		{
			string key = string.Format("{0}|{1}|{2}|{3}", s.Bold, s.Italic, s.SizePx, s.Underline);
			Font f;
			if (!fonts.TryGetValue(key, out f))
			{
				FontStyle fs = (s.Bold ? FontStyle.Bold : 0) | (s.Italic ? FontStyle.Italic : 0) | (s.Underline ? FontStyle.Underline : 0);
				f = new Font("Tahoma", s.SizePx, fs, GraphicsUnit.Pixel);
				fonts[key] = f;
			}
			return f;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			int a = Math.Min(selStart, selEnd), b = Math.Max(selStart, selEnd);

			var tokens = this.tokens;
			foreach (var box in this.boxes)
			{
				if (box.Token >= tokens.Count) continue;
				var t = tokens[box.Token];
				var r = new Rectangle(box.Bounds.X, box.Bounds.Y - scrollY, box.Bounds.Width, box.Bounds.Height);
				if (r.Bottom < 0 || r.Top > Height) continue;

				bool selected = a >= 0 && box.Token >= a && box.Token <= b;
				if (selected)
					e.Graphics.FillRectangle(SystemBrushes.Highlight, r);

				if (t.Kind == TokenKind.Icon)
				{
					DrawSpeaker(e.Graphics, r, t.Style.Color);
				}
				else if (t.Kind == TokenKind.Word)
				{
					Color c = selected ? SystemColors.HighlightText : t.Style.Color;
					TextRenderer.DrawText(e.Graphics, t.Text, FontFor(t.Style), r.Location, c, TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix);
				}
			}
		}

		private static void DrawSpeaker(Graphics g, Rectangle r, Color color)
		{
			using (var brush = new SolidBrush(Color.FromArgb(0, 133, 146)))
			{
				g.FillRectangle(brush, r.X + 2, r.Y + 5, 4, 6);
				g.FillPolygon(brush, new[] { new Point(r.X + 6, r.Y + 5), new Point(r.X + 11, r.Y + 1), new Point(r.X + 11, r.Y + 15), new Point(r.X + 6, r.Y + 11) });
				using (var pen = new Pen(brush, 1))
					g.DrawArc(pen, r.X + 9, r.Y + 4, 6, 8, -60, 120);
			}
		}

		private int BoxAt(Point p)
		{
			var q = new Point(p.X, p.Y + scrollY);
			for (int i = 0; i < boxes.Count; i++)
				if (boxes[i].Bounds.Contains(q)) return boxes[i].Token;
			return -1;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left) return;
			downPoint = e.Location;
			selecting = true;
			selStart = selEnd = -1;
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int token = BoxAt(e.Location);
			Cursor = token >= 0 && tokens[token].Style.Action != null ? Cursors.Hand : Cursors.Default;

			if (!selecting || token < 0) return;
			if (selStart < 0) selStart = BoxAt(downPoint) >= 0 ? BoxAt(downPoint) : token;
			selEnd = token;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Left) return;
			selecting = false;

			int token = BoxAt(e.Location);
			if (token >= 0 && token == BoxAt(downPoint) && (selStart == selEnd))
			{
				selStart = selEnd = -1;
				if (tokens[token].Style.Action != null)
					RunAction(tokens[token].Style.Action);
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			int max = Math.Max(0, contentHeight - ClientSize.Height);
			scrollY = Math.Max(0, Math.Min(max, scrollY - e.Delta / 4));
			Invalidate();
		}

		private static readonly Regex ExternalCall = new Regex(@"window\.external\.(\w+)\s*\(([^)]*)\)");
		private static readonly Regex CallArg = new Regex(@"'((?:[^'\\]|\\.)*)'|""([^""]*)""");

		/// <summary>
		/// window.external.Name('a', 'b') calls Name("a", "b") on ObjectForScripting; an http(s)
		/// address is opened outside.
		/// </summary>
		internal void RunAction(string action)
		{
			var m = ExternalCall.Match(action);
			try
			{
				if (m.Success)
				{
					if (ObjectForScripting == null) return;
					object[] args = CallArg.Matches(m.Groups[2].Value).Cast<Match>()
						.Select(x => (object)(x.Groups[1].Success ? Regex.Unescape(x.Groups[1].Value) : x.Groups[2].Value)).ToArray();
					var method = ObjectForScripting.GetType().GetMethod(m.Groups[1].Value);
					if (method != null && method.GetParameters().Length == args.Length)
						method.Invoke(ObjectForScripting, args);
				}
				else if (action.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || action.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
				{
					Process.Start(action);
				}
			}
			catch (Exception ex)
			{
				if (!ScriptErrorsSuppressed) throw;
				Soldevio.Logger.AddError(ex);
			}
		}

		private struct Box
		{
			public int Token;
			public Rectangle Bounds;
		}

		internal enum TokenKind { Word, Space, Break, Icon }

		internal class Style
		{
			public bool Bold, Italic, Underline, Hidden, Inline;
			public float SizePx = 13;
			public Color Color = Color.Black;
			public string Action;

			public Style Clone() { return (Style)MemberwiseClone(); }
		}

		internal class Token
		{
			public TokenKind Kind;
			public string Text;
			public Style Style;
		}

		/// <summary>
		/// Turns HTML into words, spaces, line breaks and icons (empty clickable elements).
		/// </summary>
		internal static class HtmlParser
		{
			static readonly HashSet<string> Blocks = new HashSet<string> { "div", "p", "li", "ul", "ol", "tr", "table", "h1", "h2", "h3", "h4", "h5", "h6", "blockquote", "hr" };
			static readonly HashSet<string> Voids = new HashSet<string> { "br", "meta", "img", "hr", "input", "link", "col", "area", "base", "wbr" };
			static readonly Regex Attr = new Regex(@"([\w-]+)\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+))");
			static readonly Regex CssRule = new Regex(@"([^{}]+)\{([^}]*)\}");

			private class Frame
			{
				public string Name;
				public Style Style;
				public int TokenCount;
			}

			public static List<Token> Parse(string html)
			{
				var result = new List<Token>();
				var css = new Dictionary<string, string>();
				var stack = new List<Frame> { new Frame { Name = "", Style = new Style() } };
				int i = 0;

				Action addBreak = () =>
				{
					if (result.Count > 0 && result.Last().Kind != TokenKind.Break)
						result.Add(new Token { Kind = TokenKind.Break, Style = stack.Last().Style });
				};

				while (i < html.Length)
				{
					if (html[i] != '<')
					{
						int next = html.IndexOf('<', i);
						if (next < 0) next = html.Length;
						AddText(result, WebUtility.HtmlDecode(html.Substring(i, next - i)), stack.Last().Style);
						i = next;
						continue;
					}

					if (string.CompareOrdinal(html, i, "<!--", 0, 4) == 0)
					{
						int end = html.IndexOf("-->", i, StringComparison.Ordinal);
						i = end < 0 ? html.Length : end + 3;
						continue;
					}

					int close = html.IndexOf('>', i);
					if (close < 0) break;
					string tag = html.Substring(i + 1, close - i - 1).Trim();
					i = close + 1;

					bool closing = tag.StartsWith("/");
					if (closing) tag = tag.Substring(1);
					bool selfClosing = tag.EndsWith("/");
					if (selfClosing) tag = tag.TrimEnd('/');
					string name = new string(tag.TakeWhile(c => !char.IsWhiteSpace(c)).ToArray()).ToLowerInvariant();

					if (!closing && (name == "style" || name == "script" || name == "title"))
					{
						int end = html.IndexOf("</" + name, i, StringComparison.OrdinalIgnoreCase);
						if (end < 0) end = html.Length;
						if (name == "style") ReadCss(html.Substring(i, end - i), css);
						int endTag = html.IndexOf('>', end);
						i = endTag < 0 ? html.Length : endTag + 1;
						continue;
					}

					if (closing)
					{
						int k = stack.FindLastIndex(f => f.Name == name);
						if (k <= 0) continue;
						var frame = stack[k];
						if (frame.Style.Action != null && result.Count == frame.TokenCount)
							result.Add(new Token { Kind = TokenKind.Icon, Style = frame.Style });
						stack.RemoveRange(k, stack.Count - k);
						if (Blocks.Contains(name) && !frame.Style.Inline) addBreak();
						continue;
					}

					if (name == "br")
					{
						result.Add(new Token { Kind = TokenKind.Break, Style = stack.Last().Style });
						continue;
					}
					if (Voids.Contains(name) || selfClosing)
					{
						if (Blocks.Contains(name)) addBreak();
						continue;
					}

					var style = stack.Last().Style.Clone();
					style.Action = null;
					style.Inline = false;
					if (name == "b" || name == "strong" || name.Length == 2 && name[0] == 'h' && char.IsDigit(name[1])) style.Bold = true;
					if (name == "i" || name == "em") style.Italic = true;

					var attrs = Attr.Matches(tag.Substring(name.Length)).Cast<Match>()
						.GroupBy(m => m.Groups[1].Value.ToLowerInvariant())
						.ToDictionary(g => g.Key, g => { var m = g.First(); return m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value; });

					string value;
					if (attrs.TryGetValue("class", out value))
						foreach (var cls in value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
						{
							string props;
							if (css.TryGetValue(cls, out props)) ApplyCss(style, props);
						}
					if (attrs.TryGetValue("style", out value)) ApplyCss(style, value);
					if (attrs.TryGetValue("onclick", out value)) style.Action = WebUtility.HtmlDecode(value);
					if (name == "a" && attrs.TryGetValue("href", out value))
					{
						style.Action = WebUtility.HtmlDecode(value);
						style.Underline = true;
						style.Color = Color.FromArgb(15, 105, 90);
					}

					if (Blocks.Contains(name) && !style.Inline) addBreak();
					stack.Add(new Frame { Name = name, Style = style, TokenCount = result.Count });
				}

				result.RemoveAll(t => t.Style.Hidden);
				while (result.Count > 0 && result.Last().Kind == TokenKind.Break) result.RemoveAt(result.Count - 1);
				return result;
			}

			static void AddText(List<Token> result, string text, Style style)
			{
				int i = 0;
				while (i < text.Length)
				{
					if (char.IsWhiteSpace(text[i]))
					{
						while (i < text.Length && char.IsWhiteSpace(text[i])) i++;
						if (result.Count > 0 && result.Last().Kind == TokenKind.Word)
							result.Add(new Token { Kind = TokenKind.Space, Style = style });
						continue;
					}
					int start = i;
					while (i < text.Length && !char.IsWhiteSpace(text[i])) i++;
					result.Add(new Token { Kind = TokenKind.Word, Text = text.Substring(start, i - start), Style = style });
				}
			}

			static void ReadCss(string sheet, Dictionary<string, string> css)
			{
				foreach (Match rule in CssRule.Matches(sheet))
					foreach (var selector in rule.Groups[1].Value.Split(','))
					{
						string s = selector.Trim();
						if (s.StartsWith(".") && s.Skip(1).All(c => char.IsLetterOrDigit(c) || c == '-' || c == '_'))
						{
							string key = s.Substring(1);
							css[key] = (css.ContainsKey(key) ? css[key] + ";" : "") + rule.Groups[2].Value;
						}
					}
			}

			static void ApplyCss(Style style, string props)
			{
				foreach (var prop in props.Split(';'))
				{
					int colon = prop.IndexOf(':');
					if (colon < 0) continue;
					string key = prop.Substring(0, colon).Trim().ToLowerInvariant();
					string val = prop.Substring(colon + 1).Trim().ToLowerInvariant();
					try
					{
						switch (key)
						{
							case "color": style.Color = ColorTranslator.FromHtml(val); break;
							case "font-weight": style.Bold = val == "bold" || val == "bolder" || (val.Length == 3 && val[0] >= '6'); break;
							case "font-style": style.Italic = val == "italic"; break;
							case "display": style.Hidden = val == "none"; style.Inline = val.StartsWith("inline"); break;
							case "font-size":
								if (val.EndsWith("px")) style.SizePx = float.Parse(val.Substring(0, val.Length - 2), Globalization.CultureInfo.InvariantCulture);
								else if (val.EndsWith("pt")) style.SizePx = float.Parse(val.Substring(0, val.Length - 2), Globalization.CultureInfo.InvariantCulture) * 4 / 3;
								break;
						}
					}
					catch
					{
						// A value this view cannot read is ignored.
					}
				}
			}
		}
	}

	/// <summary>
	/// The view's document: what Document.Write wrote, its body text and its selection.
	/// </summary>
	public class HtmlDocumentEx : mshtml.IHTMLDocument2, mshtml.IHTMLSelectionObject
	{
		private readonly WebBrowserEx owner;
		private string html = "";

		internal HtmlDocumentEx(WebBrowserEx owner)
		{
			this.owner = owner;
		}

		public void Write(string text)
		{
			html += text;
			owner.LoadHtml(html);
		}

		public object DomDocument
		{
			get { return this; }
		}

		public HtmlElementEx Body
		{
			get { return new HtmlElementEx(owner.PlainText); }
		}

		mshtml.IHTMLSelectionObject mshtml.IHTMLDocument2.selection
		{
			get { return this; }
		}

		object mshtml.IHTMLSelectionObject.createRange()
		{
			return new TextRange { text = owner.SelectedText };
		}

		private class TextRange : mshtml.IHTMLTxtRange
		{
			public string text { get; set; }
		}
	}

	public class HtmlElementEx
	{
		public HtmlElementEx(string innerText)
		{
			InnerText = innerText;
		}

		public string InnerText { get; private set; }
	}
}
