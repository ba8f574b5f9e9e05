/*
 * Saves the current terrain to a binary TGM file, loads one back into the engine, and keeps a
 * most-recently-used list of such files. Saving and loading walk the same fixed layout in the same
 * order: a length-prefixed "TGM300" signature, a 12-byte size header, every vertex, then every
 * quad's texture name and texture data. Loading resizes the generation settings from the header,
 * rebuilds the terrain between StartNewTerrain and EndNewTerrain, then overwrites the generated
 * points with the stored ones. A successful save or load records the path as the current file and
 * moves it to the head of the recent list, which UpdateRecentFiles trims and turns into menu
 * items.
 */
using System;
using System.IO;
using TG.Terrain;
using TG.Engine;
using System.Windows.Forms;
using System.Collections;

namespace TG.File_IO
{
    public class clsTGM
    {
        private clsEngine Engine;       // Engine reference
        /// <summary>
        /// Empty string means no file is associated; it is set only after a save or load fully
        /// succeeds, and GetAppTitle shows "untitled.tgm" while it is empty.
        /// </summary>
        private string sCurrentFileName;
        /// <summary>
        /// Holds path strings with the most recent at index 0; AddRecentFile never shortens it,
        /// only TrimRecentFiles does.
        /// </summary>
        private ArrayList RecentFiles;

        #region TGM Header Storage Structure

        /// <summary>
        /// On disk this is 12 bytes straight after the signature: two little-endian int32 sizes
        /// then one float.
        /// </summary>
        private struct TGMHeader300
        {
            /// <summary>
            /// Sizes count vertices, so a grid of iXSize by iYSize vertices has (iXSize - 1) by
            /// (iYSize - 1) quads.
            /// </summary>
            public int iXSize;
            public int iYSize;
            public float fLength;

            public TGMHeader300(int iXSize, int iYSize, float fLength)
            {
                this.iXSize = iXSize;
                this.iYSize = iYSize;
                this.fLength = fLength;
            }
        }

        #endregion

        #region External Accessors

        public string FileName
        {
            get
            {
                return sCurrentFileName;
            }
        }

        public int RecentFilesCount
        {
            get
            {
                return RecentFiles.Count;
            }
        }

        #endregion

        #region Constructor

        public clsTGM(clsEngine pEngine)
        {
            Engine = pEngine;
            sCurrentFileName = "";
            RecentFiles = new ArrayList();
        }

        #endregion

        #region Saving TGM file

