using System;
using TG.Engine;

namespace TG
{
	/// <summary>
	/// Face geometry for the exports and the lightmap. A face is given by its points in order
	/// around its edge; its normal follows the right-hand rule, (P1 - P0) x (P2 - P0), so it faces
	/// the side from which the points run counter-clockwise.
	/// </summary>
	public class TGMath
	{
		// The six base axes of the best-axis texture projection. Each row holds the direction a face
		// is compared with, then the U axis and the V axis given to the faces closest to it.
		private static readonly float[,] fBaseAxes = new float[,] {
			{  0,  0,  1,   1, 0,  0,   0, -1,  0 },	// floor
			{  0,  0, -1,   1, 0,  0,   0, -1,  0 },	// ceiling
			{  1,  0,  0,   0, 1,  0,   0,  0, -1 },	// west wall
			{ -1,  0,  0,   0, 1,  0,   0,  0, -1 },	// east wall
			{  0,  1,  0,   1, 0,  0,   0,  0, -1 },	// south wall
			{  0, -1,  0,   1, 0,  0,   0,  0, -1 } };	// north wall

		/// <summary>
		/// Copies vertices into vectors.
		/// </summary>
		public static clsVector[] MakeVectorArray(Vertex[] pVertices)
		{
			clsVector[] vVectors = new clsVector[pVertices.Length];

			for (int i = 0; i < pVertices.Length; i++)
				vVectors[i] = new clsVector(pVertices[i].X, pVertices[i].Y, pVertices[i].Z);

			return vVectors;
		}

		/// <summary>
		/// Makes one vector from each X, Y, Z triple.
		/// </summary>
		public static clsVector[] MakeVectorArray(params float[] fCoords)
		{
			clsVector[] vVectors = new clsVector[fCoords.Length / 3];

			for (int i = 0; i < vVectors.Length; i++)
				vVectors[i] = new clsVector(fCoords[i * 3], fCoords[i * 3 + 1], fCoords[i * 3 + 2]);

			return vVectors;
		}

		/// <summary>
		/// The mean of the points.
		/// </summary>
		public static clsVector MakeOrigin(clsVector[] vVertices)
		{
			clsVector vOrigin = new clsVector(0.0f, 0.0f, 0.0f);

			foreach (clsVector v in vVertices)
				vOrigin.Move(v.X / vVertices.Length, v.Y / vVertices.Length, v.Z / vVertices.Length);

			return vOrigin;
		}

		/// <summary>
		/// Orders the face's points clockwise as seen from vOrigin, so that its normal faces away
		/// from vOrigin.
		/// </summary>
		public static clsVector[] ArrangeCW(clsVector vOrigin, clsVector[] vVertices)
		{
			return Arrange(vOrigin, vVertices, true);
		}

		/// <summary>
		/// Orders the face's points counter-clockwise as seen from vOrigin, so that its normal faces
		/// vOrigin.
		/// </summary>
		public static clsVector[] ArrangeCCW(clsVector vOrigin, clsVector[] vVertices)
		{
			return Arrange(vOrigin, vVertices, false);
		}

		/// <summary>
		/// The unit normal of the face through its first three points.
		/// </summary>
		public static clsVector CalculateNormal(clsVector[] vVertices)
		{
			clsVector vNormal = Cross(vVertices[0], vVertices[1], vVertices[2]);

			vNormal.Normalize();
			return vNormal;
		}

		/// <summary>
		/// The texture axes of a face: the base axis with the largest dot product with the normal
		/// wins (the first one on a tie) and gives its U and V axes.
		/// </summary>
		public static void GetBestAxisFromNormal(clsVector vNormal, out Vertex vU, out Vertex vV)
		{
			int iBest = 0;
			float fBest = 0.0f;

			for (int i = 0; i < 6; i++)
			{
				float fDot = vNormal.X * fBaseAxes[i, 0] + vNormal.Y * fBaseAxes[i, 1] + vNormal.Z * fBaseAxes[i, 2];

				if (fDot > fBest)
				{
					fBest = fDot;
					iBest = i;
				}
			}

			vU = new Vertex(fBaseAxes[iBest, 3], fBaseAxes[iBest, 4], fBaseAxes[iBest, 5]);
			vV = new Vertex(fBaseAxes[iBest, 6], fBaseAxes[iBest, 7], fBaseAxes[iBest, 8]);
		}

		/// <summary>
		/// Returns the points in a new array, running the other way round (from the same first
		/// point) when their normal does not face the wanted side of vOrigin. An origin in the
		/// face's plane leaves the order as it is.
		/// </summary>
		private static clsVector[] Arrange(clsVector vOrigin, clsVector[] vVertices, bool bAway)
		{
			clsVector vNormal = Cross(vVertices[0], vVertices[1], vVertices[2]);
			float fSide = vNormal.X * (vOrigin.X - vVertices[0].X) + vNormal.Y * (vOrigin.Y - vVertices[0].Y) + vNormal.Z * (vOrigin.Z - vVertices[0].Z);
			clsVector[] vArranged = (clsVector[])vVertices.Clone();

			if (bAway ? fSide > 0 : fSide < 0)
				Array.Reverse(vArranged, 1, vArranged.Length - 1);

			return vArranged;
		}

		/// <summary>
		/// (B - A) x (C - A), not normalized.
		/// </summary>
		private static clsVector Cross(clsVector A, clsVector B, clsVector C)
		{
			return new clsVector((B.Y - A.Y) * (C.Z - A.Z) - (B.Z - A.Z) * (C.Y - A.Y),
				(B.Z - A.Z) * (C.X - A.X) - (B.X - A.X) * (C.Z - A.Z),
				(B.X - A.X) * (C.Y - A.Y) - (B.Y - A.Y) * (C.X - A.X));
		}
	}
}
