/*
 * Hosts the options dialog for .VMF displacement export, covering displacement maps, subdivision
 * power, simplification, solid underlay and alpha settings. Each public property reads or writes
 * its control directly, so the controls are the only place these values are stored. A caller sets
 * the properties, shows the form, and reads them back once OK hides it. UpdateControls recomputes
 * which controls are enabled from the checkbox states, and it runs on Load and on every checkbox
 * change. The alpha texture "..." button opens the texture browser given to the constructor and
 * copies the chosen name into the text box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TG
{
    namespace Forms
    {
        /// <summary>
        /// Displays a dialog box that lets the user configure .VMF displacement options.
        /// </summary>
        public class frmVMFDisplacementOptions : System.Windows.Forms.Form
        {
            private System.Windows.Forms.GroupBox grpVMFDisplacementOptions;
            private System.Windows.Forms.ComboBox cboVMFDisplacementPower;
            private System.Windows.Forms.Label lblVMFDisplacementPower;
            private System.Windows.Forms.CheckBox chkVMFDisplacementMaps;
            private System.Windows.Forms.Button cmdOK;
            private System.Windows.Forms.CheckBox chkVMFDisplacementUnderlay;
            private System.Windows.Forms.Label lblVMFDisplacementUnderlayTexture;
            private System.Windows.Forms.TextBox txtVMFDisplacementUnderlayTexture;
            private System.Windows.Forms.CheckBox chkVMFDisplacementAlphas;
            private System.Windows.Forms.CheckBox chkVMFDisplacementAlphasSmooth;
            private System.Windows.Forms.Label lblVMFDisplacementAlphasSmoothSampleSize;
            private System.Windows.Forms.NumericUpDown numVMFDisplacementAlphasSmoothSampleSize;
            private System.Windows.Forms.ComboBox cboVMFDisplacementAlphasBase;
            private System.Windows.Forms.Label lblVMFDisplacementAlphasBase;
            /// <summary>
            /// Engine passed in by the caller; the shown code uses it only to turn the texture
            /// browser's selection into a texture name.
            /// </summary>
            private TG.Engine.clsEngine Engine;
            private System.Windows.Forms.TextBox txtVMFDisplacementAlphasTexture;
            private System.Windows.Forms.Label lblVMFDisplacementAlphasTexture;
            private System.Windows.Forms.Button cmdVMFDisplacementAlphasTexture;
            private System.Windows.Forms.CheckBox chkVMFDisplacementAlphasNoise;
            private System.Windows.Forms.NumericUpDown numVMFDisplacementAlphasNoiseMax;
            private System.Windows.Forms.Label lblVMFDisplacementAlphasNoiseMax;
            private System.Windows.Forms.CheckBox chkVMFDisplacementSimplification;
            private System.Windows.Forms.NumericUpDown numVMFDisplacementSimplificationThreshold;
            private System.Windows.Forms.Label lblVMFDisplacementSimplificationThreshold;
            private System.Windows.Forms.NumericUpDown numVMFDisplacementSimplificationSampleSize;
            private System.Windows.Forms.Label lblVMFDisplacementSimplificationSampleSize;
            /// <summary>
            /// Texture picker passed in by the caller and reused on every click of the alpha
            /// texture button; Dispose here releases only components, not this form.
            /// </summary>
            private TG.Forms.frmBrowseTextures BrowseTextures;

            /// <summary>
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.Container components = null;

            /// <summary>
            /// Start up windows form designer;
            /// </summary>
            public frmVMFDisplacementOptions(TG.Engine.clsEngine Engine, TG.Forms.frmBrowseTextures BrowseTextures)
            {
                // InitializeComponent must run first so every control exists; the two references
                // stored after it are not used until the alpha texture button is clicked.
                InitializeComponent();

                // Initialize the engine class;
                this.Engine = Engine;

                // Initialize the browse texture form;
                this.BrowseTextures = BrowseTextures;
            }

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // Designer-held components are released only on an explicit dispose, not on the
                // finalizer path where disposing is false.
                if (disposing)
                {
                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }

            #region Windows Form Designer generated code
            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.grpVMFDisplacementOptions = new System.Windows.Forms.GroupBox();
                this.numVMFDisplacementSimplificationSampleSize = new System.Windows.Forms.NumericUpDown();
                this.lblVMFDisplacementSimplificationSampleSize = new System.Windows.Forms.Label();
                this.numVMFDisplacementSimplificationThreshold = new System.Windows.Forms.NumericUpDown();
                this.lblVMFDisplacementSimplificationThreshold = new System.Windows.Forms.Label();
                this.chkVMFDisplacementSimplification = new System.Windows.Forms.CheckBox();
                this.numVMFDisplacementAlphasNoiseMax = new System.Windows.Forms.NumericUpDown();
                this.lblVMFDisplacementAlphasNoiseMax = new System.Windows.Forms.Label();
                this.chkVMFDisplacementAlphasNoise = new System.Windows.Forms.CheckBox();
                this.cmdVMFDisplacementAlphasTexture = new System.Windows.Forms.Button();
                this.txtVMFDisplacementAlphasTexture = new System.Windows.Forms.TextBox();
                this.lblVMFDisplacementAlphasTexture = new System.Windows.Forms.Label();
                this.cboVMFDisplacementAlphasBase = new System.Windows.Forms.ComboBox();
                this.lblVMFDisplacementAlphasBase = new System.Windows.Forms.Label();
                this.numVMFDisplacementAlphasSmoothSampleSize = new System.Windows.Forms.NumericUpDown();
                this.lblVMFDisplacementAlphasSmoothSampleSize = new System.Windows.Forms.Label();
                this.chkVMFDisplacementAlphasSmooth = new System.Windows.Forms.CheckBox();
                this.chkVMFDisplacementAlphas = new System.Windows.Forms.CheckBox();
                this.txtVMFDisplacementUnderlayTexture = new System.Windows.Forms.TextBox();
                this.lblVMFDisplacementUnderlayTexture = new System.Windows.Forms.Label();
                this.chkVMFDisplacementUnderlay = new System.Windows.Forms.CheckBox();
                this.cboVMFDisplacementPower = new System.Windows.Forms.ComboBox();
                this.lblVMFDisplacementPower = new System.Windows.Forms.Label();
                this.chkVMFDisplacementMaps = new System.Windows.Forms.CheckBox();
                this.cmdOK = new System.Windows.Forms.Button();
                this.grpVMFDisplacementOptions.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.numVMFDisplacementSimplificationSampleSize)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numVMFDisplacementSimplificationThreshold)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numVMFDisplacementAlphasNoiseMax)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numVMFDisplacementAlphasSmoothSampleSize)).BeginInit();
                this.SuspendLayout();
                // 
                // grpVMFDisplacementOptions
                // 
                this.grpVMFDisplacementOptions.Controls.Add(this.numVMFDisplacementSimplificationSampleSize);
                this.grpVMFDisplacementOptions.Controls.Add(this.lblVMFDisplacementSimplificationSampleSize);
                this.grpVMFDisplacementOptions.Controls.Add(this.numVMFDisplacementSimplificationThreshold);
                this.grpVMFDisplacementOptions.Controls.Add(this.lblVMFDisplacementSimplificationThreshold);
                this.grpVMFDisplacementOptions.Controls.Add(this.chkVMFDisplacementSimplification);
                this.grpVMFDisplacementOptions.Controls.Add(this.numVMFDisplacementAlphasNoiseMax);
                this.grpVMFDisplacementOptions.Controls.Add(this.lblVMFDisplacementAlphasNoiseMax);
                this.grpVMFDisplacementOptions.Controls.Add(this.chkVMFDisplacementAlphasNoise);
                this.grpVMFDisplacementOptions.Controls.Add(this.cmdVMFDisplacementAlphasTexture);
                this.grpVMFDisplacementOptions.Controls.Add(this.txtVMFDisplacementAlphasTexture);
                this.grpVMFDisplacementOptions.Controls.Add(this.lblVMFDisplacementAlphasTexture);
                this.grpVMFDisplacementOptions.Controls.Add(this.cboVMFDisplacementAlphasBase);
                this.grpVMFDisplacementOptions.Controls.Add(this.lblVMFDisplacementAlphasBase);
                this.grpVMFDisplacementOptions.Controls.Add(this.numVMFDisplacementAlphasSmoothSampleSize);
                this.grpVMFDisplacementOptions.Controls.Add(this.lblVMFDisplacementAlphasSmoothSampleSize);
                this.grpVMFDisplacementOptions.Controls.Add(this.chkVMFDisplacementAlphasSmooth);
                this.grpVMFDisplacementOptions.Controls.Add(this.chkVMFDisplacementAlphas);
                this.grpVMFDisplacementOptions.Controls.Add(this.txtVMFDisplacementUnderlayTexture);
                this.grpVMFDisplacementOptions.Controls.Add(this.lblVMFDisplacementUnderlayTexture);
                this.grpVMFDisplacementOptions.Controls.Add(this.chkVMFDisplacementUnderlay);
                this.grpVMFDisplacementOptions.Controls.Add(this.cboVMFDisplacementPower);
                this.grpVMFDisplacementOptions.Controls.Add(this.lblVMFDisplacementPower);
                this.grpVMFDisplacementOptions.Controls.Add(this.chkVMFDisplacementMaps);
                this.grpVMFDisplacementOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.grpVMFDisplacementOptions.Location = new System.Drawing.Point(8, 8);
                this.grpVMFDisplacementOptions.Name = "grpVMFDisplacementOptions";
                this.grpVMFDisplacementOptions.Size = new System.Drawing.Size(240, 352);
                this.grpVMFDisplacementOptions.TabIndex = 0;
                this.grpVMFDisplacementOptions.TabStop = false;
                this.grpVMFDisplacementOptions.Text = ".VMF Displacement Options:";
                // 
                // numVMFDisplacementSimplificationSampleSize
                // 
                this.numVMFDisplacementSimplificationSampleSize.Location = new System.Drawing.Point(128, 112);
                this.numVMFDisplacementSimplificationSampleSize.Maximum = new decimal(new int[] {
                                                                                                    8,
                                                                                                    0,
                                                                                                    0,
                                                                                                    0});
                this.numVMFDisplacementSimplificationSampleSize.Minimum = new decimal(new int[] {
                                                                                                    1,
                                                                                                    0,
                                                                                                    0,
                                                                                                    0});
                this.numVMFDisplacementSimplificationSampleSize.Name = "numVMFDisplacementSimplificationSampleSize";
                this.numVMFDisplacementSimplificationSampleSize.Size = new System.Drawing.Size(104, 20);
                this.numVMFDisplacementSimplificationSampleSize.TabIndex = 7;
                this.numVMFDisplacementSimplificationSampleSize.Value = new decimal(new int[] {
                                                                                                   1,
                                                                                                   0,
                                                                                                   0,
                                                                                                   0});
                // 
                // lblVMFDisplacementSimplificationSampleSize
                // 
                this.lblVMFDisplacementSimplificationSampleSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.lblVMFDisplacementSimplificationSampleSize.Location = new System.Drawing.Point(8, 116);
                this.lblVMFDisplacementSimplificationSampleSize.Name = "lblVMFDisplacementSimplificationSampleSize";
                this.lblVMFDisplacementSimplificationSampleSize.Size = new System.Drawing.Size(112, 16);
                this.lblVMFDisplacementSimplificationSampleSize.TabIndex = 6;
                this.lblVMFDisplacementSimplificationSampleSize.Text = "Sample Size:";
                // 
                // numVMFDisplacementSimplificationThreshold
                // 
                this.numVMFDisplacementSimplificationThreshold.DecimalPlaces = 2;
                this.numVMFDisplacementSimplificationThreshold.Increment = new decimal(new int[] {
                                                                                                     8,
                                                                                                     0,
                                                                                                     0,
                                                                                                     0});
                this.numVMFDisplacementSimplificationThreshold.Location = new System.Drawing.Point(128, 88);
                this.numVMFDisplacementSimplificationThreshold.Maximum = new decimal(new int[] {
                                                                                                    1024,
                                                                                                    0,
                                                                                                    0,
                                                                                                    0});
                this.numVMFDisplacementSimplificationThreshold.Minimum = new decimal(new int[] {
                                                                                                    1,
                                                                                                    0,
                                                                                                    0,
                                                                                                    0});
                this.numVMFDisplacementSimplificationThreshold.Name = "numVMFDisplacementSimplificationThreshold";
                this.numVMFDisplacementSimplificationThreshold.Size = new System.Drawing.Size(104, 20);
                this.numVMFDisplacementSimplificationThreshold.TabIndex = 5;
                this.numVMFDisplacementSimplificationThreshold.Value = new decimal(new int[] {
                                                                                                 1,
                                                                                                 0,
                                                                                                 0,
                                                                                                 0});
                // 
                // lblVMFDisplacementSimplificationThreshold
                // 
                this.lblVMFDisplacementSimplificationThreshold.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.lblVMFDisplacementSimplificationThreshold.Location = new System.Drawing.Point(8, 92);
                this.lblVMFDisplacementSimplificationThreshold.Name = "lblVMFDisplacementSimplificationThreshold";
                this.lblVMFDisplacementSimplificationThreshold.Size = new System.Drawing.Size(112, 16);
                this.lblVMFDisplacementSimplificationThreshold.TabIndex = 4;
                this.lblVMFDisplacementSimplificationThreshold.Text = "Threshold:";
                // 
                // chkVMFDisplacementSimplification
                // 
                this.chkVMFDisplacementSimplification.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.chkVMFDisplacementSimplification.Location = new System.Drawing.Point(8, 64);
                this.chkVMFDisplacementSimplification.Name = "chkVMFDisplacementSimplification";
                this.chkVMFDisplacementSimplification.Size = new System.Drawing.Size(112, 24);
                this.chkVMFDisplacementSimplification.TabIndex = 3;
                this.chkVMFDisplacementSimplification.Text = "Simplification";
                this.chkVMFDisplacementSimplification.CheckedChanged += new System.EventHandler(this.chkVMFDisplacementSimplification_CheckedChanged);
                // 
                // numVMFDisplacementAlphasNoiseMax
                // 
                this.numVMFDisplacementAlphasNoiseMax.DecimalPlaces = 2;
                this.numVMFDisplacementAlphasNoiseMax.Increment = new decimal(new int[] {
                                                                                            5,
                                                                                            0,
                                                                                            0,
                                                                                            131072});
                this.numVMFDisplacementAlphasNoiseMax.Location = new System.Drawing.Point(128, 320);
                this.numVMFDisplacementAlphasNoiseMax.Maximum = new decimal(new int[] {
                                                                                          1,
                                                                                          0,
                                                                                          0,
                                                                                          0});
                this.numVMFDisplacementAlphasNoiseMax.Name = "numVMFDisplacementAlphasNoiseMax";
                this.numVMFDisplacementAlphasNoiseMax.Size = new System.Drawing.Size(104, 20);
                this.numVMFDisplacementAlphasNoiseMax.TabIndex = 22;
                // 
                // lblVMFDisplacementAlphasNoiseMax
                // 
                this.lblVMFDisplacementAlphasNoiseMax.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.lblVMFDisplacementAlphasNoiseMax.Location = new System.Drawing.Point(8, 320);
                this.lblVMFDisplacementAlphasNoiseMax.Name = "lblVMFDisplacementAlphasNoiseMax";
                this.lblVMFDisplacementAlphasNoiseMax.Size = new System.Drawing.Size(112, 16);
                this.lblVMFDisplacementAlphasNoiseMax.TabIndex = 21;
                this.lblVMFDisplacementAlphasNoiseMax.Text = "Max Noise:";
                // 
                // chkVMFDisplacementAlphasNoise
                // 
                this.chkVMFDisplacementAlphasNoise.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.chkVMFDisplacementAlphasNoise.Location = new System.Drawing.Point(8, 296);
                this.chkVMFDisplacementAlphasNoise.Name = "chkVMFDisplacementAlphasNoise";
                this.chkVMFDisplacementAlphasNoise.Size = new System.Drawing.Size(112, 24);
                this.chkVMFDisplacementAlphasNoise.TabIndex = 20;
                this.chkVMFDisplacementAlphasNoise.Text = "Randomize Alphas";
                this.chkVMFDisplacementAlphasNoise.CheckedChanged += new System.EventHandler(this.chkVMFDisplacementAlphasNoise_CheckedChanged);
                // 
                // cmdVMFDisplacementAlphasTexture
                // 
                this.cmdVMFDisplacementAlphasTexture.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.cmdVMFDisplacementAlphasTexture.Location = new System.Drawing.Point(208, 208);
                this.cmdVMFDisplacementAlphasTexture.Name = "cmdVMFDisplacementAlphasTexture";
                this.cmdVMFDisplacementAlphasTexture.Size = new System.Drawing.Size(20, 20);
                this.cmdVMFDisplacementAlphasTexture.TabIndex = 14;
                this.cmdVMFDisplacementAlphasTexture.Text = "...";
                this.cmdVMFDisplacementAlphasTexture.Click += new System.EventHandler(this.cmdVMFDisplacementAlphasTexture_Click);
                // 
                // txtVMFDisplacementAlphasTexture
                // 
                this.txtVMFDisplacementAlphasTexture.Location = new System.Drawing.Point(128, 208);
                this.txtVMFDisplacementAlphasTexture.Name = "txtVMFDisplacementAlphasTexture";
                this.txtVMFDisplacementAlphasTexture.Size = new System.Drawing.Size(72, 20);
                this.txtVMFDisplacementAlphasTexture.TabIndex = 13;
                this.txtVMFDisplacementAlphasTexture.Text = "";
                // 
                // lblVMFDisplacementAlphasTexture
                // 
                this.lblVMFDisplacementAlphasTexture.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.lblVMFDisplacementAlphasTexture.Location = new System.Drawing.Point(8, 208);
                this.lblVMFDisplacementAlphasTexture.Name = "lblVMFDisplacementAlphasTexture";
                this.lblVMFDisplacementAlphasTexture.Size = new System.Drawing.Size(112, 16);
                this.lblVMFDisplacementAlphasTexture.TabIndex = 12;
                this.lblVMFDisplacementAlphasTexture.Text = "Base Texture:";
                // 
                // cboVMFDisplacementAlphasBase
                // 
                this.cboVMFDisplacementAlphasBase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboVMFDisplacementAlphasBase.Items.AddRange(new object[] {
                                                                                  "0.0",
                                                                                  "1.0"});
                this.cboVMFDisplacementAlphasBase.Location = new System.Drawing.Point(128, 232);
                this.cboVMFDisplacementAlphasBase.Name = "cboVMFDisplacementAlphasBase";
                this.cboVMFDisplacementAlphasBase.Size = new System.Drawing.Size(104, 21);
                this.cboVMFDisplacementAlphasBase.TabIndex = 16;
                // 
                // lblVMFDisplacementAlphasBase
                // 
                this.lblVMFDisplacementAlphasBase.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.lblVMFDisplacementAlphasBase.Location = new System.Drawing.Point(8, 232);
                this.lblVMFDisplacementAlphasBase.Name = "lblVMFDisplacementAlphasBase";
                this.lblVMFDisplacementAlphasBase.Size = new System.Drawing.Size(112, 16);
                this.lblVMFDisplacementAlphasBase.TabIndex = 15;
                this.lblVMFDisplacementAlphasBase.Text = "Base Alpha Value:";
                // 
                // numVMFDisplacementAlphasSmoothSampleSize
                // 
                this.numVMFDisplacementAlphasSmoothSampleSize.Location = new System.Drawing.Point(128, 280);
                this.numVMFDisplacementAlphasSmoothSampleSize.Maximum = new decimal(new int[] {
                                                                                                  8,
                                                                                                  0,
                                                                                                  0,
                                                                                                  0});
                this.numVMFDisplacementAlphasSmoothSampleSize.Minimum = new decimal(new int[] {
                                                                                                  1,
                                                                                                  0,
                                                                                                  0,
                                                                                                  0});
                this.numVMFDisplacementAlphasSmoothSampleSize.Name = "numVMFDisplacementAlphasSmoothSampleSize";
                this.numVMFDisplacementAlphasSmoothSampleSize.Size = new System.Drawing.Size(104, 20);
                this.numVMFDisplacementAlphasSmoothSampleSize.TabIndex = 19;
                this.numVMFDisplacementAlphasSmoothSampleSize.Value = new decimal(new int[] {
                                                                                                1,
                                                                                                0,
                                                                                                0,
                                                                                                0});
                // 
                // lblVMFDisplacementAlphasSmoothSampleSize
                // 
                this.lblVMFDisplacementAlphasSmoothSampleSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.lblVMFDisplacementAlphasSmoothSampleSize.Location = new System.Drawing.Point(8, 280);
                this.lblVMFDisplacementAlphasSmoothSampleSize.Name = "lblVMFDisplacementAlphasSmoothSampleSize";
                this.lblVMFDisplacementAlphasSmoothSampleSize.Size = new System.Drawing.Size(112, 16);
                this.lblVMFDisplacementAlphasSmoothSampleSize.TabIndex = 18;
                this.lblVMFDisplacementAlphasSmoothSampleSize.Text = "Sample Size:";
                // 
                // chkVMFDisplacementAlphasSmooth
                // 
                this.chkVMFDisplacementAlphasSmooth.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.chkVMFDisplacementAlphasSmooth.Location = new System.Drawing.Point(8, 256);
                this.chkVMFDisplacementAlphasSmooth.Name = "chkVMFDisplacementAlphasSmooth";
                this.chkVMFDisplacementAlphasSmooth.Size = new System.Drawing.Size(112, 24);
                this.chkVMFDisplacementAlphasSmooth.TabIndex = 17;
                this.chkVMFDisplacementAlphasSmooth.Text = "Smooth Alphas";
                this.chkVMFDisplacementAlphasSmooth.CheckedChanged += new System.EventHandler(this.chkVMFDisplacementAlphasSmooth_CheckedChanged);
                // 
                // chkVMFDisplacementAlphas
                // 
                this.chkVMFDisplacementAlphas.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.chkVMFDisplacementAlphas.Location = new System.Drawing.Point(8, 184);
                this.chkVMFDisplacementAlphas.Name = "chkVMFDisplacementAlphas";
                this.chkVMFDisplacementAlphas.Size = new System.Drawing.Size(112, 24);
                this.chkVMFDisplacementAlphas.TabIndex = 11;
                this.chkVMFDisplacementAlphas.Text = "Alphas";
                this.chkVMFDisplacementAlphas.CheckedChanged += new System.EventHandler(this.chkVMFDisplacementAlphas_CheckedChanged);
                // 
                // txtVMFDisplacementUnderlayTexture
                // 
                this.txtVMFDisplacementUnderlayTexture.Location = new System.Drawing.Point(128, 160);
                this.txtVMFDisplacementUnderlayTexture.Name = "txtVMFDisplacementUnderlayTexture";
                this.txtVMFDisplacementUnderlayTexture.Size = new System.Drawing.Size(104, 20);
                this.txtVMFDisplacementUnderlayTexture.TabIndex = 10;
                this.txtVMFDisplacementUnderlayTexture.Text = "";
                // 
                // lblVMFDisplacementUnderlayTexture
                // 
                this.lblVMFDisplacementUnderlayTexture.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.lblVMFDisplacementUnderlayTexture.Location = new System.Drawing.Point(8, 160);
                this.lblVMFDisplacementUnderlayTexture.Name = "lblVMFDisplacementUnderlayTexture";
                this.lblVMFDisplacementUnderlayTexture.Size = new System.Drawing.Size(112, 16);
                this.lblVMFDisplacementUnderlayTexture.TabIndex = 9;
                this.lblVMFDisplacementUnderlayTexture.Text = "Underlay Texture:";
                // 
                // chkVMFDisplacementUnderlay
                // 
                this.chkVMFDisplacementUnderlay.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.chkVMFDisplacementUnderlay.Location = new System.Drawing.Point(8, 136);
                this.chkVMFDisplacementUnderlay.Name = "chkVMFDisplacementUnderlay";
                this.chkVMFDisplacementUnderlay.Size = new System.Drawing.Size(112, 24);
                this.chkVMFDisplacementUnderlay.TabIndex = 8;
                this.chkVMFDisplacementUnderlay.Text = "Solid Underlay";
                this.chkVMFDisplacementUnderlay.CheckedChanged += new System.EventHandler(this.chkVMFDisplacementUnderlay_CheckedChanged);
                // 
                // cboVMFDisplacementPower
                // 
                this.cboVMFDisplacementPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cboVMFDisplacementPower.Items.AddRange(new object[] {
                                                                             "2",
                                                                             "3",
                                                                             "4"});
                this.cboVMFDisplacementPower.Location = new System.Drawing.Point(128, 40);
                this.cboVMFDisplacementPower.Name = "cboVMFDisplacementPower";
                this.cboVMFDisplacementPower.Size = new System.Drawing.Size(104, 21);
                this.cboVMFDisplacementPower.TabIndex = 2;
                // 
                // lblVMFDisplacementPower
                // 
                this.lblVMFDisplacementPower.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.lblVMFDisplacementPower.Location = new System.Drawing.Point(8, 44);
                this.lblVMFDisplacementPower.Name = "lblVMFDisplacementPower";
                this.lblVMFDisplacementPower.Size = new System.Drawing.Size(112, 16);
                this.lblVMFDisplacementPower.TabIndex = 1;
                this.lblVMFDisplacementPower.Text = "Subdivision Power:";
                // 
                // chkVMFDisplacementMaps
                // 
                this.chkVMFDisplacementMaps.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.chkVMFDisplacementMaps.Location = new System.Drawing.Point(8, 16);
                this.chkVMFDisplacementMaps.Name = "chkVMFDisplacementMaps";
                this.chkVMFDisplacementMaps.Size = new System.Drawing.Size(120, 24);
                this.chkVMFDisplacementMaps.TabIndex = 0;
                this.chkVMFDisplacementMaps.Text = "&Displacement Maps";
                this.chkVMFDisplacementMaps.CheckedChanged += new System.EventHandler(this.chkVMFDisplacementMaps_CheckedChanged);
                // 
                // cmdOK
                // 
                this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.cmdOK.Location = new System.Drawing.Point(184, 368);
                this.cmdOK.Name = "cmdOK";
                this.cmdOK.Size = new System.Drawing.Size(64, 24);
                this.cmdOK.TabIndex = 1;
                this.cmdOK.Text = "&OK";
                this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
                // 
                // frmVMFDisplacementOptions
                // 
                this.AcceptButton = this.cmdOK;
                this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                this.ClientSize = new System.Drawing.Size(258, 400);
                this.ControlBox = false;
                this.Controls.Add(this.cmdOK);
                this.Controls.Add(this.grpVMFDisplacementOptions);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "frmVMFDisplacementOptions";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "VMF Displacement Options";
                this.Load += new System.EventHandler(this.frmVMFDisplacementOptions_Load);
                this.grpVMFDisplacementOptions.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.numVMFDisplacementSimplificationSampleSize)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.numVMFDisplacementSimplificationThreshold)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.numVMFDisplacementAlphasNoiseMax)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.numVMFDisplacementAlphasSmoothSampleSize)).EndInit();
                this.ResumeLayout(false);

            }
            #endregion

            /// <summary>
            /// Public properties
            /// </summary>
            public bool DisplacementMaps
            {
                get
                {
                    return chkVMFDisplacementMaps.Checked;
                }
                set
                {
                    chkVMFDisplacementMaps.Checked = value;
                }
            } 

            public uint DisplacementPower
            {
                get
                {
                    // The combo starts with no selection, so read this only after the setter has
                    // run, since its text must parse as a whole number.
                    return Convert.ToUInt32(cboVMFDisplacementPower.Text);
                }
                set
                {
                    // Index 0 ("2") is chosen first as a fallback, so a value not in the list,
                    // such as 5, leaves "2" selected, while 3 matches item 1 and selects it.
                    cboVMFDisplacementPower.SelectedIndex = 0;

                    for (int i = 0; i < cboVMFDisplacementPower.Items.Count; i++)
                    {
                        // Items are the strings "2", "3" and "4", and each is parsed before being
                        // compared with the requested value.
                        if (Convert.ToUInt32(cboVMFDisplacementPower.Items[i]) == value)
                        {
                            cboVMFDisplacementPower.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }

            public bool DisplacementSimplification
            {
                get
                {
                    return chkVMFDisplacementSimplification.Checked;
                }
                set
                {
                    chkVMFDisplacementSimplification.Checked = value;
                }
            }

            public float DisplacementSimplificationThreshold
            {
                get
                {
                    // The control allows 1 to 1024 with two decimal places, and its decimal value
                    // is narrowed to float here.
                    return Convert.ToSingle(numVMFDisplacementSimplificationThreshold.Value);
                }
                set
                {
                    // Setting Value outside the control's Minimum..Maximum throws, and the empty
                    // catch swallows any exception, so 0 or 2000 leaves the previous threshold in
                    // place.
                    try
                    {
                        numVMFDisplacementSimplificationThreshold.Value = Convert.ToDecimal(value);
                    }
                    catch (Exception Err) {};
                }
            }

            public uint DisplacementSimplificationSampleSize
            {
                get
                {
                    // Range is 1 to 8 in whole steps, so the conversion to uint never sees a
                    // fraction or a negative.
                    return Convert.ToUInt32(numVMFDisplacementSimplificationSampleSize.Value);
                }
                set
                {
                    // An out-of-range value such as 0 or 9 is swallowed here and the control keeps
                    // its old value.
                    try
                    {
                        numVMFDisplacementSimplificationSampleSize.Value = Convert.ToDecimal(value);
                    }
                    catch (Exception Err) {};
                }
            }

            public bool DisplacementUnderlay
            {
                get
                {
                    return chkVMFDisplacementUnderlay.Checked;
                }
                set
                {
                    chkVMFDisplacementUnderlay.Checked = value;
                }
            }

            public string DisplacementUnderlayTexture
            {
                get
                {
                    // Texture names are free text, and no check is made that the name exists.
                    return txtVMFDisplacementUnderlayTexture.Text;
                }
                set
                {
                    txtVMFDisplacementUnderlayTexture.Text = value;
                }
            }

            public bool DisplacementAlphas
            {
                get
                {
                    return chkVMFDisplacementAlphas.Checked;
                }
                set
                {
                    chkVMFDisplacementAlphas.Checked = value;
                }
            }

            public string DisplacementAlphasTexture
            {
                get
                {
                    return txtVMFDisplacementAlphasTexture.Text;
                }
                set
                {
                    txtVMFDisplacementAlphasTexture.Text = value;
                }
            }

            public float DisplacementAlphasBase
            {
                get
                {
                    // Parses the selected item text "0.0" or "1.0", so, as with the power combo,
                    // the setter must have run first.
                    return Convert.ToSingle(cboVMFDisplacementAlphasBase.Text);
                }
                set
                {
                    // Index 0 ("0.0") is the fallback, so any value other than an exact match of 0
                    // or 1 selects "0.0".
                    cboVMFDisplacementAlphasBase.SelectedIndex = 0;

                    for (int i = 0; i < cboVMFDisplacementAlphasBase.Items.Count; i++)
                    {
                        // Exact float comparison: 1f matches "1.0", but 0.999f does not and falls
                        // back to index 0.
                        if (Convert.ToSingle(cboVMFDisplacementAlphasBase.Items[i]) == (value))
                        {
                            cboVMFDisplacementAlphasBase.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }

            public bool DisplacementAlphasSmooth
            {
                get
                {
                    return chkVMFDisplacementAlphasSmooth.Checked;
                }
                set
                {
                    chkVMFDisplacementAlphasSmooth.Checked = value;
                }
            }

            public uint DisplacementAlphasSmoothSampleSize
            {
                get
                {
                    // Range is 1 to 8, matching the simplification sample size control.
                    return Convert.ToUInt32(numVMFDisplacementAlphasSmoothSampleSize.Value);
                }
                set
                {
                    try
                    {
                        // Values outside 1 to 8 are swallowed and leave the old sample size.
                        numVMFDisplacementAlphasSmoothSampleSize.Value = Convert.ToDecimal(value);
                    }
                    catch (Exception Err) {};
                }
            }

            public bool DisplacementAlphasNoise
            {
                get
                {
                    return chkVMFDisplacementAlphasNoise.Checked;
                }
                set
                {
                    chkVMFDisplacementAlphasNoise.Checked = value;
                }
            }

            public float DisplacementAlphasNoiseMax
            {
                get
                {
                    // The control uses two decimal places with a maximum of 1 and no Minimum set,
                    // so it keeps the NumericUpDown default of 0.
                    return Convert.ToSingle(numVMFDisplacementAlphasNoiseMax.Value);
                }
                set
                {
                    try
                    {
                        // A value above 1, such as 1.5, is swallowed here and the control keeps
                        // its previous value.
                        numVMFDisplacementAlphasNoiseMax.Value = Convert.ToDecimal(value);
                    }
                    catch (Exception Err) {};
                }
            }

            /// <summary>
            /// Enabled flags form a tree: Displacement Maps gates every other control, and each
            /// sub-checkbox also gates its own fields. Disabling a checkbox keeps its Checked
            /// value, so its property still returns true while the box is greyed out.
            /// </summary>
            private void UpdateControls()
            {
                // Displacements;
                cboVMFDisplacementPower.Enabled = chkVMFDisplacementMaps.Checked;
                chkVMFDisplacementSimplification.Enabled = chkVMFDisplacementMaps.Checked;
                // With Maps on and Simplification off, threshold and sample size are disabled;
                // with Maps off they stay disabled whatever Simplification holds.
                numVMFDisplacementSimplificationThreshold.Enabled = (chkVMFDisplacementMaps.Checked && chkVMFDisplacementSimplification.Checked);
                numVMFDisplacementSimplificationSampleSize.Enabled = (chkVMFDisplacementMaps.Checked && chkVMFDisplacementSimplification.Checked);
                chkVMFDisplacementUnderlay.Enabled = chkVMFDisplacementMaps.Checked;
                // The underlay texture box needs both Maps and Underlay checked; it has no browse
                // button and is edited by hand.
                txtVMFDisplacementUnderlayTexture.Enabled = (chkVMFDisplacementMaps.Checked && chkVMFDisplacementUnderlay.Checked);

                // Alphas;
                chkVMFDisplacementAlphas.Enabled = chkVMFDisplacementMaps.Checked;
                txtVMFDisplacementAlphasTexture.Enabled = (chkVMFDisplacementMaps.Checked && chkVMFDisplacementAlphas.Checked);
                cmdVMFDisplacementAlphasTexture.Enabled = (chkVMFDisplacementMaps.Checked && chkVMFDisplacementAlphas.Checked);
                cboVMFDisplacementAlphasBase.Enabled = (chkVMFDisplacementMaps.Checked && chkVMFDisplacementAlphas.Checked);
                chkVMFDisplacementAlphasSmooth.Enabled = (chkVMFDisplacementMaps.Checked && chkVMFDisplacementAlphas.Checked);
                // Three levels must all be checked here: Maps, Alphas and Smooth Alphas; the noise
                // maximum below follows the same pattern with Randomize Alphas.
                numVMFDisplacementAlphasSmoothSampleSize.Enabled = (chkVMFDisplacementMaps.Checked && chkVMFDisplacementAlphas.Checked && chkVMFDisplacementAlphasSmooth.Checked);
                chkVMFDisplacementAlphasNoise.Enabled = (chkVMFDisplacementMaps.Checked && chkVMFDisplacementAlphas.Checked);
                numVMFDisplacementAlphasNoiseMax.Enabled = (chkVMFDisplacementMaps.Checked && chkVMFDisplacementAlphas.Checked && chkVMFDisplacementAlphasNoise.Checked);
            }

            private void frmVMFDisplacementOptions_Load(object sender, System.EventArgs e)
            {
                // Load fires before the form is first shown, so states set through the properties
                // beforehand are reflected in the enabled flags.
                UpdateControls();
            }

            /// <summary>
            /// Each checkbox handler recomputes the whole set, so every dependent control stays
            /// consistent whichever box changed, including changes made through the property
            /// setters.
            /// </summary>
            private void chkVMFDisplacementMaps_CheckedChanged(object sender, System.EventArgs e)
            {
                UpdateControls();
            }

            private void chkVMFDisplacementSimplification_CheckedChanged(object sender, System.EventArgs e)
            {
                UpdateControls();
            }

            private void chkVMFDisplacementUnderlay_CheckedChanged(object sender, System.EventArgs e)
            {
                UpdateControls();
            }

            private void chkVMFDisplacementAlphas_CheckedChanged(object sender, System.EventArgs e)
            {
                UpdateControls();
            }

            private void chkVMFDisplacementAlphasSmooth_CheckedChanged(object sender, System.EventArgs e)
            {
                 UpdateControls();
            }

            private void chkVMFDisplacementAlphasNoise_CheckedChanged(object sender, System.EventArgs e)
            {
                UpdateControls();
            }

            private void cmdVMFDisplacementAlphasTexture_Click(object sender, System.EventArgs e)
            {
                // ShowDialog blocks until the browser closes, so the flag below is read only after
                // the user has finished choosing.
                BrowseTextures.ShowDialog();

                // If nothing new was picked, the existing alpha texture text is left unchanged.
                if (BrowseTextures.bNewTexSelected)
                {
                    // The browser panel's tSelection is turned into a name through the engine's
                    // texture set before being written into the alpha texture box.
                    txtVMFDisplacementAlphasTexture.Text = Engine.Textures.GetTextureName(BrowseTextures.pnlTextureList.tSelection);
                }
            }

            private void cmdOK_Click(object sender, System.EventArgs e)
            {
                // Hide rather than Close keeps the form and its control values alive, so the
                // caller can read the properties afterwards and show the same instance again.
                // Enter triggers this too through AcceptButton, and with ControlBox off this
                // button is the form's only close control.
                Hide();
            }
        }
    }
}
