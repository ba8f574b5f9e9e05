/*
 * Runs an OpenGL terrain editor view. The class holds the camera, terrain, textures, undo history,
 * tools and input state, and EnterRenderLoop pumps window messages while drawing one frame per
 * pass: it culls, applies the active tool, draws the terrain and overlays, then calls
 * RenderToScreen. Texture packages are addressed by their position in Textures.WADS, so removing
 * or reordering a package rewrites the package index on every terrain face in step with Textures.
 * Mouse picking uses OpenGL selection mode: StartPicking pins the shared hit buffer and narrows
 * the projection to the cursor, named faces or corner cubes are drawn, and StopPicking restores
 * the projection, unpins the buffer and returns the nearest name or -1. StartNewTerrain and
 * EndNewTerrain wrap a terrain load, clearing selections and undo first and then syncing textures
 * and the lightmap.
 */
#region " Imports "
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using TG.Terrain;
using TG.Engine.WAD;
using TG.Engine.Camera;
using TG.UndoRedo;
#endregion

namespace TG.Engine
{
    public partial class clsEngine
    {
        #region " Variables "

        #region " OpenGL Handles "
        /// <summary>
        /// Window, device context and GL context handles. The native wrappers below take them by
        /// reference, and the constructor zeroes them.
        /// </summary>
        public GLHandles hHandles;
        /// <summary>
        /// First display list of the bitmap font. RenderText offsets it by 32, so the lists start
        /// at character code 32.
        /// </summary>
        private uint iFontBase;
        /// <summary>
        /// Colour and depth buffer depths in bits, 32 and 24 by default. In this code only
        /// SetInitBits changes them.
        /// </summary>
        public byte bColorBits;
        public byte bDepthBits;
        int iX, iY;
        #endregion

        #region " OpenGL Constants "
        /// <summary>
        /// Enum values from the standard OpenGL headers. They are passed straight to GL calls, so
        /// they must keep these exact values.
        /// </summary>
        private const uint GL_LINE_LOOP = 0x0002;
        private const uint GL_QUADS = 0x0007;
        private const uint GL_DEPTH_FUNC = 0x0B74;
        private const uint GL_VIEWPORT = 0x0BA2;
        private const uint GL_UNSIGNED_BYTE = 0x1401;
        private const uint GL_UNSIGNED_INT = 0x1405;
        private const uint GL_FLOAT = 0x1406;
        private const uint GL_MODELVIEW = 0x1700;
        private const uint GL_PROJECTION = 0x1701;
        private const uint GL_RENDER = 0x1C00;
        private const uint GL_SELECT = 0x1C02;
        private const uint GL_VERTEX_ARRAY = 0x8074;
        private const uint GL_LIST_BIT = 0x00020000;
        #endregion

        #region " Rendering Modes "
        public enmRenderMode eRenderMode;
        public bool bOutlineAll;
        public enmOutlineMode eOutlineMode;
        /// <summary>
        /// Defaults to 1 in the constructor.
        /// </summary>
        public uint uiOutlineStep;
        public enmShadeMode eShadeMode;
        public enmCullMode eCullMode;
        public bool bAntiAliased;
        #endregion

        #region " RGB Variables "
        /// <summary>
        /// Colour components are floats in the 0 to 1 range, because they go straight to glColor3f.
        /// </summary>
        public RGBColor rgbForeColor;
        public RGBColor rgbBackColor;
        public RGBColor rgbOutlineColor;
        public RGBColor rgbHighlightColor;
        public RGBColor rgbLockedColor;
        public RGBColor rgbMarkedColor;
        #endregion

        #region " Lighting Variables "
        public bool bLighting;
        #endregion

        #region " Water Variables "
        public bool bRenderWater;
        /// <summary>
        /// Defaults to -1024. The water is drawn only while bRenderWater is true.
        /// </summary>
        public float fWaterHeight;
        #endregion

        #region " Selection Buffer Variables "
        /// <summary>
        /// Capacity in uint entries given to glSelectBuffer. Hit records beyond it are not stored,
        /// and glRenderMode then reports a negative count, which StopPicking turns into -1.
        /// </summary>
        private const int SELECTIONBUFFERSIZE = 1024;
        /// <summary>
        /// Allocated once in the constructor and reused by every pick. ProcessHits reads the hit
        /// records straight from it after glRenderMode(GL_RENDER) returns.
        /// </summary>
        private uint[] iSelectionBuffer;
        /// <summary>
        /// Pinned by StartPicking and freed by StopPicking. The two calls must come in pairs, or a
        /// pin leaks or a free handle is freed.
        /// </summary>
        private GCHandle hSelectionBuffer;
        /// <summary>
        /// Pinned only while PickTerrain draws from the vertex array, and freed at its end.
        /// </summary>
        private GCHandle hVertices;
        private uint iCulledCount;
        #endregion

        #region " Highlighting Variables "
        public bool bHighlightSelection;
        public bool bHighlightTool;
        public bool bHighlightLocked;
        #endregion

        #region " GUI Variables "
        public bool bDisplayFPS;
        public bool bDisplayInfo;
        #endregion

        #region " Skybox and Compass Variables "
        public bool bRenderSkybox;
        public bool bRenderCompass;
        #endregion

        #region " Classes "
        public clsCamera Camera;
        public clsFrustum Frustum;
        public clsTerrain Terrain;
        public clsUndoRedoManager UndoRedoManager;
        public clsLightmap Lightmap;
        #endregion

        /// <summary>
        /// EnterRenderLoop keeps drawing while this is true. ExitRenderLoop or a failed
        /// EndNewTerrain clears it.
        /// </summary>
        private bool bRender;
        /// <summary>
        /// Cleared by StartNewTerrain and set again by EndNewTerrain whether the load succeeded or
        /// not.
        /// </summary>
        public bool bStartRendering;
        public clsFormInput FormInput;
        public clsTools Tools;
        public clsConfig Config;
        public clsTextures Textures;
        #endregion

        #region " API Function Declarations "
        [DllImport("user32.dll")]
        private static extern bool GetClientRect(IntPtr hWnd, ref RECT Rect);

        [DllImport("kernel32", SetLastError = true)]
        public static extern int GetLastError();

        /// <summary>
        /// Each wrapper uses fixed to pin the hHandles struct so the native module gets a stable
        /// pointer. That pointer is valid only for the length of the call.
        /// </summary>
        public static unsafe bool nglInitilize(ref GLHandles Handle, tagPIXELFORMATDESCRIPTOR pfd) { fixed (GLHandles* p = &Handle) return Module.nglInitilize(p, pfd); }
        public static unsafe bool nglTerminate(ref GLHandles Handle) { fixed (GLHandles* p = &Handle) return Module.nglTerminate(p); }

