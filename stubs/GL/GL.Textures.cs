// Stand-in binding, texture part: the OpenGL and GLU texture calls clsTextures makes, P/Invoke
// declarations into opengl32.dll and glu32.dll (on Linux the stand-in library of stubs/native,
// through the dllmap in App.config), and the constants it names with their OpenGL values.
using System.Runtime.InteropServices;

public static unsafe partial class GL
{
    public const uint GL_TEXTURE_2D = 0x0DE1;
    public const uint GL_UNSIGNED_BYTE = 0x1401;
    public const uint GL_RGBA = 0x1908;
    public const uint GL_NEAREST = 0x2600;
    public const uint GL_LINEAR = 0x2601;
    public const uint GL_NEAREST_MIPMAP_NEAREST = 0x2700;
    public const uint GL_LINEAR_MIPMAP_NEAREST = 0x2701;
    public const uint GL_NEAREST_MIPMAP_LINEAR = 0x2702;
    public const uint GL_LINEAR_MIPMAP_LINEAR = 0x2703;
    public const uint GL_TEXTURE_MAG_FILTER = 0x2800;
    public const uint GL_TEXTURE_MIN_FILTER = 0x2801;
    public const uint GL_TEXTURE_WRAP_S = 0x2802;
    public const uint GL_TEXTURE_WRAP_T = 0x2803;
    public const uint GL_CLAMP_TO_EDGE = 0x812F;
    public const uint GL_TEXTURE_MAX_ANISOTROPY_EXT = 0x84FE;
    public const uint GL_MAX_TEXTURE_MAX_ANISOTROPY_EXT = 0x84FF;

    [DllImport("opengl32.dll")] public static extern void glBindTexture(uint target, uint texture);
    [DllImport("opengl32.dll")] public static extern void glDeleteTextures(int n, uint[] textures);
    [DllImport("opengl32.dll")] public static extern void glGenTextures(int n, uint[] textures);
    [DllImport("opengl32.dll")] public static extern void glTexParameterf(uint target, uint pname, float param);
    [DllImport("opengl32.dll")] public static extern void glTexParameteri(uint target, uint pname, int param);
}

public static unsafe partial class GLU
{
    [DllImport("glu32.dll")] public static extern int gluBuild2DMipmaps(uint target, int internalFormat, int width, int height, uint format, uint type, byte[] data);
}
