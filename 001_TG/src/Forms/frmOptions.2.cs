/*
 * Moves settings between this form's controls and the shared static state in Config, Engine and
 * VMFDisplacementOptions. ResetChanges copies the stored values into the controls, and Load calls
 * it. ApplyChanges copies the control values back, and both OK and Apply call it. Closing is
 * cancelled and the form is hidden instead, so one instance and its control values live on between
 * showings. The texture-group handlers all follow one sequence: clear the TerraGen combos and the
 * BrowseTextures tree, change Engine's WAD list, then rebuild the combos, the tree and the list
 * box so every view matches the new package order.
 */
namespace TG.Forms
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;

    public partial class frmOptions : Form
    {
        #region UI Code

        //Loads form and sets starting defaults
        private void frmOptions_Load(object sender, EventArgs e)
        {
            //Set Defaults to all GUI objects
            ResetChanges();
        }

        //Hides the form when asked to close
        private void frmOptions_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the close keeps the form and all its controls alive. Load fires only
            // before the first showing, so any later refresh of the controls depends on
            // ResetChanges being called again.
            e.Cancel = true;
            // Hiding stands in for closing, so unapplied edits stay in the controls until
            // ResetChanges overwrites them.
            Hide();
        }

        //OK
        private void cmdOK_Click(object sender, EventArgs e)
        {
            //Apply changes
            ApplyChanges();

            //Close dialog
            Hide();
        }

        //Apply
        private void cmdApply_Click(object sender, EventArgs e)
        {
            //Apply changes
            ApplyChanges();
        }

        //Applies all the changes to the settings
        private void ApplyChanges()
        {
            //If there is a renderer upgrade for the lightmap
            bool bLightmapRenderUpgrade = false;

            //General
            //Recent Maps
            Config.General.iRecentMapCount = Convert.ToInt32(this.numRecentMaps.Value);
            //Recent Textures
            Config.General.iRecentTextureCount = Convert.ToInt32(this.numRecentTextures.Value);
            //Undo Redo Levels
            Config.General.iUndoRedoLevels = (int)this.numUndoRedoLevels.Value;
            //Sun Properties
            try
            {
                //X
                float fSunLocationX = Convert.ToSingle(this.txtSunLocationX.Text);
                // Each component is compared before it is stored, so only a real change sets the
                // lightmap flag. The three parses share one try block. If txtSunLocationY holds
                // "abc", X has already been stored and flagged, Y throws, and Z is never read. The
                // catch swallows the error, and the lightmap still updates for the X change.
                if (Engine.Lightmap.vSunLocation.X != fSunLocationX)
                {
                    bLightmapRenderUpgrade = true;
                    Engine.Lightmap.vSunLocation.X = fSunLocationX;
                }
                //Y
                float fSunLocationY = Convert.ToSingle(this.txtSunLocationY.Text);
                if (Engine.Lightmap.vSunLocation.Y != fSunLocationY)
                {
                    bLightmapRenderUpgrade = true;
                    Engine.Lightmap.vSunLocation.Y = fSunLocationY;
                }
                //Z
                float fSunLocationZ = Convert.ToSingle(this.txtSunLocationZ.Text);
                if (Engine.Lightmap.vSunLocation.Z != fSunLocationZ)
                {
                    bLightmapRenderUpgrade = true;
                    Engine.Lightmap.vSunLocation.Z = fSunLocationZ;
                }
            }
            catch { }
            //Min Ambience
            try
            {
                // A parse failure skips this block and leaves fSunMinAmb unchanged. The value is
                // clamped to 0..1 before it is compared. For example, "1.5" becomes 1.0 and "-0.2"
                // becomes 0.0.
                float fSunMinAmbience = Convert.ToSingle(this.txtSunMinAmbience.Text);
                if (fSunMinAmbience < 0.0f)
                {
                    fSunMinAmbience = 0.0f;
                    // The text is rewritten to the clamped value, so the box shows what was
                    // actually stored.
                    this.txtSunMinAmbience.Text = "0.0";
                }
                else if (fSunMinAmbience > 1.0f)
                {
                    fSunMinAmbience = 1.0f;
                    this.txtSunMinAmbience.Text = "1.0";
                }


                // The flag is set only on a real change. UpdateLightmap then runs once after both
                // the sun-location and ambience blocks, so changing several sun fields causes one
                // recompute rather than several.
                if (Engine.Lightmap.fSunMinAmb != fSunMinAmbience)
                {
                    bLightmapRenderUpgrade = true;
                    Engine.Lightmap.fSunMinAmb = fSunMinAmbience;
                }
            }
            catch { }
            //Do Lightmap recalc if needed
            if (bLightmapRenderUpgrade)
                Engine.Lightmap.UpdateLightmap();
            //Water Height
            try
            {
                // A non-numeric or empty water height throws inside Convert.ToSingle and leaves
                // Engine.fWaterHeight unchanged. The undo/redo trim that follows runs after the
                // new iUndoRedoLevels has already been stored above.
                Engine.fWaterHeight = Convert.ToSingle(this.txtWaterHeight.Text);
            }
            catch { }
            //Trim Events
            Engine.UndoRedoManager.TrimEvents();


            //Exportation
            //How should terrain be exported
            if (this.radAngledForwards.Checked)
                Config.Exportation.eExportStyle = File_IO.enmExportStyle.numForward;
            else if (this.radAngledBackwards.Checked)
                Config.Exportation.eExportStyle = File_IO.enmExportStyle.numBackward;
            else if (this.radCrisCross.Checked)
                Config.Exportation.eExportStyle = File_IO.enmExportStyle.numCross;
            else if (this.radBestFit.Checked)
                Config.Exportation.eExportStyle = File_IO.enmExportStyle.numBestFit;
            else if (this.radRandom.Checked)
                Config.Exportation.eExportStyle = File_IO.enmExportStyle.numRandom;

            //What side should we export
            if (this.radTop.Checked)
                Config.Exportation.eExportSurface = File_IO.enmExportSurface.numTop;
            else if (this.radBottom.Checked)
                Config.Exportation.eExportSurface = File_IO.enmExportSurface.numBottom;

            // The style and surface if-chains above have no final else. If no radio button in a
            // group is checked, the stored enum keeps its earlier value. The checkboxes from here
            // on are copied straight across with no conversion.
            Config.Exportation.bMAP220 = this.chkMAP220.Checked;
            Config.Exportation.bMAPFuncGroup = this.chkMAPFuncGroup.Checked;
            Config.Exportation.bMAPHints = this.chkMAPHints.Checked;
            Config.Exportation.bMAPSky = this.chkMAPSky.Checked;
            Config.Exportation.bRMFHints = this.chkRMFHints.Checked;
            Config.Exportation.bRMFSky = this.chkRMFSky.Checked;
            Config.Exportation.bT3DSky = this.chkT3DSky.Checked;
            Config.Exportation.bVMFSky = this.chkVMFSky.Checked;
            Config.Exportation.bVMFWater = this.chkVMFWater.Checked;
            Config.Exportation.bVMFGroups = this.chkVMFGroups.Checked;
            Config.Exportation.bVMFVISGroups = this.chkVMFVisGroups.Checked;
            // These values come from the VMFDisplacementOptions object rather than from this
            // form's controls. ResetChanges fills that object from Config, and btnDisplacementMaps
            // shows it. Edits made there reach Config only when Apply or OK runs here.
            Config.Exportation.bVMFDisplacementMaps = VMFDisplacementOptions.DisplacementMaps;
            Config.Exportation.uiVMFDisplacementPower = VMFDisplacementOptions.DisplacementPower;
            Config.Exportation.bVMFDisplacementSimplification = VMFDisplacementOptions.DisplacementSimplification;
            Config.Exportation.fVMFDisplacementSimplificationThreshold = VMFDisplacementOptions.DisplacementSimplificationThreshold;
            Config.Exportation.uiVMFDisplacementSimplificationSampleSize = VMFDisplacementOptions.DisplacementSimplificationSampleSize;
            Config.Exportation.bVMFDisplacementUnderlay = VMFDisplacementOptions.DisplacementUnderlay;
            Config.Exportation.sVMFDisplacementUnderlayTexture = VMFDisplacementOptions.DisplacementUnderlayTexture;
            Config.Exportation.bVMFDisplacementAlphas = VMFDisplacementOptions.DisplacementAlphas;
            Config.Exportation.sVMFDisplacementAlphasTexture = VMFDisplacementOptions.DisplacementAlphasTexture;
            Config.Exportation.fVMFDisplacementAlphasBase = VMFDisplacementOptions.DisplacementAlphasBase;
            Config.Exportation.bVMFDisplacementAlphasSmooth = VMFDisplacementOptions.DisplacementAlphasSmooth;
            Config.Exportation.uiVMFDisplacementAlphasSmoothSampleSize = VMFDisplacementOptions.DisplacementAlphasSmoothSampleSize;
            Config.Exportation.bVMFDisplacementAlphasNoise = VMFDisplacementOptions.DisplacementAlphasNoise;
            Config.Exportation.fVMFDisplacementAlphasNoiseMax = VMFDisplacementOptions.DisplacementAlphasNoiseMax;
            // The texture names are stored exactly as typed. There is no trimming or validation,
            // and an empty box stores an empty name.
            Config.Exportation.sTextureDefault = this.txtTextureDefault.Text;
            Config.Exportation.sTextureHint = this.txtTextureHint.Text;
            Config.Exportation.sTextureSkip = this.txtTextureSkip.Text;
            Config.Exportation.sTextureSky = this.txtTextureSky.Text;
            Config.Exportation.sTextureWater = this.txtTextureWater.Text;



            //Raise Lower
            Config.Tools.RaiseLower.RadiusTypes.iSmall = (int)this.numRaiseLowerSmallRadius.Value;
            // An explicit (int) cast of a decimal truncates toward zero, so 2.7 becomes 2. The
            // recent-count fields above use Convert.ToInt32 instead, which rounds half to even, so
            // 2.5 becomes 2 and 3.5 becomes 4.
            Config.Tools.RaiseLower.RadiusTypes.iMedium = (int)this.numRaiseLowerMediumRadius.Value;
            Config.Tools.RaiseLower.RadiusTypes.iLarge = (int)this.numRaiseLowerLargeRadius.Value;
            Config.Tools.RaiseLower.bSmartCode = this.chkRaiseLowerSmartCode.Checked;
            Config.Tools.RaiseLower.bSmoothCode = this.chkRaiseLowerSmoothCode.Checked;
            //Mountain Valley
            Config.Tools.MountainValley.RadiusTypes.iSmall = (int)this.numMountainValleySmallRadius.Value;
            Config.Tools.MountainValley.RadiusTypes.iMedium = (int)this.numMountainValleyMediumRadius.Value;
            Config.Tools.MountainValley.RadiusTypes.iLarge = (int)this.numMountainValleyLargeRadius.Value;
            Config.Tools.MountainValley.bSmartCode = this.chkMountainValleySmartCode.Checked;
            //Smooth
            Config.Tools.Smooth.RadiusTypes.iSmall = (int)this.numSmoothSmallRadius.Value;
            Config.Tools.Smooth.RadiusTypes.iMedium = (int)this.numSmoothMediumRadius.Value;
            Config.Tools.Smooth.RadiusTypes.iLarge = (int)this.numSmoothLargeRadius.Value;
            // The smooth sample count goes through the same truncating cast as the radii.
            Config.Tools.Smooth.iSample = (int)this.numSmoothSample.Value;
            //Noise
            Config.Tools.Noise.RadiusTypes.iSmall = (int)this.numNoiseSmallRadius.Value;
            Config.Tools.Noise.RadiusTypes.iMedium = (int)this.numNoiseMediumRadius.Value;
            Config.Tools.Noise.RadiusTypes.iLarge = (int)this.numNoiseLargeRadius.Value;
            //Flatten
            Config.Tools.Flatten.RadiusTypes.iSmall = (int)this.numFlattenSmallRadius.Value;
            Config.Tools.Flatten.RadiusTypes.iMedium = (int)this.numFlattenMediumRadius.Value;
            Config.Tools.Flatten.RadiusTypes.iLarge = (int)this.numFlattenLargeRadius.Value;
            Config.Tools.Flatten.bSmartCode = this.chkFlattenSmartCode.Checked;
            //Copy
            Config.Tools.Copy.RadiusTypes.iSmall = (int)this.numCopySmallRadius.Value;
            Config.Tools.Copy.RadiusTypes.iMedium = (int)this.numCopyMediumRadius.Value;
            Config.Tools.Copy.RadiusTypes.iLarge = (int)this.numCopyLargeRadius.Value;
            //Paintbrush
            Config.Tools.Paintbrush.RadiusTypes.iSmall = (int)this.numPaintbrushSmallRadius.Value;
            Config.Tools.Paintbrush.RadiusTypes.iMedium = (int)this.numPaintbrushMediumRadius.Value;
            Config.Tools.Paintbrush.RadiusTypes.iLarge = (int)this.numPaintbrushLargeRadius.Value;
            //Lock
            Config.Tools.Lock.RadiusTypes.iSmall = (int)this.numLockSmallRadius.Value;
            Config.Tools.Lock.RadiusTypes.iMedium = (int)this.numLockMediumRadius.Value;
            Config.Tools.Lock.RadiusTypes.iLarge = (int)this.numLockLargeRadius.Value;



            // All the tool text fields share one try block and are parsed in this order. The first
            // bad field stops the rest. If txtSmoothThreshold is empty, the RaiseLower and
            // MountainValley values are saved, while Smooth, Noise, Flatten and TouchUp keep their
            // old values.
            try
            {
                Config.Tools.RaiseLower.fSpeed = Convert.ToSingle(this.txtRaiseLowerSpeed.Text);
                Config.Tools.RaiseLower.fSmartThreshold = Convert.ToSingle(this.txtRaiseLowerSmartThreshold.Text);
                Config.Tools.MountainValley.fSpeed = Convert.ToSingle(this.txtMountainValleySpeed.Text);
                Config.Tools.MountainValley.fSmartThreshold = Convert.ToSingle(this.txtMountainValleySmartThreshold.Text);
                Config.Tools.Smooth.fThreshold = Convert.ToSingle(this.txtSmoothThreshold.Text);
                Config.Tools.Noise.fMaxNoise = Convert.ToSingle(this.txtNoiseMaxNoise.Text);
                Config.Tools.Flatten.fSmartSpeed = Convert.ToSingle(this.txtFlattenSmartSpeed.Text);
                Config.Tools.TouchUp.fSpeed = Convert.ToSingle(this.txtTouchUpSpeed.Text);
            }
            catch { }


            try
            {
                // These camera and frustum values are cast from decimal to float, and they share
                // one try block with the perspective update.
                Engine.Camera.fWalkSpeed = (float)this.numCameraSpeed.Value;
                Engine.Camera.fTurboBoost = (float)this.numCameraBoost.Value;
                Engine.Frustum.fZNear = (float)this.numNearClipPlain.Value;
                Engine.Frustum.fZFar = (float)this.numFarClipPlain.Value;
                Engine.Frustum.fFieldOfView = (float)this.numFieldOfView.Value;

                // UpdatePerspective is called only after all five values are stored, so it sees
                // the new near plane, far plane and field of view together.
                Engine.UpdatePerspective();
            }
            catch { }

            // This line sits outside the try block above, so the invert flag is stored even if the
            // perspective block throws.
            Engine.Camera.bInvertCamera = this.chkCameraInvert.Checked;


            // The folder-add handler reads chkRecursiveFolders.Checked directly. Folder loads
            // therefore follow the checkbox at once, while this stored flag changes only on Apply.
            Engine.Config.General.bRecursiveFolders = this.chkRecursiveFolders.Checked;

            // All six sky slots are reloaded on every Apply, whether or not their text changed.
            // Slots 0 to 5 are up, down, front, back, right and left, the same order in which
            // ResetChanges reads SkyTextures.
            Engine.Textures.LoadSky(Engine.hHandles, this.txtUp.Text, 0);
            Engine.Textures.LoadSky(Engine.hHandles, this.txtDown.Text, 1);
            Engine.Textures.LoadSky(Engine.hHandles, this.txtFront.Text, 2);
            Engine.Textures.LoadSky(Engine.hHandles, this.txtBack.Text, 3);
            Engine.Textures.LoadSky(Engine.hHandles, this.txtRight.Text, 4);
            Engine.Textures.LoadSky(Engine.hHandles, this.txtLeft.Text, 5);

        }

        /// <summary>
        /// Copies stored settings into the controls, the reverse of ApplyChanges. The work is split
        /// into separate try blocks, so a failure stops only its own group. For example, if
        /// iRecentMapCount exceeds numRecentMaps.Maximum, the NumericUpDown setter throws
        /// ArgumentOutOfRangeException. The sun and water boxes in that block are then not
        /// refreshed, but the later groups still load.
        /// </summary>
        public void ResetChanges()
        {
            //General
            try
            {
                //Recent Maps
                this.numRecentMaps.Value = Config.General.iRecentMapCount;
                //Recent Textures
                this.numRecentTextures.Value = Config.General.iRecentTextureCount;
                //Undo Redo Levels
                this.numUndoRedoLevels.Value = Config.General.iUndoRedoLevels;
                //Sun Properties
                this.txtSunLocationX.Text = Engine.Lightmap.vSunLocation.X.ToString("0.00");
                // The "0.00" format rounds for display, and ApplyChanges parses the rounded text
                // back. If X is 3.14159, the box shows "3.14". Apply then finds 3.14 differs from
                // the stored value, sets X to 3.14 and triggers a lightmap update even without an
                // edit.
                this.txtSunLocationY.Text = Engine.Lightmap.vSunLocation.Y.ToString("0.00");
                this.txtSunLocationZ.Text = Engine.Lightmap.vSunLocation.Z.ToString("0.00");
                // The ambience value takes the same two-decimal round trip, so a stored 0.333
                // comes back from Apply as 0.33.
                this.txtSunMinAmbience.Text = Engine.Lightmap.fSunMinAmb.ToString("0.00");
                //Water Height
                this.txtWaterHeight.Text = Engine.fWaterHeight.ToString("0.00");
            }
            catch { }


            //Exportation
            switch (Config.Exportation.eExportStyle)
            {
                // There is no default case. An enum value outside these five leaves the radio
                // buttons as they were, and ApplyChanges then stores whichever one is checked.
                case File_IO.enmExportStyle.numForward:
                    this.radAngledForwards.Checked = true;
                    break;
                case File_IO.enmExportStyle.numBackward:
                    this.radAngledBackwards.Checked = true;
                    break;
                case File_IO.enmExportStyle.numCross:
                    this.radCrisCross.Checked = true;
                    break;
                case File_IO.enmExportStyle.numBestFit:
                    this.radBestFit.Checked = true;
                    break;
                case File_IO.enmExportStyle.numRandom:
                    this.radRandom.Checked = true;
                    break;
            }

            // Likewise, a surface value other than top or bottom leaves both radio buttons
            // untouched.
            switch (Config.Exportation.eExportSurface)
            {
                case File_IO.enmExportSurface.numTop:
                    this.radTop.Checked = true;
                    break;
                case File_IO.enmExportSurface.numBottom:
                    this.radBottom.Checked = true;
                    break;
            }

            this.chkMAP220.Checked = Config.Exportation.bMAP220;
            this.chkMAPFuncGroup.Checked = Config.Exportation.bMAPFuncGroup;
            this.chkMAPHints.Checked = Config.Exportation.bMAPHints;
            this.chkMAPSky.Checked = Config.Exportation.bMAPSky;
            this.chkRMFHints.Checked = Config.Exportation.bRMFHints;
            this.chkRMFSky.Checked = Config.Exportation.bRMFSky;
            this.chkT3DSky.Checked = Config.Exportation.bT3DSky;
            this.chkVMFSky.Checked = Config.Exportation.bVMFSky;
            this.chkVMFWater.Checked = Config.Exportation.bVMFWater;
            this.chkVMFGroups.Checked = Config.Exportation.bVMFGroups;
            this.chkVMFVisGroups.Checked = Config.Exportation.bVMFVISGroups;
            // The displacement object is filled from Config here, so the dialog opened by
            // btnDisplacementMaps starts from the stored settings.
            VMFDisplacementOptions.DisplacementMaps = Config.Exportation.bVMFDisplacementMaps;
            VMFDisplacementOptions.DisplacementPower = Config.Exportation.uiVMFDisplacementPower;
            VMFDisplacementOptions.DisplacementSimplification = Config.Exportation.bVMFDisplacementSimplification;
            VMFDisplacementOptions.DisplacementSimplificationThreshold = Config.Exportation.fVMFDisplacementSimplificationThreshold;
            VMFDisplacementOptions.DisplacementSimplificationSampleSize = Config.Exportation.uiVMFDisplacementSimplificationSampleSize;
            VMFDisplacementOptions.DisplacementUnderlay = Config.Exportation.bVMFDisplacementUnderlay;
            VMFDisplacementOptions.DisplacementUnderlayTexture = Config.Exportation.sVMFDisplacementUnderlayTexture;
            VMFDisplacementOptions.DisplacementAlphas = Config.Exportation.bVMFDisplacementAlphas;
            VMFDisplacementOptions.DisplacementAlphasTexture = Config.Exportation.sVMFDisplacementAlphasTexture;
            VMFDisplacementOptions.DisplacementAlphasBase = Config.Exportation.fVMFDisplacementAlphasBase;
            VMFDisplacementOptions.DisplacementAlphasSmooth = Config.Exportation.bVMFDisplacementAlphasSmooth;
            VMFDisplacementOptions.DisplacementAlphasSmoothSampleSize = Config.Exportation.uiVMFDisplacementAlphasSmoothSampleSize;
            VMFDisplacementOptions.DisplacementAlphasNoise = Config.Exportation.bVMFDisplacementAlphasNoise;
            VMFDisplacementOptions.DisplacementAlphasNoiseMax = Config.Exportation.fVMFDisplacementAlphasNoiseMax;
            this.txtTextureDefault.Text = Config.Exportation.sTextureDefault;
            this.txtTextureHint.Text = Config.Exportation.sTextureHint;
            this.txtTextureSkip.Text = Config.Exportation.sTextureSkip;
            this.txtTextureSky.Text = Config.Exportation.sTextureSky;
            this.txtTextureWater.Text = Config.Exportation.sTextureWater;

            //Raise Lower
            try
            {
                this.numRaiseLowerSmallRadius.Value = Config.Tools.RaiseLower.RadiusTypes.iSmall;
                this.numRaiseLowerMediumRadius.Value = Config.Tools.RaiseLower.RadiusTypes.iMedium;
                this.numRaiseLowerLargeRadius.Value = Config.Tools.RaiseLower.RadiusTypes.iLarge;
                // Tool speeds and thresholds use the same two-decimal text. A stored 0.3333 shows
                // as "0.33" and is saved as 0.33 on the next Apply.
                this.txtRaiseLowerSpeed.Text = Config.Tools.RaiseLower.fSpeed.ToString("0.00");
                this.txtRaiseLowerSmartThreshold.Text = Config.Tools.RaiseLower.fSmartThreshold.ToString("0.00");
                this.chkRaiseLowerSmartCode.Checked = Config.Tools.RaiseLower.bSmartCode;
                this.chkRaiseLowerSmoothCode.Checked = Config.Tools.RaiseLower.bSmoothCode;
            }
            catch { }

            //Mountain Valley
            try
            {
                this.numMountainValleySmallRadius.Value = Config.Tools.MountainValley.RadiusTypes.iSmall;
                this.numMountainValleyMediumRadius.Value = Config.Tools.MountainValley.RadiusTypes.iMedium;
                this.numMountainValleyLargeRadius.Value = Config.Tools.MountainValley.RadiusTypes.iLarge;
                this.txtMountainValleySpeed.Text = Config.Tools.MountainValley.fSpeed.ToString("0.00");
                this.txtMountainValleySmartThreshold.Text = Config.Tools.MountainValley.fSmartThreshold.ToString("0.00");
                this.chkMountainValleySmartCode.Checked = Config.Tools.MountainValley.bSmartCode;
            }
            catch { }

            //Smooth
            try
            {
                this.numSmoothSmallRadius.Value = Config.Tools.Smooth.RadiusTypes.iSmall;
                this.numSmoothMediumRadius.Value = Config.Tools.Smooth.RadiusTypes.iMedium;
                this.numSmoothLargeRadius.Value = Config.Tools.Smooth.RadiusTypes.iLarge;
                // The smooth sample count is set through the NumericUpDown, which throws if the
                // value is outside the control's Minimum..Maximum. That skips the threshold line
                // below it.
                this.numSmoothSample.Value = Config.Tools.Smooth.iSample;
                this.txtSmoothThreshold.Text = Config.Tools.Smooth.fThreshold.ToString("0.00");
            }
            catch { }

            //Noise
            try
            {
                this.numNoiseSmallRadius.Value = Config.Tools.Noise.RadiusTypes.iSmall;
                this.numNoiseMediumRadius.Value = Config.Tools.Noise.RadiusTypes.iMedium;
                this.numNoiseLargeRadius.Value = Config.Tools.Noise.RadiusTypes.iLarge;
                this.txtNoiseMaxNoise.Text = Config.Tools.Noise.fMaxNoise.ToString("0.00");
            }
            catch { }

            //Flatten
            try
            {
                this.numFlattenSmallRadius.Value = Config.Tools.Flatten.RadiusTypes.iSmall;
                this.numFlattenMediumRadius.Value = Config.Tools.Flatten.RadiusTypes.iMedium;
                this.numFlattenLargeRadius.Value = Config.Tools.Flatten.RadiusTypes.iLarge;
                this.txtFlattenSmartSpeed.Text = Config.Tools.Flatten.fSmartSpeed.ToString("0.00");
                this.chkFlattenSmartCode.Checked = Config.Tools.Flatten.bSmartCode;
            }
            catch { }

            //Copy
            try
            {
                this.numCopySmallRadius.Value = Config.Tools.Copy.RadiusTypes.iSmall;
                this.numCopyMediumRadius.Value = Config.Tools.Copy.RadiusTypes.iMedium;
                this.numCopyLargeRadius.Value = Config.Tools.Copy.RadiusTypes.iLarge;
            }
            catch { }

            //TouchUp
            this.txtTouchUpSpeed.Text = Config.Tools.TouchUp.fSpeed.ToString("0.00");

            //Paintbrush
            try
            {
                this.numPaintbrushSmallRadius.Value = Config.Tools.Paintbrush.RadiusTypes.iSmall;
                this.numPaintbrushMediumRadius.Value = Config.Tools.Paintbrush.RadiusTypes.iMedium;
                this.numPaintbrushLargeRadius.Value = Config.Tools.Paintbrush.RadiusTypes.iLarge;
            }
            catch { }

            //Lock
            try
            {
                this.numLockSmallRadius.Value = Config.Tools.Lock.RadiusTypes.iSmall;
                this.numLockMediumRadius.Value = Config.Tools.Lock.RadiusTypes.iMedium;
                this.numLockLargeRadius.Value = Config.Tools.Lock.RadiusTypes.iLarge;
            }
            catch { }


            // A float outside decimal's range, or NaN, throws OverflowException on the cast. A
            // value outside a control's Minimum..Maximum throws in the setter. Either one skips
            // the remaining camera fields. For example, an fZFar above numFarClipPlain.Maximum
            // leaves both the far plane and the field of view showing their previous values.
            try
            {
                // The float values are set as they are, so applying without editing writes them back
                // unchanged.
                this.numCameraSpeed.Value = (decimal)Engine.Camera.fWalkSpeed;
                this.numCameraBoost.Value = (decimal)Engine.Camera.fTurboBoost;
                this.numNearClipPlain.Value = (decimal)Engine.Frustum.fZNear;
                this.numFarClipPlain.Value = (decimal)Engine.Frustum.fZFar;
                this.numFieldOfView.Value = (decimal)Engine.Frustum.fFieldOfView;
            }
            catch { }

            // This line sits outside the try block, so the invert checkbox is refreshed even if
            // the camera block fails.
            this.chkCameraInvert.Checked = Engine.Camera.bInvertCamera;

            //Texture Management
            BuildTextureList();
            // The list box is rebuilt before the sky names are read, so it always reflects
            // Engine's current WAD order when the form resets.
            this.chkRecursiveFolders.Checked = Engine.Config.General.bRecursiveFolders;
            // SkyTextures indices 0 to 5 match the LoadSky slot numbers in ApplyChanges. Applying
            // without edits reloads each file into the same slot it came from.
            this.txtUp.Text = Engine.Textures.SkyTextures[0].sFileName;
            this.txtDown.Text = Engine.Textures.SkyTextures[1].sFileName;
            this.txtFront.Text = Engine.Textures.SkyTextures[2].sFileName;
            this.txtBack.Text = Engine.Textures.SkyTextures[3].sFileName;
            this.txtRight.Text = Engine.Textures.SkyTextures[4].sFileName;
            this.txtLeft.Text = Engine.Textures.SkyTextures[5].sFileName;

        }

        //Builds a list of the textures
        private void BuildTextureList()
        {
            // Clearing drops any selection. Then one entry is added per Engine.Textures.WADS
            // index, so list index i is WAD index i. The remove and move handlers rely on this
            // when they pass SelectedIndex to Engine.
            this.lstTextureGroups.Items.Clear();

            for (int i = 0; i < Engine.Textures.WADS.Count; i++)
                this.lstTextureGroups.Items.Add(Engine.Textures.GetWADName(i));
        }

        //sets if items are enabled or disabled
        private void lstTextureGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection, all three buttons are disabled and the checks below are skipped.
            if (this.lstTextureGroups.SelectedIndex == -1)
            {
                this.cmdRemoveTextureGroup.Enabled = false;
                this.cmdMoveTextureGroupUp.Enabled = false;
                this.cmdMoveTextureGroupDown.Enabled = false;
                return;
            }
            else
            {
                this.cmdRemoveTextureGroup.Enabled = true;
            }

            // Here "Up" means toward a higher index: Move Up reselects ++iIndex. With three items,
            // selecting index 2 disables Up and enables Down. Selecting index 0 enables Up and
            // disables Down. A single item disables both.
            if (this.lstTextureGroups.SelectedIndex == this.lstTextureGroups.Items.Count - 1 || this.lstTextureGroups.Items.Count == 1)
            {
                this.cmdMoveTextureGroupUp.Enabled = false;
            }
            else
            {
                this.cmdMoveTextureGroupUp.Enabled = true;
            }

            // Down moves toward a lower index, so it is disabled at index 0 and when only one item
            // exists.
            if (this.lstTextureGroups.SelectedIndex == 0 || this.lstTextureGroups.Items.Count == 1)
            {
                this.cmdMoveTextureGroupDown.Enabled = false;
            }
            else
            {
                this.cmdMoveTextureGroupDown.Enabled = true;
            }
        }

        //Texture Group - Add WAD Package
        private void cmdAddTextureGroupWAD_Click(object sender, EventArgs e)
        {
            // A cancelled dialog does nothing. On OK, the dependent views are torn down before
            // loading and rebuilt afterward, so they never list a package set that is half
            // changed.
            if (this.dlgOpenPackage.ShowDialog() == DialogResult.OK)
            {
                //Lock cursors
                this.Cursor = Cursors.WaitCursor;
                //Clear TerraGen Dropdowns
                TerraGen.ClearComboOptions();
                //Clear BrowseTextures Treeview
                BrowseTextures.DestroyTree();
                //Load Package
                Engine.Textures.LoadWADFile(Engine.hHandles, this.dlgOpenPackage.FileName);
                //Make sure terrain has some textures
                if (Engine.Textures.WADS.Count == 1)
                {
                    // When exactly one package is present after loading, texture 0 of package 0 is
                    // loaded and the terrain's texture coordinates are updated, so the terrain has
                    // a texture to show.
                    Engine.Textures.LoadTex(Engine.hHandles, 0, 0);
                    //Clear Old TCoords
                    Engine.Terrain.UpdateTexCoords();
                }

                //Rebuild TerraGen Dropdowns
                TerraGen.BuildComboOptions();
                //Build BrowseTextures Treeview
                BrowseTextures.BuildTree();
                //Build Texture List
                BuildTextureList();
                //Unlock cursors
                this.Cursor = Cursors.Default;
                //Set focus to last item
                this.lstTextureGroups.SelectedIndex = this.lstTextureGroups.Items.Count - 1;
            }
        }

        //Texture Group - Add WAD Folder
        private void cmdAddTextureGroupFolder_Click(object sender, EventArgs e)
        {
            // This follows the same sequence as the package add, but it loads a directory. The
            // recursive choice comes straight from the checkbox, not from the stored config flag.
            clsOpenFolderDialog dlgBrowseFolder = new clsOpenFolderDialog();
            if (dlgBrowseFolder.ShowDialog() == DialogResult.OK)
            {
                //Lock cursors
                this.Cursor = Cursors.WaitCursor;
                //Clear TerraGen Dropdowns
                TerraGen.ClearComboOptions();
                //Clear BrowseTextures Treeview
                BrowseTextures.DestroyTree();
                //Load Package
                Engine.Textures.LoadDirectory(Engine.hHandles, dlgBrowseFolder.DirectoryPath, chkRecursiveFolders.Checked);
                //Make sure terrain has some textures
                if (Engine.Textures.WADS.Count == 1)
                {
                    // This is the same first-package case as the package add, and it runs only
                    // when WADS.Count is exactly 1 after the load.
                    Engine.Textures.LoadTex(Engine.hHandles, 0, 0);
                    //Clear Old TCoords
                    Engine.Terrain.UpdateTexCoords();
                }

                //Rebuild TerraGen Dropdowns
                TerraGen.BuildComboOptions();
                //Build BrowseTextures Treeview
                BrowseTextures.BuildTree();
                //Build Texture List
                BuildTextureList();
                //Unlock cursors
                this.Cursor = Cursors.Default;
                //Set focus to last item
                this.lstTextureGroups.SelectedIndex = this.lstTextureGroups.Items.Count - 1;
            }
        }

        //Texture Group - Remove
        private void cmdRemoveTextureGroup_Click(object sender, EventArgs e)
        {
            // Without a selection there is nothing to remove, so the views are not rebuilt.
            if (this.lstTextureGroups.SelectedIndex == -1)
                return;

            //Lock cursors
            this.Cursor = Cursors.WaitCursor;
            //Clear TerraGen Dropdowns
            TerraGen.ClearComboOptions();
            //Clear BrowseTextures Treeview
            BrowseTextures.DestroyTree();
            //Remove WAD File
            Engine.RemoveWADFile((byte)this.lstTextureGroups.SelectedIndex);
            //Rebuild TerraGen Dropdowns
            TerraGen.BuildComboOptions();
            //Build BrowseTextures Treeview
            BrowseTextures.BuildTree();
            //Build Texture List
            BuildTextureList();
            //Unlock cursors
            this.Cursor = Cursors.Default;

            //Disable Buttons
            this.cmdMoveTextureGroupUp.Enabled = false;
            // BuildTextureList leaves no item selected, so both move buttons are switched off by
            // hand to match.
            this.cmdMoveTextureGroupDown.Enabled = false;
        }

        //Texture Group - Move Up
        private void cmdMoveTextureGroupUp_Click(object sender, EventArgs e)
        {
            if (this.lstTextureGroups.SelectedIndex == -1)
                return;

            // The index is saved first because BuildTextureList clears the selection.
            int iIndex = this.lstTextureGroups.SelectedIndex;

            //Lock cursors
            this.Cursor = Cursors.WaitCursor;
            //Clear TerraGen Dropdowns
            TerraGen.ClearComboOptions();
            //Clear BrowseTextures Treeview
            BrowseTextures.DestroyTree();
            //Move WAD File Up
            Engine.MoveWADFileUp((byte)this.lstTextureGroups.SelectedIndex);
            //Rebuild TerraGen Dropdowns
            TerraGen.BuildComboOptions();
            //Build BrowseTextures Treeview
            BrowseTextures.BuildTree();
            //Build Texture List
            BuildTextureList();
            //Unlock cursors
            this.Cursor = Cursors.Default;
            //Set focus to moved item
            this.lstTextureGroups.SelectedIndex = ++iIndex;
        }

        //Texture Group - Move Down
        private void cmdMoveTextureGroupDown_Click(object sender, EventArgs e)
        {
            if (this.lstTextureGroups.SelectedIndex == -1)
                return;

            // After MoveWADFileDown the group sits one index lower, so --iIndex reselects it. For
            // example, index 2 becomes 1. That selection raises SelectedIndexChanged, which resets
            // the buttons.
            int iIndex = this.lstTextureGroups.SelectedIndex;

            //Lock cursors
            this.Cursor = Cursors.WaitCursor;
            //Clear TerraGen Dropdowns
            TerraGen.ClearComboOptions();
            //Clear BrowseTextures Treeview
            BrowseTextures.DestroyTree();
            //Move WAD File Down
            Engine.MoveWADFileDown((byte)this.lstTextureGroups.SelectedIndex);
            //Rebuild TerraGen Dropdowns
            TerraGen.BuildComboOptions();
            //Build BrowseTextures Treeview
            BrowseTextures.BuildTree();
            //Build Texture List
            BuildTextureList();
            //Unlock cursors
            this.Cursor = Cursors.Default;
            //Set focus to moved item
            this.lstTextureGroups.SelectedIndex = --iIndex;
        }

        /// <summary>
        /// Takes the current name by ref and replaces it only when the user picks a file. A cancel
        /// leaves the name unchanged, so the caller writes back the same text.
        /// </summary>
        private void BrowseForTexture(ref string sFileName)
        {
            // A blank or whitespace-only name, or a path to a file that does not exist, leaves the
            // dialog's InitialDirectory as it was before.
            if (sFileName.Trim().Length != 0)
            {
                FileInfo finTextureFile = new FileInfo(sFileName);
                if (finTextureFile.Exists)
                    this.dlgOpenTexture.InitialDirectory = finTextureFile.DirectoryName;
            }

            if (this.dlgOpenTexture.ShowDialog() == DialogResult.OK)
            {
                sFileName = this.dlgOpenTexture.FileName;
            }
        }

        //Sky - File Browsing
        private void cmdUp_Click(object sender, EventArgs e)
        {
            // The text is copied to a local because a property cannot be passed by ref. Only the
            // text box changes here; the texture is loaded into slot 0 when ApplyChanges runs.
            string sFile = this.txtUp.Text;
            BrowseForTexture(ref sFile);
            this.txtUp.Text = sFile;
        }
        /// <summary>
        /// This handler follows the same pattern for slot 1 of LoadSky in ApplyChanges.
        /// </summary>
        private void cmdDown_Click(object sender, EventArgs e)
        {
            string sFile = this.txtDown.Text;
            BrowseForTexture(ref sFile);
            this.txtDown.Text = sFile;
        }
        /// <summary>
        /// This handler follows the same pattern for slot 2.
        /// </summary>
        private void cmdFront_Click(object sender, EventArgs e)
        {
            string sFile = this.txtFront.Text;
            BrowseForTexture(ref sFile);
            this.txtFront.Text = sFile;
        }
        /// <summary>
        /// This handler follows the same pattern for slot 3.
        /// </summary>
        private void cmdBack_Click(object sender, EventArgs e)
        {
            string sFile = this.txtBack.Text;
            BrowseForTexture(ref sFile);
            this.txtBack.Text = sFile;

        }
        /// <summary>
        /// This handler follows the same pattern for slot 4.
        /// </summary>
        private void cmdRight_Click(object sender, EventArgs e)
        {
            string sFile = this.txtRight.Text;
            BrowseForTexture(ref sFile);
            this.txtRight.Text = sFile;
        }
        /// <summary>
        /// This handler follows the same pattern for slot 5.
        /// </summary>
        private void cmdLeft_Click(object sender, EventArgs e)
        {
            string sFile = this.txtLeft.Text;
            BrowseForTexture(ref sFile);
            this.txtLeft.Text = sFile;
        }


        /// <summary>
        /// Settings changed in this dialog stay in VMFDisplacementOptions until Apply or OK copies
        /// them into Config.Exportation.
        /// </summary>
        private void btnDisplacementMaps_Click(object sender, EventArgs e)
        {
            VMFDisplacementOptions.ShowDialog();
        }
        #endregion
    }
}
