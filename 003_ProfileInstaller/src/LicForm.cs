using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SoldevioEncryptor;

namespace ProfileInstaller
{
    /// <summary>
    /// Asks for the licence number of a distribution that needs one. OK is accepted only for a
    /// number the encryptor confirms for one of the distribution's products (ProductID4LicNum,
    /// strLicNum); Back returns Retry, Cancel returns Cancel.
    /// </summary>
    public partial class LicForm : Form
    {
        public UInt64 ProductID4LicNum = 0;
        public string strLicNum = "";

        private List<UInt64> _listProductID;
        private ISoldevioEncryptor _encryptor;

        public LicForm(List<UInt64> listProductID, ISoldevioEncryptor encryptor)
        {
            InitializeComponent();
            _listProductID = listProductID;
            _encryptor = encryptor;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string licNum = textLicNum.Text.Trim();
            foreach (UInt64 productID in _listProductID)
            {
                int valid = 0;
                _encryptor.CheckLicenseNumber(licNum, productID, ref valid);
                if (valid != 0)
                {
                    ProductID4LicNum = productID;
                    strLicNum = licNum;
                    DialogResult = DialogResult.OK;
                    return;
                }
            }

            MessageBox.Show(RS.Err_WrongLicNum, RS.Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
