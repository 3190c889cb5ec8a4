/*
 * Loads the distribution's collections in the constructor, fills the list with their names in
 * RefList order and keeps the loaded CDictDistrib, so a list position is also a RefList index.
 * Selection changes show the chosen entry's details; after the dialog closes, the caller reads the
 * choice through GetCollectionInfo or the public fields, and the code id from the same
 * distribution.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SoldevioInifileManager;

namespace ProfileInstaller
{
    /// <summary>
    /// Lists the collections of the distribution (of the licensed product when a product id is
    /// given) with their comment and copyright. OK sets _strCollectionID and _strCollectionName;
    /// Back returns Retry.
    /// </summary>
    public partial class SelectCollectionForm : Form
    {
        /// <summary>
        /// Stays empty unless OK is clicked, so a caller that gets Cancel or Retry receives empty
        /// strings from GetCollectionInfo.
        /// </summary>
        public string _strCollectionID = "";
        public string _strCollectionName = "";

        private CDictDistrib _distrib = new CDictDistrib();

        public SelectCollectionForm(ISoldevioInifileManager oFM, string strLicNum, UInt64 ProductID, ref Hashtable directions)
        {
            InitializeComponent();

            DictCollectionLoader loader = new DictCollectionLoader(oFM, ref directions);
            loader.Initialize();
            // Zero stands for no product id, in which case the overload without one is used.
            if (ProductID != 0)
                loader.Load(_distrib, ProductID);
            else
                loader.Load(_distrib);

            foreach (DictCollection collection in _distrib.RefList())
                listCollections.Items.Add(collection.strName);

            // A licence number used before preselects the collection installed with it.
            int knownID = strLicNum.Length > 0 ? DictCollectionChecker.GetProductID(strLicNum) : 0;
            // FindIndex gives -1 when no licence was given or nothing matches; for example,
            // knownID 0 makes the predicate false for every item, selected is -1, and the next
            // line picks index 0.
            int selected = _distrib.RefList().FindIndex(x => knownID != 0 && x.m_nCollectionID == knownID);
            // Setting SelectedIndex raises SelectedIndexChanged, which fills labelInfo for the
            // preselected entry before the form is shown.
            if (listCollections.Items.Count > 0)
                listCollections.SelectedIndex = selected < 0 ? 0 : selected;
            // With an empty list the forward button stays disabled, which keeps buttonOK_Click
            // from indexing an empty RefList with -1.
            buttonOK.Enabled = listCollections.Items.Count > 0;
        }

        public void GetCollectionInfo(ref string collectionID, ref string collectionName, ref string productName)
        {
            collectionID = _strCollectionID;
            collectionName = _strCollectionName;
            productName = _strCollectionName;
        }

        public string GetCodeID()
        {
            return _distrib.GetCodeID();
        }

        private void listCollections_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listCollections.SelectedIndex < 0)
                return;
            // The list and RefList indices agree because the list was filled from RefList in order
            // and is never re-sorted.
            DictCollection collection = _distrib.RefList()[listCollections.SelectedIndex];
            labelInfo.Text = collection.m_strComment + Environment.NewLine + collection.m_strCopyRight;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DictCollection collection = _distrib.RefList()[listCollections.SelectedIndex];
            _strCollectionID = collection.strCollectionID;
            _strCollectionName = collection.strName;
            // Setting DialogResult closes the modally shown form and hands OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
