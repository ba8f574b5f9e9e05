using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GCFScape
{
	public partial class CGCFScape
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new CGCFScape());
		}

		public unsafe CGCFScape()
		{
			InitializeComponent();
			About = new CAbout();
			RecentFiles = new ArrayList();
			GCFFile = Module.GCFConstruct((GCF*)Module.malloc((uint)sizeof(GCF)));
			sTempDirectory = Path.Combine(Path.GetTempPath(), "GCFScape");
			UpdateRecentFiles();
		}

		/// <summary>
		/// Closes the open archive first, so a failed open leaves none open. The reason for a
		/// failure is logged in red.
		/// </summary>
		private unsafe void OpenGCFFile(String sFile)
		{
			CloseGCFFile();
			// Room for the ANSI form of any character, and the terminator.
			int iLength = sFile.Length * 3 + 1;
			sbyte* cFile = stackalloc sbyte[iLength];
			StringToCharPointer(sFile, cFile, iLength);
			switch (Module.GCFOpen(GCFFile, cFile))
			{
				case 0:
					break;
				case 1:
					WriteLine("Error opening " + sFile + ": the file cannot be read.", Color.Red);
					return;
				case 3:
					WriteLine("Error opening " + sFile + ": only GCF format version 6 can be opened.", Color.Red);
					return;
				default:
					WriteLine("Error opening " + sFile + ": not a GCF file.", Color.Red);
					return;
			}
			AddRecentFile(sFile);
			pnlFile.Text = sFile;
			pnlFileSize.Text = GetSizeString(GCFFile->uiFileSize);
			pnlUsedBlocks.Text = GCFFile->uiDataBlocksUsed + "/" + GCFFile->uiDataBlockCount;
			base.Text = "GCFScape - " + Path.GetFileName(sFile);
			PopulateTree();
			WriteLine(sFile + " opened.", Color.Green);
		}

		private String GetSizeString(uint uiSize)
		{
			return uiSize.ToString("N0") + " B";
		}

		/// <summary>
		/// Adds the children of Node's item under Node, each with its own children.
		/// </summary>
		private unsafe void PopulateTree(GCFTreeNode Node)
		{
			uint i = Module.GCFFirstItem(GCFFile, (uint)Node.GetDirectoryIndex());
			while (i != 0)
			{
				GCFTreeNode Child = new GCFTreeNode(new String(Module.GCFItemName(GCFFile, i)), Module.GCFItemType(GCFFile, i), (int)i);
				PopulateTree(Child);
				Node.Nodes.Add(Child);
				i = Module.GCFNextItem(GCFFile, i);
			}
		}

		/// <summary>
		/// Lists Node's children: a file with its size and its extension as type.
		/// </summary>
		private unsafe void PopulateList(TreeNode Node)
		{
			lstGCFFile.BeginUpdate();
			lstGCFFile.Items.Clear();
			foreach (GCFTreeNode Child in Node.Nodes)
			{
				String sSize = "";
				String sType = "Folder";
				if (Child.GetTreeNodeType() == 1)
				{
					sSize = GetSizeString(Module.GCFItemSize(GCFFile, (uint)Child.GetDirectoryIndex()));
					sType = (Path.GetExtension(Child.Text).TrimStart('.').ToUpper() + " File").Trim();
				}
				lstGCFFile.Items.Add(new GCFListViewItem(Child, sSize, sType));
			}
			lstGCFFile.EndUpdate();
		}

		private void WriteLine(String sLine, Color colour)
		{
			txtConsole.SelectionStart = txtConsole.TextLength;
			txtConsole.SelectionLength = 0;
			txtConsole.SelectionColor = colour;
			txtConsole.SelectedText = sLine + "\n";
			txtConsole.ScrollToCaret();
		}

		/// <summary>
		/// The chosen folder, or null when none is chosen.
		/// </summary>
		private String BrowseForFolder()
		{
			clsOpenFolderDialog dlgBrowseFolder = new clsOpenFolderDialog();
			if (dlgBrowseFolder.ShowDialog() == DialogResult.OK)
			{
				return dlgBrowseFolder.DirectoryPath;
			}
			return null;
		}

		/// <summary>
		/// Writes the item into sDirectory: a file as it is, a folder as a folder with all under
		/// it. The root, named "", writes its children into sDirectory itself.
		/// </summary>
		private unsafe void ExtractItem(String sDirectory, int iDirectoryIndex)
		{
			String sPath = Path.Combine(sDirectory, new String(Module.GCFItemName(GCFFile, (uint)iDirectoryIndex)));
			if (Module.GCFItemType(GCFFile, (uint)iDirectoryIndex) == 1)
			{
				Directory.CreateDirectory(sDirectory);
				int iLength = sPath.Length * 3 + 1;
				sbyte* cPath = stackalloc sbyte[iLength];
				StringToCharPointer(sPath, cPath, iLength);
				if (!Module.GCFExtract(GCFFile, (uint)iDirectoryIndex, cPath))
				{
					WriteLine("Error extracting " + sPath + ".", Color.Red);
				}
				return;
			}
			try
			{
				Directory.CreateDirectory(sPath);
			}
			catch (IOException)
			{
				WriteLine("Error extracting " + sPath + ".", Color.Red);
				return;
			}
			for (uint i = Module.GCFFirstItem(GCFFile, (uint)iDirectoryIndex); i != 0; i = Module.GCFNextItem(GCFFile, i))
			{
				ExtractItem(sPath, (int)i);
			}
		}

		private void btnExecuteGCFTreeItem_Click(object sender, System.EventArgs e)
		{
			if (ContextNode != null)
			{
				ExecuteItem(ContextNode.Text, ContextNode.GetDirectoryIndex());
				ContextNode = null;
			}
		}

		private void btnExecuteGCFListViewItem_Click(object sender, System.EventArgs e)
		{
			if (ContextItem != null)
			{
				ExecuteItem(ContextItem.Text, ContextItem.GetDirectoryIndex());
				ContextItem = null;
			}
		}

		/// <summary>
		/// Extracts the file into sTempDirectory and opens it with the system's handler for its
		/// type.
		/// </summary>
		private void ExecuteItem(String sItem, int iDirectoryIndex)
		{
			ExtractItem(sTempDirectory, iDirectoryIndex);
			try
			{
				Process.Start(Path.Combine(sTempDirectory, sItem));
			}
			catch (Exception)
			{
				WriteLine("Error executing " + sItem + ": no program opens it.", Color.Red);
			}
		}

		private void CGCFScape_Closed(object sender, System.EventArgs e)
		{
			CloseGCFFile();
		}
	}
}
