/*
 * Checks the undo, redo and revert stacks and two smoothing steps on a small terrain. NewEngine
 * builds a terrain as the New dialog does, and TerrainTests reuses it. State turns every height,
 * lock and quad texture setting into one string, so a test can compare whole terrains before and
 * after undo, redo or revert. Spike gives the erosion and smoothing tests one high vertex next to
 * a locked one.
 */
extern alias TG;

using System.Text;
using TG::TG;
using TG::TG.Engine;
using TG::TG.Terrain;
using TG::TG.UndoRedo;
using Xunit;

public class UndoRedoTests
{
	// A terrain of 4 by 4 quads (5 by 5 vertices, 10 apart), made as the New dialog makes one.
	internal static clsEngine NewEngine()
	{
		// The terrain is made between StartNewTerrain and EndNewTerrain, in the same order the New
		// dialog uses.
		clsEngine Engine = new clsEngine(new clsConfig());
		Engine.StartNewTerrain();
		Engine.Terrain.GeneratePoints(4, 4, 10f, new Texture(0, 0));
		Engine.EndNewTerrain(true);
		return Engine;
	}

	// Heights, locks, textures and their alignment of the whole terrain.
	internal static string State(clsTerrain Terrain)
	{
		StringBuilder sb = new StringBuilder();
		for (int x = 0; x < Terrain.iXSize; x++)
		{
			for (int y = 0; y < Terrain.iYSize; y++)
			{
				sb.Append(Terrain.vVertices[x, y].vVertex.Z).Append(Terrain.vVertices[x, y].bLocked ? "L " : " ");
				// 5 by 5 vertices bound 4 by 4 quads, so the last row and column have no quad.
				if (x < Terrain.iXSize - 1 && y < Terrain.iYSize - 1)
				{
					TQuad q = Terrain.qQuads[x, y];
					// The texture, its offset, scale, rotation and every corner coordinate are all
					// included, so a restore that misses any of them changes the string.
					sb.AppendFormat("[{0}/{1} {2},{3} {4},{5} {6}", q.tTexture.bWADFile, q.tTexture.sWADTexture, q.dTexture.cOffset.U, q.dTexture.cOffset.V, q.dTexture.cScale.U, q.dTexture.cScale.V, q.dTexture.fRotation);
					foreach (TexCoord c in q.dTexture.cCoord) { sb.AppendFormat(" {0},{1}", c.U, c.V); }
					sb.Append("] ");
				}
			}
		}
		return sb.ToString();
	}

	[Fact]
	public void TwoFrameStrokeIsOneStepAndSkipsTheLockedCorner()
	{
		clsEngine Engine = NewEngine();
		Engine.Tools.vSelection = new Vertexi2(1, 1);
		string sStart = State(Engine.Terrain);
		// Locking the selected vertex (1, 1) is its own undo step, the first of the two undone
		// below.
		Engine.Tools.LockVertex(0);
		string sLocked = State(Engine.Terrain);

		// One stroke over two frames is one step; the locked corner stays put.
		Engine.Tools.vMovement = new Vertexi2(0, 5);
		Engine.Tools.RaiseLower(1, 2f, 0f, false, false, 1f);
		Engine.Tools.RaiseLower(1, 2f, 0f, false, false, 1f);
		Assert.Equal(20f, Engine.Terrain.vVertices[3, 3].vVertex.Z);
		Assert.Equal(0f, Engine.Terrain.vVertices[1, 1].vVertex.Z);

		// A single undo gives back sLocked, so both frames were recorded as one step. The second
		// undo removes the lock.
		Engine.UndoRedoManager.UndoEvent();
		Assert.Equal(sLocked, State(Engine.Terrain));
		Engine.UndoRedoManager.UndoEvent();
		Assert.Equal(sStart, State(Engine.Terrain));
	}

	[Fact]
	public void PaintUndoThenRedoGivesBackTexturesAndAlignment()
	{
		clsEngine Engine = NewEngine();
		bool bTextureChanged = false;
		Engine.UndoRedoManager.TextureChanged += delegate { bTextureChanged = true; };
		string sBefore = State(Engine.Terrain);

		// As the replace dialog does: one step, then the quads change. The corner coordinates
		// are rewritten in place, as UpdateTexCoords does once a package is loaded.
		Engine.UndoRedoManager.AddEvent(enmUndoRedoEvent.numPaintTerrain);
		Engine.Terrain.SetTextureData(new Vertexi2(2, 3), new Texture(1, 7), new TexCoord(3, 4), new TexCoord(2, 2), 45f);
		// This edit comes after AddEvent, yet redo must give it back. So the state used for redo
		// has to be taken when undoing, not when the step is added.
		Engine.Terrain.qQuads[2, 3].dTexture.cCoord[1].U = 9f;
		string sAfter = State(Engine.Terrain);

		Engine.UndoRedoManager.UndoEvent();
		Assert.Equal(sBefore, State(Engine.Terrain));
		Assert.True(bTextureChanged);
		Engine.UndoRedoManager.RedoEvent();
		Assert.Equal(sAfter, State(Engine.Terrain));
	}

