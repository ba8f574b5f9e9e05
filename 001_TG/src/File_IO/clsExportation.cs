using TG.Engine;

namespace TG.File_IO
{
	/// <summary>
	/// Holds one exporter of each kind the File menu offers, all on the same engine
	/// </summary>
	public class clsExportation
	{
		public clsMAPExport MAPExport;
		public clsVMFExport VMFExport;
		public clsRMFExport RMFExport;
		public clsDXFExport DXFExport;
		public clsOBJExport OBJExport;
		public clsSMFExport SMFExport;
		public clsT3DExport T3DExport;
		public clsTXTExport TXTExport;
		public clsImageExport ImageExport;

		/// <summary>
		/// Constructor
		/// </summary>
		public clsExportation(clsEngine pEngine)
		{
			MAPExport = new clsMAPExport(pEngine);
			VMFExport = new clsVMFExport(pEngine);
			RMFExport = new clsRMFExport(pEngine);
			DXFExport = new clsDXFExport(pEngine);
			OBJExport = new clsOBJExport(pEngine);
			SMFExport = new clsSMFExport(pEngine);
			T3DExport = new clsT3DExport(pEngine);
			TXTExport = new clsTXTExport(pEngine);
			ImageExport = new clsImageExport(pEngine);
		}
	}
}
