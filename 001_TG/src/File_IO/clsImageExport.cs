using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using TG.Engine;
using TG.Terrain;

namespace TG.File_IO
{
	/// <summary>
	/// Exports the heights as a greyscale image, lowest black and highest white, one pixel per
	/// vertex, the top row being the highest Y as GenerateOffOfImage reads it
	/// </summary>
	public class clsImageExport
	{
		private clsEngine Engine;

		/// <summary>
		/// Constructor
		/// </summary>
		public clsImageExport(clsEngine pEngine)
		{
			Engine = pEngine;
		}

		/// <summary>
		/// Writes the image as a JPEG for a .jpg or .jpeg name, else as a bitmap
		/// </summary>
		/// <param name="sFileName">The file to write</param>
		public void ExportImageFile(string sFileName)
		{
			clsTerrain Terrain = Engine.Terrain;
			float fLowest, fHighest;
			string sExtension = Path.GetExtension(sFileName).ToLower();

			Terrain.GetLowestHighest(out fLowest, out fHighest);
			// a flat terrain is all black
			float fScale = (fHighest > fLowest) ? 255f / (fHighest - fLowest) : 0f;

			try
			{
				using (Bitmap BMP = new Bitmap(Terrain.iXSize, Terrain.iYSize))
				{
					for (int x = 0; x < Terrain.iXSize; x++)
					{
						for (int y = 0; y < Terrain.iYSize; y++)
						{
							int iGrey = (int)Math.Round((Terrain.vVertices[x, y].vVertex.Z - fLowest) * fScale);
							BMP.SetPixel(x, Terrain.iYSize - 1 - y, Color.FromArgb(iGrey, iGrey, iGrey));
						}
					}
					BMP.Save(sFileName, (sExtension == ".jpg" || sExtension == ".jpeg") ? ImageFormat.Jpeg : ImageFormat.Bmp);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "Terrain Generator Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
