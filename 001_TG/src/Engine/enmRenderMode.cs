/*
 * Render mode choices, in order: points, wireframe, solid, textured.
 */
namespace TG.Engine
{
	public enum enmRenderMode
	{
		numPoints,
		numWireframe,
		numSolid,
		numTextured
	}
}
