/*
 * Assigns textures to terrain quads by height band. The caller passes in the engine and a shared
 * texture browser. Each "..." button opens the browser and writes the picked texture's name into
 * its row. OK first resolves every non-empty name, then records one paint undo step. It then
 * matches each quad's mean corner height to the first row whose limit is not exceeded. Finally it
 * reloads the used textures, frees the unused ones and closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TG.Engine;
using TG.UndoRedo;

namespace TG.Forms
{
	/// <summary>
	/// Gives the terrain a texture for each band of height: a quad takes the texture of the first
	/// layer whose height its corners' mean height does not pass. Locked quads, quads above the
	/// last layer and quads of a layer with no texture keep theirs. The browse dialog is shared
	/// with the caller and passed in.
	/// </summary>
	public class frmTextureLayers : System.Windows.Forms.Form
	{
		#region Local Variables

		/// <summary>
		/// Supplies the texture list, the terrain grid and the undo manager used by both handlers.
		/// </summary>
		clsEngine Engine;

		frmBrowseTextures BrowseTextures;

		// The layers' controls, lowest band first.
		TextBox[] txtTextures;
		Button[] cmdBrowses;
		NumericUpDown[] numHeights;

		private System.Windows.Forms.GroupBox grpLayers;
		private System.Windows.Forms.Label lblTexture;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.TextBox txtTexture1;
		private System.Windows.Forms.Button cmdBrowse1;
		private System.Windows.Forms.NumericUpDown numHeight1;
		private System.Windows.Forms.TextBox txtTexture2;
		private System.Windows.Forms.Button cmdBrowse2;
		private System.Windows.Forms.NumericUpDown numHeight2;
		private System.Windows.Forms.TextBox txtTexture3;
		private System.Windows.Forms.Button cmdBrowse3;
		private System.Windows.Forms.NumericUpDown numHeight3;
		private System.Windows.Forms.TextBox txtTexture4;
		private System.Windows.Forms.Button cmdBrowse4;
		private System.Windows.Forms.NumericUpDown numHeight4;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;

		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor/Destructor

		public frmTextureLayers(clsEngine pEngine, frmBrowseTextures pBrowseTextures)
		{
			InitializeComponent();

			this.Engine = pEngine;

			this.BrowseTextures = pBrowseTextures;

			// Built after InitializeComponent, since the row controls are null before it runs; the
			// three arrays must list the rows in the same order, because both handlers index them
			// together.
			txtTextures = new TextBox[] { txtTexture1, txtTexture2, txtTexture3, txtTexture4 };
			cmdBrowses = new Button[] { cmdBrowse1, cmdBrowse2, cmdBrowse3, cmdBrowse4 };
			numHeights = new NumericUpDown[] { numHeight1, numHeight2, numHeight3, numHeight4 };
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
			this.grpLayers = new System.Windows.Forms.GroupBox();
			this.lblTexture = new System.Windows.Forms.Label();
			this.lblHeight = new System.Windows.Forms.Label();
			this.txtTexture1 = new System.Windows.Forms.TextBox();
			this.cmdBrowse1 = new System.Windows.Forms.Button();
			this.numHeight1 = new System.Windows.Forms.NumericUpDown();
			this.txtTexture2 = new System.Windows.Forms.TextBox();
			this.cmdBrowse2 = new System.Windows.Forms.Button();
			this.numHeight2 = new System.Windows.Forms.NumericUpDown();
			this.txtTexture3 = new System.Windows.Forms.TextBox();
			this.cmdBrowse3 = new System.Windows.Forms.Button();
			this.numHeight3 = new System.Windows.Forms.NumericUpDown();
			this.txtTexture4 = new System.Windows.Forms.TextBox();
			this.cmdBrowse4 = new System.Windows.Forms.Button();
			this.numHeight4 = new System.Windows.Forms.NumericUpDown();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.grpLayers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numHeight1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeight2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeight3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeight4)).BeginInit();
			this.SuspendLayout();
			// 
			// grpLayers
			// 
			this.grpLayers.Controls.AddRange(new System.Windows.Forms.Control[] {
														  this.txtTexture1,
														  this.cmdBrowse1,
														  this.numHeight1,
														  this.txtTexture2,
														  this.cmdBrowse2,
														  this.numHeight2,
														  this.txtTexture3,
														  this.cmdBrowse3,
														  this.numHeight3,
														  this.txtTexture4,
														  this.cmdBrowse4,
														  this.numHeight4,
														  this.lblTexture,
														  this.lblHeight});
			this.grpLayers.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLayers.Location = new System.Drawing.Point(8, 8);
			this.grpLayers.Name = "grpLayers";
			this.grpLayers.Size = new System.Drawing.Size(280, 136);
			this.grpLayers.TabIndex = 0;
			this.grpLayers.TabStop = false;
			this.grpLayers.Text = "Texture Layers:";
			// 
			// lblTexture
			// 
			this.lblTexture.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTexture.Location = new System.Drawing.Point(8, 16);
			this.lblTexture.Name = "lblTexture";
			this.lblTexture.Size = new System.Drawing.Size(128, 16);
			this.lblTexture.TabIndex = 12;
			this.lblTexture.Text = "Texture:";
			// 
			// lblHeight
			// 
			this.lblHeight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblHeight.Location = new System.Drawing.Point(168, 16);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(104, 16);
			this.lblHeight.TabIndex = 13;
			this.lblHeight.Text = "Up To Height:";
			// 
			// txtTexture1
			// 
			this.txtTexture1.Location = new System.Drawing.Point(8, 32);
			this.txtTexture1.Name = "txtTexture1";
			this.txtTexture1.Size = new System.Drawing.Size(128, 20);
			this.txtTexture1.TabIndex = 0;
			this.txtTexture1.Text = "";
			// 
			// cmdBrowse1
			// 
			this.cmdBrowse1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdBrowse1.Location = new System.Drawing.Point(140, 32);
			this.cmdBrowse1.Name = "cmdBrowse1";
			this.cmdBrowse1.Size = new System.Drawing.Size(20, 20);
			this.cmdBrowse1.TabIndex = 1;
			this.cmdBrowse1.Text = "...";
			this.cmdBrowse1.Click += new System.EventHandler(this.cmdBrowse_Click);
			// 
			// numHeight1
			// 
			this.numHeight1.Increment = new decimal(new int[] {128, 0, 0, 0});
			this.numHeight1.Location = new System.Drawing.Point(168, 32);
			this.numHeight1.Maximum = new decimal(new int[] {8192, 0, 0, 0});
			this.numHeight1.Minimum = new decimal(new int[] {8192, 0, 0, -2147483648});
			this.numHeight1.Name = "numHeight1";
			this.numHeight1.Size = new System.Drawing.Size(104, 20);
			this.numHeight1.TabIndex = 2;
			this.numHeight1.Value = new decimal(new int[] {0, 0, 0, 0});
			// 
			// txtTexture2
			// 
			this.txtTexture2.Location = new System.Drawing.Point(8, 56);
			this.txtTexture2.Name = "txtTexture2";
			this.txtTexture2.Size = new System.Drawing.Size(128, 20);
			this.txtTexture2.TabIndex = 3;
			this.txtTexture2.Text = "";
			// 
			// cmdBrowse2
			// 
			this.cmdBrowse2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdBrowse2.Location = new System.Drawing.Point(140, 56);
			this.cmdBrowse2.Name = "cmdBrowse2";
			this.cmdBrowse2.Size = new System.Drawing.Size(20, 20);
			this.cmdBrowse2.TabIndex = 4;
			this.cmdBrowse2.Text = "...";
			this.cmdBrowse2.Click += new System.EventHandler(this.cmdBrowse_Click);
			// 
			// numHeight2
			// 
			this.numHeight2.Increment = new decimal(new int[] {128, 0, 0, 0});
			this.numHeight2.Location = new System.Drawing.Point(168, 56);
			this.numHeight2.Maximum = new decimal(new int[] {8192, 0, 0, 0});
			this.numHeight2.Minimum = new decimal(new int[] {8192, 0, 0, -2147483648});
			this.numHeight2.Name = "numHeight2";
			this.numHeight2.Size = new System.Drawing.Size(104, 20);
			this.numHeight2.TabIndex = 5;
			this.numHeight2.Value = new decimal(new int[] {256, 0, 0, 0});
			// 
			// txtTexture3
			// 
			this.txtTexture3.Location = new System.Drawing.Point(8, 80);
			this.txtTexture3.Name = "txtTexture3";
			this.txtTexture3.Size = new System.Drawing.Size(128, 20);
			this.txtTexture3.TabIndex = 6;
			this.txtTexture3.Text = "";
			// 
			// cmdBrowse3
			// 
			this.cmdBrowse3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdBrowse3.Location = new System.Drawing.Point(140, 80);
			this.cmdBrowse3.Name = "cmdBrowse3";
			this.cmdBrowse3.Size = new System.Drawing.Size(20, 20);
			this.cmdBrowse3.TabIndex = 7;
			this.cmdBrowse3.Text = "...";
			this.cmdBrowse3.Click += new System.EventHandler(this.cmdBrowse_Click);
			// 
			// numHeight3
			// 
			this.numHeight3.Increment = new decimal(new int[] {128, 0, 0, 0});
			this.numHeight3.Location = new System.Drawing.Point(168, 80);
			this.numHeight3.Maximum = new decimal(new int[] {8192, 0, 0, 0});
			this.numHeight3.Minimum = new decimal(new int[] {8192, 0, 0, -2147483648});
			this.numHeight3.Name = "numHeight3";
			this.numHeight3.Size = new System.Drawing.Size(104, 20);
			this.numHeight3.TabIndex = 8;
			this.numHeight3.Value = new decimal(new int[] {512, 0, 0, 0});
			// 
			// txtTexture4
			// 
			this.txtTexture4.Location = new System.Drawing.Point(8, 104);
			this.txtTexture4.Name = "txtTexture4";
			this.txtTexture4.Size = new System.Drawing.Size(128, 20);
			this.txtTexture4.TabIndex = 9;
			this.txtTexture4.Text = "";
			// 
			// cmdBrowse4
			// 
			this.cmdBrowse4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdBrowse4.Location = new System.Drawing.Point(140, 104);
			this.cmdBrowse4.Name = "cmdBrowse4";
			this.cmdBrowse4.Size = new System.Drawing.Size(20, 20);
			this.cmdBrowse4.TabIndex = 10;
			this.cmdBrowse4.Text = "...";
			this.cmdBrowse4.Click += new System.EventHandler(this.cmdBrowse_Click);
			// 
			// numHeight4
			// 
			this.numHeight4.Increment = new decimal(new int[] {128, 0, 0, 0});
			this.numHeight4.Location = new System.Drawing.Point(168, 104);
			this.numHeight4.Maximum = new decimal(new int[] {8192, 0, 0, 0});
			this.numHeight4.Minimum = new decimal(new int[] {8192, 0, 0, -2147483648});
			this.numHeight4.Name = "numHeight4";
			this.numHeight4.Size = new System.Drawing.Size(104, 20);
			this.numHeight4.TabIndex = 11;
			this.numHeight4.Value = new decimal(new int[] {8192, 0, 0, 0});
			// 
			// cmdOK
			// 
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.Location = new System.Drawing.Point(152, 152);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(64, 24);
			this.cmdOK.TabIndex = 1;
			this.cmdOK.Text = "&OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancel.Location = new System.Drawing.Point(224, 152);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(64, 24);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// frmTextureLayers
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(298, 184);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.grpLayers);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTextureLayers";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Texture Layers";
			this.grpLayers.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numHeight1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeight2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeight3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHeight4)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Control Handlers

		private void cmdBrowse_Click(object sender, System.EventArgs e)
		{
			BrowseTextures.ShowDialog();

			// The row changes only when the browser flags a new selection; closing it any other
			// way leaves the text as it was.
			if (BrowseTextures.bNewTexSelected == true)
			{
				// The row is found by the sender's position among the browse buttons, e.g.
				// cmdBrowse3 gives index 2 and so txtTexture3.
				txtTextures[Array.IndexOf(cmdBrowses, sender)].Text = Engine.Textures.GetTextureName(BrowseTextures.pnlTextureList.tSelection);
			}
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			// Parallel to txtTextures; entries for empty rows stay null, which is harmless because
			// the paint loop skips empty rows.
			Texture[] tLayers = new Texture[txtTextures.Length];
			bool bAnyLayer = false;

			// Every name given must be found before any quad changes.
			for (int i = 0; i < txtTextures.Length; i++)
			{
				if (txtTextures[i].Text == "")
					continue;

				// Returning here comes before the undo event is added, so a bad name leaves both
				// the terrain and the undo history untouched.
				if (Engine.Textures.GetTextureByName(txtTextures[i].Text, out tLayers[i]) == false)
				{
					MessageBox.Show(txtTextures[i].Text + " not found.", "Terrain Generator", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				bAnyLayer = true;
			}

			if (bAnyLayer == false)
			{
				MessageBox.Show("No texture layers set.", "Terrain Generator", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// The whole layering is one undo step.
			Engine.UndoRedoManager.AddEvent(enmUndoRedoEvent.numPaintTerrain);

			// Quad (x, y) spans vertices x..x+1 and y..y+1, so a grid of N by M vertices has N-1
			// by M-1 quads.
			for (int x = 0; x < Engine.Terrain.iXSize - 1; x++)
			{
				for (int y = 0; y < Engine.Terrain.iYSize - 1; y++)
				{
					// E.g. corners at 100, 200, 300 and 400 give 250, which with the default
					// limits 0, 256, 512 and 8192 falls to the second row.
					float fHeight = (Engine.Terrain.vVertices[x, y].vVertex.Z + Engine.Terrain.vVertices[x + 1, y].vVertex.Z +
						Engine.Terrain.vVertices[x, y + 1].vVertex.Z + Engine.Terrain.vVertices[x + 1, y + 1].vVertex.Z) / 4f;

					for (int i = 0; i < numHeights.Length; i++)
					{
						// The first match wins, so the limits only make sense rising down the
						// rows; a row whose limit is below an earlier one can never match.
						if (fHeight <= (float)numHeights[i].Value)
						{
							// SetTextureData leaves a locked quad as it is.
							if (txtTextures[i].Text != "")
								Engine.Terrain.SetTextureData(new Vertexi2(x, y), tLayers[i]);
							// The loop stops on an empty row too, so a quad matched by an empty
							// row is never passed on to a later row.
							break;
						}
					}
				}
			}

			// As a new terrain does: faces never point to a texture that is not loaded.
			Engine.LoadUsedTextures();
			Engine.FreeUnusedTextures();

			Close();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			// Leaves the terrain and the undo history unchanged.
			Close();
		}
		#endregion
	}
}
