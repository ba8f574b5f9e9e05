using System;
using System.IO;
using System.Text;
using TG.Engine;
using TG.Terrain;

namespace TG.File_IO
{
	/// <summary>
	/// Exports the terrain as a Hammer .vmf file: a solid for each brush, or displacement
	/// surfaces in their place, with sky, water, groups and VIS groups as the options ask
	/// </summary>
	public class clsVMFExport : clsExport
	{
		// The solids fall into these groups; group i has the id i + 2 and the VIS group id i + 1.
		private static readonly string[] sGroups = { "Terrain", "Sky", "Water" };
		private static readonly string[] sGroupColors = { "0 192 0", "0 128 255", "0 64 255" };
		private int iGroup;
		private bool[] bGroupUsed;
		// The last id given to a solid or side
		private int iID;

		/// <summary>
		/// Constructor
		/// </summary>
		public clsVMFExport(clsEngine pEngine) : base(pEngine)
		{
		}

		/// <summary>
		/// Exports the terrain from memory to disk
		/// </summary>
		/// <param name="sFileName">The file to write</param>
		public override void Export(string sFileName)
		{
			WriteFile(sFileName, WriteVMF);
		}

		private void WriteVMF(BinaryWriter VMFFile)
		{
			Vertex vMin, vMax;
			int i;

			WriteText(VMFFile, "versioninfo\n{\n\t\"editorversion\" \"400\"\n\t\"mapversion\" \"1\"\n\t\"formatversion\" \"100\"\n\t\"prefab\" \"0\"\n}\n");
			if (Engine.Config.Exportation.bVMFVISGroups)
			{
				WriteText(VMFFile, "visgroups\n{\n");
				for (i = 0; i < sGroups.Length; i++)
					WriteText(VMFFile, "\tvisgroup\n\t{\n\t\t\"name\" \"" + sGroups[i] + "\"\n\t\t\"visgroupid\" \"" + (i + 1) + "\"\n\t\t\"color\" \"" + sGroupColors[i] + "\"\n\t}\n");
				WriteText(VMFFile, "}\n");
			}

			// The world has id 1 and the groups 2 to 4.
			WriteText(VMFFile, "world\n{\n\t\"id\" \"1\"\n\t\"mapversion\" \"1\"\n\t\"classname\" \"worldspawn\"\n");
			iID = 4;
			bGroupUsed = new bool[sGroups.Length];

			iGroup = 0;
			if (Engine.Config.Exportation.bVMFDisplacementMaps)
				ExportDisplacements(VMFFile);
			else
				ExportTerrain(VMFFile);

			iGroup = 1;
			ExportSky(VMFFile);

			// water fills the room of the sky box up to the water height
			GetSkyRoom(out vMin, out vMax);
			if (Engine.Config.Exportation.bVMFWater && Engine.fWaterHeight > vMin.Z)
			{
				iGroup = 2;
				WriteSolid(VMFFile, SkyColor, MakeFaces(vMin.Z, Engine.fWaterHeight, vMin, new Vertex(vMax.X, vMin.Y, 0), vMax, new Vertex(vMin.X, vMax.Y, 0)),
					Engine.Config.Exportation.sTextureWater, Engine.Config.Exportation.sTextureWater, dNeutral, "");
			}

			if (Engine.Config.Exportation.bVMFGroups)
			{
				for (i = 0; i < sGroups.Length; i++)
				{
					if (bGroupUsed[i])
						WriteText(VMFFile, "\tgroup\n\t{\n\t\t\"id\" \"" + (i + 2) + "\"\n\t\teditor\n\t\t{\n\t\t\t\"color\" \"" + sGroupColors[i] + "\"\n\t\t\t\"visgroupshown\" \"1\"\n\t\t\t\"visgroupautoshown\" \"1\"\n\t\t}\n\t}\n");
				}
			}
			WriteText(VMFFile, "}\n");
		}

		protected override void ExportBrush(BinaryWriter VMFFile, ExportColor Color, string sTexture, TTextureData dTexture, Vertex v1, Vertex v2, Vertex v3, float fSurfacePlain)
		{
			WriteSolid(VMFFile, Color, MakeFaces(fSurfacePlain, v1, v2, v3), sTexture, sTexture, dTexture, "");
		}

