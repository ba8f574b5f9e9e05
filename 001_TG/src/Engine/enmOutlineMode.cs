/*
 * Choice of outline drawn over the view: none, points or wireframe.
 */
namespace TG.Engine
{
	public enum enmOutlineMode
	{
		numNone,
		numPoints,
		numWireframe
	}
}
