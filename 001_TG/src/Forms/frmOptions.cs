/*
 * Holds the state of an options dialog: references to the shared config, engine, main form and
 * texture browser, the controls for each settings page, and a displacement sub-dialog that this
 * form owns. The constructor stores the four references it is given. It then builds the sub-dialog
 * from the same engine and texture browser and passes it to frmTerraGen.HideAsClose, all before
 * InitializeComponent runs. Dispose releases the component container and the sub-dialog only on
 * the explicit disposal path, then always defers to the base Form.
 */
using System.Windows.Forms;

namespace TG.Forms {
	public partial class frmOptions : Form {
		/// <summary>
		/// Taken as given from the constructor argument, with no null check, so a null config is
		/// only noticed where it is first used.
		/// </summary>
		private clsConfig Config;
		/// <summary>
		/// The same engine object is handed to the displacement dialog in the constructor, so both
		/// forms see one engine's state rather than separate copies.
		/// </summary>
		private TG.Engine.clsEngine Engine;
		/// <summary>
		/// Reference to the main form instance; the static frmTerraGen.HideAsClose call in the
		/// constructor goes through the class, not through this field.
		/// </summary>
		private frmTerraGen TerraGen;
		/// <summary>
		/// The same browser instance is shared with the displacement dialog, so both dialogs work
		/// through one texture browser.
		/// </summary>
		private frmBrowseTextures BrowseTextures;
		/// <summary>
		/// Owned by this form: created in the constructor and disposed in Dispose only when
		/// disposing is true.
		/// </summary>
		private frmVMFDisplacementOptions VMFDisplacementOptions;

