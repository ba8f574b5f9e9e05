using System;
using System.IO;
using System.Windows.Forms;
using TG.Engine;
using TG.Terrain;

namespace TG.File_IO
{
	/// <summary>
	/// Base of the exporters: walks the terrain, the hint brushes and the sky box and hands each
	/// brush to the format's own writer
	/// </summary>
	public abstract class clsExport
	{
		/// <summary>
		/// Colour of an exported brush, 0 to 255 for each part, for the editors that show one
		/// </summary>
		public struct ExportColor
		{
			public byte R;
			public byte G;
			public byte B;

			public ExportColor(byte r, byte g, byte b)
			{
				R = r;
				G = g;
				B = b;
			}
		}

		// Thickness of the brushes below (or above) the surface and of the sky box walls
		protected const float BRUSHDEPTH = 16f;
		// Room between the highest point and the sky box ceiling
		protected const float SKYSPACE = 256f;
		// Quads along each side of a hint brush
		protected const int HINTSIZE = 8;

		protected static readonly ExportColor HintColor = new ExportColor(255, 128, 0);
		protected static readonly ExportColor SkyColor = new ExportColor(0, 128, 255);

		protected clsEngine Engine;
		// Zero offset, unit scale and no rotation
		protected TTextureData dNeutral;
		protected Random Rand = new Random();

		/// <summary>
		/// Constructor
		/// </summary>
		public clsExport(clsEngine pEngine)
		{
			Engine = pEngine;
			dNeutral.cScale.U = 1;
			dNeutral.cScale.V = 1;
		}

		/// <summary>
		/// Exports the terrain from memory to disk
		/// </summary>
		/// <param name="sFileName">The file to write</param>
		public abstract void Export(string sFileName);

		/// <summary>
		/// Writes one triangle of the surface as a brush reaching to fSurfacePlain
		/// </summary>
		protected abstract void ExportBrush(BinaryWriter File, ExportColor Color, string sTexture, TTextureData dTexture, Vertex v1, Vertex v2, Vertex v3, float fSurfacePlain);

		/// <summary>
		/// Writes a hint brush over the outline v1 to v4 from fLowest to fHighest
		/// </summary>
		protected virtual void ExportHint(BinaryWriter File, Vertex v1, Vertex v2, Vertex v3, Vertex v4, float fLowest, float fHighest)
		{
		}

		/// <summary>
		/// Writes one wall of the sky box over the outline v1 to v4 from fLowest to fHighest
		/// </summary>
		protected virtual void ExportSky(BinaryWriter File, Vertex v1, Vertex v2, Vertex v3, Vertex v4, float fLowest, float fHighest)
		{
		}

		protected virtual bool SupportsHints()
		{
			return false;
		}

		protected virtual bool SupportsSky()
		{
			return false;
		}

		/// <summary>
		/// Writes every quad as its two triangles, split as the export style says, on the side
		/// of the surface the export surface says
		/// </summary>
		protected void ExportTerrain(BinaryWriter File)
		{
			clsTerrain Terrain = Engine.Terrain;
			float fSurfacePlain = GetSurfacePlain();

			for (int x = 0; x < Terrain.iXSize - 1; x++)
			{
				for (int y = 0; y < Terrain.iYSize - 1; y++)
				{
					// corners counter-clockwise seen from above
					Vertex v1 = Terrain.vVertices[x, y].vVertex;
					Vertex v2 = Terrain.vVertices[x + 1, y].vVertex;
					Vertex v3 = Terrain.vVertices[x + 1, y + 1].vVertex;
					Vertex v4 = Terrain.vVertices[x, y + 1].vVertex;
					ExportColor Color = MakeColor(x, y);
					string sTexture = GetTextureName(x, y);
					TTextureData dTexture = Terrain.qQuads[x, y].dTexture;

					if (SplitForward(x, y))
					{
						// split from (x, y) to (x + 1, y + 1)
						ExportBrush(File, Color, sTexture, dTexture, v1, v2, v3, fSurfacePlain);
						ExportBrush(File, Color, sTexture, dTexture, v1, v3, v4, fSurfacePlain);
					}
					else
					{
						// split from (x + 1, y) to (x, y + 1)
						ExportBrush(File, Color, sTexture, dTexture, v1, v2, v4, fSurfacePlain);
						ExportBrush(File, Color, sTexture, dTexture, v2, v3, v4, fSurfacePlain);
					}
				}
			}
		}

