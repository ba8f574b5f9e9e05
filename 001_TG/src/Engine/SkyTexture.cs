namespace TG.Engine
{
	/// <summary>One face of the sky box: the image file it shows and its GL texture name (0: none).</summary>
	public struct SkyTexture
	{
		public string sFileName;
		public uint uiTexture;
	}
}
