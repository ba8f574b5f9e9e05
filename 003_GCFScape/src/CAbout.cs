/*
 * Fills a fixed-size dialog with the name and version of the assembly that holds this class. The
 * constructor must build the controls before it sets the labels, since they are null until
 * InitializeComponent runs.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace GCFScape
{
	/// <summary>
	/// The About dialog: the program's name and version, read from its assembly. It is shown
	/// with ShowDialog, so OK or the close box only hides it and the same instance can be shown
	/// again.
	/// </summary>
	public class CAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Button btnOK;

		public CAbout()
		{
			InitializeComponent();
			AssemblyName Name = Assembly.GetExecutingAssembly().GetName();
			lblName.Text = Name.Name;
			lblVersion.Text = "Version: " + Name.Version.ToString();
		}

		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.lblName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblName.Location = new System.Drawing.Point(8, 8);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(200, 16);
			this.lblName.TabIndex = 1;
			this.lblVersion.Location = new System.Drawing.Point(8, 28);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(200, 16);
			this.lblVersion.TabIndex = 2;
			this.btnOK.Location = new System.Drawing.Point(70, 56);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.AcceptButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(216, 88);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About GCFScape";
			this.ResumeLayout(false);
		}
	}
}
