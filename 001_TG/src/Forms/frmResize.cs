/*
 * Lets the user edit the grid counts, triangle size and retain-scale flag held in the engine's
 * generation config, and shows the extents and triangle count they imply as the text changes. Load
 * copies the config values into the fields, and every text change recomputes the info labels. OK
 * validates the entries, writes them back and resizes the engine's terrain when the triangle size
 * differs. Closing is cancelled and the form only hidden, so the same instance and its controls
 * persist between showings.
 */
using System.Drawing;
using System.Windows.Forms;
using TG.Engine;


namespace TG.Forms
{
	/// <summary>
	/// Dialog for resizing the terrain.
	/// </summary>
	public class frmResize : Form
	{
		private GroupBox grpSize;
		private TextBox txtYLength;
		private Label lblNumTriangles;
		private Label lblYSize;
		private Label lblXSize;
		private TextBox txtSize;
		private Label label3;
		private TextBox txtXLength;
		private Label label2;
		private Label label1;
		private Button cmdOK;
		private Button cmdCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private clsEngine Engine;
		private CheckBox chkRetainScale;
		/// <summary>
		/// Gates the TextChanged handlers. Load clears it while it fills several fields, so
		/// CalculateInfo runs once at the end rather than on each partial assignment.
		/// </summary>
		private bool bUpdateInfo;

		public frmResize(clsEngine pEngine)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			this.Engine = pEngine;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.grpSize = new GroupBox();
			this.txtYLength = new TextBox();
			this.lblNumTriangles = new Label();
			this.lblYSize = new Label();
			this.lblXSize = new Label();
			this.txtSize = new TextBox();
			this.label3 = new Label();
			this.txtXLength = new TextBox();
			this.label2 = new Label();
			this.label1 = new Label();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.chkRetainScale = new CheckBox();
			this.grpSize.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpSize
			// 
			this.grpSize.Controls.AddRange(new Control[] {
															 this.txtYLength,
															 this.lblNumTriangles,
															 this.lblYSize,
															 this.lblXSize,
															 this.txtSize,
															 this.label3,
															 this.txtXLength,
															 this.label2,
															 this.label1});
			this.grpSize.FlatStyle = FlatStyle.System;
			this.grpSize.Location = new Point(8, 8);
			this.grpSize.Name = "grpSize";
			this.grpSize.Size = new Size(272, 104);
			this.grpSize.TabIndex = 1;
			this.grpSize.TabStop = false;
			this.grpSize.Text = "Terrain Size:";
			// 
			// txtYLength
			// 
			this.txtYLength.Enabled = false;
			this.txtYLength.Location = new Point(88, 48);
			this.txtYLength.Name = "txtYLength";
			this.txtYLength.Size = new Size(72, 20);
			this.txtYLength.TabIndex = 1;
			this.txtYLength.Text = "0";
			this.txtYLength.TextChanged += new System.EventHandler(this.txtYLength_TextChanged);
			// 
			// lblNumTriangles
			// 
			this.lblNumTriangles.FlatStyle = FlatStyle.System;
			this.lblNumTriangles.Location = new Point(168, 72);
			this.lblNumTriangles.Name = "lblNumTriangles";
			this.lblNumTriangles.Size = new Size(96, 20);
			this.lblNumTriangles.TabIndex = 8;
			this.lblNumTriangles.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblYSize
			// 
			this.lblYSize.FlatStyle = FlatStyle.System;
			this.lblYSize.Location = new Point(168, 48);
			this.lblYSize.Name = "lblYSize";
			this.lblYSize.Size = new Size(96, 20);
			this.lblYSize.TabIndex = 7;
			this.lblYSize.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblXSize
			// 
			this.lblXSize.FlatStyle = FlatStyle.System;
			this.lblXSize.Location = new Point(168, 24);
			this.lblXSize.Name = "lblXSize";
			this.lblXSize.Size = new Size(96, 20);
			this.lblXSize.TabIndex = 6;
			this.lblXSize.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// txtSize
			// 
			this.txtSize.Location = new Point(88, 72);
			this.txtSize.Name = "txtSize";
			this.txtSize.Size = new Size(72, 20);
			this.txtSize.TabIndex = 2;
			this.txtSize.Text = "0";
			this.txtSize.TextChanged += new System.EventHandler(this.txtSize_TextChanged);
			// 
			// label3
			// 
			this.label3.FlatStyle = FlatStyle.System;
			this.label3.Location = new Point(16, 72);
			this.label3.Name = "label3";
			this.label3.Size = new Size(72, 20);
			this.label3.TabIndex = 4;
			this.label3.Text = "Triangle Size:";
			this.label3.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtXLength
			// 
			this.txtXLength.Enabled = false;
			this.txtXLength.Location = new Point(88, 24);
			this.txtXLength.Name = "txtXLength";
			this.txtXLength.Size = new Size(72, 20);
			this.txtXLength.TabIndex = 0;
			this.txtXLength.Text = "0";
			this.txtXLength.TextChanged += new System.EventHandler(this.txtXLength_TextChanged);
			// 
			// label2
			// 
			this.label2.FlatStyle = FlatStyle.System;
			this.label2.Location = new Point(16, 48);
			this.label2.Name = "label2";
			this.label2.Size = new Size(72, 20);
			this.label2.TabIndex = 1;
			this.label2.Text = "Y Triangles:";
			this.label2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.FlatStyle = FlatStyle.System;
			this.label1.Location = new Point(16, 24);
			this.label1.Name = "label1";
			this.label1.Size = new Size(72, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "X Triangles:";
			this.label1.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cmdOK
			// 
			this.cmdOK.FlatStyle = FlatStyle.System;
			this.cmdOK.Location = new Point(144, 120);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new Size(64, 24);
			this.cmdOK.TabIndex = 5;
			this.cmdOK.Text = "&OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.FlatStyle = FlatStyle.System;
			this.cmdCancel.Location = new Point(216, 120);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size(64, 24);
			this.cmdCancel.TabIndex = 6;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// chkRetainScale
			// 
			this.chkRetainScale.Checked = true;
			this.chkRetainScale.CheckState = CheckState.Checked;
			this.chkRetainScale.FlatStyle = FlatStyle.System;
			this.chkRetainScale.Location = new Point(8, 120);
			this.chkRetainScale.Name = "chkRetainScale";
			this.chkRetainScale.TabIndex = 7;
			this.chkRetainScale.Text = "Retain Scale";
			// 
			// frmResize
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(290, 152);
			this.Controls.AddRange(new Control[] {
													 this.chkRetainScale,
													 this.cmdOK,
													 this.cmdCancel,
													 this.grpSize});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmResize";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Resize Terrain";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmResize_Closing);
			this.Load += new System.EventHandler(this.frmResize_Load);
			this.grpSize.ResumeLayout(false);
			this.ResumeLayout(false);

		}
			
