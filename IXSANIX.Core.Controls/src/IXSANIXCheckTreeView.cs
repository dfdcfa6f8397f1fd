using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IXSANIX.Core.Controls
{
    /// <summary>
    /// Node of IXSANIXCheckTreeView: Name holds the code, Text the shown name.
    /// </summary>
    public class IXSANIXCheckTreeNode : TreeNode
    {
    }

    /// <summary>
    /// Tree with check boxes, the tree form of IXSANIXCheckListBox: groups with their items.
    /// Checking a node checks its children; a group is checked when all its children are. The
    /// selected items are the checked nodes without children.
    /// </summary>
    public class IXSANIXCheckTreeView : TreeView
    {
        public IXSANIXCheckTreeView()
        {
            this.CheckBoxes = true;
        }

        /// <summary>
        /// Positions of the checked nodes, counted over all nodes in tree order (a group before
        /// its items). Setting null checks every node; positions not in the list are unchecked.
        /// </summary>
        public ArrayList CheckItemIndex
        {
            get
            {
                ArrayList list = new ArrayList();
                List<TreeNode> nodes = AllNodes();
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (nodes[i].Checked)
                    {
                        list.Add(i);
                    }
                }
                return list;
            }
            set
            {
                List<TreeNode> nodes = AllNodes();
                for (int i = 0; i < nodes.Count; i++)
                {
                    nodes[i].Checked = (value == null) || value.Contains(i);
                }
            }
        }

        public void CheckAll()
        {
            CheckItemIndex = null;
        }

        /// <summary>
        /// Adds the item under the group with that code, creating the group on first use.
        /// </summary>
        public void AddGroup(string groupCode, string groupName, string itemCode, string itemName)
        {
            TreeNode group = this.Nodes[groupCode];
            if (group == null)
            {
                group = new IXSANIXCheckTreeNode();
                group.Name = groupCode;
                group.Text = groupName;
                this.Nodes.Add(group);
            }
            IXSANIXCheckTreeNode item = new IXSANIXCheckTreeNode();
            item.Name = itemCode;
            item.Text = itemName;
            group.Nodes.Add(item);
        }

        public void ScrollToTop()
        {
            if (this.Nodes.Count > 0)
            {
                this.TopNode = this.Nodes[0];
            }
        }

        public string[] GetSelectedItmes()
        {
            return (string[])GetSelectedItmesArr().ToArray(typeof(string));
        }

        /// <summary>
        /// Names of the checked items; a group that stands for its only item holds that item's
        /// name in Tag.
        /// </summary>
        public ArrayList GetSelectedItmesArr()
        {
            ArrayList list = new ArrayList();
            foreach (TreeNode node in CheckedItems())
            {
                list.Add(node.Tag != null ? node.Tag.ToString() : node.Text);
            }
            return list;
        }

        /// <summary>
        /// Codes (Name) of the checked items.
        /// </summary>
        public string[] GetSelectedItmesCode()
        {
            List<TreeNode> nodes = CheckedItems();
            string[] codes = new string[nodes.Count];
            for (int i = 0; i < codes.Length; i++)
            {
                codes[i] = nodes[i].Name;
            }
            return codes;
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            // Only a user's click spreads; the changes made here come back with Action Unknown.
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            foreach (TreeNode child in e.Node.Nodes)
            {
                child.Checked = e.Node.Checked;
            }
            TreeNode parent = e.Node.Parent;
            if (parent != null)
            {
                bool all = true;
                foreach (TreeNode sibling in parent.Nodes)
                {
                    all &= sibling.Checked;
                }
                parent.Checked = all;
            }
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // The forms set DrawMode to OwnerDrawText; the text is drawn the standard way.
            e.DrawDefault = true;
            base.OnDrawNode(e);
        }

        private List<TreeNode> CheckedItems()
        {
            List<TreeNode> list = new List<TreeNode>();
            foreach (TreeNode node in AllNodes())
            {
                if (node.Checked && node.Nodes.Count == 0)
                {
                    list.Add(node);
                }
            }
            return list;
        }

        private List<TreeNode> AllNodes()
        {
            List<TreeNode> list = new List<TreeNode>();
            AddNodes(this.Nodes, list);
            return list;
        }

        private static void AddNodes(TreeNodeCollection nodes, List<TreeNode> list)
        {
            foreach (TreeNode node in nodes)
            {
                list.Add(node);
                AddNodes(node.Nodes, list);
            }
        }
    }
}
