/*
 * Writes a WAD3 package and Targa images in memory and checks that clsTextures loads them. It
 * tests names, sizes, the bitmap files written for each texture, both Targa row orders with and
 * without run-length packing, and folder loading with subfolders. MakeWAD gives every texture a
 * height of 8 and a palette that cycles through the four colours of Palette, so a test picks a
 * colour by its index.
 */
extern alias TG;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using TG::TG.Engine;
using TG::TG.Engine.WAD;
using Xunit;

public class TexturesTests
{
	// Palette entries 1, 2 and 3 are red, green and blue.
	static readonly Color[] Palette = { Color.Black, Color.FromArgb(255, 0, 0), Color.FromArgb(0, 255, 0), Color.FromArgb(0, 0, 255) };

	/// <summary>A WAD3 file of mip textures; pixel (x, y) of each is the palette index it gives.</summary>
	internal static byte[] MakeWAD(string[] sNames, int[] iWidths, Func<int, int, int, byte> Pixel)
	{
		MemoryStream Stream = new MemoryStream();
		BinaryWriter Writer = new BinaryWriter(Stream);
		int[] iPositions = new int[sNames.Length];

		Writer.Write(Encoding.ASCII.GetBytes("WAD3"));
		Writer.Write(sNames.Length);
		Writer.Write(0);
		for (int t = 0; t < sNames.Length; t++)
		{
			// Height is fixed at 8, so mip level 0 holds width * 8 bytes.
			int iWidth = iWidths[t], iSize = iWidth * 8;
			iPositions[t] = (int)Stream.Position;
			Writer.Write(Encoding.ASCII.GetBytes(sNames[t].PadRight(16, '\0')));
			Writer.Write(iWidth);
			Writer.Write(8);
			// Offsets count from the texture's own start: 40 header bytes, then each mip a quarter
			// of the one before. For width 8 (64 bytes) they are 40, 104, 120 and 124.
			int[] iOffsets = { 40, 40 + iSize, 40 + iSize * 5 / 4, 40 + iSize * 21 / 16 };
			foreach (int iOffset in iOffsets)
				Writer.Write(iOffset);
			for (int y = 0; y < 8; y++)
				for (int x = 0; x < iWidth; x++)
					Writer.Write(Pixel(t, x, y));
			// The four mips together take iSize * 85 / 64 bytes. Only level 0 holds pixels, and
			// the rest is zeros: 21 bytes for a 64-byte texture.
			Writer.Write(new byte[iSize * 85 / 64 - iSize]);
			Writer.Write((short)256);
			for (int i = 0; i < 256; i++)
			{
				// The 256-entry palette repeats Palette, so index 5 is red again. The pixel
				// callbacks here use only indexes 1 to 3.
				Color c = Palette[i % Palette.Length];
				Writer.Write(new byte[] { c.R, c.G, c.B });
			}
		}

		int iDirectory = (int)Stream.Position;
		for (int t = 0; t < sNames.Length; t++)
		{
			Writer.Write(iPositions[t]);
			Writer.Write(0);
			Writer.Write(0);
			Writer.Write(new byte[] { 0x43, 0, 0, 0 });
			Writer.Write(Encoding.ASCII.GetBytes(sNames[t].PadRight(16, '\0')));
		}
		// Byte 8 follows the magic and the count. There the directory offset, written as 0 before,
		// is set now that it is known.
		Stream.Position = 8;
		Writer.Write(iDirectory);
		return Stream.ToArray();
	}

	[Fact]
	public void WADPackageLoadsListsItsTexturesAndWritesTheirImages()
	{
		string sWAD = Path.GetTempFileName();
		// "RED" is 8 x 8 of index 1; "{GRID" is 16 x 8, green on the left half, blue on the right.
		File.WriteAllBytes(sWAD, MakeWAD(new[] { "RED", "{GRID" }, new[] { 8, 16 }, (t, x, y) => (byte)(t == 0 ? 1 : x < 8 ? 2 : 3)));
		clsTextures Textures = new clsTextures();

		Assert.True(Textures.LoadWADFile(new TG::GLHandles(), sWAD));
		Assert.Equal(2, Textures.GetTextureCount(0));
		Assert.Equal(new[] { "RED", "{GRID" }, new[] { Textures.GetTextureName(0, 0), Textures.GetTextureName(new Texture(0, 1)) });
		Assert.Equal(16, Textures.GetTextureWidth(new Texture(0, 1)));
		Assert.Equal(8, Textures.GetTextureHeight(new Texture(0, 1)));
		// GetTexturePath gives an image file written for each texture, which is read back here to
		// check palette lookup and pixel placement.
		using (Bitmap bitRed = new Bitmap(Textures.GetTexturePath(0, 0)))
		using (Bitmap bitGrid = new Bitmap(Textures.GetTexturePath(0, 1)))
		{
			Assert.Equal(Palette[1].ToArgb(), bitRed.GetPixel(3, 5).ToArgb());
			Assert.Equal(Palette[2].ToArgb(), bitGrid.GetPixel(7, 0).ToArgb());
			Assert.Equal(Palette[3].ToArgb(), bitGrid.GetPixel(8, 7).ToArgb());
		}
		File.Delete(sWAD);
	}

