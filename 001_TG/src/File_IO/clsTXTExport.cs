/*
 * Exports the terrain as a plain ASCII text file of textured polygons. Export hands ExportTerrain
 * to the clsExport WriteFile routine, and the ExportBrush override writes each triangle as a
 * "Begin Polygon" to "End Polygon" block with its texture name, offset, scale, rotation and
 * vertices in clockwise order. Hints and sky are reported as unsupported.
 */
using System;
using System.Text;
using TG.Engine;
using System.IO;
using TG.Terrain;
using System.Windows.Forms;
using System.Drawing;

namespace TG.File_IO
{
    public class clsTXTExport : clsExport
    {
        public clsTXTExport(clsEngine pEngine)
            : base(pEngine)
        {
        }

        public override void Export(string sFileName)
        {
            WriteFile(sFileName, ExportTerrain);
        }

        protected override void ExportBrush(BinaryWriter TXTFile, ExportColor Color, string sTexture, TTextureData dTexture,
                                  Vertex v1, Vertex v2, Vertex v3, float fSurfacePlain)
        {
            float fSortCoplanarOffset = fSurfacePlain;
            clsVector[] cVerts;

            // The three vertices are packed into nine floats and ordered clockwise around an
            // origin that MakeOrigin builds from fSurfacePlain.
            cVerts = TGMath.ArrangeCW(MakeOrigin(fSortCoplanarOffset, new Vertex[] { v1, v2, v3 }), TGMath.MakeVectorArray(new Single[] { v1.X, v1.Y, v1.Z, v2.X, v2.Y, v2.Z, v3.X, v3.Y, v3.Z }));
            TGMath.CalculateNormal(cVerts);

            WriteLine(TXTFile, "Begin Polygon");

            WriteLine(TXTFile, "\tTexture\t" + sTexture);
            // The format pads to six integer and six decimal digits: 12.5 prints as
            // "000012.500000" and -3.25 as "-000003.250000".
            WriteLine(TXTFile, "\tUOffset\t" + (dTexture.cOffset.U).ToString("000000.000000"));
            WriteLine(TXTFile, "\tVOffset\t" + (dTexture.cOffset.V).ToString("000000.000000"));
            WriteLine(TXTFile, "\tUScale\t" + (dTexture.cScale.U).ToString("000000.000000"));
            WriteLine(TXTFile, "\tVScale\t" + (dTexture.cScale.V).ToString("000000.000000"));
            WriteLine(TXTFile, "\tRotation\t" + (dTexture.fRotation).ToString("000000.000000"));

            for (int i = 0; i < cVerts.Length; i++)
            {
                WriteLine(TXTFile, "\tVertex\t " + (cVerts[i].X).ToString("000000.000000") + " " + (cVerts[i].Y).ToString("000000.000000") + " " + (cVerts[i].Z).ToString("000000.000000"));
            }

            WriteLine(TXTFile, "End Polygon");    
        }

        protected override bool SupportsHints()
        {
            return false;
        }

        protected override bool SupportsSky()
        {
            return false;
        }

        private void WriteLine(BinaryWriter File, object sString)
        {
             // Lines end with a bare "\n", and ToString lets any object be written.
             File.Write(System.Text.Encoding.ASCII.GetBytes(sString.ToString() + "\n"));
        }
    }
}