        /// <summary>
        /// Returns false after showing a message box on any failure, so callers only need the flag.
        /// </summary>
        public bool SaveTGMFile(string sFileName)
        {
            BinaryWriter TGMFile;

            try
            {
                // FileMode.Create truncates an existing file, so the old contents are gone as soon
                // as this succeeds.
                TGMFile = new BinaryWriter(new FileStream(sFileName, FileMode.Create, FileAccess.Write));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Terrain Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            TGMHeader300 Header300 = new TGMHeader300(Engine.Terrain.iXSize, Engine.Terrain.iYSize, Engine.Terrain.fLength);

            try
            {
                // Written as an int32 length of 6 followed by six ASCII bytes, which OpenTGMFile
                // reads back and compares exactly.
                WriteString(TGMFile, "TGM300");
                WriteHeader300(TGMFile, Header300);

                // Order is x outer, y inner, and OpenTGMFile must read in the same order; each
                // vertex takes 13 bytes (three floats plus a one-byte bool).
                for (int x = 0; x < Engine.Terrain.iXSize; x++)
                {
                    for (int y = 0; y < Engine.Terrain.iYSize; y++)
                    {
                        WriteVertex(TGMFile, Engine.Terrain.vVertices[x, y].vVertex);
                        TGMFile.Write(Engine.Terrain.vVertices[x, y].bLocked);
                    }
                }

                // Handle case where no textures are loaded (stop writing texture name)
                if (Engine.Textures.WADS.Count == 0)
                {
                    // A bare zero length is what WriteString would emit for an empty name, so
                    // ReadString returns "" and loading leaves that quad's texture unchanged.
                    for (int x = 0; x < Engine.Terrain.iXSize - 1; x++)
                    {
                        for (int y = 0; y < Engine.Terrain.iYSize - 1; y++)
                        {
                            TGMFile.Write(Convert.ToInt32(0));
                            WriteTexData(TGMFile, Engine.Terrain.qQuads[x, y].dTexture);
                        }
                    }
                }
                else
                {
                    // Example: a 65 by 65 vertex grid writes 64 by 64 = 4096 name and texture-data
                    // records here.
                    for (int x = 0; x < Engine.Terrain.iXSize - 1; x++)
                    {
                        for (int y = 0; y < Engine.Terrain.iYSize - 1; y++)
                        {
                            WriteString(TGMFile, Engine.Textures.GetTextureName(Engine.Terrain.qQuads[x, y].tTexture));
                            WriteTexData(TGMFile, Engine.Terrain.qQuads[x, y].dTexture);
                        }
                    }
                }

                // Reached only after every record was written, so a failed save leaves the current
                // file name and recent list untouched.
                sCurrentFileName = sFileName;
                AddRecentFile(sFileName);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Terrain Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The partly written file stays on disk after this close.
                TGMFile.Close();
                return false;
            }

            TGMFile.Close();
            return true;
        }

        #endregion

        #region Opening TGM file

        /// <summary>
        /// Returns true only when the signature matches, the header is read, GeneratePoints
        /// succeeds and all records are read; missing textures still count as success.
        /// </summary>
        public bool OpenTGMFile(string sFileName)
        {
            BinaryReader TGMFile;

            try
            {
                TGMFile = new BinaryReader(new FileStream(sFileName, FileMode.Open, FileAccess.Read));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Terrain Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            string sHeader;
            try
            {
                sHeader = ReadString(TGMFile);
                // Any other signature, including one whose length is out of ReadString's range and
                // so reads as "", is rejected before the terrain is touched.
                if (sHeader != "TGM300")
                {
                    MessageBox.Show("The file you are trying to open is not a valid TGM file.", "Terrain Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    TGMFile.Close();
                    return false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Terrain Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TGMFile.Close();
                return false;
            }

            try
            {
                TGMHeader300 Header300 = ReadHeader300(TGMFile);

                // The header stores vertex counts while the generation settings take quad counts;
                // a stored 65 becomes 64 here, and GeneratePoints then yields 65 vertices again.
                Engine.Config.Generation.GeneratePoints.iXLength = Header300.iXSize - 1;
                Engine.Config.Generation.GeneratePoints.iYLength = Header300.iYSize - 1;
                Engine.Config.Generation.GeneratePoints.fSize = Header300.fLength;

                // StartNewTerrain must be matched by exactly one EndNewTerrain on each path that
                // reaches it, the exception path below included.
                Engine.StartNewTerrain();

                // The current texture is passed so generated quads start with it; quads whose
                // stored name is empty keep whatever generation gave them.
                if (Engine.Terrain.GeneratePoints(Engine.Config.Generation.GeneratePoints.iXLength, Engine.Config.Generation.GeneratePoints.iYLength, Engine.Config.Generation.GeneratePoints.fSize, Engine.Textures.tCurrentTexture))
                {
                    for (int x = 0; x < Engine.Terrain.iXSize; x++)
                    {
                        for (int y = 0; y < Engine.Terrain.iYSize; y++)
                        {
                            // Generated positions and lock flags are discarded in favour of the
                            // stored ones.
                            Engine.Terrain.vVertices[x, y].vVertex = ReadVertex(TGMFile);
                            Engine.Terrain.vVertices[x, y].bLocked = TGMFile.ReadBoolean();
                        }
                    }

                    string tempName;
                    // Combined with &= so one missing texture turns it false while the rest of the
                    // file is still read.
                    bool allLoaded = true;

                    for (int x = 0; x < Engine.Terrain.iXSize - 1; x++)
                    {
                        for (int y = 0; y < Engine.Terrain.iYSize - 1; y++)
                        {
                            tempName = ReadString(TGMFile);

                            // The texture data is read whether or not a name was present, keeping
                            // the stream aligned with the saved layout.
                            if (tempName.Length != 0)
                            {
                                allLoaded &= Engine.Textures.GetTextureByName(tempName, out Engine.Terrain.qQuads[x, y].tTexture);
                            }
                            Engine.Terrain.qQuads[x, y].dTexture = ReadTexData(TGMFile);
                        }
                    }

                    // The terrain is kept and the method still returns true; only a notice is
                    // shown.
                    if (!allLoaded)
                    {
                        MessageBox.Show("Some textures contained in the TGM file could not be found in the currently loaded texture packages.\n" +
                            "To fix this please load the necessary texture packages then reload the TGM file.", "Terrain Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    sCurrentFileName = sFileName;
                    AddRecentFile(sFileName);

                    Engine.EndNewTerrain(true);

                    TGMFile.Close();
                    return true;
                }

                Engine.EndNewTerrain(false);
                TGMFile.Close();
                return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Terrain Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A read that failed after StartNewTerrain ends the new terrain as failed.
                if (!Engine.bStartRendering)
                    Engine.EndNewTerrain(false);
                TGMFile.Close();
                return false;
            }
        }

        #endregion

        #region Saving and Loading individual structures:

        // Strings
        private void WriteString(BinaryWriter File, string sString)
        {
            // The prefix counts characters, which equals the byte count because ASCII encodes one
            // byte per character; characters outside ASCII are written as '?'.
            File.Write(sString.Length);
            if (sString.Length > 0)
                File.Write(System.Text.Encoding.ASCII.GetBytes(sString));
        }

        private string ReadString(BinaryReader File)
        {
            int StringLength = File.ReadInt32();

            // A zero length returns "" without reading further, matching the bare zero written for
            // quads without a texture name.
            if (StringLength > 0 && StringLength < 256)
            {
                return System.Text.Encoding.ASCII.GetString(File.ReadBytes(StringLength));
            }
            else
            {
                return "";
            }
        }

        // TGM Header
        private void WriteHeader300(BinaryWriter File, TGMHeader300 Header300)
        {
            File.Write(Header300.iXSize);
            File.Write(Header300.iYSize);
            File.Write(Header300.fLength);
        }

        private TGMHeader300 ReadHeader300(BinaryReader File)
        {
            // C# evaluates arguments left to right, so the reads happen in the written order X
            // size, Y size, length.
            return new TGMHeader300(File.ReadInt32(), File.ReadInt32(), File.ReadSingle());
        }

        // Vectors
        private void WriteVertex(BinaryWriter File, Vertex Vertex)
        {
            File.Write(Vertex.X);
            File.Write(Vertex.Y);
            File.Write(Vertex.Z);
        }

        private Vertex ReadVertex(BinaryReader File)
        {
            // Left-to-right argument evaluation keeps the read order X, Y, Z identical to
            // WriteVertex.
            return new Vertex(File.ReadSingle(), File.ReadSingle(), File.ReadSingle());
        }

        // TexCoords
        private void WriteTexCoord(BinaryWriter File, TexCoord TexCoord)
        {
            File.Write(TexCoord.U);
            File.Write(TexCoord.V);
        }

        private TexCoord ReadTexCoord(BinaryReader File)
        {
            return new TexCoord(File.ReadSingle(), File.ReadSingle());
        }

        // TTextureData
        private void WriteTexData(BinaryWriter File, TTextureData dTexture)
        {
            // Each record is 20 bytes: offset U and V, scale U and V, then rotation.
            WriteTexCoord(File, dTexture.cOffset);
            WriteTexCoord(File, dTexture.cScale);
            File.Write(dTexture.fRotation);
        }

        private TTextureData ReadTexData(BinaryReader File)
        {
            TTextureData dTexture = new TTextureData();

            // Corner coordinates are not stored in the file; a fresh four-element array is
            // allocated so the structure has one to fill.
            dTexture.cCoord = new TexCoord[4];
            dTexture.cOffset = ReadTexCoord(File);
            dTexture.cScale = ReadTexCoord(File);
            dTexture.fRotation = File.ReadSingle();

            return dTexture;
        }

        #endregion

        #region Handle Recent Files

        public string GetRecentFile(int iIndex)
        {
            return (string)RecentFiles[iIndex];
        }

        public void AddRecentFile(string sFileName)
        {
            // see if already in the list; if it is, move to head (turns into MRU list) else add to head
            for (int i = 0; i < RecentFiles.Count; i++)
            {
                // Comparison ignores case, so "Hill.tgm" matches an entry "hill.tgm".
                if (GetRecentFile(i).ToLower() == sFileName.ToLower())
                {
                    // Already the most recent entry, so the list and its casing stay as they are.
                    if (i == 0)
                        return;

                    RecentFiles.RemoveAt(i);
                    // The entry is reinserted with the new casing; example: [a, b, c] plus "B"
                    // becomes [B, a, c].
                    RecentFiles.Insert(0, sFileName);
                    return;
                }
            }

            RecentFiles.Insert(0, sFileName);
        }

        private void TrimRecentFiles()
        {
            // Removes from the tail, so the oldest entries go first; with a limit of 4 and six
            // entries, the last two are dropped, and the Count > 0 test stops the loop at empty
            // even for a negative limit.
            while (RecentFiles.Count > 0 && RecentFiles.Count > Engine.Config.General.iRecentMapCount)
            {
                RecentFiles.RemoveAt(RecentFiles.Count - 1);
            }
        }

        /// <summary>
        /// Rebuilds the menu from scratch each call, so it must be called again after any save or
        /// load to show the new order.
        /// </summary>
        public void UpdateRecentFiles(MenuItem Menu, MenuItem Bar, System.EventHandler Handler)
        {
            TrimRecentFiles();

            Menu.MenuItems.Clear();
            // With no recent files both the submenu and its separator bar are hidden.
            Menu.Visible = RecentFiles.Count > 0;
            Bar.Visible = Menu.Visible;

            for (int i = 0; i < RecentFiles.Count; i++)
            {
                // Every item shares one handler and carries the full path as its text, so the
                // handler tells files apart by the item's text.
                Menu.MenuItems.Add(new MenuItem(GetRecentFile(i), Handler));
            }
        }

        public string GetAppTitle()
        {
            // FileInfo.Name drops the directory, so "maps\hill.tgm" shows as "hill.tgm".
            return ((FileName.Length == 0) ? "untitled.tgm" : new FileInfo(FileName).Name) + " - Sam's Mega 3D Terrain Generator";
        }

        #endregion

        public void ResetCurrentFileName()
        {
            // Makes the title fall back to "untitled.tgm"; the recent list is left as it is.
            sCurrentFileName = "";
        }
    }
}
