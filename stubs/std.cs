// Stand-in: declarations of the C++ standard library types that 002_part/src/Module.cs names,
// with only the members the code uses.
using System.Runtime.InteropServices;

namespace std
{
    public struct _Lockit { }
    public struct _String_base { }
    public struct o { }
    public struct y { }
    public struct ae { }
    public struct _Timevec { }
    public struct locale { }

    /// <summary>A string: characters inline at offset 4 while bx (capacity) is below 16, else at bv.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public unsafe struct p
    {
        [FieldOffset(4)] public sbyte* bv;
        [FieldOffset(20)] public uint bw;
        [FieldOffset(24)] public uint bx;
    }
}