		/// <summary>
		/// Returns whether quad (x, y) is split from (x, y) to (x + 1, y + 1)
		/// </summary>
		protected bool SplitForward(int x, int y)
		{
			TVertex[,] vVertices = Engine.Terrain.vVertices;

			switch (Engine.Config.Exportation.eExportStyle)
			{
				case enmExportStyle.numForward:
					return true;
				case enmExportStyle.numBackward:
					return false;
				case enmExportStyle.numCross:
					return (x + y) % 2 == 0;
				case enmExportStyle.numBestFit:
					// split along the diagonal whose ends are closest in height
					return Math.Abs(vVertices[x, y].vVertex.Z - vVertices[x + 1, y + 1].vVertex.Z) <=
						Math.Abs(vVertices[x + 1, y].vVertex.Z - vVertices[x, y + 1].vVertex.Z);
				default:
					return Rand.Next(2) == 0;
			}
		}

		/// <summary>
		/// Height the surface brushes reach to: below the lowest point for the top surface,
		/// above the highest for the bottom one
		/// </summary>
		protected float GetSurfacePlain()
		{
			float fLowest, fHighest;

			Engine.Terrain.GetLowestHighest(out fLowest, out fHighest);
			if (Engine.Config.Exportation.eExportSurface == enmExportSurface.numBottom)
				return fHighest + BRUSHDEPTH;
			return fLowest - BRUSHDEPTH;
		}

		/// <summary>
		/// The texture name of quad (x, y), or the default texture when no package is loaded
		/// </summary>
		protected string GetTextureName(int x, int y)
		{
			if (Engine.Textures.WADS.Count == 0)
				return Engine.Config.Exportation.sTextureDefault;
			return Engine.Textures.GetTextureName(Engine.Terrain.qQuads[x, y].tTexture);
		}

		/// <summary>
		/// The lit colour of quad (x, y): the mean of its corners
		/// </summary>
		protected ExportColor MakeColor(int x, int y)
		{
			TVertex[,] vVertices = Engine.Terrain.vVertices;
			float fR = 0, fG = 0, fB = 0;

			for (int i = 0; i < 4; i++)
			{
				RGBColor rgbColor = vVertices[x + i % 2, y + i / 2].rgbColor;
				fR += rgbColor.R;
				fG += rgbColor.G;
				fB += rgbColor.B;
			}
			return new ExportColor((byte)(fR * 63.75f), (byte)(fG * 63.75f), (byte)(fB * 63.75f));
		}

		/// <summary>
		/// Writes a hint brush over each block of HINTSIZE by HINTSIZE quads, from the block's
		/// lowest point to above its highest
		/// </summary>
		protected void ExportHints(BinaryWriter File)
		{
			if (!SupportsHints()) return;

			clsTerrain Terrain = Engine.Terrain;
			float fLowest, fHighest;

			for (int x = 0; x < Terrain.iXSize - 1; x += HINTSIZE)
			{
				for (int y = 0; y < Terrain.iYSize - 1; y += HINTSIZE)
				{
					int iXCount = Math.Min(HINTSIZE, Terrain.iXSize - 1 - x);
					int iYCount = Math.Min(HINTSIZE, Terrain.iYSize - 1 - y);

					Terrain.GetLowestHighest(x, y, iXCount, iYCount, out fLowest, out fHighest);
					ExportHint(File, Terrain.vVertices[x, y].vVertex, Terrain.vVertices[x + iXCount, y].vVertex,
						Terrain.vVertices[x + iXCount, y + iYCount].vVertex, Terrain.vVertices[x, y + iYCount].vVertex,
						fLowest, fHighest + BRUSHDEPTH);
				}
			}
		}

