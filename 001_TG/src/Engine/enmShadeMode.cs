/*
 * Shade mode choice: flat or smooth.
 */
namespace TG.Engine
{
	public enum enmShadeMode
	{
		numFlat,
		numSmooth
	}
}
