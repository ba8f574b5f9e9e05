using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TG.Terrain;
using TG.Engine.WAD;

namespace TG.Engine
{
	/// <summary>
	/// The texture packages (WADS, one WADFile each, in package order), the six sky textures and
	/// the texture filter. A Texture names a package and an index in it. Every texture is read from
	/// an image file, so a WAD3 file's textures are written out as image files into a temporary
	/// folder when it loads. A texture has a GL texture only between LoadTex and DestroyTex.
	/// </summary>
	public class clsTextures
	{
		#region Variables

		public ArrayList WADS;
		public SkyTexture[] SkyTextures;
		public enmTextureFilter eTextureFilter;
		public Texture tCurrentTexture;

		// The anisotropy the filter sets; 0 while the anisotropic extension is missing.
		private float fAnisotropy;

		private static readonly string[] sImageExtensions = { ".bmp", ".gif", ".jpg", ".jpeg", ".png", ".tga", ".tif", ".tiff" };

		// Minifying and magnifying filter of each enmTextureFilter, in its order. Textures are always
		// built with mipmaps, so a switch only sets these.
		private static readonly int[] iMinFilters = { (int)GL.GL_NEAREST, (int)GL.GL_LINEAR, (int)GL.GL_NEAREST_MIPMAP_NEAREST, (int)GL.GL_NEAREST_MIPMAP_LINEAR,
			(int)GL.GL_LINEAR_MIPMAP_NEAREST, (int)GL.GL_LINEAR_MIPMAP_LINEAR, (int)GL.GL_LINEAR_MIPMAP_LINEAR, (int)GL.GL_LINEAR_MIPMAP_LINEAR };
		private static readonly int[] iMagFilters = { (int)GL.GL_NEAREST, (int)GL.GL_LINEAR, (int)GL.GL_NEAREST, (int)GL.GL_NEAREST,
			(int)GL.GL_LINEAR, (int)GL.GL_LINEAR, (int)GL.GL_LINEAR, (int)GL.GL_LINEAR };

		#endregion

		#region Constructors

		public clsTextures()
		{
			WADS = new ArrayList();
			// Up, down, front, back, right and left.
			SkyTextures = new SkyTexture[6];
			for (int i = 0; i < SkyTextures.Length; i++)
			{
				SkyTextures[i].sFileName = "";
			}
			eTextureFilter = enmTextureFilter.numMipTrilinear;
			tCurrentTexture = new Texture(0, 0);
			fAnisotropy = 0f;
		}

		#endregion

		#region Package Methods

		public string GetWADName(int iWAD)
		{
			return ((WADFile)WADS[iWAD]).sName;
		}

		public string GetWADFullPath(int iWAD)
		{
			return ((WADFile)WADS[iWAD]).sFullPath;
		}

		public enmPackageType GetWADPackageType(int iWAD)
		{
			return ((WADFile)WADS[iWAD]).ePackageType;
		}

		/// <summary>Only a folder loaded with its sub-folders has listings; the rest are flat lists.</summary>
		public bool GetWADHasListing(int iWAD)
		{
			return ((WADFile)WADS[iWAD]).Listings != null;
		}

		public ArrayList GetWADListings(int iWAD)
		{
			return ((WADFile)WADS[iWAD]).Listings;
		}

