/*
 * A Windows Forms main window for browsing a GCF file, held as an unmanaged pointer. It shows a
 * directory tree on the left, the selected node's contents in a list on the right, a read-only
 * console for messages below, and file details in the status bar. Files are opened through the
 * open dialog or the recent-files submenu, and both paths pass the file name to OpenGCFFile. A
 * right-click stores the clicked tree node or list item in ContextNode or ContextItem. The
 * Extract, Expand All and Collapse All handlers then act on that stored node or item and set it
 * back to null.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GCFScape
{
	public partial class CGCFScape : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ContextMenu mnuGCFTreeItem;
		private System.Windows.Forms.MenuItem btnExtractGCFTreeItem;
		private System.Windows.Forms.ContextMenu mnuGCFListViewItem;
		private System.Windows.Forms.MenuItem btnExtractGCFListViewItem;
		private System.Windows.Forms.Panel pnlConsole;
		private System.Windows.Forms.Splitter splConsole;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Splitter splMain;
		private System.Windows.Forms.TreeView treGCFFile;
		private System.Windows.Forms.RichTextBox txtConsole;
		private System.Windows.Forms.ContextMenu mnuConsole;
		private System.Windows.Forms.MenuItem btnCopyConsoleText;
		private System.Windows.Forms.MenuItem btnConsoleSpace1;
		private System.Windows.Forms.MenuItem btnClearConsoleText;
		private System.Windows.Forms.ListView lstGCFFile;
		private System.Windows.Forms.ColumnHeader colItemName;
		private System.Windows.Forms.ColumnHeader colItemSize;
		private System.Windows.Forms.ColumnHeader colItemExt;
		private System.Windows.Forms.MenuItem btnSelectAllConsoleText;
		private System.Windows.Forms.MenuItem btnRecentFiles;
		private System.Windows.Forms.MenuItem btnGCFTreeItemSpace1;
		private System.Windows.Forms.MenuItem btnGCFTreeItemExpandAll;
		private System.Windows.Forms.MenuItem btnGCFTreeItemCollapseAll;
		private System.Windows.Forms.MenuItem btnExecuteGCFListViewItem;
		private CAbout About;
		/// <summary>
		/// Unmanaged handle passed to the Module functions; CloseGCFFile reads from it before
		/// clearing the view.
		/// </summary>
		private unsafe GCF* GCFFile;
		/// <summary>
		/// Set by a right-click on a tree node and cleared after an extract, expand or collapse
		/// action, so each menu action applies to the node that was clicked.
		/// </summary>
		private GCFTreeNode ContextNode;
		private GCFListViewItem ContextItem;
		/// <summary>
		/// Recent file paths, newest first, capped at 8 by AddRecentFile; their order matches the
		/// order of the Recent Items submenu entries.
		/// </summary>
		private ArrayList RecentFiles;
		private System.Windows.Forms.MenuItem btnExecuteGCFTreeItem;
		private String sTempDirectory;
		private System.Windows.Forms.MainMenu mnuMain;
		private System.Windows.Forms.MenuItem btnFileMenu;
		private System.Windows.Forms.MenuItem btnOpen;
		private System.Windows.Forms.MenuItem btnFileLine1;
		private System.Windows.Forms.MenuItem btnExit;
		private System.Windows.Forms.StatusBar barMain;
		private System.Windows.Forms.StatusBarPanel pnlFile;
		private System.Windows.Forms.StatusBarPanel pnlFileSize;
		private System.Windows.Forms.StatusBarPanel pnlUsedBlocks;
		private System.Windows.Forms.OpenFileDialog dlgOpenGCFFile;
		private System.Windows.Forms.MenuItem btnView;
		private System.Windows.Forms.MenuItem btnIcons;
		private System.Windows.Forms.MenuItem btnList;
		private System.Windows.Forms.MenuItem btnDetails;
		private System.Windows.Forms.ImageList imgSmall;
		private System.Windows.Forms.ImageList imgBig;
		private System.Windows.Forms.MenuItem btnHelp;
		private System.Windows.Forms.MenuItem btnAbout;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
            base.Dispose(disposing);
		}
		
		private void btnOpen_Click(object sender, System.EventArgs e)
		{
			if (dlgOpenGCFFile.ShowDialog() == DialogResult.OK)
			{
				OpenGCFFile(dlgOpenGCFFile.FileName);
			}
		}
	
		/// <summary>
		/// The clicked entry's Index in the submenu equals its position in RecentFiles, because
		/// UpdateRecentFiles adds the entries in list order.
		/// </summary>
		private void btnRecentFile_Click(object sender, System.EventArgs e)
		{
			OpenGCFFile((String)(RecentFiles[((MenuItem) sender).Index]));
		}

        /// <summary>
        /// Copies at most iLength bytes of an ANSI copy of sString into cString, so the caller's
        /// buffer must hold at least iLength bytes; the temporary unmanaged copy is freed
        /// afterwards.
        /// </summary>
        private unsafe void StringToCharPointer(String sString, sbyte* cString, int iLength)
        {
            sbyte* pTemp;
            unsafe
            {
                IntPtr result = Marshal.StringToHGlobalAnsi(sString);
                pTemp = (sbyte*)result.ToPointer();
                Module.strncpy(cString, pTemp, (uint)iLength);
            }
            IntPtr ptr = new IntPtr(pTemp);
            Marshal.FreeHGlobal(ptr);
        }

        /// <summary>
        /// Empties the tree and the list in batched updates, then builds the file name from
        /// Module.bb before calling Module.az. The closed message is written only when az returns
        /// true, but the status bar and the title are reset either way.
        /// </summary>
        private unsafe void CloseGCFFile()
        {
            treGCFFile.BeginUpdate();
            treGCFFile.Nodes.Clear();
            treGCFFile.EndUpdate();
            lstGCFFile.BeginUpdate();
            lstGCFFile.Items.Clear();
            lstGCFFile.EndUpdate();
            String sFileName = new String(Module.bb(GCFFile));
            if (Module.az(GCFFile))
            {
                Color result = Color.Green;
                Color colour = result;
                WriteLine(sFileName + " closed.", colour);
            }
            pnlFile.Text = "";
            pnlFileSize.Text = "0 B";
            pnlUsedBlocks.Text = "0/0";
            base.Text = "GCFScape";
        }

        /// <summary>
        /// Rebuilds the whole tree from a new node named "root" with index arguments 0, 0. The
        /// overload fills it recursively, then the node is expanded and its children are listed,
        /// all inside one BeginUpdate/EndUpdate batch.
        /// </summary>
        private void PopulateTree()
        {
            GCFTreeNode gCFTreeNode = new GCFTreeNode("root", 0, 0);
            treGCFFile.BeginUpdate();
            treGCFFile.Nodes.Clear();
            PopulateTree(gCFTreeNode);
            treGCFFile.Nodes.Add(gCFTreeNode);
            gCFTreeNode.Expand();
            PopulateList(gCFTreeNode);
            treGCFFile.EndUpdate();
        }

        private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Each view handler checks only its own menu item so the three behave as a radio group,
		/// matching the list's current View.
		/// </summary>
		private void btnIcons_Click(object sender, System.EventArgs e)
		{
			btnIcons.Checked = true;
			btnList.Checked = false;
			btnDetails.Checked = false;
			lstGCFFile.View = View.LargeIcon;
		}
		
		private void btnList_Click(object sender, System.EventArgs e)
		{
			btnIcons.Checked = false;
			btnList.Checked = true;
			btnDetails.Checked = false;
			lstGCFFile.View = View.List;
		}
		
		private void btnDetails_Click(object sender, System.EventArgs e)
		{
			btnIcons.Checked = false;
			btnList.Checked = false;
			btnDetails.Checked = true;
			lstGCFFile.View = View.Details;
		}
		
		private void btnAbout_Click(object sender, System.EventArgs e)
		{
			About.ShowDialog();
		}

		/// <summary>
		/// Any change of tree selection, by mouse or from code, refills the right-hand list with
		/// that node's children.
		/// </summary>
		private void treGCFFile_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (e.Node != null)
				PopulateList(e.Node);
		}

		/// <summary>
		/// Only type 0 entries navigate; setting SelectedNode raises AfterSelect, which repopulates
		/// the list with that entry's children.
		/// </summary>
		private void lstGCFFile_DoubleClick(object sender, System.EventArgs e)
		{
			if (lstGCFFile.SelectedItems.Count != 0)
			{
				GCFTreeNode gCFTreeNode = ((GCFListViewItem)(lstGCFFile.SelectedItems[0])).GetTreeNode();
				if (gCFTreeNode.GetTreeNodeType() == 0)
				{
					treGCFFile.SelectedNode = gCFTreeNode;
				}
			}
		}

		/// <summary>
		/// Shows the tree's context menu only over an actual node; a type 1 node gets Execute only,
		/// any other type gets the separator plus Expand All and Collapse All instead.
		/// </summary>
		private void treGCFFile_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				TreeNode nodeAt = treGCFFile.GetNodeAt(e.X, e.Y);
				if (nodeAt != null)
				{
					ContextNode = (GCFTreeNode)nodeAt;
					if (ContextNode.GetTreeNodeType() == 1)
					{
						btnExecuteGCFTreeItem.Visible = true;
						btnGCFTreeItemSpace1.Visible = false;
						btnGCFTreeItemExpandAll.Visible = false;
						btnGCFTreeItemCollapseAll.Visible = false;
					}
					else
					{
						btnExecuteGCFTreeItem.Visible = false;
						btnGCFTreeItemSpace1.Visible = true;
						btnGCFTreeItemExpandAll.Visible = true;
						btnGCFTreeItemCollapseAll.Visible = true;
					}
					Point position = default(Point);
					position = new Point(e.X, e.Y);
					mnuGCFTreeItem.Show(treGCFFile, position);
				}
			}
		}

		/// <summary>
		/// Extraction is named after the node's text and located by its directory index;
		/// ContextNode is cleared whether or not a folder was chosen.
		/// </summary>
		private void btnExtractGCFTreeItem_Click(object sender, System.EventArgs e)
		{
			if (ContextNode != null)
			{
				ExtractBaseItem(ContextNode.Text, ContextNode.GetDirectoryIndex());
				ContextNode = null;
			}
		}

		private void btnGCFTreeItemExpandAll_Click(object sender, System.EventArgs e)
		{
			if (ContextNode != null)
			{
				treGCFFile.BeginUpdate();
				ContextNode.ExpandAll();
				treGCFFile.EndUpdate();
				ContextNode = null;
			}
		}

		private void btnGCFTreeItemCollapseAll_Click(object sender, System.EventArgs e)
		{
			if (ContextNode != null)
			{
				treGCFFile.BeginUpdate();
				ContextNode.Collapse();
				treGCFFile.EndUpdate();
				ContextNode = null;
			}
		}

		/// <summary>
		/// Same as the tree menu, but only Execute's visibility depends on the item type (shown for
		/// type 1); Extract is always shown.
		/// </summary>
		private void lstGCFFile_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ListViewItem itemAt = lstGCFFile.GetItemAt(e.X, e.Y);
				if (itemAt != null)
				{
					ContextItem = (GCFListViewItem) itemAt;
					if (ContextItem.GetListViewItemType() == 1)
					{
						btnExecuteGCFListViewItem.Visible = true;
					}
					else
					{
						btnExecuteGCFListViewItem.Visible = false;
					}
					Point position = default(Point);
					position = new Point(e.X, e.Y);
					mnuGCFListViewItem.Show(lstGCFFile, position);
				}
			}
		}

		private void btnExtractGCFListViewItem_Click(object sender, System.EventArgs e)
		{
			if (ContextItem != null)
			{
				ExtractBaseItem(ContextItem.Text, ContextItem.GetDirectoryIndex());
				ContextItem = null;
			}
		}

        /// <summary>
        /// BrowseForFolder returning null (no folder chosen) skips everything. Otherwise the start
        /// message, the extraction and "Done." run in that order, and "Done." is written whenever
        /// ExtractItem returns.
        /// </summary>
        private void ExtractBaseItem(String sItem, int iDirectoryIndex)
        {
            String sDirectory = BrowseForFolder();
            if (sDirectory != null)
            {
                Color result;
                Color colour;
                Color colour2 = Color.Green;
                Color colour3 = colour2;
                WriteLine("Extracting " + sItem + " to " + sDirectory + ".", colour3);
                ExtractItem(sDirectory, iDirectoryIndex);
                colour = Color.Green;
                result = colour;
                WriteLine("Done.", result);
            }
        }

        /// <summary>
        /// Select All is enabled only when the console holds some text.
        /// </summary>
        private void txtConsole_TextChanged(object sender, System.EventArgs e)
		{
			btnSelectAllConsoleText.Enabled = (txtConsole.TextLength != 0);
		}

		/// <summary>
		/// Copy is enabled only while part of the console text is selected.
		/// </summary>
		private void txtConsole_SelectionChanged(object sender, System.EventArgs e)
		{
			btnCopyConsoleText.Enabled = (txtConsole.SelectedText.Length != 0);
		}

		private void btnCopyConsoleText_Click(object sender, System.EventArgs e)
		{
			Clipboard.SetDataObject(txtConsole.SelectedText, true);
		}

		private void btnSelectAllConsoleText_Click(object sender, System.EventArgs e)
		{
			// Under Mono, SelectAll selects nothing the first time; Select takes the whole text, but
			// raises SelectionChanged before the selection is whole, so Copy is enabled here.
			txtConsole.Select(0, txtConsole.TextLength);
			txtConsole_SelectionChanged(txtConsole, EventArgs.Empty);
		}

		private void btnClearConsoleText_Click(object sender, System.EventArgs e)
		{
			// Under Mono, clearing a selection that spans lines throws while the scrollbar shrinks.
			txtConsole.Select(0, 0);
			txtConsole.Clear();
		}

		/// <summary>
		/// Splits the client width evenly by integer division, so any remainder stays unused; for
		/// example, 427 px over 3 columns gives 142 px each, leaving 1 px.
		/// </summary>
		private void lstGCFFile_Resize(object sender, System.EventArgs e)
		{
			int i;
			int num;
            Size clientSize = lstGCFFile.ClientSize;
			num = clientSize.Width / lstGCFFile.Columns.Count;
			for (i = 0; i < lstGCFFile.Columns.Count; i++)
			{
				lstGCFFile.Columns[i].Width = num;
			}
		}

		/// <summary>
		/// Gives the file panel half the width and the other two a quarter each; for example, 680
		/// px gives 340, 170 and 170. The quarter is raised to panel 0's MinWidth when smaller, so
		/// the panels can then exceed the bar's width.
		/// </summary>
		private void barMain_SizeChanged(object sender, System.EventArgs e)
		{
			int num;
            Size clientSize = barMain.ClientSize;
			num = clientSize.Width / 4;
			if (num < barMain.Panels[0].MinWidth)
			{
				num = barMain.Panels[0].MinWidth;
			}
			barMain.Panels[0].Width = num * 2;
			barMain.Panels[1].Width = num;
			barMain.Panels[2].Width = num;
		}

		/// <summary>
		/// Matches paths case-insensitively. An existing entry is moved to the front under the new
		/// spelling, or left as is when already first, and nothing else changes. A new path is
		/// inserted first, and entries past the eighth are dropped from the end; for example, 8
		/// entries plus one new one gives 9, then the oldest is removed.
		/// </summary>
		private void AddRecentFile(String sFile)
		{
			int i = 0;
			if (0 < RecentFiles.Count)
			{
				do
				{
					if (((String)(RecentFiles[i])).ToLower().Equals(sFile.ToLower()))
					{

						if (i != 0)
						{
							RecentFiles.RemoveAt(i);
							RecentFiles.Insert(0, sFile);
							UpdateRecentFiles();
						}
						return;
					}
					i++;
				} while (i < RecentFiles.Count);
			}
			RecentFiles.Insert(0, sFile);
			if (RecentFiles.Count > 8)
			{
				do
				{
					RecentFiles.RemoveAt(RecentFiles.Count - 1);
				} while (RecentFiles.Count > 8);
			}
			UpdateRecentFiles();
		}

        /// <summary>
        /// Rebuilds the submenu from scratch each time so the menu indices stay aligned with
        /// RecentFiles; the submenu is hidden while the list is empty.
        /// </summary>
        private void UpdateRecentFiles()
        {
            btnRecentFiles.MenuItems.Clear();
            int i = 0;
            if (0 < RecentFiles.Count)
            {
                do
                {
                    MenuItem item = new MenuItem((String)(RecentFiles[i]));
                    item.Click += new EventHandler(btnRecentFile_Click);
                    btnRecentFiles.MenuItems.Add(item);
                    i++;
                } while (i < RecentFiles.Count);
            }
            btnRecentFiles.Visible = (RecentFiles.Count != 0);
        }

        /// <summary>
        /// Designer layout. Recent Items takes index 1 in the File menu, between Open and the
        /// separator. The list starts in List view while Icons is the checked menu item, and the
        /// console panel is docked below a 5 px splitter.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CGCFScape));
            this.mnuMain = new System.Windows.Forms.MainMenu();
            this.btnFileMenu = new System.Windows.Forms.MenuItem();
            this.btnOpen = new System.Windows.Forms.MenuItem();
            this.btnFileLine1 = new System.Windows.Forms.MenuItem();
            this.btnExit = new System.Windows.Forms.MenuItem();
            this.btnView = new System.Windows.Forms.MenuItem();
            this.btnIcons = new System.Windows.Forms.MenuItem();
            this.btnList = new System.Windows.Forms.MenuItem();
            this.btnDetails = new System.Windows.Forms.MenuItem();
            this.btnHelp = new System.Windows.Forms.MenuItem();
            this.btnAbout = new System.Windows.Forms.MenuItem();
            this.pnlConsole = new System.Windows.Forms.Panel();
            this.txtConsole = new System.Windows.Forms.RichTextBox();
            this.mnuConsole = new System.Windows.Forms.ContextMenu();
            this.btnCopyConsoleText = new System.Windows.Forms.MenuItem();
            this.btnConsoleSpace1 = new System.Windows.Forms.MenuItem();
            this.btnSelectAllConsoleText = new System.Windows.Forms.MenuItem();
            this.btnClearConsoleText = new System.Windows.Forms.MenuItem();
            this.splConsole = new System.Windows.Forms.Splitter();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lstGCFFile = new System.Windows.Forms.ListView();
            this.colItemName = new System.Windows.Forms.ColumnHeader();
            this.colItemSize = new System.Windows.Forms.ColumnHeader();
            this.colItemExt = new System.Windows.Forms.ColumnHeader();
            this.imgSmall = new System.Windows.Forms.ImageList(this.components);
            this.imgBig = new System.Windows.Forms.ImageList(this.components);
            this.mnuGCFListViewItem = new System.Windows.Forms.ContextMenu();
            this.btnExecuteGCFListViewItem = new System.Windows.Forms.MenuItem();
            this.btnExtractGCFListViewItem = new System.Windows.Forms.MenuItem();
            this.splMain = new System.Windows.Forms.Splitter();
            this.treGCFFile = new System.Windows.Forms.TreeView();
            this.mnuGCFTreeItem = new System.Windows.Forms.ContextMenu();
            this.btnExecuteGCFTreeItem = new System.Windows.Forms.MenuItem();
            this.btnExtractGCFTreeItem = new System.Windows.Forms.MenuItem();
            this.btnGCFTreeItemSpace1 = new System.Windows.Forms.MenuItem();
            this.btnGCFTreeItemExpandAll = new System.Windows.Forms.MenuItem();
            this.btnGCFTreeItemCollapseAll = new System.Windows.Forms.MenuItem();
            this.barMain = new System.Windows.Forms.StatusBar();
            this.pnlFile = new System.Windows.Forms.StatusBarPanel();
            this.pnlFileSize = new System.Windows.Forms.StatusBarPanel();
            this.pnlUsedBlocks = new System.Windows.Forms.StatusBarPanel();
            this.dlgOpenGCFFile = new System.Windows.Forms.OpenFileDialog();
            this.btnRecentFiles = new System.Windows.Forms.MenuItem();
            this.pnlConsole.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFileSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUsedBlocks)).BeginInit();
            this.SuspendLayout();
            this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.btnFileMenu,
                                                                                    this.btnView,
                                                                                    this.btnHelp});
            this.btnFileMenu.Index = 0;
            this.btnFileMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                        this.btnOpen,
                                                                                        this.btnRecentFiles,
                                                                                        this.btnFileLine1,
                                                                                        this.btnExit});
            this.btnFileMenu.Text = "File";
            this.btnOpen.Index = 0;
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            this.btnFileLine1.Index = 2;
            this.btnFileLine1.Text = "-";
            this.btnExit.Index = 3;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnView.Index = 1;
            this.btnView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.btnIcons,
                                                                                    this.btnList,
                                                                                    this.btnDetails});
            this.btnView.Text = "View";
            this.btnIcons.Checked = true;
            this.btnIcons.Index = 0;
            this.btnIcons.Text = "Icons";
            this.btnIcons.Click += new System.EventHandler(this.btnIcons_Click);
            this.btnList.Index = 1;
            this.btnList.Text = "List";
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            this.btnDetails.Index = 2;
            this.btnDetails.Text = "Details";
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            this.btnHelp.Index = 2;
            this.btnHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.btnAbout});
            this.btnHelp.Text = "Help";
            this.btnAbout.Index = 0;
            this.btnAbout.Text = "About";
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            this.pnlConsole.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlConsole.Controls.Add(this.txtConsole);
            this.pnlConsole.DockPadding.Bottom = 8;
            this.pnlConsole.DockPadding.Top = 21;
            this.pnlConsole.Location = new System.Drawing.Point(0, 368);
            this.pnlConsole.Name = "pnlConsole";
            this.pnlConsole.Size = new System.Drawing.Size(680, 144);
            this.pnlConsole.TabIndex = 5;
            this.txtConsole.AcceptsTab = true;
            this.txtConsole.ContextMenu = this.mnuConsole;
            this.txtConsole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConsole.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtConsole.Name = "txtConsole";
            this.txtConsole.ReadOnly = true;
            this.txtConsole.TabIndex = 0;
            this.txtConsole.Text = "";
            this.txtConsole.TextChanged += new System.EventHandler(this.txtConsole_TextChanged);
            this.txtConsole.SelectionChanged += new System.EventHandler(this.txtConsole_SelectionChanged);
            this.mnuConsole.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                       this.btnCopyConsoleText,
                                                                                       this.btnConsoleSpace1,
                                                                                       this.btnSelectAllConsoleText,
                                                                                       this.btnClearConsoleText});
            this.btnCopyConsoleText.Index = 0;
            this.btnCopyConsoleText.Shortcut = System.Windows.Forms.Shortcut.CtrlIns;
            this.btnCopyConsoleText.Text = "Copy";
            this.btnCopyConsoleText.Click += new System.EventHandler(this.btnCopyConsoleText_Click);
            this.btnConsoleSpace1.Index = 1;
            this.btnConsoleSpace1.Text = "-";
            this.btnSelectAllConsoleText.Index = 2;
            this.btnSelectAllConsoleText.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.btnSelectAllConsoleText.Text = "Select All";
            this.btnSelectAllConsoleText.Click += new System.EventHandler(this.btnSelectAllConsoleText_Click);
            this.btnClearConsoleText.Index = 3;
            this.btnClearConsoleText.Text = "Clear All";
            this.btnClearConsoleText.Click += new System.EventHandler(this.btnClearConsoleText_Click);
            this.splConsole.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splConsole.Height = 5;
            this.splConsole.Location = new System.Drawing.Point(0, 363);
            this.splConsole.Name = "splConsole";
            this.splConsole.Size = new System.Drawing.Size(680, 5);
            this.splConsole.TabIndex = 6;
            this.splConsole.TabStop = false;
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.Controls.Add(this.lstGCFFile);
            this.pnlMain.Controls.Add(this.splMain);
            this.pnlMain.Controls.Add(this.treGCFFile);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(680, 363);
            this.pnlMain.TabIndex = 7;
            this.lstGCFFile.AllowColumnReorder = true;
            this.lstGCFFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                         this.colItemName,
                                                                                         this.colItemSize,
                                                                                         this.colItemExt});
            this.lstGCFFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstGCFFile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lstGCFFile.LargeImageList = this.imgBig;
            this.lstGCFFile.Location = new System.Drawing.Point(253, 0);
            this.lstGCFFile.Name = "lstGCFFile";
            this.lstGCFFile.Size = new System.Drawing.Size(427, 363);
            this.lstGCFFile.SmallImageList = this.imgSmall;
            this.lstGCFFile.TabIndex = 1;
            this.lstGCFFile.View = System.Windows.Forms.View.List;
            this.lstGCFFile.DoubleClick += new System.EventHandler(this.lstGCFFile_DoubleClick);
            this.lstGCFFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstGCFFile_MouseUp);
            this.lstGCFFile.Resize += new System.EventHandler(this.lstGCFFile_Resize);
            this.colItemName.Text = "Name";
            this.colItemSize.Text = "Size";
            this.colItemExt.Text = "Type";
            this.imgSmall.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imgSmall.ImageSize = new System.Drawing.Size(16, 16);
            this.imgSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSmall.ImageStream")));
            this.imgSmall.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(255)));
            this.imgBig.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imgBig.ImageSize = new System.Drawing.Size(32, 32);
            this.imgBig.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBig.ImageStream")));
            this.imgBig.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(255)));
            this.mnuGCFListViewItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                               this.btnExecuteGCFListViewItem,
                                                                                               this.btnExtractGCFListViewItem});
            this.btnExecuteGCFListViewItem.Index = 0;
            this.btnExecuteGCFListViewItem.Text = "Execute";
            this.btnExecuteGCFListViewItem.Click += new System.EventHandler(this.btnExecuteGCFListViewItem_Click);
            this.btnExtractGCFListViewItem.Index = 1;
            this.btnExtractGCFListViewItem.Text = "Extract";
            this.btnExtractGCFListViewItem.Click += new System.EventHandler(this.btnExtractGCFListViewItem_Click);
            this.splMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.splMain.Location = new System.Drawing.Point(248, 0);
            this.splMain.Name = "splMain";
            this.splMain.Size = new System.Drawing.Size(5, 363);
            this.splMain.TabIndex = 6;
            this.splMain.TabStop = false;
            this.treGCFFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.treGCFFile.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.treGCFFile.HideSelection = false;
            this.treGCFFile.ImageList = this.imgSmall;
            this.treGCFFile.Location = new System.Drawing.Point(0, 0);
            this.treGCFFile.Name = "treGCFFile";
            this.treGCFFile.Size = new System.Drawing.Size(248, 363);
            this.treGCFFile.TabIndex = 1;
            this.treGCFFile.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treGCFFile_AfterSelect);
            this.treGCFFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treGCFFile_MouseUp);
            this.mnuGCFTreeItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                           this.btnExecuteGCFTreeItem,
                                                                                           this.btnExtractGCFTreeItem,
                                                                                           this.btnGCFTreeItemSpace1,
                                                                                           this.btnGCFTreeItemExpandAll,
                                                                                           this.btnGCFTreeItemCollapseAll});
            this.btnExecuteGCFTreeItem.Index = 0;
            this.btnExecuteGCFTreeItem.Text = "Execute";
            this.btnExecuteGCFTreeItem.Click += new System.EventHandler(this.btnExecuteGCFTreeItem_Click);
            this.btnExtractGCFTreeItem.Index = 1;
            this.btnExtractGCFTreeItem.Text = "Extract";
            this.btnExtractGCFTreeItem.Click += new System.EventHandler(this.btnExtractGCFTreeItem_Click);
            this.btnGCFTreeItemSpace1.Index = 2;
            this.btnGCFTreeItemSpace1.Text = "-";
            this.btnGCFTreeItemExpandAll.Index = 3;
            this.btnGCFTreeItemExpandAll.Text = "Expand All";
            this.btnGCFTreeItemExpandAll.Click += new System.EventHandler(this.btnGCFTreeItemExpandAll_Click);
            this.btnGCFTreeItemCollapseAll.Index = 4;
            this.btnGCFTreeItemCollapseAll.Text = "Collapse All";
            this.btnGCFTreeItemCollapseAll.Click += new System.EventHandler(this.btnGCFTreeItemCollapseAll_Click);
            this.pnlFile.Width = 340;
            this.pnlFileSize.Width = 170;
            this.pnlUsedBlocks.Width = 170;
            this.barMain.Name = "barMain";
            this.barMain.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
                                                                                 this.pnlFile,
                                                                                 this.pnlFileSize,
                                                                                 this.pnlUsedBlocks});
            this.barMain.ShowPanels = true;
            this.barMain.SizeChanged += new System.EventHandler(this.barMain_SizeChanged);
            this.dlgOpenGCFFile.DefaultExt = "gcf";
            this.dlgOpenGCFFile.InitialDirectory = "c:\\program files\\steam\\steamapps";
            this.dlgOpenGCFFile.Title = "Open Half-Life 2 GCF file";
            this.btnRecentFiles.Index = 1;
            this.btnRecentFiles.Text = "Recent Items";
            this.ClientSize = new System.Drawing.Size(680, 534);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.splConsole);
            this.Controls.Add(this.pnlConsole);
            this.Controls.Add(this.barMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mnuMain;
            this.Text = "GCFScape";
            this.Closed += new System.EventHandler(this.CGCFScape_Closed);
            this.pnlConsole.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFileSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUsedBlocks)).EndInit();
            this.ResumeLayout(false);
        }
	}
}
