/*
 * Stores a terrain as a grid of vertices whose Z values are heights, the quads between them with
 * per-quad texture placement, and index lists for drawing. GeneratePoints must run first, since it
 * sizes every array and lays the vertices flat. The generation and alteration methods then add to
 * or reshape Z, and most of them skip vertices whose bLocked flag is set unless bIgnoreLocked is
 * true. Texture methods change a quad's offset, scale and rotation, then call UpdateTexCoords to
 * recompute its four stored coordinates from the corner positions and the texture size that
 * Textures reports.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using TG.Engine;

namespace TG.Terrain
{	
	public partial class clsTerrain
	{
		#region Variables

		/// <summary>
		/// Vertex counts per axis, one more than the quad counts, so quad indices run from 0 to
		/// size minus 2.
		/// </summary>
		public int iXSize;
		public int iYSize;
		/// <summary>
		/// Number of quads, set by GeneratePoints.
		/// </summary>
		public int iTotalBlocks;
		/// <summary>
		/// World distance between neighbouring vertices; it drives vertex layout and
		/// ScaleTextureToFit.
		/// </summary>
		public float fLength;
		/// <summary>
		/// When true, height edits pass over lock flags and QuadLocked returns false for every
		/// quad.
		/// </summary>
		public bool bIgnoreLocked;
		public bool bModified;

		/// <summary>
		/// Indexed [x, y]; X and Y hold the world position and Z the height.
		/// </summary>
		public TVertex[,] vVertices;
		/// <summary>
		/// Quad [x, y] has vertices [x, y], [x + 1, y], [x, y + 1] and [x + 1, y + 1] as its
		/// corners.
		/// </summary>
		public TQuad[,] qQuads;
		public TexCoord[,] cTexCoords;
		/// <summary>
		/// Filled by GeneratePoints with four flat vertex indices per quad, computed as x * iYSize
		/// + y.
		/// </summary>
		public uint[] iLists;
		/// <summary>
		/// Allocated with the same length as iLists.
		/// </summary>
		public uint[] iCulledLists;
		public uint iCulledListsCount;

		/// <summary>
		/// Supplies the texture widths, heights and the WADS collection; texture methods return
		/// early when WADS is empty.
		/// </summary>
		public clsTextures Textures;

		#endregion

		#region Constructors

		/// <summary>
		/// Leaves every array null, so GeneratePoints has to be called before any method that walks
		/// the grid.
		/// </summary>
		public clsTerrain(clsTextures pTextures)
		{
			iXSize = 0;
			iYSize = 0;
			iTotalBlocks = 0;
			fLength = 0f;
			bIgnoreLocked = false;
			bModified = false;
			
			Textures = pTextures;
		}

		#endregion

		#region Insert Methods

		/// <summary>
		/// Builds iXLength by iYLength quads, all using tTexture. For example, 4 by 3 quads give 5
		/// by 4 vertices, iTotalBlocks 12 and index arrays of (4 * 4) * (3 * 4) = 192 entries.
		/// Returns false if allocation throws.
		/// </summary>
		public bool GeneratePoints(int iXLength, int iYLength, float fTriLength, Texture tTexture)
		{
			iTotalBlocks = iXLength * iYLength;
			iXSize = iXLength + 1;
			iYSize = iYLength + 1;
			fLength = fTriLength;

			// Any exception during allocation clears all five arrays, so no half-built grid
			// remains, and reports the failure in a message box.
			try
			{
				vVertices = new TVertex[iXSize, iYSize];
				qQuads = new TQuad[iXSize - 1, iYSize - 1];
				cTexCoords = new TexCoord[iXSize, iYSize];

				iLists = new uint[(iXLength * 4) * (iYLength * 4)];
				iCulledLists = new uint[(iXLength * 4) * (iYLength * 4)];
			}
			catch
			{
				vVertices = null;
				qQuads = null;
				cTexCoords = null;
				iLists = null;
				iCulledLists = null;

				MessageBox.Show("Insufficient memory.", "Terrain Generator Error",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			// Half the grid's extent on each axis, subtracted from every position so the grid is
			// centred on the origin.
			float fXCounter = ((float)iXLength / 2f) * fLength;
			float fYCounter = ((float)iYLength / 2f) * fLength;
			int ix;
			int iy;

			// Vertices are laid out centred on the origin: with 4 quads of length 2, X runs -4,
			// -2, 0, 2, 4. Each is worked out from its index, so every column and row is set once
			// whatever the rounding of the length.
			for (ix = 0; ix < iXSize; ix++)
			{
				float f = ix * fLength - fXCounter;

				for (iy = 0; iy < iYSize; iy++)
				{
					float g = iy * fLength - fYCounter;

                    vVertices[ix, iy].vVertex.X = f;
                    vVertices[ix, iy].vVertex.Y = g;
                    vVertices[ix, iy].vVertex.Z = 0f;
					vVertices[ix, iy].bStripCull = false;
					vVertices[ix, iy].bLocked = false;
				}
			}

			// Each quad needs its four-entry coordinate array before ResetTexture runs, because
			// UpdateTexCoords writes into it. ResetTexture does not skip any quad here, because
			// every vertex was just unlocked.
			for (int counterx = 0; counterx < iXLength; counterx++)
			{
				for (int countery = 0; countery < iYLength; countery++)
				{
					qQuads[counterx, countery].tTexture = tTexture;
					qQuads[counterx, countery].dTexture.cCoord = new TexCoord[4];

					ResetTexture(new Vertexi2(counterx, countery));
				}
			}

			// For quad (x, y) the four indices name vertices [x, y], [x + 1, y], [x + 1, y + 1]
			// and [x, y + 1]. With iYSize 4, quad (1, 2) gives 6, 10, 11 and 7.
			int counter2 = 0;
			for (int counterx = 0; counterx < iXLength; counterx++)
			{
				for (int countery = 0; countery < iYLength; countery++)
				{
					iLists[counter2] = (uint)(countery + counterx * iYSize);
					counter2++;
					iLists[counter2] = iLists[counter2 - 1] + (uint)iYSize;
					counter2++;
					iLists[counter2] = iLists[counter2 - 1] + 1;
					counter2++;
					iLists[counter2] = iLists[counter2 - 1] - (uint)(iYSize);
					counter2++;
				}
			}
			return true;
		}

		/// <summary>
		/// Sets a new vertex spacing and recentres X and Y. With bRetainSize, heights scale by the
		/// new-to-old ratio so the terrain keeps its proportions: going from 2 to 4 doubles a
		/// height of 3 to 6. Otherwise the ratio stays 1 and Z is unchanged.
		/// </summary>
		public void ResizeTerrain(float fNewLength, bool bRetainSize)
		{
			float fRatio = 1f;
			if (bRetainSize) { fRatio = fNewLength / fLength; }

			fLength = fNewLength;

			float fXCounter = ((float)(iXSize - 1) / 2f) * fLength;
			float fYCounter = ((float)(iYSize - 1) / 2f) * fLength;

			// The indices start at -1 and are incremented before use, so the first pass writes
			// index 0.
			int ix = -1;
			int iy = -1;

			for (float f = fXCounter * -1; f <= fXCounter; f += fLength)
			{
				ix++;
				iy = -1;

				for (float g = fYCounter * -1; g <= fYCounter; g+= fLength)
				{
					iy++;

					vVertices[ix, iy].vVertex.X = f;
					vVertices[ix, iy].vVertex.Y = g;
                    vVertices[ix, iy].vVertex.Z *= fRatio;
				}
			}
		}

		/// <summary>
		/// Adds heights taken from bitmap brightness. Each pixel's R, G, B average (0 to 255) has
		/// 127.5 taken away, so mid-grey adds nothing, and the result is multiplied by fScale. It
		/// adds to the existing Z and does not check lock flags.
		/// </summary>
		public void GenerateOffOfImage(Bitmap BMP, float fScale)
		{
			// One column and one row larger than the image, so the interpolation below can read
			// [iX + 1] and [iY + 1] at the last pixel. The loops that follow copy the last row and
			// column into the extra slots.
			float [,]fGrid = new float[BMP.Width + 1, BMP.Height + 1];
			Color pColour;

			for (int ix = 0; ix < BMP.Width; ix++)
			{
				for (int iy = 0; iy < BMP.Height; iy++)
				{
					pColour = BMP.GetPixel(ix, iy);
					fGrid[ix, iy] = (float)((pColour.R + pColour.G + pColour.B) / 3f);
				}
			}

			int iExt;
			iExt = BMP.Height - 1;
			for (int ix = 0; ix < BMP.Width + 1; ix++)
			{
				fGrid[ix, BMP.Height] = fGrid[ix, iExt];
			}
			iExt = BMP.Width - 1;
			for (int iy = 0; iy < BMP.Height + 1; iy++)
			{
				fGrid[BMP.Width, iy] = fGrid[iExt, iy];
			}
			fGrid[BMP.Width, BMP.Height] = fGrid[BMP.Width - 1, BMP.Height - 1];

			// Pixels advanced per vertex; a 100-pixel-wide image over 11 vertex columns steps
			// about 9.09 pixels.
			float fxpos = (float)BMP.Width / (float)iXSize;
			float fypos = (float)BMP.Height / (float)iYSize;

			float fX;
			int iX;
			float fY;
			int iY;
			fX = 0;
			iX = 0;
			// fX is the fractional pixel position and iX its truncated whole part, so fX - iX is
			// the fraction used for interpolation.
			for (int ix = 0; ix < iXSize; ix++, fX += fxpos, iX = (int)fX)
			{
				fY = 0;
				iY = 0;
				for (int iy = 0; iy < iYSize; iy++, fY += fypos, iY = (int)fY)
				{
                    // The height is the value at the lower pixel plus the x and y differences
                    // weighted by their fractions. For example, with a base of 100, 140 to the
                    // right, 120 below, and fractions 0.5 and 0.25, the value is 100 + 20 + 5 =
                    // 125. Image row 0 is written to the highest Y index.
                    vVertices[ix, iYSize - 1 - iy].vVertex.Z += (fGrid[iX, iY] +
						(fGrid[iX + 1, iY] - fGrid[iX, iY]) * (fX - iX) + (fGrid[iX, iY + 1] - fGrid[iX, iY]) * (fY - iY)
						- 127.5f) * fScale;
				}
			}
		}

		#endregion

		#region Change Methods

		/// <summary>
		/// Sets every unlocked vertex, or every vertex when bIgnoreLocked is true, to fHeight.
		/// </summary>
		public void ResetTerrain(float fHeight)
		{
			for (int counterx = 0; counterx < iXSize; counterx++)
			{
				for (int countery = 0; countery < iYSize; countery++)
				{
					if (!(vVertices[counterx, countery].bLocked) || bIgnoreLocked) { vVertices[counterx, countery].vVertex.Z = fHeight; }
				}
			}
		}

		/// <summary>
		/// Resets every vertex regardless of locks and unlocks it, then gives every quad tTexture
		/// with default placement. The stored cCoord values are not recomputed here and keep their
		/// old contents until UpdateTexCoords runs.
		/// </summary>
		public void ResetTerrain(float fHeight, Texture tTexture)
		{
			for (int counterx = 0; counterx < iXSize; counterx++)
			{
				for (int countery = 0; countery < iYSize; countery++)
				{
					vVertices[counterx, countery].vVertex.Z = fHeight;
					vVertices[counterx, countery].bLocked = false;
				}
			}

			for (int counterx = 0; counterx < iXSize - 1; counterx++)
			{
				for (int countery = 0; countery < iYSize - 1; countery++)
				{
					qQuads[counterx, countery].tTexture = tTexture;
					qQuads[counterx, countery].dTexture.cOffset.U = 0;
					qQuads[counterx, countery].dTexture.cOffset.V = 0;
					qQuads[counterx, countery].dTexture.cScale.U = 1;
					qQuads[counterx, countery].dTexture.cScale.V = 1;
					qQuads[counterx, countery].dTexture.fRotation = 0;
				}
			}
		}

		public void LockAllPoints()
		{
			for (int counterx = 0; counterx < iXSize; counterx++)
			{
				for (int countery = 0; countery < iYSize; countery++)
				{
					vVertices[counterx, countery].bLocked = true;
				}
			}
		}

		public void UnlockAllPoints()
		{
			for (int counterx = 0; counterx < iXSize; counterx++)
			{
				for (int countery = 0; countery < iYSize; countery++)
				{
					vVertices[counterx, countery].bLocked = false;
				}
			}
		}

		/// <summary>
		/// Toggles each vertex, so locked vertices become unlocked and the others become locked.
		/// </summary>
		public void InverseLockedPoints()
		{
			for (int counterx = 0; counterx < iXSize; counterx++)
			{
				for (int countery = 0; countery < iYSize; countery++)
				{
					vVertices[counterx, countery].bLocked = !vVertices[counterx, countery].bLocked;
				}
			}
		}

		/// <summary>
		/// Returns at the first locked vertex; bIgnoreLocked does not affect the answer.
		/// </summary>
		public bool HasLockedPoint()
		{
			for (int counterx = 0; counterx < iXSize; counterx++)
			{
				for (int countery = 0; countery < iYSize; countery++)
				{
					if (vVertices[counterx, countery].bLocked) { return true; }
				}
			}

			return false;
		}
		#endregion

		#region Generation Methods

		/// <summary>
		/// Adds to each editable vertex a value in [-fMaxNoise, fMaxNoise), because NextDouble's
		/// [0, 1) range is mapped to [-1, 1).
		/// </summary>
		public void GenerateNoise(float fMaxNoise)
		{
			Random rnd = new Random();

			for (int counterx = 0; counterx < iXSize; counterx++)
			{
				for (int countery = 0; countery < iYSize; countery++)
				{
					if (!(vVertices[counterx, countery].bLocked) || bIgnoreLocked)
					{
						vVertices[counterx, countery].vVertex.Z += (float)(rnd.NextDouble() * 2 - 1.0) * fMaxNoise;
					}
				}
			}
		}

		/// <summary>
		/// Each iteration picks a centre vertex, a height, a radius and a sign. Every editable
		/// vertex closer than the radius gains sqrt(r² - d²) * h / r, which gives a rounded cap
		/// whose centre moves by exactly h. With r = 4 and h = 2, the centre gets 2 and a vertex at
		/// distance 2 gets about 1.73.
		/// </summary>
		public void GenerateHills(int iIterations, float fMaxHeight, float fMaxRadius)
		{
			Random rnd = new Random();

			for (int counter = 0; counter < iIterations; counter++)
			{
				// Next(n) returns 0 to n - 1, so centres come from the first iXSize - 1 columns
				// and iYSize - 1 rows.
				int iHillX = rnd.Next(iXSize - 1);
				int iHillY = rnd.Next(iYSize - 1);

				float fX, fY, fR;
				float fHeight = (float)rnd.NextDouble() * fMaxHeight;
				float fRadius = (float)rnd.NextDouble() * fMaxRadius;
				float fPerHeight = fHeight / fRadius;
				float fIQ;
				if (rnd.Next(2) == 1) { fIQ = 1; } else { fIQ = -1; }

				for (int counterx = 0; counterx < iXSize; counterx++)
				{
					for (int countery = 0; countery < iYSize; countery++)
					{
						if (!(vVertices[counterx, countery].bLocked) || bIgnoreLocked)
						{
							fX = vVertices[counterx, countery].vVertex.X - vVertices[iHillX, iHillY].vVertex.X;
							fY = vVertices[counterx, countery].vVertex.Y - vVertices[iHillX, iHillY].vVertex.Y;
							fR = (float)Math.Sqrt(fX * fX + fY * fY);

							if (fR < (fRadius))
							{
								vVertices[counterx, countery].vVertex.Z +=
									(float)Math.Sqrt(fRadius * fRadius - fR * fR) * fPerHeight * fIQ;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Each iteration defines two lines, each through two grid vertices, and moves by fHeight
		/// (random sign) every editable vertex on the positive side of both lines. The affected
		/// area is the wedge or strip between them.
		/// </summary>
		public void GenerateFaultLines(int iIterations, float fMaxHeight)
		{
			Random rnd = new Random();

			for (int counter = 0; counter < iIterations; counter++)
			{
				int i;
                int j;
                float A;
                float B;
                float C;
                float D;
                float K;
                float L;
                float f;
                float fHeight = (float)rnd.NextDouble() * fMaxHeight;
				if (rnd.Next(2) == 1) { fHeight *= -1; }

				i = rnd.Next(iXSize - 1);
				j = rnd.Next(iYSize - 1);
				int x1 = rnd.Next(iXSize - 1);
				int y1 = rnd.Next(iYSize - 1);
				// The two points of a line must differ. If they matched, A and B would both be 0,
				// every f would equal C, and no vertex would pass the test.
				while (i == x1 && j == y1)
				{
					x1 = rnd.Next(iXSize - 1);
					y1 = rnd.Next(iYSize - 1);
				}
				int x2 = rnd.Next(iXSize - 1);
				int y2 = rnd.Next(iYSize - 1);
				int x3 = rnd.Next(iXSize - 1);
				int y3 = rnd.Next(iYSize - 1);
				while (x2 == x3 && y2 == y3)
				{
					x3 = rnd.Next(iXSize - 1);
					y3 = rnd.Next(iYSize - 1);
				}

				// Y * B - X * A is constant along the line through vertex [i, j] and [x1, y1], and
				// C is its value there. For P = (0, 0) and Q = (-2, 0), B = 2 and A = 0, so f > C
				// selects the vertices with Y > 0.
				A = vVertices[i, j].vVertex.Y - vVertices[x1, y1].vVertex.Y;
				B = vVertices[i, j].vVertex.X - vVertices[x1, y1].vVertex.X;
				C = vVertices[i, j].vVertex.Y * B - vVertices[i, j].vVertex.X * A;

				D = vVertices[x2, y2].vVertex.Y - vVertices[x3, y3].vVertex.Y;
				K = vVertices[x2, y2].vVertex.X - vVertices[x3, y3].vVertex.X;
				L = vVertices[x2, y2].vVertex.Y * K - vVertices[x2, y2].vVertex.X * D;

				for (i = 0; i < iXSize; i++)
				{
					for (j = 0; j < iYSize; j++)
					{
						if (!(vVertices[i, j].bLocked) || bIgnoreLocked)
						{
							f = vVertices[i, j].vVertex.Y * B - vVertices[i, j].vVertex.X * A;
							if (f > C && vVertices[i, j].vVertex.Y * K - vVertices[i, j].vVertex.X * D > L)
							{
								vVertices[i, j].vVertex.Z += fHeight;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Like GenerateHills, but every editable vertex inside the circle moves by the same
		/// ±height, which leaves a flat-topped step.
		/// </summary>
		public void GenerateFaultCircles(int iIterations, float fMaxHeight, float fMaxRadius)
		{
			Random rnd = new Random();

			for (int counter = 0; counter < iIterations; counter++)
			{
				int iFCircleX = rnd.Next(iXSize - 1);
				int iFCircleY = rnd.Next(iYSize - 1);

				float fX, fY, fR;
				float fHeight = (float)rnd.NextDouble() * fMaxHeight;
				float fRadius = (float)rnd.NextDouble() * fMaxRadius;

				float fIQ;
				if (rnd.Next(2) == 1) { fIQ = 1; } else { fIQ = -1; }

				for (int counterx = 0; counterx < iXSize; counterx++)
				{
					for (int countery = 0; countery < iYSize; countery++)
					{
						if (!(vVertices[counterx, countery].bLocked) || bIgnoreLocked)
						{
							fX = vVertices[counterx, countery].vVertex.X - vVertices[iFCircleX, iFCircleY].vVertex.X;
							fY = vVertices[counterx, countery].vVertex.Y - vVertices[iFCircleX, iFCircleY].vVertex.Y;
							fR = (float)Math.Sqrt(fX * fX + fY * fY);

							if (fR < fRadius) { vVertices[counterx, countery].vVertex.Z += fHeight * fIQ; }
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns a fresh copy of the heights; changing it does not change the terrain.
		/// </summary>
		public float[,] GetHeightValues()
		{
			float[,] fReturn = new float[iXSize, iYSize];

			for (int counterx = 0; counterx < iXSize; counterx++)
			{
				for (int countery = 0; countery < iYSize; countery++)
				{
					fReturn[counterx, countery] = vVertices[counterx, countery].vVertex.Z;
				}
			}

			return fReturn;
		}

		/// <summary>
		/// Normalises each height to 0..1 over the terrain's range, raises it to fFactor and maps
		/// it back, so the lowest and highest points stay fixed. With a range of 0 to 10 and
		/// fFactor 2, a height of 5 becomes 0.25 * 10 = 2.5. Lock flags are not checked.
		/// </summary>
		public void FlattenZeroAreas(float fFactor)
		{
			float fLowest;
			float fHighest;

			//Get the Highest and Lowest Points
			GetLowestHighest(out fLowest, out fHighest);

			float fAdd = fHighest - fLowest;
			// A flat terrain would give 0 / 0, so the method stops.
			if (fAdd == 0) { return; }

			for (int counterx = 0; counterx < iXSize; counterx++)
			{
				for (int countery = 0; countery < iYSize; countery++)
				{
					vVertices[counterx, countery].vVertex.Z = (float)Math.Pow((vVertices[counterx, countery].vVertex.Z - fLowest) / fAdd, fFactor) * fAdd + fLowest;
				}
			}
		}
		#endregion

		#region Alteration Methods

		/// <summary>
		/// Multiplies editable heights about Z = 0, so negative heights stay negative.
		/// </summary>
		public void ScaleTerrain(float fScale)
		{
			for (int counterx = 0; counterx < iXSize; counterx++)
			{
				for (int countery = 0; countery < iYSize; countery++)
				{
					if (!(vVertices[counterx, countery].bLocked) || bIgnoreLocked) { vVertices[counterx, countery].vVertex.Z *= fScale; }
				}
			}
		}

		/// <summary>
		/// The cast truncates toward zero: with a grid of 2, 7.9 becomes 6 and -7.9 becomes -6. A
		/// zero grid returns early, before any division by it.
		/// </summary>
		public void KnockToGrid(float fGrid)
		{
			if (fGrid == 0) { return; }

			for (int counterx = 0; counterx < iXSize; counterx++)
			{
				for (int countery = 0; countery < iYSize; countery++)
				{
					if (!(vVertices[counterx, countery].bLocked) || bIgnoreLocked) { vVertices[counterx, countery].vVertex.Z = (int)(vVertices[counterx, countery].vVertex.Z / fGrid) * fGrid; }
				}
			}
		}

		public void ShiftTerrain(float fShift)
		{
			for (int counterx = 0; counterx < iXSize; counterx++)
			{
				for (int countery = 0; countery < iYSize; countery++)
				{
					if (!(vVertices[counterx, countery].bLocked) || bIgnoreLocked) { vVertices[counterx, countery].vVertex.Z += fShift; }
				}
			}
		}

		/// <summary>
		/// Clamps editable heights to the range. If fMin is above fMax, a height below fMin ends at
		/// fMax because the second test runs last.
		/// </summary>
		public void BoundTerrain(float fMin, float fMax)
		{
			for (int counterx = 0; counterx < iXSize; counterx++)
			{
				for (int countery = 0; countery < iYSize; countery++)
				{
					if (!(vVertices[counterx, countery].bLocked) || bIgnoreLocked)
					{
						if (vVertices[counterx, countery].vVertex.Z < fMin) { vVertices[counterx, countery].vVertex.Z = fMin; ; }
						if (vVertices[counterx, countery].vVertex.Z > fMax) { vVertices[counterx, countery].vVertex.Z = fMax; ; }
					}
				}
			}
		}
		#endregion

		#region Texture Methods

		/// <summary>
		/// Recomputes coordinates for every quad; does nothing when no WADS are loaded.
		/// </summary>
		public void UpdateTexCoords()
		{
			if (Textures.WADS.Count == 0) { return; }

			for (int counterx = 0; counterx < (iXSize - 1); counterx++)
			{
				for (int countery = 0; countery < (iYSize - 1); countery++)
				{
					UpdateTexCoords(new Vertexi2(counterx, countery));
				}
			}
		}

		/// <summary>
		/// Rotates each corner's world X, Y by the quad's rotation, divides by its scale, applies
		/// the offset (U added, V subtracted) and divides by the texture's pixel size. Note that fC
		/// holds the sine and fS the cosine.
		/// </summary>
		public void UpdateTexCoords(Vertexi2 Quad)
		{
			if (Textures.WADS.Count == 0) { return; }

			float fX, fY;
			float fTexWidth = 1f / Textures.GetTextureWidth(qQuads[Quad.X, Quad.Y].tTexture);
			float fTexHeight = 1f / Textures.GetTextureHeight(qQuads[Quad.X, Quad.Y].tTexture);
			float fXScale = 1f / qQuads[Quad.X, Quad.Y].dTexture.cScale.U;
			float fYScale = 1f / qQuads[Quad.X, Quad.Y].dTexture.cScale.V;
			float fC, fS;

			// Degrees to radians, negated. For a rotation of 90, scale 1, zero offset and a
			// 64-pixel texture, corner (2, 0) becomes U = 0 and V = -2 / 64 = -0.03125.
			double fRad = -qQuads[Quad.X, Quad.Y].dTexture.fRotation * 0.017453292519943295;
			fC = (float)Math.Sin(fRad);
			fS = (float)Math.Cos(fRad);

			// Texture coordinates start from the world X and Y of the quad corners, so texture
			// placement is continuous across neighbouring quads. They run (x, y), (x, y + 1),
			// (x + 1, y + 1), (x + 1, y); RenderTerrain pairs each with its corner.
			qQuads[Quad.X, Quad.Y].dTexture.cCoord[0].U = vVertices[Quad.X, Quad.Y].vVertex.X;
			qQuads[Quad.X, Quad.Y].dTexture.cCoord[0].V = vVertices[Quad.X, Quad.Y].vVertex.Y;
			qQuads[Quad.X, Quad.Y].dTexture.cCoord[1].U = vVertices[Quad.X, Quad.Y + 1].vVertex.X;
			qQuads[Quad.X, Quad.Y].dTexture.cCoord[1].V = vVertices[Quad.X, Quad.Y + 1].vVertex.Y;
			qQuads[Quad.X, Quad.Y].dTexture.cCoord[2].U = vVertices[Quad.X + 1, Quad.Y + 1].vVertex.X;
			qQuads[Quad.X, Quad.Y].dTexture.cCoord[2].V = vVertices[Quad.X + 1, Quad.Y + 1].vVertex.Y;
			qQuads[Quad.X, Quad.Y].dTexture.cCoord[3].U = vVertices[Quad.X + 1, Quad.Y].vVertex.X;
			qQuads[Quad.X, Quad.Y].dTexture.cCoord[3].V = vVertices[Quad.X + 1, Quad.Y].vVertex.Y;

			for (int counter = 0; counter < 4; counter++)
			{
				fX = qQuads[Quad.X, Quad.Y].dTexture.cCoord[counter].U * fS + qQuads[Quad.X, Quad.Y].dTexture.cCoord[counter].V * -fC;
				fY = qQuads[Quad.X, Quad.Y].dTexture.cCoord[counter].U * fC + qQuads[Quad.X, Quad.Y].dTexture.cCoord[counter].V * fS;

				qQuads[Quad.X, Quad.Y].dTexture.cCoord[counter].U = (fX * fXScale + qQuads[Quad.X, Quad.Y].dTexture.cOffset.U) * fTexWidth;
				qQuads[Quad.X, Quad.Y].dTexture.cCoord[counter].V = (fY * fYScale - qQuads[Quad.X, Quad.Y].dTexture.cOffset.V) * fTexHeight;
			}
		}

		public void UpdateTexCoords(int x, int y)
		{
			UpdateTexCoords(new Vertexi2(x, y));
		}

		/// <summary>
		/// Copies scale, rotation and offset from the marked quad, but not its texture. The quad's
		/// coordinates are left for the caller to recompute, and locked quads are left as they are.
		/// </summary>
		public void WrapFromMarked(int x, int y, Vertexi2 vMarked)
		{
			if (Textures.WADS.Count == 0) { return; }
			if (QuadLocked(x, y)) { return; }

			TTextureData dTemp = qQuads[vMarked.X, vMarked.Y].dTexture;
			qQuads[x, y].dTexture.cScale = dTemp.cScale;
			qQuads[x, y].dTexture.fRotation = dTemp.fRotation;
			qQuads[x, y].dTexture.cOffset.U = dTemp.cOffset.U;
			qQuads[x, y].dTexture.cOffset.V = dTemp.cOffset.V;
		}

		/// <summary>
		/// Applies to every quad, the marked quad included, whose texture matches the marked one by
		/// bWADFile and sWADTexture. UpdateTexCoords runs even when WrapFromMarked made no change.
		/// </summary>
		public void WrapAllFromMarked(Vertexi2 vMarked)
		{
			for (int countx = 0; countx < iXSize - 1; countx++)
			{
				for (int county = 0; county < iYSize - 1; county++)
				{
					if (qQuads[countx, county].tTexture.bWADFile == qQuads[vMarked.X, vMarked.Y].tTexture.bWADFile &&
						qQuads[countx, county].tTexture.sWADTexture == qQuads[vMarked.X, vMarked.Y].tTexture.sWADTexture)
					{
						WrapFromMarked(countx, county, vMarked);
						UpdateTexCoords(countx, county);
					}
				}
			}
		}

		/// <summary>
		/// Restores zero offset, unit scale and no rotation unless the quad is locked.
		/// UpdateTexCoords itself returns early when no WADS are loaded.
		/// </summary>
		public void ResetTexture(Vertexi2 Quad)
		{
			if (QuadLocked(Quad)) { return; }

			qQuads[Quad.X, Quad.Y].dTexture.cOffset.U = 0;
			qQuads[Quad.X, Quad.Y].dTexture.cOffset.V = 0;
			qQuads[Quad.X, Quad.Y].dTexture.cScale.U = 1;
			qQuads[Quad.X, Quad.Y].dTexture.cScale.V = 1;
			qQuads[Quad.X, Quad.Y].dTexture.fRotation = 0;

			UpdateTexCoords(Quad);
		}

		/// <summary>
		/// Makes one texture repeat span exactly one quad edge while keeping the scale's flip
		/// signs. Rotation is truncated toward zero to a multiple of 90, so 135 becomes 90 and -100
		/// becomes -90. With fLength 32 and a 64-pixel width, the scale is 0.5, and a 32-unit edge
		/// spans 32 / 0.5 / 64 = 1 in U.
		/// </summary>
		public void ScaleTextureToFit(Vertexi2 Quad)
		{
			if (Textures.WADS.Count == 0) { return; }
			if (QuadLocked(Quad)) { return; }

			float fXFlip = 1;
			float fYFlip = 1;

			qQuads[Quad.X, Quad.Y].dTexture.cOffset.U = 0;
			qQuads[Quad.X, Quad.Y].dTexture.cOffset.V = 0;

			qQuads[Quad.X, Quad.Y].dTexture.fRotation /= 90;
			qQuads[Quad.X, Quad.Y].dTexture.fRotation = (int)qQuads[Quad.X, Quad.Y].dTexture.fRotation;
			qQuads[Quad.X, Quad.Y].dTexture.fRotation *= 90;

			if (qQuads[Quad.X, Quad.Y].dTexture.cScale.U < 0) { fXFlip = -1; }
			if (qQuads[Quad.X, Quad.Y].dTexture.cScale.V < 0) { fYFlip = -1; }

			qQuads[Quad.X, Quad.Y].dTexture.cScale.U = fLength / Textures.GetTextureWidth(qQuads[Quad.X, Quad.Y].tTexture) * fXFlip;
			qQuads[Quad.X, Quad.Y].dTexture.cScale.V = fLength / Textures.GetTextureHeight(qQuads[Quad.X, Quad.Y].tTexture) * fYFlip;

			UpdateTexCoords(Quad);
		}
		
		/// <summary>
		/// Replaces the placement of an unlocked quad and recomputes its coordinates; the texture
		/// is unchanged.
		/// </summary>
		public void SetTextureData(Vertexi2 Quad, TexCoord cOffset, TexCoord cScale, float fRotation)
		{
			if (QuadLocked(Quad)) { return; }

			qQuads[Quad.X, Quad.Y].dTexture.cOffset = cOffset;
			qQuads[Quad.X, Quad.Y].dTexture.cScale = cScale;
			qQuads[Quad.X, Quad.Y].dTexture.fRotation = fRotation;
			UpdateTexCoords(Quad);
		}

		/// <summary>
		/// Same as above, but also replaces the quad's texture.
		/// </summary>
		public void SetTextureData(Vertexi2 Quad, Texture tTexture, TexCoord cOffset, TexCoord cScale, float fRotation)
		{
			if (QuadLocked(Quad)) { return; }

			qQuads[Quad.X, Quad.Y].tTexture = tTexture;
			qQuads[Quad.X, Quad.Y].dTexture.cOffset = cOffset;
			qQuads[Quad.X, Quad.Y].dTexture.cScale = cScale;
			qQuads[Quad.X, Quad.Y].dTexture.fRotation = fRotation;
			UpdateTexCoords(Quad);
		}

		/// <summary>
		/// Changes only the texture; the placement is kept and the coordinates are rescaled to the
		/// new texture's size.
		/// </summary>
		public void SetTextureData(Vertexi2 Quad, Texture tTexture)
		{
			if (QuadLocked(Quad)) { return; }

			qQuads[Quad.X, Quad.Y].tTexture = tTexture;
			UpdateTexCoords(Quad);
		}
        #endregion

        #region Property Methods

        public bool QuadLocked(int x, int y)
        {
            return QuadLocked(new Vertexi2(x, y));
        }

        /// <summary>
        /// A quad counts as locked only when all four of its corner vertices are locked. The quad
        /// indices must stay below size minus 1, because the corners at +1 are read.
        /// </summary>
        public bool QuadLocked(Vertexi2 Quad)
        {
            if (bIgnoreLocked) { return false; }

            return vVertices[Quad.X, Quad.Y].bLocked && vVertices[Quad.X + 1, Quad.Y].bLocked &&
                vVertices[Quad.X, Quad.Y + 1].bLocked && vVertices[Quad.X + 1, Quad.Y + 1].bLocked;
        }

        /// <summary>
        /// Seeding from vertex [0, 0] instead of a fixed value keeps the result correct for any
        /// heights, including all-negative ones.
        /// </summary>
        public void GetLowestHighest(out float fLowest, out float fHighest)
        {
            fHighest = fLowest = vVertices[0, 0].vVertex.Z;
            for (int counterx = 0; counterx < iXSize; counterx++)
            {
                for (int countery = 0; countery < iYSize; countery++)
                {
                    if (vVertices[counterx, countery].vVertex.Z < fLowest) { fLowest = vVertices[counterx, countery].vVertex.Z; }
                    if (vVertices[counterx, countery].vVertex.Z > fHighest) { fHighest = vVertices[counterx, countery].vVertex.Z; }
                }
            }
        }

        /// <summary>
        /// The range is inclusive, so iXCount quads span iXCount + 1 vertex columns: iX = 2 with
        /// iXCount = 3 reads columns 2 to 5. No clamping is done, so the region has to lie within
        /// the grid.
        /// </summary>
        public void GetLowestHighest(int iX, int iY, int iXCount, int iYCount, out float fLowest, out float fHighest)
        {
            fHighest = fLowest = vVertices[iX, iY].vVertex.Z;
            for (int counterx = iX; counterx < iX + iXCount + 1; counterx++)
            {
                for (int countery = iY; countery < iY + iYCount + 1; countery++)
                {
                    if (vVertices[counterx, countery].vVertex.Z < fLowest) { fLowest = vVertices[counterx, countery].vVertex.Z; }
                    if (vVertices[counterx, countery].vVertex.Z > fHighest) { fHighest = vVertices[counterx, countery].vVertex.Z; }
                }
            }
        }
        #endregion
    }
}
