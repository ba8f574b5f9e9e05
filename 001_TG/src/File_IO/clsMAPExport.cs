using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TG.Engine;
using TG.Terrain;

namespace TG.File_IO
{
	/// <summary>
	/// Exports the terrain as a .map file
	/// </summary>
	public class clsMAPExport : clsExport
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public clsMAPExport(clsEngine pEngine) : base(pEngine)
		{
		}

		/// <summary>
		/// Exports the terrain from memory to disk
		/// </summary>
		/// <param name="sFileName">The file to write</param>
		public override void Export(string sFileName)
		{
			WriteFile(sFileName, WriteMAP);
		}

		private void WriteMAP(BinaryWriter MAPFile)
		{
			Write(MAPFile, "{\n");
			Write(MAPFile, "  \"classname\" \"worldspawn\"\n");
			// The version key appears only when the newer alignment format is chosen, matching
			// the face format written in WriteFace.
			if (Engine.Config.Exportation.bMAP220) Write(MAPFile, "  \"mapversion\" \"220\"\n");

			if (Engine.Config.Exportation.bMAPFuncGroup)
			{
				// With grouping on, worldspawn is closed right after its key/values so that
				// surface, hints and sky each become their own func_group entity. Without
				// grouping, the brushes stay inside worldspawn and the single closing brace is
				// written only at the end.
				Write(MAPFile, "}\n");

				// save surface
				Write(MAPFile, "{\n");
				Write(MAPFile, "  \"classname\" \"func_group\"\n");
				// ExportTerrain, ExportHints and ExportSky call back into the brush writers
				// below.
				ExportTerrain(MAPFile);
				Write(MAPFile, "}\n");

				// save hints
				Write(MAPFile, "{\n");
				Write(MAPFile, "  \"classname\" \"func_group\"\n");
				ExportHints(MAPFile);
				Write(MAPFile, "}\n");

				// save skybox
				Write(MAPFile, "{\n");
				Write(MAPFile, "  \"classname\" \"func_group\"\n");
				ExportSky(MAPFile);
				Write(MAPFile, "}\n");
			}
			else
			{
				// save surface
				ExportTerrain(MAPFile);

				// save hints
				ExportHints(MAPFile);

				// save skybox
				ExportSky(MAPFile);

				// done
				Write(MAPFile, "}\n");
			}
		}

