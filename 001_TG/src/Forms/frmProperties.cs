/*
 * Shows read-only statistics about the engine's current terrain in a fixed dialog. The owner
 * builds it once around a clsEngine, then calls UpdateProperties to fill the labels and the
 * texture list from Engine.Terrain and Engine.Textures before showing it. Both OK and the window's
 * close button only hide the form, so the same instance and its controls stay available for the
 * next refresh.
 */
namespace TG.Forms
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Drawing.Drawing2D;
	using System.ComponentModel;
	using System.Windows.Forms;
	using TG.Engine;

	public class frmProperties:System.Windows.Forms.Form
	{
		#region Local Variables
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.GroupBox grpProperties;
		private System.Windows.Forms.Label lblTrianglesLabel;
		private System.Windows.Forms.Label lblVerticesLabel;
		private System.Windows.Forms.Label lblTexturesLabel;
		private System.Windows.Forms.Label lblXAxesRangeLabel;
		private System.Windows.Forms.Label lblYAxesRangeLabel;
		private System.Windows.Forms.Label lblZAxesRangeLabel;
		private System.Windows.Forms.Label lblTriangles;
		private System.Windows.Forms.Label lblVertices;
		private System.Windows.Forms.Label lblTextures;
		private System.Windows.Forms.Label lblZAxesRange;
		private System.Windows.Forms.Label lblYAxesRange;
		private System.Windows.Forms.Label lblXAxesRange;
		private System.Windows.Forms.GroupBox grpUsedTextures;
		private System.Windows.Forms.TextBox txtUsedTextures;

		/// <summary>
		/// Engine whose Terrain and Textures are read again on every UpdateProperties call; it is
		/// set once, in the constructor.
		/// </summary>
		private clsEngine Engine;

		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructor/Destructor

		public frmProperties(clsEngine Engine)
		{
			InitializeComponent();

			this.Engine = Engine;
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
			this.cmdOK = new System.Windows.Forms.Button();
			this.grpProperties = new System.Windows.Forms.GroupBox();
			this.lblZAxesRange = new System.Windows.Forms.Label();
			this.lblYAxesRange = new System.Windows.Forms.Label();
			this.lblXAxesRange = new System.Windows.Forms.Label();
			this.lblTextures = new System.Windows.Forms.Label();
			this.lblVertices = new System.Windows.Forms.Label();
			this.lblTriangles = new System.Windows.Forms.Label();
			this.lblZAxesRangeLabel = new System.Windows.Forms.Label();
			this.lblYAxesRangeLabel = new System.Windows.Forms.Label();
			this.lblXAxesRangeLabel = new System.Windows.Forms.Label();
			this.lblTexturesLabel = new System.Windows.Forms.Label();
			this.lblVerticesLabel = new System.Windows.Forms.Label();
			this.lblTrianglesLabel = new System.Windows.Forms.Label();
			this.grpUsedTextures = new System.Windows.Forms.GroupBox();
			this.txtUsedTextures = new System.Windows.Forms.TextBox();
			this.grpProperties.SuspendLayout();
			this.grpUsedTextures.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.Location = new System.Drawing.Point(216, 296);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(64, 24);
			this.cmdOK.TabIndex = 6;
			this.cmdOK.Text = "&OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// grpProperties
			// 
			this.grpProperties.Controls.Add(this.lblZAxesRange);
			this.grpProperties.Controls.Add(this.lblYAxesRange);
			this.grpProperties.Controls.Add(this.lblXAxesRange);
			this.grpProperties.Controls.Add(this.lblTextures);
			this.grpProperties.Controls.Add(this.lblVertices);
			this.grpProperties.Controls.Add(this.lblTriangles);
			this.grpProperties.Controls.Add(this.lblZAxesRangeLabel);
			this.grpProperties.Controls.Add(this.lblYAxesRangeLabel);
			this.grpProperties.Controls.Add(this.lblXAxesRangeLabel);
			this.grpProperties.Controls.Add(this.lblTexturesLabel);
			this.grpProperties.Controls.Add(this.lblVerticesLabel);
			this.grpProperties.Controls.Add(this.lblTrianglesLabel);
			this.grpProperties.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpProperties.Location = new System.Drawing.Point(9, 8);
			this.grpProperties.Name = "grpProperties";
			this.grpProperties.Size = new System.Drawing.Size(272, 136);
			this.grpProperties.TabIndex = 5;
			this.grpProperties.TabStop = false;
			this.grpProperties.Text = "Properties:";
			// 
			// lblZAxesRange
			// 
			this.lblZAxesRange.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblZAxesRange.Location = new System.Drawing.Point(96, 112);
			this.lblZAxesRange.Name = "lblZAxesRange";
			this.lblZAxesRange.Size = new System.Drawing.Size(168, 16);
			this.lblZAxesRange.TabIndex = 12;
			this.lblZAxesRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblYAxesRange
			// 
			this.lblYAxesRange.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblYAxesRange.Location = new System.Drawing.Point(96, 96);
			this.lblYAxesRange.Name = "lblYAxesRange";
			this.lblYAxesRange.Size = new System.Drawing.Size(168, 16);
			this.lblYAxesRange.TabIndex = 11;
			this.lblYAxesRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblXAxesRange
			// 
			this.lblXAxesRange.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblXAxesRange.Location = new System.Drawing.Point(96, 80);
			this.lblXAxesRange.Name = "lblXAxesRange";
			this.lblXAxesRange.Size = new System.Drawing.Size(168, 16);
			this.lblXAxesRange.TabIndex = 10;
			this.lblXAxesRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTextures
			// 
			this.lblTextures.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTextures.Location = new System.Drawing.Point(96, 56);
			this.lblTextures.Name = "lblTextures";
			this.lblTextures.Size = new System.Drawing.Size(168, 16);
			this.lblTextures.TabIndex = 9;
			this.lblTextures.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblVertices
			// 
			this.lblVertices.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblVertices.Location = new System.Drawing.Point(96, 40);
			this.lblVertices.Name = "lblVertices";
			this.lblVertices.Size = new System.Drawing.Size(168, 16);
			this.lblVertices.TabIndex = 8;
			this.lblVertices.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTriangles
			// 
			this.lblTriangles.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTriangles.Location = new System.Drawing.Point(96, 24);
			this.lblTriangles.Name = "lblTriangles";
			this.lblTriangles.Size = new System.Drawing.Size(168, 16);
			this.lblTriangles.TabIndex = 7;
			this.lblTriangles.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblZAxesRangeLabel
			// 
			this.lblZAxesRangeLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblZAxesRangeLabel.Location = new System.Drawing.Point(16, 112);
			this.lblZAxesRangeLabel.Name = "lblZAxesRangeLabel";
			this.lblZAxesRangeLabel.Size = new System.Drawing.Size(72, 16);
			this.lblZAxesRangeLabel.TabIndex = 6;
			this.lblZAxesRangeLabel.Text = "Z Axes Range:";
			this.lblZAxesRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblYAxesRangeLabel
			// 
			this.lblYAxesRangeLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblYAxesRangeLabel.Location = new System.Drawing.Point(16, 96);
			this.lblYAxesRangeLabel.Name = "lblYAxesRangeLabel";
			this.lblYAxesRangeLabel.Size = new System.Drawing.Size(72, 16);
			this.lblYAxesRangeLabel.TabIndex = 5;
			this.lblYAxesRangeLabel.Text = "Y Axes Range:";
			this.lblYAxesRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblXAxesRangeLabel
			// 
			this.lblXAxesRangeLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblXAxesRangeLabel.Location = new System.Drawing.Point(16, 80);
			this.lblXAxesRangeLabel.Name = "lblXAxesRangeLabel";
			this.lblXAxesRangeLabel.Size = new System.Drawing.Size(72, 16);
			this.lblXAxesRangeLabel.TabIndex = 4;
			this.lblXAxesRangeLabel.Text = "X Axes Range:";
			this.lblXAxesRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTexturesLabel
			// 
			this.lblTexturesLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTexturesLabel.Location = new System.Drawing.Point(16, 56);
			this.lblTexturesLabel.Name = "lblTexturesLabel";
			this.lblTexturesLabel.Size = new System.Drawing.Size(72, 16);
			this.lblTexturesLabel.TabIndex = 3;
			this.lblTexturesLabel.Text = "Textures:";
			this.lblTexturesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblVerticesLabel
			// 
			this.lblVerticesLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblVerticesLabel.Location = new System.Drawing.Point(16, 40);
			this.lblVerticesLabel.Name = "lblVerticesLabel";
			this.lblVerticesLabel.Size = new System.Drawing.Size(72, 16);
			this.lblVerticesLabel.TabIndex = 2;
			this.lblVerticesLabel.Text = "Vertices:";
			this.lblVerticesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTrianglesLabel
			// 
			this.lblTrianglesLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTrianglesLabel.Location = new System.Drawing.Point(16, 24);
			this.lblTrianglesLabel.Name = "lblTrianglesLabel";
			this.lblTrianglesLabel.Size = new System.Drawing.Size(72, 16);
			this.lblTrianglesLabel.TabIndex = 1;
			this.lblTrianglesLabel.Text = "Triangles:";
			this.lblTrianglesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// grpUsedTextures
			// 
			this.grpUsedTextures.Controls.Add(this.txtUsedTextures);
			this.grpUsedTextures.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpUsedTextures.Location = new System.Drawing.Point(8, 152);
			this.grpUsedTextures.Name = "grpUsedTextures";
			this.grpUsedTextures.Size = new System.Drawing.Size(272, 136);
			this.grpUsedTextures.TabIndex = 7;
			this.grpUsedTextures.TabStop = false;
			this.grpUsedTextures.Text = "Used Textures:";
			// 
			// txtUsedTextures
			// 
			this.txtUsedTextures.Location = new System.Drawing.Point(8, 16);
			this.txtUsedTextures.Multiline = true;
			this.txtUsedTextures.Name = "txtUsedTextures";
			this.txtUsedTextures.ReadOnly = true;
			this.txtUsedTextures.Size = new System.Drawing.Size(256, 112);
			this.txtUsedTextures.TabIndex = 0;
			this.txtUsedTextures.Text = "";
			this.txtUsedTextures.WordWrap = false;
			// 
			// frmProperties
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(290, 328);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.grpProperties);
			this.Controls.Add(this.grpUsedTextures);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProperties";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Terrain Properties";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmProperties_Closing);
			this.grpProperties.ResumeLayout(false);
			this.grpUsedTextures.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		
		#region Event Handlers

		/// <summary>
		/// Cancelling the close keeps this instance and its controls alive, so the owner can call
		/// UpdateProperties again later.
		/// </summary>
		private void frmProperties_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Dont let the dialog be disposed, just hide it
			e.Cancel = true;
			Hide();
		}

		#endregion

		#region Public Methods

		public void UpdateProperties()
		{
			ArrayList TexList;
			int I;
			float Lowest, Highest;

			// A grid of iXSize by iYSize vertices has (iXSize-1)*(iYSize-1) quads, each split into
			// two triangles; a 3 by 3 grid gives 2*2*2 = 8 triangles and 9 vertices.
			lblTriangles.Text = ((Engine.Terrain.iXSize - 1) * (Engine.Terrain.iYSize - 1) * 2).ToString();
			lblVertices.Text = (Engine.Terrain.iXSize * Engine.Terrain.iYSize).ToString();

			TexList = Engine.Textures.GetUsedTextures(Engine.Terrain);

			// Overwrites each Texture entry in place with its name, so every element is a string
			// before the ToArray(typeof(string)) call below, which would throw otherwise.
			for (I = 0; I < TexList.Count; I++)
			{
				TexList[I] = Engine.Textures.GetTextureName((Texture)TexList[I]);
			}

			lblTextures.Text = TexList.Count.ToString();
			txtUsedTextures.Lines = (string[])TexList.ToArray(typeof(string));

			// X and Y ranges come from the corner vertices [0,0] and [iXSize-1, iYSize-1], so the
			// terrain needs at least one vertex; corners at X 0 and 256 give "0 to 256 (256)
			// Units".
			lblXAxesRange.Text = (Engine.Terrain.vVertices[0,0].vVertex.X).ToString() + " to " + 
				(Engine.Terrain.vVertices[Engine.Terrain.iXSize - 1, Engine.Terrain.iYSize - 1].vVertex.X).ToString() + 
				" (" + (Engine.Terrain.vVertices[Engine.Terrain.iXSize - 1, Engine.Terrain.iYSize - 1].vVertex.X - Engine.Terrain.vVertices[0,0].vVertex.X) + ") Units";

			lblYAxesRange.Text = (Engine.Terrain.vVertices[0,0].vVertex.Y).ToString() + " to " + 
				(Engine.Terrain.vVertices[Engine.Terrain.iXSize - 1, Engine.Terrain.iYSize - 1].vVertex.Y).ToString() + 
				" (" + (Engine.Terrain.vVertices[Engine.Terrain.iXSize - 1, Engine.Terrain.iYSize - 1].vVertex.Y - Engine.Terrain.vVertices[0,0].vVertex.Y) + ") Units";

			// Z is not read from the corners; GetLowestHighest supplies the extremes over the
			// terrain.
			Engine.Terrain.GetLowestHighest(out Lowest, out Highest);

			lblZAxesRange.Text = Lowest.ToString() + " to " + 
				(Highest).ToString() + 
				" (" + (Highest - Lowest) + ") Units";
		}

		#endregion

		#region Control Handlers

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			Hide();
		}
		#endregion
	}
}
