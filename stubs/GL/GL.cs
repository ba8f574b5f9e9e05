// Stand-in binding: OpenGL 1.1 as the engine calls it, P/Invoke declarations into opengl32.dll
// (on Linux the stand-in library of stubs/native, through the dllmap in App.config) of only the
// members the code calls, and the constants it names with their OpenGL values.
using System.Runtime.InteropServices;

public static unsafe partial class GL
{
    public const uint GL_MODELVIEW_MATRIX = 0x0BA6;
    public const uint GL_PROJECTION_MATRIX = 0x0BA7;

    [DllImport("opengl32.dll")] public static extern void glArrayElement(int i);
    [DllImport("opengl32.dll")] public static extern void glBegin(uint mode);
    [DllImport("opengl32.dll")] public static extern void glBlendFunc(uint sfactor, uint dfactor);
    [DllImport("opengl32.dll")] public static extern void glCallLists(int n, uint type, void* lists);
    [DllImport("opengl32.dll")] public static extern void glClear(uint mask);
    [DllImport("opengl32.dll")] public static extern void glClearColor(float red, float green, float blue, float alpha);
    [DllImport("opengl32.dll")] public static extern void glColor3f(float red, float green, float blue);
    [DllImport("opengl32.dll")] public static extern void glColor4f(float red, float green, float blue, float alpha);
    [DllImport("opengl32.dll")] public static extern void glColorPointer(int size, uint type, int stride, void* pointer);
    [DllImport("opengl32.dll")] public static extern void glCullFace(uint mode);
    [DllImport("opengl32.dll")] public static extern void glDepthFunc(uint func);
    [DllImport("opengl32.dll")] public static extern void glDisable(uint cap);
    [DllImport("opengl32.dll")] public static extern void glDisableClientState(uint array);
    [DllImport("opengl32.dll")] public static extern void glDrawElements(uint mode, int count, uint type, void* indices);
    [DllImport("opengl32.dll")] public static extern void glEnable(uint cap);
    [DllImport("opengl32.dll")] public static extern void glEnableClientState(uint array);
    [DllImport("opengl32.dll")] public static extern void glEnd();
    [DllImport("opengl32.dll")] public static extern void glFlush();
    [DllImport("opengl32.dll")] public static extern void glGetFloatv(uint pname, float[] data);
    [DllImport("opengl32.dll")] public static extern void glGetIntegerv(uint pname, int* data);
    [DllImport("opengl32.dll")] public static extern void glInitNames();
    [DllImport("opengl32.dll")] public static extern void glListBase(uint listBase);
    [DllImport("opengl32.dll")] public static extern void glLoadIdentity();
    [DllImport("opengl32.dll")] public static extern void glMatrixMode(uint mode);
    [DllImport("opengl32.dll")] public static extern void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar);
    [DllImport("opengl32.dll")] public static extern void glPointSize(float size);
    [DllImport("opengl32.dll")] public static extern void glPolygonMode(uint face, uint mode);
    [DllImport("opengl32.dll")] public static extern void glPopAttrib();
    [DllImport("opengl32.dll")] public static extern void glPopMatrix();
    [DllImport("opengl32.dll")] public static extern void glPopName();
    [DllImport("opengl32.dll")] public static extern void glPushAttrib(uint mask);
    [DllImport("opengl32.dll")] public static extern void glPushMatrix();
    [DllImport("opengl32.dll")] public static extern void glPushName(uint name);
    [DllImport("opengl32.dll")] public static extern void glRasterPos2i(int x, int y);
    [DllImport("opengl32.dll")] public static extern int glRenderMode(uint mode);
    [DllImport("opengl32.dll")] public static extern void glSelectBuffer(int size, uint* buffer);
    [DllImport("opengl32.dll")] public static extern void glShadeModel(uint mode);
    [DllImport("opengl32.dll")] public static extern void glTexCoord2f(float s, float t);
    [DllImport("opengl32.dll")] public static extern void glVertex2i(int x, int y);
    [DllImport("opengl32.dll")] public static extern void glVertex3f(float x, float y, float z);
    [DllImport("opengl32.dll")] public static extern void glVertexPointer(int size, uint type, int stride, void* pointer);
    [DllImport("opengl32.dll")] public static extern void glViewport(int x, int y, int width, int height);
}
