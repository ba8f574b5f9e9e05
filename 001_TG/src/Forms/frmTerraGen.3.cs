using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace TG.Forms
{
	public partial class frmTerraGen : System.Windows.Forms.Form
	{
		#region Main method

		/// <summary>
		/// Windows Forms needs the UI thread in a single-threaded apartment; without this attribute
		/// the common file dialogs used by this form can fail when shown.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// This block only catches exceptions thrown while setting up or running the main form.
			// Handlers raised from the message loop reach it only if they escape Application.Run,
			// and any such error ends the program after the message box.
			try
			{
				//Set our language settings to US/UK, that way we always use numbers like 43.334
				Application.CurrentCulture = new System.Globalization.CultureInfo("en-US");

				//Visual styles for XP
				Application.EnableVisualStyles();

				//Process all windows messages
				Application.DoEvents();

				//Run the app
				Application.Run(new frmTerraGen(args));
			}
			catch (Exception e)
			{
				// TargetSite can be null for some exceptions, and string concatenation then just
				// adds nothing, so this message box is still shown.
				MessageBox.Show("Message:\n" + e.Message + "\nStack Trace:\n" + e.StackTrace + 
					"\nTarget Site:\n" + e.TargetSite, "Terrain Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Sets the enabled state of the menus and toolbar in one place for a map being loaded
		/// (true) or absent (false). Save, Undo, Redo and Pop revert are always disabled here
		/// whatever bState is, because they depend on a file name or on undo history. Callers turn
		/// Save back on, and CurrentUndoRedoChanged turns the others back on.
		/// </summary>
		private void SetMenuState(bool bState)
		{
			//File menu
			cmdSave.Enabled = false;										//Save (disabled at first)
			// Save As needs no existing file name, so it follows bState, unlike Save above.
			cmdSaveAs.Enabled = bState;										//Save As
			cmdExport.Enabled = bState;										//Export

			//Edit menu
			cmdUndo.Enabled = false;										//Undo (disabled at first)
			cmdRedo.Enabled = false;										//Redo (disabled at first)
			// A revert point can be pushed as soon as a map exists. Popping one waits until the
			// revert stack is non-empty.
			cmdPushRevert.Enabled = bState;									//Push revert
			cmdPopRevert.Enabled = false;									//Pop revert (disabled at first)

			//View menu
			cmdTextured.Enabled = bState;									//Textured
			// The four render modes are enabled together. Their checked states are kept mutually
			// exclusive by the cmdTextured, cmdSolid, cmdWireframe and cmdPoints handlers.
			cmdSolid.Enabled = bState;										//Solid
			cmdWireframe.Enabled = bState;									//Wireframe
			cmdPoints.Enabled = bState;										//Points
			cmdOutline.Enabled = bState;									//Outline
			// Lightmap commands are enabled only with a map, because UpdateLightmap works on the
			// loaded terrain.
			cmdUseLightmap.Enabled = bState;								//Lightmap
			cmdUpdateLightmap.Enabled = bState;								//Update lightmap
			cmdLightmapOptions.Enabled = bState;							//Lightmap options
			cmdCulling.Enabled = bState;									//Culling
			cmdHighlight.Enabled = bState;									//Highlight
			cmdDisplayFPS.Enabled = bState;									//Display FPS
			cmdDisplayInfo.Enabled = bState;								//Display info
			cmdRenderSkybox.Enabled = bState;								//Render skybox
			cmdRenderWater.Enabled = bState;								//Render water
			cmdRenderCompass.Enabled = bState;								//Render compasss
			cmdAntiAliasing.Enabled	= bState;								//Anti aliasing
			cmdTextureFilter.Enabled = bState;								//Texture filtering
			cmdResetCamera.Enabled = bState;								//Reset camera
			cmdWalkOnTerrain.Enabled = bState;								//Walk on terrain

			//Tools menu
			cmdTextures.Enabled = bState;									//Textures
			// The tool commands are tied to bState, so none can be used before a map is created or
			// opened.
			cmdLocking.Enabled = bState;									//Locking
			cmdRadius.Enabled = bState;										//Radius
			cmdPointer.Enabled = bState;									//Pointer
			cmdRaiseLower.Enabled = bState;									//Raise/Lower
			cmdMountainValley.Enabled = bState;								//Mountain/Valleys
			cmdSmooth.Enabled = bState;										//Smooth
			cmdNoise.Enabled = bState;										//Noise
			cmdFlatten.Enabled = bState;									//Flatten
			cmdCopy.Enabled = bState;										//Copy
			cmdTouchUp.Enabled = bState;									//TouchUp

			//Only enable the paintbrush if there are texture WADs
			if(Engine.Textures.WADS.Count > 0)	cmdPaintbrush.Enabled = bState;
			else cmdPaintbrush.Enabled = false;

			// Lock and Unlock follow bState like the other tools. Only the paintbrush has an extra
			// condition.
			cmdLock.Enabled = bState;										//Lock
			cmdUnlock.Enabled = bState;										//Unlock

			//Options menu
			cmdOptions.Enabled = bState;									//Options
			// Snap to grid is an option, but it is still disabled until a map exists.
			cmdSnapToGrid.Enabled = bState;									//Snap to grid

			//Programs menu
			cmdGenerate.Enabled = bState;									//Generate
			// Regenerate and Resize act on an existing terrain, so they are disabled with no map.
			cmdRegenerate.Enabled = bState;									//Regenerate
			cmdResize.Enabled = bState;										//Resize
			// Map properties describes the current map and has nothing to show before one is
			// loaded.
			cmdMapProperties.Enabled = bState;								//Map properties

			//The toolbar
			tbarMain.Buttons[2].Enabled = bState;									//Save
			// Index 4 is the toolbar Undo and index 5 is Redo. CurrentUndoRedoChanged uses the
			// same indices and re-enables them once there is history.
			tbarMain.Buttons[4].Enabled = false;									//Undo
			tbarMain.Buttons[5].Enabled = false;									//Redo
			// Indices 7 to 11 mirror the View menu render and outline commands.
			tbarMain.Buttons[7].Enabled = bState;									//Textured
			tbarMain.Buttons[8].Enabled = bState;									//Solid
			tbarMain.Buttons[9].Enabled = bState;									//Wireframe
			tbarMain.Buttons[10].Enabled = bState;									//Points
			tbarMain.Buttons[11].Enabled = bState;									//Outline
			// Index 12 is shown here as the water toggle. Index 19 below is a separate button that
			// regenerates water.
			tbarMain.Buttons[12].Enabled = bState;									//Toggle water
			// Indices 13 and 14 mirror the Pointer and Raise/Lower tools. Index 15, set below, is
			// the paintbrush.
			tbarMain.Buttons[13].Enabled = bState;									//Pointer
			tbarMain.Buttons[14].Enabled = bState;									//Raise/Lower

			//Only enable the paintbrush if there are texture WADs
			if(Engine.Textures.WADS.Count > 0)	tbarMain.Buttons[15].Enabled = bState;
			else tbarMain.Buttons[15].Enabled = false;
			
			// Index 16 mirrors Mountain/Valleys and index 17 mirrors Smooth.
			tbarMain.Buttons[16].Enabled = bState;									//Mountain/Valleys
			tbarMain.Buttons[17].Enabled = bState;									//Smooth
			// Index 19 regenerates water. It has no matching entry in the menu code above.
			tbarMain.Buttons[19].Enabled = bState;									//Re-generate water
			// Indices 20 and 22 mirror the Lock and Unlock menu commands.
			tbarMain.Buttons[20].Enabled = bState;									//Lock
			tbarMain.Buttons[22].Enabled = bState;									//Unlock
			// Index 24 is a second undo button. Unlike index 4 it follows bState, and
			// CurrentUndoRedoChanged does not update it.
			tbarMain.Buttons[24].Enabled = bState;									//Undo last event
		}
		#endregion

		#region Menu Methods

		//Method to save the terrain if required ///////////////////////////////////////////
		private bool SaveChanges()
		{
			//See if we have modified the terrain data
			if(Engine.Terrain.bModified )
			{
				//Ask user if they want to save changes
				DialogResult Ret;

				// When no file has been saved or opened yet, the prompt shows "untitled.tgm" as
				// the name.
				Ret = MessageBox.Show("Save changes to:\n" + (TGM.FileName.Length==0 ? "untitled.tgm" : TGM.FileName), "Terrain Generator", 
										MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				//Check the result
				if(Ret==DialogResult.Yes)
				{
					//Save the file
					if(!SaveFileAs())
					{
						//User aborted save
						return false;
					}
					else
					{
						//We saved the file
						return true;
					}
				}
				else
				{
					// Returns true when the caller may discard the current terrain. No means
					// discard without saving. Cancel, or closing the box, returns false and the
					// caller keeps the current map.
					if(Ret==DialogResult.No)
						return true;
					else
						return false;
				}
			}
			// An unmodified terrain never prompts, so callers go straight on.
			return true;
		}

		//Method to create a new file //////////////////////////////////////////////////////
		private void NewFile()
		{
			//Check to see if the current terrain needs saving
			if(SaveChanges())
			{
				//Show dialog
				New.ShowDialog();

				//See if user entered new terrain dimensions
				if(New.HitOK && Engine.bStartRendering)
				{
					//Reset current file
					TGM.ResetCurrentFileName();
					// SetMenuState always disables Save, so this extra line keeps Save off because
					// a new map has no file name yet. cmdSave_Click would fall back to Save As
					// anyway.
					SetMenuState(true);
					cmdSave.Enabled = false;

					//All done
					Engine.Terrain.bModified = false;

					//Set title
					this.Text = TGM.GetAppTitle();

					//When we create a new map select the pointer tool
					cmdPointer_Click(this, EventArgs.Empty);

					//Enter rendering loop
					RenderLoop();
				}
			}
		}

		//Method to open specified file ////////////////////////////////////////////////////
		private void OpenFile(string sFileName)
		{
			//Check to see if the current terrain needs saving
			if(SaveChanges())
			{
				//Show wait cursor
				this.Cursor = Cursors.WaitCursor;

				//Open the file (Exit if user cancels)
				if(TGM.OpenTGMFile(sFileName)  && Engine.bStartRendering)
				{
					// SetMenuState disables Save, so it is turned back on here because an opened
					// file has a name to save to.
					SetMenuState(true);
					cmdSave.Enabled = true;

					//All done
					Engine.Terrain.bModified = false;

					//Update title bar
					this.Text = TGM.GetAppTitle();

					//Update recent file history
					TGM.UpdateRecentFiles(cmdRecentMaps, cmdFileLine4, new System.EventHandler(this.cmdRecentFile_Click));

					//When we open a map select the pointer tool
					cmdPointer_Click(this, EventArgs.Empty);

					//Show default cursor
					this.Cursor = Cursors.Default;

					//Enter rendering loop
					RenderLoop();
				}
				//Show default cursor
				this.Cursor = Cursors.Default;
			}
		}
		
		//Method to save the current terrain as a file name ////////////////////////////////
		private bool SaveFileAs()
		{
			//Show save file dialog box
			if(dlgSaveTGM.ShowDialog() == DialogResult.OK)
			{
				//Show wait cursor
				this.Cursor = Cursors.WaitCursor;

				//Save the file
				if( TGM.SaveTGMFile(dlgSaveTGM.FileName) )
				{
					// After a successful Save As there is a file name, so plain Save becomes
					// usable.
					cmdSave.Enabled = true;

					//All done
					Engine.Terrain.bModified = false;

					//Update title
					this.Text = TGM.GetAppTitle();

					//Update recent file history
					TGM.UpdateRecentFiles(cmdRecentMaps, cmdFileLine4, new System.EventHandler(this.cmdRecentFile_Click));

					//Show default cursor
					this.Cursor = Cursors.Default;

					//All done
					return true;
				}
				//Show default cursor
				this.Cursor = Cursors.Default;
			}
			// Returns false when the dialog is cancelled or when SaveTGMFile fails. SaveChanges
			// treats both as an aborted save and keeps the current map.
			return false;
		}

		//Method to Exit the program ///////////////////////////////////////////////////////
		private void Exit()
		{
			//Check to see if the current terrain needs saving
			if(SaveChanges())
			{
				//Save the config file to disk
				SaveConfigFile(Application.StartupPath + "\\config\\tg.ini");

				//Quit rendering cycle
				Engine.ExitRenderLoop();

				//Dispose textures
				BrowseTextures.pnlTextureList.ClearPictureList();
				
				//Clear image box
				if(picTexture.Image != null)
				{
					// The image is disposed before the reference is cleared so that its GDI+
					// bitmap is released straight away and not left for the finalizer.
					picTexture.Image.Dispose();
					picTexture.Image = null;
				}

				//Clear combo boxes
				cboWADFiles.Items.Clear();
				// Both combo boxes are cleared before Engine.Destroy, which runs after the render
				// loop has stopped and the texture pictures are gone.
				cboTextures.Items.Clear();
				
				//Cleanup
				Engine.Destroy();

				//Exit (RenderLoop does once the rendering loop has returned)
				bExiting = true;
				if(iRenderLoops == 0) Application.Exit();
			}
		}
		#endregion

		#region Menu Events

		//File Menu

		//Create a new file/////////////////////////////////////////////////////////////////
		private void cmdNew_Click(object sender, System.EventArgs e)
		{
			//Create new file
			NewFile();
		}

		//Open file ////////////////////////////////////////////////////////////////////////
		private void cmdOpen_Click(object sender, System.EventArgs e)
		{
			//Show dialog box
			if(dlgOpenTGM.ShowDialog() == DialogResult.OK)
			{
				//Open the new file
				OpenFile(dlgOpenTGM.FileName);
			}
		}

		//Open a recent file ///////////////////////////////////////////////////////////////
		private void cmdRecentFile_Click(object sender, System.EventArgs e)
		{
			// The recent-file menu item's caption is used as the path, so UpdateRecentFiles must
			// set each item's Text to the full file name.
			OpenFile(((MenuItem)sender).Text);
		}

		//Save the current map /////////////////////////////////////////////////////////////
		private void cmdSave_Click(object sender, System.EventArgs e)
		{
			//If no map was loaded, use SaveAs instead
			if(TGM.FileName.Length==0)
			{
				// With no file name, Save behaves as Save As, including the dialog and the title
				// and recent-file updates.
				SaveFileAs();
				// Return is needed so that the code below never tries to save to an empty file
				// name.
				return;
			}

			//Show wait cursor
			this.Cursor = Cursors.WaitCursor;

			//Save the terrain data
			if(TGM.SaveTGMFile(TGM.FileName))
			{
				// Unlike SaveFileAs, a plain save leaves the title and the recent-file list
				// unchanged, because the file name does not change.
				Engine.Terrain.bModified = false;
			}

			//Show default cursor
			this.Cursor = Cursors.Default;
		}

		//Save the current map as a file name //////////////////////////////////////////////
		private void cmdSaveAs_Click(object sender, System.EventArgs e)
		{
			// The bool result only matters to SaveChanges, so it is ignored here.
			SaveFileAs();
		}

		//Export to Ravensoft MAP file /////////////////////////////////////////////////////
		private void cmdMAPExport_Click(object sender, System.EventArgs e)
		{
			//Show dialog
			if( dlgSaveMAP.ShowDialog() == DialogResult.OK )
			{
				//Show wait cursor
				this.Cursor = Cursors.WaitCursor;

				//Export the file
				Exportation.MAPExport.Export(dlgSaveMAP.FileName);

				//Show default cursor
				this.Cursor = Cursors.Default;
			}
		}

		//Export to VMF file ///////////////////////////////////////////////////////////////
		private void cmdVMFExport_Click(object sender, System.EventArgs e)
		{
			//Show dialog
			if( dlgSaveVMF.ShowDialog() == DialogResult.OK )
			{
				//Show wait cursor
				this.Cursor = Cursors.WaitCursor;

				//Export the file
				Exportation.VMFExport.Export(dlgSaveVMF.FileName);

				//Show default cursor
				this.Cursor = Cursors.Default;
			}
		}

		//Export to Worldcraft RMF file ////////////////////////////////////////////////////
		private void cmdRMFExport_Click(object sender, System.EventArgs e)
		{
			//Show dialog
			if( dlgSaveRMF.ShowDialog() == DialogResult.OK )
			{
				//Show wait cursor
				this.Cursor = Cursors.WaitCursor;

				//Export the file
				Exportation.RMFExport.Export(dlgSaveRMF.FileName);

				//Show default cursor
				this.Cursor = Cursors.Default;
			}
		}

		//Export to DXF ////////////////////////////////////////////////////////////////////
		private void cmdDXFExport_Click(object sender, System.EventArgs e)
		{
			//Show dialog
			if( dlgSaveDXF.ShowDialog() == DialogResult.OK )
			{
				//Show wait cursor
				this.Cursor = Cursors.WaitCursor;

				//Export the file
				Exportation.DXFExport.Export(dlgSaveDXF.FileName);

				//Show default cursor
				this.Cursor = Cursors.Default;
			}
		}

		//Export to OBJ file ///////////////////////////////////////////////////////////////
		private void cmdOBJExport_Click(object sender, System.EventArgs e)
		{
			//Show dialog
			if( dlgSaveOBJ.ShowDialog() == DialogResult.OK )
			{
				//Show wait cursor
				this.Cursor = Cursors.WaitCursor;

				//Export the file
				Exportation.OBJExport.Export(dlgSaveOBJ.FileName);

				//Show default cursor
				this.Cursor = Cursors.Default;
			}
		}

		//Export to SMF /////////////////////////////////////////////////////////////////////
		private void cmdSMFExport_Click(object sender, System.EventArgs e)
		{
			//Show dialog box
			if( dlgSaveSMF.ShowDialog() == DialogResult.OK )
			{
				//Show wait cursor
				this.Cursor = Cursors.WaitCursor;

				//Save the file
				Exportation.SMFExport.Export(dlgSaveSMF.FileName);

				//Show default cursor
				this.Cursor = Cursors.Default;
			}
		}

		//Export to T3D File ///////////////////////////////////////////////////////////////
		private void cmdT3DExport_Click(object sender, System.EventArgs e)
		{
			//Show dialog
			if( dlgSaveT3D.ShowDialog() == DialogResult.OK )
			{
				//Show wait cursor
				this.Cursor = Cursors.WaitCursor;

				//Export the file
				Exportation.T3DExport.Export(dlgSaveT3D.FileName);

				//Show default cursor
				this.Cursor = Cursors.Default;
			}
		}

		//Export to TXT File ///////////////////////////////////////////////////////////////
		private void cmdTXTExport_Click(object sender, System.EventArgs e)
		{
			//Show dialog
			if( dlgSaveTXT.ShowDialog() == DialogResult.OK )
			{
				//Show wait cursor
				this.Cursor = Cursors.WaitCursor;

				//Export the file
				Exportation.TXTExport.Export(dlgSaveTXT.FileName);

				//Show default cursor
				this.Cursor = Cursors.Default;
			}
		}

		//Export to 2D Image file //////////////////////////////////////////////////////////
		private void cmdImageExport_Click(object sender, System.EventArgs e)
		{
			//Show dialog
			if( dlgSaveImage.ShowDialog() == DialogResult.OK )
			{
				//Show wait cursor
				this.Cursor = Cursors.WaitCursor;

				//Save the file
				Exportation.ImageExport.ExportImageFile(dlgSaveImage.FileName);

				//Show default cursor
				this.Cursor = Cursors.Default;
			}
		}

		//Show the export tab options window ///////////////////////////////////////////////
		private void cmdExportOptions_Click(object sender, System.EventArgs e)
		{
			// Tab index 1 is the export options page. Changing the tab order in the Options dialog
			// breaks this.
			Options.tabMain.SelectedIndex = 1;
			// Options is a shared dialog instance, so the tab chosen here stays selected the next
			// time it is opened.
			Options.ShowDialog();
		}

		//Exit and quit the program ////////////////////////////////////////////////////////
		private void cmdExit_Click(object sender, System.EventArgs e)
		{
			// Exit may return without quitting if the user cancels the save prompt.
			Exit();
		}


		//Edit Menu
		
		//Undo last event //////////////////////////////////////////////////////////////////
		private void cmdUndo_Click(object sender, System.EventArgs e)
		{
			//Undo event
			Engine.UndoRedoManager.UndoEvent();

			//If lighting is enabled and auto-update is enabled, we must update the lightmap
			if(Engine.bLighting && Engine.Lightmap.bAutoUpdateLightmap)
			{
				//Update lightmap
				Engine.Lightmap.UpdateLightmap();
			}
		}

		//Redo last event //////////////////////////////////////////////////////////////////
		private void cmdRedo_Click(object sender, System.EventArgs e)
		{
			//Redo event
			Engine.UndoRedoManager.RedoEvent();

			//If lighting is enabled and auto-update is enabled, we must update the lightmap
			if(Engine.bLighting && Engine.Lightmap.bAutoUpdateLightmap)
			{
				//Update lightmap
				Engine.Lightmap.UpdateLightmap();
			}
		}

		//Push a revert /////////////////////////////////////////////////////////////////
		private void cmdPushRevert_Click(object sender, System.EventArgs e)
		{
			//Push a revert point
			Engine.UndoRedoManager.PushRevert();
		}

		//Pop a revert //////////////////////////////////////////////////////////////////
		private void cmdPopRevert_Click(object sender, System.EventArgs e)
		{
			//Pop a revert point
			Engine.UndoRedoManager.PopRevert();

			//If lighting is enabled and auto-update is enabled, we must update the lightmap
			if(Engine.bLighting && Engine.Lightmap.bAutoUpdateLightmap)
			{
				//Update lightmap
				Engine.Lightmap.UpdateLightmap();
			}
		}

		//Current undo/redo changed event /////////////////////////////////////////////////
		private void CurrentUndoRedoChanged(object sender, System.EventArgs e)
		{
			//Check to see if we can undo event
			if(Engine.UndoRedoManager.Undo.CanDoEvent())
			{
				//Update edit menu
				cmdUndo.Text = "&Undo " + Engine.UndoRedoManager.Undo.GetEventType();
				// Undo is enabled only while the undo stack has an event. The menu caption and
				// tooltip include the event type, for example "&Undo Smooth" if GetEventType
				// returns "Smooth".
				cmdUndo.Enabled = true;

				//Update toolbar
				tbarMain.Buttons[4].ToolTipText = "Undo " + Engine.UndoRedoManager.Undo.GetEventType();
				// Toolbar button 4 mirrors the Undo menu command and must stay in step with it.
				tbarMain.Buttons[4].Enabled = true;
			}
			else
			{
				//Update edit menu
				cmdUndo.Text = "&Undo";
				// Text is reset to the bare command so a stale event name never stays shown on an
				// empty stack.
				cmdUndo.Enabled = false;

				//Update toolbar
				tbarMain.Buttons[4].ToolTipText = "Undo";
				tbarMain.Buttons[4].Enabled = false;
			}

			//Check to see if we can redo event
			if(Engine.UndoRedoManager.Redo.CanDoEvent())
			{
				//Update edit menu
				cmdRedo.Text = "&Redo " + Engine.UndoRedoManager.Redo.GetEventType();
				// Redo mirrors the Undo logic, using the redo stack and toolbar button 5.
				cmdRedo.Enabled = true;

				//Update toolbar
				tbarMain.Buttons[5].ToolTipText = "Redo " + Engine.UndoRedoManager.Redo.GetEventType();
				// Toolbar button 5 mirrors the Redo menu command.
				tbarMain.Buttons[5].Enabled = true;
			}
			else
			{
				//Update edit menu
				cmdRedo.Text = "&Redo";
				// The bare caption is restored when the redo stack is empty.
				cmdRedo.Enabled = false;

				//Update toolbar
				tbarMain.Buttons[5].ToolTipText = "Redo";
				// The toolbar has no revert button, so only the menu item below tracks the revert
				// stack.
				tbarMain.Buttons[5].Enabled = false;
			}

			//Check to see if we have saved revert point
			if(Engine.UndoRedoManager.Revert.CanDoEvent())
			{
				//Enable menu command to revert terrain
				cmdPopRevert.Enabled = true;
			}
			else
			{
				//Disable menu command to revert terrain
				cmdPopRevert.Enabled = false;
			}
		}


		//View Menu

		//Toggle Textured rendering mode ////////////////////////////////////////////////////
		private void cmdTextured_Click(object sender, System.EventArgs e)
		{
			//Switch to textured rendering mode
			Engine.eRenderMode = TG.Engine.enmRenderMode.numTextured;

			//Update checked status
			cmdTextured.Checked = true;
			// The four render-mode items behave as a radio group, so each handler sets all four
			// checked states.
			cmdSolid.Checked = false;
			cmdWireframe.Checked = false;
			cmdPoints.Checked = false;
		}
		
		//Toggle Solid rendering mode //////////////////////////////////////////////////////
		private void cmdSolid_Click(object sender, System.EventArgs e)
		{
			//Switch to solid rendering mode
			Engine.eRenderMode = TG.Engine.enmRenderMode.numSolid;

			//Update checked status
			cmdTextured.Checked = false;
			// Checked states must match the eRenderMode that was just assigned.
			cmdSolid.Checked = true;
			cmdWireframe.Checked = false;
			cmdPoints.Checked = false;
		}
		
		//Toggle Wireframe rendering mode //////////////////////////////////////////////////
		private void cmdWireframe_Click(object sender, System.EventArgs e)
		{
			//Switch to wireframe rendering mode
			Engine.eRenderMode = TG.Engine.enmRenderMode.numWireframe;

			//Update checked status
			cmdTextured.Checked = false;
			// Exactly one render mode stays checked.
			cmdSolid.Checked = false;
			cmdWireframe.Checked = true;
			cmdPoints.Checked = false;
		}

		//Toggle Points rendering mode /////////////////////////////////////////////////////
		private void cmdPoints_Click(object sender, System.EventArgs e)
		{
			//Switch to points rendering mode
			Engine.eRenderMode = TG.Engine.enmRenderMode.numPoints;

			//Update checked status
			cmdTextured.Checked = false;
			// Exactly one render mode stays checked.
			cmdSolid.Checked = false;
			cmdWireframe.Checked = false;
			cmdPoints.Checked = true;
		}
		
		//Toggle None outline mode /////////////////////////////////////////////////////////
		private void cmdOutlineNone_Click(object sender, System.EventArgs e)
		{
			//Switch to none outline rendering mode
			Engine.eOutlineMode = TG.Engine.enmOutlineMode.numNone;

			//Update checked status
			cmdOutlineNone.Checked = true;
			// The outline-mode items form a radio group of three, separate from the render modes.
			cmdOutlineWireframe.Checked = false;
			cmdOutlinePoints.Checked = false;
		}

		//Toggle Wireframe outline mode ////////////////////////////////////////////////////
		private void cmdOutlineWireframe_Click(object sender, System.EventArgs e)
		{
			//Switch to wireframe outline rendering mode
			Engine.eOutlineMode = TG.Engine.enmOutlineMode.numWireframe;

			//Update checked status
			cmdOutlineNone.Checked = false;
			// Exactly one outline mode stays checked.
			cmdOutlineWireframe.Checked = true;
			cmdOutlinePoints.Checked = false;
		}

		//Toggle Points outline mode ///////////////////////////////////////////////////////
		private void cmdOutlinePoints_Click(object sender, System.EventArgs e)
		{
			//Switch to points outline rendering mode
			Engine.eOutlineMode = TG.Engine.enmOutlineMode.numPoints;

			//Update checked status
			cmdOutlineNone.Checked = false;
			// Exactly one outline mode stays checked.
			cmdOutlineWireframe.Checked = false;
			cmdOutlinePoints.Checked = true;
		}

		//Toggle Outline mode for all data /////////////////////////////////////////////////
		private void cmdOutlineAll_Click(object sender, System.EventArgs e)
		{
			//Toggle outline mode on or off
			Engine.bOutlineAll = !Engine.bOutlineAll;

			//Update checked status
			cmdOutlineAll.Checked = Engine.bOutlineAll;
		}

		//Toggle Outline rendering step mode ///////////////////////////////////////////////
		private void btnOutlineStep1_Click(object sender, System.EventArgs e)
		{
			//Set new step value
			Engine.uiOutlineStep = 1;

			//Update check states
			btnOutlineStep1.Checked = true;
			// The outline step items form a radio group. uiOutlineStep only takes the powers of
			// two 1 to 32 set by these handlers.
			btnOutlineStep2.Checked = false;
			btnOutlineStep4.Checked = false;
			btnOutlineStep8.Checked = false;
			btnOutlineStep16.Checked = false;
			btnOutlineStep32.Checked = false;
		}

		//Toggle Outline rendering step mode ///////////////////////////////////////////////
		private void btnOutlineStep2_Click(object sender, System.EventArgs e)
		{
			//Set new step value
			Engine.uiOutlineStep = 2;

			//Update check states
			btnOutlineStep1.Checked = false;
			// Exactly one step item stays checked. It matches uiOutlineStep = 2.
			btnOutlineStep2.Checked = true;
			btnOutlineStep4.Checked = false;
			btnOutlineStep8.Checked = false;
			btnOutlineStep16.Checked = false;
			btnOutlineStep32.Checked = false;
		}

		//Toggle Outline rendering step mode ///////////////////////////////////////////////
		private void btnOutlineStep4_Click(object sender, System.EventArgs e)
		{
			//Set new step value
			Engine.uiOutlineStep = 4;

			//Update check states
			btnOutlineStep1.Checked = false;
			// Exactly one step item stays checked. It matches uiOutlineStep = 4.
			btnOutlineStep2.Checked = false;
			btnOutlineStep4.Checked = true;
			btnOutlineStep8.Checked = false;
			btnOutlineStep16.Checked = false;
			btnOutlineStep32.Checked = false;
		}

		//Toggle Outline rendering step mode ///////////////////////////////////////////////
		private void btnOutlineStep8_Click(object sender, System.EventArgs e)
		{
			//Set new step value
			Engine.uiOutlineStep = 8;

			//Update check states
			btnOutlineStep1.Checked = false;
			// Exactly one step item stays checked. It matches uiOutlineStep = 8.
			btnOutlineStep2.Checked = false;
			btnOutlineStep4.Checked = false;
			btnOutlineStep8.Checked = true;
			btnOutlineStep16.Checked = false;
			btnOutlineStep32.Checked = false;
		}

		//Toggle Outline rendering step mode ///////////////////////////////////////////////
		private void btnOutlineStep16_Click(object sender, System.EventArgs e)
		{
			//Set new step value
			Engine.uiOutlineStep = 16;

			//Update check states
			btnOutlineStep1.Checked = false;
			// Exactly one step item stays checked. It matches uiOutlineStep = 16.
			btnOutlineStep2.Checked = false;
			btnOutlineStep4.Checked = false;
			btnOutlineStep8.Checked = false;
			btnOutlineStep16.Checked = true;
			btnOutlineStep32.Checked = false;
		}

		//Toggle Outline rendering step mode ///////////////////////////////////////////////
		private void btnOutlineStep32_Click(object sender, System.EventArgs e)
		{
			//Set new step value
			Engine.uiOutlineStep = 32;
			
			//Update check states
			btnOutlineStep1.Checked = false;
			// Exactly one step item stays checked. It matches uiOutlineStep = 32.
			btnOutlineStep2.Checked = false;
			btnOutlineStep4.Checked = false;
			btnOutlineStep8.Checked = false;
			btnOutlineStep16.Checked = false;
			btnOutlineStep32.Checked = true;
		}

		//Toggle use of lightmap ///////////////////////////////////////////////////////////
		private void cmdUseLightmap_Click(object sender, System.EventArgs e)
		{
			//Toggle use of lighting
			Engine.bLighting = !Engine.bLighting;

			//Update checked state
			cmdUseLightmap.Checked = Engine.bLighting;

			//If we have turned on lighting we must calculate the lightmap
			if(Engine.bLighting) Engine.Lightmap.UpdateLightmap();
		}

		//Update lightmap //////////////////////////////////////////////////////////////////
		private void cmdUpdateLightmap_Click(object sender, System.EventArgs e)
		{
			//Update lightmap
			if(Engine.bLighting) Engine.Lightmap.UpdateLightmap();
		}

		//Use directional lighting mode ////////////////////////////////////////////////////
		private void cmdLightmapDirectional_Click(object sender, System.EventArgs e)
		{
			//Set new mode
			Engine.Lightmap.eLightingMode = TG.Terrain.enmLightingMode.numDirectional;

			//Update checked state
			cmdLightmapDirectional.Checked = true;
			// Directional and height lighting are exclusive. Changing mode rebuilds the lightmap
			// only while lighting is on.
			cmdLightmapHeight.Checked = false;

			//Update lightmap if we have to
			if(Engine.bLighting) Engine.Lightmap.UpdateLightmap();
		}

		//Use height-field lighting mode ///////////////////////////////////////////////////
		private void cmdLightmapHeight_Click(object sender, System.EventArgs e)
		{
			//Set new mode
			Engine.Lightmap.eLightingMode = TG.Terrain.enmLightingMode.numHeight;

			//Update checked state
			cmdLightmapDirectional.Checked = false;
			// With lighting off, the new mode takes effect when lighting is next enabled, because
			// cmdUseLightmap_Click always recalculates then.
			cmdLightmapHeight.Checked = true;

			//Update lightmap if we have to
			if(Engine.bLighting) Engine.Lightmap.UpdateLightmap();
		}

		//Render terrain flat //////////////////////////////////////////////////////////////
		private void cmdLightmapFlat_Click(object sender, System.EventArgs e)
		{
			// Shade mode is read by the renderer directly, so no lightmap rebuild is needed here.
			Engine.eShadeMode = TG.Engine.enmShadeMode.numFlat;

			// Flat and smooth shading are exclusive checked items.
			cmdLightmapSmooth.Checked = false;
			// Only the checked item changes here, and the lightmap is left as it is.
			cmdLightmapFlat.Checked = true;
		}

		//Render terrain smooth ///////////////////////////////////////////////////////////
		private void cmdLightmapSmooth_Click(object sender, System.EventArgs e)
		{
			// Smooth shading needs no lightmap rebuild either.
			Engine.eShadeMode = TG.Engine.enmShadeMode.numSmooth;

			// Flat and smooth shading are exclusive checked items.
			cmdLightmapSmooth.Checked = true;
			// The flat item is cleared so that only smooth stays checked.
			cmdLightmapFlat.Checked = false;
		}

		//Use lightmap light intensity mode ////////////////////////////////////////////////
		private void cmdLightmapColor_Click(object sender, System.EventArgs e)
		{
			//Set new mode
			Engine.Lightmap.eScaleMode = TG.Terrain.enmScaleMode.numColor;

			//Update checked state
			cmdLightmapColor.Checked = true;
			// Color and grey scale modes are exclusive, and the lightmap is rebuilt only while
			// lighting is on.
			cmdLightmapGrey.Checked = false;

			//Update lightmap if we have to
			if(Engine.bLighting) Engine.Lightmap.UpdateLightmap();
		}

		//Use textured light intensity mode ////////////////////////////////////////////////
		private void cmdLightmapGrey_Click(object sender, System.EventArgs e)
		{
			//Set new mode
			Engine.Lightmap.eScaleMode = TG.Terrain.enmScaleMode.numGrey;

			//Update checked state
			cmdLightmapColor.Checked = false;
			// The color item is cleared so that only grey stays checked.
			cmdLightmapGrey.Checked = true;

			//Update lightmap if we have to
			if(Engine.bLighting) Engine.Lightmap.UpdateLightmap();
		}

		//Toggle Automatic updating of lightmap ////////////////////////////////////////////
		private void cmdLightmapAutoUpdate_Click(object sender, System.EventArgs e)
		{
			//Toggle auto update
			Engine.Lightmap.bAutoUpdateLightmap = !Engine.Lightmap.bAutoUpdateLightmap;

			//Update checked state
			cmdLightmapAutoUpdate.Checked = Engine.Lightmap.bAutoUpdateLightmap;

			//Update lightmap if we have to
			if(Engine.bLighting && Engine.Lightmap.bAutoUpdateLightmap) Engine.Lightmap.UpdateLightmap();
		}

		//No culling mode //////////////////////////////////////////////////////////////////
		private void cmdDontCull_Click(object sender, System.EventArgs e)
		{
			//Optimize rendering
			Engine.eCullMode = TG.Engine.enmCullMode.numNone;

			//Update checked state
			cmdDontCull.Checked = true;
			// The three cull modes form a radio group kept in step with eCullMode.
			cmdCullBackFace.Checked = false;
			cmdCullFrontFace.Checked = false;
		}

		//Backface cull mode ///////////////////////////////////////////////////////////////
		private void cmdCullBackFace_Click(object sender, System.EventArgs e)
		{
			//Optimize rendering
			Engine.eCullMode = TG.Engine.enmCullMode.numBack;

			//Update checked state
			cmdDontCull.Checked = false;
			// Exactly one cull mode stays checked.
			cmdCullBackFace.Checked = true;
			cmdCullFrontFace.Checked = false;
		}

		//Frontface cull mode //////////////////////////////////////////////////////////////
		private void cmdCullFrontFace_Click(object sender, System.EventArgs e)
		{
			//Optimize rendering
			Engine.eCullMode = TG.Engine.enmCullMode.numFront;

			//Update checked state
			cmdDontCull.Checked = false;
			// Exactly one cull mode stays checked.
			cmdCullBackFace.Checked = false;
			cmdCullFrontFace.Checked = true;
		}

		//Toggle selection highlighting ////////////////////////////////////////////////////
		private void cmdHighlightSelection_Click(object sender, System.EventArgs e)
		{
			//Toggle highlighting
			Engine.bHighlightSelection = !Engine.bHighlightSelection;

			//Update checked state
			cmdHighlightSelection.Checked = Engine.bHighlightSelection;

			//Enable/disable tool highlighting
			cmdHighlightTool.Enabled = Engine.bHighlightSelection;
		}

		//Toggle tool highlighting /////////////////////////////////////////////////////////
		private void cmdHighlightTool_Click(object sender, System.EventArgs e)
		{
			//Toggle highlighting
			Engine.bHighlightTool = !Engine.bHighlightTool;

			//Update checked state
			cmdHighlightTool.Checked = Engine.bHighlightTool;
		}

		//Toggle locked highlighting ///////////////////////////////////////////////////////
		private void cmdHighlightLocked_Click(object sender, System.EventArgs e)
		{
			//Toggle highlighting
			Engine.bHighlightLocked = !Engine.bHighlightLocked;

			//Update checked state
			cmdHighlightLocked.Checked = Engine.bHighlightLocked;
		}

		//Toggle display of FPS ////////////////////////////////////////////////////////////
		private void cmdDisplayFPS_Click(object sender, System.EventArgs e)
		{
			//Toggle display
			Engine.bDisplayFPS = !Engine.bDisplayFPS;

			//Update checked state
			cmdDisplayFPS.Checked = Engine.bDisplayFPS;
		}

		//Toggle display of other info strings /////////////////////////////////////////////
		private void cmdDisplayInfo_Click(object sender, System.EventArgs e)
		{
			//Toggle display
			Engine.bDisplayInfo = !Engine.bDisplayInfo;

			//Update checked state
			cmdDisplayInfo.Checked = Engine.bDisplayInfo;
		}

		//Toggle display of skybox /////////////////////////////////////////////////////////
		private void cmdRenderSkybox_Click(object sender, System.EventArgs e)
		{
			//Toggle display
			Engine.bRenderSkybox = !Engine.bRenderSkybox;

			//Update checked state
			cmdRenderSkybox.Checked = Engine.bRenderSkybox;
		}

		//Toggle display of water //////////////////////////////////////////////////////////
		private void cmdRenderWater_Click(object sender, System.EventArgs e)
		{
			//Toggle display
			Engine.bRenderWater = !Engine.bRenderWater;

			//Update checked state
			cmdRenderWater.Checked = Engine.bRenderWater;
		}

		//Toggle display of compass ////////////////////////////////////////////////////////
		private void cmdRenderCompass_Click(object sender, System.EventArgs e)
		{
			//Toggle display
			Engine.bRenderCompass = !Engine.bRenderCompass;
			
			//Update checked state
			cmdRenderCompass.Checked = Engine.bRenderCompass;
		}

		//Toggle anti-aliasing /////////////////////////////////////////////////////////////
		private void cmdAntiAliasing_Click(object sender, System.EventArgs e)
		{
			//Toggle anti-aliasing
			Engine.bAntiAliased = !Engine.bAntiAliased;
			
			//Update checked state
			cmdAntiAliasing.Checked = Engine.bAntiAliased;
		}

		//Toggle rendering state ///////////////////////////////////////////////////////////
		private void cmdTextureFilterNearest_Click(object sender, System.EventArgs e)
		{
			//Set new mode
			if(! Engine.Textures.SwitchFilteringMode(Engine.hHandles,
				TG.Engine.enmTextureFilter.numNearest) ) return;
			
			//Update checked state
			cmdTextureFilterNearest.Checked = true;
			// The checks change only after SwitchFilteringMode succeeds, so a failed switch leaves
			// the previous filter checked. Each of these handlers clears all eight filter items.
			cmdTextureFilterLinear.Checked = false;
			cmdTextureFilterMipNearest.Checked = false;
			cmdTextureFilterMipLinear.Checked = false;
			cmdTextureFilterMipBilinear.Checked = false;
			cmdTextureFilterMipTrilinear.Checked = false;
			cmdTextureFilterMipIsotropic.Checked = false;
			cmdTextureFilterMipAnisotropic.Checked = false;
		}

		//Toggle rendering state ///////////////////////////////////////////////////////////
		private void cmdTextureFilterLinear_Click(object sender, System.EventArgs e)
		{
			//Set new mode
			if(! Engine.Textures.SwitchFilteringMode(Engine.hHandles,
				TG.Engine.enmTextureFilter.numLinear) ) return;
			
			//Update checked state
			cmdTextureFilterNearest.Checked = false;
			// This handler clears all eight filter items and checks only the one chosen.
			cmdTextureFilterLinear.Checked = true;
			cmdTextureFilterMipNearest.Checked = false;
			cmdTextureFilterMipLinear.Checked = false;
			cmdTextureFilterMipBilinear.Checked = false;
			cmdTextureFilterMipTrilinear.Checked = false;
			cmdTextureFilterMipIsotropic.Checked = false;
			cmdTextureFilterMipAnisotropic.Checked = false;
		}

		//Toggle rendering state ///////////////////////////////////////////////////////////
		private void cmdTextureFilterMipNearest_Click(object sender, System.EventArgs e)
		{
			//Set new mode
			if(! Engine.Textures.SwitchFilteringMode(Engine.hHandles, 
				TG.Engine.enmTextureFilter.numMipNearest) ) return;
			
			//Update checked state
			cmdTextureFilterNearest.Checked = false;
			// This handler clears all eight filter items and checks only the one chosen.
			cmdTextureFilterLinear.Checked = false;
			cmdTextureFilterMipNearest.Checked = true;
			cmdTextureFilterMipLinear.Checked = false;
			cmdTextureFilterMipBilinear.Checked = false;
			cmdTextureFilterMipTrilinear.Checked = false;
			cmdTextureFilterMipIsotropic.Checked = false;
			cmdTextureFilterMipAnisotropic.Checked = false;
		}

		//Toggle rendering state ///////////////////////////////////////////////////////////
		private void cmdTextureFilterMipLinear_Click(object sender, System.EventArgs e)
		{
			//Set new mode
			if(! Engine.Textures.SwitchFilteringMode(Engine.hHandles, 
				TG.Engine.enmTextureFilter.numMipLinear) ) return;
			
			//Update checked state
			cmdTextureFilterNearest.Checked = false;
			// This handler clears all eight filter items and checks only the one chosen.
			cmdTextureFilterLinear.Checked = false;
			cmdTextureFilterMipNearest.Checked = false;
			cmdTextureFilterMipLinear.Checked = true;
			cmdTextureFilterMipBilinear.Checked = false;
			cmdTextureFilterMipTrilinear.Checked = false;
			cmdTextureFilterMipIsotropic.Checked = false;
			cmdTextureFilterMipAnisotropic.Checked = false;
		}

		//Toggle rendering state ///////////////////////////////////////////////////////////
		private void cmdTextureFilterMipBilinear_Click(object sender, System.EventArgs e)
		{
			//Set new mode
			if(! Engine.Textures.SwitchFilteringMode(Engine.hHandles, 
				TG.Engine.enmTextureFilter.numMipBilinear) ) return;
			
			//Update checked state
			cmdTextureFilterNearest.Checked = false;
			// This handler clears all eight filter items and checks only the one chosen.
			cmdTextureFilterLinear.Checked = false;
			cmdTextureFilterMipNearest.Checked = false;
			cmdTextureFilterMipLinear.Checked = false;
			cmdTextureFilterMipBilinear.Checked = true;
			cmdTextureFilterMipTrilinear.Checked = false;
			cmdTextureFilterMipIsotropic.Checked = false;
			cmdTextureFilterMipAnisotropic.Checked = false;
		}

		//Toggle rendering state ///////////////////////////////////////////////////////////
		private void cmdTextureFilterMipTrilinear_Click(object sender, System.EventArgs e)
		{
			//Set new mode
			if(! Engine.Textures.SwitchFilteringMode(Engine.hHandles, 
				TG.Engine.enmTextureFilter.numMipTrilinear) ) return;
			
			//Update checked state
			cmdTextureFilterNearest.Checked = false;
			// This handler clears all eight filter items and checks only the one chosen.
			cmdTextureFilterLinear.Checked = false;
			cmdTextureFilterMipNearest.Checked = false;
			cmdTextureFilterMipLinear.Checked = false;
			cmdTextureFilterMipBilinear.Checked = false;
			cmdTextureFilterMipTrilinear.Checked = true;
			cmdTextureFilterMipIsotropic.Checked = false;
			cmdTextureFilterMipAnisotropic.Checked = false;
		}

		//Toggle rendering state ///////////////////////////////////////////////////////////
		private void cmdTextureFilterMipIsotropic_Click(object sender, System.EventArgs e)
		{
			//Set new mode
			if(! Engine.Textures.SwitchFilteringMode(Engine.hHandles, 
				TG.Engine.enmTextureFilter.numMipIsotropic) ) return;
			
			//Update checked state
			cmdTextureFilterNearest.Checked = false;
			// This handler clears all eight filter items and checks only the one chosen.
			cmdTextureFilterLinear.Checked = false;
			cmdTextureFilterMipNearest.Checked = false;
			cmdTextureFilterMipLinear.Checked = false;
			cmdTextureFilterMipBilinear.Checked = false;
			cmdTextureFilterMipTrilinear.Checked = false;
			cmdTextureFilterMipIsotropic.Checked = true;
			cmdTextureFilterMipAnisotropic.Checked = false;
		}
		#endregion
	}
}
