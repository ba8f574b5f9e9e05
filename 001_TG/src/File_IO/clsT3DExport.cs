using System;
using System.IO;
using TG.Engine;

namespace TG.File_IO
{
	/// <summary>
	/// Exports the terrain as an Unreal .t3d map: the room of the sky box carved out of the
	/// solid world, then an added brush for each triangle
	/// </summary>
	public class clsT3DExport : clsExport
	{
		// Polygon flag that shows the sky zone through a face
		private const int PF_FAKEBACKDROP = 128;
		private int iBrush;

		/// <summary>
		/// Constructor
		/// </summary>
		public clsT3DExport(clsEngine pEngine) : base(pEngine)
		{
		}

		/// <summary>
		/// Exports the terrain from memory to disk
		/// </summary>
		/// <param name="sFileName">The file to write</param>
		public override void Export(string sFileName)
		{
			WriteFile(sFileName, WriteT3D);
		}

		private void WriteT3D(BinaryWriter T3DFile)
		{
			Vertex vMin, vMax;
			bool bSky = Engine.Config.Exportation.bT3DSky;
			string sWalls = bSky ? Engine.Config.Exportation.sTextureSky : Engine.Config.Exportation.sTextureDefault;

			WriteText(T3DFile, "Begin Map\n");
			// Brush0 is the editor's builder brush, so the brushes count from 1.
			iBrush = 0;
			GetSkyRoom(out vMin, out vMax);
			WriteBrush(T3DFile, "CSG_Subtract", MakeFaces(vMin.Z, vMax.Z, vMin, new Vertex(vMax.X, vMin.Y, 0), vMax, new Vertex(vMin.X, vMax.Y, 0)),
				sWalls, sWalls, dNeutral, bSky ? PF_FAKEBACKDROP : 0);
			ExportTerrain(T3DFile);
			WriteText(T3DFile, "End Map\n");
		}

		protected override void ExportBrush(BinaryWriter T3DFile, ExportColor Color, string sTexture, TTextureData dTexture, Vertex v1, Vertex v2, Vertex v3, float fSurfacePlain)
		{
			WriteBrush(T3DFile, "CSG_Add", MakeFaces(fSurfacePlain, v1, v2, v3), sTexture, sTexture, dTexture, 0);
		}

		/// <summary>
		/// Writes a brush actor; top and bottom (the first two faces) take sTop and its
		/// alignment, the sides sSides with neutral alignment. Unreal's Y axis runs the other
		/// way, so Y is negated: the mirror turns the corners to run as Unreal wants them, its
		/// normal being (v1 - v0) x (v2 - v0).
		/// </summary>
		private void WriteBrush(BinaryWriter T3DFile, string sCsgOper, Vertex[][] vFaces, string sTop, string sSides, TTextureData dTop, int iFlags)
		{
			Vertex vU, vV;

			iBrush++;
			WriteText(T3DFile, "Begin Actor Class=Brush Name=Brush" + iBrush + "\n    CsgOper=" + sCsgOper + "\n" +
				"    Begin Brush Name=Model" + iBrush + "\n        Begin PolyList\n");
			for (int i = 0; i < vFaces.Length; i++)
			{
				TTextureData dTexture = (i < 2) ? dTop : dNeutral;
				clsVector vNormal = MakeNormal(vFaces[i]);

				GetTextureAxes(vNormal, dTexture, out vU, out vV);
				vU = new Vertex(vU.X / dTexture.cScale.U, vU.Y / dTexture.cScale.U, vU.Z / dTexture.cScale.U);
				vV = new Vertex(vV.X / dTexture.cScale.V, vV.Y / dTexture.cScale.V, vV.Z / dTexture.cScale.V);

				WriteText(T3DFile, "            Begin Polygon Texture=" + ((i < 2) ? sTop : sSides) + " Flags=" + iFlags + "\n" +
					"                Origin   " + MakeVector(vFaces[i][0]) + "\n" +
					"                Normal   " + MakeVector(vNormal.Vertex) + "\n" +
					"                Pan      U=" + (int)dTexture.cOffset.U + " V=" + (int)dTexture.cOffset.V + "\n" +
					"                TextureU " + MakeVector(vU) + "\n" +
					"                TextureV " + MakeVector(vV) + "\n");
				foreach (Vertex v in vFaces[i])
					WriteText(T3DFile, "                Vertex   " + MakeVector(v) + "\n");
				WriteText(T3DFile, "            End Polygon\n");
			}
			WriteText(T3DFile, "        End PolyList\n    End Brush\n    Brush=Model'MyLevel.Model" + iBrush + "'\nEnd Actor\n");
		}

		// The vector with Y negated, as "+00001.000000,-00002.000000,+00003.000000"
		private string MakeVector(Vertex v)
		{
			return v.X.ToString("+00000.000000;-00000.000000") + "," + (-v.Y).ToString("+00000.000000;-00000.000000") + "," + v.Z.ToString("+00000.000000;-00000.000000");
		}
	}
}
