/*
 * Two lighting choices, numHeight and numDirectional, numHeight being zero.
 */
namespace TG.Terrain
{
	public enum enmLightingMode
	{
		numHeight,
		numDirectional
	}
}
