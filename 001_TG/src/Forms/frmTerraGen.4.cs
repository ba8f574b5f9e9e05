/*
 * Routes clicks on the form's main toolbar to the form's other handlers by button position. It
 * keeps buttons 7 to 17 acting as one exclusive group, and cycles either the active tool's radius
 * or the grid snapping value before calling SelectEffectiveRadius or SelectGrid to apply the
 * change. A helper switches a fixed set of texture alignment controls on or off together, and a
 * key handler stops key presses at the toolbar. Because every case is chosen by button index,
 * inserting, removing or reordering toolbar buttons shifts the meaning of each case below.
 */
namespace TG.Forms
 {
  public partial class frmTerraGen : System.Windows.Forms.Form
   {
    // Set whether the controls on the texture alignment section are enabled or disabled.
    private void SetTextureAlignmentState(bool bEnabled)
     {
      // All ten controls get the same flag, so the section is always wholly enabled or wholly
      // disabled; a new alignment control must be added here or it will stay enabled when the rest
      // are not.
      numUShift.Enabled = bEnabled;
      numVShift.Enabled = bEnabled;
      numUScale.Enabled = bEnabled;
      numVScale.Enabled = bEnabled;
      numAngle.Enabled = bEnabled;
      cmdReset.Enabled = bEnabled;
      cmdScaleToFit.Enabled = bEnabled;
      cmdWrapAllFromMarked.Enabled = bEnabled;
      cmdRemoveMark.Enabled = bEnabled;
      cmdSetMarkedAsCurrent.Enabled = bEnabled;
     }
      
    /// <summary>
    /// The clicked button's index picks the action; indices with no case, such as 3, 6, 18, 21 and
    /// 23, do nothing beyond the grouping step.
    /// </summary>
    private void tbarMain_ButtonClick(System.Object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
     {
      // Selected a tool.
      if (tbarMain.Buttons.IndexOf(e.Button) >= 7 && tbarMain.Buttons.IndexOf(e.Button) <= 17)
       {
        // Every button in the group is released before the clicked one is pushed, so exactly one
        // of buttons 7 to 17 is left pushed; clicks outside this range leave the group untouched.
        for (int c = 7; c <= 17; c++)
          tbarMain.Buttons[c].Pushed = false;
        e.Button.Pushed = true;
       }
        
      // Perform the action determined by the toolbar button.
      switch (tbarMain.Buttons.IndexOf(e.Button))
       {
        // Actions call the form's existing click handlers directly, with this form as sender and
        // empty event arguments, so a change to what a button does belongs in those handlers.
        case 0: cmdNew_Click(this, System.EventArgs.Empty); break;
        case 1: cmdOpen_Click(this, System.EventArgs.Empty); break;
        case 2: cmdSave_Click(this, System.EventArgs.Empty); break;
        case 4: cmdUndo_Click(this, System.EventArgs.Empty); break;
        case 5: cmdRedo_Click(this, System.EventArgs.Empty); break;
        case 7: cmdPointer_Click(this, System.EventArgs.Empty); break;
        case 8: cmdRaiseLower_Click(this, System.EventArgs.Empty); break;
        case 9: cmdMountainValley_Click(this, System.EventArgs.Empty); break;
        case 10: cmdSmooth_Click(this, System.EventArgs.Empty); break;
        case 11: cmdNoise_Click(this, System.EventArgs.Empty); break;
        case 12: cmdFlatten_Click(this, System.EventArgs.Empty); break;
        case 13: cmdCopy_Click(this, System.EventArgs.Empty); break;
        case 14: cmdTouchUp_Click(this, System.EventArgs.Empty); break;
        case 15: cmdPaintbrush_Click(this, System.EventArgs.Empty); break;
        case 16: cmdLock_Click(this, System.EventArgs.Empty); break;
        case 17: cmdUnlock_Click(this, System.EventArgs.Empty); break;
        
        // Radius control.
        case 20:
         // Current tool:
         switch (Engine.Tools.eTool)
          {
           // Raise and lower tool.
           case TG.Terrain.enmTool.numRaiseLower:
            // Each tool's radius cycles Small to Medium to Large and back to Small; for example, a
            // Large radius becomes Small on the next click. A radius outside these three values is
            // left as it is, and so is everything when the current tool matches no case, such as
            // the pointer.
            switch (Config.Tools.RaiseLower.eRadius)
             { case TG.Terrain.enmRadius.numSmall: Config.Tools.RaiseLower.eRadius = TG.Terrain.enmRadius.numMedium; break;
               case TG.Terrain.enmRadius.numMedium: Config.Tools.RaiseLower.eRadius = TG.Terrain.enmRadius.numLarge; break;
               case TG.Terrain.enmRadius.numLarge: Config.Tools.RaiseLower.eRadius = TG.Terrain.enmRadius.numSmall; break; }
            break;

           // Mountain and valley tool.
           case TG.Terrain.enmTool.numMountainValley:
            switch (Config.Tools.MountainValley.eRadius)
             { case TG.Terrain.enmRadius.numSmall: Config.Tools.MountainValley.eRadius = TG.Terrain.enmRadius.numMedium; break;
               case TG.Terrain.enmRadius.numMedium: Config.Tools.MountainValley.eRadius = TG.Terrain.enmRadius.numLarge; break;
               case TG.Terrain.enmRadius.numLarge: Config.Tools.MountainValley.eRadius = TG.Terrain.enmRadius.numSmall; break; }
            break;

           // Smooth tool.
           case TG.Terrain.enmTool.numSmooth:
            switch (Config.Tools.Smooth.eRadius)
             { case TG.Terrain.enmRadius.numSmall: Config.Tools.Smooth.eRadius = TG.Terrain.enmRadius.numMedium; break;
               case TG.Terrain.enmRadius.numMedium: Config.Tools.Smooth.eRadius = TG.Terrain.enmRadius.numLarge; break;
               case TG.Terrain.enmRadius.numLarge: Config.Tools.Smooth.eRadius = TG.Terrain.enmRadius.numSmall; break; }
            break;

           // Noise tool.
           case TG.Terrain.enmTool.numNoise:
            switch (Config.Tools.Noise.eRadius)
             { case TG.Terrain.enmRadius.numSmall: Config.Tools.Noise.eRadius = TG.Terrain.enmRadius.numMedium; break;
               case TG.Terrain.enmRadius.numMedium: Config.Tools.Noise.eRadius = TG.Terrain.enmRadius.numLarge; break;
               case TG.Terrain.enmRadius.numLarge: Config.Tools.Noise.eRadius = TG.Terrain.enmRadius.numSmall; break; }
            break;
            
           // Flatten tool.
           case TG.Terrain.enmTool.numFlatten:
             switch (Config.Tools.Flatten.eRadius)
              { case TG.Terrain.enmRadius.numSmall: Config.Tools.Flatten.eRadius = TG.Terrain.enmRadius.numMedium; break;
                case TG.Terrain.enmRadius.numMedium: Config.Tools.Flatten.eRadius = TG.Terrain.enmRadius.numLarge; break;
                case TG.Terrain.enmRadius.numLarge: Config.Tools.Flatten.eRadius = TG.Terrain.enmRadius.numSmall; break; }
            break;
            
           // Paintbrush tool.
           case TG.Terrain.enmTool.numPaintbrush:
            switch (Config.Tools.Paintbrush.eRadius)
             { case TG.Terrain.enmRadius.numSmall: Config.Tools.Paintbrush.eRadius = TG.Terrain.enmRadius.numMedium; break;
               case TG.Terrain.enmRadius.numMedium: Config.Tools.Paintbrush.eRadius = TG.Terrain.enmRadius.numLarge; break;
               case TG.Terrain.enmRadius.numLarge: Config.Tools.Paintbrush.eRadius = TG.Terrain.enmRadius.numSmall; break; }
            break;
            
           // Lock and unlock tools: both affect "Lock" config.
           case TG.Terrain.enmTool.numLock: case TG.Terrain.enmTool.numUnlock:
             // The lock and unlock tools read and write one shared radius setting, so changing it
             // while either tool is active changes it for both.
             switch (Config.Tools.Lock.eRadius)
              { case TG.Terrain.enmRadius.numSmall: Config.Tools.Lock.eRadius = TG.Terrain.enmRadius.numMedium; break;
                case TG.Terrain.enmRadius.numMedium: Config.Tools.Lock.eRadius = TG.Terrain.enmRadius.numLarge; break;
                case TG.Terrain.enmRadius.numLarge: Config.Tools.Lock.eRadius = TG.Terrain.enmRadius.numSmall; break; }
            break;
          }
          
         // Select the effective radius.
         SelectEffectiveRadius();
        // SelectEffectiveRadius runs after every radius click, even when the switch above changed
        // nothing.
        break;
        
        // Grid control.
        case 19:
         // Cycle through snapping values.
         if (Config.General.fGrid == 0) Config.General.fGrid = 1;
          else if (Config.General.fGrid == 1) Config.General.fGrid = 2;
          else if (Config.General.fGrid == 2) Config.General.fGrid = 4;
          else if (Config.General.fGrid == 4) Config.General.fGrid = 8;
          else if (Config.General.fGrid == 8) Config.General.fGrid = 16;
          else if (Config.General.fGrid == 16) Config.General.fGrid = 32;
          else if (Config.General.fGrid == 32) Config.General.fGrid = 64;
          else if (Config.General.fGrid == 64) Config.General.fGrid = 128;
          else if (Config.General.fGrid == 128) Config.General.fGrid = 0;
         
         // Select the new grid.
         SelectGrid();
        // Grid snapping steps 0, 1, 2, 4, 8, 16, 32, 64, 128 and then wraps back to 0; for
        // example, 64 becomes 128 and 128 becomes 0. A value outside this sequence stays
        // unchanged, but SelectGrid is still called.
        break;
        
        // Open the options dialog.
        case 22:
         // Opening the options dialog reuses the same direct-call pattern as the tool buttons.
         cmdOptions_Click(this, System.EventArgs.Empty);
        break;
        
        // Update lightmap.
        case 24:
         // The lightmap update is started through its click handler, exactly as if that command
         // had been chosen directly.
         cmdUpdateLightmap_Click(this, System.EventArgs.Empty);
        break;
       }
     }

    /// <summary>
    /// Handled is set for every key without any check, so no key press reaching this handler counts
    /// as unhandled by the toolbar.
    /// </summary>
    private void tbarMain_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
     {
      // This causes the keydown messages generated when using the keyboard to be NOT passed onto
      // the toolbar; otherwise the user won't be able to shortcut over Edit, Map, View, Tools, Help.
      e.Handled = true;
     }
   }
 }
