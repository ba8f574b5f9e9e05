/*
 * A U, V texture coordinate pair, handed to glTexCoord2f.
 */
namespace TG.Engine
{
	public struct TexCoord
	{
		public float U;
		public float V;

		public TexCoord(float u, float v)
		{
			U = u;
			V = v;
		}
	}
}
