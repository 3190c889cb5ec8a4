using System.Windows.Forms;

namespace ActionMan.Gui
{
    public partial class Goodbye : UserControl
    {
        /// <summary>
        /// Names the product the Goodbye step stored in ProductName.
        /// </summary>
        public Goodbye()
        {
            InitializeComponent();
            lblMessage.Text = string.Format(Localizer.Localize("Goodbye_Text"), ProgramLib.GetVariable("ProductName"));
        }
    }
}
