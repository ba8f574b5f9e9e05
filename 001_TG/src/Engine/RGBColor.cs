/*
 * Three floats, in the order glColorPointer reads them from each TVertex.
 */
namespace TG.Engine
{
	public struct RGBColor
	{
		public float R;
		public float G;
		public float B;
	}
}
