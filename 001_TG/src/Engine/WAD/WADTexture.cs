namespace TG.Engine.WAD
{
	/// <summary>
	/// One texture of a package: its name, the image file it is read from, its size, and its GL
	/// texture name (0 while it is not loaded).
	/// </summary>
	public class WADTexture
	{
		public string sName;
		public string sPath;
		public int iWidth;
		public int iHeight;
		public uint uiTexture;

		public WADTexture(string sTexName, string sFileName, int iTexWidth, int iTexHeight)
		{
			sName = sTexName;
			sPath = sFileName;
			iWidth = iTexWidth;
			iHeight = iTexHeight;
			uiTexture = 0;
		}
	}
}
