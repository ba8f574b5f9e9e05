/*
 * Twelve editor tool choices; numNone is zero, the default value.
 */
namespace TG.Terrain
{
	public enum enmTool
	{
		numNone,
		numPointer,
		numRaiseLower,
		numMountainValley,
		numSmooth,
		numNoise,
		numFlatten,
		numCopy,
		numTouchUp,
		numPaintbrush,
		numLock,
		numUnlock
	}
}
