using TG.Engine;

namespace TG.File_IO
{
	/// <summary>
	/// Exports the terrain surface as an .smf mesh (the simple model format of the mesh
	/// simplifiers): its "v" and "f" lines are those of the .obj export
	/// </summary>
	public class clsSMFExport : clsOBJExport
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public clsSMFExport(clsEngine pEngine) : base(pEngine)
		{
		}
	}
}
