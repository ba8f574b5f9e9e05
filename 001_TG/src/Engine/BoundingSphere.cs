/*
 * A sphere as an origin point and a float radius.
 */
namespace TG.Engine
{
	public struct BoundingSphere
	{
		public Vertex vOrigin;
		public float fRadius;
	}
}
