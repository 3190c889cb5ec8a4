/*
 * Progress page whose status label and bar the caller updates through SetStatus and SetProgress.
 */
using System;
using System.Windows.Forms;

namespace ActionMan.Gui
{
    public partial class Installation : UserControl
    {
        public Installation()
        {
            InitializeComponent();
            lblMessage.Text = Localizer.Localize("Installation_Text");
        }

        public void SetStatus(string status)
        {
            lblStatus.Text = status;
        }

        /// <summary>
        /// progress runs from 0 to 1.
        /// </summary>
        public void SetProgress(double progress)
        {
            // Clamping keeps Value within 0..Maximum, which the bar requires: 0.426 gives 43 and
            // 1.2 gives 100.
            progressBar.Value = (int)Math.Round(Math.Max(0, Math.Min(1, progress)) * progressBar.Maximum);
        }
    }
}
