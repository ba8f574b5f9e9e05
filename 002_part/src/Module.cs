/*
 * Declares P/Invoke bindings into Win32, GDI, OpenGL, GLU, the C runtime, a JPEG library and C++
 * runtime entry points, and builds small helpers on top of them. The OpenGL helpers read the
 * device and rendering context from a GLHandles pointer and bind or release that context on the
 * calling thread around their calls. DecodeJPG drives a decompressor the caller has already set
 * up, writing the whole image into one malloc block through a temporary table of row pointers. The
 * string helpers work on a std.p layout where bx chooses between a heap pointer bv and an inline
 * buffer at offset 4, and bw holds the length; StringConstruct prepares that layout and then
 * copies through dy. Memory from @new must go back through delete, and memory from AllocateBlock
 * or malloc through FreeBlock or free.
 */
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module
{
    /// <summary>
    /// Declarations without a CallingConvention use the platform default (stdcall on x86); C
    /// runtime and JPEG functions are Cdecl, and C++ member functions are ThisCall with self passed
    /// as the hidden instance pointer. SuppressUnmanagedCodeSecurity skips the per-call security
    /// stack walk.
    /// </summary>
    [DllImport("kernel32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    void* MapViewOfFile(void* hFileMappingObject, uint dwDesiredAccess, uint dwFileOffsetHigh, uint dwFileOffsetLow, uint dwNumberOfBytesToMap);
    
    [DllImport("kernel32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    int CloseHandle(void* hObject);
    
    [DllImport("kernel32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    void* CreateFileMappingA(void* hFile, _SECURITY_ATTRIBUTES* lpAttributes, uint flProtect, uint dwMaximumSizeHigh, uint dwMaximumSizeLow, sbyte* lpName);
    
    [DllImport("user32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    int MessageBoxA(HWND__* hWnd, sbyte* lpText, sbyte* lpCaption, uint uType);
    
    [DllImport("kernel32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    uint GetLastError();
    
    [DllImport("kernel32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    void* CreateFileA(sbyte* lpFileName, uint dwDesiredAccess, uint dwShareMode, _SECURITY_ATTRIBUTES* lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, void* hTemplateFile);
    
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??3@YAXPAX@Z"), SuppressUnmanagedCodeSecurity]
    public static extern
    void delete(void* block);
    
    [DllImport("kernel32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    int UnmapViewOfFile(void* lpBaseAddress);
    
    /// <summary>
    /// The size is a uint, so a single request is limited to 4294967295 bytes.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??2@YAPAXI@Z"), SuppressUnmanagedCodeSecurity]
    public static extern
    void* @new(uint size);
    
    [DllImport("GLAUX.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    _AUX_RGBImageRec* auxDIBImageLoadA(sbyte* fileName);
    
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    int fclose(_iobuf* stream);
    
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    _iobuf* fopen(sbyte* fileName, sbyte* mode);
    
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    void free(void* block);
    
    [DllImport("GLU32.DLL"), SuppressUnmanagedCodeSecurity]
    public static extern
    int gluBuild2DMipmaps(uint target, int components, int width, int height, uint format, uint type, void* data);
    
    [DllImport("OPENGL32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    void glBindTexture(uint target, uint texture);
    
    [DllImport("OPENGL32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    void glGenTextures(int n, uint* textures);
    
    [DllImport("OPENGL32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    int wglMakeCurrent(HDC__* hdc, HGLRC__* hglrc);
    
    [DllImport("GDI32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    int DeleteObject(void* hObject);
    
    [DllImport("OPENGL32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    int wglUseFontBitmapsA(HDC__* hdc, uint first, uint count, uint listBase);
    
    [DllImport("GDI32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    void* SelectObject(HDC__* hdc, void* hObject);
    
    [DllImport("GDI32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    HFONT__* CreateFontA(int height, int width, int escapement, int orientation, int weight, uint italic, uint underline, uint strikeOut, uint charSet, uint outPrecision, uint clipPrecision, uint quality, uint pitchAndFamily, sbyte* faceName);
    
    [DllImport("OPENGL32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    uint glGenLists(int range);
    
    [DllImport("OPENGL32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    void glDeleteLists(uint list, int range);
    
    [DllImport("OPENGL32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    HGLRC__* wglCreateContext(HDC__* hdc);
    
    [DllImport("GDI32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    int SetPixelFormat(HDC__* hdc, int format, tagPIXELFORMATDESCRIPTOR* ppfd);
    
    [DllImport("GDI32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    int ChoosePixelFormat(HDC__* hdc, tagPIXELFORMATDESCRIPTOR* ppfd);
    
    [DllImport("USER32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    HDC__* GetDC(HWND__* hWnd);
    
    [DllImport("OPENGL32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    int wglDeleteContext(HGLRC__* hglrc);
    
    [DllImport("USER32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    int ReleaseDC(HWND__* hWnd, HDC__* hdc);
    
    [DllImport("GDI32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    int SwapBuffers(HDC__* hdc);
    
    [DllImport("MSVCRT.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    int strncmp(sbyte* first, sbyte* second, uint count);
    
    [DllImport("MSVCRT.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    uint strcspn(sbyte* str, sbyte* charSet);
    
    [DllImport("MSVCRT.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    uint strlen(sbyte* str);
    
    [DllImport("MSVCRT.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    sbyte* strncpy(sbyte* dest, sbyte* source, uint count);
    
    [DllImport("OPENGL32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    byte* glGetString(uint name);
    
    [DllImport("MSVCRT.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    void* memmove(void* dest, void* src, uint count);
    
    [DllImport("LIBCP.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1_Lockit@std@@QAE@XZ"), SuppressUnmanagedCodeSecurity]
    public static extern
    void LockitDestroy(std._Lockit* self);
    
    [DllImport("LIBCP.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0_Lockit@std@@QAE@H@Z"), SuppressUnmanagedCodeSecurity]
    public static extern
    std._Lockit* LockitConstruct(std._Lockit* self, int kind);
    
    [DllImport("jpeg.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    byte jpeg_finish_decompress(jpeg_decompress_struct* cinfo);
    
    /// <summary>
    /// Binds the same C runtime free under another name; it pairs with AllocateBlock in DecodeJPG.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "free"), SuppressUnmanagedCodeSecurity]
    public static extern
    void FreeBlock(void* block);
    
    [DllImport("jpeg.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    uint jpeg_read_scanlines(jpeg_decompress_struct* cinfo, byte** scanlines, uint maxLines);
    
    /// <summary>
    /// Binds malloc under another name; DecodeJPG treats a null result as allocation failure.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "malloc"), SuppressUnmanagedCodeSecurity]
    public static extern
    void* AllocateBlock(uint size);
    
    [DllImport("jpeg.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    byte jpeg_start_decompress(jpeg_decompress_struct* cinfo);
    
    /// <summary>
    /// Passing a nonzero requireImage tells libjpeg that a stream containing only tables, with no
    /// image, is an error.
    /// </summary>
    [DllImport("jpeg.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    int jpeg_read_header(jpeg_decompress_struct* cinfo, byte requireImage);
    
    [DllImport("jpeg.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    void jpeg_destroy_decompress(jpeg_decompress_struct* cinfo);
    
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    void* malloc(uint size);
    
    [DllImport("jpeg.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    void jpeg_stdio_src(jpeg_decompress_struct* cinfo, _iobuf* infile);
    
    /// <summary>
    /// libjpeg compares version and structSize against its own build and rejects a mismatch.
    /// </summary>
    [DllImport("jpeg.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    void jpeg_CreateDecompress(jpeg_decompress_struct* cinfo, int version, uint structSize);
    
    [DllImport("jpeg.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    jpeg_error_mgr* jpeg_std_error(jpeg_error_mgr* err);
    
    [DllImport("LIBCP.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1?$_String_val@VString_base@std@@@std@@QAE@XZ"), SuppressUnmanagedCodeSecurity]
    public static extern
    void StringValDestroy(std._String_base* self);
    
    [DllImport("MSVCRT.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    void __CxxUnregisterExceptionObject(void* storage, int rethrow);
    
    [DllImport("MSVCRT.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);
    
    [DllImport("MSVCRT.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);

    [DllImport("MSVCRT.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    int __CxxQueryExceptionSize();
    
    [DllImport("MSVCRT.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    int __CxxDetectRethrow(void* exceptionPointers);
    
    [DllImport("MSVCRT.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    int __CxxExceptionFilter(void* exceptionPointers, void* type, int adjectives, void* buffer);
    
    [DllImport("LIBCP.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?_Tidy@?$_String_val@VString_base@std@@@std@@QAEXXZ"), SuppressUnmanagedCodeSecurity]
    public static extern
    void StringValTidy(std._String_base* self);
    
    [DllImport("OPENGL32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    void glDeleteTextures(int n, uint* textures);
    
    [DllImport("MSVCRT.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    int fseek(_iobuf* stream, int offset, int origin);
    
    [DllImport("MSVCRT.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    uint fread(void* buffer, uint size, uint count, _iobuf* stream);
    
    [DllImport("KERNEL32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    uint GetFileSize(void* hFile, uint* lpFileSizeHigh);
    
    [DllImport("KERNEL32.dll"), SuppressUnmanagedCodeSecurity]
    public static extern
    uint FormatMessageA(uint dwFlags, void* lpSource, uint dwMessageId, uint dwLanguageId, sbyte* lpBuffer, uint nSize, sbyte** arguments);
    
    [DllImport("LIBCP.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?_Grow_to@?$vector@EV?$allocator@E@std@@@std@@QAEXII@Z"), SuppressUnmanagedCodeSecurity]
    public static extern
    int VectorGrowTo(void* self, uint count, void* value);

    /// <summary>
    /// Display lists belong to a rendering context, so the handle's context is made current before
    /// deleting and released afterwards. Whatever context was current on this thread before the
    /// call is not restored.
    /// </summary>
    public static unsafe void nglDestroyFont(GLHandles* Handle, uint iFontBase)
    {
        wglMakeCurrent((HDC__*)Handle->hDC, (HGLRC__*)Handle->hGLRC);
        // The 96 consecutive names starting at iFontBase must be the range reserved for the font;
        // glDeleteLists ignores names in the range that have no list.
        glDeleteLists(iFontBase, 96);
        wglMakeCurrent(null,
                       null);
    }

    /// <summary>
    /// Returns true for every dwReason, so loading and thread notifications never fail.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe bool
    DllMain(HINSTANCE__* hInst,
            uint dwReason,
            void* lpReserved)
    {
        return true;
    }

    /// <summary>
    /// wglMakeCurrent binds the context to the calling thread only, so GL calls from other threads
    /// do not see it.
    /// </summary>
    public static unsafe void nglMakeCurrent(GLHandles* Handle)
    {
        wglMakeCurrent((HDC__*)Handle->hDC, (HGLRC__*)Handle->hGLRC);
    }

    public static unsafe void nglMakeNotCurrent()
    {
        wglMakeCurrent(null,
                       null);
    }

    /// <summary>
    /// Presents the back buffer of the pixel format set on hDC; no context needs to be current for
    /// this call.
    /// </summary>
    public static unsafe void nglSwapBuffers(GLHandles* Handle)
    {
        SwapBuffers((HDC__*)Handle->hDC);
    }

    public static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Uses memmove, so overlapping source and destination ranges copy correctly; _Count is in
    /// bytes, which equals characters for sbyte.
    /// </summary>
    public static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        return (sbyte*)memmove(_First1, _First2, _Count);
    }

    /// <summary>
    /// Returns self unchanged without reading source.
    /// </summary>
    public static unsafe std.o* InitCopy(std.o* self, std.o* source) { return self; }

    /// <summary>
    /// Moves the value: self takes _Right's contents and _Right is reset to default, so the two
    /// never hold the same contents afterwards. TimevecAssign does the same for an existing target.
    /// </summary>
    public static unsafe std._Timevec* TimevecConstruct(std._Timevec* self, std._Timevec* _Right)
    {
        *self = *_Right;
        *_Right = default;
        return self;
    }

    public static unsafe std._Timevec* TimevecAssign(std._Timevec* self, std._Timevec* _Right)
    {
        *self = *_Right;
        *_Right = default;
        return self;
    }

    [DllImport("LIBCP.dll", CallingConvention = CallingConvention.ThisCall, EntryPoint = "?_Incref@facet@locale@std@@QAEXXZ"), SuppressUnmanagedCodeSecurity]
    public static extern
    void du(std.locale self);

    /// <summary>
    /// The value is copied into self first and then passed to du, so self already holds it when du
    /// runs.
    /// </summary>
    public static unsafe std.locale* LocaleConstruct(std.locale* self, std.locale* _Right)
    {
        var localeImpl = *_Right;
        *self = localeImpl;
        du(localeImpl);
        return self;
    }

    /// <summary>
    /// cinfo must already have an error manager and a data source, for example from jpeg_std_error,
    /// jpeg_CreateDecompress and jpeg_stdio_src. On success the caller owns pImageData-&gt;data and
    /// frees it with FreeBlock. On rejection or allocation failure data is null.
    /// </summary>
    public static unsafe void DecodeJPG(jpeg_decompress_struct* cinfo, tImageJPG* pImageData)
    {
        jpeg_read_header(cinfo,
                         1);
        jpeg_start_decompress(cinfo);
        // Bytes per row are components times width, for example 3 × 640 = 1920. Widening to long
        // keeps the products below from overflowing before they are checked.
        long rowSpan = (long)cinfo->num_components * (long)cinfo->image_width;
        long heightValue = (long)cinfo->image_height;
        // Rejects empty images, sizes that do not fit the int fields, totals that do not fit the
        // uint allocator argument, and an output height taller than the row table. libjpeg writes
        // one table entry per output line, so a taller output would write past the table.
        if (rowSpan <= 0 || heightValue <= 0 ||
            rowSpan > int.MaxValue || heightValue > int.MaxValue ||
            rowSpan * heightValue > uint.MaxValue ||
            heightValue * 4 > uint.MaxValue ||
            (long)cinfo->output_height > heightValue)
        {
            pImageData->data = null;
            return;
        }
        pImageData->rowSpan = (int)rowSpan;
        pImageData->sizeX = (int)cinfo->image_width;
        int imageHeight = (int)heightValue;
        pImageData->sizeY = imageHeight;
        // Allocates one contiguous block for the whole image, for example 1920 × 480 = 921600
        // bytes.
        pImageData->data = (byte*)AllocateBlock((uint)(rowSpan * heightValue));
        if (pImageData->data == null)
        {
            return;
        }
        // Takes one 4-byte entry per row for the table of row pointers passed to
        // jpeg_read_scanlines.
        var pArrayOfPointers = (byte**)AllocateBlock((uint)(heightValue * 4));
        if (pArrayOfPointers == null)
        {
            // Frees the image block and clears data, so a failed call leaves the caller nothing to
            // release.
            FreeBlock(pImageData->data);
            pImageData->data = null;
            return;
        }
        int i = 0;
        if (0 < pImageData->sizeY)
        {
            do
            {
                // Row i starts at data + rowSpan × i, for example row 2 of a 1920-byte-wide image
                // starts at offset 3840.
                pArrayOfPointers[i] = pImageData->data + pImageData->rowSpan * i;
                i = i + 1;
            }
            while (i < pImageData->sizeY);
        }

        int j = 0;
        uint outputHeight = (uint)cinfo->output_height;
        if ((uint)cinfo->output_scanline < outputHeight)
        {
            do
            {
                // jpeg_read_scanlines can return fewer lines than requested, so j accumulates the
                // lines read so far and the next call starts at table entry j and asks only for
                // the remaining outputHeight − j lines.
                j = (int)jpeg_read_scanlines(cinfo,
                                             pArrayOfPointers + j,
                                             outputHeight - (uint)j) + j;
                // Re-reads output_height after each batch, and the loop stops once output_scanline
                // reaches it.
                outputHeight = (uint)cinfo->output_height;
            }
            while ((uint)cinfo->output_scanline < outputHeight);
        }

        // The pointer table is needed only while reading, so it is released here while the image
        // block stays with the caller.
        FreeBlock(pArrayOfPointers);
        jpeg_finish_decompress(cinfo);
    }

    /// <summary>
    /// Copy-constructs self from the whole of _Right.
    /// </summary>
    public static unsafe std.p* StringConstruct(std.p* self, std.p* _Right)
    {
        // bx = 15 selects the inline buffer, because StringPtr uses bv only when bx ≥ 16. It must
        // be set before calling dy, which reads bx to decide whether to delete an old heap block.
        self->bx = 15U;
        self->bw = 0U;
        *((sbyte*)self + 4) = 0;
        // A count of 4294967295 is clamped inside dy to whatever remains of _Right from pos 0, so
        // the whole string is copied.
        dy(self, _Right, 0U, 4294967295U);
        return self;
    }

    /// <summary>
    /// Assigns to self the count characters of _Right from pos, fewer where _Right ends first.
    /// </summary>
    public static unsafe std.p* dy(std.p* self, std.p* _Right, uint pos, uint count)
    {
        uint size = StringSize(_Right);
        if (pos > size)
        {
            pos = size;
        }
        // Takes the smaller of count and the characters left after pos. For example, size 10, pos
        // 3 and the maximum count give n = 7. A pos of 12 is first clamped to 10, giving n = 0 and
        // an empty result.
        uint n = count < size - pos ? count : size - pos;
        // The buffer grows only when n exceeds the current capacity bx; otherwise the existing
        // buffer is reused.
        if (n > self->bx)
        {
            // Only a heap buffer (bx ≥ 16) is deleted, since the inline buffer is part of self.
            if (self->bx >= 16)
            {
                delete(self->bv);
            }
            // Allocates one extra char for the terminator. Because n > bx ≥ 15, the new bx is at
            // least 16 and StringPtr switches to bv.
            self->bv = AllocateChars(n + 1, null);
            self->bx = n;
        }
        // memmove handles the case where _Right is self and the source and destination ranges
        // overlap.
        MoveChars(StringPtr(self), StringConstPtr(_Right) + pos, n);
        self->bw = n;
        // Keeps the string null-terminated after the n copied chars, including when n is 0.
        StringPtr(self)[n] = 0;
        return self;
    }

    public static unsafe uint StringSize(std.p* self) { return self->bw; }

    /// <summary>
    /// bx ≥ 16 means the characters live in the heap block bv; otherwise they start at byte offset
    /// 4 inside self. StringConstPtr applies the same rule.
    /// </summary>
    public static unsafe sbyte* StringPtr(std.p* self) { return self->bx >= 16 ? self->bv : (sbyte*)self + 4; }

    public static unsafe std.ae* AllocatorWrapperConstruct(std.ae* self, std.y* _Al) { return self; }

    public static unsafe std.y* AllocatorConstruct(std.y* self, std.y* source) { return self; }

    public static unsafe sbyte* StringConstPtr(std.p* self) { return self->bx >= 16 ? self->bv : (sbyte*)self + 4; }

    public static unsafe void AllocatorDeallocate(std.y* self, sbyte* _Ptr, uint count) { delete(_Ptr); }

    /// <summary>
    /// Returns one less than the uint maximum, while AllocatorMaxSize returns the full maximum.
    /// </summary>
    public static unsafe uint StringMaxSize(std.p* self) { return 4294967294U; }

    public static unsafe sbyte* AllocatorAllocate(std.y* self, uint _Count) { return (sbyte*)@new(_Count); }

    public static unsafe uint AllocatorMaxSize(std.y* self) { return 4294967295U; }

    public static unsafe sbyte* AllocateChars(uint _Count, sbyte* hint) { return (sbyte*)@new(_Count); }
}