		/// <summary>
		/// Adds a WAD3 file as the last package, with each of its mip textures written out as a PNG
		/// file. A file that is no WAD3 or cannot be read adds nothing and gives false.
		/// </summary>
		public bool LoadWADFile(GLHandles hHandles, string sFileName)
		{
			WADFile WAD = new WADFile(sFileName, enmPackageType.numWAD);
			WAD.sTempPath = Path.Combine(Path.GetTempPath(), "TG_" + Path.GetRandomFileName());

			try
			{
				using (BinaryReader WADReader = new BinaryReader(File.OpenRead(sFileName)))
				{
					if (Encoding.ASCII.GetString(WADReader.ReadBytes(4)) != "WAD3")
					{
						return false;
					}

					int iLumps = WADReader.ReadInt32();
					WADReader.BaseStream.Seek(WADReader.ReadInt32(), SeekOrigin.Begin);

					// Each directory entry: position, size on disk, size, type, compression,
					// padding and a 16-byte name.
					int[] iPositions = new int[iLumps];
					byte[] bTypes = new byte[iLumps];
					string[] sNames = new string[iLumps];
					for (int i = 0; i < iLumps; i++)
					{
						iPositions[i] = WADReader.ReadInt32();
						WADReader.ReadBytes(8);
						bTypes[i] = WADReader.ReadByte();
						WADReader.ReadBytes(3);
						sNames[i] = Encoding.ASCII.GetString(WADReader.ReadBytes(16)).Split('\0')[0];
					}

					Directory.CreateDirectory(WAD.sTempPath);
					for (int i = 0; i < iLumps; i++)
					{
						// Only mip textures (type 0x43) are textures.
						if (bTypes[i] != 0x43)
						{
							continue;
						}

						WADReader.BaseStream.Seek(iPositions[i] + 16, SeekOrigin.Begin);
						int iWidth = WADReader.ReadInt32();
						int iHeight = WADReader.ReadInt32();
						int iOffset = WADReader.ReadInt32();
						WADReader.ReadBytes(8);
						int iLastOffset = WADReader.ReadInt32();

						WADReader.BaseStream.Seek(iPositions[i] + iOffset, SeekOrigin.Begin);
						byte[] bIndexes = WADReader.ReadBytes(iWidth * iHeight);

						// The palette follows the smallest mip level, an eighth of each side.
						WADReader.BaseStream.Seek(iPositions[i] + iLastOffset + (iWidth / 8) * (iHeight / 8), SeekOrigin.Begin);
						byte[] bPalette = WADReader.ReadBytes(WADReader.ReadInt16() * 3);

						byte[] bPixels = new byte[iWidth * iHeight * 4];
						for (int j = 0; j < bIndexes.Length; j++)
						{
							bPixels[j * 4] = bPalette[bIndexes[j] * 3 + 2];
							bPixels[j * 4 + 1] = bPalette[bIndexes[j] * 3 + 1];
							bPixels[j * 4 + 2] = bPalette[bIndexes[j] * 3];
							bPixels[j * 4 + 3] = 255;
						}

						// Files are named by index, since texture names may hold characters no file
						// name can.
						string sPath = Path.Combine(WAD.sTempPath, WAD.Textures.Count.ToString() + ".png");
						using (Bitmap bit = MakeBitmap(iWidth, iHeight, bPixels))
						{
							bit.Save(sPath, ImageFormat.Png);
						}
						WAD.Textures.Add(new WADTexture(sNames[i], sPath, iWidth, iHeight));
					}
				}
			}
			catch (Exception)
			{
				if (Directory.Exists(WAD.sTempPath))
				{
					Directory.Delete(WAD.sTempPath, true);
				}
				return false;
			}

			WADS.Add(WAD);
			return true;
		}

		/// <summary>
		/// Adds a folder's images as the last package. Loaded with its sub-folders, the package
		/// gets one listing for the folder holding those of its sub-folders, and its textures are
		/// named by their path from the folder (e.g. "rock/granite").
		/// </summary>
		public bool LoadDirectory(GLHandles hHandles, string sPath, bool bRecursive)
		{
			sPath = sPath.TrimEnd('\\', '/');
			if (!Directory.Exists(sPath))
			{
				return false;
			}

			WADFile Folder = new WADFile(sPath, enmPackageType.numDirectory);
			WADDirListing Listing = ListDirectory(hHandles, Folder, sPath, bRecursive);
			if (bRecursive)
			{
				Folder.Listings = new ArrayList();
				Folder.Listings.Add(Listing);
			}

			WADS.Add(Folder);
			return true;
		}

		private WADDirListing ListDirectory(GLHandles hHandles, WADFile Folder, string sPath, bool bRecursive)
		{
			WADDirListing Listing = new WADDirListing(Path.GetFileName(sPath));
			string[] sFiles = Directory.GetFiles(sPath);
			Array.Sort(sFiles);

			foreach (string sFile in sFiles)
			{
				if (Array.IndexOf(sImageExtensions, Path.GetExtension(sFile).ToLower()) == -1)
				{
					continue;
				}

				string sName = sFile.Substring(Folder.sFullPath.Length + 1);
				sName = sName.Substring(0, sName.Length - Path.GetExtension(sName).Length).Replace('\\', '/');

				using (Bitmap bit = LoadImage(hHandles, sFile))
				{
					Listing.Indexes.Add(new Index(Folder.Textures.Count));
					Folder.Textures.Add(new WADTexture(sName, sFile, bit.Width, bit.Height));
				}
			}

			if (bRecursive)
			{
				string[] sDirectories = Directory.GetDirectories(sPath);
				Array.Sort(sDirectories);
				foreach (string sDirectory in sDirectories)
				{
					Listing.Listings.Add(ListDirectory(hHandles, Folder, sDirectory, true));
				}
			}

			return Listing;
		}

