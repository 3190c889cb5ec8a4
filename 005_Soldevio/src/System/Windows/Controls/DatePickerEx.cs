using System.Windows.Controls;
using Soldevio.Desktop;

namespace System.Windows.Controls
{
    /// <summary>
    /// Enables a custom placeholder to display when the DatePicker control does not have a selected date.
    /// </summary>
    public class DatePickerEx : DatePicker, ILocalized
    {
        /// <summary>
        /// Used until Localize runs; OnApplyTemplate copies whatever value is current into the
        /// watermark.
        /// </summary>
        private string Placeholder = "text";

        public void Localize()
        {
            Placeholder = Localizer.Localize("activationInputDate");
        }

        public DatePickerEx()
        {
            // Registers with the app so that Localize is called to set the placeholder text.
            GlobalApp.AddLocalizedObject(this);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var DatePickerTextBox = GetTemplateChild("PART_TextBox") as Primitives.DatePickerTextBox;
            // The template is applied first so that PART_Watermark exists and FindName can find
            // it.
            DatePickerTextBox.ApplyTemplate();

            var watermarkLabel = DatePickerTextBox.Template.FindName("PART_Watermark", DatePickerTextBox) as ContentControl;
            watermarkLabel.Content = Placeholder;
        }
    }
}