		/// <summary>
		/// cmdCancel, cmdOK and cmdApply are the dialog's three command buttons.
		/// </summary>
		private System.Windows.Forms.Button cmdCancel;
		/// <summary>
		/// These tab pages, together with tabEditorTextures, tabDefaultTextures, tabCopy and tabVMF
		/// further down, are the pages that hold the individual settings groups.
		/// </summary>
		private System.Windows.Forms.TabPage tabCamera;
		private System.Windows.Forms.TabPage tabTextures;
		private System.Windows.Forms.TabPage tabTools;
		private System.Windows.Forms.TabPage tabExportation;
		private System.Windows.Forms.TabPage tabGeneral;
		private System.Windows.Forms.GroupBox grpTextureGroups;
		/// <summary>
		/// Paired with the add, remove and move buttons below, which carry the TextureGroup name.
		/// </summary>
		private System.Windows.Forms.ListBox lstTextureGroups;
		private System.Windows.Forms.Button cmdRemoveTextureGroup;
		private System.Windows.Forms.GroupBox grpGeneral;
		private System.Windows.Forms.NumericUpDown numRecentMaps;
		private System.Windows.Forms.Label lblRecentMaps;
		/// <summary>
		/// Its counterpart input is numUndoRedoLevels further down; the label and the input are
		/// named differently.
		/// </summary>
		private System.Windows.Forms.Label lblUndoLevels;
		private System.Windows.Forms.TabPage tabEditorTextures;
		private System.Windows.Forms.GroupBox grpTools;
		private System.Windows.Forms.GroupBox grpExportation;
		private System.Windows.Forms.GroupBox grpCamera;
		private System.Windows.Forms.GroupBox grpEditorTextures;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdApply;
		/// <summary>
		/// The only control field declared public, so code outside this class can reach the main
		/// tab control directly, while every other control stays private.
		/// </summary>
		public System.Windows.Forms.TabControl tabMain;
		/// <summary>
		/// Six directions (Up, Down, Front, Back, Right, Left) each have a matching lbl, txt and
		/// cmd field with the same suffix, so adding or renaming a direction means touching all
		/// three.
		/// </summary>
		private System.Windows.Forms.Label lblUp;
		private System.Windows.Forms.Label lblDown;
		private System.Windows.Forms.Label lblFront;
		private System.Windows.Forms.Label lblBack;
		private System.Windows.Forms.Label lblRight;
		private System.Windows.Forms.Label lblLeft;
		private System.Windows.Forms.TextBox txtUp;
		private System.Windows.Forms.Button cmdUp;
		private System.Windows.Forms.Button cmdDown;
		private System.Windows.Forms.TextBox txtDown;
		private System.Windows.Forms.Button cmdFront;
		private System.Windows.Forms.TextBox txtFront;
		private System.Windows.Forms.Button cmdBack;
		private System.Windows.Forms.TextBox txtBack;
		private System.Windows.Forms.Button cmdRight;
		private System.Windows.Forms.TextBox txtRight;
		private System.Windows.Forms.Button cmdLeft;
		private System.Windows.Forms.TextBox txtLeft;
		/// <summary>
		/// dlgOpenTexture and dlgOpenPackage, declared further down, are the form's two file-open
		/// dialogs.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog dlgOpenTexture;
		private System.Windows.Forms.Button cmdMoveTextureGroupUp;
		private System.Windows.Forms.Button cmdMoveTextureGroupDown;
		private System.Windows.Forms.Button cmdAddTextureGroupWAD;
		private System.Windows.Forms.Button cmdAddTextureGroupFolder;
		private System.Windows.Forms.NumericUpDown numRecentTextures;
		private System.Windows.Forms.Label lblRecentTextures;
		private System.Windows.Forms.OpenFileDialog dlgOpenPackage;
		private System.Windows.Forms.NumericUpDown numUndoRedoLevels;
		private System.Windows.Forms.GroupBox grpExportStyle;
		/// <summary>
		/// Five export-style radio buttons sit under grpExportStyle, and two surface radio buttons
		/// under grpExportSurface follow them.
		/// </summary>
		private System.Windows.Forms.RadioButton radAngledForwards;
		private System.Windows.Forms.RadioButton radAngledBackwards;
		private System.Windows.Forms.RadioButton radCrisCross;
		private System.Windows.Forms.RadioButton radBestFit;
		private System.Windows.Forms.RadioButton radRandom;
		private System.Windows.Forms.GroupBox grpExportSurface;
		private System.Windows.Forms.RadioButton radBottom;
		private System.Windows.Forms.RadioButton radTop;
		private System.Windows.Forms.GroupBox grpOtherOptions;
		/// <summary>
		/// Holds one page per export format: MAP, RMF and T3D here, with VMF added later. The MAP
		/// and RMF pages each have sky and hint check boxes, while the T3D page has only a sky box.
		/// </summary>
		private System.Windows.Forms.TabControl tabOtherOptions;
		private System.Windows.Forms.TabPage tabMAP;
		private System.Windows.Forms.TabPage tabRMF;
		private System.Windows.Forms.TabPage tabT3D;
		private System.Windows.Forms.GroupBox grpMAPOptions;
		private System.Windows.Forms.GroupBox grpRMFOptions;
		private System.Windows.Forms.GroupBox grpT3DOptions;
		private System.Windows.Forms.CheckBox chkMAPHints;
		private System.Windows.Forms.CheckBox chkMAPSky;
		private System.Windows.Forms.CheckBox chkRMFSky;
		private System.Windows.Forms.CheckBox chkRMFHints;
		private System.Windows.Forms.CheckBox chkT3DSky;
		private System.Windows.Forms.GroupBox grpCameraOptions;
		private System.Windows.Forms.NumericUpDown numCameraSpeed;
		private System.Windows.Forms.Label lblCameraSpeed;
		private System.Windows.Forms.NumericUpDown numCameraBoost;
		private System.Windows.Forms.Label lblCameraBoost;
		private System.Windows.Forms.CheckBox chkCameraInvert;
		private System.Windows.Forms.GroupBox grpFrustumOptions;
		/// <summary>
		/// The field names spell Plain where Clip Plane might be expected; they must be used
		/// exactly as written.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numFarClipPlain;
		private System.Windows.Forms.NumericUpDown numNearClipPlain;
		private System.Windows.Forms.NumericUpDown numFieldOfView;
		private System.Windows.Forms.Label lblFieldOfView;
		private System.Windows.Forms.Label lblFarClipPlain;
		private System.Windows.Forms.Label lblNearClipPlain;
		/// <summary>
		/// Eight tool pages are declared here, and tabCopy is declared further down.
		/// </summary>
		private System.Windows.Forms.TabControl tabToolsMain;
		private System.Windows.Forms.TabPage tabRaiseLower;
		private System.Windows.Forms.TabPage tabMountainValley;
		private System.Windows.Forms.TabPage tabSmooth;
		private System.Windows.Forms.TabPage tabNoise;
		private System.Windows.Forms.TabPage tabFlatten;
		private System.Windows.Forms.TabPage tabPaintbrush;
		private System.Windows.Forms.TabPage tabLocking;
		private System.Windows.Forms.TabPage tabTouchUp;
		private System.Windows.Forms.GroupBox grpRaiseLower;
		private System.Windows.Forms.GroupBox grpMountainValley;
		private System.Windows.Forms.GroupBox grpSmooth;
		private System.Windows.Forms.GroupBox grpNoise;
		private System.Windows.Forms.GroupBox grpFlatten;
		private System.Windows.Forms.GroupBox grpTouchUp;
		private System.Windows.Forms.GroupBox grpPaintbrush;
		private System.Windows.Forms.GroupBox grpLocking;
		/// <summary>
		/// Each radius-based tool has a Small, Medium and Large NumericUpDown with matching labels.
		/// The locking tool's fields use the shorter Lock prefix instead of Locking.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numRaiseLowerSmallRadius;
		private System.Windows.Forms.Label lblRaiseLowerSmallRadius;
		private System.Windows.Forms.NumericUpDown numRaiseLowerMediumRadius;
		private System.Windows.Forms.Label lblRaiseLowerMediumRadius;
		private System.Windows.Forms.NumericUpDown numRaiseLowerLargeRadius;
		private System.Windows.Forms.Label lblRaiseLowerLargeRadius;
		private System.Windows.Forms.NumericUpDown numMountainValleyLargeRadius;
		private System.Windows.Forms.Label lblMountainValleyLargeRadius;
		private System.Windows.Forms.NumericUpDown numMountainValleyMediumRadius;
		private System.Windows.Forms.Label lblMountainValleyMediumRadius;
		private System.Windows.Forms.NumericUpDown numMountainValleySmallRadius;
		private System.Windows.Forms.Label lblMountainValleySmallRadius;
		private System.Windows.Forms.NumericUpDown numSmoothLargeRadius;
		private System.Windows.Forms.NumericUpDown numSmoothMediumRadius;
		private System.Windows.Forms.NumericUpDown numSmoothSmallRadius;
		private System.Windows.Forms.Label lblSmoothLargeRadius;
		private System.Windows.Forms.Label lblSmoothMediumRadius;
		private System.Windows.Forms.Label lblSmoothSmallRadius;
		private System.Windows.Forms.NumericUpDown numNoiseLargeRadius;
		private System.Windows.Forms.Label lblNoiseLargeRadius;
		private System.Windows.Forms.NumericUpDown numNoiseMediumRadius;
		private System.Windows.Forms.Label lblNoiseMediumRadius;
		private System.Windows.Forms.NumericUpDown numNoiseSmallRadius;
		private System.Windows.Forms.Label lblNoiseSmallRadius;
		private System.Windows.Forms.NumericUpDown numFlattenLargeRadius;
		private System.Windows.Forms.NumericUpDown numFlattenMediumRadius;
		private System.Windows.Forms.NumericUpDown numFlattenSmallRadius;
		private System.Windows.Forms.Label lblFlattenSmallRadius;
		private System.Windows.Forms.Label lblFlattenMediumRadius;
		private System.Windows.Forms.Label lblFlattenLargeRadius;
		private System.Windows.Forms.NumericUpDown numPaintbrushSmallRadius;
		private System.Windows.Forms.NumericUpDown numPaintbrushLargeRadius;
		private System.Windows.Forms.NumericUpDown numPaintbrushMediumRadius;
		private System.Windows.Forms.Label lblPaintbrushLargeRadius;
		private System.Windows.Forms.Label lblPaintbrushMediumRadius;
		private System.Windows.Forms.Label lblPaintbrushSmallRadius;
		private System.Windows.Forms.NumericUpDown numLockLargeRadius;
		private System.Windows.Forms.Label lblLockLargeRadius;
		private System.Windows.Forms.NumericUpDown numLockMediumRadius;
		private System.Windows.Forms.Label lblLockMediumRadius;
		private System.Windows.Forms.NumericUpDown numLockSmallRadius;
		private System.Windows.Forms.Label lblLockSmallRadius;
		/// <summary>
		/// Speed, noise, threshold and height settings use TextBox rather than NumericUpDown, so
		/// their values arrive as unvalidated text.
		/// </summary>
		private System.Windows.Forms.TextBox txtRaiseLowerSpeed;
		private System.Windows.Forms.Label lblRaiseLowerSpeed;
		private System.Windows.Forms.Label lblMountainValleySpeed;
		private System.Windows.Forms.TextBox txtMountainValleySpeed;
		private System.Windows.Forms.Label lblTouchUpSpeed;
		private System.Windows.Forms.TextBox txtTouchUpSpeed;
		private System.Windows.Forms.Label lblNoiseMaxNoise;
		private System.Windows.Forms.TextBox txtNoiseMaxNoise;
		private System.Windows.Forms.Label lblSmoothSample;
		private System.Windows.Forms.NumericUpDown numSmoothSample;
		private System.Windows.Forms.Label lblSmoothThreshold;
		private System.Windows.Forms.TextBox txtSmoothThreshold;
		private System.Windows.Forms.Label lblWaterHeight;
		private System.Windows.Forms.TextBox txtWaterHeight;
		/// <summary>
		/// chkMAP220 and chkMAPFuncGroup are extra MAP-format options alongside chkMAPHints and
		/// chkMAPSky.
		/// </summary>
		private System.Windows.Forms.CheckBox chkMAP220;
		private System.Windows.Forms.CheckBox chkMAPFuncGroup;
		private System.Windows.Forms.TabPage tabDefaultTextures;
		private System.Windows.Forms.GroupBox grpDefaultTextures;
		/// <summary>
		/// Text boxes for the named textures: hint, default, skip, sky and, further down, water.
		/// </summary>
		private System.Windows.Forms.TextBox txtTextureHint;
		private System.Windows.Forms.TextBox txtTextureDefault;
		private System.Windows.Forms.Label lblTextureDefault;
		private System.Windows.Forms.Label lblTextureHint;
		private System.Windows.Forms.TextBox txtTextureSkip;
		private System.Windows.Forms.Label lblTextureSkip;
		private System.Windows.Forms.TextBox txtTextureSky;
		private System.Windows.Forms.Label lblTextureSky;
		private System.Windows.Forms.CheckBox chkRecursiveFolders;
		/// <summary>
		/// The three sun coordinates are split across txtSunLocationX, txtSunLocationY and
		/// txtSunLocationZ, which all share the single label lblSunLocation.
		/// </summary>
		private System.Windows.Forms.TextBox txtSunLocationX;
		private System.Windows.Forms.Label lblSunLocation;
		private System.Windows.Forms.TextBox txtSunMinAmbience;
		private System.Windows.Forms.Label lblSunMinAmbience;
		private System.Windows.Forms.TextBox txtSunLocationY;
		private System.Windows.Forms.TextBox txtSunLocationZ;
		private System.Windows.Forms.Label lblRaiseLowerSmartThreshold;
		private System.Windows.Forms.TextBox txtRaiseLowerSmartThreshold;
		private System.Windows.Forms.Label lblMountainValleySmartThreshold;
		private System.Windows.Forms.TextBox txtMountainValleySmartThreshold;
		/// <summary>
		/// The smart-code check boxes go with the smart-threshold text boxes above; Raise/Lower
		/// additionally has a smooth-code box.
		/// </summary>
		private System.Windows.Forms.CheckBox chkRaiseLowerSmartCode;
		private System.Windows.Forms.CheckBox chkRaiseLowerSmoothCode;
		private System.Windows.Forms.CheckBox chkMountainValleySmartCode;
		private System.Windows.Forms.TabPage tabCopy;
		private System.Windows.Forms.GroupBox grpCopy;
		private System.Windows.Forms.NumericUpDown numCopyLargeRadius;
		private System.Windows.Forms.Label lblCopyLargeRadius;
		private System.Windows.Forms.NumericUpDown numCopyMediumRadius;
		private System.Windows.Forms.Label lblCopyMediumRadius;
		private System.Windows.Forms.NumericUpDown numCopySmallRadius;
		private System.Windows.Forms.Label lblCopySmallRadius;
		/// <summary>
		/// The flatten smart settings are split up: the text box and check box are declared here,
		/// but their label lblFlattenSmartSpeed comes after the VMF controls.
		/// </summary>
		private System.Windows.Forms.TextBox txtFlattenSmartSpeed;
		private System.Windows.Forms.CheckBox chkFlattenSmartCode;
		private System.Windows.Forms.TabPage tabVMF;
		private System.Windows.Forms.GroupBox grpVMFOptions;
		/// <summary>
		/// VMF-format options: visgroups, sky, water and groups check boxes, plus
		/// btnDisplacementMaps, which uses the btn prefix instead of cmd.
		/// </summary>
		private System.Windows.Forms.CheckBox chkVMFVisGroups;
		private System.Windows.Forms.CheckBox chkVMFSky;
		private System.Windows.Forms.Button btnDisplacementMaps;
		private System.Windows.Forms.CheckBox chkVMFWater;
		private System.Windows.Forms.TextBox txtTextureWater;
		private System.Windows.Forms.Label lblTextureWater;
		private System.Windows.Forms.Label lblFlattenSmartSpeed;
		private System.Windows.Forms.CheckBox chkVMFGroups;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The four references are stored before anything else, so the sub-dialog is built from the
		/// same engine and browser that this form keeps. The displacement dialog already exists
		/// when InitializeComponent runs, so VMFDisplacementOptions is non-null from that point on.
		/// </summary>
		public frmOptions(clsConfig pConfig, TG.Engine.clsEngine pEngine, frmTerraGen pTerraGen, frmBrowseTextures pBrowseTextures) {
			Config = pConfig;
			this.Engine = pEngine;
			TerraGen = pTerraGen;
			BrowseTextures = pBrowseTextures;
			// The displacement dialog is built once per options form and shares this form's engine
			// and texture browser instead of getting its own copies. The Dispose below releases it.
			VMFDisplacementOptions = new frmVMFDisplacementOptions(pEngine, pBrowseTextures);
			// Called statically on frmTerraGen with the new dialog, before this form's own
			// controls are initialized.
			frmTerraGen.HideAsClose(VMFDisplacementOptions);
			InitializeComponent();
		}

		/// <summary>
		/// When disposing is true, this releases the designer's component container and everything
		/// in it, and the displacement dialog. When it is false, only base.Dispose runs.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// True on an explicit Dispose call. False on the finalizer path, where other managed
			// objects such as the sub-dialog are left untouched.
			if( disposing ) {
				// The components field starts as null, so it is disposed only if it was assigned.
				if(components != null) {
					components.Dispose();
				}
				// No null check here, because the constructor always assigns this field before it
				// returns.
				VMFDisplacementOptions.Dispose();
			}
			// Runs on both paths, so the base Form always gets to release its own resources.
			base.Dispose( disposing );
		}
	}
}
