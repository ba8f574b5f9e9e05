/*
 * Replaces one texture with another on every unlocked terrain quad that uses the first texture,
 * with both textures picked by name. The caller primes the dialog with ResetTextures. The two
 * browse buttons fill either name field from a shared browse dialog. Replace checks both names,
 * repaints the matching quads under a single undo event, refreshes texture coordinates and loaded
 * textures, and stores the replacement in tSelection for the caller to read.
 */
namespace TG.Forms
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.ComponentModel;
	using System.Windows.Forms;
	using TG.Engine;

	public class frmReplaceTextures:System.Windows.Forms.Form
	{
		#region Local Variables

		clsEngine Engine;

		frmBrowseTextures BrowseTextures;

		/// <summary>
		/// Texture the caller reads after the dialog closes; ResetTextures sets it from the
		/// starting name, and a completed replace overwrites it with the replacement.
		/// </summary>
		public Texture tSelection;

		private System.Windows.Forms.GroupBox grpReplaceTextures;
		private System.Windows.Forms.TextBox txtTexture;
		private System.Windows.Forms.TextBox txtReplace;
		private System.Windows.Forms.Button cmdBrowseTexture;
		private System.Windows.Forms.Button cmdBrowseReplace;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdReplace;
		private System.Windows.Forms.Label lblReplace;
		private System.Windows.Forms.Label lblTexture;

		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor/Destructor
				
		public frmReplaceTextures(clsEngine pEngine, frmBrowseTextures pBrowseTextures)
		{
			InitializeComponent();

			this.Engine = pEngine;

			this.BrowseTextures = pBrowseTextures;
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Initialization (Windows Form Designer generated code)
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpReplaceTextures = new System.Windows.Forms.GroupBox();
			this.cmdBrowseReplace = new System.Windows.Forms.Button();
			this.cmdBrowseTexture = new System.Windows.Forms.Button();
			this.txtReplace = new System.Windows.Forms.TextBox();
			this.txtTexture = new System.Windows.Forms.TextBox();
			this.lblReplace = new System.Windows.Forms.Label();
			this.lblTexture = new System.Windows.Forms.Label();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdReplace = new System.Windows.Forms.Button();
			this.grpReplaceTextures.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpReplaceTextures
			// 
			this.grpReplaceTextures.Controls.Add(this.cmdBrowseReplace);
			this.grpReplaceTextures.Controls.Add(this.cmdBrowseTexture);
			this.grpReplaceTextures.Controls.Add(this.txtReplace);
			this.grpReplaceTextures.Controls.Add(this.txtTexture);
			this.grpReplaceTextures.Controls.Add(this.lblReplace);
			this.grpReplaceTextures.Controls.Add(this.lblTexture);
			this.grpReplaceTextures.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpReplaceTextures.Location = new System.Drawing.Point(8, 8);
			this.grpReplaceTextures.Name = "grpReplaceTextures";
			this.grpReplaceTextures.Size = new System.Drawing.Size(288, 64);
			this.grpReplaceTextures.TabIndex = 0;
			this.grpReplaceTextures.TabStop = false;
			this.grpReplaceTextures.Text = "Replace Texture:";
			// 
			// cmdBrowseReplace
			// 
			this.cmdBrowseReplace.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdBrowseReplace.Location = new System.Drawing.Point(256, 32);
			this.cmdBrowseReplace.Name = "cmdBrowseReplace";
			this.cmdBrowseReplace.Size = new System.Drawing.Size(20, 20);
			this.cmdBrowseReplace.TabIndex = 3;
			this.cmdBrowseReplace.Text = "...";
			this.cmdBrowseReplace.Click += new System.EventHandler(this.cmdBrowseReplace_Click);
			// 
			// cmdBrowseTexture
			// 
			this.cmdBrowseTexture.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdBrowseTexture.Location = new System.Drawing.Point(120, 32);
			this.cmdBrowseTexture.Name = "cmdBrowseTexture";
			this.cmdBrowseTexture.Size = new System.Drawing.Size(20, 20);
			this.cmdBrowseTexture.TabIndex = 1;
			this.cmdBrowseTexture.Text = "...";
			this.cmdBrowseTexture.Click += new System.EventHandler(this.cmdBrowseTexture_Click);
			// 
			// txtReplace
			// 
			this.txtReplace.Location = new System.Drawing.Point(144, 32);
			this.txtReplace.Name = "txtReplace";
			this.txtReplace.Size = new System.Drawing.Size(104, 20);
			this.txtReplace.TabIndex = 2;
			this.txtReplace.Text = "";
			// 
			// txtTexture
			// 
			this.txtTexture.Location = new System.Drawing.Point(8, 32);
			this.txtTexture.Name = "txtTexture";
			this.txtTexture.Size = new System.Drawing.Size(104, 20);
			this.txtTexture.TabIndex = 0;
			this.txtTexture.Text = "";
			// 
			// lblReplace
			// 
			this.lblReplace.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblReplace.Location = new System.Drawing.Point(144, 16);
			this.lblReplace.Name = "lblReplace";
			this.lblReplace.Size = new System.Drawing.Size(128, 16);
			this.lblReplace.TabIndex = 1;
			this.lblReplace.Text = "Texture To Replace With:";
			// 
			// lblTexture
			// 
			this.lblTexture.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTexture.Location = new System.Drawing.Point(8, 16);
			this.lblTexture.Name = "lblTexture";
			this.lblTexture.Size = new System.Drawing.Size(112, 16);
			this.lblTexture.TabIndex = 0;
			this.lblTexture.Text = "Texture To Replace:";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancel.Location = new System.Drawing.Point(232, 80);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(64, 24);
			this.cmdCancel.TabIndex = 5;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdReplace
			// 
			this.cmdReplace.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdReplace.Location = new System.Drawing.Point(160, 80);
			this.cmdReplace.Name = "cmdReplace";
			this.cmdReplace.Size = new System.Drawing.Size(64, 24);
			this.cmdReplace.TabIndex = 4;
			this.cmdReplace.Text = "&Replace";
			this.cmdReplace.Click += new System.EventHandler(this.cmdReplace_Click);
			// 
			// frmReplaceTextures
			// 
			this.AcceptButton = this.cmdReplace;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(306, 112);
			this.Controls.Add(this.cmdReplace);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.grpReplaceTextures);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmReplaceTextures";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Replace Textures";
			this.grpReplaceTextures.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Primes the dialog for a new run; the lookup's return value is ignored, so an unknown
		/// name leaves tSelection as whatever GetTextureByName writes to its out parameter.
		/// </summary>
		public void ResetTextures(string sTexture)
		{
			txtTexture.Text = sTexture;
			txtReplace.Text = "";

			Engine.Textures.GetTextureByName(sTexture, out tSelection);
		}

		#endregion

		#region Control Handlers

		private void cmdBrowseTexture_Click(object sender, System.EventArgs e)
		{
			BrowseTextures.ShowDialog();

			// Copies a name only when the browse dialog reports a new pick, so dismissing the
			// browser leaves the field as it was.
			if (BrowseTextures.bNewTexSelected == true)
			{
				txtTexture.Text = Engine.Textures.GetTextureName(BrowseTextures.pnlTextureList.tSelection);
			}
		}

		private void cmdBrowseReplace_Click(object sender, System.EventArgs e)
		{
			BrowseTextures.ShowDialog();

			if (BrowseTextures.bNewTexSelected == true)
			{
				txtReplace.Text = Engine.Textures.GetTextureName(BrowseTextures.pnlTextureList.tSelection);
			}
		}

		private void cmdReplace_Click(object sender, System.EventArgs e)
		{
			string sTexture = txtTexture.Text;
			string sReplace = txtReplace.Text;

			if (sTexture == "")
			{
				MessageBox.Show("Invalid Texture to Replace.", "Terrain Generator", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			if (sReplace == "")
			{
				MessageBox.Show("Invalid Texture to Replace With.", "Terrain Generator", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			Texture tTexture, tReplace;

			// Both names are resolved before anything changes, so an unknown name aborts with no
			// undo entry and no quads touched.
			if (Engine.Textures.GetTextureByName(sTexture, out tTexture) == false)
			{
				MessageBox.Show(sTexture + " not found.", "Terrain Generator", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			if (Engine.Textures.GetTextureByName(sReplace, out tReplace) == false)
			{
				MessageBox.Show(sReplace + " not found.", "Terrain Generator", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			int iCnt = 0;
			bool bRecedSave = false;

			// The loops stop at iXSize-1 and iYSize-1 because quads lie between vertices; a 3 by 3
			// vertex grid has 2 by 2 quads.
			for (int x = 0; x < Engine.Terrain.iXSize - 1; x++)
			{
				for (int y = 0; y < Engine.Terrain.iYSize - 1; y++)
				{
					if (Engine.Terrain.QuadLocked(x, y) == false)
					{
						// Matches on the WAD flag and WAD texture name rather than on object
						// identity, so any quad whose Texture carries the same pair is replaced.
						if (Engine.Terrain.qQuads[x, y].tTexture.bWADFile == tTexture.bWADFile && Engine.Terrain.qQuads[x, y].tTexture.sWADTexture == tTexture.sWADTexture)
						{
							// The undo event is recorded once, just before the first change, so
							// the whole replacement undoes as one step, and a run with no matches
							// adds no undo event.
							if (bRecedSave == false)
							{
								Engine.UndoRedoManager.AddEvent(TG.UndoRedo.enmUndoRedoEvent.numPaintTerrain);

								bRecedSave = true;
							}

							Engine.Terrain.qQuads[x, y].tTexture = tReplace;

							iCnt++;
						}
					}
				}
			}

			// Texture coordinates are recomputed once, after all quads have changed, not once per
			// quad.
			Engine.Terrain.UpdateTexCoords();

			this.tSelection = tReplace;

			// Faces never point to a texture that is not loaded (as the paintbrush keeps it).
			Engine.Textures.LoadTex(Engine.hHandles, tReplace);

			// Called after the repaint, so textures that no quad uses any more can be dropped; the
			// replacement texture was loaded just above.
			Engine.FreeUnusedTextures();

			MessageBox.Show(iCnt.ToString() + " textures replaced.", "Terrain Generator", MessageBoxButtons.OK, MessageBoxIcon.Information);

			Close();
		}
		
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion
	}
}