		/// <summary>
		/// Writes the six walls of the sky box around the room GetSkyRoom gives
		/// </summary>
		protected void ExportSky(BinaryWriter File)
		{
			if (!SupportsSky()) return;

			Vertex vMin, vMax;
			float t = BRUSHDEPTH;

			GetSkyRoom(out vMin, out vMax);
			// floor and ceiling
			ExportSkyWall(File, vMin.X - t, vMin.Y - t, vMax.X + t, vMax.Y + t, vMin.Z - t, vMin.Z);
			ExportSkyWall(File, vMin.X - t, vMin.Y - t, vMax.X + t, vMax.Y + t, vMax.Z, vMax.Z + t);
			// sides
			ExportSkyWall(File, vMin.X - t, vMin.Y, vMin.X, vMax.Y, vMin.Z, vMax.Z);
			ExportSkyWall(File, vMax.X, vMin.Y, vMax.X + t, vMax.Y, vMin.Z, vMax.Z);
			ExportSkyWall(File, vMin.X - t, vMin.Y - t, vMax.X + t, vMin.Y, vMin.Z, vMax.Z);
			ExportSkyWall(File, vMin.X - t, vMax.Y, vMax.X + t, vMax.Y + t, vMin.Z, vMax.Z);
		}

		private void ExportSkyWall(BinaryWriter File, float fX1, float fY1, float fX2, float fY2, float fLowest, float fHighest)
		{
			ExportSky(File, new Vertex(fX1, fY1, fHighest), new Vertex(fX2, fY1, fHighest), new Vertex(fX2, fY2, fHighest),
				new Vertex(fX1, fY2, fHighest), fLowest, fHighest);
		}

		/// <summary>
		/// The room inside the sky box: the terrain's extent, from below its brushes to
		/// SKYSPACE above its highest point
		/// </summary>
		protected void GetSkyRoom(out Vertex vMin, out Vertex vMax)
		{
			clsTerrain Terrain = Engine.Terrain;
			float fLowest, fHighest;

			Terrain.GetLowestHighest(out fLowest, out fHighest);
			vMin = Terrain.vVertices[0, 0].vVertex;
			vMax = Terrain.vVertices[Terrain.iXSize - 1, Terrain.iYSize - 1].vVertex;
			vMin.Z = fLowest - BRUSHDEPTH;
			vMax.Z = fHighest + SKYSPACE;
		}

		/// <summary>
		/// Centre of the brush between the vertices and the plain at height fSurfacePlain: below
		/// their mean, halfway to the plain
		/// </summary>
		protected clsVector MakeOrigin(float fSurfacePlain, params Vertex[] vVertices)
		{
			clsVector vOrigin = TGMath.MakeOrigin(TGMath.MakeVectorArray(vVertices));

			vOrigin.Z = (vOrigin.Z + fSurfacePlain) / 2.0f;
			return vOrigin;
		}

		/// <summary>
		/// Centre of the brush over the outline of the vertices from fLowest to fHighest: the
		/// outline's mean, halfway up
		/// </summary>
		protected clsVector MakeOrigin(float fLowest, float fHighest, params Vertex[] vVertices)
		{
			clsVector vOrigin = TGMath.MakeOrigin(TGMath.MakeVectorArray(vVertices));

			vOrigin.Z = (fLowest + fHighest) / 2.0f;
			return vOrigin;
		}

