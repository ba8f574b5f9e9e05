namespace TG.Engine
{
	/// <summary>A quad's texture alignment: the four corners' coordinates, offset, scale and rotation.</summary>
	public struct TTextureData
	{
		public TexCoord[] cCoord;
		public TexCoord cOffset;
		public TexCoord cScale;
		public float fRotation;
	}
}
