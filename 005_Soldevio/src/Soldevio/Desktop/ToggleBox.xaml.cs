/*
 * Image-based on/off switch whose picture reflects both IsOn and whether the mouse is over it.
 * Clicking flips IsOn and then raises StateChange. Setting IsOn in code only updates the picture.
 * Text and FontSize pass through to the inner text element.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;

namespace Soldevio.Desktop
{
	/// <summary>
	/// Interaction logic for togglebox.xaml
	/// </summary>
	public partial class ToggleBox : Border
	{
		#region ButtonImages
		/// <summary>
		/// Static, so the four images load once and are shared by every ToggleBox.
		/// </summary>
		private static BitmapImage imageOn = new BitmapImage(new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/toggle_on.png"));
		private static BitmapImage imageOnHover = new BitmapImage(new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/toggle_on_hover.png"));
		private static BitmapImage imageOff = new BitmapImage(new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/toggle_off.png"));
		private static BitmapImage imageOffHover = new BitmapImage(new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/toggle_off_hover.png"));
		#endregion ButtonImages

		/// <summary>
		/// Carries no arguments, so handlers read IsOn themselves.
		/// </summary>
		public delegate void StateChangeHandler();

		#region Events
		public event StateChangeHandler StateChange;
		#endregion Events


		#region Properties
		private bool IsOn_;
		public bool IsOn
		{
			get
			{
				return IsOn_;
			}
			// Setting the value in code redraws the picture but does not raise StateChange.
			set
			{
				IsOn_ = value;
				ChangeState();
			}
		}

		public string Text
		{
			get { return toggleText.Text; }
			set { toggleText.Text = value; }
		}

		public double FontSize
		{
			get { return toggleText.FontSize; }
			set { toggleText.FontSize = value; }
		}

		private bool isMouseHover;
		#endregion Properties

		public ToggleBox()
		{
			InitializeComponent();
			// Shows the off image for the default false state before any property is set.
			ChangeState();
		}

		#region EventHandlers
		/// <summary>
		/// Вызывается при нажатии на кнопку (меняем состояние IsOn)
		/// </summary>
		private void toggleButton_Click(object sender, RoutedEventArgs e)
		{
			// The image flips first, so StateChange handlers see the new IsOn.
			IsOn = !IsOn;
			if (StateChange != null)
			{
				StateChange();
			}
		}

		#endregion EventHandlers


		/// <summary>
		/// Изменяет иконку на кнопке в зависимости от параметра IsOn
		/// </summary>
		private void ChangeState()
		{
			if (IsOn)
			{
				// Keeps the hover look if IsOn changes while the pointer is over the control.
				toggleImage.Source = isMouseHover ? imageOnHover : imageOn;
			}
			else
			{
				toggleImage.Source = isMouseHover ? imageOffHover : imageOff;
			}
		}

		private void toggleButton_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
		{
			// The flag lets later ChangeState calls keep the hover image.
			isMouseHover = true;
			toggleImage.Source = IsOn ? imageOnHover : imageOffHover;
		}

		private void toggleButton_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
		{
			isMouseHover = false;
			toggleImage.Source = IsOn ? imageOn : imageOff;
		}
	}
}
