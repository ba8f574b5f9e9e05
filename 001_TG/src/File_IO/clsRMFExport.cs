using System;
using System.IO;
using System.Text;
using TG.Engine;

namespace TG.File_IO
{
	/// <summary>
	/// Exports the terrain as a Worldcraft/Hammer .rmf file (version 2.2): one world holding a
	/// solid for each brush the MAP export writes
	/// </summary>
	public class clsRMFExport : clsExport
	{
		private int iSolids;

		/// <summary>
		/// Constructor
		/// </summary>
		public clsRMFExport(clsEngine pEngine) : base(pEngine)
		{
		}

		/// <summary>
		/// Exports the terrain from memory to disk
		/// </summary>
		/// <param name="sFileName">The file to write</param>
		public override void Export(string sFileName)
		{
			WriteFile(sFileName, WriteRMF);
		}

		private void WriteRMF(BinaryWriter RMFFile)
		{
			RMFFile.Write(2.2f);
			WriteText(RMFFile, "RMF");
			// no visgroups
			RMFFile.Write(0);

			// the world: visgroup, colour, then its children
			WriteString(RMFFile, "CMapWorld");
			RMFFile.Write(0);
			RMFFile.Write(new byte[3]);

			// The solid count is known only once they are written, so it is filled in after.
			long lCount = RMFFile.BaseStream.Position;
			RMFFile.Write(0);
			iSolids = 0;
			ExportTerrain(RMFFile);
			ExportHints(RMFFile);
			ExportSky(RMFFile);
			RMFFile.Seek((int)lCount, SeekOrigin.Begin);
			RMFFile.Write(iSolids);
			RMFFile.Seek(0, SeekOrigin.End);

			// the world's entity data: class, flags, no keys, no paths
			WriteString(RMFFile, "worldspawn");
			RMFFile.Write(new byte[4]);
			RMFFile.Write(0);
			RMFFile.Write(0);
			RMFFile.Write(new byte[12]);
			RMFFile.Write(0);

			// document info: camera data version, no cameras
			WriteText(RMFFile, "DOCINFO\0");
			RMFFile.Write(0.2f);
			RMFFile.Write(0);
			RMFFile.Write(0);
		}

		protected override void ExportBrush(BinaryWriter RMFFile, ExportColor Color, string sTexture, TTextureData dTexture, Vertex v1, Vertex v2, Vertex v3, float fSurfacePlain)
		{
			WriteSolid(RMFFile, Color, MakeFaces(fSurfacePlain, v1, v2, v3), sTexture, sTexture, dTexture);
		}

		protected override void ExportHint(BinaryWriter RMFFile, Vertex v1, Vertex v2, Vertex v3, Vertex v4, float fLowest, float fHighest)
		{
			// Top and bottom carry the skip texture, the four sides the hint texture.
			WriteSolid(RMFFile, HintColor, MakeFaces(fLowest, fHighest, v1, v2, v3, v4), Engine.Config.Exportation.sTextureSkip, Engine.Config.Exportation.sTextureHint, dNeutral);
		}

		protected override void ExportSky(BinaryWriter RMFFile, Vertex v1, Vertex v2, Vertex v3, Vertex v4, float fLowest, float fHighest)
		{
			WriteSolid(RMFFile, SkyColor, MakeFaces(fLowest, fHighest, v1, v2, v3, v4), Engine.Config.Exportation.sTextureSky, Engine.Config.Exportation.sTextureSky, dNeutral);
		}

		protected override bool SupportsHints()
		{
			return Engine.Config.Exportation.bRMFHints;
		}

		protected override bool SupportsSky()
		{
			return Engine.Config.Exportation.bRMFSky;
		}

		/// <summary>
		/// Writes a solid; top and bottom (the first two faces) take sTop and its alignment, the
		/// sides sSides with neutral alignment
		/// </summary>
		private void WriteSolid(BinaryWriter RMFFile, ExportColor Color, Vertex[][] vFaces, string sTop, string sSides, TTextureData dTop)
		{
			Vertex vU, vV;

			WriteString(RMFFile, "CMapSolid");
			RMFFile.Write(0);
			RMFFile.Write(Color.R);
			RMFFile.Write(Color.G);
			RMFFile.Write(Color.B);
			// no children
			RMFFile.Write(0);
			RMFFile.Write(vFaces.Length);

			for (int i = 0; i < vFaces.Length; i++)
			{
				string sTexture = (i < 2) ? sTop : sSides;
				TTextureData dTexture = (i < 2) ? dTop : dNeutral;
				byte[] bTexture = new byte[256];

				Encoding.ASCII.GetBytes(sTexture, 0, Math.Min(sTexture.Length, 255), bTexture, 0);
				RMFFile.Write(bTexture);
				RMFFile.Write(0f);

				GetTextureAxes(MakeNormal(vFaces[i]), dTexture, out vU, out vV);
				WriteVertex(RMFFile, vU);
				RMFFile.Write(dTexture.cOffset.U);
				WriteVertex(RMFFile, vV);
				RMFFile.Write(dTexture.cOffset.V);
				RMFFile.Write(dTexture.fRotation);
				RMFFile.Write(dTexture.cScale.U);
				RMFFile.Write(dTexture.cScale.V);
				RMFFile.Write(new byte[16]);

				// the face's corners, then the three points of its plane
				RMFFile.Write(vFaces[i].Length);
				foreach (Vertex v in vFaces[i])
					WriteVertex(RMFFile, v);
				for (int j = 0; j < 3; j++)
					WriteVertex(RMFFile, vFaces[i][j]);
			}
			iSolids++;
		}

		// A length byte that counts the closing zero, the characters, then the zero
		private void WriteString(BinaryWriter RMFFile, string sString)
		{
			RMFFile.Write((byte)(sString.Length + 1));
			WriteText(RMFFile, sString + "\0");
		}

		private void WriteVertex(BinaryWriter RMFFile, Vertex v)
		{
			RMFFile.Write(v.X);
			RMFFile.Write(v.Y);
			RMFFile.Write(v.Z);
		}
	}
}
