extern alias TG;

using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using TG::TG;
using TG::TG.Engine;
using TG::TG.Forms;
using Xunit;

/// <summary>
/// Each dialog as the main window uses it: shown, its controls set, its OK/Apply pressed.
/// </summary>
public class DialogTests
{
	internal static T Find<T>(Form Dialog, string sName) where T : Control
	{
		return (T)Dialog.Controls.Find(sName, true)[0];
	}

	// Presses the button; a message box it shows is closed as a user would close it.
	internal static void Press(Form Dialog, string sButton)
	{
		MainWindowTests.Click(Find<Button>(Dialog, sButton).PerformClick, CloseMessageBox);
	}

	internal static bool CloseMessageBox()
	{
		foreach (Form Open in Application.OpenForms)
		{
			if (Open.GetType().Name == "MessageBoxForm") { Open.Close(); return true; }
		}
		return false;
	}

	// The 4 by 4 terrain of UndoRedoTests with a package of two images: "a", the texture (0, 0)
	// that its quads have, and "b".
	static clsEngine TexturedEngine(out Texture tB)
	{
		clsEngine Engine = UndoRedoTests.NewEngine();
		Engine.Textures.LoadDirectory(Engine.hHandles, MainWindowTests.ImageFolder("a", "b"), false);
		Engine.Textures.GetTextureByName("b", out tB);
		return Engine;
	}

	// One letter per quad, row by row: 'b' where the quad has texture tB, else 'a'.
	static string Textures(clsEngine Engine, Texture tB)
	{
		StringBuilder sb = new StringBuilder();
		for (int y = 0; y < Engine.Terrain.iYSize - 1; y++)
			for (int x = 0; x < Engine.Terrain.iXSize - 1; x++)
				sb.Append(Engine.Terrain.qQuads[x, y].tTexture.Equals(tB) ? 'b' : 'a');
		return sb.ToString();
	}

	// One character per vertex, row by row: 'L' locked, '.' not.
	static string Locks(clsEngine Engine)
	{
		StringBuilder sb = new StringBuilder();
		for (int y = 0; y < Engine.Terrain.iYSize; y++)
			for (int x = 0; x < Engine.Terrain.iXSize; x++)
				sb.Append(Engine.Terrain.vVertices[x, y].bLocked ? 'L' : '.');
		return sb.ToString();
	}

	static void LockQuad(clsEngine Engine, int x, int y)
	{
		Engine.Terrain.vVertices[x, y].bLocked = Engine.Terrain.vVertices[x + 1, y].bLocked = true;
		Engine.Terrain.vVertices[x, y + 1].bLocked = Engine.Terrain.vVertices[x + 1, y + 1].bLocked = true;
	}

	[Fact]
	public void NewMakesATerrainOfTheAskedSize()
	{
		clsEngine Engine = new clsEngine(new clsConfig());
		frmNew New = new frmNew(Engine);
		New.Show();
		Find<TextBox>(New, "txtXLength").Text = "6";
		Find<TextBox>(New, "txtYLength").Text = "3";
		Find<TextBox>(New, "txtSize").Text = "32";
		Press(New, "cmdOK");

		Assert.True(New.HitOK);
		Assert.True(Engine.bStartRendering);
		Assert.False(New.Visible);
		Assert.Equal(new[] { 7, 4 }, new[] { Engine.Terrain.iXSize, Engine.Terrain.iYSize });
		Assert.Equal(-96f, Engine.Terrain.vVertices[0, 0].vVertex.X);
		Assert.Equal(48f, Engine.Terrain.vVertices[6, 3].vVertex.Y);

		// A length of a tenth still sets the last column and row.
		New.Show();
		Find<TextBox>(New, "txtXLength").Text = "20";
		Find<TextBox>(New, "txtYLength").Text = "20";
		Find<TextBox>(New, "txtSize").Text = "0.1";
		Press(New, "cmdOK");
		Assert.Equal(1f, Engine.Terrain.vVertices[20, 20].vVertex.X, 4);
		Assert.Equal(1f, Engine.Terrain.vVertices[20, 20].vVertex.Y, 4);
	}

