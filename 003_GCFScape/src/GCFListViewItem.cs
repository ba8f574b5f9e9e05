using System;
using System.Windows.Forms;

namespace GCFScape
{
	/// <summary>
	/// A list item for one archive item, tied to the item's tree node: its Name, Size and Type
	/// columns.
	/// </summary>
	public class GCFListViewItem : ListViewItem
	{
		private GCFTreeNode TreeNode;

		public GCFListViewItem(GCFTreeNode TreeNode, String sSize, String sType) : base(new String[] { TreeNode.Text, sSize, sType }, TreeNode.GetTreeNodeType())
		{
			this.TreeNode = TreeNode;
		}

		public GCFTreeNode GetTreeNode()
		{
			return TreeNode;
		}

		public int GetListViewItemType()
		{
			return TreeNode.GetTreeNodeType();
		}

		public int GetDirectoryIndex()
		{
			return TreeNode.GetDirectoryIndex();
		}
	}
}
