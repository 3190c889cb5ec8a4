/*
 * Turns the checked radio button into an InstallerOperation, which the caller reads from the
 * public operation field after ShowDialog returns OK. Cancel is wired in the designer to return
 * DialogResult.Cancel and leaves operation at its default.
 */
using System;
using System.Windows.Forms;

namespace ProfileInstaller
{
    /// <summary>
    /// First page: the user chooses what the installer does. OK sets operation; Cancel ends the
    /// program.
    /// </summary>
    public partial class ChooseOperationForm : Form
    {
        public enum InstallerOperation
        {
            InstallProfiles,
            DeleteProfiles,
            DeleteDictionaries,
            DeleteTMs
        }

        public InstallerOperation operation = InstallerOperation.InstallProfiles;

        public ChooseOperationForm()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The checks run in order, and the last branch covers radioInstall or any other state.
            if (radioDeleteProfiles.Checked)
                operation = InstallerOperation.DeleteProfiles;
            else if (radioDeleteDicts.Checked)
                operation = InstallerOperation.DeleteDictionaries;
            else if (radioDeleteTMs.Checked)
                operation = InstallerOperation.DeleteTMs;
            else
                operation = InstallerOperation.InstallProfiles;

            // Setting DialogResult closes the modal dialog, so the caller sees OK only after
            // operation is set.
            DialogResult = DialogResult.OK;
        }
    }
}
