/*
 * Holds every editor setting with its starting value, as nested classes of public fields reached
 * through four group fields. Field initializers create the group and tool objects, and they run
 * before the constructor body, so that body can assign straight into them. Classes derived from
 * clsRadiusTool take their radius choice and three radii from its constructor, not from this one.
 * Nothing in this file reads or checks the values; clsUndoRedoManager, for one, reads
 * General.iUndoRedoLevels each time it trims.
 */
using TG.File_IO;
using TG.Terrain;

namespace TG
{
	/// <summary>
	/// The editor's settings, grouped as the [General], [Tools], [Generation] and [Exportation]
	/// sections of config\tg.ini. Every group exists from construction on, holding the values a
	/// new user starts with (the same values ship in config\tg.ini).
	/// </summary>
	public class clsConfig
	{
		public class clsGeneral
		{
			public float fGrid;
			public int iRecentMapCount;
			public int iRecentTextureCount;
			/// <summary>
			/// How many steps the undo list and the redo list each keep.
			/// clsUndoRedoManager.TrimEvents drops the oldest past this after every recorded change
			/// and every return to a revert point, and it leaves revert points alone. At 0 a step
			/// is dropped as soon as it is recorded, so nothing can be undone.
			/// </summary>
			public int iUndoRedoLevels;
			public bool bSmoothAngles;
			public bool bRecursiveFolders;
		}

		// Tools

		public class clsRadiusTypes
		{
			public int iSmall;
			public int iMedium;
			public int iLarge;
		}

		/// <summary>
		/// A tool that works on the points within one of three radii; eRadius picks which.
		/// </summary>
		public class clsRadiusTool
		{
			public enmRadius eRadius;
			/// <summary>
			/// The constructor makes a new clsRadiusTypes for each tool, so changing one tool's
			/// radii leaves every other tool's radii alone.
			/// </summary>
			public clsRadiusTypes RadiusTypes;

			/// <summary>
			/// Runs for every class derived from this one as well. RaiseLower, MountainValley,
			/// Smooth, Noise, Flatten, Copy, Paintbrush and Lock therefore all start at the medium
			/// radius with radii 1, 2 and 3; TouchUp does not derive from it and has no radius.
			/// </summary>
			public clsRadiusTool()
			{
				eRadius = enmRadius.numMedium;
				RadiusTypes = new clsRadiusTypes();
				RadiusTypes.iSmall = 1;
				// A radius of 2 handed to clsUndoRedoManager.AddEvent at face (5, 5) on a grid of
				// at least 9 vertices each way records vertices 3 through 8 on each axis: the
				// start is 5 - 2 = 3 and the end is 5 + 2 + 2 = 9 exclusive, so 6 by 6.
				RadiusTypes.iMedium = 2;
				RadiusTypes.iLarge = 3;
			}
		}

		/// <summary>
		/// MountainValley uses this class directly, so unlike RaiseLower it has no bSmoothCode.
		/// </summary>
		public class clsSmartTool : clsRadiusTool
		{
			public float fSpeed;
			public float fSmartThreshold;
			public bool bSmartCode;
		}

		public class clsRaiseLower : clsSmartTool
		{
			public bool bSmoothCode;
		}

		public class clsSmooth : clsRadiusTool
		{
			public int iSample;
			public float fThreshold;
		}

		public class clsNoise : clsRadiusTool
		{
			public float fMaxNoise;
		}

		/// <summary>
		/// Has a bSmartCode like clsSmartTool but derives from clsRadiusTool only, so its speed is
		/// fSmartSpeed and it has no fSpeed or fSmartThreshold.
		/// </summary>
		public class clsFlatten : clsRadiusTool
		{
			public bool bSmartCode;
			public float fSmartSpeed;
		}

		/// <summary>
		/// iVertex is the corner of the selected quad being moved, -1 for none.
		/// </summary>
		public class clsTouchUp
		{
			public int iVertex;
			public float fSpeed;
		}

		public class clsToolSettings
		{
			/// <summary>
			/// Each initializer makes a separate object, so tools of the same class, such as Copy,
			/// Paintbrush and Lock, never share settings.
			/// </summary>
			public clsRaiseLower RaiseLower = new clsRaiseLower();
			public clsSmartTool MountainValley = new clsSmartTool();
			public clsSmooth Smooth = new clsSmooth();
			public clsNoise Noise = new clsNoise();
			public clsFlatten Flatten = new clsFlatten();
			public clsRadiusTool Copy = new clsRadiusTool();
			public clsTouchUp TouchUp = new clsTouchUp();
			public clsRadiusTool Paintbrush = new clsRadiusTool();
			public clsRadiusTool Lock = new clsRadiusTool();
		}

		// Generation: each step runs when its bRun is set.

		public class clsGeneratePoints
		{
			/// <summary>
			/// Has no bRun, unlike every other generation group.
			/// </summary>
			public int iXLength;
			public int iYLength;
			public float fSize;
			public bool bRetainScale;
		}

		public class clsFaults
		{
			public bool bRun;
			public int iIterations;
			public float fMaxHeight;
		}

