/*
 * Chooses square (linear) or circular (radial) neighbourhoods when smoothing.
 */
namespace TG.Terrain
{
	public enum enmSampleMode
	{
		numLinear,
		numRadial
	}
}
