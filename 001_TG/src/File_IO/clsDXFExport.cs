using System;
using System.IO;
using TG.Engine;

namespace TG.File_IO
{
	/// <summary>
	/// Exports the terrain surface as an AutoCAD .dxf file: a 3DFACE for each triangle
	/// </summary>
	public class clsDXFExport : clsExport
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public clsDXFExport(clsEngine pEngine) : base(pEngine)
		{
		}

		/// <summary>
		/// Exports the terrain from memory to disk
		/// </summary>
		/// <param name="sFileName">The file to write</param>
		public override void Export(string sFileName)
		{
			WriteFile(sFileName, WriteDXF);
		}

		private void WriteDXF(BinaryWriter DXFFile)
		{
			WriteText(DXFFile, "0\nSECTION\n2\nENTITIES\n");
			ExportTerrain(DXFFile);
			WriteText(DXFFile, "0\nENDSEC\n0\nEOF\n");
		}

		protected override void ExportBrush(BinaryWriter DXFFile, ExportColor Color, string sTexture, TTextureData dTexture, Vertex v1, Vertex v2, Vertex v3, float fSurfacePlain)
		{
			// A triangle is a face whose fourth corner repeats the third; layer 0.
			Vertex[] v = { v1, v2, v3, v3 };

			WriteText(DXFFile, "0\n3DFACE\n8\n0\n");
			for (int i = 0; i < 4; i++)
				WriteText(DXFFile, (10 + i) + "\n" + v[i].X + "\n" + (20 + i) + "\n" + v[i].Y + "\n" + (30 + i) + "\n" + v[i].Z + "\n");
		}
	}
}
