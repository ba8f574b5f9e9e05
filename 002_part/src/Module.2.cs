using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module
{
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
    public static extern
    uint fwrite(void* buffer, uint size, uint count, _iobuf* stream);

    /// <summary>
    /// Sets the closed state: no file, an empty name and no tables.
    /// </summary>
    public static unsafe GCF* GCFConstruct(GCF* self)
    {
        *self = default;
        return self;
    }

    /// <summary>
    /// Opens a GCF archive of format version 6 and reads the tables that listing and extracting
    /// need. Returns 0 when it is open, 1 when the file cannot be opened, 2 when it is no GCF
    /// archive or ends early, 3 when its format version is not 6. On failure nothing stays open.
    /// </summary>
    public static unsafe int GCFOpen(GCF* self, sbyte* fileName)
    {
        sbyte* mode = stackalloc sbyte[] { (sbyte)'r', (sbyte)'b', 0 };
        self->pFile = fopen(fileName, mode);
        if (self->pFile == null)
        {
            return 1;
        }
        int result = GCFReadTables(self);
        if (result != 0)
        {
            az(self);
            return result;
        }
        // The name is kept terminated even when it is cut at 259 bytes.
        strncpy(self->szFileName, fileName, 259U);
        return 0;
    }

    /// <summary>
    /// Reads the sections in file order, keeping the block entries, the fragmentation map, the
    /// directory entries, the name table and the directory map, and skipping the rest.
    /// </summary>
    public static unsafe int GCFReadTables(GCF* self)
    {
        uint* header = stackalloc uint[14];
        // Header: 1; 1 (a GCF); format version; cache id; cache version; 0; 0; file size; data
        // block size; data block count; checksum.
        if (!GCFRead(self, header, 44U) || header[0] != 1 || header[1] != 1)
        {
            return 2;
        }
        if (header[2] != 6)
        {
            return 3;
        }
        self->uiFileSize = header[7];
        self->uiDataBlockSize = header[8];
        if (!GCFRead(self, header, 32U))
        {
            return 2;
        }
        self->uiBlockEntryCount = header[0];
        self->pBlockEntries = (uint*)GCFReadTable(self, header[0] * 28U);
        // Fragmentation map header: data block count; first unused entry; terminator; checksum.
        if (self->pBlockEntries == null || !GCFRead(self, header, 16U))
        {
            return 2;
        }
        self->uiDataBlockCount = header[0];
        self->uiTerminator = header[2] == 0 ? 0x0000FFFFU : 0xFFFFFFFFU;
        self->pFragmentationMap = (uint*)GCFReadTable(self, header[0] * 4U);
        // Directory header: item count at 3, name table size at 7, info1, copy and local
        // counts at 8, 9 and 10.
        if (self->pFragmentationMap == null || !GCFRead(self, header, 56U))
        {
            return 2;
        }
        self->uiItemCount = header[3];
        uint nameTableSize = header[7];
        // The info1, info2, copy and local entries follow the name table and are skipped.
        uint skipSize = (header[8] + header[3] + header[9] + header[10]) * 4U;
        self->pDirectoryEntries = (uint*)GCFReadTable(self, header[3] * 28U);
        if (self->pDirectoryEntries == null)
        {
            return 2;
        }
        self->pNameTable = (sbyte*)GCFReadTable(self, nameTableSize);
        // The directory map header (1; 0) is skipped along with them.
        if (self->pNameTable == null || fseek(self->pFile, (int)(skipSize + 8U), 1) != 0)
        {
            return 2;
        }
        self->pDirectoryMap = (uint*)GCFReadTable(self, self->uiItemCount * 4U);
        // Checksum header: 1; checksum data size; then the checksum data, skipped.
        if (self->pDirectoryMap == null || !GCFRead(self, header, 8U) ||
            fseek(self->pFile, (int)header[1], 1) != 0)
        {
            return 2;
        }
        // Data block header: cache version; data block count; data block size; first data block
        // offset; data blocks used; checksum.
        if (!GCFRead(self, header, 24U))
        {
            return 2;
        }
        self->uiFirstDataBlockOffset = header[3];
        self->uiDataBlocksUsed = header[4];
        return 0;
    }

    public static unsafe bool GCFRead(GCF* self, void* buffer, uint size)
    {
        return fread(buffer, 1U, size, self->pFile) == size;
    }

    /// <summary>
    /// Reads size bytes into a new malloc'd block, null when the file ends first. One byte more
    /// is allocated so that an empty table is not null either.
    /// </summary>
    public static unsafe void* GCFReadTable(GCF* self, uint size)
    {
        void* table = malloc(size + 1U);
        if (table != null && !GCFRead(self, table, size))
        {
            free(table);
            table = null;
        }
        return table;
    }

    /// <summary>
    /// The open archive's file name, empty while none is open.
    /// </summary>
    public static unsafe sbyte* bb(GCF* self)
    {
        return self->szFileName;
    }

    /// <summary>
    /// Closes the archive and frees its tables. Returns true when one was open.
    /// </summary>
    public static unsafe bool az(GCF* self)
    {
        if (self->pFile == null)
        {
            return false;
        }
        fclose(self->pFile);
        // free ignores the tables that were never read.
        free(self->pBlockEntries);
        free(self->pFragmentationMap);
        free(self->pDirectoryEntries);
        free(self->pNameTable);
        free(self->pDirectoryMap);
        GCFConstruct(self);
        return true;
    }

    public static unsafe sbyte* GCFItemName(GCF* self, uint item)
    {
        return self->pNameTable + self->pDirectoryEntries[item * 7 + 0];
    }

    public static unsafe uint GCFItemSize(GCF* self, uint item)
    {
        return self->pDirectoryEntries[item * 7 + 1];
    }

    /// <summary>
    /// 1 for a file (flag 0x00004000), 0 for a folder.
    /// </summary>
    public static unsafe int GCFItemType(GCF* self, uint item)
    {
        return (self->pDirectoryEntries[item * 7 + 3] & 0x00004000U) != 0 ? 1 : 0;
    }

    /// <summary>
    /// The item's first child, 0 when it has none.
    /// </summary>
    public static unsafe uint GCFFirstItem(GCF* self, uint item)
    {
        return self->pDirectoryEntries[item * 7 + 6];
    }

    /// <summary>
    /// The item's next sibling, 0 when it has none.
    /// </summary>
    public static unsafe uint GCFNextItem(GCF* self, uint item)
    {
        return self->pDirectoryEntries[item * 7 + 5];
    }

    /// <summary>
    /// Writes the bytes of a file item to a new file. Each block entry of the item's chain copies
    /// its run to the run's offset in the output, reading data blocks along the fragmentation
    /// map. Returns false when the output cannot be made or a read or write falls short.
    /// </summary>
    public static unsafe bool GCFExtract(GCF* self, uint item, sbyte* fileName)
    {
        sbyte* mode = stackalloc sbyte[] { (sbyte)'w', (sbyte)'b', 0 };
        _iobuf* output = fopen(fileName, mode);
        if (output == null)
        {
            return false;
        }
        byte* block = (byte*)malloc(self->uiDataBlockSize);
        bool result = block != null;
        uint entry = self->pDirectoryMap[item];
        while (result && entry < self->uiBlockEntryCount)
        {
            // Entry fields: flags; file data offset; file data size; first data block index;
            // next block entry index; previous; directory index.
            uint* blockEntry = self->pBlockEntries + entry * 7;
            uint size = blockEntry[2];
            uint dataBlock = blockEntry[3];
            fseek(output, (int)blockEntry[1], 0);
            while (result && size != 0 && dataBlock < self->uiDataBlockCount && dataBlock != self->uiTerminator)
            {
                // The last block of a run may be read in part.
                uint count = size < self->uiDataBlockSize ? size : self->uiDataBlockSize;
                fseek(self->pFile, (int)(self->uiFirstDataBlockOffset + dataBlock * self->uiDataBlockSize), 0);
                result = fread(block, 1U, count, self->pFile) == count && fwrite(block, 1U, count, output) == count;
                size -= count;
                dataBlock = self->pFragmentationMap[dataBlock];
            }
            entry = blockEntry[4];
        }
        free(block);
        fclose(output);
        return result;
    }
}
