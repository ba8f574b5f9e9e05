/*
 * Builds the editor window's menus, toolbar, status bar, 3D view and texture panels, and wires
 * their events.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Media;

namespace TG.Forms
{
	public partial class frmTerraGen : System.Windows.Forms.Form
	{
		#region Windows Automation Code
		/// <summary>
		/// Layout stays suspended until every property is set, so it runs once at the end.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTerraGen));
            this.mnuMain = new System.Windows.Forms.MainMenu();
            this.cmdFile = new System.Windows.Forms.MenuItem();
            this.cmdNew = new System.Windows.Forms.MenuItem();
            this.cmdOpen = new System.Windows.Forms.MenuItem();
            this.cmdFileLine1 = new System.Windows.Forms.MenuItem();
            this.cmdSave = new System.Windows.Forms.MenuItem();
            this.cmdSaveAs = new System.Windows.Forms.MenuItem();
            this.cmdFileLine2 = new System.Windows.Forms.MenuItem();
            this.cmdExport = new System.Windows.Forms.MenuItem();
            this.cmdMAPExport = new System.Windows.Forms.MenuItem();
            this.cmdRMFExport = new System.Windows.Forms.MenuItem();
            this.cmdVMFExport = new System.Windows.Forms.MenuItem();
            this.cmdDXFExport = new System.Windows.Forms.MenuItem();            
            this.cmdOBJExport = new System.Windows.Forms.MenuItem();
            this.cmdSMFExport = new System.Windows.Forms.MenuItem();
            this.cmdT3DExport = new System.Windows.Forms.MenuItem();
            this.cmdTXTExport = new System.Windows.Forms.MenuItem();
            this.cmdImageExport = new System.Windows.Forms.MenuItem();
            this.cmdFileExportLine1 = new System.Windows.Forms.MenuItem();
            this.cmdExportOptions = new System.Windows.Forms.MenuItem();
            this.cmdFileLine3 = new System.Windows.Forms.MenuItem();
            this.cmdRecentMaps = new System.Windows.Forms.MenuItem();
            this.cmdFileLine4 = new System.Windows.Forms.MenuItem();
            this.cmdExit = new System.Windows.Forms.MenuItem();
            this.cmdEdit = new System.Windows.Forms.MenuItem();
            this.cmdUndo = new System.Windows.Forms.MenuItem();
            this.cmdRedo = new System.Windows.Forms.MenuItem();
            this.cmdEditLine1 = new System.Windows.Forms.MenuItem();
            this.cmdPushRevert = new System.Windows.Forms.MenuItem();
            this.cmdPopRevert = new System.Windows.Forms.MenuItem();
            this.cmdView = new System.Windows.Forms.MenuItem();
            this.cmdTextured = new System.Windows.Forms.MenuItem();
            this.cmdSolid = new System.Windows.Forms.MenuItem();
            this.cmdWireframe = new System.Windows.Forms.MenuItem();
            this.cmdPoints = new System.Windows.Forms.MenuItem();
            this.cmdViewLine1 = new System.Windows.Forms.MenuItem();
            this.cmdOutline = new System.Windows.Forms.MenuItem();
            this.cmdOutlineNone = new System.Windows.Forms.MenuItem();
            this.cmdOutlineWireframe = new System.Windows.Forms.MenuItem();
            this.cmdOutlinePoints = new System.Windows.Forms.MenuItem();
            this.cmdViewOutlineLine1 = new System.Windows.Forms.MenuItem();
            this.cmdOutlineAll = new System.Windows.Forms.MenuItem();
            this.cmdOutlineStep = new System.Windows.Forms.MenuItem();
            this.btnOutlineStep1 = new System.Windows.Forms.MenuItem();
            this.btnOutlineStep2 = new System.Windows.Forms.MenuItem();
            this.btnOutlineStep4 = new System.Windows.Forms.MenuItem();
            this.btnOutlineStep8 = new System.Windows.Forms.MenuItem();
            this.btnOutlineStep16 = new System.Windows.Forms.MenuItem();
            this.btnOutlineStep32 = new System.Windows.Forms.MenuItem();
            this.cmdViewLine2 = new System.Windows.Forms.MenuItem();
            this.cmdUseLightmap = new System.Windows.Forms.MenuItem();
            this.cmdUpdateLightmap = new System.Windows.Forms.MenuItem();
            this.cmdLightmapOptions = new System.Windows.Forms.MenuItem();
            this.cmdLightmapDirectional = new System.Windows.Forms.MenuItem();
            this.cmdLightmapHeight = new System.Windows.Forms.MenuItem();
            this.cmdViewLightmapOptionsLine1 = new System.Windows.Forms.MenuItem();
            this.cmdLightmapSmooth = new System.Windows.Forms.MenuItem();
            this.cmdLightmapFlat = new System.Windows.Forms.MenuItem();
            this.cmdViewLightmapOptionsLine2 = new System.Windows.Forms.MenuItem();
            this.cmdLightmapColor = new System.Windows.Forms.MenuItem();
            this.cmdLightmapGrey = new System.Windows.Forms.MenuItem();
            this.cmdViewLightmapOptionsLine3 = new System.Windows.Forms.MenuItem();
            this.cmdLightmapAutoUpdate = new System.Windows.Forms.MenuItem();
            this.cmdViewLine3 = new System.Windows.Forms.MenuItem();
            this.cmdCulling = new System.Windows.Forms.MenuItem();
            this.cmdDontCull = new System.Windows.Forms.MenuItem();
            this.cmdViewCullingLine1 = new System.Windows.Forms.MenuItem();
            this.cmdCullBackFace = new System.Windows.Forms.MenuItem();
            this.cmdCullFrontFace = new System.Windows.Forms.MenuItem();
            this.cmdViewLine4 = new System.Windows.Forms.MenuItem();
            this.cmdHighlight = new System.Windows.Forms.MenuItem();
            this.cmdHighlightSelection = new System.Windows.Forms.MenuItem();
            this.cmdHighlightTool = new System.Windows.Forms.MenuItem();
            this.cmdHighlightLine1 = new System.Windows.Forms.MenuItem();
            this.cmdHighlightLocked = new System.Windows.Forms.MenuItem();
            this.cmdDisplayFPS = new System.Windows.Forms.MenuItem();
            this.cmdDisplayInfo = new System.Windows.Forms.MenuItem();
            this.cmdViewLine5 = new System.Windows.Forms.MenuItem();
            this.cmdRenderSkybox = new System.Windows.Forms.MenuItem();
            this.cmdRenderWater = new System.Windows.Forms.MenuItem();
            this.cmdRenderCompass = new System.Windows.Forms.MenuItem();
            this.cmdViewLine6 = new System.Windows.Forms.MenuItem();
            this.cmdAntiAliasing = new System.Windows.Forms.MenuItem();
            this.cmdTextureFilter = new System.Windows.Forms.MenuItem();
            this.cmdTextureFilterMipmapped = new System.Windows.Forms.MenuItem();
            this.cmdTextureFilterMipNearest = new System.Windows.Forms.MenuItem();
            this.cmdTextureFilterMipLinear = new System.Windows.Forms.MenuItem();
            this.cmdTextureFilterMipBilinear = new System.Windows.Forms.MenuItem();
            this.cmdTextureFilterMipTrilinear = new System.Windows.Forms.MenuItem();
            this.cmdTextureFilterMipIsotropic = new System.Windows.Forms.MenuItem();
            this.cmdTextureFilterMipAnisotropic = new System.Windows.Forms.MenuItem();
            this.cmdTextureFilterNonMipmapped = new System.Windows.Forms.MenuItem();
            this.cmdTextureFilterNearest = new System.Windows.Forms.MenuItem();
            this.cmdTextureFilterLinear = new System.Windows.Forms.MenuItem();
            this.cmdViewLine7 = new System.Windows.Forms.MenuItem();
            this.cmdResetCamera = new System.Windows.Forms.MenuItem();
            this.cmdWalkOnTerrain = new System.Windows.Forms.MenuItem();
            this.cmdTools = new System.Windows.Forms.MenuItem();
            this.cmdTextures = new System.Windows.Forms.MenuItem();
            this.cmdReplaceTextures = new System.Windows.Forms.MenuItem();
            this.cmdSetTextureLayers = new System.Windows.Forms.MenuItem();
            this.cmdToolsTexturesLine1 = new System.Windows.Forms.MenuItem();
            this.cmdWrapAllFromMarked = new System.Windows.Forms.MenuItem();
            this.cmdSetMarkedAsCurrent = new System.Windows.Forms.MenuItem();
            this.cmdRemoveMark = new System.Windows.Forms.MenuItem();
            this.cmdLocking = new System.Windows.Forms.MenuItem();
            this.cmdLockAllPoints = new System.Windows.Forms.MenuItem();
            this.cmdUnlockAllPoints = new System.Windows.Forms.MenuItem();
            this.cmdInverseLockedPoints = new System.Windows.Forms.MenuItem();
            this.cmdToolsLockingLine1 = new System.Windows.Forms.MenuItem();
            this.cmdLockTerrain = new System.Windows.Forms.MenuItem();
            this.cmdToolsLockingLine2 = new System.Windows.Forms.MenuItem();
            this.cmdIgnoreLockedPoints = new System.Windows.Forms.MenuItem();
            this.cmdToolsLine1 = new System.Windows.Forms.MenuItem();
            this.cmdRadius = new System.Windows.Forms.MenuItem();
            this.cmdRadiusSmall = new System.Windows.Forms.MenuItem();
            this.cmdRadiusMedium = new System.Windows.Forms.MenuItem();
            this.cmdRadiusLarge = new System.Windows.Forms.MenuItem();
            this.cmdToolsLine2 = new System.Windows.Forms.MenuItem();
            this.cmdPointer = new System.Windows.Forms.MenuItem();
            this.cmdRaiseLower = new System.Windows.Forms.MenuItem();
            this.cmdMountainValley = new System.Windows.Forms.MenuItem();
            this.cmdSmooth = new System.Windows.Forms.MenuItem();
            this.cmdNoise = new System.Windows.Forms.MenuItem();
            this.cmdFlatten = new System.Windows.Forms.MenuItem();
            this.cmdCopy = new System.Windows.Forms.MenuItem();
            this.cmdTouchUp = new System.Windows.Forms.MenuItem();
            this.cmdPaintbrush = new System.Windows.Forms.MenuItem();
            this.cmdLock = new System.Windows.Forms.MenuItem();
            this.cmdUnlock = new System.Windows.Forms.MenuItem();
            this.cmdToolsLine3 = new System.Windows.Forms.MenuItem();
            this.cmdOptions = new System.Windows.Forms.MenuItem();
            this.cmdTerrain = new System.Windows.Forms.MenuItem();
            this.cmdSnapToGrid = new System.Windows.Forms.MenuItem();
            this.cmdGridNone = new System.Windows.Forms.MenuItem();
            this.cmdGrid1 = new System.Windows.Forms.MenuItem();
            this.cmdGrid2 = new System.Windows.Forms.MenuItem();
            this.cmdGrid4 = new System.Windows.Forms.MenuItem();
            this.cmdGrid8 = new System.Windows.Forms.MenuItem();
            this.cmdGrid16 = new System.Windows.Forms.MenuItem();
            this.cmdGrid32 = new System.Windows.Forms.MenuItem();
            this.cmdGrid64 = new System.Windows.Forms.MenuItem();
            this.cmdGrid128 = new System.Windows.Forms.MenuItem();
            this.cmdGridCustom = new System.Windows.Forms.MenuItem();
            this.cmdMapLine1 = new System.Windows.Forms.MenuItem();
            this.cmdGenerate = new System.Windows.Forms.MenuItem();
            this.cmdRegenerate = new System.Windows.Forms.MenuItem();
            this.cmdMapLine2 = new System.Windows.Forms.MenuItem();
            this.cmdResize = new System.Windows.Forms.MenuItem();
            this.cmdMapLine3 = new System.Windows.Forms.MenuItem();
            this.cmdMapProperties = new System.Windows.Forms.MenuItem();
            this.cmdHelp = new System.Windows.Forms.MenuItem();
            this.cmdNemsTools = new System.Windows.Forms.MenuItem();
            this.cmdOnlineHelp = new System.Windows.Forms.MenuItem();
            this.cmdHelpLine1 = new System.Windows.Forms.MenuItem();
            this.cmdAbout = new System.Windows.Forms.MenuItem();
            this.statBar = new System.Windows.Forms.StatusBar();
            this.pnlBlank = new System.Windows.Forms.StatusBarPanel();
            this.pnlTool = new System.Windows.Forms.StatusBarPanel();
            this.pnlRadius = new System.Windows.Forms.StatusBarPanel();
            this.pnlGrid = new System.Windows.Forms.StatusBarPanel();
            this.pnlPadding = new System.Windows.Forms.StatusBarPanel();
            this.tbarMain = new System.Windows.Forms.ToolBar();
            this.tcmdNew = new System.Windows.Forms.ToolBarButton();
            this.tcmdOpen = new System.Windows.Forms.ToolBarButton();
            this.tcmdSave = new System.Windows.Forms.ToolBarButton();
            this.tLine1 = new System.Windows.Forms.ToolBarButton();
            this.tcmdUndo = new System.Windows.Forms.ToolBarButton();
            this.tcmdRedo = new System.Windows.Forms.ToolBarButton();
            this.tLine2 = new System.Windows.Forms.ToolBarButton();
            this.tcmdPointer = new System.Windows.Forms.ToolBarButton();
            this.tcmdRaiseLower = new System.Windows.Forms.ToolBarButton();
            this.tcmdMountainValley = new System.Windows.Forms.ToolBarButton();
            this.tcmdSmooth = new System.Windows.Forms.ToolBarButton();
            this.tcmdNoise = new System.Windows.Forms.ToolBarButton();
            this.tcmdFlatten = new System.Windows.Forms.ToolBarButton();
            this.tcmdCopy = new System.Windows.Forms.ToolBarButton();
            this.tcmdTouchUp = new System.Windows.Forms.ToolBarButton();
            this.tcmdPaintbrush = new System.Windows.Forms.ToolBarButton();
            this.tcmdLock = new System.Windows.Forms.ToolBarButton();
            this.tcmdUnlock = new System.Windows.Forms.ToolBarButton();
            this.tLine3 = new System.Windows.Forms.ToolBarButton();
            this.tcmdGrid = new System.Windows.Forms.ToolBarButton();
            this.mnuSnapToGrid = new System.Windows.Forms.ContextMenu();
            this.cmdConGridNone = new System.Windows.Forms.MenuItem();
            this.cmdConGrid1 = new System.Windows.Forms.MenuItem();
            this.cmdConGrid2 = new System.Windows.Forms.MenuItem();
            this.cmdConGrid4 = new System.Windows.Forms.MenuItem();
            this.cmdConGrid8 = new System.Windows.Forms.MenuItem();
            this.cmdConGrid16 = new System.Windows.Forms.MenuItem();
            this.cmdConGrid32 = new System.Windows.Forms.MenuItem();
            this.cmdConGrid64 = new System.Windows.Forms.MenuItem();
            this.cmdConGrid128 = new System.Windows.Forms.MenuItem();
            this.cmdConGridCustom = new System.Windows.Forms.MenuItem();
            this.tcmdRadius = new System.Windows.Forms.ToolBarButton();
            this.mnuEffectiveRadius = new System.Windows.Forms.ContextMenu();
            this.cmdConRadiusSmall = new System.Windows.Forms.MenuItem();
            this.cmdConRadiusMedium = new System.Windows.Forms.MenuItem();
            this.cmdConRadiusLarge = new System.Windows.Forms.MenuItem();
            this.tLine4 = new System.Windows.Forms.ToolBarButton();
            this.tcmdOptions = new System.Windows.Forms.ToolBarButton();
            this.tLine5 = new System.Windows.Forms.ToolBarButton();
            this.tcmdUpdateLightmap = new System.Windows.Forms.ToolBarButton();
            this.imgMainMenu = new System.Windows.Forms.ImageList(this.components);
            this.pic3D = new System.Windows.Forms.PictureBox();
            this.pnlToolPanel = new System.Windows.Forms.Panel();
            this.tabTextureMode = new System.Windows.Forms.TabControl();
            this.tabTexture = new System.Windows.Forms.TabPage();
            this.pnlTexture = new System.Windows.Forms.Panel();
            this.picTexture = new System.Windows.Forms.PictureBox();
            this.lblRecentTextures = new System.Windows.Forms.Label();
            this.cboRecentTextures = new System.Windows.Forms.ComboBox();
            this.cmdTextureBrowse = new System.Windows.Forms.Button();
            this.lblTexture = new System.Windows.Forms.Label();
            this.lblWADFile = new System.Windows.Forms.Label();
            this.cboWADFiles = new System.Windows.Forms.ComboBox();
            this.cboTextures = new System.Windows.Forms.ComboBox();
            this.tabAlignment = new System.Windows.Forms.TabPage();
            this.cmdReset = new System.Windows.Forms.Button();
            this.cmdScaleToFit = new System.Windows.Forms.Button();
            this.lblAngle = new System.Windows.Forms.Label();
            this.numAngle = new System.Windows.Forms.NumericUpDown();
            this.lblVScale = new System.Windows.Forms.Label();
            this.lblUScale = new System.Windows.Forms.Label();
            this.numVScale = new System.Windows.Forms.NumericUpDown();
            this.numUScale = new System.Windows.Forms.NumericUpDown();
            this.lblVShift = new System.Windows.Forms.Label();
            this.lblUShift = new System.Windows.Forms.Label();
            this.numVShift = new System.Windows.Forms.NumericUpDown();
            this.numUShift = new System.Windows.Forms.NumericUpDown();
            this.dlgSaveImage = new System.Windows.Forms.SaveFileDialog();
            this.dlgSaveMAP = new System.Windows.Forms.SaveFileDialog();
            this.dlgSaveTGM = new System.Windows.Forms.SaveFileDialog();
            this.dlgOpenTGM = new System.Windows.Forms.OpenFileDialog();
            this.dlgSaveRMF = new System.Windows.Forms.SaveFileDialog();
            this.dlgSaveT3D = new System.Windows.Forms.SaveFileDialog();
            this.dlgSaveDXF = new System.Windows.Forms.SaveFileDialog();
            this.dlgSaveTXT = new System.Windows.Forms.SaveFileDialog();
            this.dlgSaveVMF = new System.Windows.Forms.SaveFileDialog();
            this.dlgSaveOBJ = new System.Windows.Forms.SaveFileDialog();
            this.dlgSaveSMF = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBlank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPadding)).BeginInit();
            this.pnlToolPanel.SuspendLayout();
            this.tabTextureMode.SuspendLayout();
            this.tabTexture.SuspendLayout();
            this.pnlTexture.SuspendLayout();
            this.tabAlignment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVShift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUShift)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdFile,
            this.cmdEdit,
            this.cmdView,
            this.cmdTools,
            this.cmdTerrain,
            this.cmdHelp});
            this.mnuMain.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // cmdFile
            // 
            this.cmdFile.Index = 0;
            this.cmdFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdNew,
            this.cmdOpen,
            this.cmdFileLine1,
            this.cmdSave,
            this.cmdSaveAs,
            this.cmdFileLine2,
            this.cmdExport,
            this.cmdFileLine3,
            this.cmdRecentMaps,
            this.cmdFileLine4,
            this.cmdExit});
            this.cmdFile.Text = "&File";
            // 
            // cmdNew
            // 
            this.cmdNew.Index = 0;
            this.cmdNew.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.cmdNew.Text = "&New";
            this.cmdNew.Click += new System.EventHandler(cmdNew_Click);
            // 
            // cmdOpen
            // 
            this.cmdOpen.Index = 1;
            this.cmdOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.cmdOpen.Text = "&Open";
            this.cmdOpen.Click += new System.EventHandler(cmdOpen_Click);
            // 
            // cmdFileLine1
            // 
            this.cmdFileLine1.Index = 2;
            this.cmdFileLine1.Text = "-";
            // 
            // cmdSave
            // 
            this.cmdSave.Index = 3;
            this.cmdSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.cmdSave.Text = "&Save";
            this.cmdSave.Click += new System.EventHandler(cmdSave_Click);
            // 
            // cmdSaveAs
            // 
            this.cmdSaveAs.Index = 4;
            this.cmdSaveAs.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.cmdSaveAs.Text = "Save &As...";
            this.cmdSaveAs.Click += new System.EventHandler(cmdSaveAs_Click);
            // 
            // cmdFileLine2
            // 
            this.cmdFileLine2.Index = 5;
            this.cmdFileLine2.Text = "-";
            // 
            // cmdExport
            // 
            this.cmdExport.Index = 6;
            this.cmdExport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdMAPExport,
            this.cmdRMFExport,
            this.cmdVMFExport,
            this.cmdDXFExport,
            this.cmdOBJExport,
            this.cmdSMFExport,
            this.cmdT3DExport,
            this.cmdTXTExport,
            this.cmdImageExport,
            this.cmdFileExportLine1,
            this.cmdExportOptions});
            this.cmdExport.Text = "&Export";
            // 
            // cmdMAPExport
            // 
            this.cmdMAPExport.Index = 0;
            this.cmdMAPExport.Text = ".MAP File";
            this.cmdMAPExport.Click += new System.EventHandler(cmdMAPExport_Click);
            // 
            // cmdRMFExport
            // 
            this.cmdRMFExport.Index = 1;
            this.cmdRMFExport.Text = ".RMF File";
            this.cmdRMFExport.Click += new System.EventHandler(cmdRMFExport_Click);
            // 
            // cmdVMFExport
            // 
            this.cmdVMFExport.Index = 2;
            this.cmdVMFExport.Text = ".VMF File";
            this.cmdVMFExport.Click += new System.EventHandler(cmdVMFExport_Click);
            // 
            // cmdDXFExport
            // 
            this.cmdDXFExport.Index = 3;
            this.cmdDXFExport.Text = ".DXF File";
            this.cmdDXFExport.Click += new System.EventHandler(cmdDXFExport_Click);
            // 
            // cmdT3DExport
            // 
            this.cmdT3DExport.Index = 6;
            this.cmdT3DExport.Text = ".T3D File";
            this.cmdT3DExport.Click += new System.EventHandler(cmdT3DExport_Click);
            // 
            // cmdTXTExport
            // 
            this.cmdTXTExport.Index = 7;
            this.cmdTXTExport.Text = ".TXT File";
            this.cmdTXTExport.Click += new System.EventHandler(cmdTXTExport_Click);
            // 
            // cmdImageExport
            // 
            this.cmdImageExport.Index = 8;
            this.cmdImageExport.Text = "Heightmap";
            this.cmdImageExport.Click += new System.EventHandler(cmdImageExport_Click);
            // 
            // cmdFileExportLine1
            // 
            this.cmdFileExportLine1.Index = 9;
            this.cmdFileExportLine1.Text = "-";
            // 
            // cmdExportOptions
            // 
            this.cmdExportOptions.Index = 10;
            this.cmdExportOptions.Text = "Export &Options";
            this.cmdExportOptions.Click += new System.EventHandler(cmdExportOptions_Click);         
            // 
            // cmdFileLine3
            // 
            this.cmdFileLine3.Index = 7;
            this.cmdFileLine3.Text = "-";
            // 
            // cmdRecentMaps
            // 
            this.cmdRecentMaps.Index = 8;
            this.cmdRecentMaps.Text = "&Recent Maps";
            this.cmdRecentMaps.Visible = false;
            // 
            // cmdFileLine4
            // 
            this.cmdFileLine4.Index = 9;
            this.cmdFileLine4.Text = "-";
            this.cmdFileLine4.Visible = false;
            // 
            // cmdExit
            // 
            this.cmdExit.Index = 10;
            this.cmdExit.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            this.cmdExit.Text = "E&xit";
            this.cmdExit.Click += new System.EventHandler(cmdExit_Click);
            // 
            // cmdEdit
            // 
            this.cmdEdit.Index = 1;
            this.cmdEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdUndo,
            this.cmdRedo,
            this.cmdEditLine1,
            this.cmdPushRevert,
            this.cmdPopRevert});
            this.cmdEdit.Text = "&Edit";
            // 
            // cmdUndo
            // 
            this.cmdUndo.Enabled = false;
            this.cmdUndo.Index = 0;
            this.cmdUndo.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            this.cmdUndo.Text = "&Undo";
            this.cmdUndo.Click += new System.EventHandler(cmdUndo_Click);
            // 
            // cmdRedo
            // 
            this.cmdRedo.Enabled = false;
            this.cmdRedo.Index = 1;
            this.cmdRedo.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftZ;
            this.cmdRedo.Text = "&Redo";
            this.cmdRedo.Click += new System.EventHandler(cmdRedo_Click);
            // 
            // cmdEditLine1
            // 
            this.cmdEditLine1.Index = 2;
            this.cmdEditLine1.Text = "-";
            // 
            // cmdPushRevert
            // 
            this.cmdPushRevert.Index = 3;
            this.cmdPushRevert.Text = "&Push Revert";
            this.cmdPushRevert.Click += new System.EventHandler(cmdPushRevert_Click);
            // 
            // cmdPopRevert
            // 
            this.cmdPopRevert.Enabled = false;
            this.cmdPopRevert.Index = 4;
            this.cmdPopRevert.Text = "&Pop Revert";
            this.cmdPopRevert.Click += new System.EventHandler(cmdPopRevert_Click);
            // 
            // cmdView
            // 
            this.cmdView.Index = 2;
            this.cmdView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdTextured,
            this.cmdSolid,
            this.cmdWireframe,
            this.cmdPoints,
            this.cmdViewLine1,
            this.cmdOutline,
            this.cmdViewLine2,
            this.cmdUseLightmap,
            this.cmdUpdateLightmap,
            this.cmdLightmapOptions,
            this.cmdViewLine3,
            this.cmdCulling,
            this.cmdViewLine4,
            this.cmdHighlight,
            this.cmdDisplayFPS,
            this.cmdDisplayInfo,
            this.cmdViewLine5,
            this.cmdRenderSkybox,
            this.cmdRenderWater,
            this.cmdRenderCompass,
            this.cmdViewLine6,
            this.cmdAntiAliasing,
            this.cmdTextureFilter,
            this.cmdViewLine7,
            this.cmdResetCamera,
            this.cmdWalkOnTerrain});
            this.cmdView.Text = "&View";
            // 
            // cmdTextured
            // 
            this.cmdTextured.Index = 0;
            this.cmdTextured.RadioCheck = true;
            this.cmdTextured.Shortcut = System.Windows.Forms.Shortcut.CtrlT;
            this.cmdTextured.Text = "&Textured";
            this.cmdTextured.Click += new System.EventHandler(cmdTextured_Click);
            // 
            // cmdSolid
            // 
            this.cmdSolid.Index = 1;
            this.cmdSolid.RadioCheck = true;
            this.cmdSolid.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            this.cmdSolid.Text = "&Solid";
            this.cmdSolid.Click += new System.EventHandler(cmdSolid_Click);
            // 
            // cmdWireframe
            // 
            this.cmdWireframe.Index = 2;
            this.cmdWireframe.RadioCheck = true;
            this.cmdWireframe.Shortcut = System.Windows.Forms.Shortcut.CtrlW;
            this.cmdWireframe.Text = "&Wireframe";
            this.cmdWireframe.Click += new System.EventHandler(cmdWireframe_Click);
            // 
            // cmdPoints
            // 
            this.cmdPoints.Index = 3;
            this.cmdPoints.RadioCheck = true;
            this.cmdPoints.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.cmdPoints.Text = "&Points";
            this.cmdPoints.Click += new System.EventHandler(cmdPoints_Click);
            // 
            // cmdViewLine1
            // 
            this.cmdViewLine1.Index = 4;
            this.cmdViewLine1.Text = "-";
            // 
            // cmdOutline
            // 
            this.cmdOutline.Index = 5;
            this.cmdOutline.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdOutlineNone,
            this.cmdOutlineWireframe,
            this.cmdOutlinePoints,
            this.cmdViewOutlineLine1,
            this.cmdOutlineAll,
            this.cmdOutlineStep});
            this.cmdOutline.Text = "&Outline";
            // 
            // cmdOutlineNone
            // 
            this.cmdOutlineNone.Index = 0;
            this.cmdOutlineNone.RadioCheck = true;
            this.cmdOutlineNone.Text = "&None";
            this.cmdOutlineNone.Click += new System.EventHandler(cmdOutlineNone_Click);
            // 
            // cmdOutlineWireframe
            // 
            this.cmdOutlineWireframe.Index = 1;
            this.cmdOutlineWireframe.RadioCheck = true;
            this.cmdOutlineWireframe.Text = "&Wireframe";
            this.cmdOutlineWireframe.Click += new System.EventHandler(cmdOutlineWireframe_Click);
            // 
            // cmdOutlinePoints
            // 
            this.cmdOutlinePoints.Index = 2;
            this.cmdOutlinePoints.RadioCheck = true;
            this.cmdOutlinePoints.Text = "&Points";
            this.cmdOutlinePoints.Click += new System.EventHandler(cmdOutlinePoints_Click);
            // 
            // cmdViewOutlineLine1
            // 
            this.cmdViewOutlineLine1.Index = 3;
            this.cmdViewOutlineLine1.Text = "-";
            // 
            // cmdOutlineAll
            // 
            this.cmdOutlineAll.Index = 4;
            this.cmdOutlineAll.Text = "Outline &All";
            this.cmdOutlineAll.Click += new System.EventHandler(cmdOutlineAll_Click);
            // 
            // cmdOutlineStep
            // 
            this.cmdOutlineStep.Index = 5;
            this.cmdOutlineStep.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.btnOutlineStep1,
            this.btnOutlineStep2,
            this.btnOutlineStep4,
            this.btnOutlineStep8,
            this.btnOutlineStep16,
            this.btnOutlineStep32});
            this.cmdOutlineStep.Text = "Outline &Step";
            // 
            // btnOutlineStep1
            // 
            this.btnOutlineStep1.Index = 0;
            this.btnOutlineStep1.RadioCheck = true;
            this.btnOutlineStep1.Text = "1";
            this.btnOutlineStep1.Click += new System.EventHandler(btnOutlineStep1_Click);
            // 
            // btnOutlineStep2
            // 
            this.btnOutlineStep2.Index = 1;
            this.btnOutlineStep2.RadioCheck = true;
            this.btnOutlineStep2.Text = "2";
            this.btnOutlineStep2.Click += new System.EventHandler(btnOutlineStep2_Click);
            // 
            // btnOutlineStep4
            // 
            this.btnOutlineStep4.Index = 2;
            this.btnOutlineStep4.RadioCheck = true;
            this.btnOutlineStep4.Text = "4";
            this.btnOutlineStep4.Click += new System.EventHandler(btnOutlineStep4_Click);
            // 
            // btnOutlineStep8
            // 
            this.btnOutlineStep8.Index = 3;
            this.btnOutlineStep8.RadioCheck = true;
            this.btnOutlineStep8.Text = "8";
            this.btnOutlineStep8.Click += new System.EventHandler(btnOutlineStep8_Click);
            // 
            // btnOutlineStep16
            // 
            this.btnOutlineStep16.Index = 4;
            this.btnOutlineStep16.RadioCheck = true;
            this.btnOutlineStep16.Text = "16";
            this.btnOutlineStep16.Click += new System.EventHandler(btnOutlineStep16_Click);
            // 
            // btnOutlineStep32
            // 
            this.btnOutlineStep32.Index = 5;
            this.btnOutlineStep32.RadioCheck = true;
            this.btnOutlineStep32.Text = "32";
            this.btnOutlineStep32.Click += new System.EventHandler(btnOutlineStep32_Click);
            // 
            // cmdViewLine2
            // 
            this.cmdViewLine2.Index = 6;
            this.cmdViewLine2.Text = "-";
            // 
            // cmdUseLightmap
            // 
            this.cmdUseLightmap.Index = 7;
            this.cmdUseLightmap.Text = "Use &Lightmap";
            this.cmdUseLightmap.Click += new System.EventHandler(cmdUseLightmap_Click);
            // 
            // cmdUpdateLightmap
            // 
            this.cmdUpdateLightmap.Index = 8;
            this.cmdUpdateLightmap.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftL;
            this.cmdUpdateLightmap.Text = "&Update Lightmap";
            this.cmdUpdateLightmap.Click += new System.EventHandler(cmdUpdateLightmap_Click);
            // 
            // cmdLightmapOptions
            // 
            this.cmdLightmapOptions.Index = 9;
            this.cmdLightmapOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdLightmapDirectional,
            this.cmdLightmapHeight,
            this.cmdViewLightmapOptionsLine1,
            this.cmdLightmapSmooth,
            this.cmdLightmapFlat,
            this.cmdViewLightmapOptionsLine2,
            this.cmdLightmapColor,
            this.cmdLightmapGrey,
            this.cmdViewLightmapOptionsLine3,
            this.cmdLightmapAutoUpdate});
            this.cmdLightmapOptions.Text = "Lightmap &Options";
            // 
            // cmdLightmapDirectional
            // 
            this.cmdLightmapDirectional.Index = 0;
            this.cmdLightmapDirectional.RadioCheck = true;
            this.cmdLightmapDirectional.Text = "&Directional";
            this.cmdLightmapDirectional.Click += new System.EventHandler(cmdLightmapDirectional_Click);
            // 
            // cmdLightmapHeight
            // 
            this.cmdLightmapHeight.Index = 1;
            this.cmdLightmapHeight.RadioCheck = true;
            this.cmdLightmapHeight.Text = "&Height Based";
            this.cmdLightmapHeight.Click += new System.EventHandler(cmdLightmapHeight_Click);
            // 
            // cmdViewLightmapOptionsLine1
            // 
            this.cmdViewLightmapOptionsLine1.Index = 2;
            this.cmdViewLightmapOptionsLine1.Text = "-";
            // 
            // cmdLightmapSmooth
            // 
            this.cmdLightmapSmooth.Index = 3;
            this.cmdLightmapSmooth.RadioCheck = true;
            this.cmdLightmapSmooth.Text = "&Smooth Shaded";
            this.cmdLightmapSmooth.Click += new System.EventHandler(cmdLightmapSmooth_Click);
            // 
            // cmdLightmapFlat
            // 
            this.cmdLightmapFlat.Index = 4;
            this.cmdLightmapFlat.RadioCheck = true;
            this.cmdLightmapFlat.Text = "&Flat Shaded";
            this.cmdLightmapFlat.Click += new System.EventHandler(cmdLightmapFlat_Click);
            // 
            // cmdViewLightmapOptionsLine2
            // 
            this.cmdViewLightmapOptionsLine2.Index = 5;
            this.cmdViewLightmapOptionsLine2.Text = "-";
            // 
            // cmdLightmapColor
            // 
            this.cmdLightmapColor.Index = 6;
            this.cmdLightmapColor.RadioCheck = true;
            this.cmdLightmapColor.Text = "&Color Scale";
            this.cmdLightmapColor.Click += new System.EventHandler(cmdLightmapColor_Click);
            // 
            // cmdLightmapGrey
            // 
            this.cmdLightmapGrey.Index = 7;
            this.cmdLightmapGrey.RadioCheck = true;
            this.cmdLightmapGrey.Text = "&Grey Scale";
            this.cmdLightmapGrey.Click += new System.EventHandler(cmdLightmapGrey_Click);
            // 
            // cmdViewLightmapOptionsLine3
            // 
            this.cmdViewLightmapOptionsLine3.Index = 8;
            this.cmdViewLightmapOptionsLine3.Text = "-";
            // 
            // cmdLightmapAutoUpdate
            // 
            this.cmdLightmapAutoUpdate.Index = 9;
            this.cmdLightmapAutoUpdate.Text = "&Auto Update Lightmap";
            this.cmdLightmapAutoUpdate.Click += new System.EventHandler(cmdLightmapAutoUpdate_Click);
            // 
            // cmdViewLine3
            // 
            this.cmdViewLine3.Index = 10;
            this.cmdViewLine3.Text = "-";
            // 
            // cmdCulling
            // 
            this.cmdCulling.Index = 11;
            this.cmdCulling.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdDontCull,
            this.cmdViewCullingLine1,
            this.cmdCullBackFace,
            this.cmdCullFrontFace});
            this.cmdCulling.Text = "&Culling";
            // 
            // cmdDontCull
            // 
            this.cmdDontCull.Index = 0;
            this.cmdDontCull.RadioCheck = true;
            this.cmdDontCull.Text = "&Don't Cull";
            this.cmdDontCull.Click += new System.EventHandler(cmdDontCull_Click);
            // 
            // cmdViewCullingLine1
            // 
            this.cmdViewCullingLine1.Index = 1;
            this.cmdViewCullingLine1.Text = "-";
            // 
            // cmdCullBackFace
            // 
            this.cmdCullBackFace.Index = 2;
            this.cmdCullBackFace.RadioCheck = true;
            this.cmdCullBackFace.Text = "&Back Face";
            this.cmdCullBackFace.Click += new System.EventHandler(cmdCullBackFace_Click);
            // 
            // cmdCullFrontFace
            // 
            this.cmdCullFrontFace.Index = 3;
            this.cmdCullFrontFace.RadioCheck = true;
            this.cmdCullFrontFace.Text = "&Front Face";
            this.cmdCullFrontFace.Click += new System.EventHandler(cmdCullFrontFace_Click);
            // 
            // cmdViewLine4
            // 
            this.cmdViewLine4.Index = 12;
            this.cmdViewLine4.Text = "-";
            // 
            // cmdHighlight
            // 
            this.cmdHighlight.Index = 13;
            this.cmdHighlight.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdHighlightSelection,
            this.cmdHighlightTool,
            this.cmdHighlightLine1,
            this.cmdHighlightLocked});
            this.cmdHighlight.Text = "&Highlight";
            // 
            // cmdHighlightSelection
            // 
            this.cmdHighlightSelection.Index = 0;
            this.cmdHighlightSelection.Text = "Highlight &Selection";
            this.cmdHighlightSelection.Click += new System.EventHandler(cmdHighlightSelection_Click);
            // 
            // cmdHighlightTool
            // 
            this.cmdHighlightTool.Index = 1;
            this.cmdHighlightTool.Text = "Highlight &Tool";
            this.cmdHighlightTool.Click += new System.EventHandler(cmdHighlightTool_Click);
            // 
            // cmdHighlightLine1
            // 
            this.cmdHighlightLine1.Index = 2;
            this.cmdHighlightLine1.Text = "-";
            // 
            // cmdHighlightLocked
            // 
            this.cmdHighlightLocked.Index = 3;
            this.cmdHighlightLocked.Text = "Highlight &Locked";
            this.cmdHighlightLocked.Click += new System.EventHandler(cmdHighlightLocked_Click);
            // 
            // cmdDisplayFPS
            // 
            this.cmdDisplayFPS.Index = 14;
            this.cmdDisplayFPS.Text = "Display &FPS";
            this.cmdDisplayFPS.Click += new System.EventHandler(cmdDisplayFPS_Click);
            // 
            // cmdDisplayInfo
            // 
            this.cmdDisplayInfo.Index = 15;
            this.cmdDisplayInfo.Text = "Display &Info";
            this.cmdDisplayInfo.Click += new System.EventHandler(cmdDisplayInfo_Click);
            // 
            // cmdViewLine5
            // 
            this.cmdViewLine5.Index = 16;
            this.cmdViewLine5.Text = "-";
            // 
            // cmdRenderSkybox
            // 
            this.cmdRenderSkybox.Index = 17;
            this.cmdRenderSkybox.Text = "Render &Skybox";
            this.cmdRenderSkybox.Click += new System.EventHandler(cmdRenderSkybox_Click);
            // 
            // cmdRenderWater
            // 
            this.cmdRenderWater.Index = 18;
            this.cmdRenderWater.Text = "Render &Water";
            this.cmdRenderWater.Click += new System.EventHandler(cmdRenderWater_Click);
            // 
            // cmdRenderCompass
            // 
            this.cmdRenderCompass.Index = 19;
            this.cmdRenderCompass.Text = "Render &Compass";          
            this.cmdRenderCompass.Click += new System.EventHandler(cmdRenderCompass_Click);
            // 
            // cmdViewLine6
            // 
            this.cmdViewLine6.Index = 20;
            this.cmdViewLine6.Text = "-";
            // 
            // cmdAntiAliasing
            // 
            this.cmdAntiAliasing.Index = 21;
            this.cmdAntiAliasing.Text = "Anti&Aliasing";
            this.cmdAntiAliasing.Click += new System.EventHandler(cmdAntiAliasing_Click);
            // 
            // cmdTextureFilter
            // 
            this.cmdTextureFilter.Index = 22;
            this.cmdTextureFilter.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdTextureFilterMipmapped,
            this.cmdTextureFilterNonMipmapped});
            this.cmdTextureFilter.Text = "&Texture Filter";
            // 
            // cmdTextureFilterMipmapped
            // 
            this.cmdTextureFilterMipmapped.Index = 0;
            this.cmdTextureFilterMipmapped.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdTextureFilterMipNearest,
            this.cmdTextureFilterMipLinear,
            this.cmdTextureFilterMipBilinear,
            this.cmdTextureFilterMipTrilinear,
            this.cmdTextureFilterMipIsotropic,
            this.cmdTextureFilterMipAnisotropic});
            this.cmdTextureFilterMipmapped.Text = "&Mipmapped";
            // 
            // cmdTextureFilterMipNearest
            // 
            this.cmdTextureFilterMipNearest.Index = 0;
            this.cmdTextureFilterMipNearest.RadioCheck = true;
            this.cmdTextureFilterMipNearest.Text = "&Nearest";
            this.cmdTextureFilterMipNearest.Click += new System.EventHandler(cmdTextureFilterMipNearest_Click);
            // 
            // cmdTextureFilterMipLinear
            // 
            this.cmdTextureFilterMipLinear.Index = 1;
            this.cmdTextureFilterMipLinear.RadioCheck = true;
            this.cmdTextureFilterMipLinear.Text = "&Linear";            
            this.cmdTextureFilterMipLinear.Click += new System.EventHandler(cmdTextureFilterMipLinear_Click);
            // 
            // cmdTextureFilterMipBilinear
            // 
            this.cmdTextureFilterMipBilinear.Index = 2;
            this.cmdTextureFilterMipBilinear.RadioCheck = true;
            this.cmdTextureFilterMipBilinear.Text = "&Bi-Linear";
            this.cmdTextureFilterMipBilinear.Click += new System.EventHandler(cmdTextureFilterMipBilinear_Click);
            // 
            // cmdTextureFilterMipTrilinear
            // 
            this.cmdTextureFilterMipTrilinear.Index = 3;
            this.cmdTextureFilterMipTrilinear.RadioCheck = true;
            this.cmdTextureFilterMipTrilinear.Text = "&Tri-Linear";
            this.cmdTextureFilterMipTrilinear.Click += new System.EventHandler(cmdTextureFilterMipTrilinear_Click);
            // 
            // cmdTextureFilterMipIsotropic
            // 
            this.cmdTextureFilterMipIsotropic.Index = 4;
            this.cmdTextureFilterMipIsotropic.RadioCheck = true;
            this.cmdTextureFilterMipIsotropic.Text = "&Isotropic";
            this.cmdTextureFilterMipIsotropic.Click += new System.EventHandler(cmdTextureFilterMipIsotropic_Click);
            // 
            // cmdTextureFilterMipAnisotropic
            // 
            this.cmdTextureFilterMipAnisotropic.Index = 5;
            this.cmdTextureFilterMipAnisotropic.RadioCheck = true;
            this.cmdTextureFilterMipAnisotropic.Text = "&Anisotropic";
            this.cmdTextureFilterMipAnisotropic.Click += new System.EventHandler(cmdTextureFilterMipAnisotropic_Click);
            // 
            // cmdTextureFilterNonMipmapped
            // 
            this.cmdTextureFilterNonMipmapped.Index = 1;
            this.cmdTextureFilterNonMipmapped.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdTextureFilterNearest,
            this.cmdTextureFilterLinear});
            this.cmdTextureFilterNonMipmapped.Text = "&Non-Mipmapped";
            // 
            // cmdTextureFilterNearest
            // 
            this.cmdTextureFilterNearest.Index = 0;
            this.cmdTextureFilterNearest.RadioCheck = true;
            this.cmdTextureFilterNearest.Text = "&Nearest";
            this.cmdTextureFilterNearest.Click += new System.EventHandler(cmdTextureFilterNearest_Click);
            // 
            // cmdTextureFilterLinear
            // 
            this.cmdTextureFilterLinear.Index = 1;
            this.cmdTextureFilterLinear.RadioCheck = true;
            this.cmdTextureFilterLinear.Text = "&Linear";
            this.cmdTextureFilterLinear.Click += new System.EventHandler(cmdTextureFilterLinear_Click);
            // 
            // cmdViewLine7
            // 
            this.cmdViewLine7.Index = 23;
            this.cmdViewLine7.Text = "-";
            // 
            // cmdResetCamera
            // 
            this.cmdResetCamera.Index = 24;
            this.cmdResetCamera.Text = "&Reset Camera";
            this.cmdResetCamera.Click += new System.EventHandler(cmdResetCamera_Click);
            // 
            // cmdWalkOnTerrain
            // 
            this.cmdWalkOnTerrain.Index = 25;
            this.cmdWalkOnTerrain.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftW;
            this.cmdWalkOnTerrain.Text = "&Walk On Terrain";
            this.cmdWalkOnTerrain.Click += new System.EventHandler(cmdWalkOnTerrain_Click);
            // 
            // cmdTools
            // 
            this.cmdTools.Index = 3;
            this.cmdTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdTextures,
            this.cmdLocking,
            this.cmdToolsLine1,
            this.cmdRadius,
            this.cmdToolsLine2,
            this.cmdPointer,
            this.cmdRaiseLower,
            this.cmdMountainValley,
            this.cmdSmooth,
            this.cmdNoise,
            this.cmdFlatten,
            this.cmdCopy,
            this.cmdTouchUp,
            this.cmdPaintbrush,
            this.cmdLock,
            this.cmdUnlock,
            this.cmdToolsLine3,
            this.cmdOptions});
            this.cmdTools.Text = "&Tools";
            // 
            // cmdTextures
            // 
            this.cmdTextures.Index = 0;
            this.cmdTextures.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdReplaceTextures,
            this.cmdSetTextureLayers,
            this.cmdToolsTexturesLine1,
            this.cmdWrapAllFromMarked,
            this.cmdSetMarkedAsCurrent,
            this.cmdRemoveMark});
            this.cmdTextures.Text = "&Textures";
            // 
            // cmdReplaceTextures
            // 
            this.cmdReplaceTextures.Index = 0;
            this.cmdReplaceTextures.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            this.cmdReplaceTextures.Text = "&Replace Textures";
            this.cmdReplaceTextures.Click += new System.EventHandler(cmdReplaceTextures_Click);
            // cmdSetTextureLayers
            this.cmdSetTextureLayers.Index = 1;
            this.cmdSetTextureLayers.Text = "Set Texture &Layers";
            this.cmdSetTextureLayers.Click += new System.EventHandler(cmdSetTextureLayers_Click);     
            // cmdToolsTexturesLine1
            // 
            this.cmdToolsTexturesLine1.Index = 2;
            this.cmdToolsTexturesLine1.Text = "-";
            // 
            // cmdWrapAllFromMarked
            // 
            this.cmdWrapAllFromMarked.Index = 3;
            this.cmdWrapAllFromMarked.Shortcut = System.Windows.Forms.Shortcut.CtrlW;
            this.cmdWrapAllFromMarked.Text = "&Wrap All From Marked";
            this.cmdWrapAllFromMarked.Click += new System.EventHandler(cmdWrapAllFromMarked_Click);
            // 
            // cmdSetMarkedAsCurrent
            // 
            this.cmdSetMarkedAsCurrent.Index = 4;
            this.cmdSetMarkedAsCurrent.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.cmdSetMarkedAsCurrent.Text = "&Set Marked As Current";
            this.cmdSetMarkedAsCurrent.Click += new System.EventHandler(cmdSetMarkedAsCurrent_Click);
            // 
            // cmdRemoveMark
            // 
            this.cmdRemoveMark.Index = 5;
            this.cmdRemoveMark.Text = "&Remove Mark";
            this.cmdRemoveMark.Click += new System.EventHandler(cmdRemoveMark_Click);
            // 
            // cmdLocking
            // 
            this.cmdLocking.Index = 1;
            this.cmdLocking.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdLockAllPoints,
            this.cmdUnlockAllPoints,
            this.cmdInverseLockedPoints,
            this.cmdToolsLockingLine1,
            this.cmdLockTerrain,
            this.cmdToolsLockingLine2,
            this.cmdIgnoreLockedPoints});
            this.cmdLocking.Text = "&Locking";
            // 
            // cmdLockAllPoints
            // 
            this.cmdLockAllPoints.Index = 0;
            this.cmdLockAllPoints.Text = "&Lock All Points";
            this.cmdLockAllPoints.Click += new System.EventHandler(cmdLockAllPoints_Click);
            // 
            // cmdUnlockAllPoints
            // 
            this.cmdUnlockAllPoints.Index = 1;
            this.cmdUnlockAllPoints.Text = "&Unlock All Points";
            this.cmdUnlockAllPoints.Click += new System.EventHandler(cmdUnlockAllPoints_Click);
            // 
            // cmdInverseLockedPoints
            // 
            this.cmdInverseLockedPoints.Index = 2;
            this.cmdInverseLockedPoints.Text = "&Inverse Locked Points";
            this.cmdInverseLockedPoints.Click += new System.EventHandler(cmdInverseLockedPoints_Click);
            // 
            // cmdToolsLockingLine1
            // 
            this.cmdToolsLockingLine1.Index = 3;
            this.cmdToolsLockingLine1.Text = "-";
            // 
            // cmdLockTerrain
            // 
            this.cmdLockTerrain.Index = 4;
            this.cmdLockTerrain.Text = "Lock &Terrain";
            this.cmdLockTerrain.Click += new System.EventHandler(cmdLockTerrain_Click);
            // 
            // cmdToolsLockingLine2
            // 
            this.cmdToolsLockingLine2.Index = 5;
            this.cmdToolsLockingLine2.Text = "-";
            // 
            // cmdIgnoreLockedPoints
            // 
            this.cmdIgnoreLockedPoints.Index = 6;
            this.cmdIgnoreLockedPoints.Text = "&Ignore Locked Points";
            this.cmdIgnoreLockedPoints.Click += new System.EventHandler(cmdIgnoreLockedPoints_Click);
            // 
            // cmdToolsLine1
            // 
            this.cmdToolsLine1.Index = 2;
            this.cmdToolsLine1.Text = "-";
            // 
            // cmdRadius
            // 
            this.cmdRadius.Index = 3;
            this.cmdRadius.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdRadiusSmall,
            this.cmdRadiusMedium,
            this.cmdRadiusLarge});
            this.cmdRadius.Text = "Effective &Radius";
            // 
            // cmdRadiusSmall
            // 
            this.cmdRadiusSmall.Index = 0;
            this.cmdRadiusSmall.RadioCheck = true;
            this.cmdRadiusSmall.Shortcut = System.Windows.Forms.Shortcut.ShiftF1;
            this.cmdRadiusSmall.Text = "&Small";
            this.cmdRadiusSmall.Click += new System.EventHandler(cmdRadiusSmall_Click);
            // 
            // cmdRadiusMedium
            // 
            this.cmdRadiusMedium.Index = 1;
            this.cmdRadiusMedium.RadioCheck = true;
            this.cmdRadiusMedium.Shortcut = System.Windows.Forms.Shortcut.ShiftF2;
            this.cmdRadiusMedium.Text = "&Medium";
            this.cmdRadiusMedium.Click += new System.EventHandler(cmdRadiusMedium_Click);
            // 
            // cmdRadiusLarge
            // 
            this.cmdRadiusLarge.Index = 2;
            this.cmdRadiusLarge.RadioCheck = true;
            this.cmdRadiusLarge.Shortcut = System.Windows.Forms.Shortcut.ShiftF3;
            this.cmdRadiusLarge.Text = "&Large";
            this.cmdRadiusLarge.Click += new System.EventHandler(cmdRadiusLarge_Click);
            // 
            // cmdToolsLine2
            // 
            this.cmdToolsLine2.Index = 4;
            this.cmdToolsLine2.Text = "-";
            // 
            // cmdPointer
            // 
            this.cmdPointer.Index = 5;
            this.cmdPointer.RadioCheck = true;
            this.cmdPointer.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.cmdPointer.Text = "&Pointer";
            this.cmdPointer.Click += new System.EventHandler(cmdPointer_Click);
            // 
            // cmdRaiseLower
            // 
            this.cmdRaiseLower.Index = 6;
            this.cmdRaiseLower.RadioCheck = true;
            this.cmdRaiseLower.Shortcut = System.Windows.Forms.Shortcut.F2;
            this.cmdRaiseLower.Text = "&Raise / Lower";
            this.cmdRaiseLower.Click += new System.EventHandler(cmdRaiseLower_Click);
            // 
            // cmdMountainValley
            // 
            this.cmdMountainValley.Index = 7;
            this.cmdMountainValley.RadioCheck = true;
            this.cmdMountainValley.Shortcut = System.Windows.Forms.Shortcut.F3;
            this.cmdMountainValley.Text = "&Mountain / Valley";
            this.cmdMountainValley.Click += new System.EventHandler(cmdMountainValley_Click);
            // 
            // cmdSmooth
            // 
            this.cmdSmooth.Index = 8;
            this.cmdSmooth.RadioCheck = true;
            this.cmdSmooth.Shortcut = System.Windows.Forms.Shortcut.F4;
            this.cmdSmooth.Text = "&Smooth";
            this.cmdSmooth.Click += new System.EventHandler(cmdSmooth_Click);
            // 
            // cmdNoise
            // 
            this.cmdNoise.Index = 9;
            this.cmdNoise.RadioCheck = true;
            this.cmdNoise.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.cmdNoise.Text = "&Noise";
            this.cmdNoise.Click += new System.EventHandler(cmdNoise_Click);
            // 
            // cmdFlatten
            // 
            this.cmdFlatten.Index = 10;
            this.cmdFlatten.RadioCheck = true;
            this.cmdFlatten.Shortcut = System.Windows.Forms.Shortcut.F6;
            this.cmdFlatten.Text = "&Flatten";
            this.cmdFlatten.Click += new System.EventHandler(cmdFlatten_Click);
            // 
            // cmdCopy
            // 
            this.cmdCopy.Index = 11;
            this.cmdCopy.RadioCheck = true;
            this.cmdCopy.Shortcut = System.Windows.Forms.Shortcut.F7;
            this.cmdCopy.Text = "&Copy";
            this.cmdCopy.Click += new System.EventHandler(cmdCopy_Click);
            // 
            // cmdTouchUp
            // 
            this.cmdTouchUp.Index = 12;
            this.cmdTouchUp.RadioCheck = true;
            this.cmdTouchUp.Shortcut = System.Windows.Forms.Shortcut.F8;
            this.cmdTouchUp.Text = "&Touch-Up";
            this.cmdTouchUp.Click += new System.EventHandler(cmdTouchUp_Click);
            // 
            // cmdPaintbrush
            // 
            this.cmdPaintbrush.Index = 13;
            this.cmdPaintbrush.RadioCheck = true;
            this.cmdPaintbrush.Shortcut = System.Windows.Forms.Shortcut.F9;
            this.cmdPaintbrush.Text = "&Paintbrush";
            this.cmdPaintbrush.Click += new System.EventHandler(cmdPaintbrush_Click);
            // 
            // cmdLock
            // 
            this.cmdLock.Index = 14;
            this.cmdLock.RadioCheck = true;
            this.cmdLock.Shortcut = System.Windows.Forms.Shortcut.F10;
            this.cmdLock.Text = "Lock";
            this.cmdLock.Click += new System.EventHandler(cmdLock_Click);
            // 
            // cmdUnlock
            // 
            this.cmdUnlock.Index = 15;
            this.cmdUnlock.RadioCheck = true;
            this.cmdUnlock.Shortcut = System.Windows.Forms.Shortcut.F11;
            this.cmdUnlock.Text = "UnLock";
            this.cmdUnlock.Click += new System.EventHandler(cmdUnlock_Click);
            // 
            // cmdToolsLine3
            // 
            this.cmdToolsLine3.Index = 16;
            this.cmdToolsLine3.Text = "-";
            // 
            // cmdOptions
            // 
            this.cmdOptions.Index = 17;
            this.cmdOptions.Text = "&Options";
            this.cmdOptions.Click += new System.EventHandler(cmdOptions_Click);
            // 
            // cmdTerrain
            // 
            this.cmdTerrain.Index = 4;
            this.cmdTerrain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdSnapToGrid,
            this.cmdMapLine1,
            this.cmdGenerate,
            this.cmdRegenerate,
            this.cmdMapLine2,
            this.cmdResize,
            this.cmdMapLine3,
            this.cmdMapProperties});
            this.cmdTerrain.Text = "&Terrain";
            // 
            // cmdSnapToGrid
            // 
            this.cmdSnapToGrid.Index = 0;
            this.cmdSnapToGrid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdGridNone,
            this.cmdGrid1,
            this.cmdGrid2,
            this.cmdGrid4,
            this.cmdGrid8,
            this.cmdGrid16,
            this.cmdGrid32,
            this.cmdGrid64,
            this.cmdGrid128,
            this.cmdGridCustom});
            this.cmdSnapToGrid.Text = "Snap To &Grid";
            // 
            // cmdGridNone
            // 
            this.cmdGridNone.Index = 0;
            this.cmdGridNone.RadioCheck = true;
            this.cmdGridNone.Text = "&None";
            this.cmdGridNone.Click += new System.EventHandler(cmdGridNone_Click);
            // 
            // cmdGrid1
            // 
            this.cmdGrid1.Index = 1;
            this.cmdGrid1.RadioCheck = true;
            this.cmdGrid1.Text = "1";
            this.cmdGrid1.Click += new System.EventHandler(cmdGrid1_Click);
            // 
            // cmdGrid2
            // 
            this.cmdGrid2.Index = 2;
            this.cmdGrid2.RadioCheck = true;
            this.cmdGrid2.Text = "2";
            this.cmdGrid2.Click += new System.EventHandler(cmdGrid2_Click);
            // 
            // cmdGrid4
            // 
            this.cmdGrid4.Index = 3;
            this.cmdGrid4.RadioCheck = true;
            this.cmdGrid4.Text = "4";
            this.cmdGrid4.Click += new System.EventHandler(cmdGrid4_Click);
            // 
            // cmdGrid8
            // 
            this.cmdGrid8.Index = 4;
            this.cmdGrid8.RadioCheck = true;
            this.cmdGrid8.Text = "8";
            this.cmdGrid8.Click += new System.EventHandler(cmdGrid8_Click);
            // 
            // cmdGrid16
            // 
            this.cmdGrid16.Index = 5;
            this.cmdGrid16.RadioCheck = true;
            this.cmdGrid16.Text = "16";
            this.cmdGrid16.Click += new System.EventHandler(cmdGrid16_Click);
            // 
            // cmdGrid32
            // 
            this.cmdGrid32.Index = 6;
            this.cmdGrid32.RadioCheck = true;
            this.cmdGrid32.Text = "32";
            this.cmdGrid32.Click += new System.EventHandler(cmdGrid32_Click);
            // 
            // cmdGrid64
            // 
            this.cmdGrid64.Index = 7;
            this.cmdGrid64.RadioCheck = true;
            this.cmdGrid64.Text = "64";
            this.cmdGrid64.Click += new System.EventHandler(cmdGrid64_Click);
            // 
            // cmdGrid128
            // 
            this.cmdGrid128.Index = 8;
            this.cmdGrid128.RadioCheck = true;
            this.cmdGrid128.Text = "128";
            this.cmdGrid128.Click += new System.EventHandler(cmdGrid128_Click);
            // 
            // cmdGridCustom
            // 
            this.cmdGridCustom.Index = 9;
            this.cmdGridCustom.RadioCheck = true;
            this.cmdGridCustom.Text = "&Custom Grid";
            this.cmdGridCustom.Click += new System.EventHandler(cmdGridCustom_Click);
            // 
            // cmdMapLine1
            // 
            this.cmdMapLine1.Index = 1;
            this.cmdMapLine1.Text = "-";
            // 
            // cmdGenerate
            // 
            this.cmdGenerate.Index = 2;
            this.cmdGenerate.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
            this.cmdGenerate.Text = "&Generate";
            this.cmdGenerate.Click += new System.EventHandler(cmdGenerate_Click);
            // 
            // cmdRegenerate
            // 
            this.cmdRegenerate.Index = 3;
            this.cmdRegenerate.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftG;
            this.cmdRegenerate.Text = "&Regenerate";
            this.cmdRegenerate.Click += new System.EventHandler(cmdRegenerate_Click);
            // 
            // cmdMapLine2
            // 
            this.cmdMapLine2.Index = 4;
            this.cmdMapLine2.Text = "-";
            // 
            // cmdResize
            // 
            this.cmdResize.Index = 5;
            this.cmdResize.Text = "&Resize";
            this.cmdResize.Click += new System.EventHandler(cmdResize_Click);
            // 
            // cmdMapLine3
            // 
            this.cmdMapLine3.Index = 6;
            this.cmdMapLine3.Text = "-";
            // 
            // cmdMapProperties
            // 
            this.cmdMapProperties.Index = 7;
            this.cmdMapProperties.Text = "&Properties";
            this.cmdMapProperties.Click += new System.EventHandler(cmdMapProperties_Click);
            // 
            // cmdHelp
            // 
            this.cmdHelp.Index = 5;
            this.cmdHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdNemsTools,
            this.cmdOnlineHelp,
            this.cmdHelpLine1,
            this.cmdAbout});
            this.cmdHelp.Text = "&Help";
            // 
            // cmdNemsTools
            // 
            this.cmdNemsTools.Index = 0;
            this.cmdNemsTools.Text = "&Elsatra's Tools";
            this.cmdNemsTools.Click += new System.EventHandler(cmdNemsTools_Click);
            // 
            // cmdOnlineHelp
            // 
            this.cmdOnlineHelp.Index = 1;
            this.cmdOnlineHelp.Text = "&Online Help";
            this.cmdOnlineHelp.Click += new System.EventHandler(cmdOnlineHelp_Click);
            // 
            // cmdHelpLine1
            // 
            this.cmdHelpLine1.Index = 2;
            this.cmdHelpLine1.Text = "-";
            // 
            // cmdAbout
            // 
            this.cmdAbout.Index = 3;
            this.cmdAbout.Text = "&About";
            this.cmdAbout.Click += new System.EventHandler(cmdAbout_Click);
            // 
            // statBar
            // 
            this.statBar.Location = new System.Drawing.Point(0, 361);
            this.statBar.Name = "statBar";
            this.statBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.pnlBlank,
            this.pnlTool,
            this.pnlRadius,
            this.pnlGrid,
            this.pnlPadding});
            this.statBar.ShowPanels = true;
            this.statBar.Size = new System.Drawing.Size(524, 16);
            this.statBar.TabIndex = 0;
            // 
            // pnlBlank
            // 
            this.pnlBlank.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.pnlBlank.Width = 395;
            // 
            // pnlTool
            // 
            this.pnlTool.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.pnlTool.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.pnlTool.Text = "Pointer";
            this.pnlTool.ToolTipText = "Current Tool";
            this.pnlTool.Width = 50;
            // 
            // pnlRadius
            // 
            this.pnlRadius.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.pnlRadius.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.pnlRadius.Text = "N/A";
            this.pnlRadius.ToolTipText = "Tool\'s Effective Radius";
            this.pnlRadius.Width = 33;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.pnlGrid.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.pnlGrid.Text = "0";
            this.pnlGrid.ToolTipText = "Snap To Gid";
            this.pnlGrid.Width = 20;
            // 
            // pnlPadding
            // 
            this.pnlPadding.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.pnlPadding.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            this.pnlPadding.Width = 10;
            // 
            // tbarMain
            // 
            this.tbarMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbarMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tcmdNew,
            this.tcmdOpen,
            this.tcmdSave,
            this.tLine1,
            this.tcmdUndo,
            this.tcmdRedo,
            this.tLine2,
            this.tcmdPointer,
            this.tcmdRaiseLower,
            this.tcmdMountainValley,
            this.tcmdSmooth,
            this.tcmdNoise,
            this.tcmdFlatten,
            this.tcmdCopy,
            this.tcmdTouchUp,
            this.tcmdPaintbrush,
            this.tcmdLock,
            this.tcmdUnlock,
            this.tLine3,
            this.tcmdGrid,
            this.tcmdRadius,
            this.tLine4,
            this.tcmdOptions,
            this.tLine5,
            this.tcmdUpdateLightmap});
            this.tbarMain.ButtonSize = new System.Drawing.Size(16, 16);
            this.tbarMain.DropDownArrows = true;
            this.tbarMain.ImageList = this.imgMainMenu;
            this.tbarMain.Location = new System.Drawing.Point(0, 0);
            this.tbarMain.Name = "tbarMain";
            this.tbarMain.ShowToolTips = true;
            this.tbarMain.Size = new System.Drawing.Size(524, 28);
            this.tbarMain.TabIndex = 1;
            this.tbarMain.Wrappable = false;
            this.tbarMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(tbarMain_ButtonClick);
            this.tbarMain.KeyDown += new System.Windows.Forms.KeyEventHandler(tbarMain_KeyDown);
            // 
            // tcmdNew
            // 
            this.tcmdNew.ImageIndex = 0;
            this.tcmdNew.ToolTipText = "Start New Terrain";
            // 
            // tcmdOpen
            // 
            this.tcmdOpen.ImageIndex = 1;
            this.tcmdOpen.ToolTipText = "Open Saved Terrain";
            // 
            // tcmdSave
            // 
            this.tcmdSave.ImageIndex = 2;
            this.tcmdSave.ToolTipText = "Save Terrain";
            // 
            // tLine1
            // 
            this.tLine1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tcmdUndo
            // 
            this.tcmdUndo.Enabled = false;
            this.tcmdUndo.ImageIndex = 3;
            this.tcmdUndo.ToolTipText = "Undo Action";
            // 
            // tcmdRedo
            // 
            this.tcmdRedo.Enabled = false;
            this.tcmdRedo.ImageIndex = 4;
            this.tcmdRedo.ToolTipText = "Redo Action";
            // 
            // tLine2
            // 
            this.tLine2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tcmdPointer
            // 
            this.tcmdPointer.ImageIndex = 5;
            this.tcmdPointer.Pushed = true;
            this.tcmdPointer.ToolTipText = "Pointer";
            // 
            // tcmdRaiseLower
            // 
            this.tcmdRaiseLower.ImageIndex = 6;
            this.tcmdRaiseLower.ToolTipText = "Raise / Lower Tool";
            // 
            // tcmdMountainValley
            // 
            this.tcmdMountainValley.ImageIndex = 7;
            this.tcmdMountainValley.ToolTipText = "Mountain / Valley Tool";
            // 
            // tcmdSmooth
            // 
            this.tcmdSmooth.ImageIndex = 8;
            this.tcmdSmooth.ToolTipText = "Smooth Tool";
            // 
            // tcmdNoise
            // 
            this.tcmdNoise.ImageIndex = 9;
            this.tcmdNoise.ToolTipText = "Noise Tool";
            // 
            // tcmdFlatten
            // 
            this.tcmdFlatten.ImageIndex = 10;
            this.tcmdFlatten.ToolTipText = "Flatten Tool";
            // 
            // tcmdCopy
            // 
            this.tcmdCopy.ImageIndex = 11;
            this.tcmdCopy.ToolTipText = "Copy Tool";
            // 
            // tcmdTouchUp
            // 
            this.tcmdTouchUp.ImageIndex = 12;
            this.tcmdTouchUp.ToolTipText = "Touch-Up Tool";
            // 
            // tcmdPaintbrush
            // 
            this.tcmdPaintbrush.ImageIndex = 13;
            this.tcmdPaintbrush.ToolTipText = "Paint Brush Tool";
            // 
            // tcmdLock
            // 
            this.tcmdLock.ImageIndex = 14;
            this.tcmdLock.ToolTipText = "Vertex Lock Tool";
            // 
            // tcmdUnlock
            // 
            this.tcmdUnlock.ImageIndex = 15;
            this.tcmdUnlock.ToolTipText = "Vertex Unlock Tool";
            // 
            // tLine3
            // 
            this.tLine3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tcmdGrid
            // 
            this.tcmdGrid.DropDownMenu = this.mnuSnapToGrid;
            this.tcmdGrid.ImageIndex = 16;
            this.tcmdGrid.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.tcmdGrid.ToolTipText = "Grid \'Snap To\' Size";
            // 
            // mnuSnapToGrid
            // 
            this.mnuSnapToGrid.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdConGridNone,
            this.cmdConGrid1,
            this.cmdConGrid2,
            this.cmdConGrid4,
            this.cmdConGrid8,
            this.cmdConGrid16,
            this.cmdConGrid32,
            this.cmdConGrid64,
            this.cmdConGrid128,
            this.cmdConGridCustom});
            // 
            // cmdConGridNone
            // 
            this.cmdConGridNone.Index = 0;
            this.cmdConGridNone.RadioCheck = true;
            this.cmdConGridNone.Text = "&None";
            this.cmdConGridNone.Click += new System.EventHandler(cmdGridNone_Click);
            // 
            // cmdConGrid1
            // 
            this.cmdConGrid1.Index = 1;
            this.cmdConGrid1.RadioCheck = true;
            this.cmdConGrid1.Text = "1";
            this.cmdConGrid1.Click += new System.EventHandler(cmdGrid1_Click);
            // 
            // cmdConGrid2
            // 
            this.cmdConGrid2.Index = 2;
            this.cmdConGrid2.RadioCheck = true;
            this.cmdConGrid2.Text = "2";
            this.cmdConGrid2.Click += new System.EventHandler(cmdGrid2_Click);
            // 
            // cmdConGrid4
            // 
            this.cmdConGrid4.Index = 3;
            this.cmdConGrid4.RadioCheck = true;
            this.cmdConGrid4.Text = "4";
            this.cmdConGrid4.Click += new System.EventHandler(cmdGrid4_Click);
            // 
            // cmdConGrid8
            // 
            this.cmdConGrid8.Index = 4;
            this.cmdConGrid8.RadioCheck = true;
            this.cmdConGrid8.Text = "8";
            this.cmdConGrid8.Click += new System.EventHandler(cmdGrid8_Click);
            // 
            // cmdConGrid16
            // 
            this.cmdConGrid16.Index = 5;
            this.cmdConGrid16.RadioCheck = true;
            this.cmdConGrid16.Text = "16";
            this.cmdConGrid16.Click += new System.EventHandler(cmdGrid16_Click);
            // 
            // cmdConGrid32
            // 
            this.cmdConGrid32.Index = 6;
            this.cmdConGrid32.RadioCheck = true;
            this.cmdConGrid32.Text = "32";
            this.cmdConGrid32.Click += new System.EventHandler(cmdGrid32_Click);
            // 
            // cmdConGrid64
            // 
            this.cmdConGrid64.Index = 7;
            this.cmdConGrid64.RadioCheck = true;
            this.cmdConGrid64.Text = "64";
            this.cmdConGrid64.Click += new System.EventHandler(cmdGrid64_Click);
            // 
            // cmdConGrid128
            // 
            this.cmdConGrid128.Index = 8;
            this.cmdConGrid128.RadioCheck = true;
            this.cmdConGrid128.Text = "128";
            this.cmdConGrid128.Click += new System.EventHandler(cmdGrid128_Click);
            // 
            // cmdConGridCustom
            // 
            this.cmdConGridCustom.Index = 9;
            this.cmdConGridCustom.RadioCheck = true;
            this.cmdConGridCustom.Text = "&Custom Grid";
            this.cmdConGridCustom.Click += new System.EventHandler(cmdGridCustom_Click);
            // 
            // tcmdRadius
            // 
            this.tcmdRadius.DropDownMenu = this.mnuEffectiveRadius;
            this.tcmdRadius.ImageIndex = 17;
            this.tcmdRadius.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.tcmdRadius.ToolTipText = "Effective Tool Radius";
            // 
            // mnuEffectiveRadius
            // 
            this.mnuEffectiveRadius.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmdConRadiusSmall,
            this.cmdConRadiusMedium,
            this.cmdConRadiusLarge});
            // 
            // cmdConRadiusSmall
            // 
            this.cmdConRadiusSmall.Index = 0;
            this.cmdConRadiusSmall.Text = "&Small";
            this.cmdConRadiusSmall.Click += new System.EventHandler(cmdRadiusSmall_Click);
            // 
            // cmdConRadiusMedium
            // 
            this.cmdConRadiusMedium.Index = 1;
            this.cmdConRadiusMedium.Text = "&Medium";
            this.cmdConRadiusMedium.Click += new System.EventHandler(cmdRadiusMedium_Click);
            // 
            // cmdConRadiusLarge
            // 
            this.cmdConRadiusLarge.Index = 2;
            this.cmdConRadiusLarge.Text = "&Large";
            this.cmdConRadiusLarge.Click += new System.EventHandler(cmdRadiusLarge_Click);
            // 
            // tLine4
            // 
            this.tLine4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tcmdOptions
            // 
            this.tcmdOptions.ImageIndex = 18;
            this.tcmdOptions.ToolTipText = "Options";

            this.tLine5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;

            this.tcmdUpdateLightmap.ImageIndex = 19;
            this.tcmdUpdateLightmap.ToolTipText = "Update Lightmap";
            // 
            // imgMainMenu
            // 
            this.imgMainMenu.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imgMainMenu.ImageSize = new System.Drawing.Size(16, 16);
            this.imgMainMenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgMainMenu.ImageStream")));
            this.imgMainMenu.TransparentColor = System.Drawing.Color.White;
            // 
            // pic3D
            // 
            this.pic3D.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.pic3D.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pic3D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pic3D.Location = new System.Drawing.Point(160, 25);
            this.pic3D.Name = "pic3D";
            this.pic3D.Size = new System.Drawing.Size(368, 336);
            this.pic3D.TabIndex = 2;
            this.pic3D.TabStop = false;
            this.pic3D.Resize += new System.EventHandler(pic3D_Resize);
            this.pic3D.Paint += new System.Windows.Forms.PaintEventHandler(pic3D_Paint);
            this.pic3D.MouseUp += new System.Windows.Forms.MouseEventHandler(pic3D_MouseUp);
            this.pic3D.MouseMove += new System.Windows.Forms.MouseEventHandler(pic3D_MouseMove);
            this.pic3D.MouseDown += new System.Windows.Forms.MouseEventHandler(pic3D_MouseDown);
            // 
            // pnlToolPanel
            // 
            this.pnlToolPanel.BackColor = System.Drawing.SystemColors.Control;
            this.pnlToolPanel.Controls.Add(this.tabTextureMode);
            this.pnlToolPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlToolPanel.Location = new System.Drawing.Point(0, 28);
            this.pnlToolPanel.Name = "pnlToolPanel";
            this.pnlToolPanel.Size = new System.Drawing.Size(160, 333);
            this.pnlToolPanel.TabIndex = 3;
            // 
            // tabTextureMode
            // 
            this.tabTextureMode.Controls.Add(this.tabTexture);
            this.tabTextureMode.Controls.Add(this.tabAlignment);
            this.tabTextureMode.Location = new System.Drawing.Point(8, 8);
            this.tabTextureMode.Name = "tabTextureMode";
            this.tabTextureMode.SelectedIndex = 0;
            this.tabTextureMode.Size = new System.Drawing.Size(148, 320);
            this.tabTextureMode.TabIndex = 10;
            this.tabTextureMode.TabStop = false;
            // 
            // tabTexture
            // 
            this.tabTexture.Controls.Add(this.pnlTexture);
            this.tabTexture.Controls.Add(this.lblRecentTextures);
            this.tabTexture.Controls.Add(this.cboRecentTextures);
            this.tabTexture.Controls.Add(this.cmdTextureBrowse);
            this.tabTexture.Controls.Add(this.lblTexture);
            this.tabTexture.Controls.Add(this.lblWADFile);
            this.tabTexture.Controls.Add(this.cboWADFiles);
            this.tabTexture.Controls.Add(this.cboTextures);
            this.tabTexture.Location = new System.Drawing.Point(4, 22);
            this.tabTexture.Name = "tabTexture";
            this.tabTexture.Size = new System.Drawing.Size(140, 294);
            this.tabTexture.TabIndex = 0;
            this.tabTexture.Text = "Texture";
            // 
            // pnlTexture
            // 
            this.pnlTexture.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pnlTexture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTexture.Controls.Add(this.picTexture);
            this.pnlTexture.Location = new System.Drawing.Point(6, 8);
            this.pnlTexture.Name = "pnlTexture";
            this.pnlTexture.Size = new System.Drawing.Size(128, 128);
            this.pnlTexture.TabIndex = 17;
            // 
            // picTexture
            // 
            this.picTexture.BackColor = System.Drawing.SystemColors.Control;
            this.picTexture.Location = new System.Drawing.Point(0, 0);
            this.picTexture.Name = "picTexture";
            this.picTexture.Size = new System.Drawing.Size(128, 128);
            this.picTexture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTexture.TabIndex = 1;
            this.picTexture.TabStop = false;
            // 
            // lblRecentTextures
            // 
            this.lblRecentTextures.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblRecentTextures.Location = new System.Drawing.Point(6, 224);
            this.lblRecentTextures.Name = "lblRecentTextures";
            this.lblRecentTextures.Size = new System.Drawing.Size(128, 16);
            this.lblRecentTextures.TabIndex = 16;
            this.lblRecentTextures.Text = "Recent Textures:";
            // 
            // cboRecentTextures
            // 
            this.cboRecentTextures.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRecentTextures.Location = new System.Drawing.Point(6, 240);
            this.cboRecentTextures.Name = "cboRecentTextures";
            this.cboRecentTextures.Size = new System.Drawing.Size(128, 21);
            this.cboRecentTextures.TabIndex = 15;
            this.cboRecentTextures.TabStop = false;
            this.cboRecentTextures.SelectedIndexChanged += new System.EventHandler(cboRecentTextures_SelectedIndexChanged);
            // 
            // cmdTextureBrowse
            // 
            this.cmdTextureBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdTextureBrowse.Location = new System.Drawing.Point(62, 266);
            this.cmdTextureBrowse.Name = "cmdTextureBrowse";
            this.cmdTextureBrowse.Size = new System.Drawing.Size(72, 24);
            this.cmdTextureBrowse.TabIndex = 14;
            this.cmdTextureBrowse.TabStop = false;
            this.cmdTextureBrowse.Text = "Browse...";
            this.cmdTextureBrowse.Click += new System.EventHandler(cmdTextureBrowse_Click);
            // 
            // lblTexture
            // 
            this.lblTexture.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTexture.Location = new System.Drawing.Point(6, 184);
            this.lblTexture.Name = "lblTexture";
            this.lblTexture.Size = new System.Drawing.Size(128, 16);
            this.lblTexture.TabIndex = 13;
            this.lblTexture.Text = "Texture:";
            // 
            // lblWADFile
            // 
            this.lblWADFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblWADFile.Location = new System.Drawing.Point(6, 144);
            this.lblWADFile.Name = "lblWADFile";
            this.lblWADFile.Size = new System.Drawing.Size(128, 16);
            this.lblWADFile.TabIndex = 12;
            this.lblWADFile.Text = "WAD File:";
            // 
            // cboWADFiles
            // 
            this.cboWADFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWADFiles.Location = new System.Drawing.Point(6, 160);
            this.cboWADFiles.Name = "cboWADFiles";
            this.cboWADFiles.Size = new System.Drawing.Size(128, 21);
            this.cboWADFiles.Sorted = true;
            this.cboWADFiles.TabIndex = 11;
            this.cboWADFiles.TabStop = false;
            this.cboWADFiles.SelectedIndexChanged += new System.EventHandler(cboWADFiles_SelectedIndexChanged);
            // 
            // cboTextures
            // 
            this.cboTextures.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTextures.Location = new System.Drawing.Point(6, 200);
            this.cboTextures.Name = "cboTextures";
            this.cboTextures.Size = new System.Drawing.Size(128, 21);
            this.cboTextures.Sorted = true;
            this.cboTextures.TabIndex = 10;
            this.cboTextures.TabStop = false;
            this.cboTextures.SelectedIndexChanged += new System.EventHandler(cboTextures_SelectedIndexChanged);
            // 
            // tabAlignment
            // 
            this.tabAlignment.Controls.Add(this.cmdReset);
            this.tabAlignment.Controls.Add(this.cmdScaleToFit);
            this.tabAlignment.Controls.Add(this.lblAngle);
            this.tabAlignment.Controls.Add(this.numAngle);
            this.tabAlignment.Controls.Add(this.lblVScale);
            this.tabAlignment.Controls.Add(this.lblUScale);
            this.tabAlignment.Controls.Add(this.numVScale);
            this.tabAlignment.Controls.Add(this.numUScale);
            this.tabAlignment.Controls.Add(this.lblVShift);
            this.tabAlignment.Controls.Add(this.lblUShift);
            this.tabAlignment.Controls.Add(this.numVShift);
            this.tabAlignment.Controls.Add(this.numUShift);
            this.tabAlignment.Location = new System.Drawing.Point(4, 22);
            this.tabAlignment.Name = "tabAlignment";
            this.tabAlignment.Size = new System.Drawing.Size(140, 294);
            this.tabAlignment.TabIndex = 1;
            this.tabAlignment.Text = "Alignment";
            // 
            // cmdReset
            // 
            this.cmdReset.Enabled = false;
            this.cmdReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdReset.Location = new System.Drawing.Point(62, 128);
            this.cmdReset.Name = "cmdReset";
            this.cmdReset.Size = new System.Drawing.Size(72, 24);
            this.cmdReset.TabIndex = 16;
            this.cmdReset.TabStop = false;
            this.cmdReset.Text = "&Reset";
            this.cmdReset.Click += new System.EventHandler(cmdReset_Click);
            // 
            // cmdScaleToFit
            // 
            this.cmdScaleToFit.Enabled = false;
            this.cmdScaleToFit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdScaleToFit.Location = new System.Drawing.Point(62, 160);
            this.cmdScaleToFit.Name = "cmdScaleToFit";
            this.cmdScaleToFit.Size = new System.Drawing.Size(72, 24);
            this.cmdScaleToFit.TabIndex = 15;
            this.cmdScaleToFit.TabStop = false;
            this.cmdScaleToFit.Text = "Scale To &Fit";
            this.cmdScaleToFit.Click += new System.EventHandler(cmdScaleToFit_Click);
            // 
            // lblAngle
            // 
            this.lblAngle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAngle.Location = new System.Drawing.Point(6, 104);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new System.Drawing.Size(48, 20);
            this.lblAngle.TabIndex = 9;
            this.lblAngle.Text = "Rotation:";
            this.lblAngle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numAngle
            // 
            this.numAngle.DecimalPlaces = 2;
            this.numAngle.Enabled = false;
            this.numAngle.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numAngle.Location = new System.Drawing.Point(62, 104);
            this.numAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numAngle.Minimum = new decimal(new int[] {
            360,
            0,
            0,
            -2147483648});
            this.numAngle.Name = "numAngle";
            this.numAngle.Size = new System.Drawing.Size(72, 20);
            this.numAngle.TabIndex = 8;
            this.numAngle.TabStop = false;
            this.numAngle.ValueChanged += new System.EventHandler(numAngle_ValueChanged);
            // 
            // lblVScale
            // 
            this.lblVScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblVScale.Location = new System.Drawing.Point(6, 80);
            this.lblVScale.Name = "lblVScale";
            this.lblVScale.Size = new System.Drawing.Size(48, 20);
            this.lblVScale.TabIndex = 7;
            this.lblVScale.Text = "V Scale:";
            this.lblVScale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUScale
            // 
            this.lblUScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblUScale.Location = new System.Drawing.Point(6, 56);
            this.lblUScale.Name = "lblUScale";
            this.lblUScale.Size = new System.Drawing.Size(48, 20);
            this.lblUScale.TabIndex = 6;
            this.lblUScale.Text = "U Scale:";
            this.lblUScale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numVScale
            // 
            this.numVScale.DecimalPlaces = 2;
            this.numVScale.Enabled = false;
            this.numVScale.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.numVScale.Location = new System.Drawing.Point(62, 80);
            this.numVScale.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numVScale.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            -2147483648});
            this.numVScale.Name = "numVScale";
            this.numVScale.Size = new System.Drawing.Size(72, 20);
            this.numVScale.TabIndex = 5;
            this.numVScale.TabStop = false;
            this.numVScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numVScale.ValueChanged += new System.EventHandler(numVScale_ValueChanged);
            // 
            // numUScale
            // 
            this.numUScale.DecimalPlaces = 2;
            this.numUScale.Enabled = false;
            this.numUScale.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.numUScale.Location = new System.Drawing.Point(62, 56);
            this.numUScale.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numUScale.Minimum = new decimal(new int[] {
            1024,
            0,
            0,
            -2147483648});
            this.numUScale.Name = "numUScale";
            this.numUScale.Size = new System.Drawing.Size(72, 20);
            this.numUScale.TabIndex = 4;
            this.numUScale.TabStop = false;
            this.numUScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUScale.ValueChanged += new System.EventHandler(numUScale_ValueChanged);
            // 
            // lblVShift
            // 
            this.lblVShift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblVShift.Location = new System.Drawing.Point(6, 32);
            this.lblVShift.Name = "lblVShift";
            this.lblVShift.Size = new System.Drawing.Size(48, 20);
            this.lblVShift.TabIndex = 3;
            this.lblVShift.Text = "V Shift:";
            this.lblVShift.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUShift
            // 
            this.lblUShift.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblUShift.Location = new System.Drawing.Point(6, 8);
            this.lblUShift.Name = "lblUShift";
            this.lblUShift.Size = new System.Drawing.Size(48, 20);
            this.lblUShift.TabIndex = 2;
            this.lblUShift.Text = "U Shift:";
            this.lblUShift.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numVShift
            // 
            this.numVShift.DecimalPlaces = 2;
            this.numVShift.Enabled = false;
            this.numVShift.Location = new System.Drawing.Point(62, 32);
            this.numVShift.Maximum = new decimal(new int[] {
            32768,
            0,
            0,
            0});
            this.numVShift.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.numVShift.Name = "numVShift";
            this.numVShift.Size = new System.Drawing.Size(72, 20);
            this.numVShift.TabIndex = 1;
            this.numVShift.TabStop = false;
            this.numVShift.ValueChanged += new System.EventHandler(numVShift_ValueChanged);
            // 
            // numUShift
            // 
            this.numUShift.DecimalPlaces = 2;
            this.numUShift.Enabled = false;
            this.numUShift.Location = new System.Drawing.Point(62, 8);
            this.numUShift.Maximum = new decimal(new int[] {
            32768,
            0,
            0,
            0});
            this.numUShift.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.numUShift.Name = "numUShift";
            this.numUShift.Size = new System.Drawing.Size(72, 20);
            this.numUShift.TabIndex = 0;
            this.numUShift.TabStop = false;
            this.numUShift.ValueChanged += new System.EventHandler(numUShift_ValueChanged);
            // 
            // dlgSaveImage
            // 
            this.dlgSaveImage.DefaultExt = "bmp";
            this.dlgSaveImage.FileName = "image";
            this.dlgSaveImage.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg";
            this.dlgSaveImage.Title = "Export Heightmap";
            // 
            // dlgSaveMAP
            // 
            this.dlgSaveMAP.DefaultExt = "map";
            this.dlgSaveMAP.FileName = "map";
            this.dlgSaveMAP.Filter = "Quake Map File (*.map)|*.map";
            this.dlgSaveMAP.Title = "Export Terrain";
            // 
            // dlgSaveTGM
            // 
            this.dlgSaveTGM.DefaultExt = "tgm";
            this.dlgSaveTGM.FileName = "terrain";
            this.dlgSaveTGM.Filter = "Terrain Generator Map File (*.tgm)|*.tgm";
            this.dlgSaveTGM.Title = "Save Terrain";
            // 
            // dlgOpenTGM
            // 
            this.dlgOpenTGM.Filter = "Terrain Generator Map File (*.tgm)|*.tgm";
            this.dlgOpenTGM.Title = "Open Terrain";
            // 
            // dlgSaveRMF
            // 
            this.dlgSaveRMF.DefaultExt = "rmf";
            this.dlgSaveRMF.FileName = "map";
            this.dlgSaveRMF.Filter = "Hammer/Worldcraft Maps (*.rmf)|*.rmf";
            this.dlgSaveRMF.Title = "Export Terrain";
            // 
            // dlgSaveT3D
            // 
            this.dlgSaveT3D.DefaultExt = "t3d";
            this.dlgSaveT3D.FileName = "map";
            this.dlgSaveT3D.Filter = "Unreal Map File (*.t3d)|*.t3d";
            this.dlgSaveT3D.Title = "Export Terrain";
            // 
            // dlgSaveDXF
            // 
            this.dlgSaveDXF.DefaultExt = "dxf";
            this.dlgSaveDXF.FileName = "map";
            this.dlgSaveDXF.Filter = "AutoCAD DXF File (*.dxf)|*.dxf";
            this.dlgSaveDXF.Title = "Export Terrain";
            // 
            // dlgSaveTXT
            // 
            this.dlgSaveTXT.DefaultExt = "txt";
            this.dlgSaveTXT.FileName = "map";
            this.dlgSaveTXT.Filter = "Text Files (*.txt)|*.txt";
            this.dlgSaveTXT.Title = "Export Terrain";
            // 
            // dlgSaveVMF
            // 
            this.dlgSaveVMF.DefaultExt = "vmf";
            this.dlgSaveVMF.FileName = "map";
            this.dlgSaveVMF.Filter = "Hammer Maps (*.vmf)|*.vmf";
            this.dlgSaveVMF.Title = "Export Terrain";
            // 
            // dlgSaveOBJ
            // 
            this.dlgSaveOBJ.DefaultExt = "obj";
            this.dlgSaveOBJ.FileName = "map";
            this.dlgSaveOBJ.Filter = "Wavefront OBJ File (*.obj)|*.obj";
            this.dlgSaveOBJ.Title = "Export Terrain";
            this.dlgSaveOBJ.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // cmdOBJExport
            // 
            this.cmdOBJExport.Index = 4;
            this.cmdOBJExport.Text = ".OBJ File";
            this.cmdOBJExport.Click += new System.EventHandler(cmdOBJExport_Click);
            // 
            // dlgSaveSMF
            // 
            this.dlgSaveSMF.DefaultExt = "smf";
            this.dlgSaveSMF.FileName = "map";
            this.dlgSaveSMF.Filter = "SMF File (*.smf)|*.smf";
            this.dlgSaveSMF.Title = "Export Terrain";
            // 
            // cmdSMFExport
            // 
            this.cmdSMFExport.Index = 5;
            this.cmdSMFExport.Text = ".SMF File";
            this.cmdSMFExport.Click += new System.EventHandler(cmdSMFExport_Click);
            // 
            // frmTerraGen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(524, 377);
            this.Controls.Add(this.pnlToolPanel);
            this.Controls.Add(this.pic3D);
            this.Controls.Add(this.tbarMain);
            this.Controls.Add(this.statBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mnuMain;
            this.Name = "frmTerraGen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Elsatra\'s Mega 3D Terrain Generator";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmTerraGen_Closing);
            this.Load += new System.EventHandler(this.frmTerraGen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBlank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPadding)).EndInit();
            this.pnlToolPanel.ResumeLayout(false);
            this.tabTextureMode.ResumeLayout(false);
            this.tabTexture.ResumeLayout(false);
            this.pnlTexture.ResumeLayout(false);
            this.tabAlignment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVShift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUShift)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
