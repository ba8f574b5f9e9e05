// Stand-in binding: the GLU calls the engine makes, P/Invoke declarations into glu32.dll (on Linux
// the stand-in library of stubs/native, through the dllmap in App.config).
using System.Runtime.InteropServices;

public static unsafe partial class GLU
{
    [DllImport("glu32.dll")] public static extern void gluLookAt(double eyeX, double eyeY, double eyeZ, double centerX, double centerY, double centerZ, double upX, double upY, double upZ);
    [DllImport("glu32.dll")] public static extern void gluPerspective(double fovy, double aspect, double zNear, double zFar);
    [DllImport("glu32.dll")] public static extern void gluPickMatrix(double x, double y, double width, double height, int* viewport);
}