		/// <summary>Frees the package's GL textures and written images and removes it from WADS.</summary>
		public void DestroyWADFile(GLHandles hHandles, int iWAD)
		{
			WADFile WAD = (WADFile)WADS[iWAD];

			for (int i = 0; i < WAD.Textures.Count; i++)
			{
				DestroyTex(hHandles, iWAD, i);
			}
			if (WAD.sTempPath != null && Directory.Exists(WAD.sTempPath))
			{
				Directory.Delete(WAD.sTempPath, true);
			}

			WADS.RemoveAt(iWAD);

			// Like the faces, the current texture falls back to (0, 0) when its package goes, and
			// moves down one index with a later package.
			if (tCurrentTexture.bWADFile == iWAD)
			{
				tCurrentTexture = new Texture(0, 0);
			}
			else if (tCurrentTexture.bWADFile > iWAD)
			{
				tCurrentTexture.bWADFile--;
			}
		}

		/// <summary>Swaps the package with the next one, toward the end of WADS.</summary>
		public void MoveWADFileUp(int iWAD)
		{
			SwapWADFiles(iWAD, iWAD + 1);
		}

		/// <summary>Swaps the package with the previous one, toward index 0.</summary>
		public void MoveWADFileDown(int iWAD)
		{
			SwapWADFiles(iWAD, iWAD - 1);
		}

		private void SwapWADFiles(int iWAD, int iOther)
		{
			object WAD = WADS[iWAD];
			WADS[iWAD] = WADS[iOther];
			WADS[iOther] = WAD;

			// The current texture stays on the texture it named.
			if (tCurrentTexture.bWADFile == iWAD)
			{
				tCurrentTexture.bWADFile = (byte)iOther;
			}
			else if (tCurrentTexture.bWADFile == iOther)
			{
				tCurrentTexture.bWADFile = (byte)iWAD;
			}
		}

		#endregion

		#region Texture Methods

		private WADTexture GetTex(int iWAD, int iTexture)
		{
			return (WADTexture)((WADFile)WADS[iWAD]).Textures[iTexture];
		}

		public int GetTextureCount(int iWAD)
		{
			return ((WADFile)WADS[iWAD]).Textures.Count;
		}

		public string GetTextureName(int iWAD, int iTexture)
		{
			return GetTex(iWAD, iTexture).sName;
		}

		public string GetTextureName(Texture tTexture)
		{
			return GetTextureName(tTexture.bWADFile, tTexture.sWADTexture);
		}

		/// <summary>The image file the texture is read from.</summary>
		public string GetTexturePath(int iWAD, int iTexture)
		{
			return GetTex(iWAD, iTexture).sPath;
		}

		public int GetTextureWidth(Texture tTexture)
		{
			return GetTex(tTexture.bWADFile, tTexture.sWADTexture).iWidth;
		}

		public int GetTextureHeight(Texture tTexture)
		{
			return GetTex(tTexture.bWADFile, tTexture.sWADTexture).iHeight;
		}

		/// <summary>The GL texture name to bind, 0 while the texture is not loaded.</summary>
		public uint GetTextureID(Texture tTexture)
		{
			return GetTex(tTexture.bWADFile, tTexture.sWADTexture).uiTexture;
		}

		/// <summary>
		/// Finds the first texture of that name, ignoring case, searching the packages in order.
		/// When there is none, tTexture is (0, 0) and the result false.
		/// </summary>
		public bool GetTextureByName(string sName, out Texture tTexture)
		{
			for (int i = 0; i < WADS.Count; i++)
			{
				for (int j = 0; j < GetTextureCount(i); j++)
				{
					if (String.Compare(GetTextureName(i, j), sName, true) == 0)
					{
						tTexture = new Texture((byte)i, (ushort)j);
						return true;
					}
				}
			}

			tTexture = new Texture(0, 0);
			return false;
		}

		/// <summary>Each texture the terrain's faces show, once, in the order first met.</summary>
		public ArrayList GetUsedTextures(clsTerrain Terrain)
		{
			ArrayList Used = new ArrayList();

			// With no packages loaded the faces show no texture.
			if (WADS.Count == 0)
			{
				return Used;
			}

			for (int x = 0; x < Terrain.iXSize - 1; x++)
			{
				for (int y = 0; y < Terrain.iYSize - 1; y++)
				{
					if (!Used.Contains(Terrain.qQuads[x, y].tTexture))
					{
						Used.Add(Terrain.qQuads[x, y].tTexture);
					}
				}
			}

			return Used;
		}

