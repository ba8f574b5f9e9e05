extern alias TG;

using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TG::TG;
using TG::TG.Engine;
using TG::TG.Terrain;
using Xunit;

public class EngineTests
{
	// Runs one of the render loop's steps, which are the engine's own.
	static void Call(clsEngine Engine, string sStep, params object[] Args)
	{
		typeof(clsEngine).GetMethod(sStep, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Engine, Args);
	}

	// Loads a package of two textures, (0, 0) and (0, 1), and makes (0, 1) the current one.
	static void LoadWAD(clsEngine Engine)
	{
		string sWAD = Path.GetTempFileName();
		File.WriteAllBytes(sWAD, TexturesTests.MakeWAD(new[] { "A", "B" }, new[] { 8, 8 }, (t, x, y) => 1));
		Assert.True(Engine.Textures.LoadWADFile(Engine.hHandles, sWAD));
		Engine.Textures.tCurrentTexture = new Texture(0, 1);
		File.Delete(sWAD);
	}

	// The face under the cursor: selected while the button is up, current while it is down.
	static void Select(clsTools Tools, int x, int y)
	{
		Tools.iSelection = Tools.iCurrentSelection = x * 4 + y;
		Tools.vSelection = Tools.vCurrentSelection = new Vertexi2(x, y);
	}

	// One stroke as the frames run it: a frame with the left button down, then one after it is
	// let go, which ends the undo step. The state after it is added to States.
	static void Stroke(clsEngine Engine, enmTool eTool, List<string> States)
	{
		Engine.Tools.eTool = eTool;
		Engine.Tools.bLastWasClick = false;
		Engine.FormInput.bLeftMousePressed = true;
		Call(Engine, "TerrainTools");
		Engine.FormInput.bLeftMousePressed = false;
		Call(Engine, "TerrainTools");
		States.Add(UndoRedoTests.State(Engine.Terrain));
	}

	[Fact]
	public void EachToolsStrokeWorksItsAreaAndUndoThenRedoGivesEachStepBack()
	{
		clsEngine Engine = UndoRedoTests.NewEngine();
		TVertex[,] v = Engine.Terrain.vVertices;
		LoadWAD(Engine);
		Engine.Config.General.iUndoRedoLevels = 20;
		Engine.Config.Tools.Smooth.fThreshold = 1f;
		Engine.Config.Tools.Flatten.bSmartCode = false;
		Engine.Config.Tools.TouchUp.iVertex = 2;
		// Each stroke moves the mouse up by one in a frame of 1/8 s; the medium radius of 2
		// around face (3, 3) covers vertices 1 to 4 on both axes, and faces 1 to 3.
		Engine.Camera.fTimeElapsed = 0.125f;
		Engine.Tools.vMovement = new Vertexi2(0, 1);
		v[1, 1].bLocked = true;
		Select(Engine.Tools, 3, 3);
		List<string> States = new List<string> { UndoRedoTests.State(Engine.Terrain) };

		Stroke(Engine, enmTool.numRaiseLower, States);
		Assert.Equal(new[] { 16f, 0f, 0f }, new[] { v[4, 4].vVertex.Z, v[1, 1].vVertex.Z, v[0, 4].vVertex.Z });
		Stroke(Engine, enmTool.numMountainValley, States);
		Assert.Equal(40f, v[3, 3].vVertex.Z, 3);
		Assert.Equal(16f, v[1, 3].vVertex.Z);
		Stroke(Engine, enmTool.numSmooth, States);
		Assert.Equal(39f, v[3, 3].vVertex.Z, 3);
		Stroke(Engine, enmTool.numNoise, States);
		Assert.NotEqual(States[States.Count - 2], States[States.Count - 1]);
		Assert.Equal(0f, v[1, 1].vVertex.Z);
		float fFlat = (v[3, 3].vVertex.Z + v[4, 3].vVertex.Z + v[3, 4].vVertex.Z + v[4, 4].vVertex.Z) / 4;
		Stroke(Engine, enmTool.numFlatten, States);
		Assert.Equal(new[] { fFlat, fFlat, 0f }, new[] { v[2, 2].vVertex.Z, v[4, 1].vVertex.Z, v[1, 1].vVertex.Z });

		// The copy key on face (0, 0) makes it the source: vertex (4, 4) takes (1, 1)'s height.
		Engine.Tools.eTool = enmTool.numCopy;
		Engine.Tools.iCurrentSelection = 0;
		Engine.Tools.vCurrentSelection = new Vertexi2(0, 0);
		Engine.FormInput.bCopyFace = true;
		Call(Engine, "TerrainTools");
		Call(Engine, "RenderToScreen");
		Select(Engine.Tools, 3, 3);
		Stroke(Engine, enmTool.numCopy, States);
		Assert.Equal(new[] { 0f, fFlat }, new[] { v[4, 4].vVertex.Z, v[2, 2].vVertex.Z });

		Stroke(Engine, enmTool.numTouchUp, States);
		Assert.Equal(16f, v[4, 4].vVertex.Z);
		Stroke(Engine, enmTool.numPaintbrush, States);
		Assert.Equal(new[] { new Texture(0, 1), new Texture(0, 0) }, new[] { Engine.Terrain.qQuads[3, 3].tTexture, Engine.Terrain.qQuads[0, 0].tTexture });
		Stroke(Engine, enmTool.numLock, States);
		Assert.Equal(new[] { true, false }, new[] { v[4, 4].bLocked, v[0, 0].bLocked });
		Stroke(Engine, enmTool.numUnlock, States);
		Assert.False(v[1, 1].bLocked);

		for (int i = States.Count - 1; i > 0; i--)
		{
			Engine.UndoRedoManager.UndoEvent();
			Assert.Equal(States[i - 1], UndoRedoTests.State(Engine.Terrain));
		}
		for (int i = 1; i < States.Count; i++)
		{
			Engine.UndoRedoManager.RedoEvent();
			Assert.Equal(States[i], UndoRedoTests.State(Engine.Terrain));
		}
	}

