/*
 * Reads a grid size into Config.General.fGrid when OK is pressed. Cancel and the close box only
 * hide the form without changing the value, and closing is cancelled so the same instance can be
 * shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TG.Forms
{
	public class frmCustomGrid : System.Windows.Forms.Form
	{
		#region Member Variables
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		public System.Windows.Forms.TextBox txtGrid;
		private System.Windows.Forms.Label lblGrid;
		private System.ComponentModel.Container components = null;
		private clsConfig Config;
		#endregion

		#region Constructor / Destructor
		public frmCustomGrid(clsConfig Config)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Config = Config;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.cmdCancel = new System.Windows.Forms.Button();
			this.txtGrid = new System.Windows.Forms.TextBox();
			this.lblGrid = new System.Windows.Forms.Label();
			this.cmdOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancel.Location = new System.Drawing.Point(168, 48);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(64, 24);
			this.cmdCancel.TabIndex = 8;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// txtGrid
			// 
			this.txtGrid.Location = new System.Drawing.Point(40, 16);
			this.txtGrid.Name = "txtGrid";
			this.txtGrid.Size = new System.Drawing.Size(192, 20);
			this.txtGrid.TabIndex = 6;
			this.txtGrid.Text = "16";
			// 
			// lblGrid
			// 
			this.lblGrid.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblGrid.Location = new System.Drawing.Point(8, 16);
			this.lblGrid.Name = "lblGrid";
			this.lblGrid.Size = new System.Drawing.Size(24, 20);
			this.lblGrid.TabIndex = 5;
			this.lblGrid.Text = "Grid:";
			this.lblGrid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmdOK
			// 
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.Location = new System.Drawing.Point(96, 48);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(64, 24);
			this.cmdOK.TabIndex = 7;
			this.cmdOK.Text = "&OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// frmCustomGrid
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(242, 80);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cmdCancel,
																		  this.txtGrid,
																		  this.lblGrid,
																		  this.cmdOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCustomGrid";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Custom Grid";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmCustomGrid_Closing);
			this.ResumeLayout(false);

		}
		#endregion
		#region Event Handlers
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Text that cannot be converted throws, the error box is shown, and the form stays
				// open. Any number is accepted, including zero or negative values.
				Config.General.fGrid = Convert.ToSingle(this.txtGrid.Text);
				this.Hide();
			} 
			catch
			{
				MessageBox.Show("Invalid grid size.", "Terrain Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		private void frmCustomGrid_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			this.Hide();
		}
		#endregion
	}
}
