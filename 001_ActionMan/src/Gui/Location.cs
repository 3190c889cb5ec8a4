/*
 * Installation-folder page kept in step with ProgramLib.RootFolder: the text box starts from it,
 * and every edit, typed or picked in the folder dialog, writes straight back.
 */
using System;
using System.Windows.Forms;

namespace ActionMan.Gui
{
    public partial class Location : UserControl
    {
        /// <summary>
        /// Shows ProgramLib.RootFolder; the folder typed or chosen becomes the new RootFolder.
        /// </summary>
        public Location()
        {
            InitializeComponent();
            lblMessage.Text = Localizer.Localize("Location_Text");
            buttonBrowse.Text = Localizer.Localize("Browse");
            // This raises TextChanged, which writes the same value back to RootFolder.
            textBoxPath.Text = ProgramLib.RootFolder;
        }

        private void textBoxPath_TextChanged(object sender, EventArgs e)
        {
            ProgramLib.RootFolder = textBoxPath.Text;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The dialog opens on the current path; Cancel leaves the path unchanged.
                dialog.SelectedPath = textBoxPath.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBoxPath.Text = dialog.SelectedPath;
                }
            }
        }
    }
}
