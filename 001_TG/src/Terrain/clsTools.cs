/*
 * Edits a height-map terrain in place with brush tools, and keeps the selection, marked-face and
 * copy-face state that those tools share. Each area brush works on a rectangular window around a
 * selected grid cell, clamps the window to the grid and skips locked vertices unless
 * Terrain.bIgnoreLocked is set. While bSetUndo is true, a tool records one undo event before its
 * first change; the area brushes and TouchUp then clear the flag, so later calls in the same
 * stroke add no events. Some tools also use bLastWasClick with iSelection/iCurrentSelection so
 * that holding still on one cell applies them only once.
 */
using System;
using System.Windows.Forms;

using TG;
using TG.Engine;
using TG.UndoRedo;

namespace TG.Terrain {
	public class clsTools {
		/// <summary>
		/// Owner of the vertex grid (vVertices) and face grid (qQuads) that every tool reads and
		/// writes.
		/// </summary>
		clsTerrain Terrain;
		clsUndoRedoManager UndoRedoManager;

		/// <summary>
		/// Active tool; GetSelected and GetSelectedOrigin use it to choose between the anchored
		/// selection and the current selection.
		/// </summary>
		public enmTool eTool;

		/// <summary>
		/// Set true by most brushes after they run; Smooth, Noise, Lock and Unlock return early
		/// while it is true and the current selection still equals iSelection.
		/// </summary>
		public bool bLastWasClick;
		/// <summary>
		/// Starts true; the next editing call records an undo event and, for most tools, sets it
		/// false for the rest of the stroke.
		/// </summary>
		public bool bSetUndo;

		/// <summary>
		/// Index of the anchored selection, -1 when none; Smooth, Noise, Lock and Unlock copy
		/// iCurrentSelection into it so they can detect a repeat on the same cell.
		/// </summary>
		public int iSelection;
		public int iCurrentSelection;
		/// <summary>
		/// Face toggled by MarkFace; -1 means unmarked, and any other value makes Paint compare and
		/// wrap textures against the face at vMarkedFace.
		/// </summary>
		public int iMarkedFace;
		/// <summary>
		/// Source face for Copy, toggled by CopyFace; -1 makes Copy do nothing.
		/// </summary>
		public int iCopyFace;
		/// <summary>
		/// Grid coordinates of the anchored selection; it centres RaiseLower and MountainValley,
		/// picks TouchUp's corners, gives Flatten's target height and is Copy's reference point.
		/// </summary>
		public Vertexi2 vSelection;
		/// <summary>
		/// Grid coordinates under the cursor; it centres the windows of Smooth, Noise, Flatten,
		/// Copy, Paint, Lock and Unlock.
		/// </summary>
		public Vertexi2 vCurrentSelection;
		public Vertexi2 vMarkedFace;
		public Vertexi2 vCopyFace;
		/// <summary>
		/// Only Y is read: its sign sets the direction and its size scales the step of RaiseLower,
		/// MountainValley and TouchUp, and zero makes them return without changes.
		/// </summary>
		public Vertexi2 vMovement;

		/// <summary>
		/// Raised by MarkFace whenever it sets or clears the marked face.
		/// </summary>
		public event EventHandler MarkedChanged;

		/// <summary>
		/// Starts on the pointer tool with undo armed and every selection and face index at -1.
		/// </summary>
		public clsTools(clsTerrain pTerrain, clsUndoRedoManager pUndoRedoManager) {
			Terrain = pTerrain;
			UndoRedoManager = pUndoRedoManager;

			eTool = enmTool.numPointer;

			bLastWasClick = false;
			bSetUndo = true;

			iSelection = -1;
			iCurrentSelection = -1;
			iMarkedFace = -1;
			iCopyFace = -1;
			vSelection.X = -1;
			vSelection.Y = -1;
			vCurrentSelection.X = -1;
			vCurrentSelection.Y = -1;
			vMarkedFace.X = -1;
			vMarkedFace.Y = -1;
			vCopyFace.X = -1;
			vCopyFace.Y = -1;
		}

		/// <summary>
		/// Shifts every vertex in the window by the same step. In smart mode, a vertex that would
		/// pass the window average by more than the step plus fSmartThreshold is held back, or with
		/// bSmoothCode is nudged the other way.
		/// </summary>
		public void RaiseLower(int iRadius, float fSpeed, float fSmartThreshold, bool bSmartCode, bool bSmoothCode, float fTimeElapsed) {
			int iX, iY;
			float fMovement, fAverageMovement;
			// The step is computed before the zero check. For example, speed 10, elapsed 0.05 and
			// vMovement.Y 2 give 1.0; smart mode caps only positive steps at the threshold.
			float fMaxMovement = fSpeed * fTimeElapsed * vMovement.Y;
			if (bSmartCode && fMaxMovement > fSmartThreshold) {
				fMaxMovement = fSmartThreshold;
			}
			float fAbsMaxMovement = Math.Abs(fMaxMovement);
			int iStartX, iEndX, iStartY, iEndY;

			// Returning before AddEvent avoids recording an undo event when the stroke has no
			// vertical movement.
			if (vMovement.Y == 0) {
				return;
			}
			if (bSetUndo) {
				UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveBlock, vSelection, iRadius);
			}

