using System;

/// <summary>The GL helper's handles: the window, its device context and its GL context.</summary>
public struct GLHandles
{
    public IntPtr hWnd;
    public IntPtr hDC;
    public IntPtr hGLRC;
}
