/*
 * Gives any Control button-like clicking: mouse down captures the mouse, and mouse up releases the
 * capture and raises the button Click routed event from the control, but only while the pointer is
 * still over it. Subscribers use the Click event, which adds handlers on the wrapped control
 * itself.
 */
using System.Windows.Input;

namespace System.Windows.Controls
{
    public class ClickableControl
    {
        private static readonly RoutedEvent ClickEvent = Primitives.ButtonBase.ClickEvent.AddOwner(typeof(Control));

        private Control control;

        public static ClickableControl AttachTo(Control control)
        {
            return new ClickableControl(control);
        }

        public ClickableControl(Control control)
        {
            this.control = control;
            this.control.MouseDown += Control_MouseDown;
            this.control.MouseUp += Control_MouseUp;
        }

        public event RoutedEventHandler Click
        {
            add { control.AddHandler(ClickEvent, value); }
            remove { control.RemoveHandler(ClickEvent, value); }
        }

        private void Control_MouseDown(object sender, MouseButtonEventArgs e)
        {
            control.CaptureMouse();
        }

        private void Control_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Checking capture first means a release whose press started elsewhere raises no
            // click.
            if (control.IsMouseCaptured)
            {
                control.ReleaseMouseCapture();
                if (control.IsMouseOver)
                {
                    control.RaiseEvent(new RoutedEventArgs(ClickEvent, this));
                }
            }
        }
    }
}