		public bool GetTextureLoaded(int iWAD, int iTexture)
		{
			return GetTex(iWAD, iTexture).uiTexture != 0;
		}

		/// <summary>Gives the texture a GL texture from its image, unless it has one.</summary>
		public void LoadTex(GLHandles hHandles, int iWAD, int iTexture)
		{
			// With every package removed, the current texture names none.
			if (iWAD >= WADS.Count) return;

			WADTexture Tex = GetTex(iWAD, iTexture);

			if (Tex.uiTexture == 0)
			{
				Tex.uiTexture = UploadImage(hHandles, Tex.sPath);
			}
		}

		public void LoadTex(GLHandles hHandles, Texture tTexture)
		{
			LoadTex(hHandles, tTexture.bWADFile, tTexture.sWADTexture);
		}

		public void DestroyTex(GLHandles hHandles, int iWAD, int iTexture)
		{
			WADTexture Tex = GetTex(iWAD, iTexture);

			if (Tex.uiTexture != 0)
			{
				GL.glDeleteTextures(1, new uint[] { Tex.uiTexture });
				Tex.uiTexture = 0;
			}
		}

		/// <summary>
		/// Sets sky face iSky (0 to 5: up, down, front, back, right, left) to the image file. A name
		/// of no existing file leaves the face without a texture.
		/// </summary>
		public void LoadSky(GLHandles hHandles, string sFileName, int iSky)
		{
			if (SkyTextures[iSky].uiTexture != 0)
			{
				GL.glDeleteTextures(1, new uint[] { SkyTextures[iSky].uiTexture });
			}

			SkyTextures[iSky].sFileName = sFileName;
			SkyTextures[iSky].uiTexture = 0;

			if (File.Exists(sFileName))
			{
				SkyTextures[iSky].uiTexture = UploadImage(hHandles, sFileName);
				// Clamped, so the faces of the box meet without seams.
				GL.glTexParameteri(GL.GL_TEXTURE_2D, GL.GL_TEXTURE_WRAP_S, (int)GL.GL_CLAMP_TO_EDGE);
				GL.glTexParameteri(GL.GL_TEXTURE_2D, GL.GL_TEXTURE_WRAP_T, (int)GL.GL_CLAMP_TO_EDGE);
			}
		}

		/// <summary>
		/// Sets the filter of every loaded texture and sky face. The anisotropic filter needs the
		/// anisotropic extension; without it nothing changes and the result is false.
		/// </summary>
		public bool SwitchFilteringMode(GLHandles hHandles, enmTextureFilter eFilter)
		{
			// Without the extension nothing is read back and the maximum stays 0.
			float[] fMaxAnisotropy = new float[1];
			GL.glGetFloatv(GL.GL_MAX_TEXTURE_MAX_ANISOTROPY_EXT, fMaxAnisotropy);
			if (eFilter == enmTextureFilter.numMipAnisotropic && fMaxAnisotropy[0] < 1f)
			{
				return false;
			}

			eTextureFilter = eFilter;
			fAnisotropy = fMaxAnisotropy[0] < 1f ? 0f : (eFilter == enmTextureFilter.numMipAnisotropic ? fMaxAnisotropy[0] : 1f);

			foreach (WADFile WAD in WADS)
			{
				foreach (WADTexture Tex in WAD.Textures)
				{
					if (Tex.uiTexture != 0)
					{
						SetFilter(Tex.uiTexture);
					}
				}
			}
			foreach (SkyTexture Sky in SkyTextures)
			{
				if (Sky.uiTexture != 0)
				{
					SetFilter(Sky.uiTexture);
				}
			}

			return true;
		}

		/// <summary>Binds the texture and sets the current filter on it.</summary>
		private void SetFilter(uint uiTexture)
		{
			GL.glBindTexture(GL.GL_TEXTURE_2D, uiTexture);
			GL.glTexParameteri(GL.GL_TEXTURE_2D, GL.GL_TEXTURE_MIN_FILTER, iMinFilters[(int)eTextureFilter]);
			GL.glTexParameteri(GL.GL_TEXTURE_2D, GL.GL_TEXTURE_MAG_FILTER, iMagFilters[(int)eTextureFilter]);
			if (fAnisotropy >= 1f)
			{
				GL.glTexParameterf(GL.GL_TEXTURE_2D, GL.GL_TEXTURE_MAX_ANISOTROPY_EXT, fAnisotropy);
			}
		}

