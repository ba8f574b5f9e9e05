namespace TG.Engine
{
	/// <summary>One point of the terrain; sizeof(TVertex) is the stride of the vertex arrays.</summary>
	public struct TVertex
	{
		public Vertex vVertex;
		public Vertex vNormal;
		public RGBColor rgbColor;
		public bool bLocked;
		public bool bCulled;
		public bool bStripCull;
	}
}
