/*
 * A modal dialog that sets, adds to or removes the lock flag on terrain vertices, choosing them by
 * a height range, by the texture of the quads around them, or by both. The constructor scans the
 * terrain's heights to show Min/Max labels and to limit the two spin boxes. Apply checks the
 * input, records an undo event before each pass it runs, runs the height pass and then the texture
 * pass, and closes with OK. Each warning returns early and leaves the dialog open. The "..."
 * button fills the texture box from a shared texture browser.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TG.Engine;
using TG.UndoRedo;

namespace TG.Forms
{
	public class frmLock : Form
	{
		/// <summary>
		/// Gives access to the terrain grid, the texture list and the undo manager. Every pass in
		/// Apply writes straight into Engine.Terrain.
		/// </summary>
		private clsEngine Engine;
		/// <summary>
		/// Shared browser dialog: after ShowDialog, its bNewTexSelected flag and
		/// pnlTextureList.tSelection are read.
		/// </summary>
		private frmBrowseTextures BrowseTextures;
		private Container components = null;
		private GroupBox grpBounds;
		/// <summary>
		/// The designer sets ±8192 limits on both spin boxes, and UpdateRanges replaces them when
		/// the form is built.
		/// </summary>
		private NumericUpDown numUpper;
		private NumericUpDown numLower;
		private GroupBox grpOptions;
		private Button cmdApply;
		private Button cmdCancel;
		private RadioButton radSubtract;
		private Label lblUpper;
		private Label lblLower;
		private RadioButton radAdd;
		private RadioButton radSet;
		private GroupBox grpTexture;
		private Label lblTexture;
		private TextBox txtTexture;
		private Label lblLowerBound;
		private Label lblUpperBound;
		private Button btnTexture;

		/// <summary>
		/// InitializeComponent must run before UpdateRanges, because UpdateRanges writes to labels
		/// and spin boxes that InitializeComponent creates.
		/// </summary>
		public frmLock( clsEngine Engine, frmBrowseTextures BrowseTextures )
		{
			this.Engine = Engine;
			this.BrowseTextures = BrowseTextures;
			this.InitializeComponent();
			UpdateRanges();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpBounds = new GroupBox();
			this.lblUpper = new Label();
			this.lblLower = new Label();
			this.numUpper = new NumericUpDown();
			this.numLower = new NumericUpDown();
			this.grpOptions = new GroupBox();
			this.radSubtract = new RadioButton();
			this.radAdd = new RadioButton();
			this.radSet = new RadioButton();
			this.cmdApply = new Button();
			this.cmdCancel = new Button();
			this.grpTexture = new GroupBox();
			this.lblTexture = new Label();
			this.txtTexture = new TextBox();
			this.lblLowerBound = new Label();
			this.lblUpperBound = new Label();
			this.btnTexture = new Button();
			this.grpBounds.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUpper)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLower)).BeginInit();
			this.grpOptions.SuspendLayout();
			this.grpTexture.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpBounds
			// 
			this.grpBounds.Controls.AddRange( new Control[] {
																this.lblUpperBound,
																this.lblLowerBound,
																this.lblUpper,
																this.lblLower,
																this.numUpper,
																this.numLower} );
			this.grpBounds.FlatStyle = FlatStyle.System;
			this.grpBounds.Location = new Point( 8, 8 );
			this.grpBounds.Name = "grpBounds";
			this.grpBounds.Size = new Size( 272, 80 );
			this.grpBounds.TabIndex = 0;
			this.grpBounds.TabStop = false;
			this.grpBounds.Text = "Bounds:";
			// 
			// lblUpper
			// 
			this.lblUpper.FlatStyle = FlatStyle.System;
			this.lblUpper.Location = new Point( 208, 48 );
			this.lblUpper.Name = "lblUpper";
			this.lblUpper.Size = new Size( 56, 24 );
			this.lblUpper.TabIndex = 5;
			this.lblUpper.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblLower
			// 
			this.lblLower.FlatStyle = FlatStyle.System;
			this.lblLower.Location = new Point( 208, 24 );
			this.lblLower.Name = "lblLower";
			this.lblLower.Size = new Size( 56, 24 );
			this.lblLower.TabIndex = 2;
			this.lblLower.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// numUpper
			// 
			this.numUpper.Increment = new decimal( new int[] {128, 0, 0, 0} );
			this.numUpper.Location = new Point( 104, 48 );
			this.numUpper.Maximum = new decimal( new int[] {8192, 0, 0, 0} );
			this.numUpper.Minimum = new decimal( new int[] {8192, 0, 0, -2147483648} );
			this.numUpper.Name = "numUpper";
			this.numUpper.Size = new Size( 96, 20 );
			this.numUpper.TabIndex = 4;
			// 
			// numLower
			// 
			this.numLower.Increment = new decimal( new int[] {128, 0, 0, 0} );
			this.numLower.Location = new Point( 104, 24 );
			this.numLower.Maximum = new decimal( new int[] {8192, 0, 0, 0} );
			this.numLower.Minimum = new decimal( new int[] {8192, 0, 0, -2147483648} );
			this.numLower.Name = "numLower";
			this.numLower.Size = new Size( 96, 20 );
			this.numLower.TabIndex = 1;
			// 
			// grpOptions
			// 
			this.grpOptions.Controls.AddRange( new Control[] {
																 this.radSubtract,
																 this.radAdd,
																 this.radSet} );
			this.grpOptions.FlatStyle = FlatStyle.System;
			this.grpOptions.Location = new Point( 8, 160 );
			this.grpOptions.Name = "grpOptions";
			this.grpOptions.Size = new Size( 272, 104 );
			this.grpOptions.TabIndex = 2;
			this.grpOptions.TabStop = false;
			this.grpOptions.Text = "Options:";
			// 
			// radSubtract
			// 
			this.radSubtract.Location = new Point( 8, 72 );
			this.radSubtract.Name = "radSubtract";
			this.radSubtract.Size = new Size( 136, 24 );
			this.radSubtract.TabIndex = 2;
			this.radSubtract.Text = "Subtract From Locked";
			// 
			// radAdd
			// 
			this.radAdd.Location = new Point( 8, 48 );
			this.radAdd.Name = "radAdd";
			this.radAdd.Size = new Size( 136, 24 );
			this.radAdd.TabIndex = 1;
			this.radAdd.Text = "Add To Locked";
			// 
			// radSet
			// 
			this.radSet.Checked = true;
			this.radSet.Location = new Point( 8, 24 );
			this.radSet.Name = "radSet";
			this.radSet.Size = new Size( 136, 24 );
			this.radSet.TabIndex = 0;
			this.radSet.TabStop = true;
			this.radSet.Text = "Set To Locked";
			// 
			// cmdApply
			// 
			this.cmdApply.FlatStyle = FlatStyle.System;
			this.cmdApply.Location = new Point( 144, 272 );
			this.cmdApply.Name = "cmdApply";
			this.cmdApply.Size = new Size( 64, 24 );
			this.cmdApply.TabIndex = 3;
			this.cmdApply.Text = "&Apply";
			this.cmdApply.Click += new System.EventHandler( cmdApply_Click );
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.FlatStyle = FlatStyle.System;
			this.cmdCancel.Location = new Point( 216, 272 );
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size( 64, 24 );
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler( cmdCancel_Click );
			// 
			// grpTexture
			// 
			this.grpTexture.Controls.AddRange( new Control[] {
																 this.btnTexture,
																 this.txtTexture,
																 this.lblTexture} );
			this.grpTexture.FlatStyle = FlatStyle.System;
			this.grpTexture.Location = new Point( 8, 96 );
			this.grpTexture.Name = "grpTexture";
			this.grpTexture.Size = new Size( 272, 56 );
			this.grpTexture.TabIndex = 1;
			this.grpTexture.TabStop = false;
			this.grpTexture.Text = "Texture:";
			// 
			// lblTexture
			// 
			this.lblTexture.FlatStyle = FlatStyle.System;
			this.lblTexture.Location = new Point( 8, 24 );
			this.lblTexture.Name = "lblTexture";
			this.lblTexture.Size = new Size( 88, 24 );
			this.lblTexture.TabIndex = 0;
			this.lblTexture.Text = "Texture:";
			// 
			// txtTexture
			// 
			this.txtTexture.Location = new Point( 104, 24 );
			this.txtTexture.Name = "txtTexture";
			this.txtTexture.Size = new Size( 128, 20 );
			this.txtTexture.TabIndex = 1;
			this.txtTexture.Text = "";
			// 
			// lblLowerBound
			// 
			this.lblLowerBound.FlatStyle = FlatStyle.System;
			this.lblLowerBound.Location = new Point( 8, 24 );
			this.lblLowerBound.Name = "lblLowerBound";
			this.lblLowerBound.Size = new Size( 88, 24 );
			this.lblLowerBound.TabIndex = 0;
			this.lblLowerBound.Text = "Lower Bound:";
			// 
			// lblUpperBound
			// 
			this.lblUpperBound.FlatStyle = FlatStyle.System;
			this.lblUpperBound.Location = new Point( 8, 48 );
			this.lblUpperBound.Name = "lblUpperBound";
			this.lblUpperBound.Size = new Size( 88, 24 );
			this.lblUpperBound.TabIndex = 3;
			this.lblUpperBound.Text = "Upper Bound:";
			// 
			// btnTexture
			// 
			this.btnTexture.FlatStyle = FlatStyle.System;
			this.btnTexture.Location = new Point( 240, 24 );
			this.btnTexture.Name = "btnTexture";
			this.btnTexture.Size = new Size( 24, 24 );
			this.btnTexture.TabIndex = 2;
			this.btnTexture.Text = "...";
			this.btnTexture.Click += new System.EventHandler( btnTexture_Click );
			// 
			// frmLock
			// 
			this.AcceptButton = this.cmdApply;
			this.AutoScaleBaseSize = new Size( 5, 13 );
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size( 288, 304 );
			this.Controls.AddRange( new Control[] {
													  this.grpTexture,
													  this.cmdApply,
													  this.cmdCancel,
													  this.grpOptions,
													  this.grpBounds} );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLock";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Lock Terrain";
			this.grpBounds.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.numUpper)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLower)).EndInit();
			this.grpOptions.ResumeLayout( false );
			this.grpTexture.ResumeLayout( false );
			this.ResumeLayout( false );
		}
		#endregion

		/// <summary>
		/// The text box changes only when the browser reports a new selection, so closing the
		/// browser without one keeps the earlier name.
		/// </summary>
		private void btnTexture_Click( object sender, EventArgs e )
		{
			BrowseTextures.ShowDialog();
			if( BrowseTextures.bNewTexSelected )
			{
				txtTexture.Text = Engine.Textures.GetTextureName( BrowseTextures.pnlTextureList.tSelection );
			}
		}

		private void cmdApply_Click( object sender, EventArgs e )
		{
			// For example, lower 0, upper 0 and a blank or all-space texture give this warning.
			// Nothing is changed and no undo event is recorded.
			if( numLower.Value == 0m
				&& numUpper.Value == 0m
				&& txtTexture.Text.Trim().Length == 0 )
			{
				MessageBox.Show( "No operation selected.", "Terrain Generator", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			// A height range is in use when either bound is non-zero. Lower must be strictly below
			// upper: 0 and 128 pass, while 128 and 128 are rejected before any change.
			if( numLower.Value != 0m || numUpper.Value != 0m )
			{
				// check the bounds
				if( numLower.Value >= numUpper.Value )
				{
					MessageBox.Show( "Lower bound must be smaller then upper bound.", "Terrain Generator", MessageBoxButtons.OK, MessageBoxIcon.Warning );
					return;
				}

				Cursor = Cursors.WaitCursor;
				// The undo event is recorded before any flag is touched, so the manager can
				// capture the state before the lock changes.
				Engine.UndoRedoManager.AddEvent( enmUndoRedoEvent.numLockTerrain );
				// perform the check
				float fLock = (float)numLower.Value;
				float fUnlock = (float)numUpper.Value;
				if( radSet.Checked == true )
				{
					// Set first clears every vertex, then locks those whose Z lies in the closed
					// range. With -128..128, Z=128 is locked and Z=128.5 is not.
					for( int x = 0; x < Engine.Terrain.iXSize; x++ )
					{
						for( int z = 0; z < Engine.Terrain.iYSize; z++ )
						{
							Engine.Terrain.vVertices[x, z].bLocked = false;
							if( Engine.Terrain.vVertices[x, z].vVertex.Z >= fLock
								&& Engine.Terrain.vVertices[x, z].vVertex.Z <= fUnlock )
							{
								Engine.Terrain.vVertices[x, z].bLocked = true;
							}
						}
					}
				}
				else if( radAdd.Checked == true )
				{
					// Add only sets flags, so locks outside the range stay as they were.
					for( int x = 0; x < Engine.Terrain.iXSize; x++ )
					{
						for( int z = 0; z < Engine.Terrain.iYSize; z++ )
						{
							if( Engine.Terrain.vVertices[x, z].vVertex.Z >= fLock
								&& Engine.Terrain.vVertices[x, z].vVertex.Z <= fUnlock )
							{
								Engine.Terrain.vVertices[x, z].bLocked = true;
							}
						}
					}
				}
				else if( radSubtract.Checked == true )
				{
					// Subtract only clears flags inside the range, and vertices outside it keep
					// their state.
					for( int x = 0; x < Engine.Terrain.iXSize; x++ )
					{
						for( int z = 0; z < Engine.Terrain.iYSize; z++ )
						{
							if( Engine.Terrain.vVertices[x, z].vVertex.Z >= fLock
								&& Engine.Terrain.vVertices[x, z].vVertex.Z <= fUnlock )
							{
								Engine.Terrain.vVertices[x, z].bLocked = false;
							}
						}
					}
				}
				Cursor = Cursors.Default;
			}

			if( txtTexture.Text.Trim().Length != 0 )
			{
				Texture tTexture;
				// If the name is not found the method returns here, but a height pass that already
				// ran stays applied, with its undo event recorded.
				if( !Engine.Textures.GetTextureByName( txtTexture.Text, out tTexture ) )
				{
					MessageBox.Show( "Texture \"" + txtTexture.Text + "\" not found.", "Terrain Generator", MessageBoxButtons.OK, MessageBoxIcon.Warning );
					return;
				}
				Cursor = Cursors.WaitCursor;
				// When both passes run, this is a second undo event, separate from the one made
				// for the height pass.
				Engine.UndoRedoManager.AddEvent( enmUndoRedoEvent.numLockTerrain );
				// perform the check
				if( radSet.Checked == true )
				{
					// The height pass, when it ran, already cleared the locks and set its range.
					if( numLower.Value == 0m && numUpper.Value == 0m )
					{
						for( int x = 0; x < Engine.Terrain.iXSize; x++ )
						{
							for( int z = 0; z < Engine.Terrain.iYSize; z++ )
							{
								Engine.Terrain.vVertices[x, z].bLocked = false;
							}
						}
					}
					// Quads run to size-1 in each direction. Each matching quad locks its four
					// corners: quad [2,3] locks vertices [2,3], [3,3], [2,4] and [3,4].
					for( int x = 0; x < Engine.Terrain.iXSize - 1; x++ )
					{
						for( int z = 0; z < Engine.Terrain.iYSize - 1; z++ )
						{
							if( Engine.Terrain.qQuads[x, z].tTexture.Equals( tTexture ) == true )
							{
								Engine.Terrain.vVertices[x, z].bLocked = true;
								Engine.Terrain.vVertices[x + 1, z].bLocked = true;
								Engine.Terrain.vVertices[x, z + 1].bLocked = true;
								Engine.Terrain.vVertices[x + 1, z + 1].bLocked = true;
							}
						}
					}
				}
				else if( radAdd.Checked == true )
				{
					for( int x = 0; x < Engine.Terrain.iXSize - 1; x++ )
					{
						for( int z = 0; z < Engine.Terrain.iYSize - 1; z++ )
						{
							if( Engine.Terrain.qQuads[x, z].tTexture.Equals( tTexture ) == true )
							{
								Engine.Terrain.vVertices[x, z].bLocked = true;
								Engine.Terrain.vVertices[x + 1, z].bLocked = true;
								Engine.Terrain.vVertices[x, z + 1].bLocked = true;
								Engine.Terrain.vVertices[x + 1, z + 1].bLocked = true;
							}
						}
					}
				}
				else if( radSubtract.Checked == true )
				{
					// All four corners are unlocked, including vertices shared with neighbouring
					// quads of another texture.
					for( int x = 0; x < Engine.Terrain.iXSize - 1; x++ )
					{
						for( int z = 0; z < Engine.Terrain.iYSize - 1; z++ )
						{
							if( Engine.Terrain.qQuads[x, z].tTexture.Equals( tTexture ) == true )
							{
								Engine.Terrain.vVertices[x, z].bLocked = false;
								Engine.Terrain.vVertices[x + 1, z].bLocked = false;
								Engine.Terrain.vVertices[x, z + 1].bLocked = false;
								Engine.Terrain.vVertices[x + 1, z + 1].bLocked = false;
							}
						}
					}
				}
				Cursor = Cursors.Default;
			}
			// Apply has no designer DialogResult, so that a mistake above keeps the dialog open.
			DialogResult = DialogResult.OK;
		}

		private void cmdCancel_Click( object sender, EventArgs e )
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// The scan starts from vertex [0,0], so the grid must hold at least one vertex. It then
		/// finds the lowest and highest Z over every vertex.
		/// </summary>
		private void UpdateRanges()
		{
			float fLow, fHigh;
			fLow = fHigh = Engine.Terrain.vVertices[0, 0].vVertex.Z;
			int i, j;
			for( i = 0; i < Engine.Terrain.iXSize; i++ )
			{
				for( j = 0; j < Engine.Terrain.iYSize; j++ )
				{
					if( Engine.Terrain.vVertices[i, j].vVertex.Z > fHigh )
					{
						fHigh = Engine.Terrain.vVertices[i, j].vVertex.Z;
					}
					if( Engine.Terrain.vVertices[i, j].vVertex.Z < fLow )
					{
						fLow = Engine.Terrain.vVertices[i, j].vVertex.Z;
					}
				}
			}
			// The bounds are rounded outward so that they cover every height: -3.2 becomes -4 and
			// 57.1 becomes 58.
			int iLow = (int)Math.Floor( fLow );
			int iHigh = (int)Math.Ceiling( fHigh );
			lblLower.Text = "Min: " + iLow.ToString();
			lblUpper.Text = "Max: " + iHigh.ToString();
			// These replace the designer's ±8192 limits, so both spin boxes stay within the
			// terrain's actual height range, widened to take in 0: 0 to 0 is "no height range",
			// and a limit past 0 would move both boxes off it, so a lock by texture alone could
			// not be asked for.
			numLower.Minimum = Math.Min( iLow, 0 );
			numUpper.Minimum = Math.Min( iLow, 0 );
			numLower.Maximum = Math.Max( iHigh, 0 );
			numUpper.Maximum = Math.Max( iHigh, 0 );
		}
	}
}
