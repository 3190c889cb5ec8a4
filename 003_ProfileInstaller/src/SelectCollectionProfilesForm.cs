/*
 * Builds one checked root node per topic, with child nodes for its dictionaries and memories that
 * carry the same topic in Tag, so any node can be judged by its topic. The check handlers refuse
 * clicks on unavailable topics and refresh the Install button and size text after each change. The
 * Install click copies the tree's state back into each topic, relying on TreeViewPlus for the
 * recursive check helpers.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ProfileInstaller
{
    /// <summary>
    /// Shows the profiles of the collection with their dictionaries and memories as a checked
    /// tree. Profiles of directions the system does not have cannot be chosen. Install marks the
    /// chosen profiles (m_bNeedInstall) and returns OK; Back returns Retry.
    /// </summary>
    public partial class SelectCollectionProfilesForm : Form
    {
        /// <summary>
        /// Static and shared by all instances; it is incremented before each size pass, so every
        /// GetSize call of one pass receives the same fresh value.
        /// </summary>
        private static UInt32 s_nMarkSizeCounter = 0;

        private DictCollection _collection;

        public SelectCollectionProfilesForm(ref DictCollection collection, Hashtable directions)
        {
            InitializeComponent();
            _collection = collection;
            labelCollection.Text = collection.strName;

            foreach (TopicInfo topic in collection.m_listTopics)
            {
                // This flag is written onto the caller's topic object and later decides both
                // whether a node may be checked and whether the topic can be marked for install.
                topic.m_bCanInstall = directions.ContainsKey(topic.m_lDirID);
                TreeNode topicNode = new TreeNode(topic.m_strDisplayName + " (" + topic.m_strDirName + ")");
                // Children get the topic as Tag as well, so BeforeCheck can cast any node's Tag to
                // TopicInfo without a type test.
                topicNode.Tag = topic;
                foreach (DictInfo dict in topic._dictInfos)
                    topicNode.Nodes.Add(new TreeNode(dict.m_strFullName) { Tag = topic });
                foreach (TMInfo tm in topic._TMInfos)
                    topicNode.Nodes.Add(new TreeNode(tm.m_strFullName) { Tag = topic });
                if (!topic.m_bCanInstall)
                    topicNode.ForeColor = System.Drawing.SystemColors.GrayText;
                treeProfiles.Nodes.Add(topicNode);
                if (topic.m_bCanInstall)
                    treeProfiles.LoopCheckNode(topicNode);
                topicNode.Checked = topic.m_bCanInstall;
            }
            treeProfiles.ExpandAll();
            UpdateState();
        }

        private void treeProfiles_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (!((TopicInfo)e.Node.Tag).m_bCanInstall)
                e.Cancel = true;
        }

        private void treeProfiles_AfterCheck(object sender, TreeViewEventArgs e)
        {
            UpdateState();
        }

        // Install is possible while some profile is chosen; the size counts each shared
        // dictionary or memory once.
        private void UpdateState()
        {
            bool any = false;
            UInt32 nSize = 0;
            s_nMarkSizeCounter++;
            foreach (TreeNode node in treeProfiles.Nodes)
            {
                // A root that CheckEnableRecursive rejects adds no size and does not enable
                // Install.
                if (!treeProfiles.CheckEnableRecursive(node))
                    continue;
                any = true;
                TopicInfo topic = (TopicInfo)node.Tag;
                nSize += topic.GetSize(s_nMarkSizeCounter);
                foreach (DictInfo dict in topic._dictInfos)
                    nSize += dict.GetSize(s_nMarkSizeCounter);
                foreach (TMInfo tm in topic._TMInfos)
                    nSize += tm.GetSize(s_nMarkSizeCounter);
            }
            buttonInstall.Enabled = any;
            // The sum is divided by 1024 with integer division; for example, 1,500,000 shows as
            // 1464, and anything under 1024 shows as 0.
            labelSize.Text = string.Format(RS.ProfilesSize, nSize / 1024);
        }

        private void buttonInstall_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in treeProfiles.Nodes)
            {
                TopicInfo topic = (TopicInfo)node.Tag;
                // m_bCanInstall is tested again, so an unavailable topic is never marked even if
                // its node reports as checked.
                topic.m_bNeedInstall = topic.m_bCanInstall && treeProfiles.CheckEnableRecursive(node);
            }
            // The marks are written on the TopicInfo objects of the collection the caller passed
            // in, which is where the caller reads them.
            DialogResult = DialogResult.OK;
        }
    }
}
