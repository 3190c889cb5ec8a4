using System;
using System.Windows.Forms;

namespace ActionMan.Gui
{
    public partial class License : UserControl
    {
        /// <summary>
        /// Raised with true when the licence is accepted and with false when acceptance is
        /// withdrawn.
        /// </summary>
        public event Action<bool> LicAccepted;

        public License()
        {
            InitializeComponent();
            richTextLicense.Text = Localizer.Localize("License_Text");
            checkBoxAccept.Text = Localizer.Localize("License_Accept");
        }

        private void checkBoxAccept_CheckedChanged(object sender, EventArgs e)
        {
            if (LicAccepted != null)
            {
                LicAccepted(checkBoxAccept.Checked);
            }
        }
    }
}
