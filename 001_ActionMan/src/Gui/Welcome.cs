/*
 * Wizard page holding one top-docked label; the write-only Message replaces all of its text.
 */
using System.Windows.Forms;

namespace ActionMan.Gui
{
    public partial class Welcome : UserControl
    {
        public Welcome()
        {
            InitializeComponent();
        }

        public string Message
        {
            set { lblMessage.Text = value; }
        }
    }
}
