/*
 * Top or bottom surface; the OBJ export reverses face winding for bottom.
 */
namespace TG.File_IO
{
	public enum enmExportSurface
	{
		numTop,
		numBottom
	}
}