        public static unsafe void nglMakeCurrent(ref GLHandles Handle) { fixed (GLHandles* p = &Handle) Module.nglMakeCurrent(p); }
        public static void nglMakeNotCurrent() { Module.nglMakeNotCurrent(); }
        public static unsafe void nglSwapBuffers(ref GLHandles Handle) { fixed (GLHandles* p = &Handle) Module.nglSwapBuffers(p); }

        public static unsafe uint nglBuildFont(ref GLHandles Handle) { fixed (GLHandles* p = &Handle) return Module.nglBuildFont(p); }
        public static unsafe void nglDestroyFont(ref GLHandles Handle, uint iFontBase) { fixed (GLHandles* p = &Handle) Module.nglDestroyFont(p, iFontBase); }

        public static void nglLockArrays(int first, int count) { Module.nglLockArrays(first, count); }
        public static void nglUnlockArrays() { Module.nglUnlockArrays(); }

        /// <summary>
        /// The ASCII bytes plus a trailing zero byte make a C string for the native side.
        /// Characters outside ASCII become '?' under this encoding.
        /// </summary>
        public static unsafe bool nglTestExtension(ref GLHandles Handle, string sExtension) { fixed (GLHandles* p = &Handle) fixed (byte* s = System.Text.Encoding.ASCII.GetBytes(sExtension + "\0")) return Module.nglTestExtension(p, (sbyte*)s); }
        #endregion

        #region " Major Procedures "
        /// <summary>
        /// Sets every option to its default and builds the helper objects. No OpenGL call is made
        /// here, so hHandles stays zero until the native initialisation runs.
        /// </summary>
        public clsEngine(clsConfig pConfig)
        {
            // Set default values
            hHandles.hWnd = (IntPtr)0;
            hHandles.hDC = (IntPtr)0;
            hHandles.hGLRC = (IntPtr)0;
            iFontBase = 0;
            bColorBits = 32;
            bDepthBits = 24;
            eRenderMode = enmRenderMode.numTextured;
            eOutlineMode = enmOutlineMode.numNone;
            bOutlineAll = false;
            uiOutlineStep = 1;
            eShadeMode = enmShadeMode.numSmooth;
            eCullMode = enmCullMode.numBack;
            bAntiAliased = false;
            rgbForeColor.R = 1;
            rgbForeColor.G = 1;
            rgbForeColor.B = 1;
            rgbBackColor.R = 0;
            rgbBackColor.G = 0;
            rgbBackColor.B = 0;
            rgbOutlineColor.R = 0.75f;
            rgbOutlineColor.G = 0;
            rgbOutlineColor.B = 0;
            rgbHighlightColor.R = 0;
            rgbHighlightColor.G = 0;
            rgbHighlightColor.B = 0.75f;
            rgbLockedColor.R = 0;
            rgbLockedColor.G = 1;
            rgbLockedColor.B = 0;
            rgbMarkedColor.R = 1;
            rgbMarkedColor.G = 0.5f;
            rgbMarkedColor.B = 0;
            bLighting = true;
            bRenderWater = false;
            fWaterHeight = -1024;
            // The buffer is sized once here. StartPicking pins the same array for every pick.
            iSelectionBuffer = new uint[SELECTIONBUFFERSIZE];
            bHighlightSelection = true;
            bHighlightTool = true;
            bHighlightLocked = true;
            bDisplayFPS = true;
            bDisplayInfo = true;
            bRenderSkybox = true;
            bRenderCompass = true;
            bRender = false;
            bStartRendering = false;

            // Create Classes
            Camera = new clsCamera();
            Frustum = new clsFrustum();
            Textures = new clsTextures();
            Terrain = new clsTerrain(Textures);
            UndoRedoManager = new clsUndoRedoManager(pConfig, this);
            Lightmap = new clsLightmap(Terrain);
            FormInput = new clsFormInput();
            Tools = new clsTools(Terrain, UndoRedoManager);
            Config = pConfig;
        }

        /// <summary>
        /// Only stores the two values. Nothing created earlier is changed.
        /// </summary>
        public void SetInitBits(byte bNewColorBits, byte bNewDepthBits)
        {
            bColorBits = bNewColorBits;
            bDepthBits = bNewDepthBits;
        }

        #region " WAD Loading/Unloading "
        public void RemoveWADFile(byte bWAD)
        {
            int x, y;
            // Texture (0, 0) is the value faces fall back to once their package is gone.
            Texture tNone = new Texture(0, 0);

            // The package is destroyed first, and then every face that used it, locked or not, is
            // reset to texture (0, 0). Faces of the later packages move down one index, as their
            // packages do.
            Textures.DestroyWADFile(hHandles, bWAD);

            // The faces are visited for x below iXSize - 1 and y below iYSize - 1, because face
            // (x, y) also uses vertices x + 1 and y + 1, as PickVertex shows. For example, a 5 by
            // 5 vertex grid has 4 by 4 faces.
            for (x = 0; x < Terrain.iXSize - 1; x++)
            {
                for (y = 0; y < Terrain.iYSize - 1; y++)
                {
                    // Example with packages 0, 1 and 2 and bWAD = 1: faces on 1 become (0, 0),
                    // faces on 2 become 1, and faces on 0 stay.
                    if (Terrain.qQuads[x, y].tTexture.bWADFile == bWAD)
                    {
                        Terrain.qQuads[x, y].tTexture = tNone;
                    }
                    else if (Terrain.qQuads[x, y].tTexture.bWADFile > bWAD)
                    {
                        Terrain.qQuads[x, y].tTexture.bWADFile--;
                    }
                }
            }

            // Texture coordinates are rebuilt because faces may now point at other textures.
            Terrain.UpdateTexCoords();
        }

        public void MoveWADFileUp(byte bWAD)
        {
            // The last package cannot move further up. Faces of the two packages swap indices
            // before Textures swaps the packages, so that each face keeps its texture.
            if (bWAD == Textures.WADS.Count - 1)
            {
                return;
            }

            int x, y;

            for (x = 0; x < Terrain.iXSize - 1; x++)
            {
                for (y = 0; y < Terrain.iYSize - 1; y++)
                {
                    // The else-if matters. A face just raised from bWAD to bWAD + 1 would
                    // otherwise be lowered right back in the same pass. Example with bWAD = 1:
                    // faces on 1 go to 2 and faces on 2 go to 1.
                    if (Terrain.qQuads[x, y].tTexture.bWADFile == bWAD)
                    {
                        Terrain.qQuads[x, y].tTexture.bWADFile++;
                    }
                    else if (Terrain.qQuads[x, y].tTexture.bWADFile == bWAD + 1)
                    {
                        Terrain.qQuads[x, y].tTexture.bWADFile--;
                    }
                }
            }

            // Runs after the faces are renumbered, so the faces and the package order stay
            // matched.
            Textures.MoveWADFileUp(bWAD);
        }

