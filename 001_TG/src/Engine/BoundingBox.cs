/*
 * Axis-aligned box by its low and high corners; CullPoints tests each terrain face with one.
 */
namespace TG.Engine
{
	public struct BoundingBox
	{
		public Vertex vNegBound;
		public Vertex vPosBound;
	}
}
