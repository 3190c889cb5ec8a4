/*
 * A Button base for the popup items that shows its text in a wrapping TextBlock, optionally with
 * the first BoldPrefixLength characters bold, and draws a black border while the mouse is over it.
 * It carries one untyped Value, read back through typed properties that cast it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Soldevio.Desktop
{
	public partial class SelectionBoxItemBase : Button
	{
		static Brush borderBrush = new SolidColorBrush(Colors.Black);

		public object Value;

		public SelectionBoxItemBase()
		{
			Init();
		}

		public SelectionBoxItemBase(double fontSize)
		{
			Init(fontSize);
		}

		void Init(double? fontSize = null)
		{
			InitializeComponent();

			this.MouseEnter += (s, e) =>
				{
					ApplyBorder(true);
				};

			this.MouseLeave += (s, e) =>
				{
					ApplyBorder(false);
				};

			// Without an explicit size the button keeps the FontSize from its XAML or style.
			if (fontSize != null)
				this.FontSize = fontSize.Value;

			this.Content = new TextBlock() { TextWrapping = System.Windows.TextWrapping.Wrap, TextAlignment = System.Windows.TextAlignment.Left };
		}

		public void ApplyBorder(bool value)
		{
			BorderBrush = value ? borderBrush : null;
		}

		public int BoldPrefixLength { get; set; }

		public string Text
		{
			get
			{
				var b = (TextBlock)Content;

				if (b.Inlines.Count == 0)
					return b.Text;
				else
					return string.Join("", b.Inlines.Select(x => (x as Run).Text));
			}
			set
			{
				var b = (TextBlock)Content;

				// BoldPrefixLength must be set before Text, and the value must be at least that
				// long for Substring to succeed.
				if (BoldPrefixLength == 0)
					b.Text = value;
				else
				{
					b.Inlines.Add(new Run() { Text = value.Substring(0, BoldPrefixLength), FontWeight = FontWeights.Bold });
					b.Inlines.Add(new Run() { Text = value.Substring(BoldPrefixLength) });
				}
			}
		}

		public string StringValue
		{
			get { return (string)Value; }
			set { Value = value; }
		}

		/// <summary>
		/// Unboxing throws when Value holds another type, and also throws when Value is null.
		/// </summary>
		public int IntValue
		{
			get { return (int)Value; }
			set { Value = value; }
		}

		public Slid SlidValue
		{
			get { return (Slid)Value; }
			set { Value = value; }
		}

		public Guid GuidValue
		{
			get { return (Guid)Value; }
			set { Value = value; }
		}
	}
}
