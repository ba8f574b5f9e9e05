using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TG;

namespace TG.Forms
{
	public partial class frmOptions : System.Windows.Forms.Form
	{
		#region " Windows Form Designer generated code "

		#region "CODE: Generated: Form declarations"

		private void InitializeComponent()
		{

			this.tabMain = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.grpGeneral = new System.Windows.Forms.GroupBox();
			this.txtSunLocationZ = new System.Windows.Forms.TextBox();
			this.txtSunLocationY = new System.Windows.Forms.TextBox();
			this.txtSunMinAmbience = new System.Windows.Forms.TextBox();
			this.lblSunMinAmbience = new System.Windows.Forms.Label();
			this.txtSunLocationX = new System.Windows.Forms.TextBox();
			this.lblSunLocation = new System.Windows.Forms.Label();
			this.txtWaterHeight = new System.Windows.Forms.TextBox();
			this.lblWaterHeight = new System.Windows.Forms.Label();
			this.numRecentTextures = new System.Windows.Forms.NumericUpDown();
			this.lblRecentTextures = new System.Windows.Forms.Label();
			this.numRecentMaps = new System.Windows.Forms.NumericUpDown();
			this.lblRecentMaps = new System.Windows.Forms.Label();
			this.numUndoRedoLevels = new System.Windows.Forms.NumericUpDown();
			this.lblUndoLevels = new System.Windows.Forms.Label();
			this.tabExportation = new System.Windows.Forms.TabPage();
			this.grpExportation = new System.Windows.Forms.GroupBox();
			this.grpOtherOptions = new System.Windows.Forms.GroupBox();
			this.tabOtherOptions = new System.Windows.Forms.TabControl();
			this.tabMAP = new System.Windows.Forms.TabPage();
			this.grpMAPOptions = new System.Windows.Forms.GroupBox();
			this.chkMAPFuncGroup = new System.Windows.Forms.CheckBox();
			this.chkMAP220 = new System.Windows.Forms.CheckBox();
			this.chkMAPSky = new System.Windows.Forms.CheckBox();
			this.chkMAPHints = new System.Windows.Forms.CheckBox();
			this.tabT3D = new System.Windows.Forms.TabPage();
			this.grpT3DOptions = new System.Windows.Forms.GroupBox();
			this.chkT3DSky = new System.Windows.Forms.CheckBox();
			this.tabRMF = new System.Windows.Forms.TabPage();
			this.grpRMFOptions = new System.Windows.Forms.GroupBox();
			this.chkRMFSky = new System.Windows.Forms.CheckBox();
			this.chkRMFHints = new System.Windows.Forms.CheckBox();
			this.tabVMF = new System.Windows.Forms.TabPage();
			this.grpVMFOptions = new System.Windows.Forms.GroupBox();
			this.chkVMFGroups = new System.Windows.Forms.CheckBox();
			this.chkVMFWater = new System.Windows.Forms.CheckBox();
			this.btnDisplacementMaps = new System.Windows.Forms.Button();
			this.chkVMFSky = new System.Windows.Forms.CheckBox();
			this.chkVMFVisGroups = new System.Windows.Forms.CheckBox();
			this.tabDefaultTextures = new System.Windows.Forms.TabPage();
			this.grpDefaultTextures = new System.Windows.Forms.GroupBox();
			this.txtTextureWater = new System.Windows.Forms.TextBox();
			this.lblTextureWater = new System.Windows.Forms.Label();
			this.txtTextureSkip = new System.Windows.Forms.TextBox();
			this.lblTextureSkip = new System.Windows.Forms.Label();
			this.txtTextureSky = new System.Windows.Forms.TextBox();
			this.lblTextureSky = new System.Windows.Forms.Label();
			this.txtTextureHint = new System.Windows.Forms.TextBox();
			this.lblTextureHint = new System.Windows.Forms.Label();
			this.txtTextureDefault = new System.Windows.Forms.TextBox();
			this.lblTextureDefault = new System.Windows.Forms.Label();
			this.grpExportSurface = new System.Windows.Forms.GroupBox();
			this.radBottom = new System.Windows.Forms.RadioButton();
			this.radTop = new System.Windows.Forms.RadioButton();
			this.grpExportStyle = new System.Windows.Forms.GroupBox();
			this.radRandom = new System.Windows.Forms.RadioButton();
			this.radBestFit = new System.Windows.Forms.RadioButton();
			this.radCrisCross = new System.Windows.Forms.RadioButton();
			this.radAngledBackwards = new System.Windows.Forms.RadioButton();
			this.radAngledForwards = new System.Windows.Forms.RadioButton();
			this.tabTools = new System.Windows.Forms.TabPage();
			this.grpTools = new System.Windows.Forms.GroupBox();
			this.tabToolsMain = new System.Windows.Forms.TabControl();
			this.tabRaiseLower = new System.Windows.Forms.TabPage();
			this.grpRaiseLower = new System.Windows.Forms.GroupBox();
			this.chkRaiseLowerSmoothCode = new System.Windows.Forms.CheckBox();
			this.chkRaiseLowerSmartCode = new System.Windows.Forms.CheckBox();
			this.lblRaiseLowerSmartThreshold = new System.Windows.Forms.Label();
			this.txtRaiseLowerSmartThreshold = new System.Windows.Forms.TextBox();
			this.lblRaiseLowerSpeed = new System.Windows.Forms.Label();
			this.txtRaiseLowerSpeed = new System.Windows.Forms.TextBox();
			this.numRaiseLowerLargeRadius = new System.Windows.Forms.NumericUpDown();
			this.lblRaiseLowerLargeRadius = new System.Windows.Forms.Label();
			this.numRaiseLowerMediumRadius = new System.Windows.Forms.NumericUpDown();
			this.lblRaiseLowerMediumRadius = new System.Windows.Forms.Label();
			this.numRaiseLowerSmallRadius = new System.Windows.Forms.NumericUpDown();
			this.lblRaiseLowerSmallRadius = new System.Windows.Forms.Label();
			this.tabMountainValley = new System.Windows.Forms.TabPage();
			this.grpMountainValley = new System.Windows.Forms.GroupBox();
			this.chkMountainValleySmartCode = new System.Windows.Forms.CheckBox();
			this.lblMountainValleySmartThreshold = new System.Windows.Forms.Label();
			this.txtMountainValleySmartThreshold = new System.Windows.Forms.TextBox();
			this.lblMountainValleySpeed = new System.Windows.Forms.Label();
			this.txtMountainValleySpeed = new System.Windows.Forms.TextBox();
			this.numMountainValleyLargeRadius = new System.Windows.Forms.NumericUpDown();
			this.lblMountainValleyLargeRadius = new System.Windows.Forms.Label();
			this.numMountainValleyMediumRadius = new System.Windows.Forms.NumericUpDown();
			this.lblMountainValleyMediumRadius = new System.Windows.Forms.Label();
			this.numMountainValleySmallRadius = new System.Windows.Forms.NumericUpDown();
			this.lblMountainValleySmallRadius = new System.Windows.Forms.Label();
			this.tabSmooth = new System.Windows.Forms.TabPage();
			this.grpSmooth = new System.Windows.Forms.GroupBox();
			this.lblSmoothThreshold = new System.Windows.Forms.Label();
			this.txtSmoothThreshold = new System.Windows.Forms.TextBox();
			this.numSmoothSample = new System.Windows.Forms.NumericUpDown();
			this.lblSmoothSample = new System.Windows.Forms.Label();
			this.numSmoothLargeRadius = new System.Windows.Forms.NumericUpDown();
			this.lblSmoothLargeRadius = new System.Windows.Forms.Label();
			this.numSmoothMediumRadius = new System.Windows.Forms.NumericUpDown();
			this.lblSmoothMediumRadius = new System.Windows.Forms.Label();
			this.numSmoothSmallRadius = new System.Windows.Forms.NumericUpDown();
			this.lblSmoothSmallRadius = new System.Windows.Forms.Label();
			this.tabNoise = new System.Windows.Forms.TabPage();
			this.grpNoise = new System.Windows.Forms.GroupBox();
			this.lblNoiseMaxNoise = new System.Windows.Forms.Label();
			this.txtNoiseMaxNoise = new System.Windows.Forms.TextBox();
			this.numNoiseLargeRadius = new System.Windows.Forms.NumericUpDown();
			this.lblNoiseLargeRadius = new System.Windows.Forms.Label();
			this.numNoiseMediumRadius = new System.Windows.Forms.NumericUpDown();
			this.lblNoiseMediumRadius = new System.Windows.Forms.Label();
			this.numNoiseSmallRadius = new System.Windows.Forms.NumericUpDown();
			this.lblNoiseSmallRadius = new System.Windows.Forms.Label();
			this.tabFlatten = new System.Windows.Forms.TabPage();
			this.grpFlatten = new System.Windows.Forms.GroupBox();
			this.chkFlattenSmartCode = new System.Windows.Forms.CheckBox();
			this.lblFlattenSmartSpeed = new System.Windows.Forms.Label();
			this.txtFlattenSmartSpeed = new System.Windows.Forms.TextBox();
			this.numFlattenLargeRadius = new System.Windows.Forms.NumericUpDown();
			this.lblFlattenLargeRadius = new System.Windows.Forms.Label();
			this.numFlattenMediumRadius = new System.Windows.Forms.NumericUpDown();
			this.lblFlattenMediumRadius = new System.Windows.Forms.Label();
			this.numFlattenSmallRadius = new System.Windows.Forms.NumericUpDown();
			this.lblFlattenSmallRadius = new System.Windows.Forms.Label();
			this.tabCopy = new System.Windows.Forms.TabPage();
			this.grpCopy = new System.Windows.Forms.GroupBox();
			this.numCopyLargeRadius = new System.Windows.Forms.NumericUpDown();
			this.lblCopyLargeRadius = new System.Windows.Forms.Label();
			this.numCopyMediumRadius = new System.Windows.Forms.NumericUpDown();
			this.lblCopyMediumRadius = new System.Windows.Forms.Label();
			this.numCopySmallRadius = new System.Windows.Forms.NumericUpDown();
			this.lblCopySmallRadius = new System.Windows.Forms.Label();
			this.tabTouchUp = new System.Windows.Forms.TabPage();
			this.grpTouchUp = new System.Windows.Forms.GroupBox();
			this.lblTouchUpSpeed = new System.Windows.Forms.Label();
			this.txtTouchUpSpeed = new System.Windows.Forms.TextBox();
			this.tabPaintbrush = new System.Windows.Forms.TabPage();
			this.grpPaintbrush = new System.Windows.Forms.GroupBox();
			this.numPaintbrushLargeRadius = new System.Windows.Forms.NumericUpDown();
			this.lblPaintbrushLargeRadius = new System.Windows.Forms.Label();
			this.numPaintbrushMediumRadius = new System.Windows.Forms.NumericUpDown();
			this.lblPaintbrushMediumRadius = new System.Windows.Forms.Label();
			this.numPaintbrushSmallRadius = new System.Windows.Forms.NumericUpDown();
			this.lblPaintbrushSmallRadius = new System.Windows.Forms.Label();
			this.tabLocking = new System.Windows.Forms.TabPage();
			this.grpLocking = new System.Windows.Forms.GroupBox();
			this.numLockLargeRadius = new System.Windows.Forms.NumericUpDown();
			this.lblLockLargeRadius = new System.Windows.Forms.Label();
			this.numLockMediumRadius = new System.Windows.Forms.NumericUpDown();
			this.lblLockMediumRadius = new System.Windows.Forms.Label();
			this.numLockSmallRadius = new System.Windows.Forms.NumericUpDown();
			this.lblLockSmallRadius = new System.Windows.Forms.Label();
			this.tabCamera = new System.Windows.Forms.TabPage();
			this.grpCamera = new System.Windows.Forms.GroupBox();
			this.grpFrustumOptions = new System.Windows.Forms.GroupBox();
			this.numFieldOfView = new System.Windows.Forms.NumericUpDown();
			this.lblFieldOfView = new System.Windows.Forms.Label();
			this.numFarClipPlain = new System.Windows.Forms.NumericUpDown();
			this.lblFarClipPlain = new System.Windows.Forms.Label();
			this.numNearClipPlain = new System.Windows.Forms.NumericUpDown();
			this.lblNearClipPlain = new System.Windows.Forms.Label();
			this.grpCameraOptions = new System.Windows.Forms.GroupBox();
			this.chkCameraInvert = new System.Windows.Forms.CheckBox();
			this.numCameraBoost = new System.Windows.Forms.NumericUpDown();
			this.lblCameraBoost = new System.Windows.Forms.Label();
			this.numCameraSpeed = new System.Windows.Forms.NumericUpDown();
			this.lblCameraSpeed = new System.Windows.Forms.Label();
			this.tabTextures = new System.Windows.Forms.TabPage();
			this.grpTextureGroups = new System.Windows.Forms.GroupBox();
			this.chkRecursiveFolders = new System.Windows.Forms.CheckBox();
			this.cmdAddTextureGroupFolder = new System.Windows.Forms.Button();
			this.cmdMoveTextureGroupDown = new System.Windows.Forms.Button();
			this.cmdMoveTextureGroupUp = new System.Windows.Forms.Button();
			this.cmdRemoveTextureGroup = new System.Windows.Forms.Button();
			this.cmdAddTextureGroupWAD = new System.Windows.Forms.Button();
			this.lstTextureGroups = new System.Windows.Forms.ListBox();
			this.tabEditorTextures = new System.Windows.Forms.TabPage();
			this.grpEditorTextures = new System.Windows.Forms.GroupBox();
			this.cmdLeft = new System.Windows.Forms.Button();
			this.txtLeft = new System.Windows.Forms.TextBox();
			this.cmdRight = new System.Windows.Forms.Button();
			this.txtRight = new System.Windows.Forms.TextBox();
			this.cmdBack = new System.Windows.Forms.Button();
			this.txtBack = new System.Windows.Forms.TextBox();
			this.cmdFront = new System.Windows.Forms.Button();
			this.txtFront = new System.Windows.Forms.TextBox();
			this.cmdDown = new System.Windows.Forms.Button();
			this.txtDown = new System.Windows.Forms.TextBox();
			this.cmdUp = new System.Windows.Forms.Button();
			this.txtUp = new System.Windows.Forms.TextBox();
			this.lblLeft = new System.Windows.Forms.Label();
			this.lblRight = new System.Windows.Forms.Label();
			this.lblBack = new System.Windows.Forms.Label();
			this.lblFront = new System.Windows.Forms.Label();
			this.lblDown = new System.Windows.Forms.Label();
			this.lblUp = new System.Windows.Forms.Label();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdApply = new System.Windows.Forms.Button();
			this.dlgOpenTexture = new System.Windows.Forms.OpenFileDialog();
			this.dlgOpenPackage = new System.Windows.Forms.OpenFileDialog();
			this.tabMain.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.grpGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRecentTextures)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRecentMaps)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUndoRedoLevels)).BeginInit();
			this.tabExportation.SuspendLayout();
			this.grpExportation.SuspendLayout();
			this.grpOtherOptions.SuspendLayout();
			this.tabOtherOptions.SuspendLayout();
			this.tabMAP.SuspendLayout();
			this.grpMAPOptions.SuspendLayout();
			this.tabT3D.SuspendLayout();
			this.grpT3DOptions.SuspendLayout();
			this.tabRMF.SuspendLayout();
			this.grpRMFOptions.SuspendLayout();
			this.tabVMF.SuspendLayout();
			this.grpVMFOptions.SuspendLayout();
			this.tabDefaultTextures.SuspendLayout();
			this.grpDefaultTextures.SuspendLayout();
			this.grpExportSurface.SuspendLayout();
			this.grpExportStyle.SuspendLayout();
			this.tabTools.SuspendLayout();
			this.grpTools.SuspendLayout();
			this.tabToolsMain.SuspendLayout();
			this.tabRaiseLower.SuspendLayout();
			this.grpRaiseLower.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRaiseLowerLargeRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRaiseLowerMediumRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRaiseLowerSmallRadius)).BeginInit();
			this.tabMountainValley.SuspendLayout();
			this.grpMountainValley.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMountainValleyLargeRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMountainValleyMediumRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMountainValleySmallRadius)).BeginInit();
			this.tabSmooth.SuspendLayout();
			this.grpSmooth.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSmoothSample)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSmoothLargeRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSmoothMediumRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSmoothSmallRadius)).BeginInit();
			this.tabNoise.SuspendLayout();
			this.grpNoise.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numNoiseLargeRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numNoiseMediumRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numNoiseSmallRadius)).BeginInit();
			this.tabFlatten.SuspendLayout();
			this.grpFlatten.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFlattenLargeRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numFlattenMediumRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numFlattenSmallRadius)).BeginInit();
			this.tabCopy.SuspendLayout();
			this.grpCopy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCopyLargeRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCopyMediumRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCopySmallRadius)).BeginInit();
			this.tabTouchUp.SuspendLayout();
			this.grpTouchUp.SuspendLayout();
			this.tabPaintbrush.SuspendLayout();
			this.grpPaintbrush.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPaintbrushLargeRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPaintbrushMediumRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPaintbrushSmallRadius)).BeginInit();
			this.tabLocking.SuspendLayout();
			this.grpLocking.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLockLargeRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLockMediumRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numLockSmallRadius)).BeginInit();
			this.tabCamera.SuspendLayout();
			this.grpCamera.SuspendLayout();
			this.grpFrustumOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numFieldOfView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numFarClipPlain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numNearClipPlain)).BeginInit();
			this.grpCameraOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numCameraBoost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCameraSpeed)).BeginInit();
			this.tabTextures.SuspendLayout();
			this.grpTextureGroups.SuspendLayout();
			this.tabEditorTextures.SuspendLayout();
			this.grpEditorTextures.SuspendLayout();
			this.SuspendLayout();
			//
			//tabMain
			//
			this.tabMain.Controls.Add(this.tabGeneral);
			this.tabMain.Controls.Add(this.tabExportation);
			this.tabMain.Controls.Add(this.tabTools);
			this.tabMain.Controls.Add(this.tabCamera);
			this.tabMain.Controls.Add(this.tabTextures);
			this.tabMain.Controls.Add(this.tabEditorTextures);
			this.tabMain.Location = new System.Drawing.Point(8, 8);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(320, 328);
			this.tabMain.TabIndex = 0;
			//
			//tabGeneral
			//
			this.tabGeneral.Controls.Add(this.grpGeneral);
			this.tabGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(312, 302);
			this.tabGeneral.TabIndex = 4;
			this.tabGeneral.Text = "General";
			//
			//grpGeneral
			//
			this.grpGeneral.Controls.Add(this.txtSunLocationZ);
			this.grpGeneral.Controls.Add(this.txtSunLocationY);
			this.grpGeneral.Controls.Add(this.txtSunMinAmbience);
			this.grpGeneral.Controls.Add(this.lblSunMinAmbience);
			this.grpGeneral.Controls.Add(this.txtSunLocationX);
			this.grpGeneral.Controls.Add(this.lblSunLocation);
			this.grpGeneral.Controls.Add(this.txtWaterHeight);
			this.grpGeneral.Controls.Add(this.lblWaterHeight);
			this.grpGeneral.Controls.Add(this.numRecentTextures);
			this.grpGeneral.Controls.Add(this.lblRecentTextures);
			this.grpGeneral.Controls.Add(this.numRecentMaps);
			this.grpGeneral.Controls.Add(this.lblRecentMaps);
			this.grpGeneral.Controls.Add(this.numUndoRedoLevels);
			this.grpGeneral.Controls.Add(this.lblUndoLevels);
			this.grpGeneral.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpGeneral.Location = new System.Drawing.Point(8, 8);
			this.grpGeneral.Name = "grpGeneral";
			this.grpGeneral.Size = new System.Drawing.Size(296, 288);
			this.grpGeneral.TabIndex = 0;
			this.grpGeneral.TabStop = false;
			this.grpGeneral.Text = "General Options:";
			//
			//txtSunLocationZ
			//
			this.txtSunLocationZ.Location = new System.Drawing.Point(216, 96);
			this.txtSunLocationZ.Name = "txtSunLocationZ";
			this.txtSunLocationZ.Size = new System.Drawing.Size(48, 20);
			this.txtSunLocationZ.TabIndex = 5;
			this.txtSunLocationZ.Text = "8192.0";
			//
			//txtSunLocationY
			//
			this.txtSunLocationY.Location = new System.Drawing.Point(168, 96);
			this.txtSunLocationY.Name = "txtSunLocationY";
			this.txtSunLocationY.Size = new System.Drawing.Size(48, 20);
			this.txtSunLocationY.TabIndex = 4;
			this.txtSunLocationY.Text = "8192.0";
			//
			//txtSunMinAmbience
			//
			this.txtSunMinAmbience.Location = new System.Drawing.Point(120, 120);
			this.txtSunMinAmbience.Name = "txtSunMinAmbience";
			this.txtSunMinAmbience.Size = new System.Drawing.Size(48, 20);
			this.txtSunMinAmbience.TabIndex = 6;
			this.txtSunMinAmbience.Text = "0.35";
			//
			//lblSunMinAmbience
			//
			this.lblSunMinAmbience.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblSunMinAmbience.Location = new System.Drawing.Point(16, 120);
			this.lblSunMinAmbience.Name = "lblSunMinAmbience";
			this.lblSunMinAmbience.Size = new System.Drawing.Size(96, 20);
			this.lblSunMinAmbience.TabIndex = 15;
			this.lblSunMinAmbience.Text = "Sun Min Ambience:";
			//
			//txtSunLocationX
			//
			this.txtSunLocationX.Location = new System.Drawing.Point(120, 96);
			this.txtSunLocationX.Name = "txtSunLocationX";
			this.txtSunLocationX.Size = new System.Drawing.Size(48, 20);
			this.txtSunLocationX.TabIndex = 3;
			this.txtSunLocationX.Text = "8192.0";
			//
			//lblSunLocation
			//
			this.lblSunLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblSunLocation.Location = new System.Drawing.Point(16, 96);
			this.lblSunLocation.Name = "lblSunLocation";
			this.lblSunLocation.Size = new System.Drawing.Size(88, 20);
			this.lblSunLocation.TabIndex = 13;
			this.lblSunLocation.Text = "Sun Location:";
			//
			//txtWaterHeight
			//
			this.txtWaterHeight.Location = new System.Drawing.Point(120, 144);
			this.txtWaterHeight.Name = "txtWaterHeight";
			this.txtWaterHeight.Size = new System.Drawing.Size(48, 20);
			this.txtWaterHeight.TabIndex = 7;
			this.txtWaterHeight.Text = "-512.00";
			//
			//lblWaterHeight
			//
			this.lblWaterHeight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblWaterHeight.Location = new System.Drawing.Point(16, 144);
			this.lblWaterHeight.Name = "lblWaterHeight";
			this.lblWaterHeight.Size = new System.Drawing.Size(88, 20);
			this.lblWaterHeight.TabIndex = 9;
			this.lblWaterHeight.Text = "Water Level:";
			//
			//numRecentTextures
			//
			this.numRecentTextures.Location = new System.Drawing.Point(120, 72);
			this.numRecentTextures.Maximum = new decimal(new int[]{32, 0, 0, 0});
			this.numRecentTextures.Minimum = new decimal(new int[]{1, 0, 0, 0});
			this.numRecentTextures.Name = "numRecentTextures";
			this.numRecentTextures.Size = new System.Drawing.Size(48, 20);
			this.numRecentTextures.TabIndex = 2;
			this.numRecentTextures.Value = new decimal(new int[]{8, 0, 0, 0});
			//
			//lblRecentTextures
			//
			this.lblRecentTextures.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblRecentTextures.Location = new System.Drawing.Point(16, 72);
			this.lblRecentTextures.Name = "lblRecentTextures";
			this.lblRecentTextures.Size = new System.Drawing.Size(88, 20);
			this.lblRecentTextures.TabIndex = 8;
			this.lblRecentTextures.Text = "Recent Textures:";
			//
			//numRecentMaps
			//
			this.numRecentMaps.Location = new System.Drawing.Point(120, 48);
			this.numRecentMaps.Maximum = new decimal(new int[]{10, 0, 0, 0});
			this.numRecentMaps.Minimum = new decimal(new int[]{1, 0, 0, 0});
			this.numRecentMaps.Name = "numRecentMaps";
			this.numRecentMaps.Size = new System.Drawing.Size(48, 20);
			this.numRecentMaps.TabIndex = 1;
			this.numRecentMaps.Value = new decimal(new int[]{5, 0, 0, 0});
			//
			//lblRecentMaps
			//
			this.lblRecentMaps.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblRecentMaps.Location = new System.Drawing.Point(16, 48);
			this.lblRecentMaps.Name = "lblRecentMaps";
			this.lblRecentMaps.Size = new System.Drawing.Size(72, 20);
			this.lblRecentMaps.TabIndex = 6;
			this.lblRecentMaps.Text = "Recent Maps:";
			//
			//numUndoRedoLevels
			//
			this.numUndoRedoLevels.Location = new System.Drawing.Point(120, 24);
			this.numUndoRedoLevels.Maximum = new decimal(new int[]{50, 0, 0, 0});
			this.numUndoRedoLevels.Minimum = new decimal(new int[]{1, 0, 0, 0});
			this.numUndoRedoLevels.Name = "numUndoRedoLevels";
			this.numUndoRedoLevels.Size = new System.Drawing.Size(48, 20);
			this.numUndoRedoLevels.TabIndex = 0;
			this.numUndoRedoLevels.Value = new decimal(new int[]{5, 0, 0, 0});
			//
			//lblUndoLevels
			//
			this.lblUndoLevels.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblUndoLevels.Location = new System.Drawing.Point(16, 24);
			this.lblUndoLevels.Name = "lblUndoLevels";
			this.lblUndoLevels.Size = new System.Drawing.Size(96, 20);
			this.lblUndoLevels.TabIndex = 4;
			this.lblUndoLevels.Text = "Undo/Redo Levels:";
			//
			//tabExportation
			//
			this.tabExportation.Controls.Add(this.grpExportation);
			this.tabExportation.Location = new System.Drawing.Point(4, 22);
			this.tabExportation.Name = "tabExportation";
			this.tabExportation.Size = new System.Drawing.Size(312, 302);
			this.tabExportation.TabIndex = 3;
			this.tabExportation.Text = "Exportation";
			//
			//grpExportation
			//
			this.grpExportation.Controls.Add(this.grpOtherOptions);
			this.grpExportation.Controls.Add(this.grpExportSurface);
			this.grpExportation.Controls.Add(this.grpExportStyle);
			this.grpExportation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpExportation.Location = new System.Drawing.Point(8, 8);
			this.grpExportation.Name = "grpExportation";
			this.grpExportation.Size = new System.Drawing.Size(296, 288);
			this.grpExportation.TabIndex = 0;
			this.grpExportation.TabStop = false;
			this.grpExportation.Text = "Exportation:";
			//
			//grpOtherOptions
			//
			this.grpOtherOptions.Controls.Add(this.tabOtherOptions);
			this.grpOtherOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpOtherOptions.Location = new System.Drawing.Point(8, 120);
			this.grpOtherOptions.Name = "grpOtherOptions";
			this.grpOtherOptions.Size = new System.Drawing.Size(280, 160);
			this.grpOtherOptions.TabIndex = 2;
			this.grpOtherOptions.TabStop = false;
			this.grpOtherOptions.Text = "Other Options:";
			//
			//tabOtherOptions
			//
			this.tabOtherOptions.Controls.Add(this.tabMAP);
			this.tabOtherOptions.Controls.Add(this.tabT3D);
			this.tabOtherOptions.Controls.Add(this.tabRMF);
			this.tabOtherOptions.Controls.Add(this.tabVMF);
			this.tabOtherOptions.Controls.Add(this.tabDefaultTextures);
			this.tabOtherOptions.Location = new System.Drawing.Point(8, 16);
			this.tabOtherOptions.Multiline = true;
			this.tabOtherOptions.Name = "tabOtherOptions";
			this.tabOtherOptions.SelectedIndex = 0;
			this.tabOtherOptions.Size = new System.Drawing.Size(264, 136);
			this.tabOtherOptions.TabIndex = 0;
			//
			//tabMAP
			//
			this.tabMAP.Controls.Add(this.grpMAPOptions);
			this.tabMAP.Location = new System.Drawing.Point(4, 22);
			this.tabMAP.Name = "tabMAP";
			this.tabMAP.Size = new System.Drawing.Size(256, 110);
			this.tabMAP.TabIndex = 0;
			this.tabMAP.Text = ".MAP";
			//
			//grpMAPOptions
			//
			this.grpMAPOptions.Controls.Add(this.chkMAPFuncGroup);
			this.grpMAPOptions.Controls.Add(this.chkMAP220);
			this.grpMAPOptions.Controls.Add(this.chkMAPSky);
			this.grpMAPOptions.Controls.Add(this.chkMAPHints);
			this.grpMAPOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMAPOptions.Location = new System.Drawing.Point(8, 8);
			this.grpMAPOptions.Name = "grpMAPOptions";
			this.grpMAPOptions.Size = new System.Drawing.Size(240, 96);
			this.grpMAPOptions.TabIndex = 0;
			this.grpMAPOptions.TabStop = false;
			this.grpMAPOptions.Text = ".MAP Options:";
			//
			//chkMAPFuncGroup
			//
			this.chkMAPFuncGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkMAPFuncGroup.Location = new System.Drawing.Point(8, 64);
			this.chkMAPFuncGroup.Name = "chkMAPFuncGroup";
			this.chkMAPFuncGroup.Size = new System.Drawing.Size(144, 24);
			this.chkMAPFuncGroup.TabIndex = 2;
			this.chkMAPFuncGroup.Text = "func_group Sections";
			//
			//chkMAP220
			//
			this.chkMAP220.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkMAP220.Location = new System.Drawing.Point(88, 16);
			this.chkMAP220.Name = "chkMAP220";
			this.chkMAP220.Size = new System.Drawing.Size(144, 24);
			this.chkMAP220.TabIndex = 3;
			this.chkMAP220.Text = "&Hammer 220 Format";
			//
			//chkMAPSky
			//
			this.chkMAPSky.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkMAPSky.Location = new System.Drawing.Point(8, 40);
			this.chkMAPSky.Name = "chkMAPSky";
			this.chkMAPSky.Size = new System.Drawing.Size(80, 24);
			this.chkMAPSky.TabIndex = 1;
			this.chkMAPSky.Text = "&Sky";
			//
			//chkMAPHints
			//
			this.chkMAPHints.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkMAPHints.Location = new System.Drawing.Point(8, 16);
			this.chkMAPHints.Name = "chkMAPHints";
			this.chkMAPHints.Size = new System.Drawing.Size(80, 24);
			this.chkMAPHints.TabIndex = 0;
			this.chkMAPHints.Text = "&Hints";
			//
			//tabT3D
			//
			this.tabT3D.Controls.Add(this.grpT3DOptions);
			this.tabT3D.Location = new System.Drawing.Point(4, 22);
			this.tabT3D.Name = "tabT3D";
			this.tabT3D.Size = new System.Drawing.Size(256, 110);
			this.tabT3D.TabIndex = 2;
			this.tabT3D.Text = ".T3D";
			//
			//grpT3DOptions
			//
			this.grpT3DOptions.Controls.Add(this.chkT3DSky);
			this.grpT3DOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpT3DOptions.Location = new System.Drawing.Point(8, 8);
			this.grpT3DOptions.Name = "grpT3DOptions";
			this.grpT3DOptions.Size = new System.Drawing.Size(240, 96);
			this.grpT3DOptions.TabIndex = 2;
			this.grpT3DOptions.TabStop = false;
			this.grpT3DOptions.Text = ".T3D Options:";
			//
			//chkT3DSky
			//
			this.chkT3DSky.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkT3DSky.Location = new System.Drawing.Point(8, 16);
			this.chkT3DSky.Name = "chkT3DSky";
			this.chkT3DSky.Size = new System.Drawing.Size(80, 24);
			this.chkT3DSky.TabIndex = 0;
			this.chkT3DSky.Text = "&Sky";
			//
			//tabRMF
			//
			this.tabRMF.Controls.Add(this.grpRMFOptions);
			this.tabRMF.Location = new System.Drawing.Point(4, 22);
			this.tabRMF.Name = "tabRMF";
			this.tabRMF.Size = new System.Drawing.Size(256, 110);
			this.tabRMF.TabIndex = 1;
			this.tabRMF.Text = ".RMF";
			//
			//grpRMFOptions
			//
			this.grpRMFOptions.Controls.Add(this.chkRMFSky);
			this.grpRMFOptions.Controls.Add(this.chkRMFHints);
			this.grpRMFOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpRMFOptions.Location = new System.Drawing.Point(8, 8);
			this.grpRMFOptions.Name = "grpRMFOptions";
			this.grpRMFOptions.Size = new System.Drawing.Size(240, 96);
			this.grpRMFOptions.TabIndex = 1;
			this.grpRMFOptions.TabStop = false;
			this.grpRMFOptions.Text = ".RMF Options:";
			//
			//chkRMFSky
			//
			this.chkRMFSky.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkRMFSky.Location = new System.Drawing.Point(8, 40);
			this.chkRMFSky.Name = "chkRMFSky";
			this.chkRMFSky.Size = new System.Drawing.Size(80, 24);
			this.chkRMFSky.TabIndex = 1;
			this.chkRMFSky.Text = "&Sky";
			//
			//chkRMFHints
			//
			this.chkRMFHints.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkRMFHints.Location = new System.Drawing.Point(8, 16);
			this.chkRMFHints.Name = "chkRMFHints";
			this.chkRMFHints.Size = new System.Drawing.Size(80, 24);
			this.chkRMFHints.TabIndex = 0;
			this.chkRMFHints.Text = "&Hints";
			//
			//tabVMF
			//
			this.tabVMF.Controls.Add(this.grpVMFOptions);
			this.tabVMF.Location = new System.Drawing.Point(4, 22);
			this.tabVMF.Name = "tabVMF";
			this.tabVMF.Size = new System.Drawing.Size(256, 110);
			this.tabVMF.TabIndex = 4;
			this.tabVMF.Text = ".VMF";
			//
			//grpVMFOptions
			//
			this.grpVMFOptions.Controls.Add(this.chkVMFGroups);
			this.grpVMFOptions.Controls.Add(this.chkVMFWater);
			this.grpVMFOptions.Controls.Add(this.btnDisplacementMaps);
			this.grpVMFOptions.Controls.Add(this.chkVMFSky);
			this.grpVMFOptions.Controls.Add(this.chkVMFVisGroups);
			this.grpVMFOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpVMFOptions.Location = new System.Drawing.Point(8, 8);
			this.grpVMFOptions.Name = "grpVMFOptions";
			this.grpVMFOptions.Size = new System.Drawing.Size(240, 96);
			this.grpVMFOptions.TabIndex = 3;
			this.grpVMFOptions.TabStop = false;
			this.grpVMFOptions.Text = ".VMF Options:";
			//
			//chkVMFGroups
			//
			this.chkVMFGroups.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkVMFGroups.Location = new System.Drawing.Point(8, 64);
			this.chkVMFGroups.Name = "chkVMFGroups";
			this.chkVMFGroups.Size = new System.Drawing.Size(80, 24);
			this.chkVMFGroups.TabIndex = 2;
			this.chkVMFGroups.Text = "&Groups";
			//
			//chkVMFWater
			//
			this.chkVMFWater.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkVMFWater.Location = new System.Drawing.Point(8, 40);
			this.chkVMFWater.Name = "chkVMFWater";
			this.chkVMFWater.Size = new System.Drawing.Size(80, 24);
			this.chkVMFWater.TabIndex = 1;
			this.chkVMFWater.Text = "&Water";
			//
			//btnDisplacementMaps
			//
			this.btnDisplacementMaps.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDisplacementMaps.Location = new System.Drawing.Point(104, 48);
			this.btnDisplacementMaps.Name = "btnDisplacementMaps";
			this.btnDisplacementMaps.Size = new System.Drawing.Size(112, 23);
			this.btnDisplacementMaps.TabIndex = 4;
			this.btnDisplacementMaps.Text = "&Displacement Maps";
			this.btnDisplacementMaps.Click += new System.EventHandler(this.btnDisplacementMaps_Click);
			//
			//chkVMFSky
			//
			this.chkVMFSky.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkVMFSky.Location = new System.Drawing.Point(8, 16);
			this.chkVMFSky.Name = "chkVMFSky";
			this.chkVMFSky.Size = new System.Drawing.Size(80, 24);
			this.chkVMFSky.TabIndex = 0;
			this.chkVMFSky.Text = "&Sky";
			//
			//chkVMFVisGroups
			//
			this.chkVMFVisGroups.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkVMFVisGroups.Location = new System.Drawing.Point(88, 16);
			this.chkVMFVisGroups.Name = "chkVMFVisGroups";
			this.chkVMFVisGroups.Size = new System.Drawing.Size(80, 24);
			this.chkVMFVisGroups.TabIndex = 3;
			this.chkVMFVisGroups.Text = "&VIS Groups";
			//
			//tabDefaultTextures
			//
			this.tabDefaultTextures.Controls.Add(this.grpDefaultTextures);
			this.tabDefaultTextures.Location = new System.Drawing.Point(4, 22);
			this.tabDefaultTextures.Name = "tabDefaultTextures";
			this.tabDefaultTextures.Size = new System.Drawing.Size(256, 110);
			this.tabDefaultTextures.TabIndex = 3;
			this.tabDefaultTextures.Text = "Textures";
			//
			//grpDefaultTextures
			//
			this.grpDefaultTextures.Controls.Add(this.txtTextureWater);
			this.grpDefaultTextures.Controls.Add(this.lblTextureWater);
			this.grpDefaultTextures.Controls.Add(this.txtTextureSkip);
			this.grpDefaultTextures.Controls.Add(this.lblTextureSkip);
			this.grpDefaultTextures.Controls.Add(this.txtTextureSky);
			this.grpDefaultTextures.Controls.Add(this.lblTextureSky);
			this.grpDefaultTextures.Controls.Add(this.txtTextureHint);
			this.grpDefaultTextures.Controls.Add(this.lblTextureHint);
			this.grpDefaultTextures.Controls.Add(this.txtTextureDefault);
			this.grpDefaultTextures.Controls.Add(this.lblTextureDefault);
			this.grpDefaultTextures.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpDefaultTextures.Location = new System.Drawing.Point(8, 8);
			this.grpDefaultTextures.Name = "grpDefaultTextures";
			this.grpDefaultTextures.Size = new System.Drawing.Size(240, 96);
			this.grpDefaultTextures.TabIndex = 0;
			this.grpDefaultTextures.TabStop = false;
			this.grpDefaultTextures.Text = "Textures:";
			//
			//txtTextureWater
			//
			this.txtTextureWater.Location = new System.Drawing.Point(56, 64);
			this.txtTextureWater.Name = "txtTextureWater";
			this.txtTextureWater.Size = new System.Drawing.Size(56, 20);
			this.txtTextureWater.TabIndex = 5;
			this.txtTextureWater.Text = "";
			//
			//lblTextureWater
			//
			this.lblTextureWater.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTextureWater.Location = new System.Drawing.Point(8, 68);
			this.lblTextureWater.Name = "lblTextureWater";
			this.lblTextureWater.Size = new System.Drawing.Size(40, 20);
			this.lblTextureWater.TabIndex = 4;
			this.lblTextureWater.Text = "Water:";
			//
			//txtTextureSkip
			//
			this.txtTextureSkip.Location = new System.Drawing.Point(176, 40);
			this.txtTextureSkip.Name = "txtTextureSkip";
			this.txtTextureSkip.Size = new System.Drawing.Size(56, 20);
			this.txtTextureSkip.TabIndex = 9;
			this.txtTextureSkip.Text = "";
			//
			//lblTextureSkip
			//
			this.lblTextureSkip.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTextureSkip.Location = new System.Drawing.Point(128, 44);
			this.lblTextureSkip.Name = "lblTextureSkip";
			this.lblTextureSkip.Size = new System.Drawing.Size(40, 20);
			this.lblTextureSkip.TabIndex = 8;
			this.lblTextureSkip.Text = "Skip:";
			//
			//txtTextureSky
			//
			this.txtTextureSky.Location = new System.Drawing.Point(56, 40);
			this.txtTextureSky.Name = "txtTextureSky";
			this.txtTextureSky.Size = new System.Drawing.Size(56, 20);
			this.txtTextureSky.TabIndex = 3;
			this.txtTextureSky.Text = "";
			//
			//lblTextureSky
			//
			this.lblTextureSky.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTextureSky.Location = new System.Drawing.Point(8, 44);
			this.lblTextureSky.Name = "lblTextureSky";
			this.lblTextureSky.Size = new System.Drawing.Size(40, 20);
			this.lblTextureSky.TabIndex = 2;
			this.lblTextureSky.Text = "Sky:";
			//
			//txtTextureHint
			//
			this.txtTextureHint.Location = new System.Drawing.Point(176, 16);
			this.txtTextureHint.Name = "txtTextureHint";
			this.txtTextureHint.Size = new System.Drawing.Size(56, 20);
			this.txtTextureHint.TabIndex = 7;
			this.txtTextureHint.Text = "";
			//
			//lblTextureHint
			//
			this.lblTextureHint.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTextureHint.Location = new System.Drawing.Point(128, 20);
			this.lblTextureHint.Name = "lblTextureHint";
			this.lblTextureHint.Size = new System.Drawing.Size(40, 20);
			this.lblTextureHint.TabIndex = 6;
			this.lblTextureHint.Text = "Hint:";
			//
			//txtTextureDefault
			//
			this.txtTextureDefault.Location = new System.Drawing.Point(56, 16);
			this.txtTextureDefault.Name = "txtTextureDefault";
			this.txtTextureDefault.Size = new System.Drawing.Size(56, 20);
			this.txtTextureDefault.TabIndex = 1;
			this.txtTextureDefault.Text = "";
			//
			//lblTextureDefault
			//
			this.lblTextureDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTextureDefault.Location = new System.Drawing.Point(8, 20);
			this.lblTextureDefault.Name = "lblTextureDefault";
			this.lblTextureDefault.Size = new System.Drawing.Size(40, 20);
			this.lblTextureDefault.TabIndex = 0;
			this.lblTextureDefault.Text = "Terrain:";
			//
			//grpExportSurface
			//
			this.grpExportSurface.Controls.Add(this.radBottom);
			this.grpExportSurface.Controls.Add(this.radTop);
			this.grpExportSurface.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpExportSurface.Location = new System.Drawing.Point(192, 16);
			this.grpExportSurface.Name = "grpExportSurface";
			this.grpExportSurface.Size = new System.Drawing.Size(96, 96);
			this.grpExportSurface.TabIndex = 1;
			this.grpExportSurface.TabStop = false;
			this.grpExportSurface.Text = "Export Surface:";
			//
			//radBottom
			//
			this.radBottom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radBottom.Location = new System.Drawing.Point(8, 40);
			this.radBottom.Name = "radBottom";
			this.radBottom.Size = new System.Drawing.Size(80, 24);
			this.radBottom.TabIndex = 1;
			this.radBottom.Text = "&Bottom";
			//
			//radTop
			//
			this.radTop.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radTop.Location = new System.Drawing.Point(8, 16);
			this.radTop.Name = "radTop";
			this.radTop.Size = new System.Drawing.Size(80, 24);
			this.radTop.TabIndex = 0;
			this.radTop.Text = "&Top";
			//
			//grpExportStyle
			//
			this.grpExportStyle.Controls.Add(this.radRandom);
			this.grpExportStyle.Controls.Add(this.radBestFit);
			this.grpExportStyle.Controls.Add(this.radCrisCross);
			this.grpExportStyle.Controls.Add(this.radAngledBackwards);
			this.grpExportStyle.Controls.Add(this.radAngledForwards);
			this.grpExportStyle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpExportStyle.Location = new System.Drawing.Point(8, 16);
			this.grpExportStyle.Name = "grpExportStyle";
			this.grpExportStyle.Size = new System.Drawing.Size(176, 96);
			this.grpExportStyle.TabIndex = 0;
			this.grpExportStyle.TabStop = false;
			this.grpExportStyle.Text = "Export Style:";
			//
			//radRandom
			//
			this.radRandom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radRandom.Location = new System.Drawing.Point(88, 40);
			this.radRandom.Name = "radRandom";
			this.radRandom.Size = new System.Drawing.Size(80, 24);
			this.radRandom.TabIndex = 4;
			this.radRandom.Text = "Random";
			//
			//radBestFit
			//
			this.radBestFit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radBestFit.Location = new System.Drawing.Point(88, 16);
			this.radBestFit.Name = "radBestFit";
			this.radBestFit.Size = new System.Drawing.Size(80, 24);
			this.radBestFit.TabIndex = 3;
			this.radBestFit.Text = "Best Fit";
			//
			//radCrisCross
			//
			this.radCrisCross.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radCrisCross.Location = new System.Drawing.Point(8, 64);
			this.radCrisCross.Name = "radCrisCross";
			this.radCrisCross.Size = new System.Drawing.Size(80, 24);
			this.radCrisCross.TabIndex = 2;
			this.radCrisCross.Text = "Cris Cross";
			//
			//radAngledBackwards
			//
			this.radAngledBackwards.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radAngledBackwards.Location = new System.Drawing.Point(8, 40);
			this.radAngledBackwards.Name = "radAngledBackwards";
			this.radAngledBackwards.Size = new System.Drawing.Size(80, 24);
			this.radAngledBackwards.TabIndex = 1;
			this.radAngledBackwards.Text = "&Backwards";
			//
			//radAngledForwards
			//
			this.radAngledForwards.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radAngledForwards.Location = new System.Drawing.Point(8, 16);
			this.radAngledForwards.Name = "radAngledForwards";
			this.radAngledForwards.Size = new System.Drawing.Size(80, 24);
			this.radAngledForwards.TabIndex = 0;
			this.radAngledForwards.Text = "&Forwards";
			//
			//tabTools
			//
			this.tabTools.Controls.Add(this.grpTools);
			this.tabTools.Location = new System.Drawing.Point(4, 22);
			this.tabTools.Name = "tabTools";
			this.tabTools.Size = new System.Drawing.Size(312, 302);
			this.tabTools.TabIndex = 2;
			this.tabTools.Text = "Tools";
			//
			//grpTools
			//
			this.grpTools.Controls.Add(this.tabToolsMain);
			this.grpTools.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpTools.Location = new System.Drawing.Point(8, 8);
			this.grpTools.Name = "grpTools";
			this.grpTools.Size = new System.Drawing.Size(296, 288);
			this.grpTools.TabIndex = 1;
			this.grpTools.TabStop = false;
			this.grpTools.Text = "Tools:";
			//
			//tabToolsMain
			//
			this.tabToolsMain.Controls.Add(this.tabRaiseLower);
			this.tabToolsMain.Controls.Add(this.tabMountainValley);
			this.tabToolsMain.Controls.Add(this.tabSmooth);
			this.tabToolsMain.Controls.Add(this.tabNoise);
			this.tabToolsMain.Controls.Add(this.tabFlatten);
			this.tabToolsMain.Controls.Add(this.tabCopy);
			this.tabToolsMain.Controls.Add(this.tabTouchUp);
			this.tabToolsMain.Controls.Add(this.tabPaintbrush);
			this.tabToolsMain.Controls.Add(this.tabLocking);
			this.tabToolsMain.Location = new System.Drawing.Point(8, 16);
			this.tabToolsMain.Multiline = true;
			this.tabToolsMain.Name = "tabToolsMain";
			this.tabToolsMain.SelectedIndex = 0;
			this.tabToolsMain.Size = new System.Drawing.Size(280, 264);
			this.tabToolsMain.TabIndex = 0;
			//
			//tabRaiseLower
			//
			this.tabRaiseLower.Controls.Add(this.grpRaiseLower);
			this.tabRaiseLower.Location = new System.Drawing.Point(4, 40);
			this.tabRaiseLower.Name = "tabRaiseLower";
			this.tabRaiseLower.Size = new System.Drawing.Size(272, 220);
			this.tabRaiseLower.TabIndex = 0;
			this.tabRaiseLower.Text = "Raise/Lower";
			//
			//grpRaiseLower
			//
			this.grpRaiseLower.Controls.Add(this.chkRaiseLowerSmoothCode);
			this.grpRaiseLower.Controls.Add(this.chkRaiseLowerSmartCode);
			this.grpRaiseLower.Controls.Add(this.lblRaiseLowerSmartThreshold);
			this.grpRaiseLower.Controls.Add(this.txtRaiseLowerSmartThreshold);
			this.grpRaiseLower.Controls.Add(this.lblRaiseLowerSpeed);
			this.grpRaiseLower.Controls.Add(this.txtRaiseLowerSpeed);
			this.grpRaiseLower.Controls.Add(this.numRaiseLowerLargeRadius);
			this.grpRaiseLower.Controls.Add(this.lblRaiseLowerLargeRadius);
			this.grpRaiseLower.Controls.Add(this.numRaiseLowerMediumRadius);
			this.grpRaiseLower.Controls.Add(this.lblRaiseLowerMediumRadius);
			this.grpRaiseLower.Controls.Add(this.numRaiseLowerSmallRadius);
			this.grpRaiseLower.Controls.Add(this.lblRaiseLowerSmallRadius);
			this.grpRaiseLower.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpRaiseLower.Location = new System.Drawing.Point(8, 8);
			this.grpRaiseLower.Name = "grpRaiseLower";
			this.grpRaiseLower.Size = new System.Drawing.Size(256, 208);
			this.grpRaiseLower.TabIndex = 0;
			this.grpRaiseLower.TabStop = false;
			this.grpRaiseLower.Text = "Raise/Lower:";
			//
			//chkRaiseLowerSmoothCode
			//
			this.chkRaiseLowerSmoothCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkRaiseLowerSmoothCode.Location = new System.Drawing.Point(112, 144);
			this.chkRaiseLowerSmoothCode.Name = "chkRaiseLowerSmoothCode";
			this.chkRaiseLowerSmoothCode.Size = new System.Drawing.Size(96, 24);
			this.chkRaiseLowerSmoothCode.TabIndex = 23;
			this.chkRaiseLowerSmoothCode.Text = "Smooth Code";
			//
			//chkRaiseLowerSmartCode
			//
			this.chkRaiseLowerSmartCode.Checked = true;
			this.chkRaiseLowerSmartCode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRaiseLowerSmartCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkRaiseLowerSmartCode.Location = new System.Drawing.Point(8, 144);
			this.chkRaiseLowerSmartCode.Name = "chkRaiseLowerSmartCode";
			this.chkRaiseLowerSmartCode.Size = new System.Drawing.Size(96, 24);
			this.chkRaiseLowerSmartCode.TabIndex = 22;
			this.chkRaiseLowerSmartCode.Text = "Smart Code";
			//
			//lblRaiseLowerSmartThreshold
			//
			this.lblRaiseLowerSmartThreshold.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblRaiseLowerSmartThreshold.Location = new System.Drawing.Point(8, 120);
			this.lblRaiseLowerSmartThreshold.Name = "lblRaiseLowerSmartThreshold";
			this.lblRaiseLowerSmartThreshold.Size = new System.Drawing.Size(96, 20);
			this.lblRaiseLowerSmartThreshold.TabIndex = 14;
			this.lblRaiseLowerSmartThreshold.Text = "Smart Threshold:";
			//
			//txtRaiseLowerSmartThreshold
			//
			this.txtRaiseLowerSmartThreshold.Location = new System.Drawing.Point(112, 120);
			this.txtRaiseLowerSmartThreshold.Name = "txtRaiseLowerSmartThreshold";
			this.txtRaiseLowerSmartThreshold.Size = new System.Drawing.Size(48, 20);
			this.txtRaiseLowerSmartThreshold.TabIndex = 13;
			this.txtRaiseLowerSmartThreshold.Text = "96.00";
			//
			//lblRaiseLowerSpeed
			//
			this.lblRaiseLowerSpeed.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblRaiseLowerSpeed.Location = new System.Drawing.Point(8, 96);
			this.lblRaiseLowerSpeed.Name = "lblRaiseLowerSpeed";
			this.lblRaiseLowerSpeed.Size = new System.Drawing.Size(96, 20);
			this.lblRaiseLowerSpeed.TabIndex = 12;
			this.lblRaiseLowerSpeed.Text = "Speed:";
			//
			//txtRaiseLowerSpeed
			//
			this.txtRaiseLowerSpeed.Location = new System.Drawing.Point(112, 96);
			this.txtRaiseLowerSpeed.Name = "txtRaiseLowerSpeed";
			this.txtRaiseLowerSpeed.Size = new System.Drawing.Size(48, 20);
			this.txtRaiseLowerSpeed.TabIndex = 11;
			this.txtRaiseLowerSpeed.Text = "128.00";
			//
			//numRaiseLowerLargeRadius
			//
			this.numRaiseLowerLargeRadius.Location = new System.Drawing.Point(112, 72);
			this.numRaiseLowerLargeRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numRaiseLowerLargeRadius.Name = "numRaiseLowerLargeRadius";
			this.numRaiseLowerLargeRadius.Size = new System.Drawing.Size(48, 20);
			this.numRaiseLowerLargeRadius.TabIndex = 9;
			this.numRaiseLowerLargeRadius.Value = new decimal(new int[]{3, 0, 0, 0});
			//
			//lblRaiseLowerLargeRadius
			//
			this.lblRaiseLowerLargeRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblRaiseLowerLargeRadius.Location = new System.Drawing.Point(8, 72);
			this.lblRaiseLowerLargeRadius.Name = "lblRaiseLowerLargeRadius";
			this.lblRaiseLowerLargeRadius.Size = new System.Drawing.Size(96, 20);
			this.lblRaiseLowerLargeRadius.TabIndex = 10;
			this.lblRaiseLowerLargeRadius.Text = "Large Radius:";
			//
			//numRaiseLowerMediumRadius
			//
			this.numRaiseLowerMediumRadius.Location = new System.Drawing.Point(112, 48);
			this.numRaiseLowerMediumRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numRaiseLowerMediumRadius.Name = "numRaiseLowerMediumRadius";
			this.numRaiseLowerMediumRadius.Size = new System.Drawing.Size(48, 20);
			this.numRaiseLowerMediumRadius.TabIndex = 7;
			this.numRaiseLowerMediumRadius.Value = new decimal(new int[]{2, 0, 0, 0});
			//
			//lblRaiseLowerMediumRadius
			//
			this.lblRaiseLowerMediumRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblRaiseLowerMediumRadius.Location = new System.Drawing.Point(8, 48);
			this.lblRaiseLowerMediumRadius.Name = "lblRaiseLowerMediumRadius";
			this.lblRaiseLowerMediumRadius.Size = new System.Drawing.Size(96, 20);
			this.lblRaiseLowerMediumRadius.TabIndex = 8;
			this.lblRaiseLowerMediumRadius.Text = "Medium Radius:";
			//
			//numRaiseLowerSmallRadius
			//
			this.numRaiseLowerSmallRadius.Location = new System.Drawing.Point(112, 24);
			this.numRaiseLowerSmallRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numRaiseLowerSmallRadius.Name = "numRaiseLowerSmallRadius";
			this.numRaiseLowerSmallRadius.Size = new System.Drawing.Size(48, 20);
			this.numRaiseLowerSmallRadius.TabIndex = 5;
			this.numRaiseLowerSmallRadius.Value = new decimal(new int[]{1, 0, 0, 0});
			//
			//lblRaiseLowerSmallRadius
			//
			this.lblRaiseLowerSmallRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblRaiseLowerSmallRadius.Location = new System.Drawing.Point(8, 24);
			this.lblRaiseLowerSmallRadius.Name = "lblRaiseLowerSmallRadius";
			this.lblRaiseLowerSmallRadius.Size = new System.Drawing.Size(96, 20);
			this.lblRaiseLowerSmallRadius.TabIndex = 6;
			this.lblRaiseLowerSmallRadius.Text = "Small Radius:";
			//
			//tabMountainValley
			//
			this.tabMountainValley.Controls.Add(this.grpMountainValley);
			this.tabMountainValley.Location = new System.Drawing.Point(4, 40);
			this.tabMountainValley.Name = "tabMountainValley";
			this.tabMountainValley.Size = new System.Drawing.Size(272, 220);
			this.tabMountainValley.TabIndex = 1;
			this.tabMountainValley.Text = "Mountain/Valley";
			//
			//grpMountainValley
			//
			this.grpMountainValley.Controls.Add(this.chkMountainValleySmartCode);
			this.grpMountainValley.Controls.Add(this.lblMountainValleySmartThreshold);
			this.grpMountainValley.Controls.Add(this.txtMountainValleySmartThreshold);
			this.grpMountainValley.Controls.Add(this.lblMountainValleySpeed);
			this.grpMountainValley.Controls.Add(this.txtMountainValleySpeed);
			this.grpMountainValley.Controls.Add(this.numMountainValleyLargeRadius);
			this.grpMountainValley.Controls.Add(this.lblMountainValleyLargeRadius);
			this.grpMountainValley.Controls.Add(this.numMountainValleyMediumRadius);
			this.grpMountainValley.Controls.Add(this.lblMountainValleyMediumRadius);
			this.grpMountainValley.Controls.Add(this.numMountainValleySmallRadius);
			this.grpMountainValley.Controls.Add(this.lblMountainValleySmallRadius);
			this.grpMountainValley.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMountainValley.Location = new System.Drawing.Point(8, 8);
			this.grpMountainValley.Name = "grpMountainValley";
			this.grpMountainValley.Size = new System.Drawing.Size(256, 208);
			this.grpMountainValley.TabIndex = 1;
			this.grpMountainValley.TabStop = false;
			this.grpMountainValley.Text = "Mountain/Valley";
			//
			//chkMountainValleySmartCode
			//
			this.chkMountainValleySmartCode.Checked = true;
			this.chkMountainValleySmartCode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMountainValleySmartCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkMountainValleySmartCode.Location = new System.Drawing.Point(8, 144);
			this.chkMountainValleySmartCode.Name = "chkMountainValleySmartCode";
			this.chkMountainValleySmartCode.Size = new System.Drawing.Size(96, 24);
			this.chkMountainValleySmartCode.TabIndex = 21;
			this.chkMountainValleySmartCode.Text = "Smart Code";
			//
			//lblMountainValleySmartThreshold
			//
			this.lblMountainValleySmartThreshold.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblMountainValleySmartThreshold.Location = new System.Drawing.Point(8, 120);
			this.lblMountainValleySmartThreshold.Name = "lblMountainValleySmartThreshold";
			this.lblMountainValleySmartThreshold.Size = new System.Drawing.Size(96, 20);
			this.lblMountainValleySmartThreshold.TabIndex = 20;
			this.lblMountainValleySmartThreshold.Text = "Smart Threshold:";
			//
			//txtMountainValleySmartThreshold
			//
			this.txtMountainValleySmartThreshold.Location = new System.Drawing.Point(112, 120);
			this.txtMountainValleySmartThreshold.Name = "txtMountainValleySmartThreshold";
			this.txtMountainValleySmartThreshold.Size = new System.Drawing.Size(48, 20);
			this.txtMountainValleySmartThreshold.TabIndex = 19;
			this.txtMountainValleySmartThreshold.Text = "64.00";
			//
			//lblMountainValleySpeed
			//
			this.lblMountainValleySpeed.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblMountainValleySpeed.Location = new System.Drawing.Point(8, 96);
			this.lblMountainValleySpeed.Name = "lblMountainValleySpeed";
			this.lblMountainValleySpeed.Size = new System.Drawing.Size(96, 20);
			this.lblMountainValleySpeed.TabIndex = 18;
			this.lblMountainValleySpeed.Text = "Speed:";
			//
			//txtMountainValleySpeed
			//
			this.txtMountainValleySpeed.Location = new System.Drawing.Point(112, 96);
			this.txtMountainValleySpeed.Name = "txtMountainValleySpeed";
			this.txtMountainValleySpeed.Size = new System.Drawing.Size(48, 20);
			this.txtMountainValleySpeed.TabIndex = 17;
			this.txtMountainValleySpeed.Text = "192.00";
			//
			//numMountainValleyLargeRadius
			//
			this.numMountainValleyLargeRadius.Location = new System.Drawing.Point(112, 72);
			this.numMountainValleyLargeRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numMountainValleyLargeRadius.Name = "numMountainValleyLargeRadius";
			this.numMountainValleyLargeRadius.Size = new System.Drawing.Size(48, 20);
			this.numMountainValleyLargeRadius.TabIndex = 15;
			this.numMountainValleyLargeRadius.Value = new decimal(new int[]{3, 0, 0, 0});
			//
			//lblMountainValleyLargeRadius
			//
			this.lblMountainValleyLargeRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblMountainValleyLargeRadius.Location = new System.Drawing.Point(8, 72);
			this.lblMountainValleyLargeRadius.Name = "lblMountainValleyLargeRadius";
			this.lblMountainValleyLargeRadius.Size = new System.Drawing.Size(96, 20);
			this.lblMountainValleyLargeRadius.TabIndex = 16;
			this.lblMountainValleyLargeRadius.Text = "Large Radius:";
			//
			//numMountainValleyMediumRadius
			//
			this.numMountainValleyMediumRadius.Location = new System.Drawing.Point(112, 48);
			this.numMountainValleyMediumRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numMountainValleyMediumRadius.Name = "numMountainValleyMediumRadius";
			this.numMountainValleyMediumRadius.Size = new System.Drawing.Size(48, 20);
			this.numMountainValleyMediumRadius.TabIndex = 13;
			this.numMountainValleyMediumRadius.Value = new decimal(new int[]{2, 0, 0, 0});
			//
			//lblMountainValleyMediumRadius
			//
			this.lblMountainValleyMediumRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblMountainValleyMediumRadius.Location = new System.Drawing.Point(8, 48);
			this.lblMountainValleyMediumRadius.Name = "lblMountainValleyMediumRadius";
			this.lblMountainValleyMediumRadius.Size = new System.Drawing.Size(96, 20);
			this.lblMountainValleyMediumRadius.TabIndex = 14;
			this.lblMountainValleyMediumRadius.Text = "Medium Radius:";
			//
			//numMountainValleySmallRadius
			//
			this.numMountainValleySmallRadius.Location = new System.Drawing.Point(112, 24);
			this.numMountainValleySmallRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numMountainValleySmallRadius.Name = "numMountainValleySmallRadius";
			this.numMountainValleySmallRadius.Size = new System.Drawing.Size(48, 20);
			this.numMountainValleySmallRadius.TabIndex = 11;
			this.numMountainValleySmallRadius.Value = new decimal(new int[]{1, 0, 0, 0});
			//
			//lblMountainValleySmallRadius
			//
			this.lblMountainValleySmallRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblMountainValleySmallRadius.Location = new System.Drawing.Point(8, 24);
			this.lblMountainValleySmallRadius.Name = "lblMountainValleySmallRadius";
			this.lblMountainValleySmallRadius.Size = new System.Drawing.Size(96, 20);
			this.lblMountainValleySmallRadius.TabIndex = 12;
			this.lblMountainValleySmallRadius.Text = "Small Radius:";
			//
			//tabSmooth
			//
			this.tabSmooth.Controls.Add(this.grpSmooth);
			this.tabSmooth.Location = new System.Drawing.Point(4, 40);
			this.tabSmooth.Name = "tabSmooth";
			this.tabSmooth.Size = new System.Drawing.Size(272, 220);
			this.tabSmooth.TabIndex = 2;
			this.tabSmooth.Text = "Smooth";
			//
			//grpSmooth
			//
			this.grpSmooth.Controls.Add(this.lblSmoothThreshold);
			this.grpSmooth.Controls.Add(this.txtSmoothThreshold);
			this.grpSmooth.Controls.Add(this.numSmoothSample);
			this.grpSmooth.Controls.Add(this.lblSmoothSample);
			this.grpSmooth.Controls.Add(this.numSmoothLargeRadius);
			this.grpSmooth.Controls.Add(this.lblSmoothLargeRadius);
			this.grpSmooth.Controls.Add(this.numSmoothMediumRadius);
			this.grpSmooth.Controls.Add(this.lblSmoothMediumRadius);
			this.grpSmooth.Controls.Add(this.numSmoothSmallRadius);
			this.grpSmooth.Controls.Add(this.lblSmoothSmallRadius);
			this.grpSmooth.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpSmooth.Location = new System.Drawing.Point(8, 8);
			this.grpSmooth.Name = "grpSmooth";
			this.grpSmooth.Size = new System.Drawing.Size(256, 208);
			this.grpSmooth.TabIndex = 1;
			this.grpSmooth.TabStop = false;
			this.grpSmooth.Text = "Smooth:";
			//
			//lblSmoothThreshold
			//
			this.lblSmoothThreshold.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblSmoothThreshold.Location = new System.Drawing.Point(8, 120);
			this.lblSmoothThreshold.Name = "lblSmoothThreshold";
			this.lblSmoothThreshold.Size = new System.Drawing.Size(96, 20);
			this.lblSmoothThreshold.TabIndex = 32;
			this.lblSmoothThreshold.Text = "Threshold:";
			//
			//txtSmoothThreshold
			//
			this.txtSmoothThreshold.Location = new System.Drawing.Point(112, 120);
			this.txtSmoothThreshold.Name = "txtSmoothThreshold";
			this.txtSmoothThreshold.Size = new System.Drawing.Size(48, 20);
			this.txtSmoothThreshold.TabIndex = 31;
			this.txtSmoothThreshold.Text = "64.00";
			//
			//numSmoothSample
			//
			this.numSmoothSample.Location = new System.Drawing.Point(112, 96);
			this.numSmoothSample.Maximum = new decimal(new int[]{32, 0, 0, 0});
			this.numSmoothSample.Minimum = new decimal(new int[]{1, 0, 0, 0});
			this.numSmoothSample.Name = "numSmoothSample";
			this.numSmoothSample.Size = new System.Drawing.Size(48, 20);
			this.numSmoothSample.TabIndex = 23;
			this.numSmoothSample.Value = new decimal(new int[]{2, 0, 0, 0});
			//
			//lblSmoothSample
			//
			this.lblSmoothSample.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblSmoothSample.Location = new System.Drawing.Point(8, 96);
			this.lblSmoothSample.Name = "lblSmoothSample";
			this.lblSmoothSample.Size = new System.Drawing.Size(96, 20);
			this.lblSmoothSample.TabIndex = 24;
			this.lblSmoothSample.Text = "Oversampling:";
			//
			//numSmoothLargeRadius
			//
			this.numSmoothLargeRadius.Location = new System.Drawing.Point(112, 72);
			this.numSmoothLargeRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numSmoothLargeRadius.Name = "numSmoothLargeRadius";
			this.numSmoothLargeRadius.Size = new System.Drawing.Size(48, 20);
			this.numSmoothLargeRadius.TabIndex = 21;
			this.numSmoothLargeRadius.Value = new decimal(new int[]{3, 0, 0, 0});
			//
			//lblSmoothLargeRadius
			//
			this.lblSmoothLargeRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblSmoothLargeRadius.Location = new System.Drawing.Point(8, 72);
			this.lblSmoothLargeRadius.Name = "lblSmoothLargeRadius";
			this.lblSmoothLargeRadius.Size = new System.Drawing.Size(96, 20);
			this.lblSmoothLargeRadius.TabIndex = 22;
			this.lblSmoothLargeRadius.Text = "Large Radius:";
			//
			//numSmoothMediumRadius
			//
			this.numSmoothMediumRadius.Location = new System.Drawing.Point(112, 48);
			this.numSmoothMediumRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numSmoothMediumRadius.Name = "numSmoothMediumRadius";
			this.numSmoothMediumRadius.Size = new System.Drawing.Size(48, 20);
			this.numSmoothMediumRadius.TabIndex = 19;
			this.numSmoothMediumRadius.Value = new decimal(new int[]{2, 0, 0, 0});
			//
			//lblSmoothMediumRadius
			//
			this.lblSmoothMediumRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblSmoothMediumRadius.Location = new System.Drawing.Point(8, 48);
			this.lblSmoothMediumRadius.Name = "lblSmoothMediumRadius";
			this.lblSmoothMediumRadius.Size = new System.Drawing.Size(96, 20);
			this.lblSmoothMediumRadius.TabIndex = 20;
			this.lblSmoothMediumRadius.Text = "Medium Radius:";
			//
			//numSmoothSmallRadius
			//
			this.numSmoothSmallRadius.Location = new System.Drawing.Point(112, 24);
			this.numSmoothSmallRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numSmoothSmallRadius.Name = "numSmoothSmallRadius";
			this.numSmoothSmallRadius.Size = new System.Drawing.Size(48, 20);
			this.numSmoothSmallRadius.TabIndex = 17;
			this.numSmoothSmallRadius.Value = new decimal(new int[]{1, 0, 0, 0});
			//
			//lblSmoothSmallRadius
			//
			this.lblSmoothSmallRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblSmoothSmallRadius.Location = new System.Drawing.Point(8, 24);
			this.lblSmoothSmallRadius.Name = "lblSmoothSmallRadius";
			this.lblSmoothSmallRadius.Size = new System.Drawing.Size(96, 20);
			this.lblSmoothSmallRadius.TabIndex = 18;
			this.lblSmoothSmallRadius.Text = "Small Radius:";
			//
			//tabNoise
			//
			this.tabNoise.Controls.Add(this.grpNoise);
			this.tabNoise.Location = new System.Drawing.Point(4, 40);
			this.tabNoise.Name = "tabNoise";
			this.tabNoise.Size = new System.Drawing.Size(272, 220);
			this.tabNoise.TabIndex = 3;
			this.tabNoise.Text = "Noise";
			//
			//grpNoise
			//
			this.grpNoise.Controls.Add(this.lblNoiseMaxNoise);
			this.grpNoise.Controls.Add(this.txtNoiseMaxNoise);
			this.grpNoise.Controls.Add(this.numNoiseLargeRadius);
			this.grpNoise.Controls.Add(this.lblNoiseLargeRadius);
			this.grpNoise.Controls.Add(this.numNoiseMediumRadius);
			this.grpNoise.Controls.Add(this.lblNoiseMediumRadius);
			this.grpNoise.Controls.Add(this.numNoiseSmallRadius);
			this.grpNoise.Controls.Add(this.lblNoiseSmallRadius);
			this.grpNoise.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpNoise.Location = new System.Drawing.Point(8, 8);
			this.grpNoise.Name = "grpNoise";
			this.grpNoise.Size = new System.Drawing.Size(256, 208);
			this.grpNoise.TabIndex = 1;
			this.grpNoise.TabStop = false;
			this.grpNoise.Text = "Noise:";
			//
			//lblNoiseMaxNoise
			//
			this.lblNoiseMaxNoise.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblNoiseMaxNoise.Location = new System.Drawing.Point(8, 96);
			this.lblNoiseMaxNoise.Name = "lblNoiseMaxNoise";
			this.lblNoiseMaxNoise.Size = new System.Drawing.Size(96, 20);
			this.lblNoiseMaxNoise.TabIndex = 30;
			this.lblNoiseMaxNoise.Text = "Max Noise:";
			//
			//txtNoiseMaxNoise
			//
			this.txtNoiseMaxNoise.Location = new System.Drawing.Point(112, 96);
			this.txtNoiseMaxNoise.Name = "txtNoiseMaxNoise";
			this.txtNoiseMaxNoise.Size = new System.Drawing.Size(48, 20);
			this.txtNoiseMaxNoise.TabIndex = 29;
			this.txtNoiseMaxNoise.Text = "16.00";
			//
			//numNoiseLargeRadius
			//
			this.numNoiseLargeRadius.Location = new System.Drawing.Point(112, 72);
			this.numNoiseLargeRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numNoiseLargeRadius.Name = "numNoiseLargeRadius";
			this.numNoiseLargeRadius.Size = new System.Drawing.Size(48, 20);
			this.numNoiseLargeRadius.TabIndex = 27;
			this.numNoiseLargeRadius.Value = new decimal(new int[]{3, 0, 0, 0});
			//
			//lblNoiseLargeRadius
			//
			this.lblNoiseLargeRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblNoiseLargeRadius.Location = new System.Drawing.Point(8, 72);
			this.lblNoiseLargeRadius.Name = "lblNoiseLargeRadius";
			this.lblNoiseLargeRadius.Size = new System.Drawing.Size(96, 20);
			this.lblNoiseLargeRadius.TabIndex = 28;
			this.lblNoiseLargeRadius.Text = "Large Radius:";
			//
			//numNoiseMediumRadius
			//
			this.numNoiseMediumRadius.Location = new System.Drawing.Point(112, 48);
			this.numNoiseMediumRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numNoiseMediumRadius.Name = "numNoiseMediumRadius";
			this.numNoiseMediumRadius.Size = new System.Drawing.Size(48, 20);
			this.numNoiseMediumRadius.TabIndex = 25;
			this.numNoiseMediumRadius.Value = new decimal(new int[]{2, 0, 0, 0});
			//
			//lblNoiseMediumRadius
			//
			this.lblNoiseMediumRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblNoiseMediumRadius.Location = new System.Drawing.Point(8, 48);
			this.lblNoiseMediumRadius.Name = "lblNoiseMediumRadius";
			this.lblNoiseMediumRadius.Size = new System.Drawing.Size(96, 20);
			this.lblNoiseMediumRadius.TabIndex = 26;
			this.lblNoiseMediumRadius.Text = "Medium Radius:";
			//
			//numNoiseSmallRadius
			//
			this.numNoiseSmallRadius.Location = new System.Drawing.Point(112, 24);
			this.numNoiseSmallRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numNoiseSmallRadius.Name = "numNoiseSmallRadius";
			this.numNoiseSmallRadius.Size = new System.Drawing.Size(48, 20);
			this.numNoiseSmallRadius.TabIndex = 23;
			this.numNoiseSmallRadius.Value = new decimal(new int[]{1, 0, 0, 0});
			//
			//lblNoiseSmallRadius
			//
			this.lblNoiseSmallRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblNoiseSmallRadius.Location = new System.Drawing.Point(8, 24);
			this.lblNoiseSmallRadius.Name = "lblNoiseSmallRadius";
			this.lblNoiseSmallRadius.Size = new System.Drawing.Size(96, 20);
			this.lblNoiseSmallRadius.TabIndex = 24;
			this.lblNoiseSmallRadius.Text = "Small Radius:";
			//
			//tabFlatten
			//
			this.tabFlatten.Controls.Add(this.grpFlatten);
			this.tabFlatten.Location = new System.Drawing.Point(4, 40);
			this.tabFlatten.Name = "tabFlatten";
			this.tabFlatten.Size = new System.Drawing.Size(272, 220);
			this.tabFlatten.TabIndex = 4;
			this.tabFlatten.Text = "Flatten";
			//
			//grpFlatten
			//
			this.grpFlatten.Controls.Add(this.chkFlattenSmartCode);
			this.grpFlatten.Controls.Add(this.lblFlattenSmartSpeed);
			this.grpFlatten.Controls.Add(this.txtFlattenSmartSpeed);
			this.grpFlatten.Controls.Add(this.numFlattenLargeRadius);
			this.grpFlatten.Controls.Add(this.lblFlattenLargeRadius);
			this.grpFlatten.Controls.Add(this.numFlattenMediumRadius);
			this.grpFlatten.Controls.Add(this.lblFlattenMediumRadius);
			this.grpFlatten.Controls.Add(this.numFlattenSmallRadius);
			this.grpFlatten.Controls.Add(this.lblFlattenSmallRadius);
			this.grpFlatten.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpFlatten.Location = new System.Drawing.Point(8, 8);
			this.grpFlatten.Name = "grpFlatten";
			this.grpFlatten.Size = new System.Drawing.Size(256, 208);
			this.grpFlatten.TabIndex = 1;
			this.grpFlatten.TabStop = false;
			this.grpFlatten.Text = "Flatten:";
			//
			//chkFlattenSmartCode
			//
			this.chkFlattenSmartCode.Checked = true;
			this.chkFlattenSmartCode.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFlattenSmartCode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkFlattenSmartCode.Location = new System.Drawing.Point(8, 120);
			this.chkFlattenSmartCode.Name = "chkFlattenSmartCode";
			this.chkFlattenSmartCode.Size = new System.Drawing.Size(96, 24);
			this.chkFlattenSmartCode.TabIndex = 37;
			this.chkFlattenSmartCode.Text = "Smart Code";
			//
			//lblFlattenSmartSpeed
			//
			this.lblFlattenSmartSpeed.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblFlattenSmartSpeed.Location = new System.Drawing.Point(8, 96);
			this.lblFlattenSmartSpeed.Name = "lblFlattenSmartSpeed";
			this.lblFlattenSmartSpeed.Size = new System.Drawing.Size(96, 20);
			this.lblFlattenSmartSpeed.TabIndex = 36;
			this.lblFlattenSmartSpeed.Text = "Smart Threshold:";
			//
			//txtFlattenSmartSpeed
			//
			this.txtFlattenSmartSpeed.Location = new System.Drawing.Point(112, 96);
			this.txtFlattenSmartSpeed.Name = "txtFlattenSmartSpeed";
			this.txtFlattenSmartSpeed.Size = new System.Drawing.Size(48, 20);
			this.txtFlattenSmartSpeed.TabIndex = 35;
			this.txtFlattenSmartSpeed.Text = "32.00";
			//
			//numFlattenLargeRadius
			//
			this.numFlattenLargeRadius.Location = new System.Drawing.Point(112, 72);
			this.numFlattenLargeRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numFlattenLargeRadius.Name = "numFlattenLargeRadius";
			this.numFlattenLargeRadius.Size = new System.Drawing.Size(48, 20);
			this.numFlattenLargeRadius.TabIndex = 33;
			this.numFlattenLargeRadius.Value = new decimal(new int[]{3, 0, 0, 0});
			//
			//lblFlattenLargeRadius
			//
			this.lblFlattenLargeRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblFlattenLargeRadius.Location = new System.Drawing.Point(8, 72);
			this.lblFlattenLargeRadius.Name = "lblFlattenLargeRadius";
			this.lblFlattenLargeRadius.Size = new System.Drawing.Size(96, 20);
			this.lblFlattenLargeRadius.TabIndex = 34;
			this.lblFlattenLargeRadius.Text = "Large Radius:";
			//
			//numFlattenMediumRadius
			//
			this.numFlattenMediumRadius.Location = new System.Drawing.Point(112, 48);
			this.numFlattenMediumRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numFlattenMediumRadius.Name = "numFlattenMediumRadius";
			this.numFlattenMediumRadius.Size = new System.Drawing.Size(48, 20);
			this.numFlattenMediumRadius.TabIndex = 31;
			this.numFlattenMediumRadius.Value = new decimal(new int[]{2, 0, 0, 0});
			//
			//lblFlattenMediumRadius
			//
			this.lblFlattenMediumRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblFlattenMediumRadius.Location = new System.Drawing.Point(8, 48);
			this.lblFlattenMediumRadius.Name = "lblFlattenMediumRadius";
			this.lblFlattenMediumRadius.Size = new System.Drawing.Size(96, 20);
			this.lblFlattenMediumRadius.TabIndex = 32;
			this.lblFlattenMediumRadius.Text = "Medium Radius:";
			//
			//numFlattenSmallRadius
			//
			this.numFlattenSmallRadius.Location = new System.Drawing.Point(112, 24);
			this.numFlattenSmallRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numFlattenSmallRadius.Name = "numFlattenSmallRadius";
			this.numFlattenSmallRadius.Size = new System.Drawing.Size(48, 20);
			this.numFlattenSmallRadius.TabIndex = 29;
			this.numFlattenSmallRadius.Value = new decimal(new int[]{1, 0, 0, 0});
			//
			//lblFlattenSmallRadius
			//
			this.lblFlattenSmallRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblFlattenSmallRadius.Location = new System.Drawing.Point(8, 24);
			this.lblFlattenSmallRadius.Name = "lblFlattenSmallRadius";
			this.lblFlattenSmallRadius.Size = new System.Drawing.Size(96, 20);
			this.lblFlattenSmallRadius.TabIndex = 30;
			this.lblFlattenSmallRadius.Text = "Small Radius:";
			//
			//tabCopy
			//
			this.tabCopy.Controls.Add(this.grpCopy);
			this.tabCopy.Location = new System.Drawing.Point(4, 40);
			this.tabCopy.Name = "tabCopy";
			this.tabCopy.Size = new System.Drawing.Size(272, 220);
			this.tabCopy.TabIndex = 8;
			this.tabCopy.Text = "Copy";
			//
			//grpCopy
			//
			this.grpCopy.Controls.Add(this.numCopyLargeRadius);
			this.grpCopy.Controls.Add(this.lblCopyLargeRadius);
			this.grpCopy.Controls.Add(this.numCopyMediumRadius);
			this.grpCopy.Controls.Add(this.lblCopyMediumRadius);
			this.grpCopy.Controls.Add(this.numCopySmallRadius);
			this.grpCopy.Controls.Add(this.lblCopySmallRadius);
			this.grpCopy.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpCopy.Location = new System.Drawing.Point(8, 8);
			this.grpCopy.Name = "grpCopy";
			this.grpCopy.Size = new System.Drawing.Size(256, 208);
			this.grpCopy.TabIndex = 2;
			this.grpCopy.TabStop = false;
			this.grpCopy.Text = "Copy:";
			//
			//numCopyLargeRadius
			//
			this.numCopyLargeRadius.Location = new System.Drawing.Point(112, 72);
			this.numCopyLargeRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numCopyLargeRadius.Name = "numCopyLargeRadius";
			this.numCopyLargeRadius.Size = new System.Drawing.Size(48, 20);
			this.numCopyLargeRadius.TabIndex = 33;
			this.numCopyLargeRadius.Value = new decimal(new int[]{3, 0, 0, 0});
			//
			//lblCopyLargeRadius
			//
			this.lblCopyLargeRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCopyLargeRadius.Location = new System.Drawing.Point(8, 72);
			this.lblCopyLargeRadius.Name = "lblCopyLargeRadius";
			this.lblCopyLargeRadius.Size = new System.Drawing.Size(96, 20);
			this.lblCopyLargeRadius.TabIndex = 34;
			this.lblCopyLargeRadius.Text = "Large Radius:";
			//
			//numCopyMediumRadius
			//
			this.numCopyMediumRadius.Location = new System.Drawing.Point(112, 48);
			this.numCopyMediumRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numCopyMediumRadius.Name = "numCopyMediumRadius";
			this.numCopyMediumRadius.Size = new System.Drawing.Size(48, 20);
			this.numCopyMediumRadius.TabIndex = 31;
			this.numCopyMediumRadius.Value = new decimal(new int[]{2, 0, 0, 0});
			//
			//lblCopyMediumRadius
			//
			this.lblCopyMediumRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCopyMediumRadius.Location = new System.Drawing.Point(8, 48);
			this.lblCopyMediumRadius.Name = "lblCopyMediumRadius";
			this.lblCopyMediumRadius.Size = new System.Drawing.Size(96, 20);
			this.lblCopyMediumRadius.TabIndex = 32;
			this.lblCopyMediumRadius.Text = "Medium Radius:";
			//
			//numCopySmallRadius
			//
			this.numCopySmallRadius.Location = new System.Drawing.Point(112, 24);
			this.numCopySmallRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numCopySmallRadius.Name = "numCopySmallRadius";
			this.numCopySmallRadius.Size = new System.Drawing.Size(48, 20);
			this.numCopySmallRadius.TabIndex = 29;
			this.numCopySmallRadius.Value = new decimal(new int[]{1, 0, 0, 0});
			//
			//lblCopySmallRadius
			//
			this.lblCopySmallRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCopySmallRadius.Location = new System.Drawing.Point(8, 24);
			this.lblCopySmallRadius.Name = "lblCopySmallRadius";
			this.lblCopySmallRadius.Size = new System.Drawing.Size(96, 20);
			this.lblCopySmallRadius.TabIndex = 30;
			this.lblCopySmallRadius.Text = "Small Radius:";
			//
			//tabTouchUp
			//
			this.tabTouchUp.Controls.Add(this.grpTouchUp);
			this.tabTouchUp.Location = new System.Drawing.Point(4, 40);
			this.tabTouchUp.Name = "tabTouchUp";
			this.tabTouchUp.Size = new System.Drawing.Size(272, 220);
			this.tabTouchUp.TabIndex = 7;
			this.tabTouchUp.Text = "Touch Up";
			//
			//grpTouchUp
			//
			this.grpTouchUp.Controls.Add(this.lblTouchUpSpeed);
			this.grpTouchUp.Controls.Add(this.txtTouchUpSpeed);
			this.grpTouchUp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpTouchUp.Location = new System.Drawing.Point(8, 8);
			this.grpTouchUp.Name = "grpTouchUp";
			this.grpTouchUp.Size = new System.Drawing.Size(256, 208);
			this.grpTouchUp.TabIndex = 1;
			this.grpTouchUp.TabStop = false;
			this.grpTouchUp.Text = "Touch Up:";
			//
			//lblTouchUpSpeed
			//
			this.lblTouchUpSpeed.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblTouchUpSpeed.Location = new System.Drawing.Point(8, 24);
			this.lblTouchUpSpeed.Name = "lblTouchUpSpeed";
			this.lblTouchUpSpeed.Size = new System.Drawing.Size(96, 20);
			this.lblTouchUpSpeed.TabIndex = 14;
			this.lblTouchUpSpeed.Text = "Speed:";
			//
			//txtTouchUpSpeed
			//
			this.txtTouchUpSpeed.Location = new System.Drawing.Point(112, 24);
			this.txtTouchUpSpeed.Name = "txtTouchUpSpeed";
			this.txtTouchUpSpeed.Size = new System.Drawing.Size(48, 20);
			this.txtTouchUpSpeed.TabIndex = 13;
			this.txtTouchUpSpeed.Text = "128.00";
			//
			//tabPaintbrush
			//
			this.tabPaintbrush.Controls.Add(this.grpPaintbrush);
			this.tabPaintbrush.Location = new System.Drawing.Point(4, 40);
			this.tabPaintbrush.Name = "tabPaintbrush";
			this.tabPaintbrush.Size = new System.Drawing.Size(272, 220);
			this.tabPaintbrush.TabIndex = 5;
			this.tabPaintbrush.Text = "Paintbrush";
			//
			//grpPaintbrush
			//
			this.grpPaintbrush.Controls.Add(this.numPaintbrushLargeRadius);
			this.grpPaintbrush.Controls.Add(this.lblPaintbrushLargeRadius);
			this.grpPaintbrush.Controls.Add(this.numPaintbrushMediumRadius);
			this.grpPaintbrush.Controls.Add(this.lblPaintbrushMediumRadius);
			this.grpPaintbrush.Controls.Add(this.numPaintbrushSmallRadius);
			this.grpPaintbrush.Controls.Add(this.lblPaintbrushSmallRadius);
			this.grpPaintbrush.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpPaintbrush.Location = new System.Drawing.Point(8, 8);
			this.grpPaintbrush.Name = "grpPaintbrush";
			this.grpPaintbrush.Size = new System.Drawing.Size(256, 208);
			this.grpPaintbrush.TabIndex = 1;
			this.grpPaintbrush.TabStop = false;
			this.grpPaintbrush.Text = "Paintbrush:";
			//
			//numPaintbrushLargeRadius
			//
			this.numPaintbrushLargeRadius.Location = new System.Drawing.Point(112, 72);
			this.numPaintbrushLargeRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numPaintbrushLargeRadius.Name = "numPaintbrushLargeRadius";
			this.numPaintbrushLargeRadius.Size = new System.Drawing.Size(48, 20);
			this.numPaintbrushLargeRadius.TabIndex = 39;
			this.numPaintbrushLargeRadius.Value = new decimal(new int[]{3, 0, 0, 0});
			//
			//lblPaintbrushLargeRadius
			//
			this.lblPaintbrushLargeRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblPaintbrushLargeRadius.Location = new System.Drawing.Point(8, 72);
			this.lblPaintbrushLargeRadius.Name = "lblPaintbrushLargeRadius";
			this.lblPaintbrushLargeRadius.Size = new System.Drawing.Size(96, 20);
			this.lblPaintbrushLargeRadius.TabIndex = 40;
			this.lblPaintbrushLargeRadius.Text = "Large Radius:";
			//
			//numPaintbrushMediumRadius
			//
			this.numPaintbrushMediumRadius.Location = new System.Drawing.Point(112, 48);
			this.numPaintbrushMediumRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numPaintbrushMediumRadius.Name = "numPaintbrushMediumRadius";
			this.numPaintbrushMediumRadius.Size = new System.Drawing.Size(48, 20);
			this.numPaintbrushMediumRadius.TabIndex = 37;
			this.numPaintbrushMediumRadius.Value = new decimal(new int[]{2, 0, 0, 0});
			//
			//lblPaintbrushMediumRadius
			//
			this.lblPaintbrushMediumRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblPaintbrushMediumRadius.Location = new System.Drawing.Point(8, 48);
			this.lblPaintbrushMediumRadius.Name = "lblPaintbrushMediumRadius";
			this.lblPaintbrushMediumRadius.Size = new System.Drawing.Size(96, 20);
			this.lblPaintbrushMediumRadius.TabIndex = 38;
			this.lblPaintbrushMediumRadius.Text = "Medium Radius:";
			//
			//numPaintbrushSmallRadius
			//
			this.numPaintbrushSmallRadius.Location = new System.Drawing.Point(112, 24);
			this.numPaintbrushSmallRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numPaintbrushSmallRadius.Name = "numPaintbrushSmallRadius";
			this.numPaintbrushSmallRadius.Size = new System.Drawing.Size(48, 20);
			this.numPaintbrushSmallRadius.TabIndex = 35;
			this.numPaintbrushSmallRadius.Value = new decimal(new int[]{1, 0, 0, 0});
			//
			//lblPaintbrushSmallRadius
			//
			this.lblPaintbrushSmallRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblPaintbrushSmallRadius.Location = new System.Drawing.Point(8, 24);
			this.lblPaintbrushSmallRadius.Name = "lblPaintbrushSmallRadius";
			this.lblPaintbrushSmallRadius.Size = new System.Drawing.Size(96, 20);
			this.lblPaintbrushSmallRadius.TabIndex = 36;
			this.lblPaintbrushSmallRadius.Text = "Small Radius:";
			//
			//tabLocking
			//
			this.tabLocking.Controls.Add(this.grpLocking);
			this.tabLocking.Location = new System.Drawing.Point(4, 40);
			this.tabLocking.Name = "tabLocking";
			this.tabLocking.Size = new System.Drawing.Size(272, 220);
			this.tabLocking.TabIndex = 6;
			this.tabLocking.Text = "Locking";
			//
			//grpLocking
			//
			this.grpLocking.Controls.Add(this.numLockLargeRadius);
			this.grpLocking.Controls.Add(this.lblLockLargeRadius);
			this.grpLocking.Controls.Add(this.numLockMediumRadius);
			this.grpLocking.Controls.Add(this.lblLockMediumRadius);
			this.grpLocking.Controls.Add(this.numLockSmallRadius);
			this.grpLocking.Controls.Add(this.lblLockSmallRadius);
			this.grpLocking.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLocking.Location = new System.Drawing.Point(8, 8);
			this.grpLocking.Name = "grpLocking";
			this.grpLocking.Size = new System.Drawing.Size(256, 208);
			this.grpLocking.TabIndex = 1;
			this.grpLocking.TabStop = false;
			this.grpLocking.Text = "Locking:";
			//
			//numLockLargeRadius
			//
			this.numLockLargeRadius.Location = new System.Drawing.Point(112, 72);
			this.numLockLargeRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numLockLargeRadius.Name = "numLockLargeRadius";
			this.numLockLargeRadius.Size = new System.Drawing.Size(48, 20);
			this.numLockLargeRadius.TabIndex = 45;
			this.numLockLargeRadius.Value = new decimal(new int[]{3, 0, 0, 0});
			//
			//lblLockLargeRadius
			//
			this.lblLockLargeRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblLockLargeRadius.Location = new System.Drawing.Point(8, 72);
			this.lblLockLargeRadius.Name = "lblLockLargeRadius";
			this.lblLockLargeRadius.Size = new System.Drawing.Size(96, 20);
			this.lblLockLargeRadius.TabIndex = 46;
			this.lblLockLargeRadius.Text = "Large Radius:";
			//
			//numLockMediumRadius
			//
			this.numLockMediumRadius.Location = new System.Drawing.Point(112, 48);
			this.numLockMediumRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numLockMediumRadius.Name = "numLockMediumRadius";
			this.numLockMediumRadius.Size = new System.Drawing.Size(48, 20);
			this.numLockMediumRadius.TabIndex = 43;
			this.numLockMediumRadius.Value = new decimal(new int[]{2, 0, 0, 0});
			//
			//lblLockMediumRadius
			//
			this.lblLockMediumRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblLockMediumRadius.Location = new System.Drawing.Point(8, 48);
			this.lblLockMediumRadius.Name = "lblLockMediumRadius";
			this.lblLockMediumRadius.Size = new System.Drawing.Size(96, 20);
			this.lblLockMediumRadius.TabIndex = 44;
			this.lblLockMediumRadius.Text = "Medium Radius:";
			//
			//numLockSmallRadius
			//
			this.numLockSmallRadius.Location = new System.Drawing.Point(112, 24);
			this.numLockSmallRadius.Maximum = new decimal(new int[]{64, 0, 0, 0});
			this.numLockSmallRadius.Name = "numLockSmallRadius";
			this.numLockSmallRadius.Size = new System.Drawing.Size(48, 20);
			this.numLockSmallRadius.TabIndex = 41;
			this.numLockSmallRadius.Value = new decimal(new int[]{1, 0, 0, 0});
			//
			//lblLockSmallRadius
			//
			this.lblLockSmallRadius.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblLockSmallRadius.Location = new System.Drawing.Point(8, 24);
			this.lblLockSmallRadius.Name = "lblLockSmallRadius";
			this.lblLockSmallRadius.Size = new System.Drawing.Size(96, 20);
			this.lblLockSmallRadius.TabIndex = 42;
			this.lblLockSmallRadius.Text = "Small Radius:";
			//
			//tabCamera
			//
			this.tabCamera.Controls.Add(this.grpCamera);
			this.tabCamera.Location = new System.Drawing.Point(4, 22);
			this.tabCamera.Name = "tabCamera";
			this.tabCamera.Size = new System.Drawing.Size(312, 302);
			this.tabCamera.TabIndex = 0;
			this.tabCamera.Text = "Camera";
			//
			//grpCamera
			//
			this.grpCamera.Controls.Add(this.grpFrustumOptions);
			this.grpCamera.Controls.Add(this.grpCameraOptions);
			this.grpCamera.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpCamera.Location = new System.Drawing.Point(8, 8);
			this.grpCamera.Name = "grpCamera";
			this.grpCamera.Size = new System.Drawing.Size(296, 288);
			this.grpCamera.TabIndex = 2;
			this.grpCamera.TabStop = false;
			this.grpCamera.Text = "Camera:";
			//
			//grpFrustumOptions
			//
			this.grpFrustumOptions.Controls.Add(this.numFieldOfView);
			this.grpFrustumOptions.Controls.Add(this.lblFieldOfView);
			this.grpFrustumOptions.Controls.Add(this.numFarClipPlain);
			this.grpFrustumOptions.Controls.Add(this.lblFarClipPlain);
			this.grpFrustumOptions.Controls.Add(this.numNearClipPlain);
			this.grpFrustumOptions.Controls.Add(this.lblNearClipPlain);
			this.grpFrustumOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpFrustumOptions.Location = new System.Drawing.Point(8, 128);
			this.grpFrustumOptions.Name = "grpFrustumOptions";
			this.grpFrustumOptions.Size = new System.Drawing.Size(280, 104);
			this.grpFrustumOptions.TabIndex = 1;
			this.grpFrustumOptions.TabStop = false;
			this.grpFrustumOptions.Text = "Frustum Options:";
			//
			//numFieldOfView
			//
			this.numFieldOfView.Increment = new decimal(new int[]{5, 0, 0, 0});
			this.numFieldOfView.Location = new System.Drawing.Point(96, 72);
			this.numFieldOfView.Maximum = new decimal(new int[]{90, 0, 0, 0});
			this.numFieldOfView.Minimum = new decimal(new int[]{30, 0, 0, 0});
			this.numFieldOfView.Name = "numFieldOfView";
			this.numFieldOfView.Size = new System.Drawing.Size(56, 20);
			this.numFieldOfView.TabIndex = 2;
			this.numFieldOfView.Value = new decimal(new int[]{70, 0, 0, 0});
			//
			//lblFieldOfView
			//
			this.lblFieldOfView.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblFieldOfView.Location = new System.Drawing.Point(8, 72);
			this.lblFieldOfView.Name = "lblFieldOfView";
			this.lblFieldOfView.Size = new System.Drawing.Size(80, 16);
			this.lblFieldOfView.TabIndex = 22;
			this.lblFieldOfView.Text = "Field Of View:";
			this.lblFieldOfView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//numFarClipPlain
			//
			this.numFarClipPlain.Increment = new decimal(new int[]{8192, 0, 0, 0});
			this.numFarClipPlain.Location = new System.Drawing.Point(96, 48);
			this.numFarClipPlain.Maximum = new decimal(new int[]{524288, 0, 0, 0});
			this.numFarClipPlain.Minimum = new decimal(new int[]{1, 0, 0, 0});
			this.numFarClipPlain.Name = "numFarClipPlain";
			this.numFarClipPlain.Size = new System.Drawing.Size(56, 20);
			this.numFarClipPlain.TabIndex = 1;
			this.numFarClipPlain.Value = new decimal(new int[]{65536, 0, 0, 0});
			//
			//lblFarClipPlain
			//
			this.lblFarClipPlain.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblFarClipPlain.Location = new System.Drawing.Point(8, 48);
			this.lblFarClipPlain.Name = "lblFarClipPlain";
			this.lblFarClipPlain.Size = new System.Drawing.Size(80, 16);
			this.lblFarClipPlain.TabIndex = 20;
			this.lblFarClipPlain.Text = "Far Clip Plain:";
			this.lblFarClipPlain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//numNearClipPlain
			//
			this.numNearClipPlain.Increment = new decimal(new int[]{8192, 0, 0, 0});
			this.numNearClipPlain.Location = new System.Drawing.Point(96, 24);
			this.numNearClipPlain.Maximum = new decimal(new int[]{524288, 0, 0, 0});
			this.numNearClipPlain.Minimum = new decimal(new int[]{1, 0, 0, 0});
			this.numNearClipPlain.Name = "numNearClipPlain";
			this.numNearClipPlain.Size = new System.Drawing.Size(56, 20);
			this.numNearClipPlain.TabIndex = 0;
			this.numNearClipPlain.Value = new decimal(new int[]{1, 0, 0, 0});
			//
			//lblNearClipPlain
			//
			this.lblNearClipPlain.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblNearClipPlain.Location = new System.Drawing.Point(8, 24);
			this.lblNearClipPlain.Name = "lblNearClipPlain";
			this.lblNearClipPlain.Size = new System.Drawing.Size(80, 16);
			this.lblNearClipPlain.TabIndex = 18;
			this.lblNearClipPlain.Text = "Near Clip Plain:";
			this.lblNearClipPlain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//grpCameraOptions
			//
			this.grpCameraOptions.Controls.Add(this.chkCameraInvert);
			this.grpCameraOptions.Controls.Add(this.numCameraBoost);
			this.grpCameraOptions.Controls.Add(this.lblCameraBoost);
			this.grpCameraOptions.Controls.Add(this.numCameraSpeed);
			this.grpCameraOptions.Controls.Add(this.lblCameraSpeed);
			this.grpCameraOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpCameraOptions.Location = new System.Drawing.Point(8, 16);
			this.grpCameraOptions.Name = "grpCameraOptions";
			this.grpCameraOptions.Size = new System.Drawing.Size(280, 104);
			this.grpCameraOptions.TabIndex = 0;
			this.grpCameraOptions.TabStop = false;
			this.grpCameraOptions.Text = "Camera Options:";
			//
			//chkCameraInvert
			//
			this.chkCameraInvert.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkCameraInvert.Location = new System.Drawing.Point(8, 72);
			this.chkCameraInvert.Name = "chkCameraInvert";
			this.chkCameraInvert.Size = new System.Drawing.Size(88, 24);
			this.chkCameraInvert.TabIndex = 2;
			this.chkCameraInvert.Text = "&Invert Camera";
			//
			//numCameraBoost
			//
			this.numCameraBoost.Location = new System.Drawing.Point(96, 48);
			this.numCameraBoost.Maximum = new decimal(new int[]{16, 0, 0, 0});
			this.numCameraBoost.Minimum = new decimal(new int[]{1, 0, 0, 0});
			this.numCameraBoost.Name = "numCameraBoost";
			this.numCameraBoost.Size = new System.Drawing.Size(56, 20);
			this.numCameraBoost.TabIndex = 1;
			this.numCameraBoost.Value = new decimal(new int[]{4, 0, 0, 0});
			//
			//lblCameraBoost
			//
			this.lblCameraBoost.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCameraBoost.Location = new System.Drawing.Point(8, 48);
			this.lblCameraBoost.Name = "lblCameraBoost";
			this.lblCameraBoost.Size = new System.Drawing.Size(80, 16);
			this.lblCameraBoost.TabIndex = 20;
			this.lblCameraBoost.Text = "Speed Boost:";
			this.lblCameraBoost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//numCameraSpeed
			//
			this.numCameraSpeed.Increment = new decimal(new int[]{256, 0, 0, 0});
			this.numCameraSpeed.Location = new System.Drawing.Point(96, 24);
			this.numCameraSpeed.Maximum = new decimal(new int[]{16384, 0, 0, 0});
			this.numCameraSpeed.Minimum = new decimal(new int[]{1, 0, 0, 0});
			this.numCameraSpeed.Name = "numCameraSpeed";
			this.numCameraSpeed.Size = new System.Drawing.Size(56, 20);
			this.numCameraSpeed.TabIndex = 0;
			this.numCameraSpeed.Value = new decimal(new int[]{1024, 0, 0, 0});
			//
			//lblCameraSpeed
			//
			this.lblCameraSpeed.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCameraSpeed.Location = new System.Drawing.Point(8, 24);
			this.lblCameraSpeed.Name = "lblCameraSpeed";
			this.lblCameraSpeed.Size = new System.Drawing.Size(80, 16);
			this.lblCameraSpeed.TabIndex = 18;
			this.lblCameraSpeed.Text = "Camera Speed:";
			this.lblCameraSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//tabTextures
			//
			this.tabTextures.Controls.Add(this.grpTextureGroups);
			this.tabTextures.Location = new System.Drawing.Point(4, 22);
			this.tabTextures.Name = "tabTextures";
			this.tabTextures.Size = new System.Drawing.Size(312, 302);
			this.tabTextures.TabIndex = 1;
			this.tabTextures.Text = "Packages";
			//
			//grpTextureGroups
			//
			this.grpTextureGroups.Controls.Add(this.chkRecursiveFolders);
			this.grpTextureGroups.Controls.Add(this.cmdAddTextureGroupFolder);
			this.grpTextureGroups.Controls.Add(this.cmdMoveTextureGroupDown);
			this.grpTextureGroups.Controls.Add(this.cmdMoveTextureGroupUp);
			this.grpTextureGroups.Controls.Add(this.cmdRemoveTextureGroup);
			this.grpTextureGroups.Controls.Add(this.cmdAddTextureGroupWAD);
			this.grpTextureGroups.Controls.Add(this.lstTextureGroups);
			this.grpTextureGroups.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpTextureGroups.Location = new System.Drawing.Point(8, 8);
			this.grpTextureGroups.Name = "grpTextureGroups";
			this.grpTextureGroups.Size = new System.Drawing.Size(296, 288);
			this.grpTextureGroups.TabIndex = 0;
			this.grpTextureGroups.TabStop = false;
			this.grpTextureGroups.Text = "Texture Groups:";
			//
			//chkRecursiveFolders
			//
			this.chkRecursiveFolders.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkRecursiveFolders.Location = new System.Drawing.Point(112, 256);
			this.chkRecursiveFolders.Name = "chkRecursiveFolders";
			this.chkRecursiveFolders.Size = new System.Drawing.Size(72, 24);
			this.chkRecursiveFolders.TabIndex = 6;
			this.chkRecursiveFolders.Text = "&Recursive";
			//
			//cmdAddTextureGroupFolder
			//
			this.cmdAddTextureGroupFolder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdAddTextureGroupFolder.Location = new System.Drawing.Point(8, 256);
			this.cmdAddTextureGroupFolder.Name = "cmdAddTextureGroupFolder";
			this.cmdAddTextureGroupFolder.Size = new System.Drawing.Size(80, 24);
			this.cmdAddTextureGroupFolder.TabIndex = 2;
			this.cmdAddTextureGroupFolder.Text = "&Add Folder";
			this.cmdAddTextureGroupFolder.Click += new System.EventHandler(this.cmdAddTextureGroupFolder_Click);
			//
			//cmdMoveTextureGroupDown
			//
			this.cmdMoveTextureGroupDown.Enabled = false;
			this.cmdMoveTextureGroupDown.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdMoveTextureGroupDown.Location = new System.Drawing.Point(208, 256);
			this.cmdMoveTextureGroupDown.Name = "cmdMoveTextureGroupDown";
			this.cmdMoveTextureGroupDown.Size = new System.Drawing.Size(80, 24);
			this.cmdMoveTextureGroupDown.TabIndex = 5;
			this.cmdMoveTextureGroupDown.Text = "&Down";
			this.cmdMoveTextureGroupDown.Click += new System.EventHandler(this.cmdMoveTextureGroupDown_Click);
			//
			//cmdMoveTextureGroupUp
			//
			this.cmdMoveTextureGroupUp.Enabled = false;
			this.cmdMoveTextureGroupUp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdMoveTextureGroupUp.Location = new System.Drawing.Point(208, 224);
			this.cmdMoveTextureGroupUp.Name = "cmdMoveTextureGroupUp";
			this.cmdMoveTextureGroupUp.Size = new System.Drawing.Size(80, 24);
			this.cmdMoveTextureGroupUp.TabIndex = 4;
			this.cmdMoveTextureGroupUp.Text = "&Up";
			this.cmdMoveTextureGroupUp.Click += new System.EventHandler(this.cmdMoveTextureGroupUp_Click);
			//
			//cmdRemoveTextureGroup
			//
			this.cmdRemoveTextureGroup.Enabled = false;
			this.cmdRemoveTextureGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdRemoveTextureGroup.Location = new System.Drawing.Point(108, 224);
			this.cmdRemoveTextureGroup.Name = "cmdRemoveTextureGroup";
			this.cmdRemoveTextureGroup.Size = new System.Drawing.Size(80, 24);
			this.cmdRemoveTextureGroup.TabIndex = 3;
			this.cmdRemoveTextureGroup.Text = "&Remove";
			this.cmdRemoveTextureGroup.Click += new System.EventHandler(this.cmdRemoveTextureGroup_Click);
			//
			//cmdAddTextureGroupWAD
			//
			this.cmdAddTextureGroupWAD.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdAddTextureGroupWAD.Location = new System.Drawing.Point(8, 224);
			this.cmdAddTextureGroupWAD.Name = "cmdAddTextureGroupWAD";
			this.cmdAddTextureGroupWAD.Size = new System.Drawing.Size(80, 24);
			this.cmdAddTextureGroupWAD.TabIndex = 1;
			this.cmdAddTextureGroupWAD.Text = "&Add Package";
			this.cmdAddTextureGroupWAD.Click += new System.EventHandler(this.cmdAddTextureGroupWAD_Click);
			//
			//lstTextureGroups
			//
			this.lstTextureGroups.Location = new System.Drawing.Point(8, 16);
			this.lstTextureGroups.Name = "lstTextureGroups";
			this.lstTextureGroups.Size = new System.Drawing.Size(280, 199);
			this.lstTextureGroups.TabIndex = 0;
			this.lstTextureGroups.SelectedIndexChanged += new System.EventHandler(this.lstTextureGroups_SelectedIndexChanged);
			//
			//tabEditorTextures
			//
			this.tabEditorTextures.Controls.Add(this.grpEditorTextures);
			this.tabEditorTextures.Location = new System.Drawing.Point(4, 22);
			this.tabEditorTextures.Name = "tabEditorTextures";
			this.tabEditorTextures.Size = new System.Drawing.Size(312, 302);
			this.tabEditorTextures.TabIndex = 5;
			this.tabEditorTextures.Text = "Textures";
			//
			//grpEditorTextures
			//
			this.grpEditorTextures.Controls.Add(this.cmdLeft);
			this.grpEditorTextures.Controls.Add(this.txtLeft);
			this.grpEditorTextures.Controls.Add(this.cmdRight);
			this.grpEditorTextures.Controls.Add(this.txtRight);
			this.grpEditorTextures.Controls.Add(this.cmdBack);
			this.grpEditorTextures.Controls.Add(this.txtBack);
			this.grpEditorTextures.Controls.Add(this.cmdFront);
			this.grpEditorTextures.Controls.Add(this.txtFront);
			this.grpEditorTextures.Controls.Add(this.cmdDown);
			this.grpEditorTextures.Controls.Add(this.txtDown);
			this.grpEditorTextures.Controls.Add(this.cmdUp);
			this.grpEditorTextures.Controls.Add(this.txtUp);
			this.grpEditorTextures.Controls.Add(this.lblLeft);
			this.grpEditorTextures.Controls.Add(this.lblRight);
			this.grpEditorTextures.Controls.Add(this.lblBack);
			this.grpEditorTextures.Controls.Add(this.lblFront);
			this.grpEditorTextures.Controls.Add(this.lblDown);
			this.grpEditorTextures.Controls.Add(this.lblUp);
			this.grpEditorTextures.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpEditorTextures.Location = new System.Drawing.Point(8, 8);
			this.grpEditorTextures.Name = "grpEditorTextures";
			this.grpEditorTextures.Size = new System.Drawing.Size(296, 288);
			this.grpEditorTextures.TabIndex = 2;
			this.grpEditorTextures.TabStop = false;
			this.grpEditorTextures.Text = "Editor Textures:";
			//
			//cmdLeft
			//
			this.cmdLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdLeft.Location = new System.Drawing.Point(264, 144);
			this.cmdLeft.Name = "cmdLeft";
			this.cmdLeft.Size = new System.Drawing.Size(20, 20);
			this.cmdLeft.TabIndex = 5;
			this.cmdLeft.Text = "...";
			this.cmdLeft.Click += new System.EventHandler(this.cmdLeft_Click);
			//
			//txtLeft
			//
			this.txtLeft.Location = new System.Drawing.Point(56, 144);
			this.txtLeft.Name = "txtLeft";
			this.txtLeft.ReadOnly = true;
			this.txtLeft.Size = new System.Drawing.Size(200, 20);
			this.txtLeft.TabIndex = 18;
			this.txtLeft.TabStop = false;
			this.txtLeft.Text = "";
			this.txtLeft.WordWrap = false;
			//
			//cmdRight
			//
			this.cmdRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdRight.Location = new System.Drawing.Point(264, 120);
			this.cmdRight.Name = "cmdRight";
			this.cmdRight.Size = new System.Drawing.Size(20, 20);
			this.cmdRight.TabIndex = 4;
			this.cmdRight.Text = "...";
			this.cmdRight.Click += new System.EventHandler(this.cmdRight_Click);
			//
			//txtRight
			//
			this.txtRight.Location = new System.Drawing.Point(56, 120);
			this.txtRight.Name = "txtRight";
			this.txtRight.ReadOnly = true;
			this.txtRight.Size = new System.Drawing.Size(200, 20);
			this.txtRight.TabIndex = 16;
			this.txtRight.TabStop = false;
			this.txtRight.Text = "";
			this.txtRight.WordWrap = false;
			//
			//cmdBack
			//
			this.cmdBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdBack.Location = new System.Drawing.Point(264, 96);
			this.cmdBack.Name = "cmdBack";
			this.cmdBack.Size = new System.Drawing.Size(20, 20);
			this.cmdBack.TabIndex = 3;
			this.cmdBack.Text = "...";
			this.cmdBack.Click += new System.EventHandler(this.cmdBack_Click);
			//
			//txtBack
			//
			this.txtBack.Location = new System.Drawing.Point(56, 96);
			this.txtBack.Name = "txtBack";
			this.txtBack.ReadOnly = true;
			this.txtBack.Size = new System.Drawing.Size(200, 20);
			this.txtBack.TabIndex = 14;
			this.txtBack.TabStop = false;
			this.txtBack.Text = "";
			this.txtBack.WordWrap = false;
			//
			//cmdFront
			//
			this.cmdFront.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdFront.Location = new System.Drawing.Point(264, 72);
			this.cmdFront.Name = "cmdFront";
			this.cmdFront.Size = new System.Drawing.Size(20, 20);
			this.cmdFront.TabIndex = 2;
			this.cmdFront.Text = "...";
			this.cmdFront.Click += new System.EventHandler(this.cmdFront_Click);
			//
			//txtFront
			//
			this.txtFront.Location = new System.Drawing.Point(56, 72);
			this.txtFront.Name = "txtFront";
			this.txtFront.ReadOnly = true;
			this.txtFront.Size = new System.Drawing.Size(200, 20);
			this.txtFront.TabIndex = 12;
			this.txtFront.TabStop = false;
			this.txtFront.Text = "";
			this.txtFront.WordWrap = false;
			//
			//cmdDown
			//
			this.cmdDown.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdDown.Location = new System.Drawing.Point(264, 48);
			this.cmdDown.Name = "cmdDown";
			this.cmdDown.Size = new System.Drawing.Size(20, 20);
			this.cmdDown.TabIndex = 1;
			this.cmdDown.Text = "...";
			this.cmdDown.Click += new System.EventHandler(this.cmdDown_Click);
			//
			//txtDown
			//
			this.txtDown.Location = new System.Drawing.Point(56, 48);
			this.txtDown.Name = "txtDown";
			this.txtDown.ReadOnly = true;
			this.txtDown.Size = new System.Drawing.Size(200, 20);
			this.txtDown.TabIndex = 10;
			this.txtDown.TabStop = false;
			this.txtDown.Text = "";
			this.txtDown.WordWrap = false;
			//
			//cmdUp
			//
			this.cmdUp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdUp.Location = new System.Drawing.Point(264, 24);
			this.cmdUp.Name = "cmdUp";
			this.cmdUp.Size = new System.Drawing.Size(20, 20);
			this.cmdUp.TabIndex = 0;
			this.cmdUp.Text = "...";
			this.cmdUp.Click += new System.EventHandler(this.cmdUp_Click);
			//
			//txtUp
			//
			this.txtUp.Location = new System.Drawing.Point(56, 24);
			this.txtUp.Name = "txtUp";
			this.txtUp.ReadOnly = true;
			this.txtUp.Size = new System.Drawing.Size(200, 20);
			this.txtUp.TabIndex = 6;
			this.txtUp.TabStop = false;
			this.txtUp.Text = "";
			this.txtUp.WordWrap = false;
			//
			//lblLeft
			//
			this.lblLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblLeft.Location = new System.Drawing.Point(16, 144);
			this.lblLeft.Name = "lblLeft";
			this.lblLeft.Size = new System.Drawing.Size(32, 16);
			this.lblLeft.TabIndex = 5;
			this.lblLeft.Text = "Left:";
			//
			//lblRight
			//
			this.lblRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblRight.Location = new System.Drawing.Point(16, 120);
			this.lblRight.Name = "lblRight";
			this.lblRight.Size = new System.Drawing.Size(32, 16);
			this.lblRight.TabIndex = 4;
			this.lblRight.Text = "Right:";
			//
			//lblBack
			//
			this.lblBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblBack.Location = new System.Drawing.Point(16, 96);
			this.lblBack.Name = "lblBack";
			this.lblBack.Size = new System.Drawing.Size(32, 16);
			this.lblBack.TabIndex = 3;
			this.lblBack.Text = "Back:";
			//
			//lblFront
			//
			this.lblFront.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblFront.Location = new System.Drawing.Point(16, 72);
			this.lblFront.Name = "lblFront";
			this.lblFront.Size = new System.Drawing.Size(32, 16);
			this.lblFront.TabIndex = 2;
			this.lblFront.Text = "Front:";
			//
			//lblDown
			//
			this.lblDown.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDown.Location = new System.Drawing.Point(16, 48);
			this.lblDown.Name = "lblDown";
			this.lblDown.Size = new System.Drawing.Size(32, 16);
			this.lblDown.TabIndex = 1;
			this.lblDown.Text = "Down:";
			//
			//lblUp
			//
			this.lblUp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblUp.Location = new System.Drawing.Point(16, 24);
			this.lblUp.Name = "lblUp";
			this.lblUp.Size = new System.Drawing.Size(32, 16);
			this.lblUp.TabIndex = 0;
			this.lblUp.Text = "Up:";
			//
			//cmdOK
			//
			this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOK.Location = new System.Drawing.Point(192, 344);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(64, 24);
			this.cmdOK.TabIndex = 6;
			this.cmdOK.Text = "&OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			//
			//cmdCancel
			//
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancel.Location = new System.Drawing.Point(264, 344);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(64, 24);
			this.cmdCancel.TabIndex = 7;
			this.cmdCancel.Text = "&Cancel";
			//
			//cmdApply
			//
			this.cmdApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdApply.Location = new System.Drawing.Point(120, 344);
			this.cmdApply.Name = "cmdApply";
			this.cmdApply.Size = new System.Drawing.Size(64, 24);
			this.cmdApply.TabIndex = 8;
			this.cmdApply.Text = "&Apply";
			this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
			//
			//dlgOpenTexture
			//
			this.dlgOpenTexture.Filter = "Targa (*.tga)|*.tga|JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg|Bitmap (*.bmp)|*.bmp";
			this.dlgOpenTexture.Title = "Open Image File";
			//
			//dlgOpenPackage
			//
			this.dlgOpenPackage.Filter = "WAD Files (*.wad)|*.wad";
			this.dlgOpenPackage.Title = "Load Texture Package";
			//
			//frmOptions
			//
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(338, 376);
			this.Controls.Add(this.cmdApply);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.tabMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Terrain Generator Options";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmOptions_Closing);
			this.Load += new System.EventHandler(this.frmOptions_Load);
			this.tabMain.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.grpGeneral.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numRecentTextures)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRecentMaps)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUndoRedoLevels)).EndInit();
			this.tabExportation.ResumeLayout(false);
			this.grpExportation.ResumeLayout(false);
			this.grpOtherOptions.ResumeLayout(false);
			this.tabOtherOptions.ResumeLayout(false);
			this.tabMAP.ResumeLayout(false);
			this.grpMAPOptions.ResumeLayout(false);
			this.tabT3D.ResumeLayout(false);
			this.grpT3DOptions.ResumeLayout(false);
			this.tabRMF.ResumeLayout(false);
			this.grpRMFOptions.ResumeLayout(false);
			this.tabVMF.ResumeLayout(false);
			this.grpVMFOptions.ResumeLayout(false);
			this.tabDefaultTextures.ResumeLayout(false);
			this.grpDefaultTextures.ResumeLayout(false);
			this.grpExportSurface.ResumeLayout(false);
			this.grpExportStyle.ResumeLayout(false);
			this.tabTools.ResumeLayout(false);
			this.grpTools.ResumeLayout(false);
			this.tabToolsMain.ResumeLayout(false);
			this.tabRaiseLower.ResumeLayout(false);
			this.grpRaiseLower.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numRaiseLowerLargeRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRaiseLowerMediumRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRaiseLowerSmallRadius)).EndInit();
			this.tabMountainValley.ResumeLayout(false);
			this.grpMountainValley.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numMountainValleyLargeRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMountainValleyMediumRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMountainValleySmallRadius)).EndInit();
			this.tabSmooth.ResumeLayout(false);
			this.grpSmooth.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numSmoothSample)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSmoothLargeRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSmoothMediumRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSmoothSmallRadius)).EndInit();
			this.tabNoise.ResumeLayout(false);
			this.grpNoise.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numNoiseLargeRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNoiseMediumRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNoiseSmallRadius)).EndInit();
			this.tabFlatten.ResumeLayout(false);
			this.grpFlatten.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numFlattenLargeRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numFlattenMediumRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numFlattenSmallRadius)).EndInit();
			this.tabCopy.ResumeLayout(false);
			this.grpCopy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numCopyLargeRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCopyMediumRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCopySmallRadius)).EndInit();
			this.tabTouchUp.ResumeLayout(false);
			this.grpTouchUp.ResumeLayout(false);
			this.tabPaintbrush.ResumeLayout(false);
			this.grpPaintbrush.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numPaintbrushLargeRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPaintbrushMediumRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPaintbrushSmallRadius)).EndInit();
			this.tabLocking.ResumeLayout(false);
			this.grpLocking.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numLockLargeRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLockMediumRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numLockSmallRadius)).EndInit();
			this.tabCamera.ResumeLayout(false);
			this.grpCamera.ResumeLayout(false);
			this.grpFrustumOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numFieldOfView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numFarClipPlain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNearClipPlain)).EndInit();
			this.grpCameraOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numCameraBoost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCameraSpeed)).EndInit();
			this.tabTextures.ResumeLayout(false);
			this.grpTextureGroups.ResumeLayout(false);
			this.tabEditorTextures.ResumeLayout(false);
			this.grpEditorTextures.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#endregion
	}
}
