/*
 * Tests the terrain save, open and export code against one small, known terrain: nine vertices
 * whose heights follow 10x + y, so every expected coordinate can be worked out by hand. A
 * recording subclass catches the triangles and the surface plane that ExportTerrain passes to
 * ExportBrush, to check how each quad is split. The format tests write to a temporary file and
 * then count its lines or read back its bytes. The extern alias TG lets the tests reach the
 * program's own TG namespaces.
 */
extern alias TG;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using TG::TG;
using TG::TG.Engine;
using TG::TG.File_IO;
using Xunit;

public class ExportTests
{
	// 2 by 2 quads of 64 units centred on the origin, made as clsTGM.OpenTGMFile makes one;
	// vertex (x, y) is 10x + y high, so (-64, -64) is lowest (0) and (64, 64) highest (22).
	static clsEngine MakeEngine()
	{
		clsEngine Engine = new clsEngine(new clsConfig());
		Engine.StartNewTerrain();
		Engine.Terrain.GeneratePoints(2, 2, 64, Engine.Textures.tCurrentTexture);
		// The loops run to 3 because 2 by 2 quads have 3 by 3 vertices. For example, vertex (2,
		// 1), at x 64 and y 0, gets 10 × 2 + 1 = 21.
		for (int x = 0; x < 3; x++)
			for (int y = 0; y < 3; y++)
				Engine.Terrain.vVertices[x, y].vVertex.Z = 10 * x + y;
		Engine.EndNewTerrain(true);
		return Engine;
	}

	static string Export(clsExport Exporter, string sExtension)
	{
		// GetTempFileName creates an empty file with a unique name. Adding the extension gives a
		// fresh path beside it for each export.
		string sFile = Path.GetTempFileName() + sExtension;
		Exporter.Export(sFile);
		return File.ReadAllText(sFile);
	}

	static int Count(string sText, string sPattern)
	{
		// Multiline lets ^ and $ match at every line, but $ matches only before '\n'. The counts
		// therefore expect lines that end in '\n' alone.
		return Regex.Matches(sText, sPattern, RegexOptions.Multiline).Count;
	}

	// Records the triangles ExportTerrain hands on
	class Recorder : clsExport
	{
		/// <summary>
		/// Holds one entry per ExportBrush call, in call order. fPlain keeps only the value from
		/// the last call.
		/// </summary>
		public List<Vertex[]> Triangles = new List<Vertex[]>();
		public float fPlain;

		public Recorder(clsEngine Engine) : base(Engine) { }

		/// <summary>
		/// ExportTerrain is given a null writer, which this recorder's ExportBrush never uses.
		/// </summary>
		public override void Export(string sFileName) { ExportTerrain(null); }

		protected override void ExportBrush(BinaryWriter File, ExportColor Color, string sTexture, TTextureData dTexture, Vertex v1, Vertex v2, Vertex v3, float fSurfacePlain)
		{
			Triangles.Add(new Vertex[] { v1, v2, v3 });
			fPlain = fSurfacePlain;
		}
	}

	[Fact]
	public void TGM_SaveThenOpen_BringsBackTheTerrain()
	{
		// a package of two images, "a" and "b", loaded in both engines
		string sFolder = MainWindowTests.ImageFolder("a", "b");
		clsEngine Engine = MakeEngine();
		Engine.Textures.LoadDirectory(Engine.hHandles, sFolder, false);
		Engine.Terrain.qQuads[1, 1].tTexture = new Texture(0, 1);
		Engine.Terrain.vVertices[1, 2].bLocked = true;
		Engine.Terrain.qQuads[1, 0].dTexture.cOffset.U = 8;
		Engine.Terrain.qQuads[1, 0].dTexture.cScale.V = 2;
		Engine.Terrain.qQuads[1, 0].dTexture.fRotation = 90;
		string sFile = Path.GetTempFileName() + ".tgm";
		Assert.True(new clsTGM(Engine).SaveTGMFile(sFile));

		clsEngine Other = new clsEngine(new clsConfig());
		Other.Textures.LoadDirectory(Other.hHandles, sFolder, false);
		clsTGM TGM = new clsTGM(Other);
		Assert.True(TGM.OpenTGMFile(sFile));
		Assert.Equal(sFile, TGM.FileName);
		Assert.Equal(3, Other.Terrain.iXSize);
		// 21 is 10 × 2 + 1, the height MakeEngine gave vertex (2, 1).
		Assert.Equal(21f, Other.Terrain.vVertices[2, 1].vVertex.Z);
		Assert.True(Other.Terrain.vVertices[1, 2].bLocked);
		Assert.False(Other.Terrain.vVertices[2, 2].bLocked);
		Assert.Equal(8f, Other.Terrain.qQuads[1, 0].dTexture.cOffset.U);
		Assert.Equal(2f, Other.Terrain.qQuads[1, 0].dTexture.cScale.V);
		Assert.Equal(90f, Other.Terrain.qQuads[1, 0].dTexture.fRotation);
		Assert.Equal("b", Other.Textures.GetTextureName(Other.Terrain.qQuads[1, 1].tTexture));
		Assert.Equal("a", Other.Textures.GetTextureName(Other.Terrain.qQuads[0, 1].tTexture));

		// A file cut short is refused with a message, and the new terrain it began is ended.
		byte[] bFile = File.ReadAllBytes(sFile);
		// Keeps only the first half of the saved bytes, so reading runs out of data partway
		// through.
		File.WriteAllBytes(sFile, bFile.Take(bFile.Length / 2).ToArray());
		// DialogTests.CloseMessageBox closes the message box, so the failed open can return false.
		MainWindowTests.Click(() => Assert.False(TGM.OpenTGMFile(sFile)), DialogTests.CloseMessageBox);
		Assert.True(Other.bStartRendering);
	}