			// The window runs from r before the selection through r+1 after it, with an exclusive
			// end. For X=5 and r=2 that is columns 3..8, six vertices, which covers both corners
			// of the border faces; near an edge, X=0 clamps the start to 0.
			iStartX = vSelection.X - iRadius;
			iEndX = vSelection.X + iRadius + 2;
			iStartY = vSelection.Y - iRadius;
			iEndY = vSelection.Y + iRadius + 2;
			if (iStartX < 0) {
				iStartX = 0;
			}
			if (iEndX > Terrain.iXSize) {
				iEndX = Terrain.iXSize;
			}
			if (iStartY < 0) {
				iStartY = 0;
			}
			if (iEndY > Terrain.iYSize) {
				iEndY = Terrain.iYSize;
			}

			// The average includes locked vertices and is taken before any change, so the whole
			// pass compares against one fixed level.
			fAverageMovement = 0f;
			for (iX = iStartX; iX < iEndX; ++iX) {
				for (iY = iStartY; iY < iEndY; ++iY) {
					fAverageMovement += Terrain.vVertices[iX, iY].vVertex.Z;
				}
			}
			// The divisor is the clamped window area, which is at least one when vSelection lies
			// inside the grid.
			fAverageMovement /= (iEndX - iStartX) * (iEndY - iStartY);

			for (iX = iStartX; iX < iEndX; ++iX) {
				for (iY = iStartY; iY < iEndY; ++iY) {
					if(Terrain.vVertices[iX,iY].bLocked == false || Terrain.bIgnoreLocked == true) {

						fMovement = fMaxMovement + Terrain.vVertices[iX, iY].vVertex.Z;

						// Example with average 10, step 1 and threshold 2: a vertex at 12 rises to
						// 13 because 13 <= 13. A vertex at 12.5 would reach 13.5, so it stays put,
						// or with bSmoothCode drops to 11.5.
						if (bSmartCode) {
							if (vMovement.Y > 0) {
								if (fMovement <= fAverageMovement + fAbsMaxMovement + fSmartThreshold) {
									Terrain.vVertices[iX, iY].vVertex.Z = fMovement;
								}
								else if (bSmoothCode) {
									Terrain.vVertices[iX, iY].vVertex.Z -= fAbsMaxMovement;
								}
							}
							else {
								if (fMovement >= fAverageMovement - fAbsMaxMovement - fSmartThreshold) {
									Terrain.vVertices[iX, iY].vVertex.Z = fMovement;
								}
								else if (bSmoothCode) {
									Terrain.vVertices[iX, iY].vVertex.Z += fAbsMaxMovement;
								}
							}
						}
						else {
							Terrain.vVertices[iX, iY].vVertex.Z = fMovement;
						}
					}
				}
			}
			// Marks the stroke as started and disarms undo so that per-frame calls of the same
			// drag add no further events.
			bLastWasClick = true;
			bSetUndo = false;
		}

		/// <summary>
		/// Adds a hemispherical bump or dent around the vertex at vSelection. A vertex gains
		/// sqrt(R^2 - d^2) times fMaxMovement/R, where R is Terrain.fLength times iRadius and d is
		/// its planar distance from the centre.
		/// </summary>
		public void MountainValley(int iRadius, float fSpeed, float fSmartThreshold, bool bSmartCode, float fTimeElapsed) {
			int iX, iY;
			float fMountainX, fMountainY, fHeightScale, fRadius, fDistance, fMovement, fAverageMovement;
			float fMaxMovement = fSpeed * fTimeElapsed * vMovement.Y;
			if (bSmartCode && fMaxMovement > fSmartThreshold)
			{
				fMaxMovement = fSmartThreshold;
			}
			float fAbsMaxMovement = Math.Abs(fMaxMovement);
			int iStartX, iEndX, iStartY, iEndY;

			if (vMovement.Y == 0) {
				return;
			}
			if (bSetUndo) {
				UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveBlock, vSelection, iRadius);
			}

			fRadius = Terrain.fLength * iRadius;
			// Scaling by 1/R makes the centre move by exactly fMaxMovement. With R=4 and step 1, a
			// vertex at d=2.4 gains sqrt(16-5.76)=3.2, times 0.25, which is 0.8.
			fHeightScale = fMaxMovement / fRadius;
			iStartX = vSelection.X - iRadius;
			iEndX = vSelection.X + iRadius + 2;
			iStartY = vSelection.Y - iRadius;
			iEndY = vSelection.Y + iRadius + 2;
			if (iStartX < 0) {
				iStartX = 0;
			}
			if (iEndX > Terrain.iXSize) {
				iEndX = Terrain.iXSize;
			}
			if (iStartY < 0) {
				iStartY = 0;
			}
			if (iEndY > Terrain.iYSize) {
				iEndY = Terrain.iYSize;
			}