        public void MoveWADFileDown(byte bWAD)
        {
            // Package 0 has no lower neighbour to swap with. This return also keeps bWAD - 1 below
            // from being -1.
            if (bWAD == 0)
            {
                return;
            }

            int x, y;

            for (x = 0; x < Terrain.iXSize - 1; x++)
            {
                for (y = 0; y < Terrain.iYSize - 1; y++)
                {
                    // Example with bWAD = 2: faces on 2 go to 1 and faces on 1 go to 2. As in
                    // MoveWADFileUp, the else-if keeps a face that was just moved from being
                    // swapped back.
                    if (Terrain.qQuads[x, y].tTexture.bWADFile == bWAD)
                    {
                        Terrain.qQuads[x, y].tTexture.bWADFile--;
                    }
                    else if (Terrain.qQuads[x, y].tTexture.bWADFile == bWAD - 1)
                    {
                        Terrain.qQuads[x, y].tTexture.bWADFile++;
                    }
                }
            }

            Textures.MoveWADFileDown(bWAD);
        }

        /// <summary>
        /// Returns the texture of the face at Tools.vMarkedFace. When no face is marked
        /// (iMarkedFace is -1), it returns (0, 0) instead.
        /// </summary>
        public Texture GetMarkedTexture()
        {
            if (Tools.iMarkedFace != -1)
            {
                return Terrain.qQuads[Tools.vMarkedFace.X, Tools.vMarkedFace.Y].tTexture;
            }
            else
            {
                return new Texture(0, 0);
            }
        }

        /// <summary>
        /// Releases every loaded texture that no terrain face uses. Each loaded texture triggers a
        /// scan of all faces, so the cost grows with loaded textures times faces.
        /// </summary>
        public void FreeUnusedTextures()
        {
            if (Textures.WADS.Count == 0)
            {
                return;
            }

            for (byte bWAD = 0; bWAD < Textures.WADS.Count; bWAD++)
            {
                for (ushort sTexture = 0; sTexture < Textures.GetTextureCount(bWAD); sTexture++)
                {
                    // Textures not loaded have nothing to release, so the face scan is skipped for
                    // them.
                    if (!Textures.GetTextureLoaded(bWAD, sTexture))
                    {
                        continue;
                    }

                    int x, y;
                    bool bUsed = false;

                    // The scan stops at the first face that uses this package and texture. The
                    // inner break only leaves the y loop, so bUsed is checked again to leave the x
                    // loop.
                    for (x = 0; x < Terrain.iXSize - 1; x++)
                    {
                        for (y = 0; y < Terrain.iYSize - 1; y++)
                        {
                            if (bWAD == Terrain.qQuads[x, y].tTexture.bWADFile && sTexture == Terrain.qQuads[x, y].tTexture.sWADTexture)
                            {
                                bUsed = true;
                                break;
                            }
                        }
                        if (bUsed)
                        {
                            break;
                        }
                    }

                    if (!bUsed)
                    {
                        // Only reached when no face matched both the package and the texture
                        // index.
                        Textures.DestroyTex(hHandles, bWAD, sTexture);
                    }
                }
            }
        }

        /// <summary>
        /// Asks Textures to load the texture of every face, one face at a time. With no packages
        /// present it returns early.
        /// </summary>
        public void LoadUsedTextures()
        {
            if (Textures.WADS.Count == 0)
            {
                return;
            }

            int x, y;

            for (x = 0; x < Terrain.iXSize - 1; x++)
            {
                for (y = 0; y < Terrain.iYSize - 1; y++)
                {
                    Textures.LoadTex(hHandles, Terrain.qQuads[x, y].tTexture);
                }
            }
        }
        #endregion

        #region " Misc "
        /// <summary>
        /// Reapplies the current frustum size through Resize, truncating the float width and height
        /// to whole pixels.
        /// </summary>
        public void UpdatePerspective()
        {
            Resize((int)Frustum.fWidth, (int)Frustum.fHeight);
        }

        /// <summary>
        /// Resets the engine before a terrain load: rendering is flagged off, the camera is reset
        /// and the undo history is cleared.
        /// </summary>
        public void StartNewTerrain()
        {
            bStartRendering = false;
            Camera.Reset();
            UndoRedoManager.ClearEvents(true);
            // -1 is the "nothing" value for every selection index. The tool, highlight and picking
            // code test it before using the matching vector.
            Tools.iCurrentSelection = -1;
            Tools.iSelection = -1;
            Tools.iMarkedFace = -1;
            Tools.iCopyFace = -1;
        }

        /// <summary>
        /// On success, textures, texture coordinates and the lightmap are brought in line with the
        /// new terrain before rendering is flagged on. On failure the render loop is told to stop.
        /// </summary>
        public void EndNewTerrain(bool bSuccessful)
        {
            if (bSuccessful)
            {
                // Loading comes before freeing, so textures the new terrain uses are loaded and
                // only the leftovers are released.
                LoadUsedTextures();
                FreeUnusedTextures();
                Terrain.UpdateTexCoords();
                Lightmap.UpdateLightmap();
                bStartRendering = true;
            }
            else
            {
                // Clearing bRender makes EnterRenderLoop leave at its next check, right after
                // Application.DoEvents.
                bStartRendering = true;
                bRender = false;
            }
        }

        /// <summary>
        /// Cuts fNum to iDecimals places by truncating toward zero, not by rounding to nearest. For
        /// example, Round(3.14159f, 2) gives 314.159, then 314, then 3.14, and Round(-2.678f, 1)
        /// gives -26.78, then -26, then -2.6. Values whose scaled size exceeds the int range do not
        /// survive the cast.
        /// </summary>
        private float Round(float fNum, int iDecimals)
        {
            float fFactor = 1;

            for (int i = 0; i < iDecimals; i++)
            {
                fFactor *= 10;
            }

            fNum *= fFactor;
            fNum = (int)fNum;
            fNum /= fFactor;
            return fNum;
        }
        #endregion

        #region " Locking "
        /// <summary>
        /// The undo event is added before the terrain changes. The same order is used by the other
        /// two locking methods.
        /// </summary>
        public void LockAllPoints()
        {
            UndoRedoManager.AddEvent(enmUndoRedoEvent.numLockTerrain);
            Terrain.LockAllPoints();
        }

        public void UnlockAllPoints()
        {
            // When nothing is locked, no undo event is recorded, so unlocking nothing leaves the
            // undo history unchanged.
            if (Terrain.HasLockedPoint())
            {
                UndoRedoManager.AddEvent(enmUndoRedoEvent.numLockTerrain);
                Terrain.UnlockAllPoints();
            }
        }

