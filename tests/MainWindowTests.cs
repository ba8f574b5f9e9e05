/*
 * Drives the main window as a user would, reaching its private fields and handlers by name through
 * reflection and finding menu items by their caption path. Modal dialogs and the rendering loop
 * block inside a click, so Click answers them from a timer that ticks while the handler runs. Each
 * test shows a window, sets up engine, config or terrain state, clicks, then asserts on engine,
 * config and control state before disposing the window. The dialog helpers Press and Find come
 * from DialogTests, and Click and ImageFolder are internal so that other tests can share them.
 */
extern alias TG;

using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TG::TG;
using TG::TG.Engine;
using TG::TG.File_IO;
using TG::TG.Forms;
using TG::TG.Terrain;
using Xunit;

/// <summary>
/// The main window as a user drives it: its menus clicked, its dialogs answered.
/// </summary>
public class MainWindowTests
{
	/// <summary>
	/// Reads a private instance field by name. A misspelt name makes GetField return null, so the
	/// call throws NullReferenceException, and a wrong T throws InvalidCastException.
	/// </summary>
	static T Field<T>(frmTerraGen Main, string sName)
	{
		return (T)typeof(frmTerraGen).GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main);
	}

	static void Call(frmTerraGen Main, string sMethod, params object[] Args)
	{
		// Invoke wraps anything the handler throws in a TargetInvocationException, so a failing
		// handler shows up that way in a test.
		typeof(frmTerraGen).GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Main, Args);
	}

	// The menu item under the path of captions, "&" left out: Item(Main, "Tools", "Options").
	static MenuItem Item(frmTerraGen Main, params string[] sPath)
	{
		// Starts at the form's main menu, and each caption steps one level down. A caption that
		// matches nothing leaves Current null, so the next step throws. Where several items match,
		// the last one wins.
		Menu Current = Main.Menu;
		foreach (string sText in sPath)
		{
			Menu Parent = Current;
			Current = null;
			foreach (MenuItem Next in Parent.MenuItems)
				if (Next.Text.Replace("&", "") == sText) Current = Next;
		}
		// An empty path leaves the main menu itself here, and that cast throws
		// InvalidCastException.
		return (MenuItem)Current;
	}

	// Clicks (a menu item's or button's PerformClick); while its handler runs (a dialog, the
	// rendering loop), Answer is called until it returns true.
	internal static void Click(Action PerformClick, Func<bool> Answer)
	{
		// A Forms timer ticks through the message loop, which a modal dialog or the rendering loop
		// keeps pumping. That lets Answer run on the UI thread while PerformClick has not yet
		// returned. The timer is disposed once the click returns, whether or not Answer ever
		// returned true.
		using (Timer Answerer = new Timer())
		{
			Answerer.Interval = 100;
			// Answer may be called many times; returning false waits another 100 ms for the dialog
			// to appear.
			Answerer.Tick += delegate { if (Answer()) Answerer.Stop(); };
			Answerer.Start();
			PerformClick();
		}
	}

	// A folder of 4 by 4 images of these names, a package of textures.
	internal static string ImageFolder(params string[] sNames)
	{
		// Uses a random name under the temp path, so parallel tests never share a folder. Nothing
		// deletes it afterwards.
		string sFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(sFolder);
		foreach (string sName in sNames)
			new Bitmap(4, 4).Save(Path.Combine(sFolder, sName + ".png"));
		return sFolder;
	}

	static frmTerraGen MainWindow()
	{
		// Passes no command-line arguments, so no file is opened at start.
		frmTerraGen Main = new frmTerraGen(new string[0]);
		Main.Show();
		return Main;
	}

	[Fact]
	public void OpenConfigFileReadsBackWhatSaveConfigFileWrites()
	{
		// A folder whose name has a letter past ASCII
		string sFolder = ImageFolder("a");
		// Adds é to the folder name, so the round trip also covers a path that is not plain ASCII.
		Directory.Move(sFolder, sFolder + "\u00e9");
		sFolder += "\u00e9";
		string sFirst = Path.Combine(sFolder, "first.ini"), sSecond = Path.Combine(sFolder, "second.ini");

		frmTerraGen Main = MainWindow();
		clsEngine Engine = Field<clsEngine>(Main, "Engine");
		// Sets one value in each area the config file holds: grid, tool radius, colour bits,
		// render mode, sun, camera, texture folder, sky, recent maps and recent textures.
		Field<clsConfig>(Main, "Config").General.fGrid = 32f;
		Field<clsConfig>(Main, "Config").Tools.Flatten.eRadius = enmRadius.numLarge;
		Engine.SetInitBits(16, 16);
		Engine.eRenderMode = enmRenderMode.numPoints;
		Engine.Lightmap.vSunLocation.Y = -2.5f;
		Engine.Camera.bWalkOnTerrain = true;
		Engine.Textures.LoadDirectory(Engine.hHandles, sFolder, false);
		Engine.Textures.LoadSky(Engine.hHandles, Path.Combine(sFolder, "a.png"), 3);
		Field<clsTGM>(Main, "TGM").AddRecentFile("one.tgm");
		Field<clsTGM>(Main, "TGM").AddRecentFile("two.tgm");
		Main.BuildComboOptions();
		Field<ComboBox>(Main, "cboRecentTextures").Items.Add("old");
		Call(Main, "SaveConfigFile", sFirst);
		Main.Dispose();

		// A second window reads it; the packages and sky load once it shows.
		Main = new frmTerraGen(new string[0]);
		Call(Main, "OpenConfigFile", sFirst);
		Main.Show();
		// Saving again from the second window and comparing the two texts proves that every
		// setting was read back unchanged.
		Call(Main, "SaveConfigFile", sSecond);
		Main.Dispose();

		string sText = File.ReadAllText(sFirst);
		Assert.Contains("Textures.Folder = " + sFolder, sText);
		Assert.Contains("Engine.ColorBits = 16", sText);
		Assert.Equal(sText, File.ReadAllText(sSecond));
	}

	[Fact]
	public void GenerateRunsTheDialogsCheckedStepsAndRegenerateRunsThemAgain()
	{
		frmTerraGen Main = MainWindow();
		clsEngine Engine = Field<clsEngine>(Main, "Engine");
		Engine.StartNewTerrain();
		Engine.Terrain.GeneratePoints(4, 4, 10f, new Texture(0, 0));
		Engine.EndNewTerrain(true);
		frmTerrain Terrain = Field<frmTerrain>(Main, "Terrain");
		bool bOpenAfterWarning = false;

		// Terrain > Generate with nothing checked warns and stays open; then shift by 5, knock to 1.
		Click(Item(Main, "Terrain", "Generate").PerformClick, delegate
		{
			if (!Terrain.Visible) return false;
			Terrain.ContextMenu.MenuItems[0].PerformClick();
			DialogTests.Press(Terrain, "cmdGenerate");
			bOpenAfterWarning = Terrain.Visible;
			DialogTests.Find<CheckBox>(Terrain, "chkShift").Checked = true;
			DialogTests.Find<TextBox>(Terrain, "txtShift").Text = "5";
			DialogTests.Find<CheckBox>(Terrain, "chkKnockToGrid").Checked = true;
			DialogTests.Find<TextBox>(Terrain, "txtGrid").Text = "1";
			DialogTests.Press(Terrain, "cmdGenerate");
			return true;
		});
		Assert.True(bOpenAfterWarning);
		// Shift by 5 followed by knocking to a grid of 1 leaves this vertex at height 5.
		Assert.Equal(5f, Engine.Terrain.vVertices[2, 3].vVertex.Z);
		Assert.False(Terrain.Visible);

		// Regenerate repeats the checked steps without the dialog. A second shift of 5 takes the
		// vertex to 10, and a single undo returns it to 5, so a regeneration is one undo step.
		Item(Main, "Terrain", "Regenerate").PerformClick();
		Assert.Equal(10f, Engine.Terrain.vVertices[4, 0].vVertex.Z);
		Engine.UndoRedoManager.UndoEvent();
		Assert.Equal(5f, Engine.Terrain.vVertices[4, 0].vVertex.Z);
		Main.Dispose();
	}

	[Fact]
	public void ToolsMenuSelectsTheToolAndItsRadius()
	{
		frmTerraGen Main = MainWindow();
		Item(Main, "Tools", "Smooth").PerformClick();
		Item(Main, "Tools", "Effective Radius", "Large").PerformClick();

		Assert.Equal(enmTool.numSmooth, Field<clsEngine>(Main, "Engine").Tools.eTool);
		// The radius is stored for each tool, here under Smooth.
		Assert.Equal(enmRadius.numLarge, Field<clsConfig>(Main, "Config").Tools.Smooth.eRadius);
		// Button 10 is pushed and button 7 is released, so the toolbar follows the tool chosen in
		// the menu.
		Assert.True(Field<ToolBar>(Main, "tbarMain").Buttons[10].Pushed);
		Assert.False(Field<ToolBar>(Main, "tbarMain").Buttons[7].Pushed);
		Assert.Equal("Large", Field<StatusBarPanel>(Main, "pnlRadius").Text);
		Main.Dispose();
	}

	[Fact]
	public void RecentMapOpensAndSaveWritesItBack()
	{
		string sFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".tgm");
		// GetTempFileName creates the file, and WriteAllText below overwrites it.
		string sIni = Path.GetTempFileName();
		frmTerraGen Main = MainWindow();
		clsEngine Engine = Field<clsEngine>(Main, "Engine");
		Engine.StartNewTerrain();
		Engine.Terrain.GeneratePoints(6, 3, 16f, new Texture(0, 0));
		Engine.EndNewTerrain(true);
		Assert.True(Field<clsTGM>(Main, "TGM").SaveTGMFile(sFile));
		// Swaps in a smaller map and clears its modified flag, so opening the recent map replaces
		// it without a save prompt.
		Engine.Terrain.GeneratePoints(2, 2, 16f, new Texture(0, 0));
		Engine.Terrain.bModified = false;
		File.WriteAllText(sIni, "RecentFiles.TGM = " + sFile);
		// The config lists the saved map as recent, and its Recent Maps item has the full path as
		// its caption.
		Call(Main, "OpenConfigFile", sIni);

		// File > Recent Maps > the map: it loads, and the rendering loop runs until stopped.
		Click(Item(Main, "File", "Recent Maps", sFile).PerformClick, delegate { Engine.ExitRenderLoop(); return true; });
		// The saved map was 6 wide, which gives 7 vertices; the 2 by 2 replacement would have
		// given 3.
		Assert.Equal(7, Engine.Terrain.iXSize);
		Assert.True(Item(Main, "File", "Save").Enabled);
		Assert.StartsWith(Path.GetFileName(sFile), Main.Text);

		// File > Save writes to the same file, without asking.
		Engine.Terrain.vVertices[1, 1].vVertex.Z = 48f;
		Item(Main, "File", "Save").PerformClick();
		// A fresh engine with a default config reads the file from disk, so the check does not
		// rely on the window's own state.
		clsEngine Other = new clsEngine(new clsConfig());
		Assert.True(new clsTGM(Other).OpenTGMFile(sFile));
		Assert.Equal(48f, Other.Terrain.vVertices[1, 1].vVertex.Z);
		Main.Dispose();
	}

	[Fact]
	public void OptionsOkAppliesAndTheMainWindowWorksAgain()
	{
		frmTerraGen Main = MainWindow();
		Form Options = null;
		Click(Item(Main, "Tools", "Options").PerformClick, delegate
		{
			// The dialog is no field of the main window, so it is found among the open forms once
			// it is visible.
			foreach (Form Open in Application.OpenForms)
				if (Open is frmOptions && Open.Visible) Options = Open;
			if (Options == null) return false;
			DialogTests.Find<NumericUpDown>(Options, "numUndoRedoLevels").Value = 9;
			DialogTests.Find<TextBox>(Options, "txtWaterHeight").Text = "-100";
			DialogTests.Find<Button>(Options, "cmdOK").PerformClick();
			return true;
		});

		Assert.Equal(9, Field<clsConfig>(Main, "Config").General.iUndoRedoLevels);
		Assert.Equal(-100f, Field<clsEngine>(Main, "Engine").fWaterHeight);
		Assert.False(Options.Visible);
		// The main window is enabled again after OK closes the dialog.
		Assert.True(Main.Enabled);
		Main.Dispose();
	}

	[Fact]
	public void ChosenTextureIsCurrentAndFirstOfTheRecentOnes()
	{
		string sFolder = ImageFolder("a", "b");
		frmTerraGen Main = MainWindow();
		clsEngine Engine = Field<clsEngine>(Main, "Engine");
		Engine.Textures.LoadDirectory(Engine.hHandles, sFolder, false);
		Main.BuildComboOptions();

		// Setting SelectedItem runs the selection handler at once. Texture(0, 1) is b and (0, 0)
		// is a, in the order the folder was loaded.
		Field<ComboBox>(Main, "cboTextures").SelectedItem = "b";
		ComboBox cboRecent = Field<ComboBox>(Main, "cboRecentTextures");
		Assert.Equal(new Texture(0, 1), Engine.Textures.tCurrentTexture);
		// The newest choice goes first, so b sits ahead of a.
		Assert.Equal(new object[] { "b", "a" }, new object[] { cboRecent.Items[0], cboRecent.Items[1] });

		// Choosing a recent texture makes it current again.
		cboRecent.SelectedIndex = 1;
		Assert.Equal(new Texture(0, 0), Engine.Textures.tCurrentTexture);
		Assert.Equal("a", Field<ComboBox>(Main, "cboTextures").SelectedItem);
		Main.Dispose();
	}

	[Fact]
	public void MarkedFaceAlignmentIsShownAndSetInTheAlignmentBoxes()
	{
		string sFolder = ImageFolder("a");
		frmTerraGen Main = MainWindow();
		clsEngine Engine = Field<clsEngine>(Main, "Engine");
		Engine.Textures.LoadDirectory(Engine.hHandles, sFolder, false);
		Engine.StartNewTerrain();
		Engine.Terrain.GeneratePoints(4, 4, 10f, new Texture(0, 0));
		Engine.EndNewTerrain(true);
		NumericUpDown numUShift = Field<NumericUpDown>(Main, "numUShift");
		Assert.False(numUShift.Enabled);

		Engine.Terrain.qQuads[1, 2].dTexture.cOffset.U = 3f;
		// Both the index and the vertex point to quad [1, 2], the quad whose offset was set above.
		Engine.Tools.iCurrentSelection = 1 * 3 + 2;
		Engine.Tools.vCurrentSelection = new Vertexi2(1, 2);
		Engine.Tools.MarkFace();
		Assert.True(numUShift.Enabled);
		Assert.Equal(3m, numUShift.Value);

		// Changing the box writes the value back to the marked quad's offset.
		numUShift.Value = 8m;
		Assert.Equal(8f, Engine.Terrain.qQuads[1, 2].dTexture.cOffset.U);
		Item(Main, "Tools", "Textures", "Remove Mark").PerformClick();
		Assert.False(numUShift.Enabled);
		Main.Dispose();
	}

	[Fact]
	public void KeysHoldTheCameraMovesAndPressTheToolKeysAndTheMenuShortcuts()
	{
		frmTerraGen Main = MainWindow();
		clsFormInput Input = Field<clsEngine>(Main, "Engine").FormInput;
		// Calls the key handler directly: W is held as a movement flag, while M sets the mark-face
		// request.
		Call(Main, "frmTerraGen_KeyDown", Main, new KeyEventArgs(Keys.W));
		Call(Main, "frmTerraGen_KeyDown", Main, new KeyEventArgs(Keys.M));
		Assert.True(Input.bForward);
		Assert.True(Input.bMarkFace);

		Call(Main, "frmTerraGen_KeyUp", Main, new KeyEventArgs(Keys.W));
		Assert.False(Input.bForward);

		// With a map open, Ctrl+Z reaches Edit > Undo and undoes the last of two steps, once.
		clsEngine Engine = Field<clsEngine>(Main, "Engine");
		Engine.StartNewTerrain();
		Engine.Terrain.GeneratePoints(2, 2, 10f, new Texture(0, 0));
		Engine.EndNewTerrain(true);
		// Two inversions are two undo steps. Undoing once leaves the points inverted and the
		// vertex locked; undoing twice would unlock it again.
		Engine.InverseLockedPoints();
		Engine.InverseLockedPoints();
		Call(Main, "frmTerraGen_KeyDown", Main, new KeyEventArgs(Keys.Control | Keys.Z));
		Assert.True(Engine.Terrain.vVertices[0, 0].bLocked);
		Main.Dispose();
	}
}