		/// <summary>
		/// Adds a radius to the fault settings. GenerateHills and GenerateFaultCircles both use
		/// this class, while GenerateFaultLines uses clsFaults alone.
		/// </summary>
		public class clsCircles : clsFaults
		{
			public float fMaxRadius;
		}

		public class clsFlattenZeroAreas
		{
			public bool bRun;
			public float fFactor;
		}

		public class clsGenerateNoise
		{
			public bool bRun;
			public float fMaxNoise;
		}

		public class clsSmoothTerrain
		{
			public bool bRun;
			public int iIterations;
			public float fThreshold;
			public int iSample;
			public enmSampleMode eSampleMode;
		}

		public class clsErodeTerrain
		{
			public bool bRun;
			public int iIterations;
			public int iSteapAngle;
			public float fFactor;
		}

		public class clsHeightmap
		{
			public bool bRun;
			public string sFileName;
			public float fScale;
		}

		public class clsResetTerrain
		{
			public bool bRun;
			public float fHeight;
		}

		public class clsScaleTerrain
		{
			public bool bRun;
			public float fScale;
		}

		public class clsKnockToGrid
		{
			public bool bRun;
			/// <summary>
			/// A separate field from General.fGrid, though both start at 16, so changing one leaves
			/// the other as it was.
			/// </summary>
			public float fGrid;
		}

		public class clsShiftTerrain
		{
			public bool bRun;
			public float fShift;
		}

		public class clsBoundTerrain
		{
			public bool bRun;
			public float fMin;
			public float fMax;
		}

		public class clsGenerationSettings
		{
			public clsGeneratePoints GeneratePoints = new clsGeneratePoints();
			public clsCircles GenerateHills = new clsCircles();
			public clsFlattenZeroAreas FlattenZeroAreas = new clsFlattenZeroAreas();
			public clsCircles GenerateFaultCircles = new clsCircles();
			public clsFaults GenerateFaultLines = new clsFaults();
			public clsGenerateNoise GenerateNoise = new clsGenerateNoise();
			public clsSmoothTerrain SmoothTerrain = new clsSmoothTerrain();
			public clsErodeTerrain ErodeTerrain = new clsErodeTerrain();
			public clsHeightmap Heightmap = new clsHeightmap();
			public clsResetTerrain ResetTerrain = new clsResetTerrain();
			public clsScaleTerrain ScaleTerrain = new clsScaleTerrain();
			public clsKnockToGrid KnockToGrid = new clsKnockToGrid();
			public clsShiftTerrain ShiftTerrain = new clsShiftTerrain();
			public clsBoundTerrain BoundTerrain = new clsBoundTerrain();
		}

		public class clsExportSettings
		{
			public enmExportStyle eExportStyle;
			public enmExportSurface eExportSurface;

			public bool bMAP220;
			public bool bMAPFuncGroup;
			public bool bMAPHints;
			public bool bMAPSky;
			public bool bRMFHints;
			public bool bRMFSky;
			public bool bT3DSky;
			public bool bVMFSky;
			public bool bVMFWater;
			public bool bVMFGroups;
			public bool bVMFVISGroups;

			/// <summary>
			/// Off by default, as are the simplification, underlay, alpha, alpha smoothing and
			/// alpha noise switches below, yet the numbers and textures beside them are still set
			/// in the constructor.
			/// </summary>
			public bool bVMFDisplacementMaps;
			public uint uiVMFDisplacementPower;
			public bool bVMFDisplacementSimplification;
			public float fVMFDisplacementSimplificationThreshold;
			public uint uiVMFDisplacementSimplificationSampleSize;
			public bool bVMFDisplacementUnderlay;
			public string sVMFDisplacementUnderlayTexture;
			public bool bVMFDisplacementAlphas;
			public string sVMFDisplacementAlphasTexture;
			public float fVMFDisplacementAlphasBase;
			public bool bVMFDisplacementAlphasSmooth;
			public uint uiVMFDisplacementAlphasSmoothSampleSize;
			public bool bVMFDisplacementAlphasNoise;
			public float fVMFDisplacementAlphasNoiseMax;

			public string sTextureDefault;
			public string sTextureHint;
			public string sTextureSkip;
			public string sTextureSky;
			public string sTextureWater;
		}

		/// <summary>
		/// Created before the constructor body runs and not replaced in this file, so a reference
		/// to a group taken earlier sees every later change made through it.
		/// </summary>
		public clsGeneral General = new clsGeneral();
		public clsToolSettings Tools = new clsToolSettings();
		public clsGenerationSettings Generation = new clsGenerationSettings();
		public clsExportSettings Exportation = new clsExportSettings();