	static byte[] Targa(byte bType, byte bBits, byte bDescriptor, params byte[] bData)
	{
		// Standard 18-byte Targa header with no ID or colour map, a width of 3 and a height of 2
		// (little-endian at bytes 12 and 14), then bits per pixel and the descriptor.
		List<byte> bFile = new List<byte> { 0, 0, bType, 0, 0, 0, 0, 0, 0, 0, 0, 0, 3, 0, 2, 0, bBits, bDescriptor };
		bFile.AddRange(bData);
		return bFile.ToArray();
	}

	/// <summary>
	/// The plain file uses descriptor 0x00, with the bottom row stored first. The run-length file
	/// uses 0x20, with the top row first. Both must give the same bitmap.
	/// </summary>
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void TargaLoadsPlainBottomUpAndRunLengthTopDown(bool bRLE)
	{
		// 3 x 2, stored B, G, R[, A]: top row red, red, green; bottom row blue.
		byte[] bFile = bRLE
			? Targa(10, 32, 0x20, 0x81, 0, 0, 255, 255, 0x00, 0, 255, 0, 255, 0x82, 255, 0, 0, 255)
			: Targa(2, 24, 0x00, 255, 0, 0, 255, 0, 0, 255, 0, 0, 0, 0, 255, 0, 0, 255, 0, 255, 0);
		string sFile = Path.GetTempFileName() + ".tga";
		File.WriteAllBytes(sFile, bFile);

		using (Bitmap bit = new clsTextures().LoadImage(new TG::GLHandles(), sFile))
		{
			Assert.Equal(new Size(3, 2), bit.Size);
			Assert.Equal(Palette[1].ToArgb(), bit.GetPixel(1, 0).ToArgb());
			Assert.Equal(Palette[2].ToArgb(), bit.GetPixel(2, 0).ToArgb());
			Assert.Equal(Palette[3].ToArgb(), bit.GetPixel(0, 1).ToArgb());
			Assert.Equal(Palette[3].ToArgb(), bit.GetPixel(2, 1).ToArgb());
		}
		File.Delete(sFile);
	}

	[Fact]
	public void FolderLoadedWithSubFoldersListsEachFolder()
	{
		string sFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(Path.Combine(sFolder, "rock"));
		// Eighteen zero bytes are the 3 x 2 pixels of a 24-bit image. readme.txt is not an image,
		// so the count below is 2.
		File.WriteAllBytes(Path.Combine(Path.Combine(sFolder, "rock"), "granite.tga"), Targa(2, 24, 0, new byte[18]));
		new Bitmap(4, 4).Save(Path.Combine(sFolder, "grass.png"));
		File.WriteAllText(Path.Combine(sFolder, "readme.txt"), "");
		clsTextures Textures = new clsTextures();

		// With subfolders on, each folder becomes its own listing. Names are paths without
		// extensions, such as "rock/granite".
		Assert.True(Textures.LoadDirectory(new TG::GLHandles(), sFolder, true));
		WADDirListing Root = (WADDirListing)Textures.GetWADListings(0)[0];
		WADDirListing Rock = (WADDirListing)Root.Listings[0];
		Assert.Equal("grass", Textures.GetTextureName(0, ((Index)Root.Indexes[0]).iIndex));
		Assert.Equal("rock", Rock.sDirName);
		Assert.Equal("rock/granite", Textures.GetTextureName(0, ((Index)Rock.Indexes[0]).iIndex));
		Assert.Equal(2, Textures.GetTextureCount(0));
		Directory.Delete(sFolder, true);
	}
}
