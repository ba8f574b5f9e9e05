/// <summary>A decoded JPEG: sizeY rows of rowSpan bytes packed back to back at data.</summary>
public unsafe struct tImageJPG
{
    public int rowSpan;
    public int sizeX;
    public int sizeY;
    public byte* data;
}