        /// <summary>
        /// Flips the lock state of every point, recorded as one undo event.
        /// </summary>
        public void InverseLockedPoints()
        {
            UndoRedoManager.AddEvent(enmUndoRedoEvent.numLockTerrain);
            Terrain.InverseLockedPoints();
        }
        #endregion

        #region " Rendering Procedures "
        #region " Master Rendering "
        /// <summary>
        /// Blocks the caller until bRender becomes false. Each pass handles pending window
        /// messages, then draws one complete frame.
        /// </summary>
        public void EnterRenderLoop()
        {
            bRender = true;
            PreRenderLoop();

            do
            {
                // Input and button handlers run here. A handler that calls ExitRenderLoop or fails
                // EndNewTerrain is noticed on the very next line, before any drawing.
                Application.DoEvents();
                if (!bRender)
                {
                    break;
                }
                // When no form of the application is active, the loop sleeps 100 ms and skips
                // drawing, so it does not spin at full speed in the background.
                if (Form.ActiveForm == null)
                {
                    Thread.Sleep(100);
                    continue;
                }
                // The frame order: buffers are cleared and the view is set, points are culled, and
                // any active tool picks and edits before anything is drawn. The frame therefore
                // already shows this frame's edits.
                ClearBuffers();
                PreRender();
                CullPoints();
                if (Tools.eTool != enmTool.numNone)
                {
                    TerrainSelection();
                    TerrainTools();
                }
                if (bRenderSkybox)
                {
                    RenderSky(Camera.vPosition, 2f);
                }
                // The terrain, water, outline and highlight passes all run between
                // SetupVertexArrays and UnsetupVertexArrays. The compass and 2D text are drawn
                // after the arrays are unset.
                SetupVertexArrays();
                RenderTerrain();
                if (bRenderWater)
                {
                    RenderWater();
                }
                if (eOutlineMode != enmOutlineMode.numNone)
                {
                    OutlineTerrain();
                }
                if (bHighlightSelection && Tools.eTool != enmTool.numNone)
                {
                    HighlightTools();
                }
                if (bHighlightLocked)
                {
                    HighlightLocked();
                }
                if (Tools.eTool == enmTool.numPaintbrush && Tools.iMarkedFace != -1)
                {
                    HighlightMarked();
                }
                if (Tools.eTool == enmTool.numCopy && Tools.iCopyFace != -1)
                {
                    HighlightCopy();
                }
                UnsetupVertexArrays();
                if (bRenderCompass)
                {
                    RenderCompass();
                }
                // Render2D runs only when at least one of the FPS or info displays is enabled.
                if (bDisplayFPS || bDisplayInfo)
                {
                    Render2D();
                }
                RenderToScreen();
            } while (bRender);
        }

        /// <summary>
        /// Only clears the flag. The loop ends after its current pass reaches the next check.
        /// </summary>
        public void ExitRenderLoop()
        {
            bRender = false;
        }

        /// <summary>
        /// Runs once before the first frame, so frame timing starts from a fresh counter.
        /// </summary>
        private void PreRenderLoop()
        {
            Camera.InitializePerformanceCounter();
        }
        #endregion

        #region " Picking "
        /// <summary>
        /// Puts OpenGL into selection mode with a 3 by 3 pixel pick region around the cursor. It
        /// must be followed by drawing with glPushName and then by StopPicking, which undoes every
        /// state change made here.
        /// </summary>
        private unsafe void StartPicking()
        {
            int[] iViewport = new int[4];

            // OpenGL writes hit records into the array until StopPicking, up to
            // SELECTIONBUFFERSIZE entries, so it stays pinned until then.
            hSelectionBuffer = GCHandle.Alloc(iSelectionBuffer, GCHandleType.Pinned);
            // The fixed block only lasts for this call, but OpenGL keeps using the pointer. The
            // GCHandle pinned above is what keeps the array from moving until StopPicking.
            fixed (uint* pBuffer = &iSelectionBuffer[0])
            {
                // The selection buffer must be registered before switching to GL_SELECT.
                GL.glSelectBuffer(SELECTIONBUFFERSIZE, pBuffer);
            }
            GL.glRenderMode(GL_SELECT);

            GL.glMatrixMode(GL_PROJECTION);
            // This projection matrix is pushed here and popped in StopPicking.
            GL.glPushMatrix();
            GL.glLoadIdentity();

            fixed (int* pViewport = &iViewport[0])
            {
                GL.glGetIntegerv(GL_VIEWPORT, pViewport);
            }
            fixed (int* pViewport = &iViewport[0])
            {
                // Window Y grows downward while OpenGL's viewport Y grows upward, so the mouse Y
                // is flipped. For example, with a viewport height of 600, a mouse Y of 100 becomes
                // 500.
                GLU.gluPickMatrix(FormInput.vMouseNew.X, iViewport[3] - FormInput.vMouseNew.Y, 3d, 3d, pViewport);
            }
            // Uses the same perspective as normal drawing, so the pick region lines up with what
            // is on screen.
            GLU.gluPerspective(Frustum.fFieldOfView, Frustum.fAspect, Frustum.fZNear, Frustum.fZFar);

            GL.glMatrixMode(GL_MODELVIEW);
            // Clears the name stack so that each glPushName in the picking passes starts from an
            // empty stack.
            GL.glInitNames();
        }

        /// <summary>
        /// Draws every face that is not culled with its own selection name. Hit names come back
        /// from StopPicking as face numbers.
        /// </summary>
        private unsafe void PickTerrain()
        {
            int x, y;
            int iListIndex = 0;
            uint uiName = 0;

            GL.glEnableClientState(GL_VERTEX_ARRAY);
            // OpenGL reads the vertices when the faces are drawn, so they stay pinned until then.
            hVertices = GCHandle.Alloc(Terrain.vVertices, GCHandleType.Pinned);
            // The vertex position sits inside each TVertex, so the stride is sizeof(TVertex) and
            // OpenGL steps over the other fields between vertices.
            fixed (Vertex* pVertices = &Terrain.vVertices[0, 0].vVertex)
            {
                GL.glVertexPointer(3, GL_FLOAT, sizeof(TVertex), pVertices);
            }
            GL.glEnable(GL_DEPTH_TEST);

            for (x = 0; x < Terrain.iXSize - 1; x++)
            {
                for (y = 0; y < Terrain.iYSize - 1; y++)
                {
                    // A culled face is not drawn, but its name and list offset still advance.
                    // Names therefore stay fixed to grid positions.
                    if (!Terrain.qQuads[x, y].bCulled)
                    {
                        GL.glPushName(uiName);
                        fixed (uint* pList = &Terrain.iLists[iListIndex])
                        {
                            GL.glDrawElements(GL_QUADS, 4, GL_UNSIGNED_INT, pList);
                        }
                        GL.glPopName();
                    }
                    // The name is x * (iYSize - 1) + y, and each face owns 4 indices in iLists.
                    // For example, with iYSize = 5, face (2, 3) gets name 11 and list offset 44.
                    uiName++;
                    iListIndex += 4;
                }
            }

            GL.glDisableClientState(GL_VERTEX_ARRAY);
            // The pin is freed only after the last glDrawElements, when OpenGL no longer reads the
            // vertices.
            hVertices.Free();
        }