	[Fact]
	public void ChosenToolRunsOnAfterASmallerMapOrWithNoPackages()
	{
		// Face (3, 3) of the 4 by 4 map is the copy source; the new map has one face.
		clsEngine Engine = UndoRedoTests.NewEngine();
		Engine.Tools.eTool = enmTool.numCopy;
		Select(Engine.Tools, 3, 3);
		Engine.FormInput.bCopyFace = true;
		Call(Engine, "TerrainTools");
		Engine.StartNewTerrain();
		Engine.Terrain.GeneratePoints(1, 1, 10f, new Texture(0, 0));
		Engine.EndNewTerrain(true);
		// The loop outlines the copy source while the Copy tool is chosen and there is one.
		if (Engine.Tools.iCopyFace != -1) Call(Engine, "HighlightCopy");

		// The Paintbrush stays chosen when the last package is removed.
		Select(Engine.Tools, 0, 0);
		Engine.Tools.eTool = enmTool.numPaintbrush;
		Engine.FormInput.bLeftMousePressed = true;
		Call(Engine, "TerrainTools");
	}

	[Fact]
	public void RemovingAPackageMovesTheLaterPackagesDown()
	{
		clsEngine Engine = UndoRedoTests.NewEngine();
		foreach (string[] sNames in new[] { new[] { "a" }, new[] { "b" }, new[] { "c", "d" } })
			Engine.Textures.LoadDirectory(Engine.hHandles, MainWindowTests.ImageFolder(sNames), false);
		Engine.Terrain.SetTextureData(new Vertexi2(1, 1), new Texture(1, 0));
		Engine.Terrain.SetTextureData(new Vertexi2(2, 2), new Texture(2, 1));
		Engine.LockAllPoints();
		Engine.Textures.tCurrentTexture = new Texture(2, 1);

		Engine.RemoveWADFile(1);
		Assert.Equal(new[] { new Texture(0, 0), new Texture(1, 1), new Texture(1, 1) }, new[] { Engine.Terrain.qQuads[1, 1].tTexture, Engine.Terrain.qQuads[2, 2].tTexture, Engine.Textures.tCurrentTexture });
		Assert.Equal("d", Engine.Textures.GetTextureName(Engine.Textures.tCurrentTexture));
	}

	[Fact]
	public void MovingAPackageUpOrDownKeepsEachFaceOnItsTexture()
	{
		clsEngine Engine = UndoRedoTests.NewEngine();
		foreach (string[] sNames in new[] { new[] { "a" }, new[] { "b", "c" } })
			Engine.Textures.LoadDirectory(Engine.hHandles, MainWindowTests.ImageFolder(sNames), false);
		Engine.Terrain.SetTextureData(new Vertexi2(2, 2), new Texture(1, 1));

		Engine.MoveWADFileUp(0);
		Assert.Equal(new[] { "a", "c" }, new[] { Engine.Textures.GetTextureName(Engine.Terrain.qQuads[1, 1].tTexture), Engine.Textures.GetTextureName(Engine.Terrain.qQuads[2, 2].tTexture) });
		Engine.MoveWADFileDown(1);
		Assert.Equal(new[] { new Texture(0, 0), new Texture(1, 1) }, new[] { Engine.Terrain.qQuads[1, 1].tTexture, Engine.Terrain.qQuads[2, 2].tTexture });
	}

	[Fact]
	public void EngineRunsAFrameOnTheStandIn()
	{
		using (Form frm = new Form())
		{
			clsEngine Engine = new clsEngine(new clsConfig());
			Assert.True(Engine.Initialize(frm.Handle));
			Engine.StartNewTerrain();
			Engine.Terrain.GeneratePoints(4, 4, 10f, new Texture(0, 0));
			Engine.EndNewTerrain(true);
			LoadWAD(Engine);
			Engine.bRenderWater = true;
			Engine.eOutlineMode = enmOutlineMode.numWireframe;
			// A stroke held on face (1, 1) keeps its selection highlighted; the nudge key is the
			// touch-up tool's, so this frame drops it.
			Engine.Tools.eTool = enmTool.numRaiseLower;
			Select(Engine.Tools, 1, 1);
			Engine.Tools.vMarkedFace = new Vertexi2(0, 0);
			Engine.FormInput.bLeftMousePressed = true;
			Engine.FormInput.bNudgeUp = true;

			// The loop draws only while a form of the program is active, which none is under
			// Xvfb, so its steps run here in its order.
			Call(Engine, "PreRenderLoop");
			foreach (string sStep in new[] { "ClearBuffers", "PreRender", "CullPoints", "TerrainSelection", "TerrainTools" })
				Call(Engine, sStep);
			Call(Engine, "RenderSky", Engine.Camera.vPosition, 2f);
			foreach (string sStep in new[] { "SetupVertexArrays", "RenderTerrain", "RenderWater", "OutlineTerrain", "HighlightTools", "HighlightLocked", "HighlightMarked", "UnsetupVertexArrays", "RenderCompass", "Render2D", "RenderToScreen" })
				Call(Engine, sStep);

			Assert.False(Engine.FormInput.bNudgeUp);
			Engine.Destroy();
		}
	}
}