		private void frmResize_Load(object sender, System.EventArgs e)
		{
			Show();

			this.bUpdateInfo = false;
			this.txtXLength.Text = this.Engine.Config.Generation.GeneratePoints.iXLength.ToString();
			this.txtYLength.Text = this.Engine.Config.Generation.GeneratePoints.iYLength.ToString();
			this.txtSize.Text = this.Engine.Config.Generation.GeneratePoints.fSize.ToString();
			this.chkRetainScale.Checked = this.Engine.Config.Generation.GeneratePoints.bRetainScale;
			this.bUpdateInfo = true;

			CalculateInfo();
		}

		private void txtXLength_TextChanged(object sender, System.EventArgs e)
		{
			if(this.bUpdateInfo)
				CalculateInfo();
		}

		private void txtYLength_TextChanged(object sender, System.EventArgs e)
		{
			if(this.bUpdateInfo)
				CalculateInfo();
		}

		private void txtSize_TextChanged(object sender, System.EventArgs e)
		{
			if(this.bUpdateInfo)
				CalculateInfo();		
		}

		/// <summary>
		/// Extent per axis is half the count times the triangle size, shown as plus or minus about
		/// the centre, and the triangle count is two per grid cell. For example, X = 64 with size 2
		/// gives "+/- 64 Units", and a 64 by 64 grid gives 8192 Triangles.
		/// </summary>
		private void CalculateInfo()
		{
			float iVert1 = 0f;
			float iVert2 = 0f;
			float fSize = 0;
			
			// A parse failure leaves that field and any later ones at 0, so the labels show zeros
			// instead of raising an error.
			try
			{
				iVert1 = System.Convert.ToInt32(this.txtXLength.Text);
				iVert2 = System.Convert.ToInt32(this.txtYLength.Text);
				fSize = System.Convert.ToSingle(this.txtSize.Text);
			}
			catch
			{}

			this.bUpdateInfo = false;
			float fValue = iVert1 * fSize * 0.5f;
			this.lblXSize.Text = "+/- " + System.Convert.ToString(fValue) + " Units";
			
			fValue = iVert2 * fSize * 0.5f;
			this.lblYSize.Text = "+/- " + System.Convert.ToString(fValue) + " Units";

			fValue = iVert1 * iVert2 * 2f;
			this.lblNumTriangles.Text = System.Convert.ToString(fValue) + " Triangles";
			this.bUpdateInfo = true;
		}

		/// <summary>
		/// Cancelling the close and hiding keeps the form alive for the caller to show again.
		/// </summary>
		private void frmResize_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			Hide();
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			int iXLength, iYLength;
			float fSize;

			//Check to make sure values are valid
			try
			{
				// The config is assigned only after the range check, so a rejected entry stores
				// nothing.
				iXLength = System.Convert.ToInt32(this.txtXLength.Text);
				iYLength = System.Convert.ToInt32(this.txtYLength.Text);
				fSize = System.Convert.ToSingle(this.txtSize.Text);
				
				// Counts below 1 or a size of zero or less get the same warning as unparseable
				// text.
				if(iXLength < 1 || iYLength < 1 || fSize <= 0f)
					throw new System.Exception();
			}
			catch
			{
				MessageBox.Show("One or more fields contain invalid or empty values.", "Terrain Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			this.Engine.Config.Generation.GeneratePoints.iXLength = iXLength;
			this.Engine.Config.Generation.GeneratePoints.iYLength = iYLength;
			this.Engine.Config.Generation.GeneratePoints.fSize = fSize;
			this.Engine.Config.Generation.GeneratePoints.bRetainScale = this.chkRetainScale.Checked;
			this.Cursor = Cursors.WaitCursor;

			// Only a changed triangle size calls ResizeTerrain. New X and Y counts are just stored
			// in the config, and the wait cursor is reset afterwards.
			if(this.Engine.Config.Generation.GeneratePoints.fSize != this.Engine.Terrain.fLength)
				this.Engine.Terrain.ResizeTerrain(this.Engine.Config.Generation.GeneratePoints.fSize, this.Engine.Config.Generation.GeneratePoints.bRetainScale);
			
			this.Cursor = Cursors.Default;
			Hide();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			Hide();
		}
	}
}