	[Theory]
	[InlineData(enmExportStyle.numForward, true, true)]
	[InlineData(enmExportStyle.numBackward, false, false)]
	[InlineData(enmExportStyle.numCross, true, false)]
	public void ExportTerrain_SplitsEachQuadAsTheStyleSays(enmExportStyle eStyle, bool bFirstForward, bool bThirdForward)
	{
		clsEngine Engine = MakeEngine();
		Engine.Config.Exportation.eExportStyle = eStyle;
		Recorder Recorder = new Recorder(Engine);
		Recorder.Export(null);

		// quads come x outer, y inner, two triangles each; a forward split's first triangle
		// holds the quad's far corner
		Assert.Equal(8, Recorder.Triangles.Count);
		// Triangles[0] is the first triangle of quad (0, 0), whose far corner is vertex (1, 1).
		// Triangles[4] is the first triangle of the third quad, (1, 0), whose far corner is vertex
		// (2, 1). Cross splits these two quads in opposite ways.
		Assert.Equal(bFirstForward, Recorder.Triangles[0].Contains(Engine.Terrain.vVertices[1, 1].vVertex));
		Assert.Equal(bThirdForward, Recorder.Triangles[4].Contains(Engine.Terrain.vVertices[2, 1].vVertex));
	}

	[Fact]
	public void ExportTerrain_BestFitSplitsAlongTheCloserHeights()
	{
		clsEngine Engine = MakeEngine();
		Engine.Config.Exportation.eExportStyle = enmExportStyle.numBestFit;
		Engine.Terrain.vVertices[2, 0].vVertex.Z = 100;
		Recorder Recorder = new Recorder(Engine);
		Recorder.Export(null);

		// quad (0, 0): 0 to 11 against 10 to 1; quad (1, 0): 10 to 21 against 100 to 11
		Assert.DoesNotContain(Engine.Terrain.vVertices[1, 1].vVertex, Recorder.Triangles[0]);
		Assert.Contains(Engine.Terrain.vVertices[2, 1].vVertex, Recorder.Triangles[4]);
	}

	[Theory]
	[InlineData(enmExportSurface.numTop, -16f)]
	[InlineData(enmExportSurface.numBottom, 38f)]
	public void ExportTerrain_BrushesReachPastTheSurfaceOnItsSide(enmExportSurface eSurface, float fPlain)
	{
		clsEngine Engine = MakeEngine();
		Engine.Config.Exportation.eExportSurface = eSurface;
		Recorder Recorder = new Recorder(Engine);
		Recorder.Export(null);

		// Heights run from 0 to 22, so -16 lies 16 below the lowest point and 38 lies 16 above the
		// highest.
		Assert.Equal(fPlain, Recorder.fPlain);
	}

	[Fact]
	public void MAP_WritesABrushPerTriangle()
	{
		clsEngine Engine = MakeEngine();
		Engine.Config.Exportation.bMAPHints = true;
		string sMAP = Export(new clsMAPExport(Engine), ".map");

		// 8 triangles, 1 hint brush, 6 sky walls
		Assert.Equal(15, Count(sMAP, @"^  \{$"));
		// The highest corner, vertex (2, 2) at x 64 and y 64, has height 10 × 2 + 2 = 22.
		Assert.Contains("( 64 64 22 )", sMAP);
	}

