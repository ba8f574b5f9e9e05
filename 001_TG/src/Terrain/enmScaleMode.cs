/*
 * Two scale modes, numGrey and numColor, numGrey being zero.
 */
namespace TG.Terrain
{
	public enum enmScaleMode
	{
		numGrey,
		numColor
	}
}
