namespace TG.Engine
{
	/// <summary>
	/// Mouse and keyboard state of the 3D view. The main form's handlers write it as the events
	/// come; the render loop reads it once a frame: PreRender for the camera and the tools'
	/// movement, StartPicking for the cursor, TerrainTools for the button and the keys.
	/// </summary>
	public class clsFormInput
	{
		#region Mouse

		/// <summary>Cursor in the view's client pixels, top left origin; set on every MouseMove.</summary>
		public Vertexi2 vMouseNew;
		/// <summary>
		/// Cursor as PreRender last used it: vMouseNew - vMouseOld is the movement since the
		/// previous frame (camera angles while the right button is down, Tools.vMovement while the
		/// left is). PreRender sets it to vMouseNew once it has used the movement.
		/// </summary>
		public Vertexi2 vMouseOld;
		/// <summary>True from MouseDown to MouseUp of the left button: the tool works the terrain.</summary>
		public bool bLeftMousePressed;
		/// <summary>True from MouseDown to MouseUp of the right button: the mouse turns the camera.</summary>
		public bool bRightMousePressed;

		#endregion

		#region Camera Keys

		// True from KeyDown to KeyUp. Forward and back walk along the view (MoveCamera's fWalk),
		// left and right strafe (fStrafe), up and down rise and sink (fVirt), each at
		// Camera.fWalkSpeed, times Camera.fTurboBoost while bTurbo is held.
		public bool bForward;
		public bool bBack;
		public bool bLeft;
		public bool bRight;
		public bool bUp;
		public bool bDown;
		public bool bTurbo;

		#endregion

		#region Tool Keys

		// The form sets these on KeyDown; RenderToScreen clears them at the end of each frame,
		// so each KeyDown acts once, in the frame after it; a held key's auto-repeat acts again.
		/// <summary>Copy tool: make the face under the cursor the copy source (or clear it).</summary>
		public bool bCopyFace;
		/// <summary>Touch-up tool: lock or unlock the chosen corner.</summary>
		public bool bKeyLock;
		/// <summary>Touch-up tool: raise the chosen corner by one grid step.</summary>
		public bool bNudgeUp;
		/// <summary>Touch-up tool: lower the chosen corner by one grid step.</summary>
		public bool bNudgeDown;
		/// <summary>Paintbrush: mark the face under the cursor for texture alignment (or clear it).</summary>
		public bool bMarkFace;

		public void ClearToolKeys()
		{
			bCopyFace = bKeyLock = bNudgeUp = bNudgeDown = bMarkFace = false;
		}

		#endregion
	}
}
