/*
 * Integer pair: a terrain grid position, or mouse movement between frames.
 */
namespace TG.Engine
{
	public struct Vertexi2
	{
		public int X;
		public int Y;

		public Vertexi2(int x, int y)
		{
			X = x;
			Y = y;
		}
	}
}