	[Fact]
	public void TXT_WritesAPolygonPerTriangle()
	{
		string sTXT = Export(new clsTXTExport(MakeEngine()), ".txt");

		Assert.Equal(8, Count(sTXT, "^Begin Polygon$"));
		Assert.Contains("000064.000000 000064.000000 000022.000000", sTXT);
	}

	[Fact]
	public void RMF_WritesTheBrushesHintsAndSky()
	{
		clsEngine Engine = MakeEngine();
		Engine.Config.Exportation.bRMFHints = true;
		Engine.Config.Exportation.bRMFSky = true;
		string sFile = Path.GetTempFileName() + ".rmf";
		new clsRMFExport(Engine).Export(sFile);

		using (BinaryReader RMF = new BinaryReader(File.OpenRead(sFile)))
		{
			// The header is a float version, the "RMF" tag and an int. Class names follow as a
			// length byte and then that many characters, including the trailing NUL.
			Assert.Equal(2.2f, RMF.ReadSingle());
			Assert.Equal("RMF", new string(RMF.ReadChars(3)));
			Assert.Equal(0, RMF.ReadInt32());
			Assert.Equal("CMapWorld\0", new string(RMF.ReadChars(RMF.ReadByte())));
			RMF.ReadBytes(7);
			// 8 triangles, 1 hint brush, 6 sky walls
			Assert.Equal(15, RMF.ReadInt32());
			Assert.Equal("CMapSolid\0", new string(RMF.ReadChars(RMF.ReadByte())));
			RMF.ReadBytes(11);
			// A triangle brush has five faces: a triangular prism has three sides, a top and a
			// bottom.
			Assert.Equal(5, RMF.ReadInt32());
			Assert.StartsWith("default\0", new string(RMF.ReadChars(256)));
			RMF.ReadBytes(64);
			// Each face lists three points, and the first face holds the corner (-64, -64, 0).
			Assert.Equal(3, RMF.ReadInt32());
			Vertex[] vTop = new Vertex[3];
			for (int i = 0; i < 3; i++)
				vTop[i] = new Vertex(RMF.ReadSingle(), RMF.ReadSingle(), RMF.ReadSingle());
			Assert.Contains(new Vertex(-64, -64, 0), vTop);
		}
	}

	[Fact]
	public void VMF_WritesTheBrushesSkyAndWaterInGroups()
	{
		clsEngine Engine = MakeEngine();
		Engine.Config.Exportation.bVMFSky = true;
		Engine.Config.Exportation.bVMFWater = true;
		Engine.Config.Exportation.bVMFGroups = true;
		Engine.fWaterHeight = 5;
		string sVMF = Export(new clsVMFExport(Engine), ".vmf");

		Assert.Equal(15, Count(sVMF, "^\tsolid$"));
		Assert.Equal(3, Count(sVMF, "^\tgroup$"));
		Assert.Contains("(64 64 22)", sVMF);
		Assert.Contains("\"material\" \"!water\"", sVMF);
	}

