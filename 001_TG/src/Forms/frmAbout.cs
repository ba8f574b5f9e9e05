/*
 * Shows a fixed-size dialog with a logo, static details, the running application's product version
 * and a link that opens a website. A close request is cancelled and the form is hidden, and OK
 * also hides it, so one instance can be shown again and again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TG.Forms
{
    public class frmAbout : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox grpAbout;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblAuthor;
        private System.Windows.Forms.Label lblWrittenIn;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblLines;
        private System.Windows.Forms.LinkLabel lnkNemsTools;

		private System.ComponentModel.Container components = null;

        public frmAbout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAbout));
            this.grpAbout = new System.Windows.Forms.GroupBox();
            this.lnkNemsTools = new System.Windows.Forms.LinkLabel();
            this.lblLines = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblWrittenIn = new System.Windows.Forms.Label();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.grpAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAbout
            // 
            this.grpAbout.Controls.Add(this.lnkNemsTools);
            this.grpAbout.Controls.Add(this.lblLines);
            this.grpAbout.Controls.Add(this.lblDate);
            this.grpAbout.Controls.Add(this.lblWrittenIn);
            this.grpAbout.Controls.Add(this.lblAuthor);
            this.grpAbout.Controls.Add(this.lblVersion);
            this.grpAbout.Controls.Add(this.pictureBox1);
            this.grpAbout.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpAbout.Location = new System.Drawing.Point(8, 8);
            this.grpAbout.Name = "grpAbout";
            this.grpAbout.Size = new System.Drawing.Size(280, 152);
            this.grpAbout.TabIndex = 1;
            this.grpAbout.TabStop = false;
            // 
            // lnkNemsTools
            // 
            this.lnkNemsTools.LinkColor = System.Drawing.Color.Black;
            this.lnkNemsTools.Location = new System.Drawing.Point(200, 128);
            this.lnkNemsTools.Name = "lnkNemsTools";
            this.lnkNemsTools.Size = new System.Drawing.Size(72, 16);
            this.lnkNemsTools.TabIndex = 6;
            this.lnkNemsTools.TabStop = true;
            this.lnkNemsTools.Text = "Elsatra\'s Tools";
            this.lnkNemsTools.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnkNemsTools.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNemsTools_LinkClicked);
            // 
            // lblLines
            // 
            this.lblLines.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblLines.Location = new System.Drawing.Point(90, 100);
            this.lblLines.Name = "lblLines";
            this.lblLines.Size = new System.Drawing.Size(100, 16);
            this.lblLines.TabIndex = 5;
            this.lblLines.Text = "Lines: 35,849";
            // 
            // lblDate
            // 
            this.lblDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDate.Location = new System.Drawing.Point(90, 68);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(100, 16);
            this.lblDate.TabIndex = 4;
            this.lblDate.Text = "Date: 2/5/2005";
            // 
            // lblWrittenIn
            // 
            this.lblWrittenIn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblWrittenIn.Location = new System.Drawing.Point(90, 84);
            this.lblWrittenIn.Name = "lblWrittenIn";
            this.lblWrittenIn.Size = new System.Drawing.Size(100, 16);
            this.lblWrittenIn.TabIndex = 3;
            this.lblWrittenIn.Text = "Written In: C# && C++";
            // 
            // lblAuthor
            // 
            this.lblAuthor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAuthor.Location = new System.Drawing.Point(90, 52);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(100, 16);
            this.lblAuthor.TabIndex = 2;
            this.lblAuthor.Text = "Author: Alex Morgan";
            // 
            // lblVersion
            // 
            this.lblVersion.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblVersion.Location = new System.Drawing.Point(90, 36);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(100, 16);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "Version: ";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(38, 38);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // cmdOK
            // 
            this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOK.Location = new System.Drawing.Point(112, 168);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // frmAbout
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(294, 200);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.grpAbout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About Elsatra\'s Mega 3D Terrain Generator";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmAbout_Closing);
            this.Load += new System.EventHandler(this.frmAbout_Load);
            this.grpAbout.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void frmAbout_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling keeps the form and its controls undisposed; a closed form would be
            // disposed, and a later Show on it would throw.
            e.Cancel = true;
            this.Hide();
        }

        private void frmAbout_Load(object sender, System.EventArgs e)
        {
            // Load runs on the first show only, so the version text is filled once from the
            // assembly's product version.
            lblVersion.Text = "Version: " + Application.ProductVersion;
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        internal void lnkNemsTools_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The shell opens the address in the default handler; any failure is swallowed, so
                // a click never brings the dialog down.
                System.Diagnostics.Process.Start("http://tools.example/");
            } catch (Exception)
            {
            }
        }
    }
}