	[Fact]
	public void ResizeSpacesTheVerticesByTheNewSizeAndScalesHeights()
	{
		clsEngine Engine = UndoRedoTests.NewEngine();
		Engine.Terrain.vVertices[2, 2].vVertex.Z = 7f;
		frmResize Resize = new frmResize(Engine);
		Resize.Show();
		// A size of 0 is refused and stores nothing.
		Find<TextBox>(Resize, "txtSize").Text = "0";
		Press(Resize, "cmdOK");
		Assert.Equal(256f, Engine.Config.Generation.GeneratePoints.fSize);
		Find<TextBox>(Resize, "txtSize").Text = "20";
		Press(Resize, "cmdOK");

		Assert.Equal(20f, Engine.Terrain.fLength);
		Assert.Equal(-40f, Engine.Terrain.vVertices[0, 0].vVertex.X);
		Assert.Equal(40f, Engine.Terrain.vVertices[4, 4].vVertex.Y);
		Assert.Equal(14f, Engine.Terrain.vVertices[2, 2].vVertex.Z);
	}

	static void Lock(clsEngine Engine, decimal dLower, decimal dUpper, string sTexture, string sMode)
	{
		frmLock Lock = new frmLock(Engine, null);
		Lock.Show();
		Find<NumericUpDown>(Lock, "numLower").Value = dLower;
		Find<NumericUpDown>(Lock, "numUpper").Value = dUpper;
		Find<TextBox>(Lock, "txtTexture").Text = sTexture;
		Find<RadioButton>(Lock, sMode).Checked = true;
		Press(Lock, "cmdApply");
		Lock.Dispose();
	}

	[Fact]
	public void LockByHeightSetsAddsToAndSubtractsFromTheLocks()
	{
		clsEngine Engine = UndoRedoTests.NewEngine();
		Engine.Terrain.vVertices[1, 1].vVertex.Z = 100f;
		Engine.Terrain.vVertices[3, 3].vVertex.Z = 200f;
		Engine.Terrain.vVertices[0, 0].bLocked = true;

		// Rows of vertices: 100 at (1, 1), 200 at (3, 3); (0, 0) was locked before.
		Lock(Engine, 50, 150, "", "radSet");
		Assert.Equal("....." + ".L..." + "....." + "....." + ".....", Locks(Engine));
		Lock(Engine, 150, 200, "", "radAdd");
		Assert.Equal("....." + ".L..." + "....." + "...L." + ".....", Locks(Engine));
		Lock(Engine, 50, 150, "", "radSubtract");
		Assert.Equal("....." + "....." + "....." + "...L." + ".....", Locks(Engine));
	}

	[Fact]
	public void LockByTextureAloneOrWithARangeWorksOnATerrainAboveZero()
	{
		Texture tB;
		clsEngine Engine = TexturedEngine(out tB);
		Engine.Terrain.ShiftTerrain(10f);
		Engine.Terrain.SetTextureData(new Vertexi2(0, 0), tB);
		Engine.Terrain.SetTextureData(new Vertexi2(3, 3), tB);
		Engine.Terrain.vVertices[2, 2].bLocked = true;

		// Rows of vertices: quad (0, 0) and quad (3, 3) have "b"; (2, 2) was locked before.
		Lock(Engine, 0, 0, "b", "radAdd");
		Assert.Equal("LL..." + "LL..." + "..L.." + "...LL" + "...LL", Locks(Engine));
		Lock(Engine, 0, 0, "b", "radSet");
		Assert.Equal("LL..." + "LL..." + "....." + "...LL" + "...LL", Locks(Engine));
		Engine.LockAllPoints();
		Lock(Engine, 0, 0, "b", "radSubtract");
		Assert.Equal("..LLL" + "..LLL" + "LLLLL" + "LLL.." + "LLL..", Locks(Engine));

		// Set with a range and a texture locks both: (1, 3) at 20 and the quads of "b".
		Engine.Terrain.vVertices[1, 3].vVertex.Z = 20f;
		Lock(Engine, 15, 20, "b", "radSet");
		Assert.Equal("LL..." + "LL..." + "....." + ".L.LL" + "...LL", Locks(Engine));
	}

