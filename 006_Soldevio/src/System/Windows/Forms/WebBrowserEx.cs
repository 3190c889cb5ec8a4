// Stand-in for the browser engine (Internet Explorer's MSHTML) behind the popup's WebBrowser,
// which Mono's WebBrowser lacks: a plain view of the HTML's text, with its line breaks and bold.
using System.Collections.Generic;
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
	/// The popup's HTML view. It shows the text of the HTML it is given in the control's font:
	/// line breaks for br and block elements, bold for b, strong and headings; style sheets,
	/// style attributes, colours and sizes are not read. An element whose onclick or href calls
	/// window.external is clickable (an empty one shows as "[>]") and calls ObjectForScripting.
	/// Text can be selected with the mouse, the wheel scrolls; the document's selection and
	/// body text are read as through mshtml.
	/// </summary>
	public class WebBrowserEx : Control
	{
		private const int Margin_ = 2;
		private const TextFormatFlags Flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix;

		public object ObjectForScripting { get; set; }
		public bool AllowWebBrowserDrop { get; set; }
		public bool IsWebBrowserContextMenuEnabled { get; set; }
		public bool ScriptErrorsSuppressed { get; set; }
		public bool ScrollBarsEnabled { get; set; }
		public bool WebBrowserShortcutsEnabled { get; set; }

		public HtmlDocumentEx Document { get; private set; }

		private List<Token> tokens = new List<Token>();
		private Font bold;
		private int contentHeight = 0;
		private int scrollY = 0;
		private int selStart = -1, selEnd = -1;
		private bool selecting = false;
		private Point downPoint;

		public WebBrowserEx()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		/// <summary>
		/// Starts an empty document for Document.Write (the popup opens only about:blank).
		/// </summary>
		public void Navigate(string url)
		{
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
			int width = LayoutContent(MaxSize.Width);
			width = Math.Max(MinSize.Width, Math.Min(width, MaxSize.Width));
			int height = Math.Max(MinSize.Height, Math.Min(contentHeight, LimitSize.Height));
			return new Size(width, height);
		}

		internal void LoadHtml(string html)
		{
			tokens = Parse(html);
			selStart = selEnd = -1;
			scrollY = 0;
			LayoutContent(ClientSize.Width);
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
			LayoutContent(ClientSize.Width);
		}

		private Font FontOf(Token t)
		{
			return t.Bold ? (bold ?? (bold = new Font(Font, FontStyle.Bold))) : Font;
		}

		/// <summary>
		/// Places the tokens in lines at most width wide; returns the width they take.
		/// </summary>
		private int LayoutContent(int width)
		{
			int x = Margin_, y = Margin_, lineHeight = 0, contentWidth = 0;
			int maxX = Math.Max(width - Margin_, 20);

			foreach (var t in tokens)
			{
				t.Bounds = Rectangle.Empty;
				if (t.Kind == TokenKind.Break)
				{
					y += Math.Max(lineHeight, Font.Height);
					x = Margin_;
					lineHeight = 0;
					continue;
				}
				// Spaces at a line's start are dropped.
				if (t.Kind == TokenKind.Space && x == Margin_)
					continue;

				Size size = TextRenderer.MeasureText(t.Kind == TokenKind.Space ? " " : t.Text, FontOf(t), new Size(int.MaxValue, int.MaxValue), Flags);
				if (t.Kind != TokenKind.Space && x + size.Width > maxX && x > Margin_)
				{
					y += lineHeight;
					x = Margin_;
					lineHeight = 0;
				}

				t.Bounds = new Rectangle(x, y, size.Width, size.Height);
				x += size.Width;
				lineHeight = Math.Max(lineHeight, size.Height);
				contentWidth = Math.Max(contentWidth, x + Margin_);
			}

			contentHeight = y + lineHeight + Margin_;
			return contentWidth;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			int a = Math.Min(selStart, selEnd), b = Math.Max(selStart, selEnd);

			for (int i = 0; i < tokens.Count; i++)
			{
				var t = tokens[i];
				if (t.Bounds.IsEmpty) continue;
				var r = t.Bounds;
				r.Offset(0, -scrollY);

				bool selected = a >= 0 && i >= a && i <= b;
				if (selected)
					e.Graphics.FillRectangle(SystemBrushes.Highlight, r);
				if (t.Kind != TokenKind.Space)
					TextRenderer.DrawText(e.Graphics, t.Text, FontOf(t), r.Location, selected ? SystemColors.HighlightText : ForeColor, Flags);
			}
		}

		private int TokenAt(Point p)
		{
			p.Offset(0, scrollY);
			return tokens.FindIndex(t => t.Bounds.Contains(p));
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
			int token = TokenAt(e.Location);
			Cursor = token >= 0 && tokens[token].Action != null ? Cursors.Hand : Cursors.Default;

			if (!selecting || token < 0) return;
			if (selStart < 0) selStart = TokenAt(downPoint) >= 0 ? TokenAt(downPoint) : token;
			selEnd = token;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Left) return;
			selecting = false;

			// A release where the press was is a click (a drag within one word selects it).
			var drag = SystemInformation.DragSize;
			if (Math.Abs(e.X - downPoint.X) <= drag.Width && Math.Abs(e.Y - downPoint.Y) <= drag.Height)
			{
				selStart = selEnd = -1;
				Invalidate();
				int token = TokenAt(e.Location);
				if (token >= 0 && tokens[token].Action != null)
					RunAction(tokens[token].Action);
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
		/// window.external.Name('a', 'b') calls Name("a", "b") on ObjectForScripting.
		/// </summary>
		internal void RunAction(string action)
		{
			var m = ExternalCall.Match(action);
			if (!m.Success || ObjectForScripting == null) return;
			try
			{
				object[] args = CallArg.Matches(m.Groups[2].Value).Cast<Match>()
					.Select(x => (object)(x.Groups[1].Success ? Regex.Unescape(x.Groups[1].Value) : x.Groups[2].Value)).ToArray();
				var method = ObjectForScripting.GetType().GetMethod(m.Groups[1].Value);
				if (method != null && method.GetParameters().Length == args.Length)
					method.Invoke(ObjectForScripting, args);
			}
			catch (Exception ex)
			{
				if (!ScriptErrorsSuppressed) throw;
				Soldevio.Logger.AddError(ex);
			}
		}

		internal enum TokenKind { Word, Space, Break, Marker }

		internal class Token
		{
			public TokenKind Kind;
			public string Text;
			public bool Bold;
			public string Action;
			public Rectangle Bounds;
		}

		private class Element
		{
			public string Name, Action;
			public bool Bold, Clickable;
			public int TokenCount;
		}

		static readonly HashSet<string> Blocks = new HashSet<string> { "div", "p", "li", "ul", "ol", "tr", "table", "h1", "h2", "h3", "h4", "h5", "h6", "blockquote", "hr" };
		static readonly Regex Html = new Regex(@"<!--.*?-->|<(style|script|title)\b.*?</\1\s*>|<(/?)(\w+)([^>]*)>|<[^>]*>|([^<]+)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
		static readonly Regex Words = new Regex(@"\s+|\S+");
		static readonly Regex ActionAttr = new Regex(@"\b(?:onclick|href)\s*=\s*(?:""([^""]*)""|'([^']*)')", RegexOptions.IgnoreCase);

		/// <summary>
		/// Turns HTML into words, spaces, line breaks and markers (empty clickable elements).
		/// </summary>
		internal static List<Token> Parse(string html)
		{
			var result = new List<Token>();
			var open = new List<Element> { new Element { Name = "" } };
			Action addBreak = () =>
			{
				if (result.Count > 0 && result.Last().Kind != TokenKind.Break)
					result.Add(new Token { Kind = TokenKind.Break });
			};

			foreach (Match m in Html.Matches(html))
			{
				var top = open.Last();
				if (m.Groups[5].Success)
				{
					AddText(result, WebUtility.HtmlDecode(m.Value), top);
					continue;
				}
				if (!m.Groups[3].Success)
					continue;

				string name = m.Groups[3].Value.ToLowerInvariant();
				if (m.Groups[2].Value == "/")
				{
					int k = open.FindLastIndex(x => x.Name == name);
					if (k <= 0) continue;
					var element = open[k];
					open.RemoveRange(k, open.Count - k);
					if (element.Clickable && result.Count == element.TokenCount)
					{
						result.Add(new Token { Kind = TokenKind.Marker, Text = "[>]", Action = element.Action });
						result.Add(new Token { Kind = TokenKind.Space, Action = element.Action });
					}
					else if (Blocks.Contains(name) && !element.Clickable)
						addBreak();
					continue;
				}
				if (name == "br")
				{
					result.Add(new Token { Kind = TokenKind.Break });
					continue;
				}

				var action = ActionAttr.Match(m.Groups[4].Value);
				var opened = new Element { Name = name, Action = top.Action, Bold = top.Bold || name == "b" || name == "strong" || name.Length == 2 && name[0] == 'h' && char.IsDigit(name[1]) };
				if (action.Success)
				{
					opened.Action = WebUtility.HtmlDecode(action.Groups[1].Success ? action.Groups[1].Value : action.Groups[2].Value);
					opened.Clickable = true;
				}
				if (Blocks.Contains(name) && !opened.Clickable)
					addBreak();
				opened.TokenCount = result.Count;
				if (!m.Groups[4].Value.EndsWith("/"))
					open.Add(opened);
			}

			while (result.Count > 0 && result.Last().Kind == TokenKind.Break) result.RemoveAt(result.Count - 1);
			return result;
		}

		static void AddText(List<Token> result, string text, Element element)
		{
			foreach (Match w in Words.Matches(text))
			{
				bool space = char.IsWhiteSpace(w.Value[0]);
				if (!space || result.Count > 0 && result.Last().Kind == TokenKind.Word)
					result.Add(new Token { Kind = space ? TokenKind.Space : TokenKind.Word, Text = w.Value, Bold = element.Bold, Action = element.Action });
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