	[Fact]
	public void PopRevertGoesBackToThePushedTerrainAndCanBeUndone()
	{
		clsEngine Engine = NewEngine();
		Engine.Terrain.vVertices[3, 3].vVertex.Z = 5f;
		Engine.UndoRedoManager.PushRevert();
		string sPushed = State(Engine.Terrain);

		Engine.UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveTerrain);
		Engine.Terrain.ShiftTerrain(7f);
		Engine.UndoRedoManager.AddEvent(enmUndoRedoEvent.numPaintTerrain);
		Engine.Terrain.SetTextureData(new Vertexi2(0, 0), new Texture(2, 1));
		Engine.LockAllPoints();
		string sChanged = State(Engine.Terrain);

		// PopRevert restores the pushed state and empties the revert stack. It is itself a step on
		// the undo stack, so undoing it gives back sChanged.
		Engine.UndoRedoManager.PopRevert();
		Assert.Equal(sPushed, State(Engine.Terrain));
		Assert.False(Engine.UndoRedoManager.Revert.CanDoEvent());
		Engine.UndoRedoManager.UndoEvent();
		Assert.Equal(sChanged, State(Engine.Terrain));
	}

	[Fact]
	public void StepsPastTheUndoLevelsAreDropped()
	{
		clsEngine Engine = NewEngine();
		// With only two levels kept, the three inversions lock, unlock and lock (0, 0). Two undos
		// go back to after the first inversion, where it is locked. The third undo has nothing
		// left to undo.
		Engine.Config.General.iUndoRedoLevels = 2;
		Engine.InverseLockedPoints();
		Engine.InverseLockedPoints();
		Engine.InverseLockedPoints();

		Engine.UndoRedoManager.UndoEvent();
		Engine.UndoRedoManager.UndoEvent();
		Engine.UndoRedoManager.UndoEvent();
		Assert.True(Engine.Terrain.vVertices[0, 0].bLocked);
	}

	// A spike of 100 at (2, 2) beside a locked vertex at (2, 3).
	static clsTerrain Spike()
	{
		clsTerrain Terrain = NewEngine().Terrain;
		Terrain.vVertices[2, 2].vVertex.Z = 100f;
		Terrain.vVertices[2, 3].bLocked = true;
		return Terrain;
	}

	[Fact]
	public void ErodeTerrainMovesSteepDropsDownhill()
	{
		clsTerrain Terrain = Spike();
		// A drop of 5 over 10 is gentler than 45 degrees and stays. Even the full factor leaves
		// the spike above its neighbours.
		Terrain.vVertices[0, 0].vVertex.Z = 5f;
		Terrain.ErodeTerrain(1, 0.5f, 1f);

		// The spike halves and its neighbour (1, 2) rises to 12.5. The locked (2, 3) and the
		// diagonal (1, 1) stay at 0.
		Assert.Equal(50f, Terrain.vVertices[2, 2].vVertex.Z, 3);
		Assert.Equal(12.5f, Terrain.vVertices[1, 2].vVertex.Z, 3);
		Assert.Equal(0f, Terrain.vVertices[2, 3].vVertex.Z);
		Assert.Equal(0f, Terrain.vVertices[1, 1].vVertex.Z);
		Assert.Equal(5f, Terrain.vVertices[0, 0].vVertex.Z);
	}

	[Fact]
	public void SmoothTerrainStepsByTheThresholdTowardTheMean()
	{
		clsTerrain Linear = Spike();
		Linear.SmoothTerrain(1, 5f, 1, enmSampleMode.numLinear);
		// The threshold of 5 limits each move: the spike drops by 5 and its diagonal neighbour (1,
		// 1) rises by 5. (0, 0) sees only zeros and stays at 0.
		Assert.Equal(95f, Linear.vVertices[2, 2].vVertex.Z);
		Assert.Equal(5f, Linear.vVertices[1, 1].vVertex.Z);
		Assert.Equal(0f, Linear.vVertices[2, 3].vVertex.Z);
		Assert.Equal(0f, Linear.vVertices[0, 0].vVertex.Z);

		// Radial sampling leaves out the diagonal neighbours.
		clsTerrain Radial = Spike();
		Radial.SmoothTerrain(1, 5f, 1, enmSampleMode.numRadial);
		Assert.Equal(5f, Radial.vVertices[1, 2].vVertex.Z);
		Assert.Equal(0f, Radial.vVertices[1, 1].vVertex.Z);
	}
}
