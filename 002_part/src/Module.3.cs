using System;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module
{
    [DllImport("OPENGL32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    void glLockArraysEXT(int first, int count);

    [DllImport("OPENGL32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    void glUnlockArraysEXT();

    /// <summary>
    /// Gives the window in Handle->hWnd a device context with the pixel format closest to pfd
    /// and a GL context on it. On failure nothing is kept and the handles are left zero.
    /// </summary>
    public static unsafe bool nglInitilize(GLHandles* Handle, tagPIXELFORMATDESCRIPTOR pfd)
    {
        Handle->hDC = (IntPtr)GetDC((HWND__*)Handle->hWnd);
        if (Handle->hDC == IntPtr.Zero)
        {
            return false;
        }
        int iFormat = ChoosePixelFormat((HDC__*)Handle->hDC, &pfd);
        if (iFormat != 0 && SetPixelFormat((HDC__*)Handle->hDC, iFormat, &pfd) != 0)
        {
            Handle->hGLRC = (IntPtr)wglCreateContext((HDC__*)Handle->hDC);
            if (Handle->hGLRC != IntPtr.Zero)
            {
                return true;
            }
        }
        ReleaseDC((HWND__*)Handle->hWnd, (HDC__*)Handle->hDC);
        Handle->hDC = IntPtr.Zero;
        return false;
    }

    /// <summary>
    /// Undoes nglInitilize: the context is deleted and the device context given back.
    /// </summary>
    public static unsafe bool nglTerminate(GLHandles* Handle)
    {
        nglMakeNotCurrent();
        int iDeleted = wglDeleteContext((HGLRC__*)Handle->hGLRC);
        int iReleased = ReleaseDC((HWND__*)Handle->hWnd, (HDC__*)Handle->hDC);
        Handle->hGLRC = IntPtr.Zero;
        Handle->hDC = IntPtr.Zero;
        return iDeleted != 0 && iReleased != 0;
    }

    /// <summary>
    /// Builds display lists for the 96 glyphs from 32 (space) of a bold fixed-pitch font and
    /// returns the first list; nglDestroyFont frees the same range.
    /// </summary>
    public static unsafe uint nglBuildFont(GLHandles* Handle)
    {
        nglMakeCurrent(Handle);
        uint iFontBase = glGenLists(96);
        IntPtr faceName = Marshal.StringToHGlobalAnsi("Courier New");
        // Height -12 asks for 12-pixel characters; 700 is bold, 4 antialiased quality, 0x31 a
        // modern fixed-pitch family.
        HFONT__* hFont = CreateFontA(-12, 0, 0, 0, 700, 0, 0, 0, 0, 4, 0, 4, 0x31, (sbyte*)faceName);
        Marshal.FreeHGlobal(faceName);
        void* hOldFont = SelectObject((HDC__*)Handle->hDC, hFont);
        wglUseFontBitmapsA((HDC__*)Handle->hDC, 32, 96, iFontBase);
        SelectObject((HDC__*)Handle->hDC, hOldFont);
        DeleteObject(hFont);
        nglMakeNotCurrent();
        return iFontBase;
    }

    public static unsafe void nglLockArrays(int first, int count)
    {
        glLockArraysEXT(first, count);
    }

    public static unsafe void nglUnlockArrays()
    {
        glUnlockArraysEXT();
    }

    /// <summary>
    /// True when the context's extension string names sExtension as a whole word, so a name
    /// that is only the start of another does not count.
    /// </summary>
    public static unsafe bool nglTestExtension(GLHandles* Handle, sbyte* sExtension)
    {
        sbyte* space = stackalloc sbyte[2];
        space[0] = (sbyte)' ';
        space[1] = 0;

        nglMakeCurrent(Handle);
        sbyte* pExtensions = (sbyte*)glGetString(0x1F03);  // GL_EXTENSIONS
        nglMakeNotCurrent();
        if (pExtensions == null)
        {
            return false;
        }

        uint iLength = strlen(sExtension);
        sbyte* pEnd = pExtensions + strlen(pExtensions);
        while (pExtensions < pEnd)
        {
            uint n = strcspn(pExtensions, space);
            if (n == iLength && strncmp(pExtensions, sExtension, n) == 0)
            {
                return true;
            }
            pExtensions += n + 1;
        }
        return false;
    }
}