		/// <summary>
		/// Makes a GL texture, with mipmaps, of the image file and leaves it bound. Returns its
		/// name.
		/// </summary>
		private uint UploadImage(GLHandles hHandles, string sFileName)
		{
			uint[] uiTexture = new uint[1];

			using (Bitmap bit = LoadImage(hHandles, sFileName))
			{
				BitmapData Data = bit.LockBits(new Rectangle(0, 0, bit.Width, bit.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
				byte[] bPixels = new byte[bit.Width * bit.Height * 4];
				Marshal.Copy(Data.Scan0, bPixels, 0, bPixels.Length);
				bit.UnlockBits(Data);

				// Blue, green, red, alpha in memory, turned into red, green, blue, alpha.
				for (int i = 0; i < bPixels.Length; i += 4)
				{
					byte bBlue = bPixels[i];
					bPixels[i] = bPixels[i + 2];
					bPixels[i + 2] = bBlue;
				}

				GL.glGenTextures(1, uiTexture);
				GL.glBindTexture(GL.GL_TEXTURE_2D, uiTexture[0]);
				GLU.gluBuild2DMipmaps(GL.GL_TEXTURE_2D, 4, bit.Width, bit.Height, GL.GL_RGBA, GL.GL_UNSIGNED_BYTE, bPixels);
			}

			SetFilter(uiTexture[0]);
			return uiTexture[0];
		}

		#endregion

		#region Image Methods

		/// <summary>
		/// Reads an image file: Targa (.tga) or any kind System.Drawing reads. A file that cannot
		/// be read gives a blank 64 x 64 image.
		/// </summary>
		public Bitmap LoadImage(GLHandles hHandles, string sFileName)
		{
			try
			{
				if (Path.GetExtension(sFileName).ToLower() == ".tga")
				{
					Bitmap bitTGA = LoadTGA(sFileName);
					if (bitTGA != null)
					{
						return bitTGA;
					}
				}
				else
				{
					// A copy, so the file is not held open.
					using (Bitmap bit = new Bitmap(sFileName))
					{
						return new Bitmap(bit);
					}
				}
			}
			catch (Exception)
			{
			}

			return new Bitmap(64, 64);
		}

		/// <summary>
		/// Reads a true-colour Targa (type 2, or 10 run-length encoded) of 24 or 32 bits. Other
		/// kinds give null.
		/// </summary>
		private Bitmap LoadTGA(string sFileName)
		{
			byte[] bFile = File.ReadAllBytes(sFileName);
			int iType = bFile[2];
			int iWidth = bFile[12] | bFile[13] << 8;
			int iHeight = bFile[14] | bFile[15] << 8;
			int iBytes = bFile[16] / 8;
			bool bTopDown = (bFile[17] & 0x20) != 0;

			if ((iType != 2 && iType != 10) || (iBytes != 3 && iBytes != 4))
			{
				return null;
			}

			byte[] bPixels = new byte[iWidth * iHeight * 4];
			int iPos = 18 + bFile[0];
			int iRun = 0;
			bool bRepeat = false;

			for (int i = 0; i < iWidth * iHeight; i++)
			{
				// A packet's header: high bit set repeats the next pixel, else raw pixels follow;
				// the low 7 bits + 1 count them.
				if (iType == 10 && iRun == 0)
				{
					bRepeat = (bFile[iPos] & 0x80) != 0;
					iRun = (bFile[iPos] & 0x7F) + 1;
					iPos++;
				}

				// Rows are stored bottom-up unless the descriptor says top-down.
				int iRow = bTopDown ? i / iWidth : iHeight - 1 - i / iWidth;
				int iDest = (iRow * iWidth + i % iWidth) * 4;
				bPixels[iDest] = bFile[iPos];
				bPixels[iDest + 1] = bFile[iPos + 1];
				bPixels[iDest + 2] = bFile[iPos + 2];
				bPixels[iDest + 3] = iBytes == 4 ? bFile[iPos + 3] : (byte)255;

				if (iType == 10)
				{
					iRun--;
				}
				if (iType != 10 || !bRepeat || iRun == 0)
				{
					iPos += iBytes;
				}
			}

			return MakeBitmap(iWidth, iHeight, bPixels);
		}

		/// <summary>A bitmap of top-down rows of blue, green, red, alpha bytes.</summary>
		private static Bitmap MakeBitmap(int iWidth, int iHeight, byte[] bPixels)
		{
			Bitmap bit = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppArgb);
			BitmapData Data = bit.LockBits(new Rectangle(0, 0, iWidth, iHeight), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			Marshal.Copy(bPixels, 0, Data.Scan0, bPixels.Length);
			bit.UnlockBits(Data);
			return bit;
		}

		#endregion
	}
}
