// Stand-in: declarations of the outside Win32, C runtime, GLAUX and libjpeg types that
// 002_part/src/Module.cs and clsEngine name, with only the members the code uses. Opaque handles
// stay empty.
using System.Runtime.InteropServices;

public struct HWND__ { }
public struct HDC__ { }
public struct HGLRC__ { }
public struct HFONT__ { }
public struct HINSTANCE__ { }
public struct _SECURITY_ATTRIBUTES { }
public struct _iobuf { }
public struct _AUX_RGBImageRec { }
public struct jpeg_error_mgr { }
public struct _s__ThrowInfo { }

public unsafe struct jpeg_decompress_struct
{
    public int num_components;
    public uint image_width;
    public uint image_height;
    public uint output_height;
    public uint output_scanline;
}

/// <summary>The Win32 pixel format descriptor, whole layout.</summary>
[StructLayout(LayoutKind.Sequential)]
public struct tagPIXELFORMATDESCRIPTOR
{
    public ushort nSize;
    public ushort nVersion;
    public uint dwFlags;
    public byte iPixelType;
    public byte cColorBits;
    public byte cRedBits;
    public byte cRedShift;
    public byte cGreenBits;
    public byte cGreenShift;
    public byte cBlueBits;
    public byte cBlueShift;
    public byte cAlphaBits;
    public byte cAlphaShift;
    public byte cAccumBits;
    public byte cAccumRedBits;
    public byte cAccumGreenBits;
    public byte cAccumBlueBits;
    public byte cAccumAlphaBits;
    public byte cDepthBits;
    public byte cStencilBits;
    public byte cAuxBuffers;
    public byte iLayerType;
    public byte bReserved;
    public uint dwLayerMask;
    public uint dwVisibleMask;
    public uint dwDamageMask;
}

/// <summary>The Win32 rectangle that GetClientRect fills; the client size is right by bottom.</summary>
[StructLayout(LayoutKind.Sequential)]
public struct RECT
{
    public int left;
    public int top;
    public int right;
    public int bottom;
}
