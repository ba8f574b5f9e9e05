/*
 * Colour with alpha; Render2D sets A to 0.5 for its blended info box.
 */
namespace TG.Engine
{
	public struct RGBAColor
	{
		public float R;
		public float G;
		public float B;
		public float A;
	}
}