			// Smart mode compares against the centre vertex's height, read once before the loop,
			// rather than against a window average.
			fAverageMovement = Terrain.vVertices[vSelection.X, vSelection.Y].vVertex.Z;
			for (iX = iStartX; iX < iEndX; ++iX) {
				for (iY = iStartY; iY < iEndY; ++iY) {
					if (Terrain.vVertices[iX, iY].bLocked == false || Terrain.bIgnoreLocked == true) {
                        fMountainX = Terrain.vVertices[iX, iY].vVertex.X - Terrain.vVertices[vSelection.X, vSelection.Y].vVertex.X;
                        fMountainY = Terrain.vVertices[iX, iY].vVertex.Y - Terrain.vVertices[vSelection.X, vSelection.Y].vVertex.Y;
						fDistance = (float)Math.Sqrt(fMountainX * fMountainX + fMountainY * fMountainY);
						// Vertices at or beyond R stay unchanged, so the square window's corners
						// are untouched and the footprint is round.
						if (fDistance < fRadius) {

							fMovement = Terrain.vVertices[iX, iY].vVertex.Z + (float)Math.Sqrt(fRadius * fRadius - fDistance * fDistance) * fHeightScale;

							// Unlike RaiseLower, this smart check has no smoothing fallback: a
							// vertex that fails the test just keeps its height.
							if (bSmartCode) {
								if (vMovement.Y > 0) {
									if (fMovement <= fAverageMovement + fAbsMaxMovement + fSmartThreshold) {
										Terrain.vVertices[iX, iY].vVertex.Z = fMovement;
									}
								}
								else {
									if (fMovement >= fAverageMovement - fAbsMaxMovement - fSmartThreshold) {
										Terrain.vVertices[iX, iY].vVertex.Z = fMovement;
									}
								}
							}
							else {
								Terrain.vVertices[iX, iY].vVertex.Z = fMovement;
							}
						}
					}
				}
			}
			bLastWasClick = true;
			bSetUndo = false;
		}

		/// <summary>
		/// Moves each vertex toward the average of the (2*iSample+1)^2 square around it, clipped to
		/// the grid, by exactly fThreshold. Vertices whose average is within fThreshold of them are
		/// left alone.
		/// </summary>
		public void Smooth(int iRadius, int iSample, float fThreshold) {
			int iX, iY;
			float fSmoothedZ;
			int iSamples;
			int iStartX, iEndX, iStartY, iEndY;

			// Returns when the cursor is still on the cell last smoothed in this click. Otherwise
			// the undo event is recorded first and iSelection then updated, so the next call on
			// the same cell is skipped.
			if (iCurrentSelection == iSelection && bLastWasClick) {
				return;
			}
			if (bSetUndo) {
				UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveTerrain);
			}
			iSelection = iCurrentSelection;

			iStartX = vCurrentSelection.X - iRadius;
			iEndX = vCurrentSelection.X + iRadius + 2;
			iStartY = vCurrentSelection.Y - iRadius;
			iEndY = vCurrentSelection.Y + iRadius + 2;
			if (iStartX < 0) {
				iStartX = 0;
			}
			if (iEndX > Terrain.iXSize) {
				iEndX = Terrain.iXSize;
			}
			if (iStartY < 0) {
				iStartY = 0;
			}
			if (iEndY > Terrain.iYSize) {
				iEndY = Terrain.iYSize;
			}

			for (iX = iStartX; iX < iEndX; ++iX) {
				for (iY = iStartY; iY < iEndY; ++iY) {
					if (Terrain.vVertices[iX, iY].bLocked == false || Terrain.bIgnoreLocked == true) {

                        int iX2, iY2, iSampleOffset, iSampleOffset2;

						// The centre counts as the first sample. For iSample=1 away from the
						// edges, the three loops below add 8 more: the columns X+1 and X-1 each
						// with rows Y-1..Y+1, then X itself at Y+1 and Y-1.
						fSmoothedZ = Terrain.vVertices[iX, iY].vVertex.Z;
						iSamples = 1;
						for (iSampleOffset = 1; iSampleOffset <= iSample; ++iSampleOffset) {
                            iX2 = iX;
                            iX2 += iSampleOffset;
							if (iX2 < Terrain.iXSize) {
								fSmoothedZ += Terrain.vVertices[iX2, iY].vVertex.Z;
								++iSamples;
								for (iSampleOffset2 = 1; iSampleOffset2 <= iSample; ++iSampleOffset2) {
                                    iY2 = iY;
                                    iY2 += iSampleOffset2;
									if (iY2 < Terrain.iYSize) {
										fSmoothedZ += Terrain.vVertices[iX2, iY2].vVertex.Z;
										++iSamples;
									}
									iY2 = iY;
									 iY2 -= iSampleOffset2;
									if (iY2 > -1) {
										fSmoothedZ += Terrain.vVertices[iX2, iY2].vVertex.Z;
										++iSamples;
									}
								}
							}
                            iX2 = iX;
                            iX2 -= iSampleOffset;
							if (iX2 > -1) {
								fSmoothedZ += Terrain.vVertices[iX2, iY].vVertex.Z;
								++iSamples;
								for (iSampleOffset2 = 1; iSampleOffset2 <= iSample; ++iSampleOffset2) {
                                    iY2 = iY;
                                    iY2 += iSampleOffset2;
									if (iY2 < Terrain.iYSize) {
										fSmoothedZ += Terrain.vVertices[iX2, iY2].vVertex.Z;
										++iSamples;
									}
									iY2 = iY;
                                    iY2 -= iSampleOffset2;
									if (iY2 > -1) {
										fSmoothedZ += Terrain.vVertices[iX2, iY2].vVertex.Z;
										++iSamples;
									}
								}
							}
                            iY2 = iY;
                            iY2 += iSampleOffset;
							if (iY2 < Terrain.iYSize) {
								fSmoothedZ += Terrain.vVertices[iX, iY2].vVertex.Z;
								++iSamples;
							}
                            iY2 = iY;
                            iY2 -= iSampleOffset;
							if (iY2 > -1) {
								fSmoothedZ += Terrain.vVertices[iX, iY2].vVertex.Z;
								++iSamples;
							}
						}
						// The grid is updated in place, so vertices later in the pass average over
						// neighbours that have already moved.
						fSmoothedZ /= iSamples;
						// Example with threshold 0.5: Z 5 with average 6 becomes 5.5, and Z 5 with
						// average 5.3 is unchanged.
						if (fSmoothedZ > Terrain.vVertices[iX, iY].vVertex.Z + fThreshold) {
							Terrain.vVertices[iX, iY].vVertex.Z += fThreshold;
						}
						else if (fSmoothedZ < Terrain.vVertices[iX, iY].vVertex.Z - fThreshold) {
							Terrain.vVertices[iX, iY].vVertex.Z -= fThreshold;
						}
					}
				}
			}
			bLastWasClick = true;
			bSetUndo = false;
		}

		/// <summary>
		/// Adds an independent random offset in [-fMaxNoise, fMaxNoise) to each unlocked vertex.
		/// For example, NextDouble 0.75 with fMaxNoise 2 gives +1.0.
		/// </summary>
		public void Noise(int iRadius, float fMaxNoise) {
			int iX, iY;
			int iStartX, iEndX, iStartY, iEndY;
			Random rndRnd = new Random();

			// Applies the same once-per-cell guard as Smooth, so a held click does not keep
			// re-randomising the same area.
			if (iCurrentSelection == iSelection && bLastWasClick) {
				return;
			}
			if (bSetUndo) {
				UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveTerrain);
			}
			iSelection = iCurrentSelection;

			iStartX = vCurrentSelection.X - iRadius;
			iEndX = vCurrentSelection.X + iRadius + 2;
			iStartY = vCurrentSelection.Y - iRadius;
			iEndY = vCurrentSelection.Y + iRadius + 2;
			if (iStartX < 0) {
				iStartX = 0;
			}
			if (iEndX > Terrain.iXSize) {
				iEndX = Terrain.iXSize;
			}
			if (iStartY < 0) {
				iStartY = 0;
			}
			if (iEndY > Terrain.iYSize) {
				iEndY = Terrain.iYSize;
			}

			for (iX = iStartX; iX < iEndX; ++iX) {
				for (iY = iStartY; iY < iEndY; ++iY) {
					if (Terrain.vVertices[iX, iY].bLocked == false || Terrain.bIgnoreLocked == true) {
						Terrain.vVertices[iX, iY].vVertex.Z += (float)(rndRnd.NextDouble() * 2 - 1) * fMaxNoise;
					}
				}
			}
			bLastWasClick = true;
			bSetUndo = false;
		}

		/// <summary>
		/// Pulls the window around vCurrentSelection toward the mean height of the four corners of
		/// the face at vSelection. Smart mode steps each vertex by fSmartSpeed*fTimeElapsed and
		/// stops exactly at the target.
		/// </summary>
		public void Flatten(int iRadius, bool bSmartCode, float fSmartSpeed, float fTimeElapsed) {
			int iX, iY;
			float fAverage;
			int iStartX, iEndX, iStartY, iEndY;

			if (bSetUndo) {
				UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveTerrain);
			}

			// The target is fixed before the loop, so the pass does not change it even when the
			// anchored face lies inside the window. vSelection must have a neighbour at X+1 and
			// Y+1.
			fAverage = Terrain.vVertices[vSelection.X, vSelection.Y].vVertex.Z +
						Terrain.vVertices[vSelection.X + 1, vSelection.Y].vVertex.Z +
						Terrain.vVertices[vSelection.X, vSelection.Y + 1].vVertex.Z +
						Terrain.vVertices[vSelection.X + 1, vSelection.Y + 1].vVertex.Z;
			fAverage *= 0.25f;

			iStartX = vCurrentSelection.X - iRadius;
			iEndX = vCurrentSelection.X + iRadius + 2;
			iStartY = vCurrentSelection.Y - iRadius;
			iEndY = vCurrentSelection.Y + iRadius + 2;
			if (iStartX < 0) {
				iStartX = 0;
			}
			if (iEndX > Terrain.iXSize) {
				iEndX = Terrain.iXSize;
			}
			if (iStartY < 0) {
				iStartY = 0;
			}
			if (iEndY > Terrain.iYSize) {
				iEndY = Terrain.iYSize;
			}

			fSmartSpeed *= fTimeElapsed;
			for (iX = iStartX; iX < iEndX; ++iX) {
				for (iY = iStartY; iY < iEndY; ++iY) {
					if (Terrain.vVertices[iX, iY].bLocked == false || Terrain.bIgnoreLocked == true) {

						// Example with target 4 and step 0.3: Z 5 becomes 4.7, and Z 4.1 would
						// become 3.8 but is clamped to 4. Vertices already at the target match
						// neither branch.
						if (bSmartCode) {
							if (Terrain.vVertices[iX, iY].vVertex.Z > fAverage) {
								Terrain.vVertices[iX, iY].vVertex.Z -= fSmartSpeed;
								if (Terrain.vVertices[iX, iY].vVertex.Z < fAverage) {
									Terrain.vVertices[iX, iY].vVertex.Z = fAverage;
								}
							}
							else if (Terrain.vVertices[iX, iY].vVertex.Z < fAverage) {
								Terrain.vVertices[iX, iY].vVertex.Z += fSmartSpeed;
								if (Terrain.vVertices[iX, iY].vVertex.Z > fAverage) {
									Terrain.vVertices[iX, iY].vVertex.Z = fAverage;
								}
							}
						}
						else {
							Terrain.vVertices[iX, iY].vVertex.Z = fAverage;
						}
					}
				}
			}
			bLastWasClick = true;
			bSetUndo = false;
		}

		/// <summary>
		/// Gives each window vertex the height of the vertex at the same offset from vCopyFace as
		/// it has from vSelection. With vSelection (10,10) and vCopyFace (20,5), vertex (11,12)
		/// takes the height of (21,7).
		/// </summary>
		public void Copy(int iRadius) {
			int iX, iY;
			int iStartX, iEndX, iStartY, iEndY;
			int iXPos, iYPos;

			if (iCopyFace == -1) {
				return;
			}
			if (bSetUndo) {
				UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveTerrain);
			}

			iStartX = vCurrentSelection.X - iRadius;
			iEndX = vCurrentSelection.X + iRadius + 2;
			iStartY = vCurrentSelection.Y - iRadius;
			iEndY = vCurrentSelection.Y + iRadius + 2;
			if (iStartX < 0) {
				iStartX = 0;
			}
			if (iEndX > Terrain.iXSize) {
				iEndX = Terrain.iXSize;
			}
			if (iStartY < 0) {
				iStartY = 0;
			}
			if (iEndY > Terrain.iYSize) {
				iEndY = Terrain.iYSize;
			}

			for (iX = iStartX; iX < iEndX; ++iX) {
				for (iY = iStartY; iY < iEndY; ++iY) {
					if (Terrain.vVertices[iX, iY].bLocked == false || Terrain.bIgnoreLocked == true) {
						iXPos = iX + vCopyFace.X - vSelection.X;
						iYPos = iY + vCopyFace.Y - vSelection.Y;
						// Sources outside the grid are skipped, and those vertices keep their
						// heights. Writes happen in place, so an overlapping source region can
						// read heights already copied in this pass.
						if (iXPos >= 0 && iXPos < Terrain.iXSize && iYPos >= 0 && iYPos < Terrain.iYSize) {
							Terrain.vVertices[iX, iY].vVertex.Z = Terrain.vVertices[iXPos, iYPos].vVertex.Z;
						}
					}
				}
			}
			bLastWasClick = true;
			bSetUndo = false;
		}

		/// <summary>
		/// Moves one corner of the face at vSelection by fSpeed*fTimeElapsed*vMovement.Y. iVertex
		/// 0..3 names the corners (X,Y), (X+1,Y), (X+1,Y+1) and (X,Y+1).
		/// </summary>
		public void TouchUp(int iVertex, float fSpeed, float fTimeElapsed) {
			float fMovement = fSpeed * fTimeElapsed * vMovement.Y;
			if (vMovement.Y == 0) {
				return;
			}
			if (iVertex < 0) {
				return;
			}

			switch (iVertex) {
				case 0:
					// The lock check comes before AddEvent, so a locked corner returns without
					// recording undo or changing the stroke flags.
					if (Terrain.vVertices[vSelection.X, vSelection.Y].bLocked == true && Terrain.bIgnoreLocked == false) {
						return;
					}
					if (bSetUndo) {
						UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveVertex, vSelection);
					}
					Terrain.vVertices[vSelection.X, vSelection.Y].vVertex.Z += fMovement;
					break;
				case 1:
					if (Terrain.vVertices[vSelection.X + 1, vSelection.Y].bLocked == true && Terrain.bIgnoreLocked == false) {
						return;
					}
					if (bSetUndo) {
						UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveVertex, new Vertexi2(vSelection.X + 1, vSelection.Y));
					}
					Terrain.vVertices[vSelection.X + 1, vSelection.Y].vVertex.Z += fMovement;
					break;
				case 2:
					if (Terrain.vVertices[vSelection.X + 1, vSelection.Y + 1].bLocked == true && Terrain.bIgnoreLocked == false) {
						return;
					}
					if (bSetUndo) {
						UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveVertex, new Vertexi2(vSelection.X + 1, vSelection.Y + 1));
					}
					Terrain.vVertices[vSelection.X + 1, vSelection.Y + 1].vVertex.Z += fMovement;
					break;
				case 3:
					if (Terrain.vVertices[vSelection.X, vSelection.Y + 1].bLocked == true && Terrain.bIgnoreLocked == false) {
						return;
					}
					if (bSetUndo) {
						UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveVertex, new Vertexi2(vSelection.X, vSelection.Y + 1));
					}
					Terrain.vVertices[vSelection.X, vSelection.Y + 1].vVertex.Z += fMovement;
					break;
			}
			// Values of iVertex above 3 match no case yet still reach here and disarm undo.
			bLastWasClick = true;
			bSetUndo = false;
		}

		/// <summary>
		/// Assigns a texture to faces rather than vertices. The window is 2r+1 faces per side, with
		/// its end clamped one below the vertex counts.
		/// </summary>
		public void Paint(int iRadius, Texture tTexture) {
			int iX, iY;
			int iStartX, iEndX, iStartY, iEndY;

			// Painting needs at least one loaded WAD; otherwise it returns before any undo event.
			if (Terrain.Textures.WADS.Count == 0) {
				return;
			}
			if (bSetUndo) {
				UndoRedoManager.AddEvent(enmUndoRedoEvent.numPaintTerrain);
			}
			
			iStartX = vCurrentSelection.X - iRadius;
			iEndX = vCurrentSelection.X + iRadius + 1;
			iStartY = vCurrentSelection.Y - iRadius;
			iEndY = vCurrentSelection.Y + iRadius + 1;
			if (iStartX < 0) {
				iStartX = 0;
			}
			if (iEndX > Terrain.iXSize - 1) {
				iEndX = Terrain.iXSize - 1;
			}
			if (iStartY < 0) {
				iStartY = 0;
			}
			if (iEndY > Terrain.iYSize - 1) {
				iEndY = Terrain.iYSize - 1;
			}

			// Plain painting when no face is marked or the texture differs from the marked face's
			// in either field; otherwise the new texture's coordinates are wrapped to carry on
			// from the marked face.
			if (iMarkedFace == -1 || (tTexture.bWADFile != Terrain.qQuads[vMarkedFace.X, vMarkedFace.Y].tTexture.bWADFile || tTexture.sWADTexture != Terrain.qQuads[vMarkedFace.X, vMarkedFace.Y].tTexture.sWADTexture)) {
				for (iX = iStartX; iX < iEndX; ++iX) {
					for (iY = iStartY; iY < iEndY; ++iY) {
						if (Terrain.QuadLocked(iX, iY) == false) {
							Terrain.qQuads[iX, iY].tTexture = tTexture;
							Terrain.UpdateTexCoords(iX, iY);
						}
					}
				}
			}
			else {
				for (iX = iStartX; iX < iEndX; ++iX) {
					for (iY = iStartY; iY < iEndY; ++iY) {
						if (Terrain.QuadLocked(iX, iY) == false) {
							Terrain.qQuads[iX, iY].tTexture = tTexture;
							Terrain.WrapFromMarked(iX, iY, vMarkedFace);
							Terrain.UpdateTexCoords(iX, iY);
						}
					}
				}
			}
			// Paint leaves bLastWasClick alone, so it never triggers the repeat guards of the
			// other tools.
			bSetUndo = false;
		}

		/// <summary>
		/// Sets the lock flag on every vertex in the window, whatever bIgnoreLocked says, under the
		/// same once-per-cell guard as Smooth.
		/// </summary>
		public void Lock(int iRadius) {
			int iX, iY;
			int iStartX, iEndX, iStartY, iEndY;

			if (iCurrentSelection == iSelection && bLastWasClick) {
				return;
			}
			if (bSetUndo) {
				UndoRedoManager.AddEvent(enmUndoRedoEvent.numLockTerrain);
			}
			iSelection = iCurrentSelection;

			iStartX = vCurrentSelection.X - iRadius;
			iEndX = vCurrentSelection.X + iRadius + 2;
			iStartY = vCurrentSelection.Y - iRadius;
			iEndY = vCurrentSelection.Y + iRadius + 2;
			if (iStartX < 0) {
				iStartX = 0;
			}
			if (iEndX > Terrain.iXSize) {
				iEndX = Terrain.iXSize;
			}
			if (iStartY < 0) {
				iStartY = 0;
			}
			if (iEndY > Terrain.iYSize) {
				iEndY = Terrain.iYSize;
			}

			for (iX = iStartX; iX < iEndX; ++iX) {
				for (iY = iStartY; iY < iEndY; ++iY) {
					Terrain.vVertices[iX, iY].bLocked = true;
				}
			}
			bLastWasClick = true;
			bSetUndo = false;
		}

		/// <summary>
		/// Mirrors Lock, clearing the flag over the same window; both tools record the same undo
		/// event kind.
		/// </summary>
		public void Unlock(int iRadius) {
			int iX, iY;
			int iStartX, iEndX, iStartY, iEndY;

			if (iCurrentSelection == iSelection && bLastWasClick) {
				return;
			}
			if (bSetUndo) {
				UndoRedoManager.AddEvent(enmUndoRedoEvent.numLockTerrain);
			}
			iSelection = iCurrentSelection;

			iStartX = vCurrentSelection.X - iRadius;
			iEndX = vCurrentSelection.X + iRadius + 2;
			iStartY = vCurrentSelection.Y - iRadius;
			iEndY = vCurrentSelection.Y + iRadius + 2;
			if (iStartX < 0) {
				iStartX = 0;
			}
			if (iEndX > Terrain.iXSize) {
				iEndX = Terrain.iXSize;
			}
			if (iStartY < 0) {
				iStartY = 0;
			}
			if (iEndY > Terrain.iYSize) {
				iEndY = Terrain.iYSize;
			}

			for (iX = iStartX; iX < iEndX; ++iX) {
				for (iY = iStartY; iY < iEndY; ++iY) {
					Terrain.vVertices[iX, iY].bLocked = false;
				}
			}
			bLastWasClick = true;
			bSetUndo = false;
		}

		/// <summary>
		/// Toggles the lock on one corner of the face at vSelection, using the same corner
		/// numbering as TouchUp. Each call records an undo event whatever bSetUndo says, and other
		/// iVertex values do nothing.
		/// </summary>
		public void LockVertex(int iVertex) {
			switch (iVertex) {
				case 0:
					UndoRedoManager.AddEvent(enmUndoRedoEvent.numLockVertex, vSelection);
					Terrain.vVertices[vSelection.X, vSelection.Y].bLocked = !Terrain.vVertices[vSelection.X, vSelection.Y].bLocked;
					break;
				case 1:
					UndoRedoManager.AddEvent(enmUndoRedoEvent.numLockVertex, new Vertexi2(vSelection.X + 1, vSelection.Y));
					Terrain.vVertices[vSelection.X + 1, vSelection.Y].bLocked = !Terrain.vVertices[vSelection.X + 1, vSelection.Y].bLocked;
					break;
				case 2:
					UndoRedoManager.AddEvent(enmUndoRedoEvent.numLockVertex, new Vertexi2(vSelection.X + 1, vSelection.Y + 1));
					Terrain.vVertices[vSelection.X + 1, vSelection.Y + 1].bLocked = !Terrain.vVertices[vSelection.X + 1, vSelection.Y + 1].bLocked;
					break;
				case 3:
					UndoRedoManager.AddEvent(enmUndoRedoEvent.numLockVertex, new Vertexi2(vSelection.X, vSelection.Y + 1));
					Terrain.vVertices[vSelection.X, vSelection.Y + 1].bLocked = !Terrain.vVertices[vSelection.X, vSelection.Y + 1].bLocked;
					break;
			}
		}

		/// <summary>
		/// Moves one corner by a fixed distance that is not scaled by time. It checks bSetUndo but
		/// never clears it, so each nudge records its own event while undo is armed.
		/// </summary>
		public void NudgeVertex(int iVertex, float fDistance) {
			switch (iVertex) {
				case 0:
					if (Terrain.vVertices[vSelection.X, vSelection.Y].bLocked == true && Terrain.bIgnoreLocked == false) {
						return;
					}
					if (bSetUndo) {
						UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveVertex, vSelection);
					}
					Terrain.vVertices[vSelection.X, vSelection.Y].vVertex.Z += fDistance;
					break;
				case 1:
					if (Terrain.vVertices[vSelection.X + 1, vSelection.Y].bLocked == true && Terrain.bIgnoreLocked == false) {
						return;
					}
					if (bSetUndo) {
						UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveVertex, new Vertexi2(vSelection.X + 1, vSelection.Y));
					}
					Terrain.vVertices[vSelection.X + 1, vSelection.Y].vVertex.Z += fDistance;
					break;
				case 2:
					if (Terrain.vVertices[vSelection.X + 1, vSelection.Y + 1].bLocked == true && Terrain.bIgnoreLocked == false) {
						return;
					}
					if (bSetUndo) {
						UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveVertex, new Vertexi2(vSelection.X + 1, vSelection.Y + 1));
					}
					Terrain.vVertices[vSelection.X + 1, vSelection.Y + 1].vVertex.Z += fDistance;
					break;
				case 3:
					if (Terrain.vVertices[vSelection.X, vSelection.Y + 1].bLocked == true && Terrain.bIgnoreLocked == false) {
						return;
					}
					if (bSetUndo) {
						UndoRedoManager.AddEvent(enmUndoRedoEvent.numMoveVertex, new Vertexi2(vSelection.X, vSelection.Y + 1));
					}
					Terrain.vVertices[vSelection.X, vSelection.Y + 1].vVertex.Z += fDistance;
					break;
			}
		}

		/// <summary>
		/// Toggles the marked face: selecting the marked face again clears it. Marking a new face
		/// needs a loaded WAD, because Paint wraps textures from it.
		/// </summary>
		public void MarkFace() {
			if (iCurrentSelection == -1) {
				return;
			}
			if (iCurrentSelection == iMarkedFace) {
				iMarkedFace = -1;
				this.MarkedChanged(this, EventArgs.Empty);
			}
			else {
				if (Terrain.Textures.WADS.Count == 0) {
					return;
				}
				iMarkedFace = iCurrentSelection;
				vMarkedFace = vCurrentSelection;
				this.MarkedChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Toggles the copy source in the same way as MarkFace, but raises no event and needs no
		/// WAD.
		/// </summary>
		public void CopyFace() {
			if (iCurrentSelection == -1) {
				return;
			}
			if (iCurrentSelection == iCopyFace) {
				iCopyFace = -1;
			}
			else {
				iCopyFace = iCurrentSelection;
				vCopyFace = vCurrentSelection;
			}
		}

		/// <summary>
		/// Returns the centre of the relevant face as the mean of its four corners. That face is at
		/// vSelection for the anchored tools and at vCurrentSelection for the cursor-following
		/// tools. TouchUp returns the chosen corner itself, and other tools get the origin.
		/// </summary>
		public Vertex GetSelectedOrigin(int iVertex) {
			Vertex vOldSelection = new Vertex();
			switch (eTool) {
				case enmTool.numRaiseLower:
				case enmTool.numMountainValley:
					vOldSelection.X = (Terrain.vVertices[vSelection.X, vSelection.Y].vVertex.X
						+ Terrain.vVertices[vSelection.X + 1, vSelection.Y].vVertex.X
						+ Terrain.vVertices[vSelection.X, vSelection.Y + 1].vVertex.X
						+ Terrain.vVertices[vSelection.X + 1, vSelection.Y + 1].vVertex.X) / 4f;
					vOldSelection.Y = (Terrain.vVertices[vSelection.X, vSelection.Y].vVertex.Y
						+ Terrain.vVertices[vSelection.X + 1, vSelection.Y].vVertex.Y
						+ Terrain.vVertices[vSelection.X, vSelection.Y + 1].vVertex.Y
						+ Terrain.vVertices[vSelection.X + 1, vSelection.Y + 1].vVertex.Y) / 4f;
					vOldSelection.Z = (Terrain.vVertices[vSelection.X, vSelection.Y].vVertex.Z
						+ Terrain.vVertices[vSelection.X + 1, vSelection.Y].vVertex.Z
						+ Terrain.vVertices[vSelection.X, vSelection.Y + 1].vVertex.Z
						+ Terrain.vVertices[vSelection.X + 1, vSelection.Y + 1].vVertex.Z) / 4f;
					break;
				case enmTool.numSmooth:
				case enmTool.numNoise:
				case enmTool.numFlatten:
				case enmTool.numCopy:
				case enmTool.numPaintbrush:
				case enmTool.numLock:
				case enmTool.numUnlock:
					vOldSelection.X = (Terrain.vVertices[vCurrentSelection.X, vCurrentSelection.Y].vVertex.X
						+ Terrain.vVertices[vCurrentSelection.X + 1, vCurrentSelection.Y].vVertex.X
						+ Terrain.vVertices[vCurrentSelection.X, vCurrentSelection.Y + 1].vVertex.X
						+ Terrain.vVertices[vCurrentSelection.X + 1, vCurrentSelection.Y + 1].vVertex.X) / 4f;
					vOldSelection.Y = (Terrain.vVertices[vCurrentSelection.X, vCurrentSelection.Y].vVertex.Y
						+ Terrain.vVertices[vCurrentSelection.X + 1, vCurrentSelection.Y].vVertex.Y
						+ Terrain.vVertices[vCurrentSelection.X, vCurrentSelection.Y + 1].vVertex.Y
						+ Terrain.vVertices[vCurrentSelection.X + 1, vCurrentSelection.Y + 1].vVertex.Y) / 4f;
					vOldSelection.Z = (Terrain.vVertices[vCurrentSelection.X, vCurrentSelection.Y].vVertex.Z
						+ Terrain.vVertices[vCurrentSelection.X + 1, vCurrentSelection.Y].vVertex.Z
						+ Terrain.vVertices[vCurrentSelection.X, vCurrentSelection.Y + 1].vVertex.Z
						+ Terrain.vVertices[vCurrentSelection.X + 1, vCurrentSelection.Y + 1].vVertex.Z) / 4f;
					break;
				case enmTool.numTouchUp:
					switch (iVertex) {
						case 0:
							vOldSelection = Terrain.vVertices[vSelection.X, vSelection.Y].vVertex;
							break;
						case 1:
							vOldSelection = Terrain.vVertices[vSelection.X + 1, vSelection.Y].vVertex;
							break;
						case 2:
							vOldSelection = Terrain.vVertices[vSelection.X + 1, vSelection.Y + 1].vVertex;
							break;
						case 3:
							vOldSelection = Terrain.vVertices[vSelection.X, vSelection.Y + 1].vVertex;
							break;
						default:
							vOldSelection.X = 0f;
							vOldSelection.Y = 0f;
							vOldSelection.Z = 0f;
							break;
					}
					break;
				default:
					vOldSelection.X = 0f;
					vOldSelection.Y = 0f;
					vOldSelection.Z = 0f;
					break;
			}
			return vOldSelection;
		}

		/// <summary>
		/// Reports the selection index that matches the coordinates GetSelectedOrigin uses for the
		/// same tool, or -1 for tools without a selection.
		/// </summary>
		public int GetSelected() {
			switch (eTool) {
				case enmTool.numRaiseLower:
				case enmTool.numMountainValley:
				case enmTool.numTouchUp:
					return iSelection;
				case enmTool.numSmooth:
				case enmTool.numNoise:
				case enmTool.numFlatten:
				case enmTool.numCopy:
				case enmTool.numPaintbrush:
				case enmTool.numLock:
				case enmTool.numUnlock:
					return iCurrentSelection;
				default:
					return -1;
			}
		}
	}
}
