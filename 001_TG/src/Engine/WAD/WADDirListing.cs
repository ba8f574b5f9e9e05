using System.Collections;

namespace TG.Engine.WAD
{
	/// <summary>A folder of a package: the Index of each texture in it and its sub-folders.</summary>
	public class WADDirListing
	{
		public string sDirName;
		public ArrayList Indexes;
		public ArrayList Listings;

		public WADDirListing(string sName)
		{
			sDirName = sName;
			Indexes = new ArrayList();
			Listings = new ArrayList();
		}
	}
}