        /// <summary>
        /// With a face selected, draws a small named cube on each of its four corners so that a
        /// single corner can be picked.
        /// </summary>
        private void PickVertex()
        {
            if (Tools.iSelection == -1)
            {
                return;
            }

            // Corner names go 0 = (X, Y), 1 = (X + 1, Y), 2 = (X + 1, Y + 1) and 3 = (X, Y + 1).
            // The TouchUp highlight in HighlightTools uses the same numbering.
            PickVertex(0, Tools.vSelection);
            PickVertex(1, new Vertexi2(Tools.vSelection.X + 1, Tools.vSelection.Y));
            PickVertex(2, new Vertexi2(Tools.vSelection.X + 1, Tools.vSelection.Y + 1));
            PickVertex(3, new Vertexi2(Tools.vSelection.X, Tools.vSelection.Y + 1));
        }

        /// <summary>
        /// Draws an axis-aligned cube under name iName. A culled vertex gets no cube, so it cannot
        /// be hit.
        /// </summary>
        private void PickVertex(uint iName, Vertexi2 vVertex)
        {
            if (Terrain.vVertices[vVertex.X, vVertex.Y].bCulled)
            {
                return;
            }

            // The cube is centred on the vertex with a side of fLength. For example, an fLength of
            // 8 gives corners 4 units away along each axis.
            float fHalf = Terrain.fLength / 2;
            Vertex vPos = Terrain.vVertices[vVertex.X, vVertex.Y].vVertex;

            GL.glPushName(iName);
            GL.glBegin(GL_QUADS);

            // Front
            GL.glVertex3f(vPos.X - fHalf, vPos.Y - fHalf, vPos.Z + fHalf);
            GL.glVertex3f(vPos.X + fHalf, vPos.Y - fHalf, vPos.Z + fHalf);
            GL.glVertex3f(vPos.X + fHalf, vPos.Y + fHalf, vPos.Z + fHalf);
            GL.glVertex3f(vPos.X - fHalf, vPos.Y + fHalf, vPos.Z + fHalf);

            // Back
            GL.glVertex3f(vPos.X - fHalf, vPos.Y - fHalf, vPos.Z - fHalf);
            GL.glVertex3f(vPos.X - fHalf, vPos.Y + fHalf, vPos.Z - fHalf);
            GL.glVertex3f(vPos.X + fHalf, vPos.Y + fHalf, vPos.Z - fHalf);
            GL.glVertex3f(vPos.X + fHalf, vPos.Y - fHalf, vPos.Z - fHalf);

            // Bottom
            GL.glVertex3f(vPos.X + fHalf, vPos.Y - fHalf, vPos.Z - fHalf);
            GL.glVertex3f(vPos.X + fHalf, vPos.Y - fHalf, vPos.Z + fHalf);
            GL.glVertex3f(vPos.X - fHalf, vPos.Y - fHalf, vPos.Z + fHalf);
            GL.glVertex3f(vPos.X - fHalf, vPos.Y - fHalf, vPos.Z - fHalf);

            // Top
            GL.glVertex3f(vPos.X - fHalf, vPos.Y + fHalf, vPos.Z - fHalf);
            GL.glVertex3f(vPos.X - fHalf, vPos.Y + fHalf, vPos.Z + fHalf);
            GL.glVertex3f(vPos.X + fHalf, vPos.Y + fHalf, vPos.Z + fHalf);
            GL.glVertex3f(vPos.X + fHalf, vPos.Y + fHalf, vPos.Z - fHalf);

            // Left
            GL.glVertex3f(vPos.X - fHalf, vPos.Y - fHalf, vPos.Z - fHalf);
            GL.glVertex3f(vPos.X - fHalf, vPos.Y - fHalf, vPos.Z + fHalf);
            GL.glVertex3f(vPos.X - fHalf, vPos.Y + fHalf, vPos.Z + fHalf);
            GL.glVertex3f(vPos.X - fHalf, vPos.Y + fHalf, vPos.Z - fHalf);

            // Right
            GL.glVertex3f(vPos.X + fHalf, vPos.Y + fHalf, vPos.Z - fHalf);
            GL.glVertex3f(vPos.X + fHalf, vPos.Y + fHalf, vPos.Z + fHalf);
            GL.glVertex3f(vPos.X + fHalf, vPos.Y - fHalf, vPos.Z + fHalf);
            GL.glVertex3f(vPos.X + fHalf, vPos.Y - fHalf, vPos.Z - fHalf);

            GL.glEnd();
            GL.glPopName();
        }

