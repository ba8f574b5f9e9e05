namespace TG.Engine
{
	/// <summary>A texture by its package (bWADFile) and its index in that package.</summary>
	public struct Texture
	{
		public byte bWADFile;
		public ushort sWADTexture;

		public Texture(byte bWAD, ushort sTexture)
		{
			bWADFile = bWAD;
			sWADTexture = sTexture;
		}
	}
}
