using System;
using System.Windows.Forms;
using TG.Engine;
using TG.Terrain;

namespace TG.Forms
{
	public partial class frmTerraGen : System.Windows.Forms.Form
	{
		#region Instance variables

		/// <summary>
		/// Set by Exit; the Application.Exit that follows (Exit's or RenderLoop's) closes this
		/// form once more.
		/// </summary>
		bool bExiting;

		/// <summary>
		/// How many rendering loops run, one inside the other when a map is opened from the loop.
		/// </summary>
		int iRenderLoops;

		/// <summary>
		/// Set while Tools_MarkedChanged fills the alignment boxes, so their ValueChanged handlers
		/// do not write the values straight back to the marked face.
		/// </summary>
		bool bSettingAlignment;

		#endregion

		#region Form Events

		//Form load ////////////////////////////////////////////////////////////////////////
		private void frmTerraGen_Load(object sender, System.EventArgs e)
		{
			//Create the OpenGL context on the 3D view
			Engine.Initialize(pic3D.Handle);

			//Load the packages and sky textures named in the config file, now that there is a context
			foreach(string[] sPackage in ConfigPackages)
			{
				if(sPackage[0] == "textures.folder")
					Engine.Textures.LoadDirectory(Engine.hHandles, sPackage[1], Engine.Config.General.bRecursiveFolders);
				else
					Engine.Textures.LoadWADFile(Engine.hHandles, sPackage[1]);
			}
			for(int i = 0; i < Engine.Textures.SkyTextures.Length; i++)
				Engine.Textures.LoadSky(Engine.hHandles, Engine.Textures.SkyTextures[i].sFileName, i);
			Engine.Textures.SwitchFilteringMode(Engine.hHandles, Engine.Textures.eTextureFilter);

			//No map is loaded yet, and no face marked
			SetMenuState(false);
			Tools_MarkedChanged(this, EventArgs.Empty);
			UpdateMenuChecks();
			SelectGrid();
			SelectEffectiveRadius();

			//The most recent texture is the current one, so the recent textures keep their order
			Texture tRecent;
			if(cboRecentTextures.Items.Count > 0 && Engine.Textures.GetTextureByName((string)cboRecentTextures.Items[0], out tRecent))
				Engine.Textures.tCurrentTexture = tRecent;
			BuildComboOptions();

			foreach(Form Dialog in new Form[] { New, BrowseTextures, ReplaceTextures, TextureLayers, Terrain, ResizeTerrain, Properties, CustomGrid, Options, About })
				HideAsClose(Dialog);

			//The form sees the keys first: camera movement and the tools' keys
			this.KeyPreview = true;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTerraGen_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmTerraGen_KeyUp);

			//Open a map named on the command line once the form shows, since opening it enters the rendering loop
			if(args != null && args.Length > 0)
				BeginInvoke(new MethodInvoker(this.OpenCommandLineFile));
		}

		//Enter the rendering loop ////////////////////////////////////////////////////////
		private void RenderLoop()
		{
			//A new or opened map has no marked face
			Tools_MarkedChanged(this, EventArgs.Empty);

			iRenderLoops++;
			Engine.EnterRenderLoop();
			iRenderLoops--;

			//Under Mono the loop's DoEvents would take the quit Application.Exit posts, so Exit
			//leaves the program to the last loop to return
			if(bExiting && iRenderLoops == 0) Application.Exit();
		}

		//Open the map named on the command line ///////////////////////////////////////////
		private void OpenCommandLineFile()
		{
			OpenFile(args[0]);
		}

		//Form closing /////////////////////////////////////////////////////////////////////
		private void frmTerraGen_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//Application.Exit at the end of Exit closes the form again: let that one through
			if(bExiting) return;

