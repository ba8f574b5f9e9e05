using System;

using TG.Engine;

namespace TG.Terrain
{
	public partial class clsTerrain
	{
		#region Generation Methods

		/// <summary>
		/// Lets steep slopes crumble: on each pass, wherever two neighbouring vertices differ by
		/// more than a slope of fSteep * 90 degrees allows, the pair goes fFactor of the way to
		/// level, shared with the up to 4 pairs each vertex is in: fFactor * drop / 8 moves from
		/// the higher to the lower, so even fFactor 1 leaves each vertex between its old height
		/// and its neighbours'. With fLength 8 and fSteep 0.5 (45 degrees), a drop of 20 is steep
		/// and fFactor 0.4 moves 1. Locked vertices keep their height, as in the other passes.
		/// </summary>
		public void ErodeTerrain(int iIterations, float fSteep, float fFactor)
		{
			float fTalus = (float)Math.Tan(fSteep * Math.PI / 2) * fLength;

			for (int counter = 0; counter < iIterations; counter++)
			{
				// Every pair is judged on the heights as they stood at the start of the pass.
				float[,] fHeights = GetHeightValues();
				float[,] fChange = new float[iXSize, iYSize];

				for (int counterx = 0; counterx < iXSize; counterx++)
				{
					for (int countery = 0; countery < iYSize; countery++)
					{
						if (counterx + 1 < iXSize) { Erode(fHeights, fChange, counterx, countery, counterx + 1, countery, fTalus, fFactor); }
						if (countery + 1 < iYSize) { Erode(fHeights, fChange, counterx, countery, counterx, countery + 1, fTalus, fFactor); }
					}
				}

				for (int counterx = 0; counterx < iXSize; counterx++)
				{
					for (int countery = 0; countery < iYSize; countery++)
					{
						if (!(vVertices[counterx, countery].bLocked) || bIgnoreLocked) { vVertices[counterx, countery].vVertex.Z += fChange[counterx, countery]; }
					}
				}
			}
		}

		private void Erode(float[,] fHeights, float[,] fChange, int iX1, int iY1, int iX2, int iY2, float fTalus, float fFactor)
		{
			float fDrop = fHeights[iX1, iY1] - fHeights[iX2, iY2];

			// The sign of the drop carries the material downhill either way.
			if (Math.Abs(fDrop) > fTalus)
			{
				fChange[iX1, iY1] -= fDrop * fFactor / 8;
				fChange[iX2, iY2] += fDrop * fFactor / 8;
			}
		}

		/// <summary>
		/// The Smooth tool's rule over the whole terrain, iIterations times: a vertex moves by
		/// fThreshold toward the mean of its samples when that mean lies further off than
		/// fThreshold. Linear sampling takes the square of side 2 * iSample + 1 around the vertex,
		/// as the tool does; radial keeps the points of that square within iSample steps. Points
		/// off the grid are not counted. Locked vertices keep their height.
		/// </summary>
		public void SmoothTerrain(int iIterations, float fThreshold, int iSample, enmSampleMode eSampleMode)
		{
			for (int counter = 0; counter < iIterations; counter++)
			{
				float[,] fHeights = GetHeightValues();

				for (int counterx = 0; counterx < iXSize; counterx++)
				{
					for (int countery = 0; countery < iYSize; countery++)
					{
						if (!(vVertices[counterx, countery].bLocked) || bIgnoreLocked)
						{
							float fSmoothedZ = 0f;
							int iSamples = 0;

							for (int ix = Math.Max(counterx - iSample, 0); ix <= Math.Min(counterx + iSample, iXSize - 1); ix++)
							{
								for (int iy = Math.Max(countery - iSample, 0); iy <= Math.Min(countery + iSample, iYSize - 1); iy++)
								{
									if (eSampleMode == enmSampleMode.numRadial &&
										(ix - counterx) * (ix - counterx) + (iy - countery) * (iy - countery) > iSample * iSample) { continue; }

									fSmoothedZ += fHeights[ix, iy];
									iSamples++;
								}
							}

							// The vertex itself is always a sample, so iSamples is never zero.
							fSmoothedZ /= iSamples;
							if (fSmoothedZ > fHeights[counterx, countery] + fThreshold) { vVertices[counterx, countery].vVertex.Z += fThreshold; }
							else if (fSmoothedZ < fHeights[counterx, countery] - fThreshold) { vVertices[counterx, countery].vVertex.Z -= fThreshold; }
						}
					}
				}
			}
		}
		#endregion
	}
}
