#region " Imports "
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using TG.Terrain;
#endregion

namespace TG.Engine
{
    public partial class clsEngine
    {
        #region " Variables "

        #region " OpenGL Constants "
        private const uint GL_POINTS = 0x0000;
        private const uint GL_LINES = 0x0001;
        private const uint GL_LINE_STRIP = 0x0003;
        private const uint GL_DEPTH_BUFFER_BIT = 0x00000100;
        private const uint GL_LEQUAL = 0x0203;
        private const uint GL_SRC_ALPHA = 0x0302;
        private const uint GL_ONE_MINUS_SRC_ALPHA = 0x0303;
        private const uint GL_FRONT = 0x0404;
        private const uint GL_BACK = 0x0405;
        private const uint GL_FRONT_AND_BACK = 0x0408;
        private const uint GL_POINT_SMOOTH = 0x0B10;
        private const uint GL_LINE_SMOOTH = 0x0B20;
        private const uint GL_CULL_FACE = 0x0B44;
        private const uint GL_DEPTH_TEST = 0x0B71;
        private const uint GL_BLEND = 0x0BE2;
        private const uint GL_TEXTURE_2D = 0x0DE1;
        private const uint GL_POINT = 0x1B00;
        private const uint GL_LINE = 0x1B01;
        private const uint GL_FILL = 0x1B02;
        private const uint GL_FLAT = 0x1D00;
        private const uint GL_SMOOTH = 0x1D01;
        private const uint GL_COLOR_ARRAY = 0x8076;
        private const uint GL_POINT_BIT = 0x00000002;
        private const uint GL_VIEWPORT_BIT = 0x00000800;
        private const uint GL_ENABLE_BIT = 0x00002000;
        private const uint GL_COLOR_BUFFER_BIT = 0x00004000;
        #endregion

        #region " Pixel Format Constants "
        private const uint PFD_DOUBLEBUFFER = 0x00000001;
        private const uint PFD_DRAW_TO_WINDOW = 0x00000004;
        private const uint PFD_SUPPORT_OPENGL = 0x00000020;
        private const byte PFD_TYPE_RGBA = 0;
        private const byte PFD_MAIN_PLANE = 0;
        #endregion

        // Set when the driver offers compiled vertex arrays, so the terrain arrays are locked
        // while a frame draws from them.
        private bool bLockArrays;

        // Eye height above the ground while walking on the terrain.
        private const float WALKHEIGHT = 64f;
        private const int COMPASSSIZE = 64;
        #endregion

