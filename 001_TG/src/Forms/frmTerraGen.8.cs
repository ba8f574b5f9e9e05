/*
 * Loads the program's saved settings at start-up. Each "key = value" line of a UTF-8 text file is
 * matched to one setting: the general config, the tools, generation and export options, the engine
 * with its lightmap, camera, frustum and textures, or the placement of this form and the texture
 * browser. A value that fails to convert is dropped one line at a time, so the rest of the file
 * still loads. Texture folders and packages are only queued in ConfigPackages for
 * frmTerraGen_Load, and recent entries go to their lists. Window bounds wait in two rectangles
 * that RestoreBounds applies now, and again when each form's Load fires after the form has scaled
 * itself.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using TG.Engine;
using TG.File_IO;
using TG.Terrain;

namespace TG.Forms
{
    public partial class frmTerraGen : System.Windows.Forms.Form
    {
        /// <summary>
        /// The "Textures.Folder" and "Textures.Package" lines of the config file, as { key, path },
        /// in their saved order.
        /// </summary>
        private ArrayList ConfigPackages = new ArrayList();

        /// <summary>
        /// The saved position and size of this form and of the texture browser, given to each
        /// by RestoreBounds.
        /// </summary>
        private System.Drawing.Rectangle rTerraGenBounds, rBrowseTexturesBounds;

        /// <summary>
        /// Reads back the "Key = Value" lines SaveConfigFile writes into the same fields. A missing
        /// file leaves the defaults; a line whose value does not read is skipped.
        /// </summary>
        private void OpenConfigFile(string sFileName)
        {
            // Declared outside the loop because GetLine fills sArg and sVal through out parameters
            // for every line. Nothing carries from one line to the next except what the switch
            // stores.
            string sLine, sArg, sVal;

            // With no file the method ends here. The recent-file menus are not rebuilt and
            // RestoreBounds is never hooked, so both forms keep their designer position and size.
            if (!File.Exists(sFileName))
                return;

            // Read as UTF-8, so paths and texture names with non-ASCII characters come back as
            // written. The using block closes the file even if an exception leaves the loop.
            using (StreamReader srConfig = new StreamReader(sFileName, System.Text.Encoding.UTF8))
            {
                // ReadLine returns null only at the end of the stream. An empty line arrives as an
                // empty string and is handled by GetLine, not by this test.
                while ((sLine = srConfig.ReadLine()) != null)
                {
                    // Section headers and blank lines hold no '=' and are passed over.
                    if (!GetLine(sLine, out sArg, out sVal))
                        continue;

                    // There is one try per line. A FormatException or OverflowException from
                    // Convert, or an ArgumentException from Enum.Parse, is swallowed by the empty
                    // catch. Only that setting keeps its previous value, and reading goes on with
                    // the next line.
                    try
                    {
                        // Keys are matched exactly against lower-case strings, so sArg must arrive
                        // in that form. A key that no case names falls out of the switch and is
                        // ignored. When a key repeats the last line wins, except for the list keys
                        // at the end, which add an entry each time.
                        switch (sArg)
                        {
                        // Convert.ToSingle reads with the current culture, so the decimal
                        // separator in the file must match the culture the program runs under.
                        case "general.grid": Config.General.fGrid = Convert.ToSingle(sVal); break;
                        // Counts go through Convert.ToInt32, so a value written with a decimal
                        // point, such as "5.0", throws FormatException and the count keeps its
                        // previous value.
                        case "general.recentmapcount": Config.General.iRecentMapCount = Convert.ToInt32(sVal); break;
                        case "general.recenttexturecount": Config.General.iRecentTextureCount = Convert.ToInt32(sVal); break;
                        case "general.undoredolevels": Config.General.iUndoRedoLevels = Convert.ToInt32(sVal); break;

                        // Enum.Parse with two arguments is case-sensitive and takes either a
                        // member name or a number. A number that names no member still parses and
                        // is stored as it is.
                        case "forms.terragen.windowstate": WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), sVal); break;
                        // Only the left line switches the form to manual placement; top, width and
                        // height just fill the rectangle. The rectangle is a struct held in a
                        // field, so each line updates one member of it in place. Nothing reaches
                        // the form until RestoreBounds runs after the loop.
                        case "forms.terragen.left": StartPosition = FormStartPosition.Manual; rTerraGenBounds.X = Convert.ToInt32(sVal); break;
                        case "forms.terragen.top": rTerraGenBounds.Y = Convert.ToInt32(sVal); break;
                        // Width and height stay 0 if their lines are missing or fail to read, and
                        // RestoreBounds then leaves the form's bounds alone. A file with only left
                        // and top therefore applies no saved position at all.
                        case "forms.terragen.width": rTerraGenBounds.Width = Convert.ToInt32(sVal); break;
                        case "forms.terragen.height": rTerraGenBounds.Height = Convert.ToInt32(sVal); break;

                        // BrowseTextures must already exist when this runs. Its window state and
                        // start position are set on it directly, while its bounds wait in
                        // rBrowseTexturesBounds.
                        case "forms.browsetextures.windowstate": BrowseTextures.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), sVal); break;
                        // As for the main form, only the left line sets manual placement for the
                        // browser.
                        case "forms.browsetextures.left": BrowseTextures.StartPosition = FormStartPosition.Manual; rBrowseTexturesBounds.X = Convert.ToInt32(sVal); break;
                        case "forms.browsetextures.top": rBrowseTexturesBounds.Y = Convert.ToInt32(sVal); break;
                        case "forms.browsetextures.width": rBrowseTexturesBounds.Width = Convert.ToInt32(sVal); break;
                        case "forms.browsetextures.height": rBrowseTexturesBounds.Height = Convert.ToInt32(sVal); break;

                        // Each tool keeps three radius sizes and an enmRadius value that picks
                        // among them. The choice and the sizes are separate lines, so they load in
                        // any order and independently of one another.
                        case "tools.raiselower.radius": Config.Tools.RaiseLower.eRadius = (enmRadius)Enum.Parse(typeof(enmRadius), sVal); break;
                        case "tools.raiselower.radius.small": Config.Tools.RaiseLower.RadiusTypes.iSmall = Convert.ToInt32(sVal); break;
                        case "tools.raiselower.radius.medium": Config.Tools.RaiseLower.RadiusTypes.iMedium = Convert.ToInt32(sVal); break;
                        case "tools.raiselower.radius.large": Config.Tools.RaiseLower.RadiusTypes.iLarge = Convert.ToInt32(sVal); break;
                        case "tools.raiselower.speed": Config.Tools.RaiseLower.fSpeed = Convert.ToSingle(sVal); break;
                        case "tools.raiselower.smartthreshold": Config.Tools.RaiseLower.fSmartThreshold = Convert.ToSingle(sVal); break;
                        // Convert.ToBoolean accepts "True" or "False" in any letter case, with
                        // surrounding white space allowed. "1", "yes" or any other text throws,
                        // and the flag keeps its previous value.
                        case "tools.raiselower.smartcode": Config.Tools.RaiseLower.bSmartCode = Convert.ToBoolean(sVal); break;
                        case "tools.raiselower.smoothcode": Config.Tools.RaiseLower.bSmoothCode = Convert.ToBoolean(sVal); break;

                        // MountainValley has the same radius, speed and smart keys as RaiseLower
                        // but no smoothcode line.
                        case "tools.mountainvalley.radius": Config.Tools.MountainValley.eRadius = (enmRadius)Enum.Parse(typeof(enmRadius), sVal); break;
                        case "tools.mountainvalley.radius.small": Config.Tools.MountainValley.RadiusTypes.iSmall = Convert.ToInt32(sVal); break;
                        case "tools.mountainvalley.radius.medium": Config.Tools.MountainValley.RadiusTypes.iMedium = Convert.ToInt32(sVal); break;
                        case "tools.mountainvalley.radius.large": Config.Tools.MountainValley.RadiusTypes.iLarge = Convert.ToInt32(sVal); break;
                        case "tools.mountainvalley.speed": Config.Tools.MountainValley.fSpeed = Convert.ToSingle(sVal); break;
                        case "tools.mountainvalley.smartthreshold": Config.Tools.MountainValley.fSmartThreshold = Convert.ToSingle(sVal); break;
                        case "tools.mountainvalley.smartcode": Config.Tools.MountainValley.bSmartCode = Convert.ToBoolean(sVal); break;

                        // Smooth has no speed; its sample count is an integer and its threshold a
                        // float, each on its own line.
                        case "tools.smooth.radius": Config.Tools.Smooth.eRadius = (enmRadius)Enum.Parse(typeof(enmRadius), sVal); break;
                        case "tools.smooth.radius.small": Config.Tools.Smooth.RadiusTypes.iSmall = Convert.ToInt32(sVal); break;
                        case "tools.smooth.radius.medium": Config.Tools.Smooth.RadiusTypes.iMedium = Convert.ToInt32(sVal); break;
                        case "tools.smooth.radius.large": Config.Tools.Smooth.RadiusTypes.iLarge = Convert.ToInt32(sVal); break;
                        case "tools.smooth.sample": Config.Tools.Smooth.iSample = Convert.ToInt32(sVal); break;
                        case "tools.smooth.threshold": Config.Tools.Smooth.fThreshold = Convert.ToSingle(sVal); break;

                        case "tools.noise.radius": Config.Tools.Noise.eRadius = (enmRadius)Enum.Parse(typeof(enmRadius), sVal); break;
                        case "tools.noise.radius.small": Config.Tools.Noise.RadiusTypes.iSmall = Convert.ToInt32(sVal); break;
                        case "tools.noise.radius.medium": Config.Tools.Noise.RadiusTypes.iMedium = Convert.ToInt32(sVal); break;
                        case "tools.noise.radius.large": Config.Tools.Noise.RadiusTypes.iLarge = Convert.ToInt32(sVal); break;
                        case "tools.noise.maxnoise": Config.Tools.Noise.fMaxNoise = Convert.ToSingle(sVal); break;

                        // Flatten reads smartspeed where the other tools read speed, so its keys
                        // do not follow the pattern of the tools above.
                        case "tools.flatten.radius": Config.Tools.Flatten.eRadius = (enmRadius)Enum.Parse(typeof(enmRadius), sVal); break;
                        case "tools.flatten.radius.small": Config.Tools.Flatten.RadiusTypes.iSmall = Convert.ToInt32(sVal); break;
                        case "tools.flatten.radius.medium": Config.Tools.Flatten.RadiusTypes.iMedium = Convert.ToInt32(sVal); break;
                        case "tools.flatten.radius.large": Config.Tools.Flatten.RadiusTypes.iLarge = Convert.ToInt32(sVal); break;
                        case "tools.flatten.smartcode": Config.Tools.Flatten.bSmartCode = Convert.ToBoolean(sVal); break;
                        case "tools.flatten.smartspeed": Config.Tools.Flatten.fSmartSpeed = Convert.ToSingle(sVal); break;

                        case "tools.copy.radius": Config.Tools.Copy.eRadius = (enmRadius)Enum.Parse(typeof(enmRadius), sVal); break;
                        case "tools.copy.radius.small": Config.Tools.Copy.RadiusTypes.iSmall = Convert.ToInt32(sVal); break;
                        case "tools.copy.radius.medium": Config.Tools.Copy.RadiusTypes.iMedium = Convert.ToInt32(sVal); break;
                        case "tools.copy.radius.large": Config.Tools.Copy.RadiusTypes.iLarge = Convert.ToInt32(sVal); break;

                        // TouchUp has only a speed here and no radius lines.
                        case "tools.touchup.speed": Config.Tools.TouchUp.fSpeed = Convert.ToSingle(sVal); break;

                        case "tools.paintbrush.radius": Config.Tools.Paintbrush.eRadius = (enmRadius)Enum.Parse(typeof(enmRadius), sVal); break;
                        case "tools.paintbrush.radius.small": Config.Tools.Paintbrush.RadiusTypes.iSmall = Convert.ToInt32(sVal); break;
                        case "tools.paintbrush.radius.medium": Config.Tools.Paintbrush.RadiusTypes.iMedium = Convert.ToInt32(sVal); break;
                        case "tools.paintbrush.radius.large": Config.Tools.Paintbrush.RadiusTypes.iLarge = Convert.ToInt32(sVal); break;

                        case "tools.lock.radius": Config.Tools.Lock.eRadius = (enmRadius)Enum.Parse(typeof(enmRadius), sVal); break;
                        case "tools.lock.radius.small": Config.Tools.Lock.RadiusTypes.iSmall = Convert.ToInt32(sVal); break;
                        case "tools.lock.radius.medium": Config.Tools.Lock.RadiusTypes.iMedium = Convert.ToInt32(sVal); break;
                        case "tools.lock.radius.large": Config.Tools.Lock.RadiusTypes.iLarge = Convert.ToInt32(sVal); break;

                        // The X and Y lengths are integers and size is a float. A non-numeric or
                        // fractional length is skipped and keeps its previous value.
                        case "generation.points.xlength": Config.Generation.GeneratePoints.iXLength = Convert.ToInt32(sVal); break;
                        case "generation.points.ylength": Config.Generation.GeneratePoints.iYLength = Convert.ToInt32(sVal); break;
                        case "generation.points.size": Config.Generation.GeneratePoints.fSize = Convert.ToSingle(sVal); break;
                        case "generation.points.retainscale": Config.Generation.GeneratePoints.bRetainScale = Convert.ToBoolean(sVal); break;

                        // Every generation step has a run flag plus its own parameters, stored
                        // independently. A step whose run flag is false still gets its numbers
                        // back from the file.
                        case "generation.hills.run": Config.Generation.GenerateHills.bRun = Convert.ToBoolean(sVal); break;
                        case "generation.hills.iterations": Config.Generation.GenerateHills.iIterations = Convert.ToInt32(sVal); break;
                        case "generation.hills.maxheight": Config.Generation.GenerateHills.fMaxHeight = Convert.ToSingle(sVal); break;
                        case "generation.hills.maxradius": Config.Generation.GenerateHills.fMaxRadius = Convert.ToSingle(sVal); break;

                        case "generation.flattenzeroareas.run": Config.Generation.FlattenZeroAreas.bRun = Convert.ToBoolean(sVal); break;
                        case "generation.flattenzeroareas.factor": Config.Generation.FlattenZeroAreas.fFactor = Convert.ToSingle(sVal); break;

                        case "generation.faultcircles.run": Config.Generation.GenerateFaultCircles.bRun = Convert.ToBoolean(sVal); break;
                        case "generation.faultcircles.iterations": Config.Generation.GenerateFaultCircles.iIterations = Convert.ToInt32(sVal); break;
                        case "generation.faultcircles.maxheight": Config.Generation.GenerateFaultCircles.fMaxHeight = Convert.ToSingle(sVal); break;
                        case "generation.faultcircles.maxradius": Config.Generation.GenerateFaultCircles.fMaxRadius = Convert.ToSingle(sVal); break;

                        case "generation.faultlines.run": Config.Generation.GenerateFaultLines.bRun = Convert.ToBoolean(sVal); break;
                        case "generation.faultlines.iterations": Config.Generation.GenerateFaultLines.iIterations = Convert.ToInt32(sVal); break;
                        case "generation.faultlines.maxheight": Config.Generation.GenerateFaultLines.fMaxHeight = Convert.ToSingle(sVal); break;

                        case "generation.noise.run": Config.Generation.GenerateNoise.bRun = Convert.ToBoolean(sVal); break;
                        case "generation.noise.maxnoise": Config.Generation.GenerateNoise.fMaxNoise = Convert.ToSingle(sVal); break;

                        case "generation.smooth.run": Config.Generation.SmoothTerrain.bRun = Convert.ToBoolean(sVal); break;
                        case "generation.smooth.iterations": Config.Generation.SmoothTerrain.iIterations = Convert.ToInt32(sVal); break;
                        case "generation.smooth.threshold": Config.Generation.SmoothTerrain.fThreshold = Convert.ToSingle(sVal); break;
                        case "generation.smooth.sample": Config.Generation.SmoothTerrain.iSample = Convert.ToInt32(sVal); break;
                        // The sample mode is an enum name parsed like the others, while the sample
                        // size above is a plain integer.
                        case "generation.smooth.samplemode": Config.Generation.SmoothTerrain.eSampleMode = (enmSampleMode)Enum.Parse(typeof(enmSampleMode), sVal); break;

                        case "generation.erode.run": Config.Generation.ErodeTerrain.bRun = Convert.ToBoolean(sVal); break;
                        case "generation.erode.iterations": Config.Generation.ErodeTerrain.iIterations = Convert.ToInt32(sVal); break;
                        // The key "steepangle" fills the field iSteapAngle; the key is what the
                        // file holds.
                        case "generation.erode.steepangle": Config.Generation.ErodeTerrain.iSteapAngle = Convert.ToInt32(sVal); break;
                        case "generation.erode.factor": Config.Generation.ErodeTerrain.fFactor = Convert.ToSingle(sVal); break;

                        case "generation.heightmap.run": Config.Generation.Heightmap.bRun = Convert.ToBoolean(sVal); break;
                        // String settings are stored as they come, with no conversion, so these
                        // cases cannot throw. An empty value stores an empty string.
                        case "generation.heightmap.filename": Config.Generation.Heightmap.sFileName = sVal; break;
                        case "generation.heightmap.scale": Config.Generation.Heightmap.fScale = Convert.ToSingle(sVal); break;

                        case "generation.reset.run": Config.Generation.ResetTerrain.bRun = Convert.ToBoolean(sVal); break;
                        case "generation.reset.height": Config.Generation.ResetTerrain.fHeight = Convert.ToSingle(sVal); break;

                        case "generation.scale.run": Config.Generation.ScaleTerrain.bRun = Convert.ToBoolean(sVal); break;
                        case "generation.scale.scale": Config.Generation.ScaleTerrain.fScale = Convert.ToSingle(sVal); break;

                        case "generation.knocktogrid.run": Config.Generation.KnockToGrid.bRun = Convert.ToBoolean(sVal); break;
                        case "generation.knocktogrid.grid": Config.Generation.KnockToGrid.fGrid = Convert.ToSingle(sVal); break;

                        case "generation.shift.run": Config.Generation.ShiftTerrain.bRun = Convert.ToBoolean(sVal); break;
                        case "generation.shift.shift": Config.Generation.ShiftTerrain.fShift = Convert.ToSingle(sVal); break;

                        case "generation.bound.run": Config.Generation.BoundTerrain.bRun = Convert.ToBoolean(sVal); break;
                        case "generation.bound.min": Config.Generation.BoundTerrain.fMin = Convert.ToSingle(sVal); break;
                        case "generation.bound.max": Config.Generation.BoundTerrain.fMax = Convert.ToSingle(sVal); break;

                        // Export style and surface are separate enum lines, parsed
                        // case-sensitively like every Enum.Parse here.
                        case "exportation.exportstyle": Config.Exportation.eExportStyle = (enmExportStyle)Enum.Parse(typeof(enmExportStyle), sVal); break;

                        case "exportation.exportsurface": Config.Exportation.eExportSurface = (enmExportSurface)Enum.Parse(typeof(enmExportSurface), sVal); break;

                        // The per-format flags load whatever the chosen export style and surface,
                        // so each keeps its value when the other formats are in use.
                        case "exportation.map.version220": Config.Exportation.bMAP220 = Convert.ToBoolean(sVal); break;
                        case "exportation.map.funcgroup": Config.Exportation.bMAPFuncGroup = Convert.ToBoolean(sVal); break;
                        case "exportation.map.hints": Config.Exportation.bMAPHints = Convert.ToBoolean(sVal); break;
                        case "exportation.map.sky": Config.Exportation.bMAPSky = Convert.ToBoolean(sVal); break;

                        case "exportation.rmf.hints": Config.Exportation.bRMFHints = Convert.ToBoolean(sVal); break;
                        case "exportation.rmf.sky": Config.Exportation.bRMFSky = Convert.ToBoolean(sVal); break;

                        case "exportation.vmf.sky": Config.Exportation.bVMFSky = Convert.ToBoolean(sVal); break;
                        case "exportation.vmf.water": Config.Exportation.bVMFWater = Convert.ToBoolean(sVal); break;
                        case "exportation.vmf.groups": Config.Exportation.bVMFGroups = Convert.ToBoolean(sVal); break;
                        case "exportation.vmf.visgroups": Config.Exportation.bVMFVISGroups = Convert.ToBoolean(sVal); break;
                        case "exportation.vmf.displacementmaps": Config.Exportation.bVMFDisplacementMaps = Convert.ToBoolean(sVal); break;
                        // Unsigned settings go through Convert.ToUInt32, so a negative number
                        // throws OverflowException and the line is skipped.
                        case "exportation.vmf.displacementpower": Config.Exportation.uiVMFDisplacementPower = Convert.ToUInt32(sVal); break;
                        case "exportation.vmf.displacementsimplification": Config.Exportation.bVMFDisplacementSimplification = Convert.ToBoolean(sVal); break;
                        case "exportation.vmf.displacementsimplificationthreshold": Config.Exportation.fVMFDisplacementSimplificationThreshold = Convert.ToSingle(sVal); break;
                        case "exportation.vmf.displacementsimplificationsamplesize": Config.Exportation.uiVMFDisplacementSimplificationSampleSize = Convert.ToUInt32(sVal); break;
                        case "exportation.vmf.displacementunderlay": Config.Exportation.bVMFDisplacementUnderlay = Convert.ToBoolean(sVal); break;
                        // The underlay and alpha texture names are raw strings, like the heightmap
                        // file name.
                        case "exportation.vmf.displacementunderlaytexture": Config.Exportation.sVMFDisplacementUnderlayTexture = sVal; break;
                        case "exportation.vmf.displacementalphas": Config.Exportation.bVMFDisplacementAlphas = Convert.ToBoolean(sVal); break;
                        case "exportation.vmf.displacementalphastexture": Config.Exportation.sVMFDisplacementAlphasTexture = sVal; break;
                        case "exportation.vmf.displacementalphasbase": Config.Exportation.fVMFDisplacementAlphasBase = Convert.ToSingle(sVal); break;
                        case "exportation.vmf.displacementalphassmooth": Config.Exportation.bVMFDisplacementAlphasSmooth = Convert.ToBoolean(sVal); break;
                        case "exportation.vmf.displacementalphassmoothsamplesize": Config.Exportation.uiVMFDisplacementAlphasSmoothSampleSize = Convert.ToUInt32(sVal); break;
                        case "exportation.vmf.displacementalphasnoise": Config.Exportation.bVMFDisplacementAlphasNoise = Convert.ToBoolean(sVal); break;
                        case "exportation.vmf.displacementalphasnoisemax": Config.Exportation.fVMFDisplacementAlphasNoiseMax = Convert.ToSingle(sVal); break;

                        case "exportation.t3d.sky": Config.Exportation.bT3DSky = Convert.ToBoolean(sVal); break;

                        case "exportation.textures.default": Config.Exportation.sTextureDefault = sVal; break;
                        case "exportation.textures.hint": Config.Exportation.sTextureHint = sVal; break;
                        case "exportation.textures.skip": Config.Exportation.sTextureSkip = sVal; break;
                        case "exportation.textures.sky": Config.Exportation.sTextureSky = sVal; break;
                        case "exportation.textures.water": Config.Exportation.sTextureWater = sVal; break;

                        // Colour and depth bits are set as a pair, and each line passes the other
                        // value as the engine holds it at that moment. For colorbits 32 then
                        // depthbits 24, the calls are SetInitBits(32, bDepthBits) and then
                        // SetInitBits(bColorBits, 24), so the two lines may come in either order.
                        // Convert.ToByte throws on anything above 255, and that line is skipped.
                        case "engine.colorbits": Engine.SetInitBits(Convert.ToByte(sVal), Engine.bDepthBits); break;
                        case "engine.depthbits": Engine.SetInitBits(Engine.bColorBits, Convert.ToByte(sVal)); break;
                        // The render, outline, shade and cull modes are enum names stored straight
                        // onto the engine. This method does not re-render or reinitialise anything
                        // after setting them.
                        case "engine.rendermode": Engine.eRenderMode = (enmRenderMode)Enum.Parse(typeof(enmRenderMode), sVal); break;
                        case "engine.outlinemode": Engine.eOutlineMode = (enmOutlineMode)Enum.Parse(typeof(enmOutlineMode), sVal); break;
                        case "engine.outlineall": Engine.bOutlineAll = Convert.ToBoolean(sVal); break;
                        // uiOutlineStep is unsigned, so a negative step is skipped.
                        case "engine.outlinestep": Engine.uiOutlineStep = Convert.ToUInt32(sVal); break;
                        case "engine.shademode": Engine.eShadeMode = (enmShadeMode)Enum.Parse(typeof(enmShadeMode), sVal); break;
                        case "engine.cullmode": Engine.eCullMode = (enmCullMode)Enum.Parse(typeof(enmCullMode), sVal); break;
                        case "engine.antialiased": Engine.bAntiAliased = Convert.ToBoolean(sVal); break;
                        case "engine.light": Engine.bLighting = Convert.ToBoolean(sVal); break;
                        case "engine.renderskybox": Engine.bRenderSkybox = Convert.ToBoolean(sVal); break;
                        case "engine.rendercompass": Engine.bRenderCompass = Convert.ToBoolean(sVal); break;
                        case "engine.renderwater": Engine.bRenderWater = Convert.ToBoolean(sVal); break;
                        // The key "waterlevel" fills fWaterHeight.
                        case "engine.waterlevel": Engine.fWaterHeight = Convert.ToSingle(sVal); break;
                        case "engine.highlightselection": Engine.bHighlightSelection = Convert.ToBoolean(sVal); break;
                        case "engine.highlighttool": Engine.bHighlightTool = Convert.ToBoolean(sVal); break;
                        case "engine.highlightlocked": Engine.bHighlightLocked = Convert.ToBoolean(sVal); break;
                        case "engine.displayfps": Engine.bDisplayFPS = Convert.ToBoolean(sVal); break;
                        case "engine.displayinfo": Engine.bDisplayInfo = Convert.ToBoolean(sVal); break;
                        // Each colour is three separate float components, one line each. A
                        // component that fails leaves only that channel at its previous value.
                        case "engine.forecolor.r": Engine.rgbForeColor.R = Convert.ToSingle(sVal); break;
                        case "engine.forecolor.g": Engine.rgbForeColor.G = Convert.ToSingle(sVal); break;
                        case "engine.forecolor.b": Engine.rgbForeColor.B = Convert.ToSingle(sVal); break;
                        case "engine.backcolor.r": Engine.rgbBackColor.R = Convert.ToSingle(sVal); break;
                        case "engine.backcolor.g": Engine.rgbBackColor.G = Convert.ToSingle(sVal); break;
                        case "engine.backcolor.b": Engine.rgbBackColor.B = Convert.ToSingle(sVal); break;
                        case "engine.outlinecolor.r": Engine.rgbOutlineColor.R = Convert.ToSingle(sVal); break;
                        case "engine.outlinecolor.g": Engine.rgbOutlineColor.G = Convert.ToSingle(sVal); break;
                        case "engine.outlinecolor.b": Engine.rgbOutlineColor.B = Convert.ToSingle(sVal); break;
                        case "engine.highlightcolor.r": Engine.rgbHighlightColor.R = Convert.ToSingle(sVal); break;
                        case "engine.highlightcolor.g": Engine.rgbHighlightColor.G = Convert.ToSingle(sVal); break;
                        case "engine.highlightcolor.b": Engine.rgbHighlightColor.B = Convert.ToSingle(sVal); break;
                        case "engine.lockedcolor.r": Engine.rgbLockedColor.R = Convert.ToSingle(sVal); break;
                        case "engine.lockedcolor.g": Engine.rgbLockedColor.G = Convert.ToSingle(sVal); break;
                        case "engine.lockedcolor.b": Engine.rgbLockedColor.B = Convert.ToSingle(sVal); break;
                        case "engine.markedcolor.r": Engine.rgbMarkedColor.R = Convert.ToSingle(sVal); break;
                        case "engine.markedcolor.g": Engine.rgbMarkedColor.G = Convert.ToSingle(sVal); break;
                        case "engine.markedcolor.b": Engine.rgbMarkedColor.B = Convert.ToSingle(sVal); break;

                        // The key "terrain.ignorelocked" fills Engine.Terrain.bIgnoreLocked.
                        case "terrain.ignorelocked": Engine.Terrain.bIgnoreLocked = Convert.ToBoolean(sVal); break;

                        // The sun position is read one axis per line into Lightmap.vSunLocation.
                        // This method does not rebuild the lightmap afterwards.
                        case "lightmap.sun.location.x": Engine.Lightmap.vSunLocation.X = Convert.ToSingle(sVal); break;
                        case "lightmap.sun.location.y": Engine.Lightmap.vSunLocation.Y = Convert.ToSingle(sVal); break;
                        case "lightmap.sun.location.z": Engine.Lightmap.vSunLocation.Z = Convert.ToSingle(sVal); break;
                        case "lightmap.sun.minambience": Engine.Lightmap.fSunMinAmb = Convert.ToSingle(sVal); break;
                        case "lightmap.autoupdate": Engine.Lightmap.bAutoUpdateLightmap = Convert.ToBoolean(sVal); break;
                        // The scale and lighting modes are enum names, parsed case-sensitively.
                        case "lightmap.scalemode": Engine.Lightmap.eScaleMode = (enmScaleMode)Enum.Parse(typeof(enmScaleMode), sVal); break;
                        case "lightmap.lightingmode": Engine.Lightmap.eLightingMode = (enmLightingMode)Enum.Parse(typeof(enmLightingMode), sVal); break;

                        // The walk speed and the boost are separate floats, and both go to
                        // Engine.Camera.
                        case "camera.walkonterrain": Engine.Camera.bWalkOnTerrain = Convert.ToBoolean(sVal); break;
                        case "camera.invert": Engine.Camera.bInvertCamera = Convert.ToBoolean(sVal); break;
                        case "camera.speed": Engine.Camera.fWalkSpeed = Convert.ToSingle(sVal); break;
                        case "camera.boost": Engine.Camera.fTurboBoost = Convert.ToSingle(sVal); break;

                        // The keys "nearplain" and "farplain" fill fZNear and fZFar. The frustum
                        // is not recomputed in this method.
                        case "frustum.fieldofview": Engine.Frustum.fFieldOfView = Convert.ToSingle(sVal); break;
                        case "frustum.nearplain": Engine.Frustum.fZNear = Convert.ToSingle(sVal); break;
                        case "frustum.farplain": Engine.Frustum.fZFar = Convert.ToSingle(sVal); break;

                        // These two flags go to Engine.Config.General, while the general keys at
                        // the top of the switch go to Config.General.
                        case "textures.smoothangles": Engine.Config.General.bSmoothAngles = Convert.ToBoolean(sVal); break;
                        case "textures.recursivefolders": Engine.Config.General.bRecursiveFolders = Convert.ToBoolean(sVal); break;
                        case "textures.filter": Engine.Textures.eTextureFilter = (enmTextureFilter)Enum.Parse(typeof(enmTextureFilter), sVal); break;
                        // The six sky faces sit at fixed indices 0 to 5, in the order up, down,
                        // front, back, right, left, so SkyTextures must hold at least six entries.
                        // Only the file names are stored; nothing is loaded here.
                        case "textures.sky.up": Engine.Textures.SkyTextures[0].sFileName = sVal; break;
                        case "textures.sky.down": Engine.Textures.SkyTextures[1].sFileName = sVal; break;
                        case "textures.sky.front": Engine.Textures.SkyTextures[2].sFileName = sVal; break;
                        case "textures.sky.back": Engine.Textures.SkyTextures[3].sFileName = sVal; break;
                        case "textures.sky.right": Engine.Textures.SkyTextures[4].sFileName = sVal; break;
                        case "textures.sky.left": Engine.Textures.SkyTextures[5].sFileName = sVal; break;

                        // Kept until the GL context exists: frmTerraGen_Load loads them in this order.
                        case "textures.folder":
                        // Folder and package lines share one list as { key, path } pairs, so the
                        // loader can tell the two kinds apart and keep their interleaved order. A
                        // repeated line is added again, not merged.
                        case "textures.package": ConfigPackages.Add(new string[] { sArg, sVal }); break;

                        // Each line goes to the front, so the reversed lists come back in their saved order.
                        case "textures.recent": cboRecentTextures.Items.Insert(0, sVal); break;
                        // Each saved map path goes to TGM.AddRecentFile in file order, and the
                        // menu is built from them once, after the loop.
                        case "recentfiles.tgm": TGM.AddRecentFile(sVal); break;
                        }
                    } // try
                    catch (Exception)
                    {
                    } // catch
                }
            }

            //Update recent file history
            TGM.UpdateRecentFiles(cmdRecentMaps, cmdFileLine4, new System.EventHandler(this.cmdRecentFile_Click));

            // Given now, and again once each form has scaled itself on loading.
            foreach (Form frmForm in new Form[] { this, BrowseTextures })
            {
                // Applies the bounds at once through the same handler that Load uses, with the
                // form as sender. The handler's own unhooking finds nothing to remove yet, and
                // removing a delegate that is not attached does nothing.
                RestoreBounds(frmForm, EventArgs.Empty);
                // The handler added here removes itself on its first run. The saved bounds are
                // applied once more when the form loads, and not on any later Load.
                frmForm.Load += new System.EventHandler(this.RestoreBounds);
            }
        } // OpenConfigFile

        /// <summary>
        /// A form scales itself to the font as it first loads (under Mono's fonts, up), so the
        /// saved size is given back after that, or it would grow on every start.
        /// </summary>
        private void RestoreBounds(object sender, EventArgs e)
        {
            // sender is one of the two forms hooked in OpenConfigFile; any other object would fail
            // this cast.
            Form frmForm = (Form)sender;
            // Any form that is not this one is given the texture browser's rectangle.
            System.Drawing.Rectangle rBounds = (frmForm == this ? rTerraGenBounds : rBrowseTexturesBounds);

            // A new EventHandler for the same method and target compares equal to the one that was
            // added, so this line detaches it.
            frmForm.Load -= new System.EventHandler(this.RestoreBounds);
            // A zero width or height means the file gave no usable size, so the form keeps the
            // bounds it has instead of shrinking to nothing. With width 800 and height 600 the
            // whole rectangle is applied, position included.
            if (rBounds.Width > 0 && rBounds.Height > 0)
                frmForm.Bounds = rBounds;
        } // RestoreBounds
    } // frmTerraGen
}
