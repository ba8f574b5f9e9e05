/*
 * Builds and wires up a Windows Forms window around one shared engine. The constructor creates a
 * single clsConfig, a TG.Engine.clsEngine built from it, the TGM reader/writer, the exporter and
 * every dialog form. Each of them gets that same Engine, and where needed the same Config and
 * BrowseTextures instance, so they all act on one shared state rather than on copies of their own.
 * After everything exists it loads tg.ini from the application's config folder, then subscribes to
 * engine events whose handlers refresh the window. InitializeComponent fills the long list of
 * control fields and must run before anything else. Dispose releases the designer's component
 * container before handing off to the base form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TG.Forms {
	public partial class frmTerraGen : System.Windows.Forms.Form {
		#region Instance variables.
		/// <summary>
		/// Settings object created once in the constructor and passed to Engine, CustomGrid and
		/// Options, so all three hold the same instance. It exists before OpenConfigFile runs.
		/// </summary>
		clsConfig Config;
		
		/// <summary>
		/// Dialog forms are each constructed once in the constructor and kept in these fields for
		/// the window's lifetime rather than created each time they are shown. Options also
		/// receives this window itself and the shared BrowseTextures instance.
		/// </summary>
		frmOptions Options;
		frmNew New;
		/// <summary>
		/// This single browse dialog is handed to ReplaceTextures, TextureLayers and Options, so
		/// those three share one instance. It must therefore be constructed before any of them.
		/// </summary>
		frmBrowseTextures BrowseTextures;
		frmReplaceTextures ReplaceTextures;
		frmTextureLayers TextureLayers;
		frmTerrain Terrain;
		frmResize ResizeTerrain;
		frmProperties Properties;
		frmCustomGrid CustomGrid;
		frmAbout About;

		/// <summary>
		/// Holds the array given to the constructor. It is stored as the last setup step and the
		/// constructor does not otherwise examine it.
		/// </summary>
		string[] args;
		/// <summary>
		/// Flag that the constructor leaves false once construction finishes.
		/// </summary>
		bool bEditingRecentCombo;
		#endregion

		#region Controls.
		// Menu items.
		private System.Windows.Forms.MenuItem cmdFile;
		private System.Windows.Forms.MenuItem cmdNew;
		private System.Windows.Forms.MenuItem cmdOpen;
		private System.Windows.Forms.MenuItem cmdSave;
		private System.Windows.Forms.MenuItem cmdSaveAs;
		private System.Windows.Forms.MenuItem cmdExport;
		private System.Windows.Forms.MenuItem cmdExit;
		private System.Windows.Forms.MenuItem cmdMAPExport;
		private System.Windows.Forms.MenuItem cmdDXFExport;
		private System.Windows.Forms.MenuItem cmdT3DExport;
		private System.Windows.Forms.MenuItem cmdExportOptions;
		private System.Windows.Forms.StatusBar statBar;
		private System.Windows.Forms.MenuItem cmdEdit;
		private System.Windows.Forms.MenuItem cmdUndo;
		private System.Windows.Forms.MenuItem cmdRedo;
		private System.Windows.Forms.MenuItem cmdView;
		private System.Windows.Forms.MenuItem cmdTextured;
		private System.Windows.Forms.MenuItem cmdSolid;
		private System.Windows.Forms.MenuItem cmdWireframe;
		private System.Windows.Forms.MenuItem cmdPoints;
		private System.Windows.Forms.MenuItem cmdOutline;
		private System.Windows.Forms.MenuItem cmdOutlineWireframe;
		private System.Windows.Forms.MenuItem cmdOutlinePoints;
		private System.Windows.Forms.MenuItem cmdOutlineNone;
		private System.Windows.Forms.MenuItem cmdUseLightmap;
		private System.Windows.Forms.MenuItem cmdLightmapOptions;
		private System.Windows.Forms.MenuItem cmdLightmapDirectional;
		private System.Windows.Forms.MenuItem cmdLightmapHeight;
		private System.Windows.Forms.MenuItem cmdLightmapSmooth;
		private System.Windows.Forms.MenuItem cmdLightmapFlat;
		private System.Windows.Forms.MenuItem cmdLightmapColor;
		private System.Windows.Forms.MenuItem cmdLightmapGrey;
		private System.Windows.Forms.MenuItem cmdUpdateLightmap;
		private System.Windows.Forms.MenuItem cmdLightmapAutoUpdate;
		private System.Windows.Forms.MenuItem cmdHighlight;
		private System.Windows.Forms.MenuItem cmdHighlightTool;
		private System.Windows.Forms.MenuItem cmdHighlightLocked;
		private System.Windows.Forms.MenuItem cmdDisplayFPS;
		private System.Windows.Forms.MenuItem cmdDisplayInfo;
		private System.Windows.Forms.MenuItem cmdRenderSkybox;
		private System.Windows.Forms.MenuItem cmdTextureFilter;
		private System.Windows.Forms.MenuItem cmdTextureFilterLinear;
		private System.Windows.Forms.MenuItem cmdWalkOnTerrain;
		private System.Windows.Forms.MenuItem cmdTools;
		private System.Windows.Forms.MenuItem cmdRadius;
		private System.Windows.Forms.MenuItem cmdRaiseLower;
		private System.Windows.Forms.MenuItem cmdMountainValley;
		private System.Windows.Forms.MenuItem cmdSmooth;
		private System.Windows.Forms.MenuItem cmdNoise;
		private System.Windows.Forms.MenuItem cmdFlatten;
		private System.Windows.Forms.MenuItem cmdTouchUp;
		private System.Windows.Forms.MenuItem cmdUnlockAllPoints;
		private System.Windows.Forms.MenuItem cmdIgnoreLockedPoints;
		private System.Windows.Forms.MenuItem cmdSnapToGrid;
		private System.Windows.Forms.MenuItem cmdGrid1;
		private System.Windows.Forms.MenuItem cmdGrid2;
		private System.Windows.Forms.MenuItem cmdGrid4;
		private System.Windows.Forms.MenuItem cmdGrid8;
		private System.Windows.Forms.MenuItem cmdGrid16;
		private System.Windows.Forms.MenuItem cmdGrid32;
		private System.Windows.Forms.MenuItem cmdGrid64;
		private System.Windows.Forms.MenuItem cmdGrid128;
		private System.Windows.Forms.MenuItem cmdGridCustom;
		private System.Windows.Forms.MenuItem cmdFileLine1;
		private System.Windows.Forms.MenuItem cmdFileLine2;
		private System.Windows.Forms.MenuItem cmdEditLine1;
		private System.Windows.Forms.MenuItem cmdViewLine1;
		private System.Windows.Forms.MenuItem cmdViewLine2;
		private System.Windows.Forms.MenuItem cmdViewLine3;
		private System.Windows.Forms.MenuItem cmdViewLine4;
		private System.Windows.Forms.MenuItem cmdToolsLine1;
		private System.Windows.Forms.MenuItem cmdMapProperties;
		private System.Windows.Forms.MenuItem cmdHelp;
		private System.Windows.Forms.MenuItem cmdOnlineHelp;
		private System.Windows.Forms.MenuItem cmdHelpLine1;
		private System.Windows.Forms.MenuItem cmdAbout;
		private System.Windows.Forms.MainMenu mnuMain;
		private System.Windows.Forms.MenuItem cmdMapLine1;
		private System.Windows.Forms.MenuItem cmdViewLightmapOptionsLine1;
		private System.Windows.Forms.MenuItem cmdViewLightmapOptionsLine2;
		private System.Windows.Forms.MenuItem cmdViewLightmapOptionsLine3;
		private System.Windows.Forms.MenuItem cmdViewCullingLine1;
		private System.Windows.Forms.MenuItem cmdFileExportLine1;
		private System.Windows.Forms.MenuItem cmdFileLine3;
		private System.Windows.Forms.MenuItem cmdFileLine4;
		private System.Windows.Forms.MenuItem cmdCulling;
		private System.Windows.Forms.MenuItem cmdDontCull;
		private System.Windows.Forms.ImageList imgMainMenu;
		private System.Windows.Forms.ToolBar tbarMain;
		private System.Windows.Forms.ToolBarButton tcmdNew;
		private System.Windows.Forms.ToolBarButton tcmdOpen;
		private System.Windows.Forms.ToolBarButton tcmdSave;
		private System.Windows.Forms.ToolBarButton tLine1;
		private System.Windows.Forms.ToolBarButton tcmdUndo;
		private System.Windows.Forms.ToolBarButton tcmdRedo;
		private System.Windows.Forms.ToolBarButton tLine2;
		private System.Windows.Forms.ToolBarButton tcmdRaiseLower;
		private System.Windows.Forms.ToolBarButton tcmdMountainValley;
		private System.Windows.Forms.ToolBarButton tcmdSmooth;
		private System.Windows.Forms.ToolBarButton tcmdNoise;
		private System.Windows.Forms.ToolBarButton tcmdFlatten;
		private System.Windows.Forms.ToolBarButton tcmdTouchUp;
		private System.Windows.Forms.ToolBarButton tLine3;
		private System.Windows.Forms.ToolBarButton tcmdGrid;
		private System.Windows.Forms.ToolBarButton tcmdRadius;
		private System.Windows.Forms.ToolBarButton tLine4;
		private System.Windows.Forms.ToolBarButton tcmdUpdateLightmap;
		private System.Windows.Forms.ToolBarButton tLine5;
		private System.Windows.Forms.MenuItem cmdAntiAliasing;
		private System.Windows.Forms.PictureBox pic3D;
		private System.Windows.Forms.MenuItem cmdTerrain;
		private System.Windows.Forms.MenuItem cmdRenderWater;
		private System.Windows.Forms.Panel pnlToolPanel;
		private System.Windows.Forms.MenuItem cmdViewLine6;
		private System.Windows.Forms.MenuItem cmdViewLine7;
		private System.Windows.Forms.MenuItem cmdRenderCompass;
		private System.Windows.Forms.MenuItem cmdViewLine5;
		private System.Windows.Forms.MenuItem cmdCullBackFace;
		private System.Windows.Forms.MenuItem cmdCullFrontFace;
		private System.Windows.Forms.ToolBarButton tcmdPointer;
		private System.Windows.Forms.MenuItem cmdPointer;
		private System.Windows.Forms.MenuItem cmdPaintbrush;
		private System.Windows.Forms.ToolBarButton tcmdPaintbrush;
		private System.Windows.Forms.MenuItem cmdReplaceTextures;
		private System.Windows.Forms.MenuItem cmdSetTextureLayers;
		private System.Windows.Forms.MenuItem cmdTextures;
		private System.Windows.Forms.MenuItem cmdLocking;
		private System.Windows.Forms.MenuItem cmdToolsLine2;
		private System.Windows.Forms.MenuItem cmdToolsLine3;
		private System.Windows.Forms.MenuItem cmdHighlightSelection;
		private System.Windows.Forms.MenuItem cmdHighlightLine1;
		private System.Windows.Forms.MenuItem cmdTextureFilterNearest;
		private System.Windows.Forms.MenuItem cmdTextureFilterMipNearest;
		private System.Windows.Forms.MenuItem cmdTextureFilterMipLinear;
		private System.Windows.Forms.MenuItem cmdTextureFilterMipBilinear;
		private System.Windows.Forms.MenuItem cmdTextureFilterMipTrilinear;
		private System.Windows.Forms.MenuItem cmdTextureFilterMipIsotropic;
		private System.Windows.Forms.MenuItem cmdTextureFilterMipAnisotropic;
		private System.Windows.Forms.StatusBarPanel pnlGrid;
		private System.Windows.Forms.StatusBarPanel pnlTool;
		private System.Windows.Forms.StatusBarPanel pnlRadius;
		private System.Windows.Forms.StatusBarPanel pnlPadding;
		private System.Windows.Forms.TabPage tabTexture;
		private System.Windows.Forms.Label lblRecentTextures;
		private System.Windows.Forms.ComboBox cboRecentTextures;
		private System.Windows.Forms.Button cmdTextureBrowse;
		private System.Windows.Forms.Label lblTexture;
		private System.Windows.Forms.Label lblWADFile;
		private System.Windows.Forms.ComboBox cboWADFiles;
		private System.Windows.Forms.ComboBox cboTextures;
		private System.Windows.Forms.Panel pnlTexture;
		private System.Windows.Forms.PictureBox picTexture;
		private System.Windows.Forms.TabControl tabTextureMode;
		private System.Windows.Forms.TabPage tabAlignment;
		private System.Windows.Forms.NumericUpDown numUShift;
		private System.Windows.Forms.NumericUpDown numVShift;
		private System.Windows.Forms.Label lblUShift;
		private System.Windows.Forms.Label lblVShift;
		private System.Windows.Forms.Label lblVScale;
		private System.Windows.Forms.Label lblUScale;
		private System.Windows.Forms.NumericUpDown numVScale;
		private System.Windows.Forms.NumericUpDown numUScale;
		private System.Windows.Forms.Label lblAngle;
		private System.Windows.Forms.NumericUpDown numAngle;
		private System.Windows.Forms.Button cmdScaleToFit;
		private System.Windows.Forms.Button cmdReset;
		private System.Windows.Forms.MenuItem cmdWrapAllFromMarked;
		private System.Windows.Forms.MenuItem cmdOptions;
		private System.Windows.Forms.MenuItem cmdToolsTexturesLine1;
		private System.Windows.Forms.MenuItem cmdRemoveMark;
		private System.Windows.Forms.MenuItem cmdGenerate;
		private System.Windows.Forms.MenuItem cmdRegenerate;
		private System.Windows.Forms.MenuItem cmdMapLine2;
		private System.Windows.Forms.MenuItem cmdRadiusSmall;
		private System.Windows.Forms.MenuItem cmdRadiusMedium;
		private System.Windows.Forms.MenuItem cmdRadiusLarge;
		private System.Windows.Forms.ToolBarButton tcmdLock;
		private System.Windows.Forms.ToolBarButton tcmdUnlock;
		private System.Windows.Forms.MenuItem cmdLock;
		private System.Windows.Forms.MenuItem cmdUnlock;
		private System.Windows.Forms.MenuItem cmdPushRevert;
		private System.Windows.Forms.MenuItem cmdPopRevert;
		private System.Windows.Forms.ToolBarButton tcmdOptions;
		private System.Windows.Forms.MenuItem cmdRMFExport;
		private System.Windows.Forms.SaveFileDialog dlgSaveImage;
		private System.Windows.Forms.MenuItem cmdImageExport;
		private System.Windows.Forms.MenuItem cmdResetCamera;
		private System.Windows.Forms.SaveFileDialog dlgSaveMAP;
		private System.Windows.Forms.SaveFileDialog dlgSaveTGM;
		private System.Windows.Forms.OpenFileDialog dlgOpenTGM;
		private System.Windows.Forms.StatusBarPanel pnlBlank;
		private System.Windows.Forms.MenuItem cmdTextureFilterMipmapped;
		private System.Windows.Forms.MenuItem cmdTextureFilterNonMipmapped;
		private System.Windows.Forms.SaveFileDialog dlgSaveRMF;
		private System.Windows.Forms.MenuItem cmdGridNone;
		/// <summary>
		/// Context menu whose items mirror the grid-size choices of the Tools menu, from none
		/// through 128 plus custom, as a separate set of MenuItem objects.
		/// </summary>
		private System.Windows.Forms.ContextMenu mnuSnapToGrid;
		private System.Windows.Forms.MenuItem cmdConGridNone;
		private System.Windows.Forms.MenuItem cmdConGrid1;
		private System.Windows.Forms.MenuItem cmdConGrid2;
		private System.Windows.Forms.MenuItem cmdConGrid4;
		private System.Windows.Forms.MenuItem cmdConGrid8;
		private System.Windows.Forms.MenuItem cmdConGrid16;
		private System.Windows.Forms.MenuItem cmdConGrid32;
		private System.Windows.Forms.MenuItem cmdConGrid64;
		private System.Windows.Forms.MenuItem cmdConGrid128;
		private System.Windows.Forms.MenuItem cmdConGridCustom;
		/// <summary>
		/// Context menu holding its own small, medium and large radius items, separate from the
		/// Tools menu radius items.
		/// </summary>
		private System.Windows.Forms.ContextMenu mnuEffectiveRadius;
		private System.Windows.Forms.MenuItem cmdConRadiusSmall;
		private System.Windows.Forms.MenuItem cmdConRadiusMedium;
		private System.Windows.Forms.MenuItem cmdConRadiusLarge;
		private System.Windows.Forms.SaveFileDialog dlgSaveT3D;
		private System.Windows.Forms.SaveFileDialog dlgSaveDXF;
		private System.Windows.Forms.MenuItem cmdRecentMaps;
		private System.Windows.Forms.SaveFileDialog dlgSaveTXT;
		private System.Windows.Forms.MenuItem cmdTXTExport;
		private System.Windows.Forms.MenuItem cmdNemsTools;
		private System.Windows.Forms.MenuItem cmdMapLine3;
		private System.Windows.Forms.MenuItem cmdResize;
		private System.Windows.Forms.MenuItem cmdSetMarkedAsCurrent;
		private System.Windows.Forms.MenuItem cmdLockAllPoints;
		private System.Windows.Forms.MenuItem cmdToolsLockingLine1;
		private System.Windows.Forms.MenuItem cmdViewOutlineLine1;
		private System.Windows.Forms.MenuItem cmdOutlineAll;
		private System.Windows.Forms.MenuItem cmdInverseLockedPoints;
		private System.Windows.Forms.MenuItem cmdCopy;
		private System.Windows.Forms.ToolBarButton tcmdCopy;
		private System.Windows.Forms.MenuItem cmdVMFExport;
		private System.Windows.Forms.SaveFileDialog dlgSaveVMF;
		private System.Windows.Forms.MenuItem cmdOutlineStep;
		private System.Windows.Forms.MenuItem btnOutlineStep1;
		private System.Windows.Forms.MenuItem btnOutlineStep2;
		private System.Windows.Forms.MenuItem btnOutlineStep4;
		private System.Windows.Forms.MenuItem btnOutlineStep8;
		private System.Windows.Forms.MenuItem btnOutlineStep16;
		private System.Windows.Forms.MenuItem btnOutlineStep32;
		private System.Windows.Forms.MenuItem cmdToolsLockingLine2;
		private System.Windows.Forms.MenuItem cmdLockTerrain;
		private System.Windows.Forms.SaveFileDialog dlgSaveOBJ;
		private System.Windows.Forms.MenuItem cmdOBJExport;
		private System.Windows.Forms.SaveFileDialog dlgSaveSMF;
		private System.Windows.Forms.MenuItem cmdSMFExport;
		/// <summary>
		/// Container that designer-generated components are registered in. Dispose releases it
		/// together with everything it holds, and it checks for null first because the container
		/// may not have been created.
		/// </summary>
		private System.ComponentModel.IContainer components;

		// TGM IO & Exportation.
		private TG.Engine.clsEngine Engine;
		/// <summary>
		/// Built right after Engine from that same instance, so file reading and writing work on
		/// the engine state the dialogs also use.
		/// </summary>
		private TG.File_IO.clsTGM TGM;
		/// <summary>
		/// Also built from the shared Engine, so exports are made from the same engine state the
		/// dialogs edit.
		/// </summary>
		private TG.File_IO.clsExportation Exportation;
		#endregion

		/// <summary>
		/// Every object here is constructed only after the objects it takes as arguments.
		/// Reordering these lines would pass a null field into a constructor.
		/// </summary>
		public frmTerraGen(string[] args) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Must come first: Engine, CustomGrid and Options all take this instance as a
			// constructor argument.
			Config = new clsConfig();

			// Must exist before TGM, Exportation and every dialog below, since each is handed this
			// instance. Together they form a single shared engine.
			Engine = new TG.Engine.clsEngine( Config );
			TGM = new TG.File_IO.clsTGM( Engine );
			Exportation = new TG.File_IO.clsExportation( Engine );

			// Each dialog receives the shared Engine, so a change made through any one of them
			// acts on the same state the others see.
			New = new frmNew( Engine );
			// Constructed ahead of ReplaceTextures, TextureLayers and Options because all three
			// take this instance as an argument.
			BrowseTextures = new frmBrowseTextures( Engine );
			ReplaceTextures = new frmReplaceTextures( Engine, BrowseTextures);
			TextureLayers = new frmTextureLayers( Engine, BrowseTextures);
			Terrain = new frmTerrain( Engine );
			ResizeTerrain = new frmResize( Engine );
			Properties = new frmProperties( Engine );
			// Takes only Config, not Engine, unlike the other dialogs here.
			CustomGrid = new frmCustomGrid( Config );
			// Constructed after BrowseTextures and after Engine, since it needs both, plus this
			// window and Config.
			Options = new frmOptions( Config, Engine, this, BrowseTextures );
			// Takes no arguments and does not depend on the shared objects.
			About = new frmAbout();
			
			// Called only after Config, Engine and every dialog field have been assigned, so none
			// of them is null while it runs. StartupPath has no trailing separator, which is why
			// the literal begins with a backslash; the result is the file tg.ini in the config
			// subfolder of the executable's directory.
			OpenConfigFile( Application.StartupPath + "\\config\\tg.ini" );

			// Subscriptions are made after OpenConfigFile, so any MarkedChanged or undo/redo event
			// raised during that call does not reach these handlers.
			Engine.Tools.MarkedChanged += new TG.Terrain.EventHandler(Tools_MarkedChanged);
			Engine.UndoRedoManager.CurrentUndoRedoChanged += new TG.UndoRedo.EventHandler( CurrentUndoRedoChanged );
			// TextureChanged reuses the Tools_MarkedChanged handler, so a texture change from the
			// undo/redo manager gets the same response as a MarkedChanged raised by Tools.
			Engine.UndoRedoManager.TextureChanged += new TG.UndoRedo.EventHandler( Tools_MarkedChanged );

			// Assigned only after all other setup, so nothing above can see the arguments.
			this.args = args;			

			// Set explicitly as the last step, although a bool field already defaults to false.
			bEditingRecentCombo = false;
		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// disposing is true for an explicit Dispose call and false when called from a
			// finalizer. Other managed objects are released only in the true case, since during
			// finalization they may already have been collected.
			if( disposing ) {	
				if(components != null) {
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the base Form always releases its own
			// resources.
			base.Dispose(disposing);
		}
	}
}
