/*
 * Dialog that asks for a new terrain's triangle counts along X and Y and its triangle size, with
 * the fields filled from the generation settings when the form loads. OK parses and checks the
 * three fields and stores them in the settings. It then brackets grid generation between
 * StartNewTerrain and EndNewTerrain and records in HitOK whether a terrain was made. Closing and
 * Cancel only hide the form, so the same instance can be shown again.
 */
using System.Drawing;
using System.Windows.Forms;
using TG.Engine;


namespace TG.Forms
{
	/// <summary>
	/// Dialog for starting a new terrain: triangles along X and Y and the triangle size. HitOK
	/// tells the caller whether a new terrain was made.
	/// </summary>
	public class frmNew : Form
	{
		private GroupBox grpSize;
		private TextBox txtXLength;
		private TextBox txtYLength;
		private TextBox txtSize;
		private Label label1;
		private Label label2;
		private Label label3;
		private Button cmdOK;
		private Button cmdCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private clsEngine Engine;
		/// <summary>
		/// Set false in the Load handler and true only when OK's generation succeeded; the caller
		/// reads it once the dialog hides.
		/// </summary>
		public bool HitOK;

		public frmNew(clsEngine pEngine)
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
			this.txtXLength = new TextBox();
			this.txtYLength = new TextBox();
			this.txtSize = new TextBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.grpSize.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpSize
			// 
			this.grpSize.Controls.AddRange(new Control[] {
															 this.txtXLength,
															 this.txtYLength,
															 this.txtSize,
															 this.label1,
															 this.label2,
															 this.label3});
			this.grpSize.FlatStyle = FlatStyle.System;
			this.grpSize.Location = new Point(8, 8);
			this.grpSize.Name = "grpSize";
			this.grpSize.Size = new Size(176, 104);
			this.grpSize.TabIndex = 0;
			this.grpSize.TabStop = false;
			this.grpSize.Text = "Terrain Size:";
			// 
			// txtXLength
			// 
			this.txtXLength.Location = new Point(88, 24);
			this.txtXLength.Name = "txtXLength";
			this.txtXLength.Size = new Size(72, 20);
			this.txtXLength.TabIndex = 0;
			this.txtXLength.Text = "0";
			// 
			// txtYLength
			// 
			this.txtYLength.Location = new Point(88, 48);
			this.txtYLength.Name = "txtYLength";
			this.txtYLength.Size = new Size(72, 20);
			this.txtYLength.TabIndex = 1;
			this.txtYLength.Text = "0";
			// 
			// txtSize
			// 
			this.txtSize.Location = new Point(88, 72);
			this.txtSize.Name = "txtSize";
			this.txtSize.Size = new Size(72, 20);
			this.txtSize.TabIndex = 2;
			this.txtSize.Text = "0";
			// 
			// label1
			// 
			this.label1.FlatStyle = FlatStyle.System;
			this.label1.Location = new Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new Size(80, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "X Triangles:";
			this.label1.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.FlatStyle = FlatStyle.System;
			this.label2.Location = new Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new Size(80, 20);
			this.label2.TabIndex = 4;
			this.label2.Text = "Y Triangles:";
			this.label2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.FlatStyle = FlatStyle.System;
			this.label3.Location = new Point(8, 72);
			this.label3.Name = "label3";
			this.label3.Size = new Size(80, 20);
			this.label3.TabIndex = 5;
			this.label3.Text = "Triangle Size:";
			this.label3.TextAlign = ContentAlignment.MiddleRight;
			// 
			// cmdOK
			// 
			this.cmdOK.FlatStyle = FlatStyle.System;
			this.cmdOK.Location = new Point(48, 120);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new Size(64, 24);
			this.cmdOK.TabIndex = 1;
			this.cmdOK.Text = "&OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.FlatStyle = FlatStyle.System;
			this.cmdCancel.Location = new Point(120, 120);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size(64, 24);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// frmNew
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(194, 152);
			this.Controls.AddRange(new Control[] {
													 this.cmdOK,
													 this.cmdCancel,
													 this.grpSize});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNew";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "New Terrain";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmNew_Closing);
			this.Load += new System.EventHandler(this.frmNew_Load);
			this.grpSize.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void frmNew_Load(object sender, System.EventArgs e)
		{
			// The fields start from the last size asked for (or opened), and nothing is made yet.
			this.HitOK = false;
			this.txtXLength.Text = this.Engine.Config.Generation.GeneratePoints.iXLength.ToString();
			this.txtYLength.Text = this.Engine.Config.Generation.GeneratePoints.iYLength.ToString();
			this.txtSize.Text = this.Engine.Config.Generation.GeneratePoints.fSize.ToString();
		}

		private void frmNew_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the close keeps the form and its fields alive rather than disposing them.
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
				iXLength = System.Convert.ToInt32(this.txtXLength.Text);
				iYLength = System.Convert.ToInt32(this.txtYLength.Text);
				fSize = System.Convert.ToSingle(this.txtSize.Text);

				// Counts below 1 or a size of zero or less are rejected like unparseable text: "0"
				// in any field shows the warning and leaves the settings unchanged.
				if(iXLength < 1 || iYLength < 1 || fSize <= 0f)
					throw new System.Exception();
			}
			catch
			{
				MessageBox.Show("One or more fields contain invalid or empty values.", "Terrain Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Stored before generation, so the next load of the dialog starts from these values
			// even if generation fails.
			this.Engine.Config.Generation.GeneratePoints.iXLength = iXLength;
			this.Engine.Config.Generation.GeneratePoints.iYLength = iYLength;
			this.Engine.Config.Generation.GeneratePoints.fSize = fSize;

			this.Cursor = Cursors.WaitCursor;

			// Started as a file is opened: the grid is made with the current texture, and
			// EndNewTerrain sets bStartRendering again whether or not it was made.
			this.Engine.StartNewTerrain();
			this.HitOK = this.Engine.Terrain.GeneratePoints(iXLength, iYLength, fSize, this.Engine.Textures.tCurrentTexture);
			this.Engine.EndNewTerrain(this.HitOK);

			this.Cursor = Cursors.Default;
			Hide();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel leaves the settings untouched and HitOK as it was.
			Hide();
		}
	}
}
