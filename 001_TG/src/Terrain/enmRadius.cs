/*
 * Three radius sizes, ordered small, medium, large from zero.
 */
namespace TG.Terrain
{
	public enum enmRadius
	{
		numSmall,
		numMedium,
		numLarge
	}
}