        #region " Major Procedures "
        /// <summary>
        /// Makes the GL context on the window, builds the font and sizes the view. Returns false,
        /// after telling the user, when the window gets no context.
        /// </summary>
        public bool Initialize(IntPtr hWnd)
        {
            tagPIXELFORMATDESCRIPTOR pfd = new tagPIXELFORMATDESCRIPTOR();
            RECT rClient = new RECT();

            // A double buffered RGBA format with the colour and depth bits asked for with
            // SetInitBits.
            pfd.nSize = (ushort)Marshal.SizeOf(typeof(tagPIXELFORMATDESCRIPTOR));
            pfd.nVersion = 1;
            pfd.dwFlags = PFD_DRAW_TO_WINDOW | PFD_SUPPORT_OPENGL | PFD_DOUBLEBUFFER;
            pfd.iPixelType = PFD_TYPE_RGBA;
            pfd.cColorBits = bColorBits;
            pfd.cDepthBits = bDepthBits;
            pfd.iLayerType = PFD_MAIN_PLANE;

            hHandles.hWnd = hWnd;
            if (!nglInitilize(ref hHandles, pfd))
            {
                MessageBox.Show("Unable to initialize OpenGL (error " + GetLastError() + ").", "Terrain Generator Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            iFontBase = nglBuildFont(ref hHandles);
            bLockArrays = nglTestExtension(ref hHandles, "GL_EXT_compiled_vertex_array");

            nglMakeCurrent(ref hHandles);
            GL.glEnable(GL_DEPTH_TEST);
            GL.glDepthFunc(GL_LEQUAL);
            GL.glBlendFunc(GL_SRC_ALPHA, GL_ONE_MINUS_SRC_ALPHA);

            GetClientRect(hWnd, ref rClient);
            Resize(rClient.right, rClient.bottom);
            return true;
        }

        public void Resize(int iWidth, int iHeight)
        {
            // A zero height would make the aspect ratio infinite.
            if (iHeight == 0)
            {
                iHeight = 1;
            }

            Frustum.fWidth = iWidth;
            Frustum.fHeight = iHeight;
            Frustum.fAspect = (float)iWidth / (float)iHeight;

            nglMakeCurrent(ref hHandles);
            GL.glViewport(0, 0, iWidth, iHeight);
            GL.glMatrixMode(GL_PROJECTION);
            GL.glLoadIdentity();
            GLU.gluPerspective(Frustum.fFieldOfView, Frustum.fAspect, Frustum.fZNear, Frustum.fZFar);
            GL.glMatrixMode(GL_MODELVIEW);
            GL.glLoadIdentity();
        }

        /// <summary>
        /// Frees the packages, the font and the GL context; the render loop must have ended.
        /// </summary>
        public void Destroy()
        {
            while (Textures.WADS.Count > 0)
            {
                Textures.DestroyWADFile(hHandles, 0);
            }
            nglDestroyFont(ref hHandles, iFontBase);
            nglTerminate(ref hHandles);
        }
        #endregion

        #region " Rendering Procedures "
        #region " Master Rendering "
        private void ClearBuffers()
        {
            // The context is made current every frame, because the GL helpers leave the thread
            // with none.
            nglMakeCurrent(ref hHandles);
            GL.glClearColor(rgbBackColor.R, rgbBackColor.G, rgbBackColor.B, 1f);
            GL.glClear(GL_COLOR_BUFFER_BIT | GL_DEPTH_BUFFER_BIT);
            GL.glLoadIdentity();
        }

        private void PreRender()
        {
            float fSpeed = Camera.fWalkSpeed;
            float fWalk = 0, fStrafe = 0, fVirt = 0;

            Camera.UpdateTimeElapsed();

            // Mouse movement since the last frame turns the camera while the right button is
            // down and drives the tools while the left one is. Moving up raises.
            if (FormInput.bRightMousePressed)
            {
                Camera.MoveCameraAngles(FormInput.vMouseOld.Y - FormInput.vMouseNew.Y, FormInput.vMouseOld.X - FormInput.vMouseNew.X);
            }
            if (FormInput.bLeftMousePressed)
            {
                Tools.vMovement = new Vertexi2(FormInput.vMouseNew.X - FormInput.vMouseOld.X, FormInput.vMouseOld.Y - FormInput.vMouseNew.Y);
            }
            else
            {
                Tools.vMovement = new Vertexi2(0, 0);
            }
            FormInput.vMouseOld = FormInput.vMouseNew;

            if (FormInput.bTurbo)
            {
                fSpeed *= Camera.fTurboBoost;
            }
            if (FormInput.bForward)
            {
                fWalk += fSpeed;
            }
            if (FormInput.bBack)
            {
                fWalk -= fSpeed;
            }
            // A positive strafe goes to the left of the view.
            if (FormInput.bLeft)
            {
                fStrafe += fSpeed;
            }
            if (FormInput.bRight)
            {
                fStrafe -= fSpeed;
            }
            if (FormInput.bUp)
            {
                fVirt += fSpeed;
            }
            if (FormInput.bDown)
            {
                fVirt -= fSpeed;
            }
            Camera.MoveCamera(fWalk, fStrafe, fVirt);

            if (Camera.bWalkOnTerrain)
            {
                WalkOnTerrain();
            }

            Camera.CalculateLookAt();
            GLU.gluLookAt(Camera.vPosition.X, Camera.vPosition.Y, Camera.vPosition.Z,
                Camera.vLookAt.X, Camera.vLookAt.Y, Camera.vLookAt.Z,
                Camera.vUp.X, Camera.vUp.Y, Camera.vUp.Z);
        }

        /// <summary>
        /// Keeps the camera WALKHEIGHT above the ground under it, interpolated between the four
        /// corners of that face. Off the terrain the height is left alone.
        /// </summary>
        private void WalkOnTerrain()
        {
            float fX = (Camera.vPosition.X - Terrain.vVertices[0, 0].vVertex.X) / Terrain.fLength;
            float fY = (Camera.vPosition.Y - Terrain.vVertices[0, 0].vVertex.Y) / Terrain.fLength;
            int x = (int)Math.Floor(fX);
            int y = (int)Math.Floor(fY);

            if (x < 0 || y < 0 || x >= Terrain.iXSize - 1 || y >= Terrain.iYSize - 1)
            {
                return;
            }

            fX -= x;
            fY -= y;
            Camera.vPosition.Z = WALKHEIGHT
                + (Terrain.vVertices[x, y].vVertex.Z * (1 - fX) + Terrain.vVertices[x + 1, y].vVertex.Z * fX) * (1 - fY)
                + (Terrain.vVertices[x, y + 1].vVertex.Z * (1 - fX) + Terrain.vVertices[x + 1, y + 1].vVertex.Z * fX) * fY;
        }

        /// <summary>
        /// Marks the vertices and faces outside the view as culled and gathers the index lists of
        /// the faces left into Terrain.iCulledLists.
        /// </summary>
        private void CullPoints()
        {
            int x, y;
            int iListIndex = 0;
            BoundingBox Box;

            Frustum.CalculateFrustum();

            for (x = 0; x < Terrain.iXSize; x++)
            {
                for (y = 0; y < Terrain.iYSize; y++)
                {
                    Terrain.vVertices[x, y].bCulled = !Frustum.PointInFrustum(Terrain.vVertices[x, y].vVertex);
                }
            }

            iCulledCount = 0;
            Terrain.iCulledListsCount = 0;
            for (x = 0; x < Terrain.iXSize - 1; x++)
            {
                for (y = 0; y < Terrain.iYSize - 1; y++)
                {
                    // A face is tested by its box, since a face can cross the view with all four
                    // corners outside it.
                    Box.vNegBound = Terrain.vVertices[x, y].vVertex;
                    Box.vPosBound = Terrain.vVertices[x + 1, y + 1].vVertex;
                    Terrain.GetLowestHighest(x, y, 1, 1, out Box.vNegBound.Z, out Box.vPosBound.Z);
                    Terrain.qQuads[x, y].bCulled = !Frustum.CubeInFrustum(Box);

                    if (Terrain.qQuads[x, y].bCulled)
                    {
                        iCulledCount++;
                    }
                    else
                    {
                        Array.Copy(Terrain.iLists, iListIndex, Terrain.iCulledLists, Terrain.iCulledListsCount, 4);
                        Terrain.iCulledListsCount += 4;
                    }
                    iListIndex += 4;
                }
            }
        }

        /// <summary>
        /// Picks the face under the mouse into the current selection. While the left button is
        /// up the selection follows it, and with the touch-up tool so does the corner picked on
        /// it; while the button is down both stay where the stroke began.
        /// </summary>
        private void TerrainSelection()
        {
            StartPicking();
            PickTerrain();
            Tools.iCurrentSelection = StopPicking();
            if (Tools.iCurrentSelection != -1)
            {
                // Face names are x * (iYSize - 1) + y, as PickTerrain gives them.
                Tools.vCurrentSelection = new Vertexi2(Tools.iCurrentSelection / (Terrain.iYSize - 1), Tools.iCurrentSelection % (Terrain.iYSize - 1));
            }

            if (FormInput.bLeftMousePressed)
            {
                return;
            }

            Tools.iSelection = Tools.iCurrentSelection;
            Tools.vSelection = Tools.vCurrentSelection;
            Tools.bLastWasClick = false;

            if (Tools.eTool == enmTool.numTouchUp)
            {
                StartPicking();
                PickVertex();
                Config.Tools.TouchUp.iVertex = StopPicking();
            }
        }

        private void RenderToScreen()
        {
            nglSwapBuffers(ref hHandles);
            // A tool key acts in the one frame after its press, whether this frame's tool took it
            // or not.
            FormInput.ClearToolKeys();
        }
        #endregion

        #region " Terrain Rendering "
        /// <summary>
        /// Draws the six sky faces as a box of half size fSize around the viewer, behind
        /// everything else: up, down, front (+X), back, right (-Y) and left.
        /// </summary>
        private void RenderSky(Vertex vPosition, float fSize)
        {
            float fXMin = vPosition.X - fSize, fXMax = vPosition.X + fSize;
            float fYMin = vPosition.Y - fSize, fYMax = vPosition.Y + fSize;
            float fZMin = vPosition.Z - fSize, fZMax = vPosition.Z + fSize;

            GL.glPushAttrib(GL_ENABLE_BIT);
            GL.glDisable(GL_DEPTH_TEST);
            GL.glDisable(GL_CULL_FACE);
            GL.glEnable(GL_TEXTURE_2D);
            GL.glColor3f(1f, 1f, 1f);

            SkyFace(0, fXMin, fYMax, fZMax, fXMax, fYMax, fZMax, fXMax, fYMin, fZMax, fXMin, fYMin, fZMax);
            SkyFace(1, fXMax, fYMax, fZMin, fXMin, fYMax, fZMin, fXMin, fYMin, fZMin, fXMax, fYMin, fZMin);
            SkyFace(2, fXMax, fYMax, fZMax, fXMax, fYMax, fZMin, fXMax, fYMin, fZMin, fXMax, fYMin, fZMax);
            SkyFace(3, fXMin, fYMin, fZMax, fXMin, fYMin, fZMin, fXMin, fYMax, fZMin, fXMin, fYMax, fZMax);
            SkyFace(4, fXMax, fYMin, fZMax, fXMax, fYMin, fZMin, fXMin, fYMin, fZMin, fXMin, fYMin, fZMax);
            SkyFace(5, fXMin, fYMax, fZMax, fXMin, fYMax, fZMin, fXMax, fYMax, fZMin, fXMax, fYMax, fZMax);

            GL.glPopAttrib();
        }

        /// <summary>
        /// One sky face with its texture's top left, bottom left, bottom right and top right
        /// corners at the four points given. A face with no texture loaded is skipped.
        /// </summary>
        private void SkyFace(int iFace, float x1, float y1, float z1, float x2, float y2, float z2, float x3, float y3, float z3, float x4, float y4, float z4)
        {
            if (Textures.SkyTextures[iFace].uiTexture == 0)
            {
                return;
            }

            GL.glBindTexture(GL_TEXTURE_2D, Textures.SkyTextures[iFace].uiTexture);
            GL.glBegin(GL_QUADS);
            GL.glTexCoord2f(0f, 0f);
            GL.glVertex3f(x1, y1, z1);
            GL.glTexCoord2f(0f, 1f);
            GL.glVertex3f(x2, y2, z2);
            GL.glTexCoord2f(1f, 1f);
            GL.glVertex3f(x3, y3, z3);
            GL.glTexCoord2f(1f, 0f);
            GL.glVertex3f(x4, y4, z4);
            GL.glEnd();
        }

        private unsafe void SetupVertexArrays()
        {
            GL.glEnableClientState(GL_VERTEX_ARRAY);
            // OpenGL reads the vertices in the passes up to UnsetupVertexArrays, so they stay
            // pinned until then.
            hVertices = GCHandle.Alloc(Terrain.vVertices, GCHandleType.Pinned);
            fixed (TVertex* pVertices = &Terrain.vVertices[0, 0])
            {
                // Both arrays read from the interleaved vertices, so the stride is the whole
                // TVertex. RenderTerrain turns the colour array on when lighting is.
                GL.glVertexPointer(3, GL_FLOAT, sizeof(TVertex), &pVertices->vVertex);
                GL.glColorPointer(3, GL_FLOAT, sizeof(TVertex), &pVertices->rgbColor);
            }
            if (bLockArrays)
            {
                nglLockArrays(0, Terrain.iXSize * Terrain.iYSize);
            }
        }

        private void UnsetupVertexArrays()
        {
            if (bLockArrays)
            {
                nglUnlockArrays();
            }
            GL.glDisableClientState(GL_VERTEX_ARRAY);
            hVertices.Free();
        }

        private unsafe void RenderTerrain()
        {
            int x, y;
            int iListIndex = 0;

            switch (eCullMode)
            {
                case enmCullMode.numNone:
                    GL.glDisable(GL_CULL_FACE);
                    break;
                case enmCullMode.numBack:
                    GL.glEnable(GL_CULL_FACE);
                    GL.glCullFace(GL_BACK);
                    break;
                case enmCullMode.numFront:
                    GL.glEnable(GL_CULL_FACE);
                    GL.glCullFace(GL_FRONT);
                    break;
            }
            GL.glShadeModel(eShadeMode == enmShadeMode.numFlat ? GL_FLAT : GL_SMOOTH);
            if (bAntiAliased)
            {
                GL.glEnable(GL_POINT_SMOOTH);
                GL.glEnable(GL_LINE_SMOOTH);
                GL.glEnable(GL_BLEND);
            }
            else
            {
                GL.glDisable(GL_POINT_SMOOTH);
                GL.glDisable(GL_LINE_SMOOTH);
                GL.glDisable(GL_BLEND);
            }

            // Lit terrain takes the lightmap's colour per vertex, unlit terrain the fore colour.
            if (bLighting)
            {
                GL.glEnableClientState(GL_COLOR_ARRAY);
            }
            else
            {
                GL.glColor3f(rgbForeColor.R, rgbForeColor.G, rgbForeColor.B);
            }

            if (eRenderMode == enmRenderMode.numTextured && Textures.WADS.Count > 0)
            {
                GL.glEnable(GL_TEXTURE_2D);
                for (x = 0; x < Terrain.iXSize - 1; x++)
                {
                    for (y = 0; y < Terrain.iYSize - 1; y++)
                    {
                        if (!Terrain.qQuads[x, y].bCulled)
                        {
                            // The face's texture coordinates run (x, y), (x, y + 1), (x + 1, y + 1),
                            // (x + 1, y); its index list runs (x, y), (x + 1, y), (x + 1, y + 1),
                            // (x, y + 1).
                            TexCoord[] cCoord = Terrain.qQuads[x, y].dTexture.cCoord;

                            GL.glBindTexture(GL_TEXTURE_2D, Textures.GetTextureID(Terrain.qQuads[x, y].tTexture));
                            GL.glBegin(GL_QUADS);
                            GL.glTexCoord2f(cCoord[0].U, cCoord[0].V);
                            GL.glArrayElement((int)Terrain.iLists[iListIndex]);
                            GL.glTexCoord2f(cCoord[3].U, cCoord[3].V);
                            GL.glArrayElement((int)Terrain.iLists[iListIndex + 1]);
                            GL.glTexCoord2f(cCoord[2].U, cCoord[2].V);
                            GL.glArrayElement((int)Terrain.iLists[iListIndex + 2]);
                            GL.glTexCoord2f(cCoord[1].U, cCoord[1].V);
                            GL.glArrayElement((int)Terrain.iLists[iListIndex + 3]);
                            GL.glEnd();
                        }
                        iListIndex += 4;
                    }
                }
                GL.glDisable(GL_TEXTURE_2D);
            }
            else if (Terrain.iCulledListsCount > 0)
            {
                switch (eRenderMode)
                {
                    case enmRenderMode.numPoints:
                        GL.glPolygonMode(GL_FRONT_AND_BACK, GL_POINT);
                        break;
                    case enmRenderMode.numWireframe:
                        GL.glPolygonMode(GL_FRONT_AND_BACK, GL_LINE);
                        break;
                }
                fixed (uint* pList = &Terrain.iCulledLists[0])
                {
                    GL.glDrawElements(GL_QUADS, (int)Terrain.iCulledListsCount, GL_UNSIGNED_INT, pList);
                }
                GL.glPolygonMode(GL_FRONT_AND_BACK, GL_FILL);
            }

            GL.glDisableClientState(GL_COLOR_ARRAY);
        }

        /// <summary>
        /// A translucent plane at fWaterHeight over the whole terrain, seen from both sides.
        /// </summary>
        private void RenderWater()
        {
            Vertex vMin = Terrain.vVertices[0, 0].vVertex;
            Vertex vMax = Terrain.vVertices[Terrain.iXSize - 1, Terrain.iYSize - 1].vVertex;

            GL.glPushAttrib(GL_ENABLE_BIT);
            GL.glDisable(GL_CULL_FACE);
            GL.glEnable(GL_BLEND);
            GL.glColor4f(0f, 0.25f, 0.75f, 0.5f);
            GL.glBegin(GL_QUADS);
            GL.glVertex3f(vMin.X, vMin.Y, fWaterHeight);
            GL.glVertex3f(vMax.X, vMin.Y, fWaterHeight);
            GL.glVertex3f(vMax.X, vMax.Y, fWaterHeight);
            GL.glVertex3f(vMin.X, vMax.Y, fWaterHeight);
            GL.glEnd();
            GL.glPopAttrib();
        }

        /// <summary>
        /// Draws every uiOutlineStep-th grid line (or grid point) in the outline colour. With
        /// bOutlineAll the outline shows through the terrain as well.
        /// </summary>
        private void OutlineTerrain()
        {
            int x, y;
            int iStep = (int)uiOutlineStep;

            GL.glPushAttrib(GL_ENABLE_BIT);
            if (bOutlineAll)
            {
                GL.glDisable(GL_DEPTH_TEST);
            }
            GL.glColor3f(rgbOutlineColor.R, rgbOutlineColor.G, rgbOutlineColor.B);

            if (eOutlineMode == enmOutlineMode.numPoints)
            {
                GL.glBegin(GL_POINTS);
                for (x = 0; x < Terrain.iXSize; x += iStep)
                {
                    for (y = 0; y < Terrain.iYSize; y += iStep)
                    {
                        GL.glArrayElement(y + x * Terrain.iYSize);
                    }
                }
                GL.glEnd();
            }
            else
            {
                for (x = 0; x < Terrain.iXSize; x += iStep)
                {
                    GL.glBegin(GL_LINE_STRIP);
                    for (y = 0; y < Terrain.iYSize; y++)
                    {
                        GL.glArrayElement(y + x * Terrain.iYSize);
                    }
                    GL.glEnd();
                }
                for (y = 0; y < Terrain.iYSize; y += iStep)
                {
                    GL.glBegin(GL_LINE_STRIP);
                    for (x = 0; x < Terrain.iXSize; x++)
                    {
                        GL.glArrayElement(y + x * Terrain.iYSize);
                    }
                    GL.glEnd();
                }
            }

            GL.glPopAttrib();
        }
        #endregion

        #region " Highlighting "
        private void HighlightLocked()
        {
            int x, y;

            GL.glPushAttrib(GL_POINT_BIT);
            GL.glPointSize(4f);
            GL.glColor3f(rgbLockedColor.R, rgbLockedColor.G, rgbLockedColor.B);
            GL.glBegin(GL_POINTS);
            for (x = 0; x < Terrain.iXSize; x++)
            {
                for (y = 0; y < Terrain.iYSize; y++)
                {
                    if (Terrain.vVertices[x, y].bLocked && !Terrain.vVertices[x, y].bCulled)
                    {
                        GL.glArrayElement(y + x * Terrain.iYSize);
                    }
                }
            }
            GL.glEnd();
            GL.glPopAttrib();
        }

        /// <summary>
        /// Outlines the faces within iRadius - 1 of vFace, so a radius of 1 is the face alone,
        /// over the terrain in the highlight colour.
        /// </summary>
        private void Highlight(Vertexi2 vFace, int iRadius)
        {
            int x, y;
            int iStartX = Math.Max(vFace.X - iRadius + 1, 0);
            int iEndX = Math.Min(vFace.X + iRadius, Terrain.iXSize - 1);
            int iStartY = Math.Max(vFace.Y - iRadius + 1, 0);
            int iEndY = Math.Min(vFace.Y + iRadius, Terrain.iYSize - 1);

            GL.glPushAttrib(GL_ENABLE_BIT);
            GL.glDisable(GL_DEPTH_TEST);
            GL.glColor3f(rgbHighlightColor.R, rgbHighlightColor.G, rgbHighlightColor.B);
            for (x = iStartX; x < iEndX; x++)
            {
                for (y = iStartY; y < iEndY; y++)
                {
                    if (!Terrain.qQuads[x, y].bCulled)
                    {
                        OutlineFace(x, y);
                    }
                }
            }
            GL.glPopAttrib();
        }

        /// <summary>
        /// Marks one vertex, the touch-up tool's corner, with a large point.
        /// </summary>
        private void Highlight(Vertexi2 vVertex)
        {
            if (Terrain.vVertices[vVertex.X, vVertex.Y].bCulled)
            {
                return;
            }

            GL.glPushAttrib(GL_ENABLE_BIT | GL_POINT_BIT);
            GL.glDisable(GL_DEPTH_TEST);
            GL.glPointSize(8f);
            GL.glColor3f(rgbHighlightColor.R, rgbHighlightColor.G, rgbHighlightColor.B);
            GL.glBegin(GL_POINTS);
            GL.glArrayElement(vVertex.Y + vVertex.X * Terrain.iYSize);
            GL.glEnd();
            GL.glPopAttrib();
        }

        /// <summary>
        /// Outlines one face, the marked or the copied one, in the marked colour.
        /// </summary>
        private void HighlightFace(Vertexi2 vFace)
        {
            GL.glPushAttrib(GL_ENABLE_BIT);
            GL.glDisable(GL_DEPTH_TEST);
            GL.glColor3f(rgbMarkedColor.R, rgbMarkedColor.G, rgbMarkedColor.B);
            OutlineFace(vFace.X, vFace.Y);
            GL.glPopAttrib();
        }

        private void OutlineFace(int x, int y)
        {
            int iListIndex = (x * (Terrain.iYSize - 1) + y) * 4;

            GL.glBegin(GL_LINE_LOOP);
            for (int i = 0; i < 4; i++)
            {
                GL.glArrayElement((int)Terrain.iLists[iListIndex + i]);
            }
            GL.glEnd();
        }
        #endregion

        #region " 2D Rendering "
        /// <summary>
        /// The world axes as the camera sees them, in the bottom left corner: X red, Y green,
        /// Z blue.
        /// </summary>
        private void RenderCompass()
        {
            clsVector vEye = new clsVector(Camera.vPosition.X - Camera.vLookAt.X, Camera.vPosition.Y - Camera.vLookAt.Y, Camera.vPosition.Z - Camera.vLookAt.Z);
            vEye.Normalize();

            GL.glPushAttrib(GL_ENABLE_BIT | GL_VIEWPORT_BIT);
            GL.glDisable(GL_DEPTH_TEST);
            GL.glViewport(0, 0, COMPASSSIZE, COMPASSSIZE);
            GL.glMatrixMode(GL_PROJECTION);
            GL.glPushMatrix();
            GL.glLoadIdentity();
            GL.glOrtho(-1.25, 1.25, -1.25, 1.25, -2, 2);
            GL.glMatrixMode(GL_MODELVIEW);
            GL.glPushMatrix();
            GL.glLoadIdentity();
            GLU.gluLookAt(vEye.X, vEye.Y, vEye.Z, 0, 0, 0, Camera.vUp.X, Camera.vUp.Y, Camera.vUp.Z);

            GL.glBegin(GL_LINES);
            GL.glColor3f(1f, 0f, 0f);
            GL.glVertex3f(0f, 0f, 0f);
            GL.glVertex3f(1f, 0f, 0f);
            GL.glColor3f(0f, 1f, 0f);
            GL.glVertex3f(0f, 0f, 0f);
            GL.glVertex3f(0f, 1f, 0f);
            GL.glColor3f(0f, 0f, 1f);
            GL.glVertex3f(0f, 0f, 0f);
            GL.glVertex3f(0f, 0f, 1f);
            GL.glEnd();

            GL.glPopMatrix();
            GL.glMatrixMode(GL_PROJECTION);
            GL.glPopMatrix();
            GL.glMatrixMode(GL_MODELVIEW);
            GL.glPopAttrib();
        }

        /// <summary>
        /// The frame rate and, with bDisplayInfo, the camera position, the faces drawn and the
        /// point the tool works on, in a box at the top left of the view.
        /// </summary>
        private void Render2D()
        {
            string[] sLines = new string[4];
            int iLines = 0;
            int iFaces = (Terrain.iXSize - 1) * (Terrain.iYSize - 1);
            Rect Box;
            RGBAColor rgbaBox;

            if (bDisplayFPS)
            {
                sLines[iLines++] = "FPS: " + Round(Camera.fFPS, 1);
            }
            if (bDisplayInfo)
            {
                sLines[iLines++] = "Camera: " + Round(Camera.vPosition.X, 2) + ", " + Round(Camera.vPosition.Y, 2) + ", " + Round(Camera.vPosition.Z, 2);
                sLines[iLines++] = "Faces: " + (iFaces - iCulledCount) + " of " + iFaces;
                if (Tools.GetSelected() != -1)
                {
                    Vertex vOrigin = Tools.GetSelectedOrigin(Config.Tools.TouchUp.iVertex);
                    sLines[iLines++] = "Selection: " + Round(vOrigin.X, 2) + ", " + Round(vOrigin.Y, 2) + ", " + Round(vOrigin.Z, 2);
                }
            }

            GL.glPushAttrib(GL_ENABLE_BIT);
            GL.glDisable(GL_DEPTH_TEST);
            GL.glEnable(GL_BLEND);
            // Window coordinates with the origin at the top left, as the text is placed.
            GL.glMatrixMode(GL_PROJECTION);
            GL.glPushMatrix();
            GL.glLoadIdentity();
            GL.glOrtho(0, Frustum.fWidth, Frustum.fHeight, 0, -1, 1);
            GL.glMatrixMode(GL_MODELVIEW);
            GL.glPushMatrix();
            GL.glLoadIdentity();

            Box.Left = 4;
            Box.Top = 4;
            Box.Width = 264;
            Box.Height = iLines * 12 + 8;
            rgbaBox.R = rgbBackColor.R;
            rgbaBox.G = rgbBackColor.G;
            rgbaBox.B = rgbBackColor.B;
            rgbaBox.A = 0.5f;
            Render2DFilledBox(Box, rgbaBox);
            rgbaBox.R = rgbForeColor.R;
            rgbaBox.G = rgbForeColor.G;
            rgbaBox.B = rgbForeColor.B;
            Render2DBox(Box, rgbaBox);
            for (int i = 0; i < iLines; i++)
            {
                RenderText(sLines[i], 8, 8 + i * 12, rgbForeColor);
            }

            GL.glPopMatrix();
            GL.glMatrixMode(GL_PROJECTION);
            GL.glPopMatrix();
            GL.glMatrixMode(GL_MODELVIEW);
            GL.glPopAttrib();
        }
        #endregion
        #endregion
    }
}
