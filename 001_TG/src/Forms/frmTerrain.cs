/*
 * A reusable dialog that edits the terrain generation settings held in the engine's configuration
 * and runs the selected steps on the engine's terrain. On load and on cancel, ResetChanges copies
 * the stored settings into the controls. Generate runs ApplyChanges to copy them back, checks that
 * at least one step is on, then applies every enabled step in one fixed order. Regenerate repeats
 * that sequence from the stored settings alone and reports progress to a caller's status bar
 * instead of the dialog's label. Each checkbox handler only enables or disables its own option's
 * inputs, and closing is turned into hiding, so one instance survives between showings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TG.Terrain;
using TG.UndoRedo;
using TG.Engine;
using TG.Forms;

namespace TG.Forms
{
	/// <summary>
	/// The settings live in Engine.Config.Generation; the controls hold only edits not yet applied,
	/// and ResetChanges discards those by reloading from the configuration.
	/// </summary>
	public class frmTerrain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Engine supplied by the caller. Its Config.Generation is both read and written here, and
		/// its Terrain, UndoRedoManager and Lightmap receive the generation calls.
		/// </summary>
		private TG.Engine.clsEngine Engine;
		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.TabPage tabSmoothing;
		private System.Windows.Forms.TabPage tabNoise;
		private System.Windows.Forms.TabPage tabHeightmap;
		private System.Windows.Forms.GroupBox grpNoise;
		private System.Windows.Forms.GroupBox grpHeightmap;
		private System.Windows.Forms.GroupBox grpSmoothing;
		private System.Windows.Forms.Button cmdGenerate;
		private System.Windows.Forms.GroupBox grpScale;
		private System.Windows.Forms.GroupBox grpShift;
		private System.Windows.Forms.GroupBox grpReset;
		private System.Windows.Forms.CheckBox chkScale;
		private System.Windows.Forms.CheckBox chkShift;
		private System.Windows.Forms.CheckBox chkKnockToGrid;
		private System.Windows.Forms.CheckBox chkReset;
		private System.Windows.Forms.TextBox txtScale;
		private System.Windows.Forms.Label lblScale;
		private System.Windows.Forms.TextBox txtShift;
		private System.Windows.Forms.TextBox txtGrid;
		private System.Windows.Forms.Label lblGrid;
		private System.Windows.Forms.Label lblHeight;
		/// <summary>
		/// Preview that owns the loaded Bitmap; LoadHeightmap disposes the previous image before it
		/// assigns a new one.
		/// </summary>
		private System.Windows.Forms.PictureBox picHeightmap;
		/// <summary>
		/// Read-only, and written only by LoadHeightmap after an image has opened, so its text is
		/// the path that ApplyChanges stores.
		/// </summary>
		private System.Windows.Forms.TextBox txtHeightmap;
		private System.Windows.Forms.Label lblHeightmap;
		private System.Windows.Forms.Button cmdHeightmapBrowse;
		private System.Windows.Forms.GroupBox grpCircle;
		private System.Windows.Forms.CheckBox chkCircle;
		private System.Windows.Forms.CheckBox chkSmooth;
		private System.Windows.Forms.NumericUpDown numOversample;
		private System.Windows.Forms.RadioButton opRadial;
		private System.Windows.Forms.RadioButton opLinear;
		private System.Windows.Forms.CheckBox chkErode;
		private System.Windows.Forms.GroupBox grpSmooth;
		private System.Windows.Forms.GroupBox grpErode;
		private System.Windows.Forms.Label lblShift;
		private System.Windows.Forms.Label lblSmoothPasses;
		private System.Windows.Forms.Label lblOversampling;
		private System.Windows.Forms.Label lblErodePasses;
		private System.Windows.Forms.NumericUpDown numSmoothPasses;
		private System.Windows.Forms.NumericUpDown numErodePasses;
		private System.Windows.Forms.Label lblSteapAngle;
		private System.Windows.Forms.NumericUpDown numSteapAngle;
		private System.Windows.Forms.Label lblTransferPercentage;
		private System.Windows.Forms.OpenFileDialog dlgOpenPicture;
		private System.Windows.Forms.NumericUpDown numHillIterations;
		private System.Windows.Forms.Label lblHillIterations;
		private System.Windows.Forms.GroupBox grpRandomNoise;
		private System.Windows.Forms.TextBox txtMaxNoise;
		private System.Windows.Forms.Label lblNoise;
		private System.Windows.Forms.CheckBox chkNoise;
		private System.Windows.Forms.TabPage tabGeometric;
		private System.Windows.Forms.GroupBox grpGeometric;
		private System.Windows.Forms.TabPage tabFaults;
		private System.Windows.Forms.GroupBox grpFault;
		private System.Windows.Forms.GroupBox grpCircleFault;
		private System.Windows.Forms.TextBox txtHillMaxRadius;
		private System.Windows.Forms.Label lblHillMaxRadius;
		private System.Windows.Forms.TextBox txtHillMaxHeight;
		private System.Windows.Forms.Label lblHillMaxHeight;
		private System.Windows.Forms.TextBox txtCircleFaultMaxRadius;
		private System.Windows.Forms.Label lblCircleFaultMaxRadius;
		private System.Windows.Forms.Label lblCircleFaultIterations;
		private System.Windows.Forms.CheckBox chkCircleFault;
		private System.Windows.Forms.NumericUpDown numCircleFaultIterations;
		private System.Windows.Forms.GroupBox grpLineFault;
		private System.Windows.Forms.TextBox txtLineFaultMaxHeight;
		private System.Windows.Forms.Label lblLineFaultMaxHeight;
		private System.Windows.Forms.Label lblLineFaultIterations;
		private System.Windows.Forms.CheckBox chkLineFault;
		private System.Windows.Forms.TextBox txtCircleFaultMaxHeight;
		private System.Windows.Forms.Label lblCircleFaultMaxHeight;
		private System.Windows.Forms.NumericUpDown numLineFaultIterations;
		private System.Windows.Forms.CheckBox chkHeightMap;
		private System.Windows.Forms.TextBox txtTransferFactor;
		private System.Windows.Forms.TextBox txtResetHeight;
		private System.Windows.Forms.TextBox txtThreshold;
		private System.Windows.Forms.Label lblThreshold;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.ContextMenu mnuTerrain;
		private System.Windows.Forms.MenuItem cmdUncheckAllOptions;
		private System.Windows.Forms.TextBox txtHeightmapScale;
		private System.Windows.Forms.Label lblHeightmapScale;
		private System.Windows.Forms.GroupBox grpZeroAreas;
		private System.Windows.Forms.TextBox txtFactor;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chkZeroAreas;
		private System.Windows.Forms.TabPage tabMiscellaneous1;
		private System.Windows.Forms.GroupBox grpMiscellaneous1;
		private System.Windows.Forms.GroupBox grpKnockToGrid;
		private System.Windows.Forms.TabPage tabMiscellaneous2;
		private System.Windows.Forms.GroupBox grpMiscellaneous2;
		private System.Windows.Forms.GroupBox grpBound;
		private System.Windows.Forms.TextBox txtBoundMin;
		private System.Windows.Forms.Label lblMin;
		private System.Windows.Forms.CheckBox chkBound;
		private System.Windows.Forms.TextBox txtBoundMax;
		private System.Windows.Forms.Label lblMax;
		/// <summary>
		/// Never assigned by InitializeComponent in this form, so it stays null and Dispose skips
		/// it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Engine is assigned after InitializeComponent, which does not use it. Its first use is in
		/// the Load handler, which runs only once the form is shown.
		/// </summary>
		public frmTerrain(TG.Engine.clsEngine pEngine)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Engine = pEngine;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on explicit disposal, while the base call
			// runs in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Designer Generated Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tabGeometric = new System.Windows.Forms.TabPage();
			this.grpGeometric = new System.Windows.Forms.GroupBox();
			this.grpZeroAreas = new System.Windows.Forms.GroupBox();
			this.txtFactor = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chkZeroAreas = new System.Windows.Forms.CheckBox();
			this.grpCircle = new System.Windows.Forms.GroupBox();
			this.txtHillMaxHeight = new System.Windows.Forms.TextBox();
			this.lblHillMaxHeight = new System.Windows.Forms.Label();
			this.txtHillMaxRadius = new System.Windows.Forms.TextBox();
			this.lblHillMaxRadius = new System.Windows.Forms.Label();
			this.numHillIterations = new System.Windows.Forms.NumericUpDown();
			this.lblHillIterations = new System.Windows.Forms.Label();
			this.chkCircle = new System.Windows.Forms.CheckBox();
			this.tabHeightmap = new System.Windows.Forms.TabPage();
			this.grpHeightmap = new System.Windows.Forms.GroupBox();
			this.txtHeightmapScale = new System.Windows.Forms.TextBox();
			this.lblHeightmapScale = new System.Windows.Forms.Label();
			this.cmdHeightmapBrowse = new System.Windows.Forms.Button();
			this.txtHeightmap = new System.Windows.Forms.TextBox();
			this.lblHeightmap = new System.Windows.Forms.Label();
			this.picHeightmap = new System.Windows.Forms.PictureBox();
			this.chkHeightMap = new System.Windows.Forms.CheckBox();
			this.tabNoise = new System.Windows.Forms.TabPage();
			this.grpNoise = new System.Windows.Forms.GroupBox();
			this.grpRandomNoise = new System.Windows.Forms.GroupBox();
			this.txtMaxNoise = new System.Windows.Forms.TextBox();
			this.lblNoise = new System.Windows.Forms.Label();
			this.chkNoise = new System.Windows.Forms.CheckBox();
			this.tabFaults = new System.Windows.Forms.TabPage();
			this.grpFault = new System.Windows.Forms.GroupBox();
			this.grpLineFault = new System.Windows.Forms.GroupBox();
			this.txtLineFaultMaxHeight = new System.Windows.Forms.TextBox();
			this.lblLineFaultMaxHeight = new System.Windows.Forms.Label();
			this.numLineFaultIterations = new System.Windows.Forms.NumericUpDown();
			this.lblLineFaultIterations = new System.Windows.Forms.Label();
			this.chkLineFault = new System.Windows.Forms.CheckBox();
			this.grpCircleFault = new System.Windows.Forms.GroupBox();
			this.txtCircleFaultMaxHeight = new System.Windows.Forms.TextBox();
			this.lblCircleFaultMaxHeight = new System.Windows.Forms.Label();
			this.txtCircleFaultMaxRadius = new System.Windows.Forms.TextBox();
			this.lblCircleFaultMaxRadius = new System.Windows.Forms.Label();
			this.numCircleFaultIterations = new System.Windows.Forms.NumericUpDown();
			this.lblCircleFaultIterations = new System.Windows.Forms.Label();
			this.chkCircleFault = new System.Windows.Forms.CheckBox();
			this.tabSmoothing = new System.Windows.Forms.TabPage();
			this.grpSmoothing = new System.Windows.Forms.GroupBox();
			this.grpSmooth = new System.Windows.Forms.GroupBox();
			this.txtThreshold = new System.Windows.Forms.TextBox();
			this.lblThreshold = new System.Windows.Forms.Label();
			this.chkSmooth = new System.Windows.Forms.CheckBox();
			this.numSmoothPasses = new System.Windows.Forms.NumericUpDown();
			this.numOversample = new System.Windows.Forms.NumericUpDown();
			this.lblSmoothPasses = new System.Windows.Forms.Label();
			this.lblOversampling = new System.Windows.Forms.Label();
			this.opRadial = new System.Windows.Forms.RadioButton();
			this.opLinear = new System.Windows.Forms.RadioButton();
			this.grpErode = new System.Windows.Forms.GroupBox();
			this.txtTransferFactor = new System.Windows.Forms.TextBox();
			this.lblTransferPercentage = new System.Windows.Forms.Label();
			this.chkErode = new System.Windows.Forms.CheckBox();
			this.numErodePasses = new System.Windows.Forms.NumericUpDown();
			this.numSteapAngle = new System.Windows.Forms.NumericUpDown();
			this.lblErodePasses = new System.Windows.Forms.Label();
			this.lblSteapAngle = new System.Windows.Forms.Label();
			this.tabMiscellaneous1 = new System.Windows.Forms.TabPage();
			this.grpMiscellaneous1 = new System.Windows.Forms.GroupBox();
			this.grpKnockToGrid = new System.Windows.Forms.GroupBox();
			this.txtGrid = new System.Windows.Forms.TextBox();
			this.lblGrid = new System.Windows.Forms.Label();
			this.chkKnockToGrid = new System.Windows.Forms.CheckBox();
			this.grpReset = new System.Windows.Forms.GroupBox();
			this.txtResetHeight = new System.Windows.Forms.TextBox();
			this.lblHeight = new System.Windows.Forms.Label();
			this.chkReset = new System.Windows.Forms.CheckBox();
			this.grpShift = new System.Windows.Forms.GroupBox();
			this.txtShift = new System.Windows.Forms.TextBox();
			this.lblShift = new System.Windows.Forms.Label();
			this.chkShift = new System.Windows.Forms.CheckBox();
			this.grpScale = new System.Windows.Forms.GroupBox();
			this.txtScale = new System.Windows.Forms.TextBox();
			this.lblScale = new System.Windows.Forms.Label();
			this.chkScale = new System.Windows.Forms.CheckBox();
			this.tabMiscellaneous2 = new System.Windows.Forms.TabPage();
			this.grpMiscellaneous2 = new System.Windows.Forms.GroupBox();
			this.grpBound = new System.Windows.Forms.GroupBox();
			this.txtBoundMax = new System.Windows.Forms.TextBox();
			this.lblMax = new System.Windows.Forms.Label();
			this.txtBoundMin = new System.Windows.Forms.TextBox();
			this.lblMin = new System.Windows.Forms.Label();
			this.chkBound = new System.Windows.Forms.CheckBox();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdGenerate = new System.Windows.Forms.Button();
			this.dlgOpenPicture = new System.Windows.Forms.OpenFileDialog();
			this.lblStatus = new System.Windows.Forms.Label();
			this.mnuTerrain = new System.Windows.Forms.ContextMenu();
			this.cmdUncheckAllOptions = new System.Windows.Forms.MenuItem();
			this.tabMain.SuspendLayout();
			this.tabGeometric.SuspendLayout();
			this.grpGeometric.SuspendLayout();
			this.grpZeroAreas.SuspendLayout();
			this.grpCircle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numHillIterations)).BeginInit();
			this.tabHeightmap.SuspendLayout();
			this.grpHeightmap.SuspendLayout();
			this.tabNoise.SuspendLayout();
			this.grpNoise.SuspendLayout();
			this.grpRandomNoise.SuspendLayout();
			this.tabFaults.SuspendLayout();
			this.grpFault.SuspendLayout();
			this.grpLineFault.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLineFaultIterations)).BeginInit();
			this.grpCircleFault.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCircleFaultIterations)).BeginInit();
			this.tabSmoothing.SuspendLayout();
			this.grpSmoothing.SuspendLayout();
			this.grpSmooth.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSmoothPasses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numOversample)).BeginInit();
			this.grpErode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numErodePasses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSteapAngle)).BeginInit();
			this.tabMiscellaneous1.SuspendLayout();
			this.grpMiscellaneous1.SuspendLayout();
			this.grpKnockToGrid.SuspendLayout();
			this.grpReset.SuspendLayout();
			this.grpShift.SuspendLayout();
			this.grpScale.SuspendLayout();
			this.tabMiscellaneous2.SuspendLayout();
			this.grpMiscellaneous2.SuspendLayout();
			this.grpBound.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.tabGeometric);
			this.tabMain.Controls.Add(this.tabHeightmap);
			this.tabMain.Controls.Add(this.tabNoise);
			this.tabMain.Controls.Add(this.tabFaults);
			this.tabMain.Controls.Add(this.tabSmoothing);
			this.tabMain.Controls.Add(this.tabMiscellaneous1);
			this.tabMain.Controls.Add(this.tabMiscellaneous2);
			this.tabMain.Location = new System.Drawing.Point(8, 8);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(376, 216);
			this.tabMain.TabIndex = 0;
			// 
			// tabGeometric
			// 
			this.tabGeometric.Controls.Add(this.grpGeometric);
			this.tabGeometric.Location = new System.Drawing.Point(4, 22);
			this.tabGeometric.Name = "tabGeometric";
			this.tabGeometric.Size = new System.Drawing.Size(368, 190);
			this.tabGeometric.TabIndex = 2;
			this.tabGeometric.Text = "Geometric";
			// 
			// grpGeometric
			// 
			this.grpGeometric.Controls.Add(this.grpZeroAreas);
			this.grpGeometric.Controls.Add(this.grpCircle);
			this.grpGeometric.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpGeometric.Location = new System.Drawing.Point(8, 7);
			this.grpGeometric.Name = "grpGeometric";
			this.grpGeometric.Size = new System.Drawing.Size(352, 176);
			this.grpGeometric.TabIndex = 0;
			this.grpGeometric.TabStop = false;
			this.grpGeometric.Text = "&Geometric Options:";
			// 
			// grpZeroAreas
			// 
			this.grpZeroAreas.Controls.Add(this.txtFactor);
			this.grpZeroAreas.Controls.Add(this.label1);
			this.grpZeroAreas.Controls.Add(this.chkZeroAreas);
			this.grpZeroAreas.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpZeroAreas.Location = new System.Drawing.Point(180, 16);
			this.grpZeroAreas.Name = "grpZeroAreas";
			this.grpZeroAreas.Size = new System.Drawing.Size(164, 152);
			this.grpZeroAreas.TabIndex = 2;
			this.grpZeroAreas.TabStop = false;
			this.grpZeroAreas.Text = "Flatten Zero Areas:";
			// 
			// txtFactor
			// 
			this.txtFactor.Enabled = false;
			this.txtFactor.Location = new System.Drawing.Point(72, 40);
			this.txtFactor.Name = "txtFactor";
			this.txtFactor.Size = new System.Drawing.Size(56, 20);
			this.txtFactor.TabIndex = 1;
			this.txtFactor.Text = "1.2";
			// 
			// label1
			// 
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Location = new System.Drawing.Point(16, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 16);
			this.label1.TabIndex = 13;
			this.label1.Text = "Factor:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkZeroAreas
			// 
			this.chkZeroAreas.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkZeroAreas.Location = new System.Drawing.Point(8, 16);
			this.chkZeroAreas.Name = "chkZeroAreas";
			this.chkZeroAreas.Size = new System.Drawing.Size(112, 16);
			this.chkZeroAreas.TabIndex = 0;
			this.chkZeroAreas.Text = "Flatten &Zero Areas";
			this.chkZeroAreas.CheckedChanged += new System.EventHandler(this.chkZeroAreas_CheckedChanged);
			// 
			// grpCircle
			// 
			this.grpCircle.Controls.Add(this.txtHillMaxHeight);
			this.grpCircle.Controls.Add(this.lblHillMaxHeight);
			this.grpCircle.Controls.Add(this.txtHillMaxRadius);
			this.grpCircle.Controls.Add(this.lblHillMaxRadius);
			this.grpCircle.Controls.Add(this.numHillIterations);
			this.grpCircle.Controls.Add(this.lblHillIterations);
			this.grpCircle.Controls.Add(this.chkCircle);
			this.grpCircle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpCircle.Location = new System.Drawing.Point(8, 16);
			this.grpCircle.Name = "grpCircle";
			this.grpCircle.Size = new System.Drawing.Size(164, 152);
			this.grpCircle.TabIndex = 1;
			this.grpCircle.TabStop = false;
			this.grpCircle.Text = "Circle Algorithm:";
			// 
			// txtHillMaxHeight
			// 
			this.txtHillMaxHeight.Enabled = false;
			this.txtHillMaxHeight.Location = new System.Drawing.Point(88, 64);
			this.txtHillMaxHeight.Name = "txtHillMaxHeight";
			this.txtHillMaxHeight.Size = new System.Drawing.Size(56, 20);
			this.txtHillMaxHeight.TabIndex = 2;
			this.txtHillMaxHeight.Text = "256";
			// 
			// lblHillMaxHeight
			// 
			this.lblHillMaxHeight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblHillMaxHeight.Location = new System.Drawing.Point(16, 64);
			this.lblHillMaxHeight.Name = "lblHillMaxHeight";
			this.lblHillMaxHeight.Size = new System.Drawing.Size(72, 16);
			this.lblHillMaxHeight.TabIndex = 22;
			this.lblHillMaxHeight.Text = "Max Height:";
			this.lblHillMaxHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtHillMaxRadius
			// 
			this.txtHillMaxRadius.Enabled = false;
			this.txtHillMaxRadius.Location = new System.Drawing.Point(88, 88);
			this.txtHillMaxRadius.Name = "txtHillMaxRadius";
			this.txtHillMaxRadius.Size = new System.Drawing.Size(56, 20);
			this.txtHillMaxRadius.TabIndex = 3;
			this.txtHillMaxRadius.Text = "1024";
			// 
			// lblHillMaxRadius
			// 
			this.lblHillMaxRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblHillMaxRadius.Location = new System.Drawing.Point(16, 88);
			this.lblHillMaxRadius.Name = "lblHillMaxRadius";
			this.lblHillMaxRadius.Size = new System.Drawing.Size(72, 16);
			this.lblHillMaxRadius.TabIndex = 20;
			this.lblHillMaxRadius.Text = "Max Radius:";
			this.lblHillMaxRadius.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numHillIterations
			// 
			this.numHillIterations.Enabled = false;
			this.numHillIterations.Location = new System.Drawing.Point(88, 40);
			this.numHillIterations.Maximum = new System.Decimal(new int[] {
																			  16384,
																			  0,
																			  0,
																			  0});
			this.numHillIterations.Minimum = new System.Decimal(new int[] {
																			  1,
																			  0,
																			  0,
																			  0});
			this.numHillIterations.Name = "numHillIterations";
			this.numHillIterations.Size = new System.Drawing.Size(56, 20);
			this.numHillIterations.TabIndex = 1;
			this.numHillIterations.Value = new System.Decimal(new int[] {
																			256,
																			0,
																			0,
																			0});
			// 
			// lblHillIterations
			// 
			this.lblHillIterations.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblHillIterations.Location = new System.Drawing.Point(16, 40);
			this.lblHillIterations.Name = "lblHillIterations";
			this.lblHillIterations.Size = new System.Drawing.Size(72, 16);
			this.lblHillIterations.TabIndex = 16;
			this.lblHillIterations.Text = "Iterations:";
			this.lblHillIterations.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkCircle
			// 
			this.chkCircle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkCircle.Location = new System.Drawing.Point(8, 16);
			this.chkCircle.Name = "chkCircle";
			this.chkCircle.Size = new System.Drawing.Size(96, 16);
			this.chkCircle.TabIndex = 0;
			this.chkCircle.Text = "&Circle Algorithm";
			this.chkCircle.CheckedChanged += new System.EventHandler(this.chkCircle_CheckedChanged);
			// 
			// tabHeightmap
			// 
			this.tabHeightmap.Controls.Add(this.grpHeightmap);
			this.tabHeightmap.Location = new System.Drawing.Point(4, 22);
			this.tabHeightmap.Name = "tabHeightmap";
			this.tabHeightmap.Size = new System.Drawing.Size(368, 190);
			this.tabHeightmap.TabIndex = 3;
			this.tabHeightmap.Text = "Heightmap";
			// 
			// grpHeightmap
			// 
			this.grpHeightmap.Controls.Add(this.txtHeightmapScale);
			this.grpHeightmap.Controls.Add(this.lblHeightmapScale);
			this.grpHeightmap.Controls.Add(this.cmdHeightmapBrowse);
			this.grpHeightmap.Controls.Add(this.txtHeightmap);
			this.grpHeightmap.Controls.Add(this.lblHeightmap);
			this.grpHeightmap.Controls.Add(this.picHeightmap);
			this.grpHeightmap.Controls.Add(this.chkHeightMap);
			this.grpHeightmap.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpHeightmap.Location = new System.Drawing.Point(8, 7);
			this.grpHeightmap.Name = "grpHeightmap";
			this.grpHeightmap.Size = new System.Drawing.Size(352, 176);
			this.grpHeightmap.TabIndex = 0;
			this.grpHeightmap.TabStop = false;
			this.grpHeightmap.Text = "&Heightmap Options:";
			// 
			// txtHeightmapScale
			// 
			this.txtHeightmapScale.Enabled = false;
			this.txtHeightmapScale.Location = new System.Drawing.Point(48, 64);
			this.txtHeightmapScale.Name = "txtHeightmapScale";
			this.txtHeightmapScale.Size = new System.Drawing.Size(56, 20);
			this.txtHeightmapScale.TabIndex = 3;
			this.txtHeightmapScale.Text = "1";
			// 
			// lblHeightmapScale
			// 
			this.lblHeightmapScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblHeightmapScale.Location = new System.Drawing.Point(8, 64);
			this.lblHeightmapScale.Name = "lblHeightmapScale";
			this.lblHeightmapScale.Size = new System.Drawing.Size(32, 16);
			this.lblHeightmapScale.TabIndex = 16;
			this.lblHeightmapScale.Text = "Scale:";
			this.lblHeightmapScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmdHeightmapBrowse
			// 
			this.cmdHeightmapBrowse.Enabled = false;
			this.cmdHeightmapBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdHeightmapBrowse.Location = new System.Drawing.Point(168, 40);
			this.cmdHeightmapBrowse.Name = "cmdHeightmapBrowse";
			this.cmdHeightmapBrowse.Size = new System.Drawing.Size(20, 20);
			this.cmdHeightmapBrowse.TabIndex = 2;
			this.cmdHeightmapBrowse.Text = "..";
			this.cmdHeightmapBrowse.Click += new System.EventHandler(this.cmdHeightmapBrowse_Click);
			// 
			// txtHeightmap
			// 
			this.txtHeightmap.Location = new System.Drawing.Point(48, 40);
			this.txtHeightmap.Name = "txtHeightmap";
			this.txtHeightmap.ReadOnly = true;
			this.txtHeightmap.Size = new System.Drawing.Size(112, 20);
			this.txtHeightmap.TabIndex = 1;
			this.txtHeightmap.Text = "";
			// 
			// lblHeightmap
			// 
			this.lblHeightmap.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblHeightmap.Location = new System.Drawing.Point(16, 40);
			this.lblHeightmap.Name = "lblHeightmap";
			this.lblHeightmap.Size = new System.Drawing.Size(24, 16);
			this.lblHeightmap.TabIndex = 13;
			this.lblHeightmap.Text = "File:";
			this.lblHeightmap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picHeightmap
			// 
			this.picHeightmap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picHeightmap.Location = new System.Drawing.Point(192, 16);
			this.picHeightmap.Name = "picHeightmap";
			this.picHeightmap.Size = new System.Drawing.Size(152, 152);
			this.picHeightmap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picHeightmap.TabIndex = 12;
			this.picHeightmap.TabStop = false;
			// 
			// chkHeightMap
			// 
			this.chkHeightMap.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkHeightMap.Location = new System.Drawing.Point(8, 16);
			this.chkHeightMap.Name = "chkHeightMap";
			this.chkHeightMap.Size = new System.Drawing.Size(80, 16);
			this.chkHeightMap.TabIndex = 0;
			this.chkHeightMap.Text = "&Heightmap";
			this.chkHeightMap.CheckedChanged += new System.EventHandler(this.chkLightmap_CheckedChanged);
			// 
			// tabNoise
			// 
			this.tabNoise.Controls.Add(this.grpNoise);
			this.tabNoise.Location = new System.Drawing.Point(4, 22);
			this.tabNoise.Name = "tabNoise";
			this.tabNoise.Size = new System.Drawing.Size(368, 190);
			this.tabNoise.TabIndex = 1;
			this.tabNoise.Text = "Noise";
			// 
			// grpNoise
			// 
			this.grpNoise.Controls.Add(this.grpRandomNoise);
			this.grpNoise.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpNoise.Location = new System.Drawing.Point(8, 7);
			this.grpNoise.Name = "grpNoise";
			this.grpNoise.Size = new System.Drawing.Size(352, 176);
			this.grpNoise.TabIndex = 0;
			this.grpNoise.TabStop = false;
			this.grpNoise.Text = "&Noise Options:";
			// 
			// grpRandomNoise
			// 
			this.grpRandomNoise.Controls.Add(this.txtMaxNoise);
			this.grpRandomNoise.Controls.Add(this.lblNoise);
			this.grpRandomNoise.Controls.Add(this.chkNoise);
			this.grpRandomNoise.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpRandomNoise.Location = new System.Drawing.Point(8, 16);
			this.grpRandomNoise.Name = "grpRandomNoise";
			this.grpRandomNoise.Size = new System.Drawing.Size(164, 152);
			this.grpRandomNoise.TabIndex = 1;
			this.grpRandomNoise.TabStop = false;
			this.grpRandomNoise.Text = "Random Noise";
			// 
			// txtMaxNoise
			// 
			this.txtMaxNoise.Enabled = false;
			this.txtMaxNoise.Location = new System.Drawing.Point(80, 40);
			this.txtMaxNoise.Name = "txtMaxNoise";
			this.txtMaxNoise.Size = new System.Drawing.Size(56, 20);
			this.txtMaxNoise.TabIndex = 1;
			this.txtMaxNoise.Text = "16";
			// 
			// lblNoise
			// 
			this.lblNoise.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblNoise.Location = new System.Drawing.Point(16, 40);
			this.lblNoise.Name = "lblNoise";
			this.lblNoise.Size = new System.Drawing.Size(64, 16);
			this.lblNoise.TabIndex = 14;
			this.lblNoise.Text = "Max Noise:";
			this.lblNoise.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkNoise
			// 
			this.chkNoise.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkNoise.Location = new System.Drawing.Point(8, 16);
			this.chkNoise.Name = "chkNoise";
			this.chkNoise.Size = new System.Drawing.Size(64, 16);
			this.chkNoise.TabIndex = 0;
			this.chkNoise.Text = "&Noise";
			this.chkNoise.CheckedChanged += new System.EventHandler(this.chkNoise_CheckedChanged);
			// 
			// tabFaults
			// 
			this.tabFaults.Controls.Add(this.grpFault);
			this.tabFaults.Location = new System.Drawing.Point(4, 22);
			this.tabFaults.Name = "tabFaults";
			this.tabFaults.Size = new System.Drawing.Size(368, 190);
			this.tabFaults.TabIndex = 5;
			this.tabFaults.Text = "Faults";
			// 
			// grpFault
			// 
			this.grpFault.Controls.Add(this.grpLineFault);
			this.grpFault.Controls.Add(this.grpCircleFault);
			this.grpFault.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpFault.Location = new System.Drawing.Point(8, 7);
			this.grpFault.Name = "grpFault";
			this.grpFault.Size = new System.Drawing.Size(352, 176);
			this.grpFault.TabIndex = 0;
			this.grpFault.TabStop = false;
			this.grpFault.Text = "&Fault Options:";
			// 
			// grpLineFault
			// 
			this.grpLineFault.Controls.Add(this.txtLineFaultMaxHeight);
			this.grpLineFault.Controls.Add(this.lblLineFaultMaxHeight);
			this.grpLineFault.Controls.Add(this.numLineFaultIterations);
			this.grpLineFault.Controls.Add(this.lblLineFaultIterations);
			this.grpLineFault.Controls.Add(this.chkLineFault);
			this.grpLineFault.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLineFault.Location = new System.Drawing.Point(180, 16);
			this.grpLineFault.Name = "grpLineFault";
			this.grpLineFault.Size = new System.Drawing.Size(164, 152);
			this.grpLineFault.TabIndex = 2;
			this.grpLineFault.TabStop = false;
			this.grpLineFault.Text = "Line Fault Algorithm:";
			// 
			// txtLineFaultMaxHeight
			// 
			this.txtLineFaultMaxHeight.Enabled = false;
			this.txtLineFaultMaxHeight.Location = new System.Drawing.Point(88, 64);
			this.txtLineFaultMaxHeight.Name = "txtLineFaultMaxHeight";
			this.txtLineFaultMaxHeight.Size = new System.Drawing.Size(56, 20);
			this.txtLineFaultMaxHeight.TabIndex = 2;
			this.txtLineFaultMaxHeight.Text = "512";
			// 
			// lblLineFaultMaxHeight
			// 
			this.lblLineFaultMaxHeight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblLineFaultMaxHeight.Location = new System.Drawing.Point(16, 64);
			this.lblLineFaultMaxHeight.Name = "lblLineFaultMaxHeight";
			this.lblLineFaultMaxHeight.Size = new System.Drawing.Size(72, 16);
			this.lblLineFaultMaxHeight.TabIndex = 20;
			this.lblLineFaultMaxHeight.Text = "Max Height:";
			this.lblLineFaultMaxHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numLineFaultIterations
			// 
			this.numLineFaultIterations.Enabled = false;
			this.numLineFaultIterations.Location = new System.Drawing.Point(88, 40);
			this.numLineFaultIterations.Maximum = new System.Decimal(new int[] {
																				   16384,
																				   0,
																				   0,
																				   0});
			this.numLineFaultIterations.Minimum = new System.Decimal(new int[] {
																				   1,
																				   0,
																				   0,
																				   0});
			this.numLineFaultIterations.Name = "numLineFaultIterations";
			this.numLineFaultIterations.Size = new System.Drawing.Size(56, 20);
			this.numLineFaultIterations.TabIndex = 1;
			this.numLineFaultIterations.Value = new System.Decimal(new int[] {
																				 8,
																				 0,
																				 0,
																				 0});
			// 
			// lblLineFaultIterations
			// 
			this.lblLineFaultIterations.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblLineFaultIterations.Location = new System.Drawing.Point(16, 40);
			this.lblLineFaultIterations.Name = "lblLineFaultIterations";
			this.lblLineFaultIterations.Size = new System.Drawing.Size(72, 16);
			this.lblLineFaultIterations.TabIndex = 16;
			this.lblLineFaultIterations.Text = "Iterations:";
			this.lblLineFaultIterations.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkLineFault
			// 
			this.chkLineFault.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkLineFault.Location = new System.Drawing.Point(8, 16);
			this.chkLineFault.Name = "chkLineFault";
			this.chkLineFault.Size = new System.Drawing.Size(120, 16);
			this.chkLineFault.TabIndex = 0;
			this.chkLineFault.Text = "&Line Fault Algorithm";
			this.chkLineFault.CheckedChanged += new System.EventHandler(this.chkLineFault_CheckedChanged);
			// 
			// grpCircleFault
			// 
			this.grpCircleFault.Controls.Add(this.txtCircleFaultMaxHeight);
			this.grpCircleFault.Controls.Add(this.lblCircleFaultMaxHeight);
			this.grpCircleFault.Controls.Add(this.txtCircleFaultMaxRadius);
			this.grpCircleFault.Controls.Add(this.lblCircleFaultMaxRadius);
			this.grpCircleFault.Controls.Add(this.numCircleFaultIterations);
			this.grpCircleFault.Controls.Add(this.lblCircleFaultIterations);
			this.grpCircleFault.Controls.Add(this.chkCircleFault);
			this.grpCircleFault.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpCircleFault.Location = new System.Drawing.Point(8, 16);
			this.grpCircleFault.Name = "grpCircleFault";
			this.grpCircleFault.Size = new System.Drawing.Size(164, 152);
			this.grpCircleFault.TabIndex = 1;
			this.grpCircleFault.TabStop = false;
			this.grpCircleFault.Text = "Circle Fault Algorithm:";
			// 
			// txtCircleFaultMaxHeight
			// 
			this.txtCircleFaultMaxHeight.Enabled = false;
			this.txtCircleFaultMaxHeight.Location = new System.Drawing.Point(88, 64);
			this.txtCircleFaultMaxHeight.Name = "txtCircleFaultMaxHeight";
			this.txtCircleFaultMaxHeight.Size = new System.Drawing.Size(56, 20);
			this.txtCircleFaultMaxHeight.TabIndex = 2;
			this.txtCircleFaultMaxHeight.Text = "1024";
			// 
			// lblCircleFaultMaxHeight
			// 
			this.lblCircleFaultMaxHeight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCircleFaultMaxHeight.Location = new System.Drawing.Point(16, 64);
			this.lblCircleFaultMaxHeight.Name = "lblCircleFaultMaxHeight";
			this.lblCircleFaultMaxHeight.Size = new System.Drawing.Size(72, 16);
			this.lblCircleFaultMaxHeight.TabIndex = 22;
			this.lblCircleFaultMaxHeight.Text = "Max Height:";
			this.lblCircleFaultMaxHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtCircleFaultMaxRadius
			// 
			this.txtCircleFaultMaxRadius.Enabled = false;
			this.txtCircleFaultMaxRadius.Location = new System.Drawing.Point(88, 88);
			this.txtCircleFaultMaxRadius.Name = "txtCircleFaultMaxRadius";
			this.txtCircleFaultMaxRadius.Size = new System.Drawing.Size(56, 20);
			this.txtCircleFaultMaxRadius.TabIndex = 3;
			this.txtCircleFaultMaxRadius.Text = "4096";
			// 
			// lblCircleFaultMaxRadius
			// 
			this.lblCircleFaultMaxRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCircleFaultMaxRadius.Location = new System.Drawing.Point(16, 88);
			this.lblCircleFaultMaxRadius.Name = "lblCircleFaultMaxRadius";
			this.lblCircleFaultMaxRadius.Size = new System.Drawing.Size(72, 16);
			this.lblCircleFaultMaxRadius.TabIndex = 20;
			this.lblCircleFaultMaxRadius.Text = "Max Radius:";
			this.lblCircleFaultMaxRadius.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numCircleFaultIterations
			// 
			this.numCircleFaultIterations.Enabled = false;
			this.numCircleFaultIterations.Location = new System.Drawing.Point(88, 40);
			this.numCircleFaultIterations.Maximum = new System.Decimal(new int[] {
																					 16384,
																					 0,
																					 0,
																					 0});
			this.numCircleFaultIterations.Minimum = new System.Decimal(new int[] {
																					 1,
																					 0,
																					 0,
																					 0});
			this.numCircleFaultIterations.Name = "numCircleFaultIterations";
			this.numCircleFaultIterations.Size = new System.Drawing.Size(56, 20);
			this.numCircleFaultIterations.TabIndex = 1;
			this.numCircleFaultIterations.Value = new System.Decimal(new int[] {
																				   32,
																				   0,
																				   0,
																				   0});
			// 
			// lblCircleFaultIterations
			// 
			this.lblCircleFaultIterations.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCircleFaultIterations.Location = new System.Drawing.Point(16, 40);
			this.lblCircleFaultIterations.Name = "lblCircleFaultIterations";
			this.lblCircleFaultIterations.Size = new System.Drawing.Size(72, 16);
			this.lblCircleFaultIterations.TabIndex = 16;
			this.lblCircleFaultIterations.Text = "Iterations:";
			this.lblCircleFaultIterations.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkCircleFault
			// 
			this.chkCircleFault.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkCircleFault.Location = new System.Drawing.Point(8, 16);
			this.chkCircleFault.Name = "chkCircleFault";
			this.chkCircleFault.Size = new System.Drawing.Size(120, 16);
			this.chkCircleFault.TabIndex = 0;
			this.chkCircleFault.Text = "&Circle Fault Algorithm";
			this.chkCircleFault.CheckedChanged += new System.EventHandler(this.chkCircleFault_CheckedChanged);
			// 
			// tabSmoothing
			// 
			this.tabSmoothing.Controls.Add(this.grpSmoothing);
			this.tabSmoothing.Location = new System.Drawing.Point(4, 22);
			this.tabSmoothing.Name = "tabSmoothing";
			this.tabSmoothing.Size = new System.Drawing.Size(368, 190);
			this.tabSmoothing.TabIndex = 0;
			this.tabSmoothing.Text = "Smoothing";
			// 
			// grpSmoothing
			// 
			this.grpSmoothing.Controls.Add(this.grpSmooth);
			this.grpSmoothing.Controls.Add(this.grpErode);
			this.grpSmoothing.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpSmoothing.Location = new System.Drawing.Point(8, 7);
			this.grpSmoothing.Name = "grpSmoothing";
			this.grpSmoothing.Size = new System.Drawing.Size(352, 176);
			this.grpSmoothing.TabIndex = 0;
			this.grpSmoothing.TabStop = false;
			this.grpSmoothing.Text = "&Smoothing Options:";
			// 
			// grpSmooth
			// 
			this.grpSmooth.Controls.Add(this.txtThreshold);
			this.grpSmooth.Controls.Add(this.lblThreshold);
			this.grpSmooth.Controls.Add(this.chkSmooth);
			this.grpSmooth.Controls.Add(this.numSmoothPasses);
			this.grpSmooth.Controls.Add(this.numOversample);
			this.grpSmooth.Controls.Add(this.lblSmoothPasses);
			this.grpSmooth.Controls.Add(this.lblOversampling);
			this.grpSmooth.Controls.Add(this.opRadial);
			this.grpSmooth.Controls.Add(this.opLinear);
			this.grpSmooth.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpSmooth.Location = new System.Drawing.Point(8, 16);
			this.grpSmooth.Name = "grpSmooth";
			this.grpSmooth.Size = new System.Drawing.Size(164, 152);
			this.grpSmooth.TabIndex = 1;
			this.grpSmooth.TabStop = false;
			this.grpSmooth.Text = "Smoothing Options";
			// 
			// txtThreshold
			// 
			this.txtThreshold.Enabled = false;
			this.txtThreshold.Location = new System.Drawing.Point(88, 112);
			this.txtThreshold.Name = "txtThreshold";
			this.txtThreshold.Size = new System.Drawing.Size(56, 20);
			this.txtThreshold.TabIndex = 5;
			this.txtThreshold.Text = "64";
			// 
			// lblThreshold
			// 
			this.lblThreshold.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblThreshold.Location = new System.Drawing.Point(16, 112);
			this.lblThreshold.Name = "lblThreshold";
			this.lblThreshold.Size = new System.Drawing.Size(72, 16);
			this.lblThreshold.TabIndex = 19;
			this.lblThreshold.Text = "Threshold:";
			this.lblThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkSmooth
			// 
			this.chkSmooth.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkSmooth.Location = new System.Drawing.Point(8, 16);
			this.chkSmooth.Name = "chkSmooth";
			this.chkSmooth.Size = new System.Drawing.Size(64, 16);
			this.chkSmooth.TabIndex = 0;
			this.chkSmooth.Text = "&Smooth";
			this.chkSmooth.CheckedChanged += new System.EventHandler(this.chkSmooth_CheckedChanged);
			// 
			// numSmoothPasses
			// 
			this.numSmoothPasses.Enabled = false;
			this.numSmoothPasses.Location = new System.Drawing.Point(88, 64);
			this.numSmoothPasses.Maximum = new System.Decimal(new int[] {
																			32,
																			0,
																			0,
																			0});
			this.numSmoothPasses.Minimum = new System.Decimal(new int[] {
																			1,
																			0,
																			0,
																			0});
			this.numSmoothPasses.Name = "numSmoothPasses";
			this.numSmoothPasses.Size = new System.Drawing.Size(56, 20);
			this.numSmoothPasses.TabIndex = 3;
			this.numSmoothPasses.Value = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			// 
			// numOversample
			// 
			this.numOversample.Enabled = false;
			this.numOversample.Location = new System.Drawing.Point(88, 88);
			this.numOversample.Maximum = new System.Decimal(new int[] {
																		  32,
																		  0,
																		  0,
																		  0});
			this.numOversample.Minimum = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this.numOversample.Name = "numOversample";
			this.numOversample.Size = new System.Drawing.Size(56, 20);
			this.numOversample.TabIndex = 4;
			this.numOversample.Value = new System.Decimal(new int[] {
																		3,
																		0,
																		0,
																		0});
			// 
			// lblSmoothPasses
			// 
			this.lblSmoothPasses.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblSmoothPasses.Location = new System.Drawing.Point(16, 64);
			this.lblSmoothPasses.Name = "lblSmoothPasses";
			this.lblSmoothPasses.Size = new System.Drawing.Size(72, 16);
			this.lblSmoothPasses.TabIndex = 13;
			this.lblSmoothPasses.Text = "Passes:";
			this.lblSmoothPasses.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblOversampling
			// 
			this.lblOversampling.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblOversampling.Location = new System.Drawing.Point(16, 88);
			this.lblOversampling.Name = "lblOversampling";
			this.lblOversampling.Size = new System.Drawing.Size(72, 16);
			this.lblOversampling.TabIndex = 12;
			this.lblOversampling.Text = "Oversampling:";
			this.lblOversampling.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// opRadial
			// 
			this.opRadial.Checked = true;
			this.opRadial.Enabled = false;
			this.opRadial.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.opRadial.Location = new System.Drawing.Point(80, 40);
			this.opRadial.Name = "opRadial";
			this.opRadial.Size = new System.Drawing.Size(64, 16);
			this.opRadial.TabIndex = 2;
			this.opRadial.TabStop = true;
			this.opRadial.Text = "&Radial";
			// 
			// opLinear
			// 
			this.opLinear.Enabled = false;
			this.opLinear.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.opLinear.Location = new System.Drawing.Point(16, 40);
			this.opLinear.Name = "opLinear";
			this.opLinear.Size = new System.Drawing.Size(64, 16);
			this.opLinear.TabIndex = 1;
			this.opLinear.Text = "&Linear";
			// 
			// grpErode
			// 
			this.grpErode.Controls.Add(this.txtTransferFactor);
			this.grpErode.Controls.Add(this.lblTransferPercentage);
			this.grpErode.Controls.Add(this.chkErode);
			this.grpErode.Controls.Add(this.numErodePasses);
			this.grpErode.Controls.Add(this.numSteapAngle);
			this.grpErode.Controls.Add(this.lblErodePasses);
			this.grpErode.Controls.Add(this.lblSteapAngle);
			this.grpErode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpErode.Location = new System.Drawing.Point(180, 16);
			this.grpErode.Name = "grpErode";
			this.grpErode.Size = new System.Drawing.Size(164, 152);
			this.grpErode.TabIndex = 2;
			this.grpErode.TabStop = false;
			this.grpErode.Text = "Erosion Options:";
			// 
			// txtTransferFactor
			// 
			this.txtTransferFactor.Enabled = false;
			this.txtTransferFactor.Location = new System.Drawing.Point(88, 88);
			this.txtTransferFactor.Name = "txtTransferFactor";
			this.txtTransferFactor.Size = new System.Drawing.Size(56, 20);
			this.txtTransferFactor.TabIndex = 3;
			this.txtTransferFactor.Text = "0.05";
			// 
			// lblTransferPercentage
			// 
			this.lblTransferPercentage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTransferPercentage.Location = new System.Drawing.Point(16, 88);
			this.lblTransferPercentage.Name = "lblTransferPercentage";
			this.lblTransferPercentage.Size = new System.Drawing.Size(72, 16);
			this.lblTransferPercentage.TabIndex = 17;
			this.lblTransferPercentage.Text = "Transfer %:";
			this.lblTransferPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkErode
			// 
			this.chkErode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkErode.Location = new System.Drawing.Point(8, 16);
			this.chkErode.Name = "chkErode";
			this.chkErode.Size = new System.Drawing.Size(64, 16);
			this.chkErode.TabIndex = 0;
			this.chkErode.Text = "&Erode";
			this.chkErode.CheckedChanged += new System.EventHandler(this.chkErode_CheckedChanged);
			// 
			// numErodePasses
			// 
			this.numErodePasses.Enabled = false;
			this.numErodePasses.Location = new System.Drawing.Point(88, 40);
			this.numErodePasses.Maximum = new System.Decimal(new int[] {
																		   128,
																		   0,
																		   0,
																		   0});
			this.numErodePasses.Minimum = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   0});
			this.numErodePasses.Name = "numErodePasses";
			this.numErodePasses.Size = new System.Drawing.Size(56, 20);
			this.numErodePasses.TabIndex = 1;
			this.numErodePasses.Value = new System.Decimal(new int[] {
																		 8,
																		 0,
																		 0,
																		 0});
			// 
			// numSteapAngle
			// 
			this.numSteapAngle.Enabled = false;
			this.numSteapAngle.Increment = new System.Decimal(new int[] {
																			5,
																			0,
																			0,
																			0});
			this.numSteapAngle.Location = new System.Drawing.Point(88, 64);
			this.numSteapAngle.Maximum = new System.Decimal(new int[] {
																		  90,
																		  0,
																		  0,
																		  0});
			this.numSteapAngle.Minimum = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this.numSteapAngle.Name = "numSteapAngle";
			this.numSteapAngle.Size = new System.Drawing.Size(56, 20);
			this.numSteapAngle.TabIndex = 2;
			this.numSteapAngle.Value = new System.Decimal(new int[] {
																		60,
																		0,
																		0,
																		0});
			// 
			// lblErodePasses
			// 
			this.lblErodePasses.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblErodePasses.Location = new System.Drawing.Point(16, 40);
			this.lblErodePasses.Name = "lblErodePasses";
			this.lblErodePasses.Size = new System.Drawing.Size(72, 16);
			this.lblErodePasses.TabIndex = 13;
			this.lblErodePasses.Text = "Passes:";
			this.lblErodePasses.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSteapAngle
			// 
			this.lblSteapAngle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblSteapAngle.Location = new System.Drawing.Point(16, 64);
			this.lblSteapAngle.Name = "lblSteapAngle";
			this.lblSteapAngle.Size = new System.Drawing.Size(72, 16);
			this.lblSteapAngle.TabIndex = 12;
			this.lblSteapAngle.Text = "Steap Angle:";
			this.lblSteapAngle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabMiscellaneous1
			// 
			this.tabMiscellaneous1.Controls.Add(this.grpMiscellaneous1);
			this.tabMiscellaneous1.Location = new System.Drawing.Point(4, 22);
			this.tabMiscellaneous1.Name = "tabMiscellaneous1";
			this.tabMiscellaneous1.Size = new System.Drawing.Size(368, 190);
			this.tabMiscellaneous1.TabIndex = 4;
			this.tabMiscellaneous1.Text = "Misc 1";
			// 
			// grpMiscellaneous1
			// 
			this.grpMiscellaneous1.Controls.Add(this.grpKnockToGrid);
			this.grpMiscellaneous1.Controls.Add(this.grpReset);
			this.grpMiscellaneous1.Controls.Add(this.grpShift);
			this.grpMiscellaneous1.Controls.Add(this.grpScale);
			this.grpMiscellaneous1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMiscellaneous1.Location = new System.Drawing.Point(8, 7);
			this.grpMiscellaneous1.Name = "grpMiscellaneous1";
			this.grpMiscellaneous1.Size = new System.Drawing.Size(352, 176);
			this.grpMiscellaneous1.TabIndex = 0;
			this.grpMiscellaneous1.TabStop = false;
			this.grpMiscellaneous1.Text = "&Miscellaneous Options:";
			// 
			// grpKnockToGrid
			// 
			this.grpKnockToGrid.Controls.Add(this.txtGrid);
			this.grpKnockToGrid.Controls.Add(this.lblGrid);
			this.grpKnockToGrid.Controls.Add(this.chkKnockToGrid);
			this.grpKnockToGrid.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpKnockToGrid.Location = new System.Drawing.Point(180, 96);
			this.grpKnockToGrid.Name = "grpKnockToGrid";
			this.grpKnockToGrid.Size = new System.Drawing.Size(164, 72);
			this.grpKnockToGrid.TabIndex = 4;
			this.grpKnockToGrid.TabStop = false;
			this.grpKnockToGrid.Text = "Knock To Grid:";
			// 
			// txtGrid
			// 
			this.txtGrid.Enabled = false;
			this.txtGrid.Location = new System.Drawing.Point(72, 40);
			this.txtGrid.Name = "txtGrid";
			this.txtGrid.Size = new System.Drawing.Size(56, 20);
			this.txtGrid.TabIndex = 1;
			this.txtGrid.Text = "16";
			// 
			// lblGrid
			// 
			this.lblGrid.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblGrid.Location = new System.Drawing.Point(16, 40);
			this.lblGrid.Name = "lblGrid";
			this.lblGrid.Size = new System.Drawing.Size(24, 16);
			this.lblGrid.TabIndex = 17;
			this.lblGrid.Text = "Grid:";
			this.lblGrid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkKnockToGrid
			// 
			this.chkKnockToGrid.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkKnockToGrid.Location = new System.Drawing.Point(8, 16);
			this.chkKnockToGrid.Name = "chkKnockToGrid";
			this.chkKnockToGrid.Size = new System.Drawing.Size(96, 16);
			this.chkKnockToGrid.TabIndex = 0;
			this.chkKnockToGrid.Text = "&Knock To Grid";
			this.chkKnockToGrid.CheckedChanged += new System.EventHandler(this.chkKnockToGrid_CheckedChanged);
			// 
			// grpReset
			// 
			this.grpReset.Controls.Add(this.txtResetHeight);
			this.grpReset.Controls.Add(this.lblHeight);
			this.grpReset.Controls.Add(this.chkReset);
			this.grpReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpReset.Location = new System.Drawing.Point(8, 16);
			this.grpReset.Name = "grpReset";
			this.grpReset.Size = new System.Drawing.Size(164, 72);
			this.grpReset.TabIndex = 1;
			this.grpReset.TabStop = false;
			this.grpReset.Text = "Reset Terrain:";
			// 
			// txtResetHeight
			// 
			this.txtResetHeight.Enabled = false;
			this.txtResetHeight.Location = new System.Drawing.Point(72, 40);
			this.txtResetHeight.Name = "txtResetHeight";
			this.txtResetHeight.Size = new System.Drawing.Size(56, 20);
			this.txtResetHeight.TabIndex = 1;
			this.txtResetHeight.Text = "0";
			// 
			// lblHeight
			// 
			this.lblHeight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblHeight.Location = new System.Drawing.Point(8, 40);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(40, 16);
			this.lblHeight.TabIndex = 15;
			this.lblHeight.Text = "Height:";
			this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkReset
			// 
			this.chkReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkReset.Location = new System.Drawing.Point(8, 16);
			this.chkReset.Name = "chkReset";
			this.chkReset.Size = new System.Drawing.Size(48, 16);
			this.chkReset.TabIndex = 0;
			this.chkReset.Text = "&Reset";
			this.chkReset.CheckedChanged += new System.EventHandler(this.chkReset_CheckedChanged);
			// 
			// grpShift
			// 
			this.grpShift.Controls.Add(this.txtShift);
			this.grpShift.Controls.Add(this.lblShift);
			this.grpShift.Controls.Add(this.chkShift);
			this.grpShift.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpShift.Location = new System.Drawing.Point(180, 16);
			this.grpShift.Name = "grpShift";
			this.grpShift.Size = new System.Drawing.Size(164, 72);
			this.grpShift.TabIndex = 2;
			this.grpShift.TabStop = false;
			this.grpShift.Text = "Shift Terrain:";
			// 
			// txtShift
			// 
			this.txtShift.Enabled = false;
			this.txtShift.Location = new System.Drawing.Point(72, 40);
			this.txtShift.Name = "txtShift";
			this.txtShift.Size = new System.Drawing.Size(56, 20);
			this.txtShift.TabIndex = 1;
			this.txtShift.Text = "-512";
			// 
			// lblShift
			// 
			this.lblShift.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblShift.Location = new System.Drawing.Point(16, 40);
			this.lblShift.Name = "lblShift";
			this.lblShift.Size = new System.Drawing.Size(48, 16);
			this.lblShift.TabIndex = 15;
			this.lblShift.Text = "Distance:";
			this.lblShift.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkShift
			// 
			this.chkShift.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkShift.Location = new System.Drawing.Point(8, 16);
			this.chkShift.Name = "chkShift";
			this.chkShift.Size = new System.Drawing.Size(48, 16);
			this.chkShift.TabIndex = 0;
			this.chkShift.Text = "&Shift";
			this.chkShift.CheckedChanged += new System.EventHandler(this.chkShift_CheckedChanged);
			// 
			// grpScale
			// 
			this.grpScale.Controls.Add(this.txtScale);
			this.grpScale.Controls.Add(this.lblScale);
			this.grpScale.Controls.Add(this.chkScale);
			this.grpScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpScale.Location = new System.Drawing.Point(8, 96);
			this.grpScale.Name = "grpScale";
			this.grpScale.Size = new System.Drawing.Size(164, 72);
			this.grpScale.TabIndex = 3;
			this.grpScale.TabStop = false;
			this.grpScale.Text = "Scale Terrain:";
			// 
			// txtScale
			// 
			this.txtScale.Enabled = false;
			this.txtScale.Location = new System.Drawing.Point(72, 40);
			this.txtScale.Name = "txtScale";
			this.txtScale.Size = new System.Drawing.Size(56, 20);
			this.txtScale.TabIndex = 1;
			this.txtScale.Text = "0.75";
			// 
			// lblScale
			// 
			this.lblScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblScale.Location = new System.Drawing.Point(16, 40);
			this.lblScale.Name = "lblScale";
			this.lblScale.Size = new System.Drawing.Size(32, 16);
			this.lblScale.TabIndex = 13;
			this.lblScale.Text = "Scale:";
			this.lblScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkScale
			// 
			this.chkScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkScale.Location = new System.Drawing.Point(8, 16);
			this.chkScale.Name = "chkScale";
			this.chkScale.Size = new System.Drawing.Size(48, 16);
			this.chkScale.TabIndex = 0;
			this.chkScale.Text = "&Scale";
			this.chkScale.CheckedChanged += new System.EventHandler(this.chkScale_CheckedChanged);
			// 
			// tabMiscellaneous2
			// 
			this.tabMiscellaneous2.Controls.Add(this.grpMiscellaneous2);
			this.tabMiscellaneous2.Location = new System.Drawing.Point(4, 22);
			this.tabMiscellaneous2.Name = "tabMiscellaneous2";
			this.tabMiscellaneous2.Size = new System.Drawing.Size(368, 190);
			this.tabMiscellaneous2.TabIndex = 6;
			this.tabMiscellaneous2.Text = "Misc 2";
			// 
			// grpMiscellaneous2
			// 
			this.grpMiscellaneous2.Controls.Add(this.grpBound);
			this.grpMiscellaneous2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMiscellaneous2.Location = new System.Drawing.Point(8, 7);
			this.grpMiscellaneous2.Name = "grpMiscellaneous2";
			this.grpMiscellaneous2.Size = new System.Drawing.Size(352, 176);
			this.grpMiscellaneous2.TabIndex = 1;
			this.grpMiscellaneous2.TabStop = false;
			this.grpMiscellaneous2.Text = "&Miscellaneous Options:";
			// 
			// grpBound
			// 
			this.grpBound.Controls.Add(this.txtBoundMax);
			this.grpBound.Controls.Add(this.lblMax);
			this.grpBound.Controls.Add(this.txtBoundMin);
			this.grpBound.Controls.Add(this.lblMin);
			this.grpBound.Controls.Add(this.chkBound);
			this.grpBound.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpBound.Location = new System.Drawing.Point(8, 16);
			this.grpBound.Name = "grpBound";
			this.grpBound.Size = new System.Drawing.Size(164, 152);
			this.grpBound.TabIndex = 1;
			this.grpBound.TabStop = false;
			this.grpBound.Text = "Bound Terrain:";
			// 
			// txtBoundMax
			// 
			this.txtBoundMax.Enabled = false;
			this.txtBoundMax.Location = new System.Drawing.Point(72, 64);
			this.txtBoundMax.Name = "txtBoundMax";
			this.txtBoundMax.Size = new System.Drawing.Size(56, 20);
			this.txtBoundMax.TabIndex = 16;
			this.txtBoundMax.Text = "4096";
			// 
			// lblMax
			// 
			this.lblMax.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblMax.Location = new System.Drawing.Point(8, 64);
			this.lblMax.Name = "lblMax";
			this.lblMax.Size = new System.Drawing.Size(40, 16);
			this.lblMax.TabIndex = 17;
			this.lblMax.Text = "Max:";
			this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtBoundMin
			// 
			this.txtBoundMin.Enabled = false;
			this.txtBoundMin.Location = new System.Drawing.Point(72, 40);
			this.txtBoundMin.Name = "txtBoundMin";
			this.txtBoundMin.Size = new System.Drawing.Size(56, 20);
			this.txtBoundMin.TabIndex = 1;
			this.txtBoundMin.Text = "-4096";
			// 
			// lblMin
			// 
			this.lblMin.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblMin.Location = new System.Drawing.Point(8, 40);
			this.lblMin.Name = "lblMin";
			this.lblMin.Size = new System.Drawing.Size(40, 16);
			this.lblMin.TabIndex = 15;
			this.lblMin.Text = "Min:";
			this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkBound
			// 
			this.chkBound.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkBound.Location = new System.Drawing.Point(8, 16);
			this.chkBound.Name = "chkBound";
			this.chkBound.Size = new System.Drawing.Size(56, 16);
			this.chkBound.TabIndex = 0;
			this.chkBound.Text = "&Bound";
			this.chkBound.CheckedChanged += new System.EventHandler(this.chkBound_CheckedChanged);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancel.Location = new System.Drawing.Point(320, 232);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(64, 24);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdGenerate
			// 
			this.cmdGenerate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdGenerate.Location = new System.Drawing.Point(248, 232);
			this.cmdGenerate.Name = "cmdGenerate";
			this.cmdGenerate.Size = new System.Drawing.Size(64, 24);
			this.cmdGenerate.TabIndex = 1;
			this.cmdGenerate.Text = "&Generate";
			this.cmdGenerate.Click += new System.EventHandler(this.cmdGenerate_Click);
			// 
			// dlgOpenPicture
			// 
			this.dlgOpenPicture.Filter = "All Image Files (*.bmp;*.jpeg;*.jpg;*.gif;*.png)|*.bmp;*.jpeg;*.jpg;*.gif;*.png|B" +
				"itmap Files (*.bmp)|*.bmp|JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg|Graphic Interchange" +
				" Format (*.gif)|*.gif|Portable Network Graphic (*.png)|*.png";
			this.dlgOpenPicture.Title = "Open Heightmap";
			// 
			// lblStatus
			// 
			this.lblStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblStatus.Location = new System.Drawing.Point(16, 236);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(224, 16);
			this.lblStatus.TabIndex = 20;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mnuTerrain
			// 
			this.mnuTerrain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.cmdUncheckAllOptions});
			// 
			// cmdUncheckAllOptions
			// 
			this.cmdUncheckAllOptions.Index = 0;
			this.cmdUncheckAllOptions.Text = "&Uncheck All Options";
			this.cmdUncheckAllOptions.Click += new System.EventHandler(this.cmdUncheckAllOptions_Click);
			// 
			// frmTerrain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(394, 264);
			this.ContextMenu = this.mnuTerrain;
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.cmdGenerate);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.tabMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTerrain";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Terrain Generation Options";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmTerrain_Closing);
			this.Load += new System.EventHandler(this.frmTerrain_Load);
			this.tabMain.ResumeLayout(false);
			this.tabGeometric.ResumeLayout(false);
			this.grpGeometric.ResumeLayout(false);
			this.grpZeroAreas.ResumeLayout(false);
			this.grpCircle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numHillIterations)).EndInit();
			this.tabHeightmap.ResumeLayout(false);
			this.grpHeightmap.ResumeLayout(false);
			this.tabNoise.ResumeLayout(false);
			this.grpNoise.ResumeLayout(false);
			this.grpRandomNoise.ResumeLayout(false);
			this.tabFaults.ResumeLayout(false);
			this.grpFault.ResumeLayout(false);
			this.grpLineFault.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numLineFaultIterations)).EndInit();
			this.grpCircleFault.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numCircleFaultIterations)).EndInit();
			this.tabSmoothing.ResumeLayout(false);
			this.grpSmoothing.ResumeLayout(false);
			this.grpSmooth.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numSmoothPasses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numOversample)).EndInit();
			this.grpErode.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numErodePasses)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSteapAngle)).EndInit();
			this.tabMiscellaneous1.ResumeLayout(false);
			this.grpMiscellaneous1.ResumeLayout(false);
			this.grpKnockToGrid.ResumeLayout(false);
			this.grpReset.ResumeLayout(false);
			this.grpShift.ResumeLayout(false);
			this.grpScale.ResumeLayout(false);
			this.tabMiscellaneous2.ResumeLayout(false);
			this.grpMiscellaneous2.ResumeLayout(false);
			this.grpBound.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		#region Control Events

		#region Check Boxes

		#region Generate Circle Checkbox

		/// <summary>
		/// Every checkbox handler below follows this pattern: the option's inputs are enabled only
		/// while its box is ticked. The designer starts all boxes unticked and their inputs
		/// disabled. ResetChanges sets Checked from the configuration, and a change of value raises
		/// this event, so boxes and inputs stay in step.
		/// </summary>
		private void chkCircle_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set accessibility of controls

			if (chkCircle.Checked == true)
			{
				numHillIterations.Enabled = true;
				txtHillMaxHeight.Enabled = true;
				txtHillMaxRadius.Enabled = true;
			}
			else
			{
				numHillIterations.Enabled = false;
				txtHillMaxHeight.Enabled = false;
				txtHillMaxRadius.Enabled = false;
			}
		}

		#endregion

		#region Flatten Zero Areas Checkbox

		private void chkZeroAreas_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set accessibility of controls

			if (chkZeroAreas.Checked == true)
			{
				txtFactor.Enabled = true;
			}
			else
			{
				txtFactor.Enabled = false;
			}
		}

		#endregion

		#region Generate Circle Fault Checkbox

		private void chkCircleFault_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set accessibility of controls

			if (chkCircleFault.Checked == true)
			{
				numCircleFaultIterations.Enabled = true;
				txtCircleFaultMaxHeight.Enabled = true;
				txtCircleFaultMaxRadius.Enabled = true;
			}
			else
			{
				numCircleFaultIterations.Enabled = false;
				txtCircleFaultMaxHeight.Enabled = false;
				txtCircleFaultMaxRadius.Enabled = false;
			}
		}

		#endregion

		#region Generate Line Fault Checkbox

		/// <summary>
		/// Line faults take no radius, so only two inputs follow this box.
		/// </summary>
		private void chkLineFault_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set accessibility of controls

			if (chkLineFault.Checked == true)
			{
				numLineFaultIterations.Enabled = true;
				txtLineFaultMaxHeight.Enabled = true;
			}
			else
			{
				numLineFaultIterations.Enabled = false;
				txtLineFaultMaxHeight.Enabled = false;
			}
		}

		#endregion

		#region Generate Heightmap Checkbox

		/// <summary>
		/// Wired to chkHeightMap. The path box stays read-only either way, and only the browse
		/// button and the scale input follow the box, so a path already loaded is kept when the box
		/// is unticked.
		/// </summary>
		private void chkLightmap_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set accessibility of controls

			if (chkHeightMap.Checked == true)
			{
				cmdHeightmapBrowse.Enabled = true;
				txtHeightmapScale.Enabled = true;
			}
			else
			{
				cmdHeightmapBrowse.Enabled = false;
				txtHeightmapScale.Enabled = false;
			}
		}

		#endregion

		#region Generate Noise Checkbox

		private void chkNoise_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set accessibility of controls

			if (chkNoise.Checked == true)
			{
				txtMaxNoise.Enabled = true;
			}
			else
			{
				txtMaxNoise.Enabled = false;
			}
		}

		#endregion

		#region Smooth Terrain Checkbox

		/// <summary>
		/// Both sample-mode radio buttons are toggled together; the designer starts with Radial
		/// selected.
		/// </summary>
		private void chkSmooth_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set accessibility of controls

			if (chkSmooth.Checked == true)
			{
				opLinear.Enabled = true;
				opRadial.Enabled = true;
				numSmoothPasses.Enabled = true;
				numOversample.Enabled = true;
				txtThreshold.Enabled = true;
			}
			else
			{
				opLinear.Enabled = false;
				opRadial.Enabled = false;
				numSmoothPasses.Enabled = false;
				numOversample.Enabled = false;
				txtThreshold.Enabled = false;
			}
		}

		#endregion

		#region Erode Terrain Checkbox

		private void chkErode_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set accessibility of controls

			if (chkErode.Checked == true)
			{
				numErodePasses.Enabled = true;
				numSteapAngle.Enabled = true;
				txtTransferFactor.Enabled = true;
			}
			else
			{
				numErodePasses.Enabled = false;
				numSteapAngle.Enabled = false;
				txtTransferFactor.Enabled = false;
			}
		}

		#endregion

		#region Reset Terrain Checkbox

		private void chkReset_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set accessibility of controls

			if (chkReset.Checked == true) 
			{
				txtResetHeight.Enabled = true;
			}
			else
			{
				txtResetHeight.Enabled = false;
			}				
		}

		#endregion

		#region Shift Terrain Checkbox

		private void chkShift_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set accessibility of controls

			if (chkShift.Checked == true)
			{
				txtShift.Enabled = true;
			}
			else
			{
				txtShift.Enabled = false;
			}
		}

		#endregion

		#region Scale Terrain Checkbox

		private void chkScale_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set accessibility of controls

			if (chkScale.Checked == true)
			{
				txtScale.Enabled = true;
			}
			else
			{
				txtScale.Enabled = false;
			}
		}

		#endregion

		#region Knock To Grid Checkbox

		private void chkKnockToGrid_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set accessibility of controls

			if (chkKnockToGrid.Checked == true)
			{
				txtGrid.Enabled = true;
			}
			else
			{
				txtGrid.Enabled = false;
			}
		}

		#endregion

		#region Bound Terrain Checkbox

		private void chkBound_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set accessibility of controls

			if (chkBound.Checked == true)
			{
				txtBoundMin.Enabled = true;
				txtBoundMax.Enabled = true;
			}
			else
			{
				txtBoundMin.Enabled = false;
				txtBoundMax.Enabled = false;
			}
		}

		#endregion

		#endregion

		#region Buttons

		#region Check Functions

		/// <summary>
		/// Reads the stored configuration, not the controls, so it reflects the form only after
		/// ApplyChanges has run. Regenerate relies on this to act on the last applied settings.
		/// KnockToGrid counts here even though grid snapping runs on every generation.
		/// </summary>
		private bool AnyChecked()
		{
			return ((Engine.Config.Generation.GenerateHills.bRun ||
				     Engine.Config.Generation.FlattenZeroAreas.bRun ||
					 Engine.Config.Generation.GenerateFaultCircles.bRun ||
					 Engine.Config.Generation.GenerateFaultLines.bRun ||
					 Engine.Config.Generation.Heightmap.bRun ||
                     Engine.Config.Generation.GenerateNoise.bRun ||
                     Engine.Config.Generation.SmoothTerrain.bRun ||
                     Engine.Config.Generation.ErodeTerrain.bRun ||
					 Engine.Config.Generation.ResetTerrain.bRun ||
					 Engine.Config.Generation.ShiftTerrain.bRun ||
					 Engine.Config.Generation.ScaleTerrain.bRun ||
					 Engine.Config.Generation.KnockToGrid.bRun ||
                     Engine.Config.Generation.BoundTerrain.bRun));
		}

		#endregion

		#region Browse For Heightmap

		/// <summary>
		/// Dismissing the file dialog without OK leaves the current image and path untouched.
		/// </summary>
		private void cmdHeightmapBrowse_Click(object sender, System.EventArgs e)
		{
			// Browse for heightmap

			if (dlgOpenPicture.ShowDialog() == DialogResult.OK)
				LoadHeightmap(dlgOpenPicture.FileName);
		}

		#endregion

		#region Functions

		#region Load Heightmap

		/// <summary>
		/// Shows the image in the preview and records its path. An empty or missing path returns
		/// without changing anything. If the file cannot be opened as a bitmap, an error is shown
		/// and the old image and path stay.
		/// </summary>
		private void LoadHeightmap(string sFileName)
		{

			// Don't load it if it doesn't exist

			if (sFileName.Length == 0 || System.IO.File.Exists(sFileName) == false)
				return;

			// Load in heightmap

			try
			{
				// The new bitmap is built first, so a file that fails to open throws before the
				// old preview is disposed.
				Bitmap bmp = new Bitmap(sFileName);
				if (picHeightmap.Image != null)
				{
					// GDI+ keeps a Bitmap's source file open while the Bitmap lives, so disposing
					// the old image releases that file before the new one replaces it.
					picHeightmap.Image.Dispose();
					picHeightmap.Image = null;
				}
				picHeightmap.Image = bmp;
			}
			catch (Exception e)
			{
				MessageBox.Show("Error loading heightmap:\n" + e.Message, "Terrain Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Reached only after a successful load, so the path box never names a file that failed
			// to open.
			txtHeightmap.Text = sFileName;
		}

		#endregion
		
		#region Reset Form
		
        /// <summary>
        /// Load fires on the first showing only. Afterwards the instance is hidden rather than
        /// closed, so later showings depend on the ResetChanges calls in the cancel and close
        /// handlers.
        /// </summary>
        private void frmTerrain_Load(object sender, System.EventArgs e)
		{
			// Reset changes

			ResetChanges();		
		}

		/// <summary>
		/// Each Checked assignment comes before its option's values, and a change raises the
		/// handler that enables or disables that option's inputs. Any exception ends the copy at
		/// that field and leaves every later control as it was. For example, a stored iteration
		/// count of 20000 exceeds the spinner's 16384 maximum, and NumericUpDown.Value throws.
		/// </summary>
		private void ResetChanges()
		{
			// Reset form

			try
			{
				// Reset Circles

				chkCircle.Checked = Engine.Config.Generation.GenerateHills.bRun;
				numHillIterations.Value = Engine.Config.Generation.GenerateHills.iIterations;
				// Floats are shown with two decimals, so a stored 0.333 appears as 0.33 and is
				// saved back as 0.33 the next time ApplyChanges runs.
				txtHillMaxHeight.Text = Engine.Config.Generation.GenerateHills.fMaxHeight.ToString("0.00");
				txtHillMaxRadius.Text = Engine.Config.Generation.GenerateHills.fMaxRadius.ToString("0.00");

				// Reset Zero Areas

				chkZeroAreas.Checked = Engine.Config.Generation.FlattenZeroAreas.bRun;
                txtFactor.Text = Engine.Config.Generation.FlattenZeroAreas.fFactor.ToString("0.00");

				// Reset Circle Faults

				chkCircleFault.Checked = Engine.Config.Generation.GenerateFaultCircles.bRun;
				numCircleFaultIterations.Value = Engine.Config.Generation.GenerateFaultCircles.iIterations;
				txtCircleFaultMaxHeight.Text = Engine.Config.Generation.GenerateFaultCircles.fMaxHeight.ToString("0.00");
				txtCircleFaultMaxRadius.Text = Engine.Config.Generation.GenerateFaultCircles.fMaxRadius.ToString("0.00");

				// Reset Line Faults

				chkLineFault.Checked = Engine.Config.Generation.GenerateFaultLines.bRun;
				numLineFaultIterations.Value = Engine.Config.Generation.GenerateFaultLines.iIterations;
				txtLineFaultMaxHeight.Text = Engine.Config.Generation.GenerateFaultLines.fMaxHeight.ToString("0.00");

				// Reset Smoothing

				chkSmooth.Checked = Engine.Config.Generation.SmoothTerrain.bRun;
				numSmoothPasses.Value = Engine.Config.Generation.SmoothTerrain.iIterations;
				txtThreshold.Text = Engine.Config.Generation.SmoothTerrain.fThreshold.ToString("0.00");
				numOversample.Value = Engine.Config.Generation.SmoothTerrain.iSample;
				// A stored mode that is neither value leaves the radio buttons as they are.
				if (Engine.Config.Generation.SmoothTerrain.eSampleMode == enmSampleMode.numLinear)
					opLinear.Checked = true;
				else if (Engine.Config.Generation.SmoothTerrain.eSampleMode == enmSampleMode.numRadial)
					opRadial.Checked = true;

				// Reset Erosion

				chkErode.Checked = Engine.Config.Generation.ErodeTerrain.bRun;
				numErodePasses.Value = Engine.Config.Generation.ErodeTerrain.iIterations;
				// The steep angle is kept in whole degrees; the spinner allows 1 to 90 in steps of
				// 5.
				numSteapAngle.Value = Engine.Config.Generation.ErodeTerrain.iSteapAngle;
				txtTransferFactor.Text = Engine.Config.Generation.ErodeTerrain.fFactor.ToString("0.00");
                
				// Reset Noise

				chkNoise.Checked = Engine.Config.Generation.GenerateNoise.bRun;
                txtMaxNoise.Text = Engine.Config.Generation.GenerateNoise.fMaxNoise.ToString("0.00");

				// Reset Heightmap

				chkHeightMap.Checked = Engine.Config.Generation.Heightmap.bRun;
                // If the stored file is missing or fails to open, the path box keeps whatever it
                // held, and ApplyChanges would store that text next.
                LoadHeightmap(Engine.Config.Generation.Heightmap.sFileName);
				txtHeightmapScale.Text = Engine.Config.Generation.Heightmap.fScale.ToString("0.00");
                
				// Reset Miscellaneous

				chkReset.Checked = Engine.Config.Generation.ResetTerrain.bRun;
				txtResetHeight.Text = Engine.Config.Generation.ResetTerrain.fHeight.ToString("0.00");

				chkShift.Checked = Engine.Config.Generation.ShiftTerrain.bRun;
				txtShift.Text = Engine.Config.Generation.ShiftTerrain.fShift.ToString("0.00");

				chkKnockToGrid.Checked = Engine.Config.Generation.KnockToGrid.bRun;
				txtGrid.Text = Engine.Config.Generation.KnockToGrid.fGrid.ToString("0.00");

				chkScale.Checked = Engine.Config.Generation.ScaleTerrain.bRun;
				txtScale.Text = Engine.Config.Generation.ScaleTerrain.fScale.ToString("0.00");

				chkBound.Checked = Engine.Config.Generation.BoundTerrain.bRun;
                txtBoundMin.Text = Engine.Config.Generation.BoundTerrain.fMin.ToString("0.00");
				txtBoundMax.Text = Engine.Config.Generation.BoundTerrain.fMax.ToString("0.00");
			}
			catch
			{
			}
		}

		#endregion

		#region Apply Changes

		/// <summary>
		/// Each option is copied in its own try block in this order. The first option whose text
		/// does not parse shows its section name and returns false. Sections before the failing one
		/// have already written their new values to the configuration, and later ones keep their
		/// old values. Convert.ToSingle parses with the current culture, matching the ToString
		/// calls in ResetChanges, and no float is range-checked, so 0 or negative numbers are
		/// stored as typed.
		/// </summary>
		private bool ApplyChanges()
		{
			// Miscellaneous (Reset)

			try
			{
				Engine.Config.Generation.ResetTerrain.bRun = chkReset.Checked;
				// Empty text makes Convert.ToSingle throw FormatException, which lands in the
				// catch and is reported as invalid.
				Engine.Config.Generation.ResetTerrain.fHeight = Convert.ToSingle(txtResetHeight.Text);
			}
			catch
			{
				ShowError("Reset Terrain");
				return false;
			}
            
			// Heightmap

			try
			{
				// The flag is stored before the file check, so a rejected run still leaves bRun
				// matching the box.
				Engine.Config.Generation.Heightmap.bRun = chkHeightMap.Checked;
				// txtHeightmap is read-only and only LoadHeightmap fills it, so an empty path
				// means no image was loaded. A file gone since then is an error here too, before
				// Generate builds its Bitmap.
				if (Engine.Config.Generation.Heightmap.bRun && !System.IO.File.Exists(txtHeightmap.Text))
				{
					ShowError("Heightmap Options");
					return false;
				}

				// The path is stored even when the box is unticked, so ticking it later reuses the
				// same file.
				Engine.Config.Generation.Heightmap.sFileName = txtHeightmap.Text;
				Engine.Config.Generation.Heightmap.fScale = Convert.ToSingle(txtHeightmapScale.Text);
			}
			catch
			{
				ShowError("Heightmap Options");
				return false;
			}

			// Generate Circles

			try
			{
				Engine.Config.Generation.GenerateHills.bRun = chkCircle.Checked;
				// The spinner already limits the count to 1 through 16384.
				Engine.Config.Generation.GenerateHills.iIterations = Convert.ToInt32(numHillIterations.Value);
				Engine.Config.Generation.GenerateHills.fMaxHeight = Convert.ToSingle(txtHillMaxHeight.Text);
				Engine.Config.Generation.GenerateHills.fMaxRadius = Convert.ToSingle(txtHillMaxRadius.Text);
			}
			catch
			{
				ShowError("Circle Algorithm");
				return false;
			}

			// Flatten Zero Areas

			try
			{
				Engine.Config.Generation.FlattenZeroAreas.bRun = chkZeroAreas.Checked;
				Engine.Config.Generation.FlattenZeroAreas.fFactor = Convert.ToSingle(txtFactor.Text);
			}
			catch
			{
				ShowError("Flatten Zero Areas");
				return false;
			}

			// Generate Circle Faults

			try
			{
				Engine.Config.Generation.GenerateFaultCircles.bRun = chkCircleFault.Checked;
				Engine.Config.Generation.GenerateFaultCircles.iIterations = Convert.ToInt32(numCircleFaultIterations.Value);
				Engine.Config.Generation.GenerateFaultCircles.fMaxHeight = Convert.ToSingle(txtCircleFaultMaxHeight.Text);
				Engine.Config.Generation.GenerateFaultCircles.fMaxRadius = Convert.ToSingle(txtCircleFaultMaxRadius.Text);
			}
			catch
			{
				ShowError("Circle Fault Algorithm");
				return false;
			}
			
			// Generate Line Faults

			try
			{
				Engine.Config.Generation.GenerateFaultLines.bRun = chkLineFault.Checked;
				Engine.Config.Generation.GenerateFaultLines.iIterations = Convert.ToInt32(numLineFaultIterations.Value);
				Engine.Config.Generation.GenerateFaultLines.fMaxHeight = Convert.ToSingle(txtLineFaultMaxHeight.Text);
			}
			catch
			{
				ShowError("Line Fault Algorithm");
				return false;
			}

			// Erode Terrain

			try
			{
				Engine.Config.Generation.ErodeTerrain.bRun = chkErode.Checked;
				Engine.Config.Generation.ErodeTerrain.iIterations = Convert.ToInt32(numErodePasses.Value);
				// Stored in degrees; the generation code divides by 90 before passing it on.
				Engine.Config.Generation.ErodeTerrain.iSteapAngle = Convert.ToInt32(numSteapAngle.Value);
				Engine.Config.Generation.ErodeTerrain.fFactor = Convert.ToSingle(txtTransferFactor.Text);
			}
			catch
			{
				ShowError("Erode Options");
				return false;
			}
            
			// Smooth Terrain

			try
			{
				Engine.Config.Generation.SmoothTerrain.bRun = chkSmooth.Checked;
				Engine.Config.Generation.SmoothTerrain.iIterations = Convert.ToInt32(numSmoothPasses.Value);
				Engine.Config.Generation.SmoothTerrain.fThreshold = Convert.ToSingle(txtThreshold.Text);
				Engine.Config.Generation.SmoothTerrain.iSample = Convert.ToInt32(numOversample.Value);
				// Any state other than Linear is stored as Radial.
				if (opLinear.Checked)
					Engine.Config.Generation.SmoothTerrain.eSampleMode = enmSampleMode.numLinear;
				else
					Engine.Config.Generation.SmoothTerrain.eSampleMode = enmSampleMode.numRadial;
			}
			catch
			{
				ShowError("Smooth Options");
				return false;
			}

			// Scale Terrain

			try
			{
				Engine.Config.Generation.ScaleTerrain.bRun = chkScale.Checked;
				Engine.Config.Generation.ScaleTerrain.fScale = Convert.ToSingle(txtScale.Text);
			}
			catch
			{
				ShowError("Scale Terrain");
				return false;
			}

            // Noise

			try
			{
				Engine.Config.Generation.GenerateNoise.bRun = chkNoise.Checked;
                Engine.Config.Generation.GenerateNoise.fMaxNoise = Convert.ToSingle(txtMaxNoise.Text);
			}
			catch
			{
				ShowError("Random Noise");
				return false;
			}

			// Shift Terrain

			try
			{
				Engine.Config.Generation.ShiftTerrain.bRun = chkShift.Checked;
				Engine.Config.Generation.ShiftTerrain.fShift = Convert.ToSingle(txtShift.Text);
			}
			catch
			{
				ShowError("Shift Terrain");
				return false;
			}

			// Knock To Grid

			try
			{
				Engine.Config.Generation.KnockToGrid.bRun = chkKnockToGrid.Checked;
				Engine.Config.Generation.KnockToGrid.fGrid = Convert.ToSingle(txtGrid.Text);
			}
			catch
			{
				ShowError("Knock To Grid");
				return false;
			}

			// Bound Terrain

			try
			{
				Engine.Config.Generation.BoundTerrain.bRun = chkBound.Checked;
				// Min and max are not compared with each other, so values entered the wrong way
				// round are stored as typed.
				Engine.Config.Generation.BoundTerrain.fMin = Convert.ToSingle(txtBoundMin.Text);
				Engine.Config.Generation.BoundTerrain.fMax = Convert.ToSingle(txtBoundMax.Text);
			}
			catch
			{
				ShowError("Bound Terrain");
				return false;
			}

			// Reached only when every section has parsed and been written.
			return true;
		}

		#endregion

		#region Context Menu

		/// <summary>
		/// Each assignment raises that box's handler, so every option's inputs are disabled as
		/// well. Only the controls change; the configuration is untouched until Generate applies
		/// them, and Cancel restores them.
		/// </summary>
		private void cmdUncheckAllOptions_Click(object sender, System.EventArgs e)
		{
			// Uncheck all options

			chkCircle.Checked = false;
			chkZeroAreas.Checked = false;
			chkCircleFault.Checked = false;
			chkLineFault.Checked = false;
			chkHeightMap.Checked = false;
			chkSmooth.Checked = false;
			chkErode.Checked = false;
			chkNoise.Checked = false;
			chkReset.Checked = false;
			chkScale.Checked = false;
			chkShift.Checked = false;
			chkKnockToGrid.Checked = false;
			chkBound.Checked = false;
		}

		#endregion

		#region Generate Terrain

		/// <summary>
		/// ApplyChanges must run before AnyChecked, because AnyChecked reads the configuration that
		/// ApplyChanges writes.
		/// </summary>
		private void cmdGenerate_Click(object sender, System.EventArgs e)
		{
			// Apply and validate settings

			if (ApplyChanges() == false)
				return;

			// Check if something is generated

            if (AnyChecked() == false) 
			{
				// Settings applied just before this point stay in the configuration even though
				// nothing runs.
				MessageBox.Show("You must select at least one generation feature.", "Terrain Generator", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
			}

			// Generate terrain

			Cursor = Cursors.WaitCursor;

			// Create undo event

            Engine.UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveTerrain);
			
			// Reset terrain

			if (Engine.Config.Generation.ResetTerrain.bRun)
			{
				// The steps run in this fixed order, which differs from the tab order. Regenerate
				// repeats the same order, so a change to one sequence belongs in both to keep
				// their results alike.
				lblStatus.Text = "Resetting Terrain...";
				Engine.Terrain.ResetTerrain(Engine.Config.Generation.ResetTerrain.fHeight);
			}

			// Heightmap

			if (Engine.Config.Generation.Heightmap.bRun)
			{
				lblStatus.Text = "Generating Terrain Off Height Map...";
				// A fresh Bitmap is opened from the stored path on each run and disposed right
				// after use, so the file is not held between runs; the preview image is not used
				// here.
				Bitmap bmp = new Bitmap(Engine.Config.Generation.Heightmap.sFileName);
				Engine.Terrain.GenerateOffOfImage(bmp, Engine.Config.Generation.Heightmap.fScale);
                bmp.Dispose();
                bmp = null;
			}

			// Generate Circles

			if (Engine.Config.Generation.GenerateHills.bRun)
			{
				lblStatus.Text = "Running Circle Algorithm...";
				Engine.Terrain.GenerateHills(Engine.Config.Generation.GenerateHills.iIterations, Engine.Config.Generation.GenerateHills.fMaxHeight, Engine.Config.Generation.GenerateHills.fMaxRadius);
			}
			
			// Run Circle Faults

			if (Engine.Config.Generation.GenerateFaultCircles.bRun)
			{
				lblStatus.Text = "Running Fault Circle Algorithm...";
				Engine.Terrain.GenerateFaultCircles(Engine.Config.Generation.GenerateFaultCircles.iIterations, Engine.Config.Generation.GenerateFaultCircles.fMaxHeight, Engine.Config.Generation.GenerateFaultCircles.fMaxRadius);
			}

			// Run Line Faults

			if (Engine.Config.Generation.GenerateFaultLines.bRun)
			{
				lblStatus.Text = "Running Fault Line Algorithm...";
				Engine.Terrain.GenerateFaultLines(Engine.Config.Generation.GenerateFaultLines.iIterations, Engine.Config.Generation.GenerateFaultLines.fMaxHeight);
			}

			// Erode terrain

			if (Engine.Config.Generation.ErodeTerrain.bRun)
			{
				lblStatus.Text = "Eroding Terrain...";
				// The angle is passed as a fraction of 90 degrees: the default 60 becomes about
				// 0.667, and the range 1 to 90 maps to about 0.011 to 1.
				Engine.Terrain.ErodeTerrain(Engine.Config.Generation.ErodeTerrain.iIterations, Engine.Config.Generation.ErodeTerrain.iSteapAngle / 90.0f, Engine.Config.Generation.ErodeTerrain.fFactor);
			}

			// Smooth terrain

			if (Engine.Config.Generation.SmoothTerrain.bRun)
			{
				lblStatus.Text = "Smoothing Terrain...";
				Engine.Terrain.SmoothTerrain(Engine.Config.Generation.SmoothTerrain.iIterations, Engine.Config.Generation.SmoothTerrain.fThreshold, Engine.Config.Generation.SmoothTerrain.iSample, Engine.Config.Generation.SmoothTerrain.eSampleMode);
			}

			// Flatten Zero Areas
			
			if (Engine.Config.Generation.FlattenZeroAreas.bRun)
			{
				lblStatus.Text = "Flattening Zero Areas...";
				Engine.Terrain.FlattenZeroAreas(Engine.Config.Generation.FlattenZeroAreas.fFactor);
			}

			// Scale Terrain

			if (Engine.Config.Generation.ScaleTerrain.bRun)
			{
				lblStatus.Text = "Scaling Terrain...";
				Engine.Terrain.ScaleTerrain(Engine.Config.Generation.ScaleTerrain.fScale);
			}

			// Generate noise

			if (Engine.Config.Generation.GenerateNoise.bRun)
			{
				lblStatus.Text = "Generating Noise...";
				Engine.Terrain.GenerateNoise(Engine.Config.Generation.GenerateNoise.fMaxNoise);
			}

			// Shift Terrain

			if (Engine.Config.Generation.ShiftTerrain.bRun)
			{
				lblStatus.Text = "Shifting Terrain...";
				Engine.Terrain.ShiftTerrain(Engine.Config.Generation.ShiftTerrain.fShift);
			}	
			
			// Bound Terrain

			if (Engine.Config.Generation.BoundTerrain.bRun)
			{
				lblStatus.Text = "Bounding Terrain...";
				Engine.Terrain.BoundTerrain(Engine.Config.Generation.BoundTerrain.fMin, Engine.Config.Generation.BoundTerrain.fMax);
			}
			
			// Set terrain to grid

			if (Engine.Config.Generation.KnockToGrid.bRun)
			{
				// Snapping happens on every run. With the option off, the editor's general grid
				// size is used instead of this option's own grid.
				lblStatus.Text = "Knocking Terrain To Grid...";
				Engine.Terrain.KnockToGrid(Engine.Config.Generation.KnockToGrid.fGrid);
			}
			else
			{
				lblStatus.Text = "Knocking Terrain To Editor Grid...";
				Engine.Terrain.KnockToGrid(Engine.Config.General.fGrid);
			}

			// Generate lightmap (if lightmapping is enabled)

			if (Engine.bLighting == true)
				Engine.Lightmap.UpdateLightmap();

			// The cursor and status are restored only on this path. The dialog then hides, so the
			// instance can be shown again with its settings.
			Cursor = Cursors.Default;
			lblStatus.Text = "";

			// Hide
			
			Hide();
		}

		// Regenerate terrain from the stored generation settings

		public void Regenerate(StatusBar statBar)
		{
            // Unlike Generate, this method neither reads the controls nor warns. It uses the last
            // stored settings and returns silently when no step is enabled.
            if (AnyChecked() == false)
                return;

			// Create undo event

            Engine.UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveTerrain);
			
			// Reset terrain

			if (Engine.Config.Generation.ResetTerrain.bRun)
			{
				// Progress goes to the first panel of the caller's status bar, so statBar needs at
				// least one panel.
				statBar.Panels[0].Text = "Resetting Terrain...";
				Engine.Terrain.ResetTerrain(Engine.Config.Generation.ResetTerrain.fHeight);
			}

			// Heightmap

			if (Engine.Config.Generation.Heightmap.bRun)
			{
				statBar.Panels[0].Text = "Generating Terrain Off Height Map...";
				// Opened per run and disposed after use, as in Generate.
				Bitmap bmp = new Bitmap(Engine.Config.Generation.Heightmap.sFileName);
				Engine.Terrain.GenerateOffOfImage(bmp, Engine.Config.Generation.Heightmap.fScale);
                bmp.Dispose();
                bmp = null;
			}

			// Generate Circles

			if (Engine.Config.Generation.GenerateHills.bRun)
			{
				statBar.Panels[0].Text = "Running Circle Algorithm...";
				Engine.Terrain.GenerateHills(Engine.Config.Generation.GenerateHills.iIterations, Engine.Config.Generation.GenerateHills.fMaxHeight, Engine.Config.Generation.GenerateHills.fMaxRadius);
			}
			
			// Run Circle Faults

			if (Engine.Config.Generation.GenerateFaultCircles.bRun)
			{
				statBar.Panels[0].Text = "Running Fault Circle Algorithm...";
				Engine.Terrain.GenerateFaultCircles(Engine.Config.Generation.GenerateFaultCircles.iIterations, Engine.Config.Generation.GenerateFaultCircles.fMaxHeight, Engine.Config.Generation.GenerateFaultCircles.fMaxRadius);
			}

			// Run Line Faults

			if (Engine.Config.Generation.GenerateFaultLines.bRun)
			{
				statBar.Panels[0].Text = "Running Fault Line Algorithm...";
				Engine.Terrain.GenerateFaultLines(Engine.Config.Generation.GenerateFaultLines.iIterations, Engine.Config.Generation.GenerateFaultLines.fMaxHeight);
			}

			// Erode terrain

			if (Engine.Config.Generation.ErodeTerrain.bRun)
			{
				statBar.Panels[0].Text = "Eroding Terrain...";
				Engine.Terrain.ErodeTerrain(Engine.Config.Generation.ErodeTerrain.iIterations, Engine.Config.Generation.ErodeTerrain.iSteapAngle / 90.0f, Engine.Config.Generation.ErodeTerrain.fFactor);
			}

			// Smooth terrain

			if (Engine.Config.Generation.SmoothTerrain.bRun)
			{
				statBar.Panels[0].Text = "Smoothing Terrain...";
				Engine.Terrain.SmoothTerrain(Engine.Config.Generation.SmoothTerrain.iIterations, Engine.Config.Generation.SmoothTerrain.fThreshold, Engine.Config.Generation.SmoothTerrain.iSample, Engine.Config.Generation.SmoothTerrain.eSampleMode);
			}

			// Flatten Zero Areas
			
			if (Engine.Config.Generation.FlattenZeroAreas.bRun)
			{
				statBar.Panels[0].Text = "Flattening Zero Areas...";
				Engine.Terrain.FlattenZeroAreas(Engine.Config.Generation.FlattenZeroAreas.fFactor);
			}

			// Scale Terrain

			if (Engine.Config.Generation.ScaleTerrain.bRun)
			{
				statBar.Panels[0].Text = "Scaling Terrain...";
				Engine.Terrain.ScaleTerrain(Engine.Config.Generation.ScaleTerrain.fScale);
			}

			// Generate noise

			if (Engine.Config.Generation.GenerateNoise.bRun)
			{
				statBar.Panels[0].Text = "Generating Noise...";
                Engine.Terrain.GenerateNoise(Engine.Config.Generation.GenerateNoise.fMaxNoise);
			}

			// Shift Terrain

			if (Engine.Config.Generation.ShiftTerrain.bRun)
			{
				statBar.Panels[0].Text = "Shifting Terrain...";
				Engine.Terrain.ShiftTerrain(Engine.Config.Generation.ShiftTerrain.fShift);
			}	
			
			// Bound Terrain

			if (Engine.Config.Generation.BoundTerrain.bRun)
			{
				statBar.Panels[0].Text = "Bounding Terrain...";
				Engine.Terrain.BoundTerrain(Engine.Config.Generation.BoundTerrain.fMin, Engine.Config.Generation.BoundTerrain.fMax);
			}
			
			// Set terrain to grid

			if (Engine.Config.Generation.KnockToGrid.bRun)
			{
				statBar.Panels[0].Text = "Knocking Terrain To Grid...";
				Engine.Terrain.KnockToGrid(Engine.Config.Generation.KnockToGrid.fGrid);
			}
			else
			{
				statBar.Panels[0].Text = "Knocking Terrain To Editor Grid...";
				Engine.Terrain.KnockToGrid(Engine.Config.General.fGrid);
			}

			// Generate lightmap (if lightmapping is enabled)

			if (Engine.bLighting == true)
				Engine.Lightmap.UpdateLightmap();
            
			// Clears the panel. The cursor and the form's visibility are not touched, so this runs
			// without showing the dialog.
			statBar.Panels[0].Text = "";

        }

		#endregion

		#region Show Error

		/// <summary>
		/// The message names the section passed by ApplyChanges, such as "Knock To Grid", not the
		/// single field that failed.
		/// </summary>
		private void ShowError(string sField)
		{
			// Show error

			MessageBox.Show("One or more fields in " + sField + " contain invalid or empty values.", "Terrain Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		#endregion
		
		#endregion

		#region Cancel Terrain

		/// <summary>
		/// The form hides first, then the controls are reloaded from the configuration, dropping
		/// any edits that Generate did not apply. This button is the form's CancelButton, so Escape
		/// takes the same path.
		/// </summary>
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel

			Hide();
			ResetChanges();
		}

		#endregion

		#region Form Closing

		/// <summary>
		/// Every close is cancelled, so Close leaves the form alive and hidden, and closing behaves
		/// like Cancel by discarding unapplied edits.
		/// </summary>
		private void frmTerrain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancel form

			e.Cancel = true;
			Hide();
			ResetChanges();
		}

		#endregion
		
		#endregion
		
		#endregion
	}
}
