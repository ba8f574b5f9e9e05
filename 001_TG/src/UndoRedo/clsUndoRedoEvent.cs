using TG.Engine;
using TG.Terrain;

namespace TG.UndoRedo
{
	/// <summary>
	/// One step: the part of the terrain a change touches, as it stood. Exchange puts it back and
	/// keeps the state it replaces in its place, so the same step moves between the undo and redo
	/// stacks.
	/// </summary>
	public class clsUndoRedoEvent
	{
		public enmUndoRedoEvent eEvent;

		// First vertex and vertex counts of the area kept.
		int iX, iY, iXCount, iYCount;

		// Only the parts the change can touch are kept; the others stay null. The area holds one
		// quad fewer than vertices along each axis.
		float[,] fHeights;
		bool[,] bLocks;
		TQuad[,] qQuads;

		/// <summary>
		/// Keeps heights for the move events, locks for the lock events and textures with their
		/// alignment for painting; bAll keeps all three, as a revert point does.
		/// </summary>
		public clsUndoRedoEvent(enmUndoRedoEvent eNewEvent, clsTerrain Terrain, int iNewX, int iNewY, int iNewXCount, int iNewYCount, bool bAll)
		{
			eEvent = eNewEvent;
			iX = iNewX;
			iY = iNewY;
			iXCount = iNewXCount;
			iYCount = iNewYCount;

			bool bLockEvent = eEvent == enmUndoRedoEvent.numLockTerrain || eEvent == enmUndoRedoEvent.numLockVertex;
			bool bPaintEvent = eEvent == enmUndoRedoEvent.numPaintTerrain;

			if (bAll || (!bLockEvent && !bPaintEvent)) { fHeights = new float[iXCount, iYCount]; }
			if (bAll || bLockEvent) { bLocks = new bool[iXCount, iYCount]; }
			if (bAll || bPaintEvent) { qQuads = new TQuad[iXCount - 1, iYCount - 1]; }

			Exchange(Terrain, false);
		}

		public bool HasTextures
		{
			get { return qQuads != null; }
		}

		public void Exchange(clsTerrain Terrain)
		{
			Exchange(Terrain, true);
		}

		/// <summary>
		/// Copies the terrain's current state into this step, first writing the kept state back
		/// when bRestore is set.
		/// </summary>
		private void Exchange(clsTerrain Terrain, bool bRestore)
		{
			for (int counterx = 0; counterx < iXCount; counterx++)
			{
				for (int countery = 0; countery < iYCount; countery++)
				{
					if (fHeights != null)
					{
						float fHeight = Terrain.vVertices[iX + counterx, iY + countery].vVertex.Z;
						if (bRestore) { Terrain.vVertices[iX + counterx, iY + countery].vVertex.Z = fHeights[counterx, countery]; }
						fHeights[counterx, countery] = fHeight;
					}
					if (bLocks != null)
					{
						bool bLocked = Terrain.vVertices[iX + counterx, iY + countery].bLocked;
						if (bRestore) { Terrain.vVertices[iX + counterx, iY + countery].bLocked = bLocks[counterx, countery]; }
						bLocks[counterx, countery] = bLocked;
					}
					if (qQuads != null && counterx < iXCount - 1 && countery < iYCount - 1)
					{
						// The corner coordinates are an array the terrain rewrites in place, so the
						// step keeps its own copy.
						TQuad qQuad = Terrain.qQuads[iX + counterx, iY + countery];
						qQuad.dTexture.cCoord = (TexCoord[])qQuad.dTexture.cCoord.Clone();
						if (bRestore)
						{
							Terrain.qQuads[iX + counterx, iY + countery].tTexture = qQuads[counterx, countery].tTexture;
							Terrain.qQuads[iX + counterx, iY + countery].dTexture = qQuads[counterx, countery].dTexture;
						}
						qQuads[counterx, countery] = qQuad;
					}
				}
			}
		}

		/// <summary>
		/// Names the step for the Edit menu, e.g. "&amp;Undo Paint Terrain".
		/// </summary>
		public string GetEventType()
		{
			switch (eEvent)
			{
				case enmUndoRedoEvent.numMoveTerrain:
					return "Move Terrain";
				case enmUndoRedoEvent.numMoveBlock:
					return "Move Block";
				case enmUndoRedoEvent.numMoveVertex:
					return "Move Vertex";
				case enmUndoRedoEvent.numLockTerrain:
					return "Lock Terrain";
				case enmUndoRedoEvent.numLockVertex:
					return "Lock Vertex";
				default:
					return "Paint Terrain";
			}
		}
	}
}
