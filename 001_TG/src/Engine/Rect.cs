/*
 * Integer rectangle; Render2D places its info box in window pixels with it.
 */
namespace TG.Engine
{
	public struct Rect
	{
		public int Left;
		public int Top;
		public int Width;
		public int Height;
	}
}
