/// <summary>
/// An open GCF archive (format version 6): the file, its name and the tables read from it. The
/// tables hold the file's u32 fields as they are, 7 per block entry and 7 per directory entry.
/// pFile is null while no archive is open.
/// </summary>
public unsafe struct GCF
{
    public _iobuf* pFile;
    public fixed sbyte szFileName[260];
    public uint uiFileSize;
    public uint uiDataBlockSize;
    public uint uiDataBlockCount;
    public uint uiDataBlocksUsed;
    public uint uiFirstDataBlockOffset;
    public uint uiBlockEntryCount;
    public uint* pBlockEntries;
    public uint uiTerminator;
    public uint* pFragmentationMap;
    public uint uiItemCount;
    public uint* pDirectoryEntries;
    public sbyte* pNameTable;
    public uint* pDirectoryMap;
}
