/*
 * Shows a texture picker for the engine's loaded WAD files. A tree on the left lists each WAD
 * either by its directory listings or as a flat list of textures, and selecting a node fills the
 * picture panel with thumbnails. The filter box and the size combo rebuild that panel from the
 * last node that produced content. Double-clicking a thumbnail or a single-texture tree node sets
 * bNewTexSelected and hides the form. Closing is cancelled and only hides it, so the result stays
 * in bNewTexSelected and in the panel's selection fields.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TG.Engine;
using TG.Engine.WAD;

namespace TG.Forms
{
	public class frmBrowseTextures : System.Windows.Forms.Form
	{
		#region Member Variables
		/// <summary>
		/// Set to true only when a texture is confirmed by a double-click. On close it is reset to
		/// false only if the panel has no selection (iSelected == -1).
		/// </summary>
		public bool bNewTexSelected;

		/// <summary>
		/// Guards Load so the tree is built only once for this instance.
		/// </summary>
		private bool bLoaded;
		/// <summary>
		/// The node kind decides what selecting the node shows. numEmpty shows nothing, numListing
		/// draws texture numbers from a directory listing's Index entries, numTextures shows a
		/// whole WAD's textures, and numTexture shows one texture.
		/// </summary>
		private enum enmNodeType : int
		{
			numEmpty   = 0,
			numListing = 1,
			numTextures = 2,
			numTexture = 3
		}

		/// <summary>
		/// Carries its kind, the list it draws textures from, and a Texture. For list nodes only
		/// that Texture's bWADFile (the WAD index) matters; for single-texture leaves it holds the
		/// full WAD and texture pair.
		/// </summary>
		private class WADTreeNode : System.Windows.Forms.TreeNode
		{
			private enmNodeType NodeType;
			private ArrayList List;
			private Texture Texture;

			public WADTreeNode (string sName)
			{
				this.Text = sName;
				NodeType = enmNodeType.numEmpty;
				List     = null;
				// Zeroed for empty nodes; BuildTextureList returns before it reads them.
				Texture.bWADFile    = 0;
				Texture.sWADTexture = 0;
			}

			public WADTreeNode (string sName, Texture Texture)
			{
				this.Text   = sName;
				NodeType    = enmNodeType.numTexture;
				List        = null;
				this.Texture = Texture;

				// Image 1 of imgWADS marks single-texture leaves.
				this.ImageIndex = 1;
				this.SelectedImageIndex = 1;
			}

			/// <summary>
			/// Used for whole-WAD and listing nodes: the list supplies the textures, so only the
			/// WAD index is kept and the texture number is zeroed.
			/// </summary>
			public WADTreeNode (string sName, enmNodeType NodeType, ArrayList List, byte bWADFile)
			{
				this.Text       = sName;
				this.NodeType   = NodeType;
				this.List       = List;
				Texture.bWADFile    = bWADFile;
				Texture.sWADTexture = 0;
			}

			public WADTreeNode (string sName, enmNodeType NodeType, ArrayList List, Texture Texture)
			{
				this.Text       = sName;
				this.NodeType   = NodeType;
				this.List       = List;
				this.Texture    = Texture;
			}

			public enmNodeType GetNodeType ()
			{
				return NodeType;
			}

			public Texture GetTexture ()
			{
				return Texture;
			}

			public ArrayList GetList ()
			{
				return List;
			}
		}

		/// <summary>
		/// The node whose content the panel currently shows. Size and filter changes rebuild from
		/// it, and DestroyTree clears it.
		/// </summary>
		private WADTreeNode LastValidSelection;

		private clsEngine Engine;
		private System.Windows.Forms.ImageList imgWADS;
		private System.Windows.Forms.Splitter splWADS;
		private System.Windows.Forms.Panel pnlFilters;
		private System.Windows.Forms.ComboBox cboSize;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtFilter;
		private System.Windows.Forms.Panel pnlBrowse;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TreeView treWADS;
		private System.Windows.Forms.Panel pnlLeft;
		private System.Windows.Forms.Panel pnlFill;
		private System.Windows.Forms.Panel pnlTree;
		#endregion

		public clsPictureList pnlTextureList;

		#region Constructor / Destructor
		public frmBrowseTextures (clsEngine pEngine)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent ();

			// Created after InitializeComponent so that pnlBrowse exists to host it. MouseDown
			// records the thumbnail under the pointer, and DoubleClick confirms it.
			pnlTextureList = new clsPictureList(pEngine);
			pnlTextureList.Name = "pnlTextureList";
			pnlTextureList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTextureList_MouseDown);
			pnlTextureList.DoubleClick += new System.EventHandler(this.pnlTextureList_DoubleClick);
			pnlTextureList.Dock = DockStyle.Fill;
			this.pnlBrowse.Controls.Add(this.pnlTextureList);

			this.Engine = pEngine;

			bLoaded = false;
			bNewTexSelected = false;

			LastValidSelection = null;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					this.pnlTextureList.ClearPictureList();
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBrowseTextures));
			this.imgWADS = new System.Windows.Forms.ImageList(this.components);
			this.splWADS = new System.Windows.Forms.Splitter();
			this.pnlFilters = new System.Windows.Forms.Panel();
			this.cboSize = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtFilter = new System.Windows.Forms.TextBox();
			this.pnlBrowse = new System.Windows.Forms.Panel();
			this.pnlLeft = new System.Windows.Forms.Panel();
			this.treWADS = new System.Windows.Forms.TreeView();
			this.pnlFill = new System.Windows.Forms.Panel();
			this.pnlTree = new System.Windows.Forms.Panel();
			this.pnlFilters.SuspendLayout();
			this.pnlLeft.SuspendLayout();
			this.pnlTree.SuspendLayout();
			this.SuspendLayout();
			// 
			// imgWADS
			// 
			this.imgWADS.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgWADS.ImageSize = new System.Drawing.Size(16, 16);
			this.imgWADS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgWADS.ImageStream")));
			this.imgWADS.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// splWADS
			// 
			this.splWADS.Location = new System.Drawing.Point(128, 0);
			this.splWADS.MinExtra = 128;
			this.splWADS.MinSize = 64;
			this.splWADS.Name = "splWADS";
			this.splWADS.Size = new System.Drawing.Size(3, 366);
			this.splWADS.TabIndex = 3;
			this.splWADS.TabStop = false;
			// 
			// pnlFilters
			// 
			this.pnlFilters.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.cboSize,
																					 this.label2,
																					 this.label1,
																					 this.txtFilter});
			this.pnlFilters.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlFilters.Location = new System.Drawing.Point(131, 342);
			this.pnlFilters.Name = "pnlFilters";
			this.pnlFilters.Size = new System.Drawing.Size(491, 24);
			this.pnlFilters.TabIndex = 5;
			// 
			// cboSize
			// 
			this.cboSize.Items.AddRange(new object[] {
														 "32x32",
														 "64x64",
														 "96x96",
														 "128x128",
														 "160x160",
														 "192x192",
														 "224x224",
														 "256x256"});
			this.cboSize.Location = new System.Drawing.Point(32, 2);
			this.cboSize.Name = "cboSize";
			this.cboSize.Size = new System.Drawing.Size(104, 21);
			this.cboSize.TabIndex = 1;
			this.cboSize.Text = "96x96";
			this.cboSize.SelectedIndexChanged += new System.EventHandler(this.cboSize_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(0, 2);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "Size:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(144, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Filter:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFilter
			// 
			this.txtFilter.Location = new System.Drawing.Point(184, 2);
			this.txtFilter.MaxLength = 16;
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.Size = new System.Drawing.Size(104, 20);
			this.txtFilter.TabIndex = 2;
			this.txtFilter.Text = "";
			this.txtFilter.WordWrap = false;
			this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
			// 
			// pnlBrowse
			// 
			this.pnlBrowse.BackColor = System.Drawing.Color.Black;
			this.pnlBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBrowse.Location = new System.Drawing.Point(131, 0);
			this.pnlBrowse.Name = "pnlBrowse";
			this.pnlBrowse.Size = new System.Drawing.Size(491, 342);
			this.pnlBrowse.TabIndex = 6;
			// 
			// pnlLeft
			// 
			this.pnlLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.pnlTree,
																				  this.pnlFill});
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(128, 366);
			this.pnlLeft.TabIndex = 2;
			// 
			// treWADS
			// 
			this.treWADS.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treWADS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treWADS.ImageList = this.imgWADS;
			this.treWADS.Name = "treWADS";
			this.treWADS.Size = new System.Drawing.Size(128, 342);
			this.treWADS.TabIndex = 1;
			this.treWADS.DoubleClick += new System.EventHandler(this.treWADS_DoubleClick);
			this.treWADS.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treWADS_AfterSelect);
			// 
			// pnlFill
			// 
			this.pnlFill.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlFill.Location = new System.Drawing.Point(0, 342);
			this.pnlFill.Name = "pnlFill";
			this.pnlFill.Size = new System.Drawing.Size(128, 24);
			this.pnlFill.TabIndex = 3;
			// 
			// pnlTree
			// 
			this.pnlTree.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.treWADS});
			this.pnlTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTree.Name = "pnlTree";
			this.pnlTree.Size = new System.Drawing.Size(128, 342);
			this.pnlTree.TabIndex = 4;
			// 
			// frmBrowseTextures
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(622, 366);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnlBrowse,
																		  this.pnlFilters,
																		  this.splWADS,
																		  this.pnlLeft});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "frmBrowseTextures";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Terrain Generator Texture Browser";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmBrowseTextures_Closing);
			this.Load += new System.EventHandler(this.frmBrowseTextures_Load);
			this.pnlFilters.ResumeLayout(false);
			this.pnlLeft.ResumeLayout(false);
			this.pnlTree.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Event Handlers
		/// <summary>
		/// Load does not fire again when the hidden form is shown again, and the flag also keeps
		/// any later Load from rebuilding the tree.
		/// </summary>
		private void frmBrowseTextures_Load (object sender, EventArgs e)
		{
			if (!bLoaded)
			{
				BuildTree();
				bLoaded = true;
			}
		}
		#endregion
		#region Methods
		#region BuildTree
		/// <summary>
		/// Rebuilds the tree from scratch under a single "WAD Files" root with one child per WAD,
		/// labelled with its name and texture count. WADs with a listing get nested listing nodes;
		/// others get a numTextures node holding the WAD's Textures list plus one leaf per texture.
		/// BeginUpdate and EndUpdate hold off repainting while nodes are added.
		/// </summary>
		public void BuildTree ()
		{
			treWADS.BeginUpdate();
			DestroyTree();

			treWADS.Nodes.Add(new WADTreeNode("WAD Files"));

			for (int i = 0; i < Engine.Textures.WADS.Count; i++)
			{
				if (Engine.Textures.GetWADHasListing(i))
				{
					treWADS.Nodes[0].Nodes.Add(new WADTreeNode(Engine.Textures.GetWADName(i) + " (" + Engine.Textures.GetTextureCount(i) + " Files)"));
					// Nodes[i] is the node just added, because the root gains exactly one child
					// per WAD in order, so child index equals WAD index.
					BuildListingNode(treWADS.Nodes[0].Nodes[i], i, Engine.Textures.GetWADListings(i));
				}
				else
				{
					treWADS.Nodes[0].Nodes.Add(new WADTreeNode(Engine.Textures.GetWADName(i) + " (" + Engine.Textures.GetTextureCount(i) + " Files)", enmNodeType.numTextures, ((WADFile)Engine.Textures.WADS[i]).Textures, (byte)i));
					// For example, WAD 2 with three textures gets leaves Texture(2,0),
					// Texture(2,1) and Texture(2,2).
					for (int j = 0; j < Engine.Textures.GetTextureCount(i); j++)
						treWADS.Nodes[0].Nodes[i].Nodes.Add(new WADTreeNode(Engine.Textures.GetTextureName(i, j), new Texture((byte)i, (ushort)j)));
				}
			}
			treWADS.Nodes[0].Expand();
			treWADS.EndUpdate();
		}
		#endregion
		#region DestroyTree
		/// <summary>
		/// Clears the selection and LastValidSelection together with the nodes, so a later filter
		/// or size change cannot rebuild from a removed node. The thumbnails are emptied as well.
		/// </summary>
		public void DestroyTree ()
		{
			treWADS.SelectedNode = null;
			LastValidSelection = null;
			this.pnlTextureList.ClearPictureList();
			treWADS.Nodes.Clear();
		}
		#endregion
		#region BuildListingNode
		/// <summary>
		/// Adds one child per listing under nNode, recursing into subdirectories before adding that
		/// listing's own texture leaves. A listing without indexes becomes an empty node whose
		/// selection shows nothing.
		/// </summary>
		private void BuildListingNode (TreeNode nNode, int iWAD, ArrayList Listings)
		{
			if (Listings == null)
				return;

			WADDirListing Listing;

			for (int i = 0; i < Listings.Count; i++)
			{
				Listing = (WADDirListing)Listings[i];

				if (Listing.Indexes.Count == 0)
				{
					nNode.Nodes.Add(new WADTreeNode(Listing.sDirName));
				}
				else
				{
					nNode.Nodes.Add(new WADTreeNode(Listing.sDirName, enmNodeType.numListing, Listing.Indexes, (byte)iWAD));
				}

				// nNode.Nodes[i] is listing i's node because each pass adds exactly one direct
				// child to nNode, which starts out empty.
				if (Listing.Listings.Count != 0)
					BuildListingNode(nNode.Nodes[i], iWAD, Listing.Listings);

				for (int j = 0; j < Listing.Indexes.Count; j++)
				{
					// The last child of nNode is the listing node added in this pass, since the
					// recursion above only adds beneath that node.
					nNode.Nodes[nNode.Nodes.Count - 1].Nodes.Add(new WADTreeNode(
						Engine.Textures.GetTextureName(iWAD, ((Index)Listing.Indexes[j]).iIndex), 
						new Texture((byte)iWAD, (ushort)((Index)Listing.Indexes[j]).iIndex)));
				}
			}
		}
		#endregion
		#region BuildTextureListFromIndexes
		/// <summary>
		/// Fills the panel with WAD iWAD's textures whose numbers come from Index entries. A null
		/// or empty list returns before the panel is cleared, so the previous thumbnails stay.
		/// </summary>
		private void BuildTextureListFromIndexes (int iWAD, ArrayList Indexes)
		{
			if (Indexes == null)
				return;

			if (Indexes.Count == 0)
				return;

			this.pnlTextureList.ClearPictureList();

			int iTexture;

			// A blank or whitespace-only filter adds every texture. Otherwise a texture is added
			// when its name contains the filter text, ignoring case; for example, "Brick" matches
			// "redbrick1".
			if (this.txtFilter.Text.Trim().Length == 0)
			{
				for (int i = 0; i < Indexes.Count; i++)
				{
					iTexture = ((Index)Indexes[i]).iIndex;
					this.pnlTextureList.AddTexture(
						Engine.Textures.GetTexturePath(iWAD, iTexture),
						Engine.Textures.GetTextureName(iWAD, iTexture),
						(byte)iWAD,
						(ushort)iTexture, false);
				}
			}
			else
			{
				for (int i = 0; i < Indexes.Count; i++)
				{
					iTexture = ((Index)Indexes[i]).iIndex;
					if (Engine.Textures.GetTextureName(iWAD, iTexture).ToLower().IndexOf(this.txtFilter.Text.ToLower()) != -1)
					{
						this.pnlTextureList.AddTexture(
							Engine.Textures.GetTexturePath(iWAD, iTexture),
							Engine.Textures.GetTextureName(iWAD, iTexture),
							(byte)iWAD,
							(ushort)iTexture, false);
					}
				}
			}
		}
		#endregion
		#region BuildTextureListFromTextures
		/// <summary>
		/// Whole-WAD variant: the list's entries are never read, only its Count, and position i is
		/// used as the texture number.
		/// </summary>
		private void BuildTextureListFromTextures (int iWAD, ArrayList Textures)
		{
			if (Textures == null)
				return;
			
			if (Textures.Count == 0)
				return;

			this.pnlTextureList.ClearPictureList();

			if (this.txtFilter.Text.Trim().Length == 0)
			{
				for (int i = 0; i < Textures.Count; i++)
				{
					this.pnlTextureList.AddTexture(
						Engine.Textures.GetTexturePath(iWAD, i),
						Engine.Textures.GetTextureName(iWAD, i),
						(byte)iWAD,
						(ushort)i, false);
				}
			}
			else
			{
				for (int i = 0; i < Textures.Count; i++)
				{
					if (Engine.Textures.GetTextureName(iWAD, i).ToLower().IndexOf(this.txtFilter.Text.ToLower()) != -1)
					{
						this.pnlTextureList.AddTexture(
							Engine.Textures.GetTexturePath(iWAD, i),
							Engine.Textures.GetTextureName(iWAD, i),
							(byte)iWAD,
							(ushort)i, false);
					}
				}
			}
		}
		#endregion
		#region BuildTextureList
		/// <summary>
		/// A null or empty node leaves both the panel and LastValidSelection unchanged. Any other
		/// node becomes LastValidSelection. The panel is hidden and a wait cursor is shown while
		/// thumbnails are rebuilt.
		/// </summary>
		private void BuildTextureList (WADTreeNode Node)
		{
			if (Node == null)
				return;

			enmNodeType nType = Node.GetNodeType();

			if (nType == enmNodeType.numEmpty)
				return;
			
			LastValidSelection = Node;
			Texture Texture = Node.GetTexture();

			this.Cursor = Cursors.WaitCursor;
			this.pnlTextureList.Visible = false;

			if (nType == enmNodeType.numTexture)
			{
				this.pnlTextureList.ClearPictureList();
				this.pnlTextureList.AddTexture(
					Engine.Textures.GetTexturePath(Texture.bWADFile, Texture.sWADTexture),
					Engine.Textures.GetTextureName(Texture),
					Texture.bWADFile,
					Texture.sWADTexture, true);
			}
			else if (nType == enmNodeType.numTextures)
			{
				// For list nodes, bWADFile holds the WAD index given to the constructor.
				BuildTextureListFromTextures(Texture.bWADFile, Node.GetList());
			}
			else if (nType == enmNodeType.numListing)
			{
				BuildTextureListFromIndexes(Texture.bWADFile, Node.GetList());
			}

			this.pnlTextureList.Visible = true;
			this.Cursor = Cursors.Default;
		}
		#endregion
		#endregion

		#region UI Event Handlers
		private void treWADS_AfterSelect (object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Repaints the tree so the new selection is drawn before the thumbnails are built.
			treWADS.Refresh();
			BuildTextureList((WADTreeNode)e.Node);
		}

		private void cboSize_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Indexes 0 to 7 map to 32 × (index + 1) pixels, matching the combo items; for
			// example, index 2 gives 96. Any other index leaves the size unchanged but still
			// rebuilds.
			switch (this.cboSize.SelectedIndex)
			{
				case 0:	this.pnlTextureList.SetSize(32);	break;
				case 1:	this.pnlTextureList.SetSize(64);	break;
				case 2:	this.pnlTextureList.SetSize(96);	break;
				case 3:	this.pnlTextureList.SetSize(128);	break;
				case 4:	this.pnlTextureList.SetSize(160);	break;
				case 5:	this.pnlTextureList.SetSize(192);	break;
				case 6:	this.pnlTextureList.SetSize(224);	break;
				case 7:	this.pnlTextureList.SetSize(256);	break;
			}

			BuildTextureList(LastValidSelection);
		}

		private void txtFilter_TextChanged(object sender, System.EventArgs e)
		{
			if (LastValidSelection == null)
				return;
			enmNodeType nType = LastValidSelection.GetNodeType();
			// Single-texture nodes are skipped because the filter is never applied to them.
			if (nType != enmNodeType.numTexture)
				BuildTextureList(LastValidSelection);
		}

		private void pnlTextureList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Sets iSelected, which the DoubleClick handler then checks.
			this.pnlTextureList.GetSelected(e.X, e.Y);
		}

		private void pnlTextureList_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.pnlTextureList.iSelected != -1)
			{
				bNewTexSelected = true;
				this.Hide();
			}
		}

		private void frmBrowseTextures_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A selection still present keeps an earlier confirmation. Cancelling the close keeps
			// the instance alive so it can be shown again.
			if (this.pnlTextureList.iSelected == -1)
				bNewTexSelected = false;
			e.Cancel = true;
			this.Hide();
		}

		private void treWADS_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.treWADS.SelectedNode == null)
				return;
			if (((WADTreeNode)this.treWADS.SelectedNode).GetNodeType() == enmNodeType.numTexture)
			{
				// Writes the panel's selection fields directly, so they describe this leaf's
				// texture. A value of 0 only marks that something is selected (not -1).
				this.pnlTextureList.iSelected = 0;
				this.pnlTextureList.tSelection = ((WADTreeNode)this.treWADS.SelectedNode).GetTexture();
				bNewTexSelected = true;
				this.Hide();
			}
		}
		#endregion
	}
}
