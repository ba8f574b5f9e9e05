using System.Collections.Generic;

namespace TG.UndoRedo
{
	/// <summary>
	/// The steps of one kind (undo, redo or revert points), oldest first.
	/// </summary>
	public class clsUndoRedoStack : List<clsUndoRedoEvent>
	{
		public bool CanDoEvent()
		{
			return Count > 0;
		}

		/// <summary>
		/// Names the newest step; the caller checks CanDoEvent first.
		/// </summary>
		public string GetEventType()
		{
			return this[Count - 1].GetEventType();
		}

		public void Push(clsUndoRedoEvent Event)
		{
			Add(Event);
		}

		public clsUndoRedoEvent Pop()
		{
			clsUndoRedoEvent Event = this[Count - 1];
			RemoveAt(Count - 1);
			return Event;
		}

		/// <summary>
		/// Drops the oldest steps until at most iLevels are left.
		/// </summary>
		public void Trim(int iLevels)
		{
			if (Count > iLevels) { RemoveRange(0, Count - iLevels); }
		}
	}
}
