using System.Collections;

namespace TG.Engine.WAD
{
	/// <summary>
	/// A loaded texture package: a WAD3 file or a folder of images. Textures holds its WADTexture
	/// entries in index order; Listings holds the folder tree of a recursively loaded folder, and
	/// is null for a package shown as one flat list.
	/// </summary>
	public class WADFile
	{
		public string sName;
		public string sFullPath;
		public string sTempPath;
		public enmPackageType ePackageType;
		public ArrayList Textures;
		public ArrayList Listings;

		public WADFile(string sPath, enmPackageType eType)
		{
			sFullPath = sPath;
			sName = System.IO.Path.GetFileName(sPath);
			sTempPath = null;
			ePackageType = eType;
			Textures = new ArrayList();
			Listings = null;
		}
	}
}