			//Closing the window takes the same path as File > Exit, which may be cancelled
			e.Cancel = true;
			Exit();
		}

		/// <summary>
		/// Under Mono, ShowDialog disables the other forms and enables them again only when the
		/// dialog closes with a result. The dialogs hide themselves and cancel their closing, to be
		/// shown again: hooked here, a modal dialog that hides gets Cancel as its result and its
		/// close goes through, as a hidden dialog ends on Windows. A hidden form's close also lets
		/// Application.Exit through.
		/// </summary>
		internal static void HideAsClose(Form Dialog)
		{
			Dialog.VisibleChanged += new System.EventHandler(Dialog_VisibleChanged);
			Dialog.Closing += new System.ComponentModel.CancelEventHandler(Dialog_Closing);
		}

		private static void Dialog_VisibleChanged(object sender, System.EventArgs e)
		{
			Form Dialog = (Form)sender;

			if(!Dialog.Visible && Dialog.Modal && Dialog.DialogResult == DialogResult.None) Dialog.DialogResult = DialogResult.Cancel;
		}

		//Runs after the dialog's own Closing handler
		private static void Dialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(!((Form)sender).Visible) e.Cancel = false;
		}

		//Keys down and up /////////////////////////////////////////////////////////////////
		private void frmTerraGen_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//Under Mono the rendering loop's DoEvents skips the menus' shortcuts, so they are looked
			//up here; on Windows a shortcut never gets this far
			Message msg = new Message();
			if(ProcessCmdKey(ref msg, e.KeyData)) { e.Handled = true; return; }

			//Other keys with Ctrl or Alt belong to the menus
			if(e.Control || e.Alt) return;

			SetCameraKey(e.KeyCode, true);

			//Tool keys act once per press
			switch(e.KeyCode)
			{
				case Keys.C: Engine.FormInput.bCopyFace = true; break;							//Copy: copy face
				case Keys.L: Engine.FormInput.bKeyLock = true; break;							//Touch-up: lock vertex
				case Keys.Add: case Keys.Oemplus: Engine.FormInput.bNudgeUp = true; break;		//Touch-up: nudge up
				case Keys.Subtract: case Keys.OemMinus: Engine.FormInput.bNudgeDown = true; break;	//Touch-up: nudge down
				case Keys.M: Engine.FormInput.bMarkFace = true; break;							//Paintbrush: mark face
			}
		}

		private void frmTerraGen_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			SetCameraKey(e.KeyCode, false);
		}

		//Camera keys are held: W, S, A, D walk and strafe, R and F rise and sink, Shift boosts
		private void SetCameraKey(Keys eKey, bool bDown)
		{
			switch(eKey)
			{
				case Keys.W: Engine.FormInput.bForward = bDown; break;
				case Keys.S: Engine.FormInput.bBack = bDown; break;
				case Keys.A: Engine.FormInput.bLeft = bDown; break;
				case Keys.D: Engine.FormInput.bRight = bDown; break;
				case Keys.R: Engine.FormInput.bUp = bDown; break;
				case Keys.F: Engine.FormInput.bDown = bDown; break;
				case Keys.ShiftKey: Engine.FormInput.bTurbo = bDown; break;
			}
		}

		#endregion

		#region 3D View Events

		//Resize the view //////////////////////////////////////////////////////////////////
		private void pic3D_Resize(object sender, System.EventArgs e)
		{
			//The designer lays the view out before the engine exists
			if(Engine == null) return;

			Engine.Resize(pic3D.ClientSize.Width, pic3D.ClientSize.Height);
		}

		//Paint the view ///////////////////////////////////////////////////////////////////
		private void pic3D_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			//The rendering loop draws the view every frame; with no map open it keeps its background
		}

		//Mouse buttons ////////////////////////////////////////////////////////////////////
		private void pic3D_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//The left button works the terrain, the right one turns the camera
			if(e.Button == MouseButtons.Left) Engine.FormInput.bLeftMousePressed = true;
			if(e.Button == MouseButtons.Right) Engine.FormInput.bRightMousePressed = true;
		}

		private void pic3D_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right) Engine.FormInput.bRightMousePressed = false;
			if(e.Button == MouseButtons.Left)
			{
				Engine.FormInput.bLeftMousePressed = false;

				//A stroke has ended: if lighting and auto-update are enabled, we must update the lightmap
				if(Engine.bLighting && Engine.Lightmap.bAutoUpdateLightmap) Engine.Lightmap.UpdateLightmap();
			}
		}

		//Mouse movement ///////////////////////////////////////////////////////////////////
		private void pic3D_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Engine.FormInput.vMouseNew = new Vertexi2(e.X, e.Y);
		}

		#endregion

		#region Tools

		//Select a tool: its menu check, its toolbar button and the status bar /////////////
		private void SelectTool(enmTool eTool)
		{
			//The same order as enmTool from numPointer and as toolbar buttons 7 to 17
			MenuItem[] ToolMenus = { cmdPointer, cmdRaiseLower, cmdMountainValley, cmdSmooth, cmdNoise, cmdFlatten,
									   cmdCopy, cmdTouchUp, cmdPaintbrush, cmdLock, cmdUnlock };
			int iTool = (int)eTool - (int)enmTool.numPointer;

			Engine.Tools.eTool = eTool;

			for(int i = 0; i < ToolMenus.Length; i++)
			{
				ToolMenus[i].Checked = (i == iTool);
				tbarMain.Buttons[7 + i].Pushed = (i == iTool);
			}

			//Update status bar
			pnlTool.Text = ToolMenus[iTool].Text.Replace("&", "");
			SelectEffectiveRadius();
		}

		private void cmdPointer_Click(object sender, System.EventArgs e)
		{
			SelectTool(enmTool.numPointer);
		}

		private void cmdRaiseLower_Click(object sender, System.EventArgs e)
		{
			SelectTool(enmTool.numRaiseLower);
		}

		private void cmdMountainValley_Click(object sender, System.EventArgs e)
		{
			SelectTool(enmTool.numMountainValley);
		}

		private void cmdSmooth_Click(object sender, System.EventArgs e)
		{
			SelectTool(enmTool.numSmooth);
		}

		private void cmdNoise_Click(object sender, System.EventArgs e)
		{
			SelectTool(enmTool.numNoise);
		}

		private void cmdFlatten_Click(object sender, System.EventArgs e)
		{
			SelectTool(enmTool.numFlatten);
		}

		private void cmdCopy_Click(object sender, System.EventArgs e)
		{
			SelectTool(enmTool.numCopy);
		}

		private void cmdTouchUp_Click(object sender, System.EventArgs e)
		{
			SelectTool(enmTool.numTouchUp);
		}

		private void cmdPaintbrush_Click(object sender, System.EventArgs e)
		{
			SelectTool(enmTool.numPaintbrush);
		}

		private void cmdLock_Click(object sender, System.EventArgs e)
		{
			SelectTool(enmTool.numLock);
		}

		private void cmdUnlock_Click(object sender, System.EventArgs e)
		{
			SelectTool(enmTool.numUnlock);
		}

		//The radius setting of the current tool; the pointer and the touch-up tool have none
		private clsConfig.clsRadiusTool GetToolRadius()
		{
			switch(Engine.Tools.eTool)
			{
				case enmTool.numRaiseLower: return Config.Tools.RaiseLower;
				case enmTool.numMountainValley: return Config.Tools.MountainValley;
				case enmTool.numSmooth: return Config.Tools.Smooth;
				case enmTool.numNoise: return Config.Tools.Noise;
				case enmTool.numFlatten: return Config.Tools.Flatten;
				case enmTool.numCopy: return Config.Tools.Copy;
				case enmTool.numPaintbrush: return Config.Tools.Paintbrush;
				case enmTool.numLock: case enmTool.numUnlock: return Config.Tools.Lock;
			}
			return null;
		}

		//Show the current tool's radius in the menus and the status bar ///////////////////
		private void SelectEffectiveRadius()
		{
			//In enmRadius's order
			MenuItem[] RadiusMenus = { cmdRadiusSmall, cmdRadiusMedium, cmdRadiusLarge };
			MenuItem[] ConRadiusMenus = { cmdConRadiusSmall, cmdConRadiusMedium, cmdConRadiusLarge };
			clsConfig.clsRadiusTool Tool = GetToolRadius();

			for(int i = 0; i < RadiusMenus.Length; i++)
			{
				RadiusMenus[i].Checked = (Tool != null && (int)Tool.eRadius == i);
				ConRadiusMenus[i].Checked = RadiusMenus[i].Checked;
			}

			//Update status bar
			pnlRadius.Text = (Tool == null ? "N/A" : RadiusMenus[(int)Tool.eRadius].Text.Replace("&", ""));
		}

		private void SetEffectiveRadius(enmRadius eRadius)
		{
			clsConfig.clsRadiusTool Tool = GetToolRadius();

			if(Tool != null) Tool.eRadius = eRadius;
			SelectEffectiveRadius();
		}

		private void cmdRadiusSmall_Click(object sender, System.EventArgs e)
		{
			SetEffectiveRadius(enmRadius.numSmall);
		}

		private void cmdRadiusMedium_Click(object sender, System.EventArgs e)
		{
			SetEffectiveRadius(enmRadius.numMedium);
		}

		private void cmdRadiusLarge_Click(object sender, System.EventArgs e)
		{
			SetEffectiveRadius(enmRadius.numLarge);
		}

		//Show the snap to grid size in the menus and the status bar ///////////////////////
		private void SelectGrid()
		{
			float[] fGrids = { 0, 1, 2, 4, 8, 16, 32, 64, 128 };
			MenuItem[] GridMenus = { cmdGridNone, cmdGrid1, cmdGrid2, cmdGrid4, cmdGrid8, cmdGrid16, cmdGrid32, cmdGrid64, cmdGrid128, cmdGridCustom };
			MenuItem[] ConGridMenus = { cmdConGridNone, cmdConGrid1, cmdConGrid2, cmdConGrid4, cmdConGrid8, cmdConGrid16, cmdConGrid32, cmdConGrid64, cmdConGrid128, cmdConGridCustom };

			//Any other size is a custom grid
			int iGrid = Array.IndexOf(fGrids, Config.General.fGrid);
			if(iGrid == -1) iGrid = GridMenus.Length - 1;

			for(int i = 0; i < GridMenus.Length; i++)
			{
				GridMenus[i].Checked = (i == iGrid);
				ConGridMenus[i].Checked = (i == iGrid);
			}

			//Update status bar
			pnlGrid.Text = Config.General.fGrid.ToString();
		}

		private void SetGrid(float fGrid)
		{
			Config.General.fGrid = fGrid;
			SelectGrid();
		}

		private void cmdGridNone_Click(object sender, System.EventArgs e)
		{
			SetGrid(0);
		}

		private void cmdGrid1_Click(object sender, System.EventArgs e)
		{
			SetGrid(1);
		}

		private void cmdGrid2_Click(object sender, System.EventArgs e)
		{
			SetGrid(2);
		}

		private void cmdGrid4_Click(object sender, System.EventArgs e)
		{
			SetGrid(4);
		}

		private void cmdGrid8_Click(object sender, System.EventArgs e)
		{
			SetGrid(8);
		}

		private void cmdGrid16_Click(object sender, System.EventArgs e)
		{
			SetGrid(16);
		}

		private void cmdGrid32_Click(object sender, System.EventArgs e)
		{
			SetGrid(32);
		}

		private void cmdGrid64_Click(object sender, System.EventArgs e)
		{
			SetGrid(64);
		}

		private void cmdGrid128_Click(object sender, System.EventArgs e)
		{
			SetGrid(128);
		}

		//Custom grid: the dialog writes Config.General.fGrid on OK ////////////////////////
		private void cmdGridCustom_Click(object sender, System.EventArgs e)
		{
			CustomGrid.txtGrid.Text = Config.General.fGrid.ToString();
			CustomGrid.ShowDialog();
			SelectGrid();
		}

		#endregion

		#region Tools Menu

		//Replace textures /////////////////////////////////////////////////////////////////
		private void cmdReplaceTextures_Click(object sender, System.EventArgs e)
		{
			//Start from the current texture
			ReplaceTextures.ResetTextures(Engine.Textures.WADS.Count > 0 ? Engine.Textures.GetTextureName(Engine.Textures.tCurrentTexture) : "");
			ReplaceTextures.ShowDialog();
		}

		//Set texture layers ///////////////////////////////////////////////////////////////
		private void cmdSetTextureLayers_Click(object sender, System.EventArgs e)
		{
			TextureLayers.ShowDialog();
		}

		//Wrap every face of the marked face's texture from the marked face ////////////////
		private void cmdWrapAllFromMarked_Click(object sender, System.EventArgs e)
		{
			Engine.UndoRedoManager.AddEvent(TG.UndoRedo.enmUndoRedoEvent.numPaintTerrain);
			Engine.Terrain.WrapAllFromMarked(Engine.Tools.vMarkedFace);
		}

		//Make the marked face's texture the current texture ///////////////////////////////
		private void cmdSetMarkedAsCurrent_Click(object sender, System.EventArgs e)
		{
			SelectTexture(Engine.GetMarkedTexture());
		}

		//Remove the mark //////////////////////////////////////////////////////////////////
		private void cmdRemoveMark_Click(object sender, System.EventArgs e)
		{
			Engine.Tools.iMarkedFace = -1;
			Tools_MarkedChanged(this, EventArgs.Empty);
		}

		//Lock points by height or texture /////////////////////////////////////////////////
		private void cmdLockTerrain_Click(object sender, System.EventArgs e)
		{
			//The dialog reads the terrain's height range when it is made
			frmLock Lock = new frmLock(Engine, BrowseTextures);
			Lock.ShowDialog();
			Lock.Dispose();
		}

		private void cmdLockAllPoints_Click(object sender, System.EventArgs e)
		{
			Engine.LockAllPoints();
		}

		private void cmdUnlockAllPoints_Click(object sender, System.EventArgs e)
		{
			Engine.UnlockAllPoints();
		}

		private void cmdInverseLockedPoints_Click(object sender, System.EventArgs e)
		{
			Engine.InverseLockedPoints();
		}

		//Toggle ignoring of locked points /////////////////////////////////////////////////
		private void cmdIgnoreLockedPoints_Click(object sender, System.EventArgs e)
		{
			Engine.Terrain.bIgnoreLocked = !Engine.Terrain.bIgnoreLocked;

			//Update checked state
			cmdIgnoreLockedPoints.Checked = Engine.Terrain.bIgnoreLocked;
		}

		//Show the options window //////////////////////////////////////////////////////////
		private void cmdOptions_Click(object sender, System.EventArgs e)
		{
			//Show the current settings, not the edits left unapplied last time
			Options.ResetChanges();
			Options.ShowDialog();
		}

		#endregion

		#region View Menu

		//Toggle rendering state ///////////////////////////////////////////////////////////
		private void cmdTextureFilterMipAnisotropic_Click(object sender, System.EventArgs e)
		{
			//Set new mode
			if(! Engine.Textures.SwitchFilteringMode(Engine.hHandles, 
				TG.Engine.enmTextureFilter.numMipAnisotropic) ) return;

			//Update checked state
			UpdateMenuChecks();
		}

		//Reset camera /////////////////////////////////////////////////////////////////////
		private void cmdResetCamera_Click(object sender, System.EventArgs e)
		{
			Engine.Camera.Reset();
		}

		//Toggle walking on the terrain ////////////////////////////////////////////////////
		private void cmdWalkOnTerrain_Click(object sender, System.EventArgs e)
		{
			Engine.Camera.bWalkOnTerrain = !Engine.Camera.bWalkOnTerrain;

			//Update checked state
			cmdWalkOnTerrain.Checked = Engine.Camera.bWalkOnTerrain;
		}

		//Set the View and Tools menus' check marks from the engine's settings /////////////
		private void UpdateMenuChecks()
		{
			cmdTextured.Checked = Engine.eRenderMode == enmRenderMode.numTextured;
			cmdSolid.Checked = Engine.eRenderMode == enmRenderMode.numSolid;
			cmdWireframe.Checked = Engine.eRenderMode == enmRenderMode.numWireframe;
			cmdPoints.Checked = Engine.eRenderMode == enmRenderMode.numPoints;
			cmdOutlineNone.Checked = Engine.eOutlineMode == enmOutlineMode.numNone;
			cmdOutlineWireframe.Checked = Engine.eOutlineMode == enmOutlineMode.numWireframe;
			cmdOutlinePoints.Checked = Engine.eOutlineMode == enmOutlineMode.numPoints;
			cmdOutlineAll.Checked = Engine.bOutlineAll;
			btnOutlineStep1.Checked = Engine.uiOutlineStep == 1;
			btnOutlineStep2.Checked = Engine.uiOutlineStep == 2;
			btnOutlineStep4.Checked = Engine.uiOutlineStep == 4;
			btnOutlineStep8.Checked = Engine.uiOutlineStep == 8;
			btnOutlineStep16.Checked = Engine.uiOutlineStep == 16;
			btnOutlineStep32.Checked = Engine.uiOutlineStep == 32;
			cmdUseLightmap.Checked = Engine.bLighting;
			cmdLightmapDirectional.Checked = Engine.Lightmap.eLightingMode == enmLightingMode.numDirectional;
			cmdLightmapHeight.Checked = Engine.Lightmap.eLightingMode == enmLightingMode.numHeight;
			cmdLightmapSmooth.Checked = Engine.eShadeMode == enmShadeMode.numSmooth;
			cmdLightmapFlat.Checked = Engine.eShadeMode == enmShadeMode.numFlat;
			cmdLightmapColor.Checked = Engine.Lightmap.eScaleMode == enmScaleMode.numColor;
			cmdLightmapGrey.Checked = Engine.Lightmap.eScaleMode == enmScaleMode.numGrey;
			cmdLightmapAutoUpdate.Checked = Engine.Lightmap.bAutoUpdateLightmap;
			cmdDontCull.Checked = Engine.eCullMode == enmCullMode.numNone;
			cmdCullBackFace.Checked = Engine.eCullMode == enmCullMode.numBack;
			cmdCullFrontFace.Checked = Engine.eCullMode == enmCullMode.numFront;
			cmdHighlightSelection.Checked = Engine.bHighlightSelection;
			cmdHighlightTool.Checked = Engine.bHighlightTool;
			cmdHighlightTool.Enabled = Engine.bHighlightSelection;
			cmdHighlightLocked.Checked = Engine.bHighlightLocked;
			cmdDisplayFPS.Checked = Engine.bDisplayFPS;
			cmdDisplayInfo.Checked = Engine.bDisplayInfo;
			cmdRenderSkybox.Checked = Engine.bRenderSkybox;
			cmdRenderWater.Checked = Engine.bRenderWater;
			cmdRenderCompass.Checked = Engine.bRenderCompass;
			cmdAntiAliasing.Checked = Engine.bAntiAliased;
			cmdTextureFilterNearest.Checked = Engine.Textures.eTextureFilter == enmTextureFilter.numNearest;
			cmdTextureFilterLinear.Checked = Engine.Textures.eTextureFilter == enmTextureFilter.numLinear;
			cmdTextureFilterMipNearest.Checked = Engine.Textures.eTextureFilter == enmTextureFilter.numMipNearest;
			cmdTextureFilterMipLinear.Checked = Engine.Textures.eTextureFilter == enmTextureFilter.numMipLinear;
			cmdTextureFilterMipBilinear.Checked = Engine.Textures.eTextureFilter == enmTextureFilter.numMipBilinear;
			cmdTextureFilterMipTrilinear.Checked = Engine.Textures.eTextureFilter == enmTextureFilter.numMipTrilinear;
			cmdTextureFilterMipIsotropic.Checked = Engine.Textures.eTextureFilter == enmTextureFilter.numMipIsotropic;
			cmdTextureFilterMipAnisotropic.Checked = Engine.Textures.eTextureFilter == enmTextureFilter.numMipAnisotropic;
			cmdWalkOnTerrain.Checked = Engine.Camera.bWalkOnTerrain;
			cmdIgnoreLockedPoints.Checked = Engine.Terrain.bIgnoreLocked;
		}

		#endregion

		#region Map Menu

		//Generate the terrain /////////////////////////////////////////////////////////////
		private void cmdGenerate_Click(object sender, System.EventArgs e)
		{
			Terrain.ShowDialog();
		}

		//Generate again with the last settings ////////////////////////////////////////////
		private void cmdRegenerate_Click(object sender, System.EventArgs e)
		{
			//Show wait cursor
			this.Cursor = Cursors.WaitCursor;

			Terrain.Regenerate(statBar);

			//Show default cursor
			this.Cursor = Cursors.Default;
		}

		//Resize the terrain ///////////////////////////////////////////////////////////////
		private void cmdResize_Click(object sender, System.EventArgs e)
		{
			ResizeTerrain.ShowDialog();
		}

		//Show the map's properties ////////////////////////////////////////////////////////
		private void cmdMapProperties_Click(object sender, System.EventArgs e)
		{
			Properties.UpdateProperties();
			Properties.ShowDialog();
		}

		#endregion

		#region Help Menu

		//Open the tools' web page: the about box's link /////////////////////////////////////
		private void cmdNemsTools_Click(object sender, System.EventArgs e)
		{
			About.lnkNemsTools_LinkClicked(sender, null);
		}

		//Online help is on the same page //////////////////////////////////////////////////
		private void cmdOnlineHelp_Click(object sender, System.EventArgs e)
		{
			cmdNemsTools_Click(sender, e);
		}

		//About ////////////////////////////////////////////////////////////////////////////
		private void cmdAbout_Click(object sender, System.EventArgs e)
		{
			About.ShowDialog();
		}

		#endregion

		#region Texture Panel

		/// <summary>
		/// Empties the package and texture lists and the picture; Options calls it before it
		/// changes the packages, and BuildComboOptions after.
		/// </summary>
		public void ClearComboOptions()
		{
			cboWADFiles.Items.Clear();
			cboTextures.Items.Clear();

			//Clear image box
			if(picTexture.Image != null)
			{
				picTexture.Image.Dispose();
				picTexture.Image = null;
			}
		}

		/// <summary>
		/// Fills the package list from the engine and selects the current texture.
		/// </summary>
		public void BuildComboOptions()
		{
			ClearComboOptions();

			for(int i = 0; i < Engine.Textures.WADS.Count; i++)
				cboWADFiles.Items.Add(Engine.Textures.GetWADName(i));

			//Only enable the paintbrush if there are texture WADs and a map
			cmdPaintbrush.Enabled = cmdPointer.Enabled && Engine.Textures.WADS.Count > 0;
			tbarMain.Buttons[15].Enabled = cmdPaintbrush.Enabled;

			if(Engine.Textures.WADS.Count == 0) return;

			SelectTexture(Engine.Textures.tCurrentTexture);
		}

		//Make a texture current and show it in the lists //////////////////////////////////
		private void SelectTexture(Texture tTexture)
		{
			if(Engine.Textures.GetTextureCount(tTexture.bWADFile) == 0) return;

			//Selecting the package fills the texture list and selects the current texture in it
			Engine.Textures.tCurrentTexture = tTexture;
			cboWADFiles.SelectedItem = Engine.Textures.GetWADName(tTexture.bWADFile);
			cboTextures.SelectedItem = Engine.Textures.GetTextureName(tTexture);
		}

		//The package selected in cboWADFiles, which is sorted by name /////////////////////
		private int GetSelectedWAD()
		{
			for(int i = 0; i < Engine.Textures.WADS.Count; i++)
				if(Engine.Textures.GetWADName(i) == (string)cboWADFiles.SelectedItem) return i;
			return -1;
		}

		private void cboWADFiles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int iWAD = GetSelectedWAD();

			cboTextures.Items.Clear();
			if(iWAD == -1) return;

			for(int i = 0; i < Engine.Textures.GetTextureCount(iWAD); i++)
				cboTextures.Items.Add(Engine.Textures.GetTextureName(iWAD, i));

			//Keep the current texture if it is in this package, else take the package's first
			if(Engine.Textures.tCurrentTexture.bWADFile == iWAD)
				cboTextures.SelectedItem = Engine.Textures.GetTextureName(Engine.Textures.tCurrentTexture);
			else if(cboTextures.Items.Count > 0)
				cboTextures.SelectedItem = Engine.Textures.GetTextureName(iWAD, 0);
		}

		private void cboTextures_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int iWAD = GetSelectedWAD();

			if(iWAD == -1 || cboTextures.SelectedIndex == -1) return;

			for(int i = 0; i < Engine.Textures.GetTextureCount(iWAD); i++)
			{
				if(Engine.Textures.GetTextureName(iWAD, i) != (string)cboTextures.SelectedItem) continue;

				//This becomes the texture the paintbrush paints
				Engine.Textures.tCurrentTexture = new Texture((byte)iWAD, (ushort)i);

				//Show it
				if(picTexture.Image != null) picTexture.Image.Dispose();
				picTexture.Image = Engine.Textures.LoadImage(Engine.hHandles, Engine.Textures.GetTexturePath(iWAD, i));

				AddRecentTexture((string)cboTextures.SelectedItem);
				return;
			}
		}

		//Put a texture at the top of the recent textures //////////////////////////////////
		private void AddRecentTexture(string sTexture)
		{
			bEditingRecentCombo = true;

			cboRecentTextures.Items.Remove(sTexture);
			cboRecentTextures.Items.Insert(0, sTexture);
			while(cboRecentTextures.Items.Count > Config.General.iRecentTextureCount)
				cboRecentTextures.Items.RemoveAt(cboRecentTextures.Items.Count - 1);
			cboRecentTextures.SelectedIndex = 0;

			bEditingRecentCombo = false;
		}

		private void cboRecentTextures_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Texture tTexture;

			//Only a choice of the user's
			if(bEditingRecentCombo || cboRecentTextures.SelectedIndex == -1) return;

			if(Engine.Textures.GetTextureByName((string)cboRecentTextures.SelectedItem, out tTexture))
				SelectTexture(tTexture);
		}

		//Browse for the current texture ///////////////////////////////////////////////////
		private void cmdTextureBrowse_Click(object sender, System.EventArgs e)
		{
			BrowseTextures.ShowDialog();

			if(BrowseTextures.bNewTexSelected)
				SelectTexture(BrowseTextures.pnlTextureList.tSelection);
		}

		//The marked face changed: its alignment fills the alignment boxes /////////////////
		private void Tools_MarkedChanged(object sender, System.EventArgs e)
		{
			SetTextureAlignmentState(Engine.Tools.iMarkedFace != -1);
			if(Engine.Tools.iMarkedFace == -1) return;

			TTextureData dTexture = Engine.Terrain.qQuads[Engine.Tools.vMarkedFace.X, Engine.Tools.vMarkedFace.Y].dTexture;

			bSettingAlignment = true;
			SetAlignmentBox(numUShift, dTexture.cOffset.U);
			SetAlignmentBox(numVShift, dTexture.cOffset.V);
			SetAlignmentBox(numUScale, dTexture.cScale.U);
			SetAlignmentBox(numVScale, dTexture.cScale.V);
			SetAlignmentBox(numAngle, dTexture.fRotation);
			bSettingAlignment = false;
		}

		private void SetAlignmentBox(NumericUpDown numBox, float fValue)
		{
			numBox.Value = Math.Max(numBox.Minimum, Math.Min(numBox.Maximum, (decimal)fValue));
		}

		//An alignment box changed: the marked face takes all five values //////////////////
		private void SetMarkedAlignment()
		{
			if(bSettingAlignment || Engine.Tools.iMarkedFace == -1) return;

			Engine.Terrain.SetTextureData(Engine.Tools.vMarkedFace,
				new TexCoord((float)numUShift.Value, (float)numVShift.Value),
				new TexCoord((float)numUScale.Value, (float)numVScale.Value), (float)numAngle.Value);
			Engine.Terrain.bModified = true;
		}

		private void numUShift_ValueChanged(object sender, System.EventArgs e)
		{
			SetMarkedAlignment();
		}

		private void numVShift_ValueChanged(object sender, System.EventArgs e)
		{
			SetMarkedAlignment();
		}

		private void numUScale_ValueChanged(object sender, System.EventArgs e)
		{
			SetMarkedAlignment();
		}

		private void numVScale_ValueChanged(object sender, System.EventArgs e)
		{
			SetMarkedAlignment();
		}

		private void numAngle_ValueChanged(object sender, System.EventArgs e)
		{
			SetMarkedAlignment();
		}

		//Reset the marked face's alignment ////////////////////////////////////////////////
		private void cmdReset_Click(object sender, System.EventArgs e)
		{
			Engine.UndoRedoManager.AddEvent(TG.UndoRedo.enmUndoRedoEvent.numPaintTerrain);
			Engine.Terrain.ResetTexture(Engine.Tools.vMarkedFace);
			Tools_MarkedChanged(this, EventArgs.Empty);
		}

		//Scale the marked face's texture to the face //////////////////////////////////////
		private void cmdScaleToFit_Click(object sender, System.EventArgs e)
		{
			Engine.UndoRedoManager.AddEvent(TG.UndoRedo.enmUndoRedoEvent.numPaintTerrain);
			Engine.Terrain.ScaleTextureToFit(Engine.Tools.vMarkedFace);
			Tools_MarkedChanged(this, EventArgs.Empty);
		}

		#endregion
	}
}