	[Fact]
	public void ReplaceTexturesChangesEachUnlockedQuadInOneStep()
	{
		Texture tB;
		clsEngine Engine = TexturedEngine(out tB);
		LockQuad(Engine, 1, 0);
		frmReplaceTextures Replace = new frmReplaceTextures(Engine, null);
		Replace.ResetTextures("a");
		Replace.Show();
		Find<TextBox>(Replace, "txtReplace").Text = "b";
		Press(Replace, "cmdReplace");

		Assert.Equal("babb" + "bbbb" + "bbbb" + "bbbb", Textures(Engine, tB));
		Assert.Equal(tB, Replace.tSelection);
		Assert.True(Engine.Textures.GetTextureLoaded(tB.bWADFile, tB.sWADTexture));
		Engine.UndoRedoManager.UndoEvent();
		Assert.Equal("aaaa" + "aaaa" + "aaaa" + "aaaa", Textures(Engine, tB));
	}

	[Fact]
	public void TextureLayersTextureEachUnlockedQuadByItsBandOfHeightInOneStep()
	{
		Texture tB;
		clsEngine Engine = TexturedEngine(out tB);
		// Vertex column x stands at x * 100, so the quads' mean heights run 50, 150, 250, 350.
		for (int x = 0; x < 5; x++)
			for (int y = 0; y < 5; y++)
				Engine.Terrain.vVertices[x, y].vVertex.Z = x * 100f;
		LockQuad(Engine, 0, 3);
		frmTextureLayers Layers = new frmTextureLayers(Engine, null);
		Layers.Show();
		Find<TextBox>(Layers, "txtTexture1").Text = "b";
		Find<NumericUpDown>(Layers, "numHeight1").Value = 100;
		Find<NumericUpDown>(Layers, "numHeight2").Value = 200;
		Find<TextBox>(Layers, "txtTexture3").Text = "b";
		Find<NumericUpDown>(Layers, "numHeight3").Value = 300;
		Find<TextBox>(Layers, "txtTexture4").Text = "a";
		Find<NumericUpDown>(Layers, "numHeight4").Value = 340;
		Press(Layers, "cmdOK");

		// Rows of quads: the empty band and the quads above the last band keep "a".
		Assert.Equal("baba" + "baba" + "baba" + "aaba", Textures(Engine, tB));
		Assert.True(Engine.Textures.GetTextureLoaded(tB.bWADFile, tB.sWADTexture));
		Engine.UndoRedoManager.UndoEvent();
		Assert.Equal("aaaa" + "aaaa" + "aaaa" + "aaaa", Textures(Engine, tB));
	}

	[Fact]
	public void BrowseTexturesThumbnailClickSelectsItsTextureAndADoubleClickPicksIt()
	{
		Texture tB;
		clsEngine Engine = TexturedEngine(out tB);
		frmBrowseTextures Browse = new frmBrowseTextures(Engine);
		Browse.Show();
		Browse.BuildTree();
		Find<TreeView>(Browse, "treWADS").SelectedNode = Find<TreeView>(Browse, "treWADS").Nodes[0].Nodes[0];

		// The list holds a picture and its caption for "a", then for "b".
		Control[] Boxes = new Control[4];
		Browse.pnlTextureList.Controls.CopyTo(Boxes, 0);
		Raise(Boxes[2], "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 3, 3, 0));
		Assert.Equal(tB, Browse.pnlTextureList.tSelection);
		Raise(Boxes[1], "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, 3, 3, 0));
		Raise(Boxes[1], "OnDoubleClick", EventArgs.Empty);
		Assert.Equal(new Texture(0, 0), Browse.pnlTextureList.tSelection);
		Assert.True(Browse.bNewTexSelected);
		Assert.False(Browse.Visible);
	}

	// A picture's or caption's own event, as a click on it raises it.
	static void Raise(Control Box, string sEvent, EventArgs e)
	{
		typeof(Control).GetMethod(sEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Box, new object[] { e });
	}
}