		/// <summary>
		/// The faces of the brush between the vertices and the same outline at fSurfacePlain:
		/// top, bottom, then one side for each edge. Each face's corners run clockwise seen from
		/// outside the brush, as the editors' plane points do.
		/// </summary>
		protected Vertex[][] MakeFaces(float fSurfacePlain, params Vertex[] vVertices)
		{
			int n = vVertices.Length;
			Vertex[][] vFaces = new Vertex[n + 2][];
			Vertex[] vBottom = new Vertex[n];
			clsVector vOrigin = MakeOrigin(fSurfacePlain, vVertices);

			for (int i = 0; i < n; i++)
				vBottom[i] = new Vertex(vVertices[i].X, vVertices[i].Y, fSurfacePlain);

			vFaces[0] = (Vertex[])vVertices.Clone();
			vFaces[1] = vBottom;
			for (int i = 0; i < n; i++)
				vFaces[i + 2] = new Vertex[] { vVertices[i], vVertices[(i + 1) % n], vBottom[(i + 1) % n], vBottom[i] };

			foreach (Vertex[] vFace in vFaces)
			{
				clsVector vNormal = MakeNormal(vFace);
				// the normal must point away from the centre
				if (vNormal.X * (vFace[1].X - vOrigin.X) + vNormal.Y * (vFace[1].Y - vOrigin.Y) + vNormal.Z * (vFace[1].Z - vOrigin.Z) < 0)
					Array.Reverse(vFace);
			}
			return vFaces;
		}

		/// <summary>
		/// The faces of the box over the outline of the vertices from fLowest to fHighest
		/// </summary>
		protected Vertex[][] MakeFaces(float fLowest, float fHighest, params Vertex[] vVertices)
		{
			for (int i = 0; i < vVertices.Length; i++)
				vVertices[i].Z = fHighest;
			return MakeFaces(fLowest, vVertices);
		}

		/// <summary>
		/// The unit normal of a face from MakeFaces, pointing out of the brush: the corners run
		/// clockwise seen from outside, so it is TGMath's normal turned round
		/// </summary>
		protected clsVector MakeNormal(Vertex[] vFace)
		{
			clsVector vNormal = TGMath.CalculateNormal(TGMath.MakeVectorArray(vFace));

			return new clsVector(-vNormal.X, -vNormal.Y, -vNormal.Z);
		}

		/// <summary>
		/// Creates sFileName and has Writer fill it. Errors are shown here and not passed on; a
		/// file that failed partway is left on disk incomplete.
		/// </summary>
		protected void WriteFile(string sFileName, Action<BinaryWriter> Writer)
		{
			BinaryWriter File;

			try
			{
				File = new BinaryWriter(new FileStream(sFileName, FileMode.Create, FileAccess.Write));
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "Terrain Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			try
			{
				Writer(File);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "Terrain Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				File.Close();
			}
		}

		/// <summary>
		/// Writes text as plain ASCII bytes, without BinaryWriter's length prefix
		/// </summary>
		protected void WriteText(BinaryWriter File, string sText)
		{
			File.Write(System.Text.Encoding.ASCII.GetBytes(sText));
		}

		/// <summary>
		/// The texture axes of a face: the best fitting axes for its normal, turned by the
		/// texture's rotation
		/// </summary>
		protected void GetTextureAxes(clsVector vNormal, TTextureData dTexture, out Vertex Vec1, out Vertex Vec2)
		{
			Vertex vTemp;
			float fSinCalc, fCosCalc;

			TGMath.GetBestAxisFromNormal(vNormal, out Vec1, out Vec2);

			// Skipping the rotation at zero keeps the best-fit axes exactly as computed.
			if (dTexture.fRotation != 0)
			{
				// The angle is negated and turned from degrees into radians. For 90 degrees,
				// sin = -1 and cos = 0, so an axis (1, 0, z) becomes (0, 1, z).
				double fPI = -dTexture.fRotation * (Math.PI / 180.0);
				fSinCalc = (float)Math.Sin(fPI);
				fCosCalc = (float)Math.Cos(fPI);

				// Only X and Y are rotated, which turns the axes about the vertical. Z is
				// carried over unchanged.
				vTemp = Vec1;
				Vec1.X = vTemp.X * fCosCalc + vTemp.Y * fSinCalc;
				Vec1.Y = vTemp.X * -fSinCalc + vTemp.Y * fCosCalc;

				vTemp = Vec2;
				Vec2.X = vTemp.X * fCosCalc + vTemp.Y * fSinCalc;
				Vec2.Y = vTemp.X * -fSinCalc + vTemp.Y * fCosCalc;
			}
		}
	}
}
