using System;
using System.Collections.Generic;
using System.IO;
using TG.Engine;

namespace TG.File_IO
{
	/// <summary>
	/// Exports the terrain surface as a Wavefront .obj mesh: each vertex once ("v x y z") and a
	/// face ("f a b c", counting from 1) for each triangle
	/// </summary>
	public class clsOBJExport : clsExport
	{
		// The number of each vertex written so far
		private Dictionary<Vertex, int> Indices;

		/// <summary>
		/// Constructor
		/// </summary>
		public clsOBJExport(clsEngine pEngine) : base(pEngine)
		{
		}

		/// <summary>
		/// Exports the terrain from memory to disk
		/// </summary>
		/// <param name="sFileName">The file to write</param>
		public override void Export(string sFileName)
		{
			WriteFile(sFileName, WriteOBJ);
		}

		private void WriteOBJ(BinaryWriter OBJFile)
		{
			Indices = new Dictionary<Vertex, int>();
			ExportTerrain(OBJFile);
		}

		protected override void ExportBrush(BinaryWriter OBJFile, ExportColor Color, string sTexture, TTextureData dTexture, Vertex v1, Vertex v2, Vertex v3, float fSurfacePlain)
		{
			int i1 = GetIndex(OBJFile, v1), i2 = GetIndex(OBJFile, v2), i3 = GetIndex(OBJFile, v3);

			// The corners come counter-clockwise seen from above; a face faces the side its
			// corners run counter-clockwise on, so the bottom surface takes them the other way.
			if (Engine.Config.Exportation.eExportSurface == enmExportSurface.numBottom)
				WriteText(OBJFile, "f " + i1 + " " + i3 + " " + i2 + "\n");
			else
				WriteText(OBJFile, "f " + i1 + " " + i2 + " " + i3 + "\n");
		}

		// The vertex's number, writing it first when it is new
		private int GetIndex(BinaryWriter OBJFile, Vertex v)
		{
			int iIndex;

			if (!Indices.TryGetValue(v, out iIndex))
			{
				iIndex = Indices.Count + 1;
				Indices.Add(v, iIndex);
				WriteText(OBJFile, "v " + v.X + " " + v.Y + " " + v.Z + "\n");
			}
			return iIndex;
		}
	}
}