		/// <summary>
		/// Every field is assigned here except the bRun switches of the ten generation steps not
		/// switched on below; those keep false from the type default.
		/// </summary>
		public clsConfig()
		{
			// General
			General.fGrid = 16.0f;
			General.iRecentMapCount = 5;
			General.iRecentTextureCount = 8;
			// With 5, the sixth recorded change drops the oldest undo step, leaving 5.
			General.iUndoRedoLevels = 5;
			General.bSmoothAngles = false;
			General.bRecursiveFolders = false;

			// Tools (radii are set by clsRadiusTool)
			Tools.RaiseLower.fSpeed = 128.0f;
			Tools.RaiseLower.fSmartThreshold = 96.0f;
			Tools.RaiseLower.bSmartCode = true;
			Tools.RaiseLower.bSmoothCode = false;
			Tools.MountainValley.fSpeed = 192.0f;
			Tools.MountainValley.fSmartThreshold = 64.0f;
			Tools.MountainValley.bSmartCode = true;
			Tools.Smooth.iSample = 2;
			Tools.Smooth.fThreshold = 64.0f;
			Tools.Noise.fMaxNoise = 16.0f;
			Tools.Flatten.bSmartCode = true;
			Tools.Flatten.fSmartSpeed = 32.0f;
			Tools.TouchUp.iVertex = -1;
			Tools.TouchUp.fSpeed = 128.0f;

			// Generation: a 16 x 16 quad terrain of 256 unit quads, reset, with hills, smoothed
			Generation.GeneratePoints.iXLength = 16;
			Generation.GeneratePoints.iYLength = 16;
			Generation.GeneratePoints.fSize = 256.0f;
			Generation.GeneratePoints.bRetainScale = true;
			// GenerateHills, SmoothTerrain and ResetTerrain are the three steps switched on.
			Generation.GenerateHills.bRun = true;
			Generation.GenerateHills.iIterations = 256;
			Generation.GenerateHills.fMaxHeight = 256.0f;
			Generation.GenerateHills.fMaxRadius = 1024.0f;
			// Steps that are left off still get their values here.
			Generation.FlattenZeroAreas.fFactor = 1.2f;
			Generation.GenerateFaultCircles.iIterations = 32;
			Generation.GenerateFaultCircles.fMaxHeight = 1024.0f;
			Generation.GenerateFaultCircles.fMaxRadius = 4096.0f;
			Generation.GenerateFaultLines.iIterations = 8;
			Generation.GenerateFaultLines.fMaxHeight = 512.0f;
			Generation.GenerateNoise.fMaxNoise = 16.0f;
			Generation.SmoothTerrain.bRun = true;
			Generation.SmoothTerrain.iIterations = 1;
			Generation.SmoothTerrain.fThreshold = 64.0f;
			Generation.SmoothTerrain.iSample = 3;
			Generation.SmoothTerrain.eSampleMode = enmSampleMode.numLinear;
			Generation.ErodeTerrain.iIterations = 8;
			Generation.ErodeTerrain.iSteapAngle = 60;
			Generation.ErodeTerrain.fFactor = 0.05f;
			Generation.Heightmap.sFileName = "";
			Generation.Heightmap.fScale = 1.0f;
			Generation.ResetTerrain.bRun = true;
			Generation.ResetTerrain.fHeight = 0.0f;
			Generation.ScaleTerrain.fScale = 0.75f;
			Generation.KnockToGrid.fGrid = 16.0f;
			Generation.ShiftTerrain.fShift = -512.0f;
			Generation.BoundTerrain.fMin = -4096.0f;
			Generation.BoundTerrain.fMax = 4096.0f;

			// Exportation
			Exportation.eExportStyle = enmExportStyle.numForward;
			Exportation.eExportSurface = enmExportSurface.numTop;
			Exportation.bMAP220 = true;
			Exportation.bMAPFuncGroup = false;
			Exportation.bMAPHints = false;
			Exportation.bMAPSky = true;
			Exportation.bRMFHints = false;
			Exportation.bRMFSky = true;
			Exportation.bT3DSky = true;
			Exportation.bVMFSky = true;
			Exportation.bVMFWater = false;
			Exportation.bVMFGroups = true;
			Exportation.bVMFVISGroups = false;
			Exportation.bVMFDisplacementMaps = false;
			Exportation.uiVMFDisplacementPower = 3;
			Exportation.bVMFDisplacementSimplification = false;
			Exportation.fVMFDisplacementSimplificationThreshold = 1.0f;
			Exportation.uiVMFDisplacementSimplificationSampleSize = 1;
			Exportation.bVMFDisplacementUnderlay = false;
			Exportation.sVMFDisplacementUnderlayTexture = "TOOLS/TOOLSNODRAW";
			Exportation.bVMFDisplacementAlphas = false;
			Exportation.sVMFDisplacementAlphasTexture = "DEV/DEV_BLENDMEASURE";
			Exportation.fVMFDisplacementAlphasBase = 0.0f;
			Exportation.bVMFDisplacementAlphasSmooth = false;
			Exportation.uiVMFDisplacementAlphasSmoothSampleSize = 1;
			Exportation.bVMFDisplacementAlphasNoise = false;
			Exportation.fVMFDisplacementAlphasNoiseMax = 0.25f;
			Exportation.sTextureDefault = "default";
			Exportation.sTextureHint = "hint";
			Exportation.sTextureSkip = "skip";
			Exportation.sTextureSky = "sky";
			Exportation.sTextureWater = "!water";
		}
	}
}
