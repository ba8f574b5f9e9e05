using System;

using TG.Engine;

namespace TG.UndoRedo
{
	/// <summary>
	/// Undo, redo and revert points for the terrain. A change calls AddEvent before it touches the
	/// terrain, so the step keeps the state it is about to replace; undoing puts that back and
	/// keeps the replaced state for redo.
	/// </summary>
	public class clsUndoRedoManager
	{
		clsConfig Config;
		clsEngine Engine;

		public clsUndoRedoStack Undo;
		public clsUndoRedoStack Redo;
		public clsUndoRedoStack Revert;

		public event EventHandler CurrentUndoRedoChanged;
		public event EventHandler TextureChanged;

		public clsUndoRedoManager(clsConfig pConfig, clsEngine pEngine)
		{
			// The engine makes this before its terrain tools and lightmap, so only the references
			// are kept; the terrain is read from the engine when a step is recorded.
			Config = pConfig;
			Engine = pEngine;

			Undo = new clsUndoRedoStack();
			Redo = new clsUndoRedoStack();
			Revert = new clsUndoRedoStack();
		}

		/// <summary>
		/// Records the whole terrain: heights, locks or textures, as the event type says.
		/// </summary>
		public void AddEvent(enmUndoRedoEvent eEvent)
		{
			AddEvent(eEvent, 0, 0, Engine.Terrain.iXSize, Engine.Terrain.iYSize);
		}

		/// <summary>
		/// Records the vertices a brush of iRadius on the face vSelection works: radius below the
		/// face to radius + 1 above it, inside the grid, as RaiseLower and MountainValley do.
		/// </summary>
		public void AddEvent(enmUndoRedoEvent eEvent, Vertexi2 vSelection, int iRadius)
		{
			int iStartX = Math.Max(vSelection.X - iRadius, 0);
			int iStartY = Math.Max(vSelection.Y - iRadius, 0);
			int iEndX = Math.Min(vSelection.X + iRadius + 2, Engine.Terrain.iXSize);
			int iEndY = Math.Min(vSelection.Y + iRadius + 2, Engine.Terrain.iYSize);

			AddEvent(eEvent, iStartX, iStartY, iEndX - iStartX, iEndY - iStartY);
		}

		/// <summary>
		/// Records one vertex.
		/// </summary>
		public void AddEvent(enmUndoRedoEvent eEvent, Vertexi2 vVertex)
		{
			AddEvent(eEvent, vVertex.X, vVertex.Y, 1, 1);
		}

		private void AddEvent(enmUndoRedoEvent eEvent, int iX, int iY, int iXCount, int iYCount)
		{
			Undo.Push(new clsUndoRedoEvent(eEvent, Engine.Terrain, iX, iY, iXCount, iYCount, false));
			// A new change ends the steps that could be redone.
			Redo.Clear();
			// Every change to the terrain is recorded here first, so this is where it becomes
			// modified for SaveChanges.
			Engine.Terrain.bModified = true;
			TrimEvents();
		}

		public void UndoEvent()
		{
			if (Undo.CanDoEvent()) { MoveEvent(Undo, Redo); }
		}

		public void RedoEvent()
		{
			if (Redo.CanDoEvent()) { MoveEvent(Redo, Undo); }
		}

		/// <summary>
		/// Keeps the whole terrain (heights, locks and textures) as a revert point.
		/// </summary>
		public void PushRevert()
		{
			Revert.Push(new clsUndoRedoEvent(enmUndoRedoEvent.numMoveTerrain, Engine.Terrain, 0, 0, Engine.Terrain.iXSize, Engine.Terrain.iYSize, true));
			OnCurrentUndoRedoChanged();
		}

		/// <summary>
		/// Goes back to the newest revert point and drops it. Like any change this can be undone
		/// and ends the steps that could be redone.
		/// </summary>
		public void PopRevert()
		{
			if (!Revert.CanDoEvent()) { return; }

			Redo.Clear();
			MoveEvent(Revert, Undo);
			TrimEvents();
		}

		/// <summary>
		/// Empties the undo and redo steps, and the revert points too when bRevert is set (a new
		/// terrain).
		/// </summary>
		public void ClearEvents(bool bRevert)
		{
			Undo.Clear();
			Redo.Clear();
			if (bRevert) { Revert.Clear(); }
			OnCurrentUndoRedoChanged();
		}

		/// <summary>
		/// Drops the oldest steps past Config.General.iUndoRedoLevels.
		/// </summary>
		public void TrimEvents()
		{
			Undo.Trim(Config.General.iUndoRedoLevels);
			Redo.Trim(Config.General.iUndoRedoLevels);
			OnCurrentUndoRedoChanged();
		}

		private void MoveEvent(clsUndoRedoStack From, clsUndoRedoStack To)
		{
			clsUndoRedoEvent Event = From.Pop();
			Event.Exchange(Engine.Terrain);
			To.Push(Event);
			Engine.Terrain.bModified = true;

			if (Event.HasTextures && TextureChanged != null) { TextureChanged(this, EventArgs.Empty); }
			OnCurrentUndoRedoChanged();
		}

		private void OnCurrentUndoRedoChanged()
		{
			if (CurrentUndoRedoChanged != null) { CurrentUndoRedoChanged(this, EventArgs.Empty); }
		}
	}
}