        /// <summary>
        /// Ends a pick started by StartPicking. It returns the name of the nearest hit, or -1 when
        /// nothing was hit or the hit buffer overflowed.
        /// </summary>
        private int StopPicking()
        {
            GL.glMatrixMode(GL_PROJECTION);
            GL.glPopMatrix();
            GL.glMatrixMode(GL_MODELVIEW);
            GL.glFlush();

            // Switching back to GL_RENDER returns the hit count, which is negative when the
            // records did not fit in SELECTIONBUFFERSIZE.
            int iHits = GL.glRenderMode(GL_RENDER);
            // OpenGL has finished writing the hit records at this point, so the buffer can be
            // unpinned. ProcessHits reads the managed array afterwards.
            hSelectionBuffer.Free();

            if (iHits > 0)
            {
                return ProcessHits((uint)iHits);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Walks the hit records in the selection buffer and returns the first name of the record
        /// with the smallest minimum depth. If no record carries a name, the result is 0.
        /// </summary>
        private int ProcessHits(uint iHits)
        {
            uint uiNearestName = 0;
            uint uiMinDepth = uint.MaxValue;
            int iIndex = 0;

            for (int i = 0; i < iHits; i++)
            {
                // Each record is a name count, then the minimum depth, then the maximum depth,
                // then that many names. The record length is therefore 3 plus the name count.
                uint uiNameCount = iSelectionBuffer[iIndex];

                if (uiNameCount == 0)
                {
                    iIndex += 3;
                }
                else
                {
                    // The depths are unsigned integers, so a smaller value means nearer to the
                    // viewer. On equal depths the earlier record is kept.
                    if (iSelectionBuffer[iIndex + 1] < uiMinDepth)
                    {
                        uiMinDepth = iSelectionBuffer[iIndex + 1];
                        // Only the first name of the record is used. The picking passes push one
                        // name per face or corner.
                        uiNearestName = iSelectionBuffer[iIndex + 3];
                    }
                    iIndex += (int)uiNameCount + 3;
                }
            }

            return (int)uiNearestName;
        }
        #endregion

        #region " Tools "
        /// <summary>
        /// Applies the active tool to the terrain for one frame. Key-driven actions run on every
        /// frame, while brush edits run only while the left mouse button is held.
        /// </summary>
        private void TerrainTools()
        {
            if (Tools.iSelection == -1 && Tools.iCurrentSelection == -1)
            {
                return;
            }

            // Face copying, TouchUp locking and nudging, and face marking depend only on the key
            // flags, so they run even without a mouse press.
            if (Tools.eTool == enmTool.numCopy && FormInput.bCopyFace)
            {
                Tools.CopyFace();
            }

            if (Tools.eTool == enmTool.numTouchUp)
            {
                if (FormInput.bKeyLock)
                {
                    Tools.LockVertex(Config.Tools.TouchUp.iVertex);
                }
                if (FormInput.bNudgeUp)
                {
                    // Each nudge moves the chosen corner by one grid step, Config.General.fGrid,
                    // up or down.
                    Tools.NudgeVertex(Config.Tools.TouchUp.iVertex, Config.General.fGrid);
                }
                if (FormInput.bNudgeDown)
                {
                    Tools.NudgeVertex(Config.Tools.TouchUp.iVertex, -Config.General.fGrid);
                }
            }

            if (Tools.eTool == enmTool.numPaintbrush && FormInput.bMarkFace)
            {
                Tools.MarkFace();
            }

            // While the button is up, bSetUndo is set to true and no brush edit is made.
            if (!FormInput.bLeftMousePressed)
            {
                Tools.bSetUndo = true;
                return;
            }

            // Each brush tool gets its small, medium or large radius from its own config section.
            switch (Tools.eTool)
            {
                case enmTool.numRaiseLower:
                    switch (Config.Tools.RaiseLower.eRadius)
                    {
                        case enmRadius.numSmall:
                            // Camera.fTimeElapsed is passed so that speed-based tools scale their
                            // change by the frame time.
                            Tools.RaiseLower(Config.Tools.RaiseLower.RadiusTypes.iSmall, Config.Tools.RaiseLower.fSpeed, Config.Tools.RaiseLower.fSmartThreshold, Config.Tools.RaiseLower.bSmartCode, Config.Tools.RaiseLower.bSmoothCode, Camera.fTimeElapsed);
                            break;
                        case enmRadius.numMedium:
                            Tools.RaiseLower(Config.Tools.RaiseLower.RadiusTypes.iMedium, Config.Tools.RaiseLower.fSpeed, Config.Tools.RaiseLower.fSmartThreshold, Config.Tools.RaiseLower.bSmartCode, Config.Tools.RaiseLower.bSmoothCode, Camera.fTimeElapsed);
                            break;
                        case enmRadius.numLarge:
                            Tools.RaiseLower(Config.Tools.RaiseLower.RadiusTypes.iLarge, Config.Tools.RaiseLower.fSpeed, Config.Tools.RaiseLower.fSmartThreshold, Config.Tools.RaiseLower.bSmartCode, Config.Tools.RaiseLower.bSmoothCode, Camera.fTimeElapsed);
                            break;
                    }
                    break;

                case enmTool.numMountainValley:
                    switch (Config.Tools.MountainValley.eRadius)
                    {
                        case enmRadius.numSmall:
                            Tools.MountainValley(Config.Tools.MountainValley.RadiusTypes.iSmall, Config.Tools.MountainValley.fSpeed, Config.Tools.MountainValley.fSmartThreshold, Config.Tools.MountainValley.bSmartCode, Camera.fTimeElapsed);
                            break;
                        case enmRadius.numMedium:
                            Tools.MountainValley(Config.Tools.MountainValley.RadiusTypes.iMedium, Config.Tools.MountainValley.fSpeed, Config.Tools.MountainValley.fSmartThreshold, Config.Tools.MountainValley.bSmartCode, Camera.fTimeElapsed);
                            break;
                        case enmRadius.numLarge:
                            Tools.MountainValley(Config.Tools.MountainValley.RadiusTypes.iLarge, Config.Tools.MountainValley.fSpeed, Config.Tools.MountainValley.fSmartThreshold, Config.Tools.MountainValley.bSmartCode, Camera.fTimeElapsed);
                            break;
                    }
                    break;

                case enmTool.numSmooth:
                    switch (Config.Tools.Smooth.eRadius)
                    {
                        case enmRadius.numSmall:
                            Tools.Smooth(Config.Tools.Smooth.RadiusTypes.iSmall, Config.Tools.Smooth.iSample, Config.Tools.Smooth.fThreshold);
                            break;
                        case enmRadius.numMedium:
                            Tools.Smooth(Config.Tools.Smooth.RadiusTypes.iMedium, Config.Tools.Smooth.iSample, Config.Tools.Smooth.fThreshold);
                            break;
                        case enmRadius.numLarge:
                            Tools.Smooth(Config.Tools.Smooth.RadiusTypes.iLarge, Config.Tools.Smooth.iSample, Config.Tools.Smooth.fThreshold);
                            break;
                    }
                    break;

                case enmTool.numNoise:
                    switch (Config.Tools.Noise.eRadius)
                    {
                        case enmRadius.numSmall:
                            Tools.Noise(Config.Tools.Noise.RadiusTypes.iSmall, Config.Tools.Noise.fMaxNoise);
                            break;
                        case enmRadius.numMedium:
                            Tools.Noise(Config.Tools.Noise.RadiusTypes.iMedium, Config.Tools.Noise.fMaxNoise);
                            break;
                        case enmRadius.numLarge:
                            Tools.Noise(Config.Tools.Noise.RadiusTypes.iLarge, Config.Tools.Noise.fMaxNoise);
                            break;
                    }
                    break;

                case enmTool.numFlatten:
                    switch (Config.Tools.Flatten.eRadius)
                    {
                        case enmRadius.numSmall:
                            Tools.Flatten(Config.Tools.Flatten.RadiusTypes.iSmall, Config.Tools.Flatten.bSmartCode, Config.Tools.Flatten.fSmartSpeed, Camera.fTimeElapsed);
                            break;
                        case enmRadius.numMedium:
                            Tools.Flatten(Config.Tools.Flatten.RadiusTypes.iMedium, Config.Tools.Flatten.bSmartCode, Config.Tools.Flatten.fSmartSpeed, Camera.fTimeElapsed);
                            break;
                        case enmRadius.numLarge:
                            Tools.Flatten(Config.Tools.Flatten.RadiusTypes.iLarge, Config.Tools.Flatten.bSmartCode, Config.Tools.Flatten.fSmartSpeed, Camera.fTimeElapsed);
                            break;
                    }
                    break;

                case enmTool.numCopy:
                    switch (Config.Tools.Copy.eRadius)
                    {
                        case enmRadius.numSmall:
                            Tools.Copy(Config.Tools.Copy.RadiusTypes.iSmall);
                            break;
                        case enmRadius.numMedium:
                            Tools.Copy(Config.Tools.Copy.RadiusTypes.iMedium);
                            break;
                        case enmRadius.numLarge:
                            Tools.Copy(Config.Tools.Copy.RadiusTypes.iLarge);
                            break;
                    }
                    break;

                case enmTool.numTouchUp:
                    Tools.TouchUp(Config.Tools.TouchUp.iVertex, Config.Tools.TouchUp.fSpeed, Camera.fTimeElapsed);
                    break;

                case enmTool.numPaintbrush:
                    // The current texture is loaded before painting, so the faces it is painted
                    // onto have it available.
                    Textures.LoadTex(hHandles, Textures.tCurrentTexture);
                    switch (Config.Tools.Paintbrush.eRadius)
                    {
                        case enmRadius.numSmall:
                            Tools.Paint(Config.Tools.Paintbrush.RadiusTypes.iSmall, Textures.tCurrentTexture);
                            break;
                        case enmRadius.numMedium:
                            Tools.Paint(Config.Tools.Paintbrush.RadiusTypes.iMedium, Textures.tCurrentTexture);
                            break;
                        case enmRadius.numLarge:
                            Tools.Paint(Config.Tools.Paintbrush.RadiusTypes.iLarge, Textures.tCurrentTexture);
                            break;
                    }
                    break;

                case enmTool.numLock:
                    switch (Config.Tools.Lock.eRadius)
                    {
                        case enmRadius.numSmall:
                            Tools.Lock(Config.Tools.Lock.RadiusTypes.iSmall);
                            break;
                        case enmRadius.numMedium:
                            Tools.Lock(Config.Tools.Lock.RadiusTypes.iMedium);
                            break;
                        case enmRadius.numLarge:
                            Tools.Lock(Config.Tools.Lock.RadiusTypes.iLarge);
                            break;
                    }
                    break;

                // Unlock uses the Lock tool's radius setting, so both tools always share one
                // radius.
                case enmTool.numUnlock:
                    switch (Config.Tools.Lock.eRadius)
                    {
                        case enmRadius.numSmall:
                            Tools.Unlock(Config.Tools.Lock.RadiusTypes.iSmall);
                            break;
                        case enmRadius.numMedium:
                            Tools.Unlock(Config.Tools.Lock.RadiusTypes.iMedium);
                            break;
                        case enmRadius.numLarge:
                            Tools.Unlock(Config.Tools.Lock.RadiusTypes.iLarge);
                            break;
                    }
                    break;
            }
        }
        #endregion

        #region " Highlighting "
        /// <summary>
        /// Outlines the area the active tool works on. Raise/lower, mountain/valley and touch-up
        /// follow the face selection (iSelection); the other tools follow the cursor selection
        /// (iCurrentSelection). Nothing is drawn when the relevant index is -1.
        /// </summary>
        private void HighlightTools()
        {
            switch (Tools.eTool)
            {
                case enmTool.numRaiseLower:
                    if (Tools.iSelection == -1)
                    {
                        return;
                    }
                    if (bHighlightTool)
                    {
                        switch (Config.Tools.RaiseLower.eRadius)
                        {
                            case enmRadius.numSmall:
                                Highlight(Tools.vSelection, Config.Tools.RaiseLower.RadiusTypes.iSmall);
                                break;
                            case enmRadius.numMedium:
                                Highlight(Tools.vSelection, Config.Tools.RaiseLower.RadiusTypes.iMedium);
                                break;
                            case enmRadius.numLarge:
                                Highlight(Tools.vSelection, Config.Tools.RaiseLower.RadiusTypes.iLarge);
                                break;
                        }
                    }
                    else
                    {
                        // When bHighlightTool is off, only a radius of 1 is shown instead of the
                        // tool's configured radius.
                        Highlight(Tools.vSelection, 1);
                    }
                    break;

                case enmTool.numMountainValley:
                    if (Tools.iSelection == -1)
                    {
                        return;
                    }
                    if (bHighlightTool)
                    {
                        switch (Config.Tools.MountainValley.eRadius)
                        {
                            case enmRadius.numSmall:
                                Highlight(Tools.vSelection, Config.Tools.MountainValley.RadiusTypes.iSmall);
                                break;
                            case enmRadius.numMedium:
                                Highlight(Tools.vSelection, Config.Tools.MountainValley.RadiusTypes.iMedium);
                                break;
                            case enmRadius.numLarge:
                                Highlight(Tools.vSelection, Config.Tools.MountainValley.RadiusTypes.iLarge);
                                break;
                        }
                    }
                    else
                    {
                        Highlight(Tools.vSelection, 1);
                    }
                    break;

                case enmTool.numSmooth:
                    if (Tools.iCurrentSelection == -1)
                    {
                        return;
                    }
                    if (bHighlightTool)
                    {
                        switch (Config.Tools.Smooth.eRadius)
                        {
                            case enmRadius.numSmall:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Smooth.RadiusTypes.iSmall);
                                break;
                            case enmRadius.numMedium:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Smooth.RadiusTypes.iMedium);
                                break;
                            case enmRadius.numLarge:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Smooth.RadiusTypes.iLarge);
                                break;
                        }
                    }
                    else
                    {
                        Highlight(Tools.vCurrentSelection, 1);
                    }
                    break;

                case enmTool.numNoise:
                    if (Tools.iCurrentSelection == -1)
                    {
                        return;
                    }
                    if (bHighlightTool)
                    {
                        switch (Config.Tools.Noise.eRadius)
                        {
                            case enmRadius.numSmall:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Noise.RadiusTypes.iSmall);
                                break;
                            case enmRadius.numMedium:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Noise.RadiusTypes.iMedium);
                                break;
                            case enmRadius.numLarge:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Noise.RadiusTypes.iLarge);
                                break;
                        }
                    }
                    else
                    {
                        Highlight(Tools.vCurrentSelection, 1);
                    }
                    break;

                case enmTool.numFlatten:
                    if (Tools.iCurrentSelection == -1)
                    {
                        return;
                    }
                    if (bHighlightTool)
                    {
                        switch (Config.Tools.Flatten.eRadius)
                        {
                            case enmRadius.numSmall:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Flatten.RadiusTypes.iSmall);
                                break;
                            case enmRadius.numMedium:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Flatten.RadiusTypes.iMedium);
                                break;
                            case enmRadius.numLarge:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Flatten.RadiusTypes.iLarge);
                                break;
                        }
                    }
                    else
                    {
                        Highlight(Tools.vCurrentSelection, 1);
                    }
                    break;

                case enmTool.numCopy:
                    if (Tools.iCurrentSelection == -1)
                    {
                        return;
                    }
                    if (bHighlightTool)
                    {
                        switch (Config.Tools.Copy.eRadius)
                        {
                            case enmRadius.numSmall:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Copy.RadiusTypes.iSmall);
                                break;
                            case enmRadius.numMedium:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Copy.RadiusTypes.iMedium);
                                break;
                            case enmRadius.numLarge:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Copy.RadiusTypes.iLarge);
                                break;
                        }
                    }
                    else
                    {
                        Highlight(Tools.vCurrentSelection, 1);
                    }
                    break;

                // Highlights a single corner of the selected face, using the same corner numbering
                // as PickVertex.
                case enmTool.numTouchUp:
                    if (Tools.iSelection == -1)
                    {
                        return;
                    }
                    // A negative corner index means no corner is chosen, so nothing is
                    // highlighted.
                    if (Config.Tools.TouchUp.iVertex < 0)
                    {
                        return;
                    }
                    switch (Config.Tools.TouchUp.iVertex)
                    {
                        case 0:
                            Highlight(Tools.vSelection);
                            break;
                        case 1:
                            Highlight(new Vertexi2(Tools.vSelection.X + 1, Tools.vSelection.Y));
                            break;
                        case 2:
                            Highlight(new Vertexi2(Tools.vSelection.X + 1, Tools.vSelection.Y + 1));
                            break;
                        case 3:
                            Highlight(new Vertexi2(Tools.vSelection.X, Tools.vSelection.Y + 1));
                            break;
                    }
                    break;

                case enmTool.numPaintbrush:
                    if (Tools.iCurrentSelection == -1)
                    {
                        return;
                    }
                    if (bHighlightTool)
                    {
                        switch (Config.Tools.Paintbrush.eRadius)
                        {
                            case enmRadius.numSmall:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Paintbrush.RadiusTypes.iSmall);
                                break;
                            case enmRadius.numMedium:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Paintbrush.RadiusTypes.iMedium);
                                break;
                            case enmRadius.numLarge:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Paintbrush.RadiusTypes.iLarge);
                                break;
                        }
                    }
                    else
                    {
                        Highlight(Tools.vCurrentSelection, 1);
                    }
                    break;

                case enmTool.numLock:
                case enmTool.numUnlock:
                    if (Tools.iCurrentSelection == -1)
                    {
                        return;
                    }
                    if (bHighlightTool)
                    {
                        switch (Config.Tools.Lock.eRadius)
                        {
                            case enmRadius.numSmall:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Lock.RadiusTypes.iSmall);
                                break;
                            case enmRadius.numMedium:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Lock.RadiusTypes.iMedium);
                                break;
                            case enmRadius.numLarge:
                                Highlight(Tools.vCurrentSelection, Config.Tools.Lock.RadiusTypes.iLarge);
                                break;
                        }
                    }
                    else
                    {
                        Highlight(Tools.vCurrentSelection, 1);
                    }
                    break;
            }
        }

        /// <summary>
        /// Outlines the face stored by the copy tool. The render loop calls this only while the
        /// copy tool is active and iCopyFace is not -1.
        /// </summary>
        private void HighlightCopy()
        {
            HighlightFace(Tools.vCopyFace);
        }

        /// <summary>
        /// Outlines the face marked for the paintbrush. The render loop calls this only while the
        /// paintbrush is active and iMarkedFace is not -1.
        /// </summary>
        private void HighlightMarked()
        {
            HighlightFace(Tools.vMarkedFace);
        }
        #endregion

        #region " 2D Rendering "
        /// <summary>
        /// Draws a string with the font display lists, one list per character. The text is copied
        /// to unmanaged ANSI memory, which is freed at the end.
        /// </summary>
        private unsafe void RenderText(string sText, int iXPos, int iYPos, RGBColor rgbTextColor)
        {
            IntPtr pText = Marshal.StringToHGlobalAnsi(sText);

            GL.glColor3f(rgbTextColor.R, rgbTextColor.G, rgbTextColor.B);
            // The raster position is moved 8 units down the Y axis from the given point.
            GL.glRasterPos2i(iXPos, iYPos + 8);
            GL.glPushAttrib(GL_LIST_BIT);
            // Character code c then calls list iFontBase + c - 32, because the font's lists begin
            // at code 32. For example, 'A' (65) calls iFontBase + 33.
            GL.glListBase(iFontBase - 32);
            GL.glCallLists(sText.Length, GL_UNSIGNED_BYTE, pText.ToPointer());
            // Restores the list base saved by glPushAttrib(GL_LIST_BIT), so other display-list
            // calls are not offset.
            GL.glPopAttrib();
            GL.glRasterPos2i(0, 0);

            Marshal.FreeHGlobal(pText);
        }

        /// <summary>
        /// Draws the outline of a box as a closed line loop through its four corners, from (Left,
        /// Top) across and down by Width and Height.
        /// </summary>
        private void Render2DBox(Rect Box, RGBAColor Color)
        {
            GL.glColor4f(Color.R, Color.G, Color.B, Color.A);
            GL.glBegin(GL_LINE_LOOP);
            GL.glVertex2i(Box.Left, Box.Top);
            GL.glVertex2i(Box.Left + Box.Width, Box.Top);
            GL.glVertex2i(Box.Left + Box.Width, Box.Top + Box.Height);
            GL.glVertex2i(Box.Left, Box.Top + Box.Height);
            GL.glEnd();
        }

        /// <summary>
        /// Fills the same four corners as Render2DBox with one quad. The colour's alpha is passed
        /// through to glColor4f.
        /// </summary>
        private void Render2DFilledBox(Rect Box, RGBAColor Color)
        {
            GL.glColor4f(Color.R, Color.G, Color.B, Color.A);
            GL.glBegin(GL_QUADS);
            GL.glVertex2i(Box.Left, Box.Top);
            GL.glVertex2i(Box.Left + Box.Width, Box.Top);
            GL.glVertex2i(Box.Left + Box.Width, Box.Top + Box.Height);
            GL.glVertex2i(Box.Left, Box.Top + Box.Height);
            GL.glEnd();
        }
        #endregion
        #endregion
        #endregion
    }
}
