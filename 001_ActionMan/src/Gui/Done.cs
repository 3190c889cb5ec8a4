using System.Windows.Forms;

namespace ActionMan.Gui
{
    public partial class Done : UserControl
    {
        string _productName;
        string _programToRun;
        bool _hasLink;

        /// <summary>
        /// The last page: the result of the install (or, with uninstall, the removal), an error
        /// when there was one, and what Close may start.
        /// </summary>
        public Done(bool uninstall)
        {
            InitializeComponent();
            _productName = ProgramLib.GetVariable("ProductName");
            lblMessage.Text = string.Format(Localizer.Localize(uninstall ? "Done_TextUninstall" : "Done_Text"), _productName);
            checkBoxLink.Text = Localizer.Localize("Done_Link");
            _hasLink = LinkToOpen != "";
            checkBoxLink.Visible = _hasLink;
        }

        /// <summary>
        /// Shows the error in place of the result.
        /// </summary>
        public string ErrorMessage
        {
            set
            {
                lblMessage.Text = Localizer.Localize("Done_Error");
                lblError.Text = value;
                lblError.Visible = true;
            }
        }

        /// <summary>
        /// Offers to start exe when Close is clicked; the box is ticked.
        /// </summary>
        public void SetProgramToRun(string exe, string name)
        {
            _programToRun = exe;
            checkBoxRun.Text = string.Format(Localizer.Localize("Done_Run"), name);
            checkBoxRun.Visible = true;
        }

        public bool HasProgramToRun
        {
            get { return _programToRun != null && checkBoxRun.Checked; }
        }

        public string ProgramToRun
        {
            get { return _programToRun; }
        }

        public bool HasLinkToOpen
        {
            get { return _hasLink && checkBoxLink.Checked; }
        }

        /// <summary>
        /// The product's web page (string DoneLink); empty hides the offer.
        /// </summary>
        public string LinkToOpen
        {
            get { return Localizer.Localize("DoneLink"); }
        }
    }
}
