namespace TG.Engine.WAD
{
	/// <summary>A texture's index within its package, as a folder listing holds it.</summary>
	public struct Index
	{
		public int iIndex;

		public Index(int iTexture)
		{
			iIndex = iTexture;
		}
	}
}
