/*
 * Writes the terrain generator's settings to a text file in an INI-like layout, with bracketed
 * section headers followed by "Key = value" lines. The settings cover tools, generation, export,
 * window layout, renderer options, loaded texture sources and both recent lists. SaveConfigFile
 * gathers values from three places: the Config object, the bounds of the form and of
 * BrowseTextures, and the Engine object with its Terrain, Lightmap, Camera, Frustum and Textures
 * parts. Opening the file and writing to it are guarded separately, so a failure to open stops
 * before any line is written. A failure partway through writing is reported, and the writer is
 * still closed. Values become text through their default ToString, so numbers follow the current
 * culture and bools and enums appear by name.
 */
using System;

namespace TG.Forms
{
    public partial class frmTerraGen : System.Windows.Forms.Form
    {
        /// <summary>
        /// Saves to sFileName and replaces whatever the file held. No error propagates: a failure
        /// to open and a failure while writing are each shown to the user in a modal error box
        /// instead of being thrown. The method returns void, so the caller cannot tell whether the
        /// save succeeded.
        /// </summary>
        private void SaveConfigFile(string sFileName)
        {
            // Declared outside both try blocks so that the writing block and its finally can reach
            // the writer opened in the first block.
            System.IO.StreamWriter swConfig;

            // Try opening the config file.
            try
            {
                // The file is opened with overwrite (false), so any old contents are truncated
                // right away. UTF-8 keeps every letter of texture and map paths.
                swConfig = new System.IO.StreamWriter(sFileName, false, System.Text.Encoding.UTF8);
            } // try
            catch (Exception e)
            {
                // If the path is invalid, the folder is missing or access is denied, the
                // constructor throws and the user sees the exception message. The early return is
                // required, because otherwise swConfig would be unassigned when the writing block
                // and its Close run.
                System.Windows.Forms.MessageBox.Show("Error saving config file:\n" + e.Message, "Terrain Generator Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            } // catch

            // All writes share one try, so the first exception skips every remaining line; since
            // the file was truncated on open, it then holds only the lines written before the
            // failure.
            try
            {
                //
                // General Options
                //
                swConfig.WriteLine("[General]");
                // A blank line follows each section header and precedes each new one; these lines
                // carry no key and only space the file out.
                swConfig.WriteLine("");
                // Floats such as fGrid go through ToString with no format provider, so the decimal
                // separator follows the current culture: 0.5 is written as "0.5" under an English
                // culture but "0,5" under a German one, and the file must be parsed with a
                // matching culture.
                swConfig.WriteLine("General.Grid = " + Config.General.fGrid.ToString());
                swConfig.WriteLine("General.RecentMapCount = " + Config.General.iRecentMapCount.ToString());
                swConfig.WriteLine("General.RecentTextureCount = " + Config.General.iRecentTextureCount.ToString());
				swConfig.WriteLine("General.UndoRedoLevels = " + Config.General.iUndoRedoLevels.ToString());

				//
				// Form Positioning
				//
				swConfig.WriteLine("");
				// Window geometry is read from the form and from BrowseTextures at the moment of
				// saving, not from Config.
				swConfig.WriteLine("[Forms]");
				swConfig.WriteLine("");
				// A minimized state is written as Normal, so the saved state is never Minimized;
				// Maximized and Normal are written by their enum names, so a minimized window
				// saves "Forms.TerraGen.WindowState = Normal".
				swConfig.WriteLine("Forms.TerraGen.WindowState = " + (WindowState == System.Windows.Forms.FormWindowState.Minimized ? System.Windows.Forms.FormWindowState.Normal : WindowState).ToString());
				// Left, Top, Width and Height are the form's current bounds as integers, saved
				// whatever the window state is.
				swConfig.WriteLine("Forms.TerraGen.Left = " + Left.ToString());
				swConfig.WriteLine("Forms.TerraGen.Top = " + Top.ToString());
				swConfig.WriteLine("Forms.TerraGen.Width = " + Width.ToString());
				swConfig.WriteLine("Forms.TerraGen.Height = " + Height.ToString());
				// The same minimized-to-Normal substitution applies to BrowseTextures, which must
				// exist here; a null reference would throw and end the save through the catch
				// below.
				swConfig.WriteLine("Forms.BrowseTextures.WindowState = " + (BrowseTextures.WindowState == System.Windows.Forms.FormWindowState.Minimized ? System.Windows.Forms.FormWindowState.Normal : BrowseTextures.WindowState).ToString());
				swConfig.WriteLine("Forms.BrowseTextures.Left = " + BrowseTextures.Left.ToString());
				swConfig.WriteLine("Forms.BrowseTextures.Top = " + BrowseTextures.Top.ToString());
				swConfig.WriteLine("Forms.BrowseTextures.Width = " + BrowseTextures.Width.ToString());
				swConfig.WriteLine("Forms.BrowseTextures.Height = " + BrowseTextures.Height.ToString());

                //
                // Tool Settings
                //
                swConfig.WriteLine("");
                // Each tool with a radius follows one pattern: Radius holds the enum eRadius by
                // member name, and Radius.Small, Radius.Medium and Radius.Large hold the three
                // integers from RadiusTypes, so all three presets are saved whichever one eRadius
                // names.
                swConfig.WriteLine("[Tools]");
                swConfig.WriteLine("");

                // Raise / Lower
                swConfig.WriteLine("Tools.RaiseLower.Radius = " + Config.Tools.RaiseLower.eRadius.ToString());
                swConfig.WriteLine("Tools.RaiseLower.Radius.Small = " + Config.Tools.RaiseLower.RadiusTypes.iSmall.ToString());
                swConfig.WriteLine("Tools.RaiseLower.Radius.Medium = " + Config.Tools.RaiseLower.RadiusTypes.iMedium.ToString());
                swConfig.WriteLine("Tools.RaiseLower.Radius.Large = " + Config.Tools.RaiseLower.RadiusTypes.iLarge.ToString());
                // Speed and SmartThreshold are floats formatted with the current culture;
                // SmartCode and SmoothCode are bools, written by bool.ToString as "True" or
                // "False".
                swConfig.WriteLine("Tools.RaiseLower.Speed = " + Config.Tools.RaiseLower.fSpeed.ToString());
                swConfig.WriteLine("Tools.RaiseLower.SmartThreshold = " + Config.Tools.RaiseLower.fSmartThreshold.ToString());
                swConfig.WriteLine("Tools.RaiseLower.SmartCode = " + Config.Tools.RaiseLower.bSmartCode.ToString());
                swConfig.WriteLine("Tools.RaiseLower.SmoothCode = " + Config.Tools.RaiseLower.bSmoothCode.ToString());

                // Mountain / Valley
                swConfig.WriteLine("Tools.MountainValley.Radius = " + Config.Tools.MountainValley.eRadius.ToString());
                swConfig.WriteLine("Tools.MountainValley.Radius.Small = " + Config.Tools.MountainValley.RadiusTypes.iSmall.ToString());
                swConfig.WriteLine("Tools.MountainValley.Radius.Medium = " + Config.Tools.MountainValley.RadiusTypes.iMedium.ToString());
                swConfig.WriteLine("Tools.MountainValley.Radius.Large = " + Config.Tools.MountainValley.RadiusTypes.iLarge.ToString());
                swConfig.WriteLine("Tools.MountainValley.Speed = " + Config.Tools.MountainValley.fSpeed.ToString());
                swConfig.WriteLine("Tools.MountainValley.SmartThreshold = " + Config.Tools.MountainValley.fSmartThreshold.ToString());
                swConfig.WriteLine("Tools.MountainValley.SmartCode = " + Config.Tools.MountainValley.bSmartCode.ToString());

                // Smooth
                swConfig.WriteLine("Tools.Smooth.Radius = " + Config.Tools.Smooth.eRadius.ToString());
                swConfig.WriteLine("Tools.Smooth.Radius.Small = " + Config.Tools.Smooth.RadiusTypes.iSmall.ToString());
                swConfig.WriteLine("Tools.Smooth.Radius.Medium = " + Config.Tools.Smooth.RadiusTypes.iMedium.ToString());
                swConfig.WriteLine("Tools.Smooth.Radius.Large = " + Config.Tools.Smooth.RadiusTypes.iLarge.ToString());
                // Smooth stores an integer sample count and a float threshold in place of the
                // speed and smart options of the two tools above.
                swConfig.WriteLine("Tools.Smooth.Sample = " + Config.Tools.Smooth.iSample.ToString());
                swConfig.WriteLine("Tools.Smooth.Threshold = " + Config.Tools.Smooth.fThreshold.ToString());

                // Noise
                swConfig.WriteLine("Tools.Noise.Radius = " + Config.Tools.Noise.eRadius.ToString());
                swConfig.WriteLine("Tools.Noise.Radius.Small = " + Config.Tools.Noise.RadiusTypes.iSmall.ToString());
                swConfig.WriteLine("Tools.Noise.Radius.Medium = " + Config.Tools.Noise.RadiusTypes.iMedium.ToString());
                swConfig.WriteLine("Tools.Noise.Radius.Large = " + Config.Tools.Noise.RadiusTypes.iLarge.ToString());
                // Noise stores only its radius presets and a float maximum.
                swConfig.WriteLine("Tools.Noise.MaxNoise = " + Config.Tools.Noise.fMaxNoise.ToString());

                // Flatten
                swConfig.WriteLine("Tools.Flatten.Radius = " + Config.Tools.Flatten.eRadius.ToString());
                swConfig.WriteLine("Tools.Flatten.Radius.Small = " + Config.Tools.Flatten.RadiusTypes.iSmall.ToString());
                swConfig.WriteLine("Tools.Flatten.Radius.Medium = " + Config.Tools.Flatten.RadiusTypes.iMedium.ToString());
                swConfig.WriteLine("Tools.Flatten.Radius.Large = " + Config.Tools.Flatten.RadiusTypes.iLarge.ToString());
                swConfig.WriteLine("Tools.Flatten.SmartCode = " + Config.Tools.Flatten.bSmartCode.ToString());
                // Flatten keeps a smart flag together with its own float fSmartSpeed, under the
                // key SmartSpeed.
                swConfig.WriteLine("Tools.Flatten.SmartSpeed = " + Config.Tools.Flatten.fSmartSpeed.ToString());

                // Copy Tool
                swConfig.WriteLine("Tools.Copy.Radius = " + Config.Tools.Copy.eRadius.ToString());
                // Copy, like Paintbrush and Lock below, saves only the radius choice and its three
                // presets, with no speed or strength value.
                swConfig.WriteLine("Tools.Copy.Radius.Small = " + Config.Tools.Copy.RadiusTypes.iSmall.ToString());
                swConfig.WriteLine("Tools.Copy.Radius.Medium = " + Config.Tools.Copy.RadiusTypes.iMedium.ToString());
                swConfig.WriteLine("Tools.Copy.Radius.Large = " + Config.Tools.Copy.RadiusTypes.iLarge.ToString());

                // Touch Up
                swConfig.WriteLine("Tools.TouchUp.Speed = " + Config.Tools.TouchUp.fSpeed.ToString());

                // Paintbrush
                swConfig.WriteLine("Tools.Paintbrush.Radius = " + Config.Tools.Paintbrush.eRadius.ToString());
                // Touch Up above writes no radius lines at all, only its speed.
                swConfig.WriteLine("Tools.Paintbrush.Radius.Small = " + Config.Tools.Paintbrush.RadiusTypes.iSmall.ToString());
                swConfig.WriteLine("Tools.Paintbrush.Radius.Medium = " + Config.Tools.Paintbrush.RadiusTypes.iMedium.ToString());
                swConfig.WriteLine("Tools.Paintbrush.Radius.Large = " + Config.Tools.Paintbrush.RadiusTypes.iLarge.ToString());

                // Lock
                swConfig.WriteLine("Tools.Lock.Radius = " + Config.Tools.Lock.eRadius.ToString());
                swConfig.WriteLine("Tools.Lock.Radius.Small = " + Config.Tools.Lock.RadiusTypes.iSmall.ToString());
                swConfig.WriteLine("Tools.Lock.Radius.Medium = " + Config.Tools.Lock.RadiusTypes.iMedium.ToString());
                swConfig.WriteLine("Tools.Lock.Radius.Large = " + Config.Tools.Lock.RadiusTypes.iLarge.ToString());

                //
                // Generation Settings
                //
                swConfig.WriteLine("");
                // Every generation block after the point settings begins with a Run bool, followed
                // by that step's parameters.
                swConfig.WriteLine("[Generation]");
                swConfig.WriteLine("");

                // Generate Random Points
                swConfig.WriteLine("Generation.Points.XLength = " + Config.Generation.GeneratePoints.iXLength.ToString());
                swConfig.WriteLine("Generation.Points.YLength = " + Config.Generation.GeneratePoints.iYLength.ToString());
                swConfig.WriteLine("Generation.Points.Size = " + Config.Generation.GeneratePoints.fSize.ToString());
                swConfig.WriteLine("Generation.Points.RetainScale = " + Config.Generation.GeneratePoints.bRetainScale.ToString());

                // Generate Random Hills
                swConfig.WriteLine("Generation.Hills.Run = " + Config.Generation.GenerateHills.bRun.ToString());
                // Iteration counts are integers, while the maximum height and radius values are
                // floats.
                swConfig.WriteLine("Generation.Hills.Iterations = " + Config.Generation.GenerateHills.iIterations.ToString());
                swConfig.WriteLine("Generation.Hills.MaxHeight = " + Config.Generation.GenerateHills.fMaxHeight.ToString());
                swConfig.WriteLine("Generation.Hills.MaxRadius = " + Config.Generation.GenerateHills.fMaxRadius.ToString());

                // Flatten Zero Height Areas
                swConfig.WriteLine("Generation.FlattenZeroAreas.Run = " + Config.Generation.FlattenZeroAreas.bRun.ToString());
                swConfig.WriteLine("Generation.FlattenZeroAreas.Factor = " + Config.Generation.FlattenZeroAreas.fFactor.ToString());

                // Generate Random Fault Circles
                swConfig.WriteLine("Generation.FaultCircles.Run = " + Config.Generation.GenerateFaultCircles.bRun.ToString());
                swConfig.WriteLine("Generation.FaultCircles.Iterations = " + Config.Generation.GenerateFaultCircles.iIterations.ToString());
                swConfig.WriteLine("Generation.FaultCircles.MaxHeight = " + Config.Generation.GenerateFaultCircles.fMaxHeight.ToString());
                swConfig.WriteLine("Generation.FaultCircles.MaxRadius = " + Config.Generation.GenerateFaultCircles.fMaxRadius.ToString());

                // Generate Random Fault Lines
                swConfig.WriteLine("Generation.FaultLines.Run = " + Config.Generation.GenerateFaultLines.bRun.ToString());
                swConfig.WriteLine("Generation.FaultLines.Iterations = " + Config.Generation.GenerateFaultLines.iIterations.ToString());
                swConfig.WriteLine("Generation.FaultLines.MaxHeight = " + Config.Generation.GenerateFaultLines.fMaxHeight.ToString());

                // Generate Noisy Terrain
                swConfig.WriteLine("Generation.Noise.Run = " + Config.Generation.GenerateNoise.bRun.ToString());
                swConfig.WriteLine("Generation.Noise.MaxNoise = " + Config.Generation.GenerateNoise.fMaxNoise.ToString());

                // Smooth Terrain
                swConfig.WriteLine("Generation.Smooth.Run = " + Config.Generation.SmoothTerrain.bRun.ToString());
                swConfig.WriteLine("Generation.Smooth.Iterations = " + Config.Generation.SmoothTerrain.iIterations.ToString());
                swConfig.WriteLine("Generation.Smooth.Threshold = " + Config.Generation.SmoothTerrain.fThreshold.ToString());
                swConfig.WriteLine("Generation.Smooth.Sample = " + Config.Generation.SmoothTerrain.iSample.ToString());
                // eSampleMode is an enum written by member name; a value that matches no defined
                // member would appear as its number instead.
                swConfig.WriteLine("Generation.Smooth.SampleMode = " + Config.Generation.SmoothTerrain.eSampleMode.ToString());

                // Erode Terrain
                swConfig.WriteLine("Generation.Erode.Run = " + Config.Generation.ErodeTerrain.bRun.ToString());
                swConfig.WriteLine("Generation.Erode.Iterations = " + Config.Generation.ErodeTerrain.iIterations.ToString());
                // The value comes from the field iSteapAngle but is written under the key
                // SteepAngle; only the key text appears in the file.
                swConfig.WriteLine("Generation.Erode.SteepAngle = " + Config.Generation.ErodeTerrain.iSteapAngle.ToString());
                swConfig.WriteLine("Generation.Erode.Factor = " + Config.Generation.ErodeTerrain.fFactor.ToString());

                // Heightmap
                swConfig.WriteLine("Generation.Heightmap.Run = " + Config.Generation.Heightmap.bRun.ToString());
                // The heightmap file name calls ToString explicitly, so a null name throws a
                // NullReferenceException, and the save stops here through the catch below.
                swConfig.WriteLine("Generation.Heightmap.FileName = " + Config.Generation.Heightmap.sFileName.ToString());
                swConfig.WriteLine("Generation.Heightmap.Scale = " + Config.Generation.Heightmap.fScale.ToString());

				// Reset Terrain
				swConfig.WriteLine("Generation.Reset.Run = " + Config.Generation.ResetTerrain.bRun.ToString());
				swConfig.WriteLine("Generation.Reset.Height = " + Config.Generation.ResetTerrain.fHeight.ToString());

                // Scale Terrain
                swConfig.WriteLine("Generation.Scale.Run = " + Config.Generation.ScaleTerrain.bRun.ToString());
                swConfig.WriteLine("Generation.Scale.Scale = " + Config.Generation.ScaleTerrain.fScale.ToString());

                // Knock to grid
                swConfig.WriteLine("Generation.KnockToGrid.Run = " + Config.Generation.KnockToGrid.bRun.ToString());
                swConfig.WriteLine("Generation.KnockToGrid.Grid = " + Config.Generation.KnockToGrid.fGrid.ToString());

                // Shift Terrain
                swConfig.WriteLine("Generation.Shift.Run = " + Config.Generation.ShiftTerrain.bRun.ToString());
                swConfig.WriteLine("Generation.Shift.Shift = " + Config.Generation.ShiftTerrain.fShift.ToString());

                // Bound Terrain
                swConfig.WriteLine("Generation.Bound.Run = " + Config.Generation.BoundTerrain.bRun.ToString());
                swConfig.WriteLine("Generation.Bound.Min = " + Config.Generation.BoundTerrain.fMin.ToString());
                swConfig.WriteLine("Generation.Bound.Max = " + Config.Generation.BoundTerrain.fMax.ToString());

                //
                // Export Settings
                //
                swConfig.WriteLine("");
                // Export options are all read from Config.Exportation and are grouped by the
                // format they affect: MAP, RMF, VMF and T3D, then the shared texture names.
                swConfig.WriteLine("[Exportation]");
                swConfig.WriteLine("");

                // General
                swConfig.WriteLine("Exportation.ExportStyle = " + Config.Exportation.eExportStyle.ToString());
                swConfig.WriteLine("Exportation.ExportSurface = " + Config.Exportation.eExportSurface.ToString());

                // MAP
                swConfig.WriteLine("Exportation.MAP.Version220 = " + Config.Exportation.bMAP220.ToString());
                swConfig.WriteLine("Exportation.MAP.FuncGroup = " + Config.Exportation.bMAPFuncGroup.ToString());
                swConfig.WriteLine("Exportation.MAP.Hints = " + Config.Exportation.bMAPHints.ToString());
                swConfig.WriteLine("Exportation.MAP.Sky = " + Config.Exportation.bMAPSky.ToString());

                // RMF
                swConfig.WriteLine("Exportation.RMF.Hints = " + Config.Exportation.bRMFHints.ToString());
                swConfig.WriteLine("Exportation.RMF.Sky = " + Config.Exportation.bRMFSky.ToString());

                // VMF
                swConfig.WriteLine("Exportation.VMF.Sky = " + Config.Exportation.bVMFSky.ToString());
                swConfig.WriteLine("Exportation.VMF.Water = " + Config.Exportation.bVMFWater.ToString());
                swConfig.WriteLine("Exportation.VMF.Groups = " + Config.Exportation.bVMFGroups.ToString());
                swConfig.WriteLine("Exportation.VMF.VISGroups = " + Config.Exportation.bVMFVISGroups.ToString());
                swConfig.WriteLine("Exportation.VMF.DisplacementMaps = " + Config.Exportation.bVMFDisplacementMaps.ToString());
                // The displacement power and the two sample sizes come from unsigned integer
                // fields and are written in decimal, like the signed ones.
                swConfig.WriteLine("Exportation.VMF.DisplacementPower = " + Config.Exportation.uiVMFDisplacementPower.ToString());
                swConfig.WriteLine("Exportation.VMF.DisplacementSimplification = " + Config.Exportation.bVMFDisplacementSimplification.ToString());
                swConfig.WriteLine("Exportation.VMF.DisplacementSimplificationThreshold = " + Config.Exportation.fVMFDisplacementSimplificationThreshold.ToString());
                swConfig.WriteLine("Exportation.VMF.DisplacementSimplificationSampleSize = " + Config.Exportation.uiVMFDisplacementSimplificationSampleSize.ToString());
                swConfig.WriteLine("Exportation.VMF.DisplacementUnderlay = " + Config.Exportation.bVMFDisplacementUnderlay.ToString());
                // Texture names are appended by string concatenation without ToString, so a null
                // name writes the key with nothing after the equals sign, and the save continues.
                swConfig.WriteLine("Exportation.VMF.DisplacementUnderlayTexture = " + Config.Exportation.sVMFDisplacementUnderlayTexture);
                swConfig.WriteLine("Exportation.VMF.DisplacementAlphas = " + Config.Exportation.bVMFDisplacementAlphas.ToString());
                swConfig.WriteLine("Exportation.VMF.DisplacementAlphasTexture = " + Config.Exportation.sVMFDisplacementAlphasTexture);
                swConfig.WriteLine("Exportation.VMF.DisplacementAlphasBase = " + Config.Exportation.fVMFDisplacementAlphasBase.ToString());
                swConfig.WriteLine("Exportation.VMF.DisplacementAlphasSmooth = " + Config.Exportation.bVMFDisplacementAlphasSmooth.ToString());
                swConfig.WriteLine("Exportation.VMF.DisplacementAlphasSmoothSampleSize = " + Config.Exportation.uiVMFDisplacementAlphasSmoothSampleSize.ToString());
                swConfig.WriteLine("Exportation.VMF.DisplacementAlphasNoise = " + Config.Exportation.bVMFDisplacementAlphasNoise.ToString());
                swConfig.WriteLine("Exportation.VMF.DisplacementAlphasNoiseMax = " + Config.Exportation.fVMFDisplacementAlphasNoiseMax.ToString());

                // T3D
                swConfig.WriteLine("Exportation.T3D.Sky = " + Config.Exportation.bT3DSky.ToString());

                // Textures
                swConfig.WriteLine("Exportation.Textures.Default = " + Config.Exportation.sTextureDefault);
                swConfig.WriteLine("Exportation.Textures.Hint = " + Config.Exportation.sTextureHint);
                swConfig.WriteLine("Exportation.Textures.Skip = " + Config.Exportation.sTextureSkip);
                swConfig.WriteLine("Exportation.Textures.Sky = " + Config.Exportation.sTextureSky);
                swConfig.WriteLine("Exportation.Textures.Water = " + Config.Exportation.sTextureWater);

                //
                // Engine Settings
                //
                swConfig.WriteLine("");
                // Renderer settings come from this.Engine rather than from Config, so they reflect
                // the engine's state when the save runs.
                swConfig.WriteLine("[Engine]");
                swConfig.WriteLine("");

				// SceneManager
				swConfig.WriteLine("Engine.ColorBits = " + this.Engine.bColorBits.ToString());
				swConfig.WriteLine("Engine.DepthBits = " + this.Engine.bDepthBits.ToString());
				// RenderMode, OutlineMode, ShadeMode and CullMode are enum fields saved by member
				// name, so renaming an enum member changes what this method writes.
				swConfig.WriteLine("Engine.RenderMode = " + this.Engine.eRenderMode.ToString());
				swConfig.WriteLine("Engine.OutlineMode = " + this.Engine.eOutlineMode.ToString());
				swConfig.WriteLine("Engine.OutlineAll = " + this.Engine.bOutlineAll.ToString());
				// uiOutlineStep is unsigned and is written in decimal.
				swConfig.WriteLine("Engine.OutlineStep = " + this.Engine.uiOutlineStep.ToString());
				swConfig.WriteLine("Engine.ShadeMode = " + this.Engine.eShadeMode.ToString());
				swConfig.WriteLine("Engine.CullMode = " + this.Engine.eCullMode.ToString());
				swConfig.WriteLine("Engine.AntiAliased = " + this.Engine.bAntiAliased.ToString());
				swConfig.WriteLine("Engine.Light = " + this.Engine.bLighting.ToString());
				swConfig.WriteLine("Engine.RenderSkybox  = " + this.Engine.bRenderSkybox.ToString());
				swConfig.WriteLine("Engine.RenderCompass = " + this.Engine.bRenderCompass.ToString());
				swConfig.WriteLine("Engine.RenderWater = " + this.Engine.bRenderWater.ToString());
				// The field fWaterHeight is written under the key WaterLevel.
				swConfig.WriteLine("Engine.WaterLevel = " + this.Engine.fWaterHeight.ToString());
				swConfig.WriteLine("Engine.HighlightSelection = " + this.Engine.bHighlightSelection.ToString());
				swConfig.WriteLine("Engine.HighlightTool = " + this.Engine.bHighlightTool.ToString());
				swConfig.WriteLine("Engine.HighlightLocked = " + this.Engine.bHighlightLocked.ToString());
				swConfig.WriteLine("Engine.DisplayFPS = " + this.Engine.bDisplayFPS.ToString());
				swConfig.WriteLine("Engine.DisplayInfo = " + this.Engine.bDisplayInfo.ToString());

				// Colors
				swConfig.WriteLine("Engine.ForeColor.R = " + this.Engine.rgbForeColor.R.ToString());
				swConfig.WriteLine("Engine.ForeColor.G = " + this.Engine.rgbForeColor.G.ToString());
				swConfig.WriteLine("Engine.ForeColor.B = " + this.Engine.rgbForeColor.B.ToString());
				swConfig.WriteLine("Engine.BackColor.R = " + this.Engine.rgbBackColor.R.ToString());
				swConfig.WriteLine("Engine.BackColor.G = " + this.Engine.rgbBackColor.G.ToString());
				swConfig.WriteLine("Engine.BackColor.B = " + this.Engine.rgbBackColor.B.ToString());
				swConfig.WriteLine("Engine.OutlineColor.R = " + this.Engine.rgbOutlineColor.R.ToString());
				swConfig.WriteLine("Engine.OutlineColor.G = " + this.Engine.rgbOutlineColor.G.ToString());
				swConfig.WriteLine("Engine.OutlineColor.B = " + this.Engine.rgbOutlineColor.B.ToString());
				swConfig.WriteLine("Engine.HighlightColor.R = " + this.Engine.rgbHighlightColor.R.ToString());
				swConfig.WriteLine("Engine.HighlightColor.G = " + this.Engine.rgbHighlightColor.G.ToString());
				swConfig.WriteLine("Engine.HighlightColor.B = " + this.Engine.rgbHighlightColor.B.ToString());
				swConfig.WriteLine("Engine.LockedColor.R = " + this.Engine.rgbLockedColor.R.ToString());
				swConfig.WriteLine("Engine.LockedColor.G = " + this.Engine.rgbLockedColor.G.ToString());
				swConfig.WriteLine("Engine.LockedColor.B = " + this.Engine.rgbLockedColor.B.ToString());
				swConfig.WriteLine("Engine.MarkedColor.R = " + this.Engine.rgbMarkedColor.R.ToString());
				swConfig.WriteLine("Engine.MarkedColor.G = " + this.Engine.rgbMarkedColor.G.ToString());
				swConfig.WriteLine("Engine.MarkedColor.B = " + this.Engine.rgbMarkedColor.B.ToString());

				// Terrain Renderer
				swConfig.WriteLine("");
				// The remaining sections each take their values from a sub-object of Engine:
				// Terrain, Lightmap, Camera, Frustum and Textures.
				swConfig.WriteLine("[Terrain]");
				swConfig.WriteLine("");
				// The Terrain section holds a single setting, bIgnoreLocked.
				swConfig.WriteLine("Terrain.IgnoreLocked = " + this.Engine.Terrain.bIgnoreLocked.ToString());

				// Lightmap
				swConfig.WriteLine("");
				swConfig.WriteLine("[Lightmap]");
				swConfig.WriteLine("");
				// The sun position is a vector saved one component per line, X, Y and then Z, each
				// formatted like the other floats.
				swConfig.WriteLine("Lightmap.Sun.Location.X = " + this.Engine.Lightmap.vSunLocation.X.ToString());
				swConfig.WriteLine("Lightmap.Sun.Location.Y = " + this.Engine.Lightmap.vSunLocation.Y.ToString());
				swConfig.WriteLine("Lightmap.Sun.Location.Z = " + this.Engine.Lightmap.vSunLocation.Z.ToString());
				swConfig.WriteLine("Lightmap.Sun.MinAmbience = " + this.Engine.Lightmap.fSunMinAmb.ToString());
				swConfig.WriteLine("Lightmap.AutoUpdate = " + this.Engine.Lightmap.bAutoUpdateLightmap.ToString());
				// ScaleMode and LightingMode are enums written by name.
				swConfig.WriteLine("Lightmap.ScaleMode = " + this.Engine.Lightmap.eScaleMode.ToString());
				swConfig.WriteLine("Lightmap.LightingMode = " + this.Engine.Lightmap.eLightingMode.ToString());

				// Camera
				swConfig.WriteLine("");
				swConfig.WriteLine("[Camera]");
				swConfig.WriteLine("");
				swConfig.WriteLine("Camera.WalkOnTerrain = " + this.Engine.Camera.bWalkOnTerrain.ToString());
				swConfig.WriteLine("Camera.Invert = " + this.Engine.Camera.bInvertCamera.ToString());
				swConfig.WriteLine("Camera.Speed = " + this.Engine.Camera.fWalkSpeed.ToString());
				swConfig.WriteLine("Camera.Boost = " + this.Engine.Camera.fTurboBoost.ToString());

				// Frustum
				swConfig.WriteLine("");
				swConfig.WriteLine("[Frustum]");
				swConfig.WriteLine("");
				// The near and far distances are written under the keys NearPlain and FarPlain;
				// changing this key text changes the file format.
				swConfig.WriteLine("Frustum.FieldOfView = " + this.Engine.Frustum.fFieldOfView.ToString());
				swConfig.WriteLine("Frustum.NearPlain = " + this.Engine.Frustum.fZNear.ToString());
				swConfig.WriteLine("Frustum.FarPlain = " + this.Engine.Frustum.fZFar.ToString());

				// Textures
				swConfig.WriteLine("");
				swConfig.WriteLine("[Textures]");
				swConfig.WriteLine("");
				// These two flags are read through this.Engine.Config.General, not through the
				// Config object used by the earlier sections.
				swConfig.WriteLine("Textures.SmoothAngles = " + this.Engine.Config.General.bSmoothAngles.ToString());
				swConfig.WriteLine("Textures.RecursiveFolders = " + this.Engine.Config.General.bRecursiveFolders.ToString());
				swConfig.WriteLine("Textures.Filter = " + this.Engine.Textures.eTextureFilter.ToString());
				// SkyTextures is read at the fixed indexes 0 to 5, in the order up, down, front,
				// back, right, left, so it must hold at least six entries; with fewer, the indexer
				// throws and the save ends here.
				swConfig.WriteLine("Textures.Sky.Up = " + this.Engine.Textures.SkyTextures[0].sFileName);
				swConfig.WriteLine("Textures.Sky.Down = " + this.Engine.Textures.SkyTextures[1].sFileName);
				swConfig.WriteLine("Textures.Sky.Front = " + this.Engine.Textures.SkyTextures[2].sFileName);
				swConfig.WriteLine("Textures.Sky.Back = " + this.Engine.Textures.SkyTextures[3].sFileName);
				swConfig.WriteLine("Textures.Sky.Right = " + this.Engine.Textures.SkyTextures[4].sFileName);
				swConfig.WriteLine("Textures.Sky.Left = " + this.Engine.Textures.SkyTextures[5].sFileName);

				// Each loaded texture source gets its own line, in the order of WADS. A
				// directory-type entry is written under Textures.Folder and anything else under
				// Textures.Package, both with the full path. The same key repeats once per entry,
				// so a reader has to collect every occurrence. One folder and two packages give
				// one Folder line and two Package lines; an empty WADS writes none.
				for (int i = 0; i < this.Engine.Textures.WADS.Count; i++)
				{
					if (this.Engine.Textures.GetWADPackageType(i) == TG.Engine.enmPackageType.numDirectory)
						swConfig.WriteLine("Textures.Folder = " + this.Engine.Textures.GetWADFullPath(i));
					else
						swConfig.WriteLine("Textures.Package = " + this.Engine.Textures.GetWADFullPath(i));
				} // for

				// Recent textures are written from the last combo box item down to the first, so
				// with items a, b, c the file lists c, b, a. Each item becomes text through string
				// concatenation, and an empty list writes no line.
				for (int i = cboRecentTextures.Items.Count - 1; i >= 0; i--)
					swConfig.WriteLine("Textures.Recent = " + cboRecentTextures.Items[i]);

				//
				// Recent File Lists
				//
				swConfig.WriteLine("");
				swConfig.WriteLine("[Recent Files]");
				swConfig.WriteLine("");
				// Recent map files follow the same reverse order, from index RecentFilesCount - 1
				// down to 0; a count of zero writes the section header with no entries.
				for (int i = TGM.RecentFilesCount - 1; i >= 0; i--)
					swConfig.WriteLine("RecentFiles.TGM = " + TGM.GetRecentFile(i));

            } // try
            catch (Exception e)
            {
                // A failure partway through is reported with the same message box as a failure to
                // open, and no exception leaves the method.
                System.Windows.Forms.MessageBox.Show("Error saving config file:\n" + e.Message, "Terrain Generator Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            } // catch
            finally
            {
                // Close runs after success and after failure, flushing buffered lines to disk and
                // releasing the file. It is reached only when the open succeeded, because of the
                // early return above.
                swConfig.Close();
            } // finally
        } // SaveConfigFile
    } // frmTerraGen
}