		protected override void ExportSky(BinaryWriter VMFFile, Vertex v1, Vertex v2, Vertex v3, Vertex v4, float fLowest, float fHighest)
		{
			WriteSolid(VMFFile, SkyColor, MakeFaces(fLowest, fHighest, v1, v2, v3, v4), Engine.Config.Exportation.sTextureSky, Engine.Config.Exportation.sTextureSky, dNeutral, "");
		}

		protected override bool SupportsSky()
		{
			return Engine.Config.Exportation.bVMFSky;
		}

		/// <summary>
		/// Writes a box over each block of 2 ^ power quads whose top is a displacement surface
		/// that follows the terrain, and the solid underlay below them
		/// </summary>
		private void ExportDisplacements(BinaryWriter VMFFile)
		{
			clsTerrain Terrain = Engine.Terrain;
			int iPower = (int)Engine.Config.Exportation.uiVMFDisplacementPower;
			int n = 1 << iPower;
			float fLowest, fHighest;
			float[,] fHeights = Terrain.GetHeightValues();
			float[,] fAlphas = MakeAlphas();

			Terrain.GetLowestHighest(out fLowest, out fHighest);
			float fBottom = fLowest - BRUSHDEPTH;

			// simplification flattens the spots that vary by no more than the threshold
			if (Engine.Config.Exportation.bVMFDisplacementSimplification)
				fHeights = Smooth(fHeights, (int)Engine.Config.Exportation.uiVMFDisplacementSimplificationSampleSize, Engine.Config.Exportation.fVMFDisplacementSimplificationThreshold);

			for (int x = 0; x < Terrain.iXSize - 1; x += n)
			{
				for (int y = 0; y < Terrain.iYSize - 1; y += n)
				{
					int iXCount = Math.Min(n, Terrain.iXSize - 1 - x);
					int iYCount = Math.Min(n, Terrain.iYSize - 1 - y);
					float[,] fDistances = new float[n + 1, n + 1];
					float[,] fBlockAlphas = new float[n + 1, n + 1];

					// Point (i, j) of the surface lies i / n of the way along X and j / n along Y.
					for (int i = 0; i <= n; i++)
					{
						for (int j = 0; j <= n; j++)
						{
							fDistances[i, j] = Sample(fHeights, x + (float)i * iXCount / n, y + (float)j * iYCount / n) - fLowest;
							fBlockAlphas[i, j] = Sample(fAlphas, x + (float)i * iXCount / n, y + (float)j * iYCount / n) * 255f;
						}
					}

					Vertex v1 = Terrain.vVertices[x, y].vVertex;
					string sDisplacement = "\t\t\tdispinfo\n\t\t\t{\n\t\t\t\t\"power\" \"" + iPower + "\"\n\t\t\t\t\"startposition\" \"[" + v1.X + " " + v1.Y + " " + fLowest + "]\"\n" +
						"\t\t\t\t\"flags\" \"0\"\n\t\t\t\t\"elevation\" \"0\"\n\t\t\t\t\"subdiv\" \"0\"\n" +
						MakeRows("normals", n, null, "0 0 1") + MakeRows("distances", n, fDistances, "") +
						MakeRows("offsets", n, null, "0 0 0") + MakeRows("alphas", n, fBlockAlphas, "") + "\t\t\t}\n";

					WriteSolid(VMFFile, MakeColor(x, y), MakeFaces(fBottom, fLowest, v1, Terrain.vVertices[x + iXCount, y].vVertex,
						Terrain.vVertices[x + iXCount, y + iYCount].vVertex, Terrain.vVertices[x, y + iYCount].vVertex),
						GetTextureName(x, y), GetTextureName(x, y), Terrain.qQuads[x, y].dTexture, sDisplacement);
				}
			}

			// Displacements do not seal the map, so a solid brush below them does.
			if (Engine.Config.Exportation.bVMFDisplacementUnderlay)
			{
				WriteSolid(VMFFile, MakeColor(0, 0), MakeFaces(fBottom - BRUSHDEPTH, fBottom, Terrain.vVertices[0, 0].vVertex, Terrain.vVertices[Terrain.iXSize - 1, 0].vVertex,
					Terrain.vVertices[Terrain.iXSize - 1, Terrain.iYSize - 1].vVertex, Terrain.vVertices[0, Terrain.iYSize - 1].vVertex),
					Engine.Config.Exportation.sVMFDisplacementUnderlayTexture, Engine.Config.Exportation.sVMFDisplacementUnderlayTexture, dNeutral, "");
			}
		}

