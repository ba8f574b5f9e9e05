/*
 * A two-float point with X and Y.
 */
namespace TG.Engine
{
	public struct Vertex2
	{
		public float X;
		public float Y;
	}
}
