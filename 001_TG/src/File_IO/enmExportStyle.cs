/*
 * Lists five export styles: forward, backward, cross, best fit, random.
 */
namespace TG.File_IO
{
	public enum enmExportStyle
	{
		numForward,
		numBackward,
		numCross,
		numBestFit,
		numRandom
	}
}
