/*
 * One terrain face; CullPoints sets bCulled, and the draw passes skip culled faces.
 */
namespace TG.Engine
{
	public struct TQuad
	{
		public Texture tTexture;
		public TTextureData dTexture;
		public bool bCulled;
	}
}
