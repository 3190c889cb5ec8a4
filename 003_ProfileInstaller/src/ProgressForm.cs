using System.Windows.Forms;

namespace ProfileInstaller
{
    /// <summary>
    /// Shows what the installation is doing: the profile (first line) and the step (second line).
    /// </summary>
    public partial class ProgressForm : Form
    {
        public ProgressForm()
        {
            InitializeComponent();
        }

        // The installation runs on the UI thread, so the form cannot be closed meanwhile.
        public void DisableControls()
        {
            ControlBox = false;
        }

        public void ProgressStateChanged(string state)
        {
            labelState.Text = state;
            labelState2.Text = "";
            Refresh();
        }

        public void ProgressStateChanged2(string state)
        {
            labelState2.Text = state;
            Refresh();
        }
    }
}