		/// <summary>
		/// Write a MAP brush to a file
		/// </summary>
		/// <param name="MAPFile">The stream to write to</param>
		/// <param name="Color">Color of the brush</param>
		/// <param name="sTexture">The texture name</param>
		/// <param name="dTexture">The texture data</param>
		/// <param name="v1">First vertex</param>
		/// <param name="v2">Second vertex</param>
		/// <param name="v3">Third vertex</param>
		/// <param name="fSurfacePlain">Height of the brush bottom</param>
		protected override void ExportBrush(BinaryWriter MAPFile, ExportColor Color, string sTexture, TTextureData dTexture, Vertex v1, Vertex v2, Vertex v3, float fSurfacePlain)
		{
			// calculate the face points
			clsVector origin = MakeOrigin(fSurfacePlain, v1, v2, v3);
			clsVector[] vBrushVertices;

			// neutral texture settings
			TTextureData dSkipTexture = new TTextureData();
			// Side faces get zero offset, unit scale and no rotation, so they do not take on the
			// surface's alignment.
			dSkipTexture.cOffset.U = 0;
			dSkipTexture.cOffset.V = 0;
			dSkipTexture.cScale.U = 1;
			dSkipTexture.cScale.V = 1;
			dSkipTexture.fRotation = 0;

			Write(MAPFile, "  {\n");

			// write surface
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v1.X, v1.Y, v1.Z, v2.X, v2.Y, v2.Z, v3.X, v3.Y, v3.Z));
			// The points are ordered counter-clockwise around the brush centre, which sets the
			// direction the face points.
			WriteFace(MAPFile, vBrushVertices, sTexture, dTexture);

			// write bottom plane
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v3.X, v3.Y, fSurfacePlain, v2.X, v2.Y, fSurfacePlain, v1.X, v1.Y, fSurfacePlain));
			// The bottom face reuses the surface texture and its alignment. Its points are listed
			// in reverse so that it faces away from the top.
			WriteFace(MAPFile, vBrushVertices, sTexture, dTexture);

			// write side plane 1
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v2.X, v2.Y, v2.Z, v1.X, v1.Y, v1.Z, v1.X, v1.Y, fSurfacePlain));
			WriteFace(MAPFile, vBrushVertices, sTexture, dSkipTexture);

			// write side plane 2
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v3.X, v3.Y, v3.Z, v2.X, v2.Y, v2.Z, v2.X, v2.Y, fSurfacePlain));
			WriteFace(MAPFile, vBrushVertices, sTexture, dSkipTexture);

			// write side plane 3
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v1.X, v1.Y, v1.Z, v3.X, v3.Y, v3.Z, v3.X, v3.Y, fSurfacePlain));
			WriteFace(MAPFile, vBrushVertices, sTexture, dSkipTexture);

			// end brush
			Write(MAPFile, "  }\n");
		}

		/// <summary>
		/// Write a MAP hint brush to a file
		/// </summary>
		/// <param name="MAPFile">The stream to write to</param>
		/// <param name="v1">First vertex</param>
		/// <param name="v2">Second vertex</param>
		/// <param name="v3">Third vertex</param>
		/// <param name="v4">Fourth vertex</param>
		/// <param name="fLowest">Bottom height of the brush</param>
		/// <param name="fHighest">Top height of the brush</param>
		protected override void ExportHint(BinaryWriter MAPFile, Vertex v1, Vertex v2, Vertex v3, Vertex v4, float fLowest, float fHighest)
		{
			// calculate the face points
			clsVector origin = MakeOrigin(fLowest, fHighest, v1, v2, v3, v4);
			clsVector[] vBrushVertices;

			// neutral texture settings
			TTextureData dSkipTexture = new TTextureData();
			dSkipTexture.cOffset.U = 0;
			dSkipTexture.cOffset.V = 0;
			dSkipTexture.cScale.U = 1;
			dSkipTexture.cScale.V = 1;
			dSkipTexture.fRotation = 0;

			// start brush

			Write(MAPFile, "  {\n");

			// write top plane
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v1.X, v1.Y, fHighest, v2.X, v2.Y, fHighest, v3.X, v3.Y, fHighest));
			// Top and bottom of a hint brush carry the skip texture. Only the four sides carry the
			// hint texture.
			WriteFace(MAPFile, vBrushVertices, Engine.Config.Exportation.sTextureSkip, dSkipTexture);

			// write bottom plane
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v3.X, v3.Y, fLowest, v2.X, v2.Y, fLowest, v1.X, v1.Y, fLowest));
			WriteFace(MAPFile, vBrushVertices, Engine.Config.Exportation.sTextureSkip, dSkipTexture);

			// write side plane 1
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v2.X, v2.Y, fHighest, v2.X, v2.Y, fLowest, v1.X, v1.Y, fLowest));
			// The sides run v1 to v4 and back to v1, so the four vertices must go around the
			// outline in order.
			WriteFace(MAPFile, vBrushVertices, Engine.Config.Exportation.sTextureHint, dSkipTexture);

			// write side plane 2
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v3.X, v3.Y, fHighest, v3.X, v3.Y, fLowest, v2.X, v2.Y, fLowest));
			WriteFace(MAPFile, vBrushVertices, Engine.Config.Exportation.sTextureHint, dSkipTexture);

			// write side plane 3
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v4.X, v4.Y, fHighest, v4.X, v4.Y, fLowest, v3.X, v3.Y, fLowest));
			WriteFace(MAPFile, vBrushVertices, Engine.Config.Exportation.sTextureHint, dSkipTexture);

			// write side plane 4
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v1.X, v1.Y, fHighest, v1.X, v1.Y, fLowest, v4.X, v4.Y, fLowest));
			WriteFace(MAPFile, vBrushVertices, Engine.Config.Exportation.sTextureHint, dSkipTexture);

			// end brush
			Write(MAPFile, "  }\n");
		}

		/// <summary>
		/// Write a MAP skybox brush to a file
		/// </summary>
		/// <param name="MAPFile">The stream to write to</param>
		/// <param name="v1">First vertex</param>
		/// <param name="v2">Second vertex</param>
		/// <param name="v3">Third vertex</param>
		/// <param name="v4">Fourth vertex</param>
		/// <param name="fLowest">Bottom height of the brush</param>
		/// <param name="fHighest">Top height of the brush</param>
		protected override void ExportSky(BinaryWriter MAPFile, Vertex v1, Vertex v2, Vertex v3, Vertex v4, float fLowest, float fHighest)
		{
			// calculate the face points
			clsVector origin = MakeOrigin(fLowest, fHighest, v1, v2, v3, v4);
			clsVector[] vBrushVertices;

			// neutral texture settings
			TTextureData dSkipTexture = new TTextureData();
			dSkipTexture.cOffset.U = 0;
			dSkipTexture.cOffset.V = 0;
			dSkipTexture.cScale.U = 1;
			dSkipTexture.cScale.V = 1;
			dSkipTexture.fRotation = 0;

			// start brush

			Write(MAPFile, "  {\n");

			// write top plane
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v1.X, v1.Y, fHighest, v2.X, v2.Y, fHighest, v3.X, v3.Y, fHighest));
			// Every face of the sky brush uses the sky texture with neutral alignment.
			WriteFace(MAPFile, vBrushVertices, Engine.Config.Exportation.sTextureSky, dSkipTexture);

			// write bottom plane
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v3.X, v3.Y, fLowest, v2.X, v2.Y, fLowest, v1.X, v1.Y, fLowest));
			WriteFace(MAPFile, vBrushVertices, Engine.Config.Exportation.sTextureSky, dSkipTexture);

			// write side plane 1
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v2.X, v2.Y, fHighest, v2.X, v2.Y, fLowest, v1.X, v1.Y, fLowest));
			WriteFace(MAPFile, vBrushVertices, Engine.Config.Exportation.sTextureSky, dSkipTexture);

			// write side plane 2
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v3.X, v3.Y, fHighest, v3.X, v3.Y, fLowest, v2.X, v2.Y, fLowest));
			WriteFace(MAPFile, vBrushVertices, Engine.Config.Exportation.sTextureSky, dSkipTexture);

			// write side plane 3
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v4.X, v4.Y, fHighest, v4.X, v4.Y, fLowest, v3.X, v3.Y, fLowest));
			WriteFace(MAPFile, vBrushVertices, Engine.Config.Exportation.sTextureSky, dSkipTexture);

			// write side plane 4
			vBrushVertices = TGMath.ArrangeCCW(origin, TGMath.MakeVectorArray(v1.X, v1.Y, fHighest, v1.X, v1.Y, fLowest, v4.X, v4.Y, fLowest));
			WriteFace(MAPFile, vBrushVertices, Engine.Config.Exportation.sTextureSky, dSkipTexture);

			// end brush
			Write(MAPFile, "  }\n");
		}

		/// <summary>
		/// Returns whether hints are enabled for MAP export
		/// </summary>
		protected override bool SupportsHints()
		{
			// This setting decides whether hint brushes are written at all.
			return Engine.Config.Exportation.bMAPHints;
		}

		/// <summary>
		/// Returns whether the skybox is enabled for MAP export
		/// </summary>
		protected override bool SupportsSky()
		{
			// This setting decides whether the sky brushes are written.
			return Engine.Config.Exportation.bMAPSky;
		}

		/// <summary>
		/// Write a line to a file
		/// </summary>
		/// <param name="File">The stream to write to</param>
		/// <param name="sString">The string to write</param>
		private void Write(BinaryWriter File, object sString)
		{
			// Writing the byte array rather than the string keeps BinaryWriter from adding its
			// length prefix, so the file stays plain text. Characters outside ASCII are written as
			// '?'.
			File.Write(Encoding.ASCII.GetBytes(sString.ToString()));
		}

		/// <summary>
		/// Writes a face to an exported file and calculates the texture axes
		/// </summary>
		/// <param name="MAPFile">The stream to write to</param>
		/// <param name="vVertices">The vertices representing the face</param>
		/// <param name="sTexture">The texture name</param>
		/// <param name="dTexture">The texture data</param>
		private void WriteFace(BinaryWriter MAPFile, clsVector[] vVertices, string sTexture, TTextureData dTexture)
		{
			int i;
			Vertex Vec1, Vec2;

			// write the points that make up the face
			Write(MAPFile, "    ");
			// Faces are defined by their points, three for each face here.
			for (i = 0; i < vVertices.Length; i++)
				Write(MAPFile, "( " + vVertices[i].X + " " + vVertices[i].Y + " " + vVertices[i].Z + " ) ");

			// A space separates the name from the alignment values that follow.
			Write(MAPFile, sTexture + " ");

			// write the texture settings
			if (Engine.Config.Exportation.bMAP220)
			{
				// calculate "Texture Lock" vectors
				GetTextureAxes(TGMath.CalculateNormal(vVertices), dTexture, out Vec1, out Vec2);

				// Each axis is followed by its own offset, U on the first axis and V on the
				// second. Rotation and scale are still written after them.
				Write(MAPFile, "[ " + Vec1.X + " " + Vec1.Y + " " + Vec1.Z + " " + dTexture.cOffset.U + " ] [ " + Vec2.X + " " + Vec2.Y + " " + Vec2.Z + " " + dTexture.cOffset.V + " ] ");
			}
			else
			{
				// write regular version
				Write(MAPFile, dTexture.cOffset.U + " " + dTexture.cOffset.V + " ");
			}

			// Shared by both formats, so it ends every face line.
			Write(MAPFile, dTexture.fRotation + " " + dTexture.cScale.U + " " + dTexture.cScale.V + "\n");
		}
	}
}
