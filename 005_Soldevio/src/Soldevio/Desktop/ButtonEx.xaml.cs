/*
 * Image button that shows defaultImage normally and hoverImage while the mouse is over it, by
 * replacing its Content with a new Image on MouseEnter and MouseLeave. Assigning Mode sets a
 * localized tooltip and both pack URIs for one of the predefined actions. Assigning defaultImage
 * shows it at once, while hoverImage only takes effect on the next mouse enter. The constructors
 * load the XAML and attach the mouse handlers before any mode is applied.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using UserControl = System.Windows.Controls.UserControl;

namespace Soldevio.Desktop
{
    /// <summary>
    /// Interaction logic for ButtonEx.xaml
    /// </summary>
    public partial class ButtonEx : Button
    {
        /// <summary>
        /// The setter stores the URI and shows it at once, so assigning it while the mouse is over
        /// the button replaces the hover picture until the next enter.
        /// </summary>
        public Uri defaultImage { get { return defaultImage_; } set { defaultImage_ = value; SetImage(value); } }
        Uri defaultImage_;
        public Uri hoverImage { get; set; }

        /// <summary>
        /// Write-only. Each case sets defaultImage, which updates Content immediately, and then
        /// hoverImage. A value outside the listed cases leaves tooltip and images untouched.
        /// </summary>
        public ButtonExMode Mode
        {
            #region get/set
            set
            {
                switch (value)
                {
                    case ButtonExMode.Font:
                        // Tooltip text comes from Localizer by key, and each image is resolved as
                        // a pack resource of the Soldevio.Desktop assembly.
                        ToolTip = Localizer.Localize("changeFontSize");
                        defaultImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/font_active.png");
                        hoverImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/font_hover.png");
                        break;
                    case ButtonExMode.Speak:
                        ToolTip = Localizer.Localize("speak");
                        defaultImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/speak_active.png");
                        hoverImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/speak_hover.png");
                        break;
                    case ButtonExMode.Close:
                        ToolTip = Localizer.Localize("close");
                        defaultImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/close_active.png");
                        hoverImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/close_hover.png");
                        break;
                    case ButtonExMode.Clear:
                        ToolTip = Localizer.Localize("clear");
                        defaultImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/close_active.png");
                        hoverImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/close_hover.png");
                        break;
                    case ButtonExMode.Copy:
                        ToolTip = Localizer.Localize("copy");
                        defaultImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/copy_active.png");
                        hoverImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/copy_hover.png");
                        break;
                    case ButtonExMode.Delete:
                        ToolTip = Localizer.Localize("delete");
                        defaultImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/trash_active.png");
                        hoverImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/trash_hover.png");
                        break;
                    case ButtonExMode.Edit:
                        ToolTip = Localizer.Localize("edit");
                        defaultImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/edit.png");
                        hoverImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/edit_hover.png");
                        break;
                    case ButtonExMode.Repeat:
                        ToolTip = Localizer.Localize("repeat");
                        defaultImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/repeat.png");
                        hoverImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/repeat_hover.png");
                        break;
                    case ButtonExMode.Stop:
                        ToolTip = Localizer.Localize("stop");
                        defaultImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/stop.png");
                        hoverImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/stop_hover.png");
                        break;
                    case ButtonExMode.Folder:
                        ToolTip = Localizer.Localize("folder");
                        defaultImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/folder.png");
                        hoverImage = new Uri("pack://application:,,,/Soldevio.Desktop;component/Images/folder_hover.png");
                        break;
                }
            }
            #endregion
        }

        public ButtonEx()
        {
            InitializeComponent();
            SubscribeEvents();
        }
        /// <summary>
        /// this() runs InitializeComponent and SubscribeEvents first, so the mode's images apply to
        /// a fully initialized button with its handlers already attached.
        /// </summary>
        public ButtonEx(ButtonExMode mode) : this()
        {
            Mode = mode;
        }

        void SubscribeEvents()
        {
            // Each handler reads the property when the event fires, so later changes to hoverImage
            // or defaultImage are picked up without subscribing again.
            MouseEnter += (s, e) => { SetImage(hoverImage); };
            MouseLeave += (s, e) => { SetImage(defaultImage); };
        }

        /// <summary>
        /// A null URI leaves the current Content as it is, so a button with no hover image keeps
        /// its default picture on hover. Each call builds a new Image and BitmapImage from the URI.
        /// </summary>
        void SetImage(Uri source)
        {
            if (source != null)
                Content = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(source) }; 
        }
    }

    /// <summary>
    /// Speak is listed first, so it has the value 0 and is the enum's default value.
    /// </summary>
    public enum ButtonExMode
    {
        Speak,
        Font,
        Close,
        Clear,
        Copy,
        Delete,
        Edit,
        Repeat,
        Stop,
        Folder
    }
}