	[Fact]
	public void VMF_EachSideFacesOutOfItsSolid()
	{
		string sVMF = Export(new clsVMFExport(MakeEngine()), ".vmf");

		// Splitting on the solid header leaves the text before the first solid in element 0, which
		// Skip(1) drops.
		foreach (string sSolid in sVMF.Split(new[] { "\tsolid\n" }, System.StringSplitOptions.None).Skip(1))
		{
			float[][] p = Regex.Matches(sSolid, @"\(([-\d.]+) ([-\d.]+) ([-\d.]+)\)").Cast<Match>()
				.Select(m => new[] { float.Parse(m.Groups[1].Value), float.Parse(m.Groups[2].Value), float.Parse(m.Groups[3].Value) }).ToArray();
			// A triangular prism needs at least five faces of three points each.
			Assert.True(p.Length >= 15);
			for (int i = 0; i < p.Length; i += 3)
			{
				// the editors' normal, (p0 - p1) x (p2 - p1), has every point of the solid behind it
				float[] a = { p[i][0] - p[i + 1][0], p[i][1] - p[i + 1][1], p[i][2] - p[i + 1][2] };
				float[] b = { p[i + 2][0] - p[i + 1][0], p[i + 2][1] - p[i + 1][1], p[i + 2][2] - p[i + 1][2] };
				float[] n = { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
				foreach (float[] q in p)
					Assert.True(n[0] * (q[0] - p[i + 1][0]) + n[1] * (q[1] - p[i + 1][1]) + n[2] * (q[2] - p[i + 1][2]) <= 0.01f);
			}
		}
	}

	[Fact]
	public void VMF_DisplacementFollowsTheHeights()
	{
		clsEngine Engine = MakeEngine();
		Engine.Config.Exportation.bVMFDisplacementMaps = true;
		Engine.Config.Exportation.uiVMFDisplacementPower = 2;
		string sVMF = Export(new clsVMFExport(Engine), ".vmf");

		// one block of 4 by 4 points over the 2 by 2 quads; a row runs along X
		Assert.Equal(1, Count(sVMF, "dispinfo"));
		Assert.Contains("\"startposition\" \"[-64 -64 0]\"", sVMF);
		// row0 runs along X at y -64, from height 0 to 20, with in-between points such as 5,
		// halfway between the vertex heights 0 and 10. row4 is the y 64 edge, running from 2 to
		// 22.
		Assert.Contains("\"row0\" \"0 5 10 15 20\"", sVMF);
		Assert.Contains("\"row4\" \"2 7 12 17 22\"", sVMF);
	}

	[Fact]
	public void VMF_SimplificationFlattensWithinTheThreshold()
	{
		clsEngine Engine = MakeEngine();
		Engine.Config.Exportation.bVMFDisplacementMaps = true;
		Engine.Config.Exportation.uiVMFDisplacementPower = 2;
		Engine.Config.Exportation.bVMFDisplacementSimplification = true;
		Engine.Config.Exportation.fVMFDisplacementSimplificationThreshold = 1024;
		Engine.Config.Exportation.uiVMFDisplacementSimplificationSampleSize = 8;
		string sVMF = Export(new clsVMFExport(Engine), ".vmf");

		// A threshold of 1024 is far above the 0 to 22 spread, so every point comes out at 11,
		// midway between 0 and 22.
		Assert.Contains("\"row0\" \"11 11 11 11 11\"", sVMF);
	}

	[Fact]
	public void T3D_CarvesTheRoomThenAddsABrushPerTriangle()
	{
		clsEngine Engine = MakeEngine();
		Engine.Config.Exportation.bT3DSky = true;
		string sT3D = Export(new clsT3DExport(Engine), ".t3d");

		// One subtracted room, plus one added brush for each of the 8 triangles.
		Assert.Equal(1, Count(sT3D, "CsgOper=CSG_Subtract"));
		Assert.Equal(8, Count(sT3D, "CsgOper=CSG_Add"));
		Assert.Contains("Texture=sky Flags=128", sT3D);
		// the first face is the room's top, facing up
		Assert.Equal("+00000.000000,+00000.000000,+00001.000000", Regex.Match(sT3D, "Normal   (.*)").Groups[1].Value);
		// Unreal's Y runs the other way
		Assert.Contains("Vertex   +00064.000000,-00064.000000,+00022.000000", sT3D);
	}

	[Fact]
	public void DXF_WritesAFacePerTriangle()
	{
		string sDXF = Export(new clsDXFExport(MakeEngine()), ".dxf");

		Assert.Equal(8, Count(sDXF, "^3DFACE$"));
		// DXF group codes 10, 20 and 30 carry X, Y and Z, here those of the corner (-64, -64, 0).
		Assert.Contains("\n10\n-64\n20\n-64\n30\n0\n", sDXF);
		Assert.EndsWith("0\nEOF\n", sDXF);
	}

	[Fact]
	public void OBJ_AndSMF_WriteEachVertexOnceAndAFacePerTriangle()
	{
		clsExportation Exportation = new clsExportation(MakeEngine());
		string sOBJ = Export(Exportation.OBJExport, ".obj");

		// There are 9 vertex lines, one per vertex of the 3 by 3 grid, even though several
		// triangles share each vertex.
		Assert.Equal(9, Count(sOBJ, "^v "));
		Assert.Equal(8, Count(sOBJ, "^f "));
		Assert.Contains("v 64 64 22\n", sOBJ);
		// The SMF export must produce exactly the same text as the OBJ export.
		Assert.Equal(sOBJ, Export(Exportation.SMFExport, ".smf"));
	}

	[Fact]
	public void Image_IsGreyscaleFromLowestToHighest()
	{
		string sFile = Path.GetTempFileName() + ".bmp";
		new clsExportation(MakeEngine()).ImageExport.ExportImageFile(sFile);

		using (Bitmap BMP = new Bitmap(sFile))
		{
			// There is one pixel per vertex, so the image is 3 pixels wide.
			Assert.Equal(3, BMP.Width);
			// the top row is the highest Y
			Assert.Equal(255, BMP.GetPixel(2, 0).R);
			Assert.Equal(0, BMP.GetPixel(0, 2).R);
		}
	}
}
