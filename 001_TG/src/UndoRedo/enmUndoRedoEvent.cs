/*
 * Kinds of step recorded on the undo, redo and revert stacks.
 */
namespace TG.UndoRedo
{
	public enum enmUndoRedoEvent
	{
		numMoveTerrain,
		numMoveBlock,
		numMoveVertex,
		numLockTerrain,
		numLockVertex,
		numPaintTerrain
	}
}