		/// <summary>
		/// The alpha (0 to 1) of each vertex: the base value where its quads carry the alpha
		/// texture, the other value where they don't, then smoothed and randomized as asked
		/// </summary>
		private float[,] MakeAlphas()
		{
			clsTerrain Terrain = Engine.Terrain;
			float[,] fAlphas = new float[Terrain.iXSize, Terrain.iYSize];
			float fBase = Engine.Config.Exportation.fVMFDisplacementAlphasBase;

			if (!Engine.Config.Exportation.bVMFDisplacementAlphas) return fAlphas;

			for (int x = 0; x < Terrain.iXSize; x++)
			{
				for (int y = 0; y < Terrain.iYSize; y++)
				{
					float fSum = 0;
					int iCount = 0;

					// the mean over the (up to four) quads that share the vertex
					for (int qx = Math.Max(0, x - 1); qx <= Math.Min(Terrain.iXSize - 2, x); qx++)
					{
						for (int qy = Math.Max(0, y - 1); qy <= Math.Min(Terrain.iYSize - 2, y); qy++)
						{
							fSum += (GetTextureName(qx, qy) == Engine.Config.Exportation.sVMFDisplacementAlphasTexture) ? fBase : 1 - fBase;
							iCount++;
						}
					}
					fAlphas[x, y] = fSum / iCount;
				}
			}

			if (Engine.Config.Exportation.bVMFDisplacementAlphasSmooth)
				fAlphas = Smooth(fAlphas, (int)Engine.Config.Exportation.uiVMFDisplacementAlphasSmoothSampleSize, float.MaxValue);

			if (Engine.Config.Exportation.bVMFDisplacementAlphasNoise)
			{
				for (int x = 0; x < Terrain.iXSize; x++)
				{
					for (int y = 0; y < Terrain.iYSize; y++)
					{
						float fNoise = ((float)Rand.NextDouble() * 2 - 1) * Engine.Config.Exportation.fVMFDisplacementAlphasNoiseMax;
						fAlphas[x, y] = Math.Max(0, Math.Min(1, fAlphas[x, y] + fNoise));
					}
				}
			}
			return fAlphas;
		}

		/// <summary>
		/// Each value becomes the mean of the values within iRadius of it, where these lie no more
		/// than fThreshold apart
		/// </summary>
		private static float[,] Smooth(float[,] fValues, int iRadius, float fThreshold)
		{
			int iWidth = fValues.GetLength(0), iHeight = fValues.GetLength(1);
			float[,] fResult = new float[iWidth, iHeight];

			for (int x = 0; x < iWidth; x++)
			{
				for (int y = 0; y < iHeight; y++)
				{
					float fSum = 0, fMin = fValues[x, y], fMax = fValues[x, y];
					int iCount = 0;

					for (int i = Math.Max(0, x - iRadius); i <= Math.Min(iWidth - 1, x + iRadius); i++)
					{
						for (int j = Math.Max(0, y - iRadius); j <= Math.Min(iHeight - 1, y + iRadius); j++)
						{
							fSum += fValues[i, j];
							fMin = Math.Min(fMin, fValues[i, j]);
							fMax = Math.Max(fMax, fValues[i, j]);
							iCount++;
						}
					}
					fResult[x, y] = (fMax - fMin <= fThreshold) ? fSum / iCount : fValues[x, y];
				}
			}
			return fResult;
		}

