/*
 * Extends TreeView so that a user's check or uncheck spreads through the tree. Checking a node
 * checks its whole subtree and every ancestor up to the root. Unchecking clears the subtree, then
 * clears ancestors one by one until it reaches one that still has a checked descendant.
 * HasCheckedChild supplies that descendant test and also backs CheckEnableRecursive.
 */
using System.Windows.Forms;
namespace ProfileInstaller
{
    class TreeViewPlus : TreeView
    {
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            // Setting Checked in code raises AfterCheck with TreeViewAction.Unknown, so the nodes
            // changed during propagation do not start propagation again.
            if (e.Action == TreeViewAction.ByKeyboard ||
                e.Action == TreeViewAction.ByMouse)
            {
                TreeNode cn = e.Node;
                if (cn == null)
                {
                    return;
                }
                if (cn.Checked == true)
                {
                    // Node has been checked so check all child nodes
                    LoopCheckNode(cn);
                }
                else
                {
                    // Node has been unchecked so uncheck all child nodes
                    LoopUncheckNode(cn);
                }
            }
        }

        /// <summary>
        /// True if the node itself or any node below it, at any depth, is checked.
        /// </summary>
        public bool CheckEnableRecursive(TreeNode treeNode)
        {
            if (treeNode.Checked || HasCheckedChild(treeNode))
            {
                return true;
            }
            return false;
        }

        public void LoopUncheckNode(TreeNode n)
        {
            foreach (TreeNode childNode in n.Nodes)
            {
                childNode.Checked = false;
                LoopUncheckNode(childNode);
            }
            // For example, unchecking one of two checked siblings leaves their parent checked,
            // because the other sibling is still checked.
            while (n.Level != 0)
            {
                n = n.Parent;
                if (!HasCheckedChild(n))
                {
                    n.Checked = false;
                    continue;
                }
                break;
            }
        }

        public void LoopCheckNode(TreeNode n)
        {
            foreach (TreeNode childNode in n.Nodes)
            {
                childNode.Checked = true;
                LoopCheckNode(childNode);
            }
            // Every ancestor up to level 0 is checked, without looking at the state of its other
            // children.
            while (n.Level != 0)
            {
                n = n.Parent;
                n.Checked = true;
            }
        }

        /// <summary>
        /// Searches depth-first and stops at the first checked node found at any depth; a node with
        /// no children returns false.
        /// </summary>
        public bool HasCheckedChild(TreeNode n)
        {
            foreach (TreeNode childNode in n.Nodes)
            {
                if (childNode.Checked)
                {
                    return true;
                }
                if (HasCheckedChild(childNode))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
