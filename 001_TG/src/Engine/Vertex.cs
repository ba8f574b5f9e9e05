/*
 * A point with Z as height; glVertexPointer reads X, Y, Z in order.
 */
namespace TG.Engine
{
	public struct Vertex
	{
		public float X;
		public float Y;
		public float Z;

		public Vertex(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}
	}
}