		/// <summary>
		/// The value at grid position (fX, fY), blended between the four values around it
		/// </summary>
		private static float Sample(float[,] fValues, float fX, float fY)
		{
			int x = Math.Min((int)fX, fValues.GetLength(0) - 2);
			int y = Math.Min((int)fY, fValues.GetLength(1) - 2);
			float fDX = fX - x, fDY = fY - y;

			return (fValues[x, y] * (1 - fDX) + fValues[x + 1, y] * fDX) * (1 - fDY) +
				(fValues[x, y + 1] * (1 - fDX) + fValues[x + 1, y + 1] * fDX) * fDY;
		}

		/// <summary>
		/// A section of n + 1 rows (along Y) of n + 1 entries (along X): the values, or sEntry
		/// for each when there are none
		/// </summary>
		private static string MakeRows(string sName, int n, float[,] fValues, string sEntry)
		{
			StringBuilder sbRows = new StringBuilder("\t\t\t\t" + sName + "\n\t\t\t\t{\n");

			for (int j = 0; j <= n; j++)
			{
				sbRows.Append("\t\t\t\t\t\"row" + j + "\" \"");
				for (int i = 0; i <= n; i++)
					sbRows.Append((i > 0 ? " " : "") + (fValues == null ? sEntry : fValues[i, j].ToString()));
				sbRows.Append("\"\n");
			}
			return sbRows.Append("\t\t\t\t}\n").ToString();
		}

		/// <summary>
		/// Writes a solid; top and bottom (the first two faces) take sTop and its alignment, the
		/// sides sSides with neutral alignment, and the top also sDisplacement
		/// </summary>
		private void WriteSolid(BinaryWriter VMFFile, ExportColor Color, Vertex[][] vFaces, string sTop, string sSides, TTextureData dTop, string sDisplacement)
		{
			Vertex vU, vV;

			WriteText(VMFFile, "\tsolid\n\t{\n\t\t\"id\" \"" + (++iID) + "\"\n");
			for (int i = 0; i < vFaces.Length; i++)
			{
				Vertex[] v = vFaces[i];
				TTextureData dTexture = (i < 2) ? dTop : dNeutral;

				GetTextureAxes(MakeNormal(v), dTexture, out vU, out vV);
				WriteText(VMFFile, "\t\tside\n\t\t{\n\t\t\t\"id\" \"" + (++iID) + "\"\n" +
					"\t\t\t\"plane\" \"(" + v[0].X + " " + v[0].Y + " " + v[0].Z + ") (" + v[1].X + " " + v[1].Y + " " + v[1].Z + ") (" + v[2].X + " " + v[2].Y + " " + v[2].Z + ")\"\n" +
					"\t\t\t\"material\" \"" + ((i < 2) ? sTop : sSides) + "\"\n" +
					"\t\t\t\"uaxis\" \"[" + vU.X + " " + vU.Y + " " + vU.Z + " " + dTexture.cOffset.U + "] " + dTexture.cScale.U + "\"\n" +
					"\t\t\t\"vaxis\" \"[" + vV.X + " " + vV.Y + " " + vV.Z + " " + dTexture.cOffset.V + "] " + dTexture.cScale.V + "\"\n" +
					"\t\t\t\"rotation\" \"" + dTexture.fRotation + "\"\n\t\t\t\"lightmapscale\" \"16\"\n" +
					((i == 0) ? sDisplacement : "") + "\t\t}\n");
			}

			WriteText(VMFFile, "\t\teditor\n\t\t{\n\t\t\t\"color\" \"" + Color.R + " " + Color.G + " " + Color.B + "\"\n");
			if (Engine.Config.Exportation.bVMFGroups)
				WriteText(VMFFile, "\t\t\t\"groupid\" \"" + (iGroup + 2) + "\"\n");
			if (Engine.Config.Exportation.bVMFVISGroups)
				WriteText(VMFFile, "\t\t\t\"visgroupid\" \"" + (iGroup + 1) + "\"\n");
			WriteText(VMFFile, "\t\t\t\"visgroupshown\" \"1\"\n\t\t\t\"visgroupautoshown\" \"1\"\n\t\t}\n\t}\n");
			bGroupUsed[iGroup] = true;
		}
	}
}
