/*
 * Stand-in for the Windows system libraries (kernel32, user32, gdi32) and for OpenGL (opengl32,
 * glu32) that the terrain editor calls. It is built into one shared library with the other C
 * files of stubs/native, and Mono's <dllmap> entries in App.config send those DLL names here.
 * It draws nothing: contexts, device contexts, fonts and display lists get fresh non-zero ids,
 * selection reports no hits, the matrices read back as identity, and the timing calls run on the
 * real monotonic clock. Only the functions the code calls are here.
 */
#include <stdint.h>
#include <string.h>
#include <time.h>

#define GL_MODELVIEW_MATRIX 0x0BA6
#define GL_PROJECTION_MATRIX 0x0BA7
#define GL_VIEWPORT 0x0BA2
#define GL_EXTENSIONS 0x1F03

typedef struct { int32_t left, top, right, bottom; } RECT;

static uintptr_t last_handle;
static unsigned int last_list;
static void *selected_object;
static int viewport[4];

/* A fresh non-zero handle for each device context, context and font. */
static void *new_handle(void)
{
    return (void *)++last_handle;
}

/* kernel32 */

int QueryPerformanceCounter(int64_t *count)
{
    struct timespec now;

    clock_gettime(CLOCK_MONOTONIC, &now);
    *count = (int64_t)now.tv_sec * 1000000000 + now.tv_nsec;
    return 1;
}

int QueryPerformanceFrequency(int64_t *frequency)
{
    *frequency = 1000000000;
    return 1;
}

/* No call of the stand-in fails, so there is no error to report. */
uint32_t GetLastError(void)
{
    return 0;
}

/* user32: the stand-in has no windows of its own, so a client area has no size here. */

int GetClientRect(void *hwnd, RECT *rect)
{
    memset(rect, 0, sizeof(*rect));
    return 1;
}

void *GetDC(void *hwnd)
{
    return new_handle();
}

int ReleaseDC(void *hwnd, void *hdc)
{
    return hdc != 0;
}

/* gdi32 */

int ChoosePixelFormat(void *hdc, const void *pfd)
{
    return 1;
}

int SetPixelFormat(void *hdc, int format, const void *pfd)
{
    return format == 1;
}

int SwapBuffers(void *hdc)
{
    return 1;
}

void *CreateFontA(int height, int width, int escapement, int orientation, int weight,
                  uint32_t italic, uint32_t underline, uint32_t strikeOut, uint32_t charSet,
                  uint32_t outPrecision, uint32_t clipPrecision, uint32_t quality,
                  uint32_t pitchAndFamily, const char *faceName)
{
    return new_handle();
}

/* Returns the object selected before, as the caller restores it afterwards. */
void *SelectObject(void *hdc, void *object)
{
    void *previous = selected_object;

    if (previous == 0)
    {
        previous = new_handle();
    }
    selected_object = object;
    return previous;
}

int DeleteObject(void *object)
{
    return object != 0;
}

/* opengl32: the wgl calls */

void *wglCreateContext(void *hdc)
{
    return new_handle();
}

int wglDeleteContext(void *hglrc)
{
    return hglrc != 0;
}

int wglMakeCurrent(void *hdc, void *hglrc)
{
    return 1;
}

int wglUseFontBitmapsA(void *hdc, uint32_t first, uint32_t count, uint32_t listBase)
{
    return 1;
}

/* opengl32: display lists and state the engine reads back */

unsigned int glGenLists(int range)
{
    unsigned int first = last_list + 1;

    last_list += range;
    return first;
}

void glDeleteLists(unsigned int list, int range) { }

const unsigned char *glGetString(unsigned int name)
{
    if (name == GL_EXTENSIONS)
    {
        return (const unsigned char *)"";
    }
    return 0;
}

void glGetFloatv(unsigned int pname, float *data)
{
    if (pname == GL_MODELVIEW_MATRIX || pname == GL_PROJECTION_MATRIX)
    {
        memset(data, 0, 16 * sizeof(float));
        data[0] = data[5] = data[10] = data[15] = 1.0f;
    }
}

void glViewport(int x, int y, int width, int height)
{
    viewport[0] = x;
    viewport[1] = y;
    viewport[2] = width;
    viewport[3] = height;
}

void glGetIntegerv(unsigned int pname, int *data)
{
    if (pname == GL_VIEWPORT)
    {
        memcpy(data, viewport, sizeof(viewport));
    }
}

/* Selection never hits anything, since nothing is drawn. */
int glRenderMode(unsigned int mode)
{
    return 0;
}

void glSelectBuffer(int size, unsigned int *buffer) { }

/* opengl32: drawing and state changes, which do nothing here */

void glArrayElement(int i) { }
void glBegin(unsigned int mode) { }
void glEnd(void) { }
void glBlendFunc(unsigned int sfactor, unsigned int dfactor) { }
void glCallLists(int n, unsigned int type, const void *lists) { }
void glClear(unsigned int mask) { }
void glClearColor(float red, float green, float blue, float alpha) { }
void glColor3f(float red, float green, float blue) { }
void glColor4f(float red, float green, float blue, float alpha) { }
void glColorPointer(int size, unsigned int type, int stride, const void *pointer) { }
void glCullFace(unsigned int mode) { }
void glDepthFunc(unsigned int func) { }
void glDisable(unsigned int cap) { }
void glDisableClientState(unsigned int array) { }
void glEnableClientState(unsigned int array) { }
void glDrawElements(unsigned int mode, int count, unsigned int type, const void *indices) { }
void glEnable(unsigned int cap) { }
void glFlush(void) { }
void glInitNames(void) { }
void glListBase(unsigned int base) { }
void glLoadIdentity(void) { }
void glMatrixMode(unsigned int mode) { }
void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar) { }
void glPointSize(float size) { }
void glPolygonMode(unsigned int face, unsigned int mode) { }
void glPopAttrib(void) { }
void glPopMatrix(void) { }
void glPopName(void) { }
void glPushAttrib(unsigned int mask) { }
void glPushMatrix(void) { }
void glPushName(unsigned int name) { }
void glRasterPos2i(int x, int y) { }
void glShadeModel(unsigned int mode) { }
void glTexCoord2f(float s, float t) { }
void glVertex2i(int x, int y) { }
void glVertex3f(float x, float y, float z) { }
void glVertexPointer(int size, unsigned int type, int stride, const void *pointer) { }

/* glu32 */

void gluLookAt(double eyeX, double eyeY, double eyeZ, double centerX, double centerY,
               double centerZ, double upX, double upY, double upZ) { }
void gluPerspective(double fovy, double aspect, double zNear, double zFar) { }
void gluPickMatrix(double x, double y, double width, double height, int *viewport) { }
