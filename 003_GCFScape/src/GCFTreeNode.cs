using System;
using System.Windows.Forms;

namespace GCFScape
{
	/// <summary>
	/// A tree node for one archive item: its type (0 folder, 1 file) and its directory index.
	/// </summary>
	public class GCFTreeNode : TreeNode
	{
		private int iTreeNodeType;
		private int iDirectoryIndex;

		public GCFTreeNode(String sText, int iTreeNodeType, int iDirectoryIndex) : base(sText)
		{
			this.iTreeNodeType = iTreeNodeType;
			this.iDirectoryIndex = iDirectoryIndex;
			// The image index follows the type: 0 folder, 1 file.
			ImageIndex = iTreeNodeType;
			SelectedImageIndex = iTreeNodeType;
		}

		public int GetTreeNodeType()
		{
			return iTreeNodeType;
		}

		public int GetDirectoryIndex()
		{
			return iDirectoryIndex;
		}
	}
}
