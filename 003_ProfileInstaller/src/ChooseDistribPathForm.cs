using System;
using System.Windows.Forms;

namespace ProfileInstaller
{
    /// <summary>
    /// The user chooses the folder of the distribution; it starts at the folder last installed
    /// from (setting LastDistribPath). OK sets distribPath.
    /// </summary>
    public partial class ChooseDistribPathForm : Form
    {
        public string distribPath = "";

        public ChooseDistribPathForm()
        {
            InitializeComponent();
            textPath.Text = System.Configuration.ConfigurationManager.AppSettings["LastDistribPath"] ?? "";
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = textPath.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textPath.Text = dialog.SelectedPath;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            distribPath = textPath.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
