/*
 * Package kind: numWAD for a WAD3 file from LoadWADFile, numDirectory for a LoadDirectory image
 * folder.
 */
namespace TG.Engine
{
	public enum enmPackageType
	{
		numWAD,
		numDirectory
	}
}
