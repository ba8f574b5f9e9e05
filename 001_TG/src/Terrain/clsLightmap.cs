/*
 * Computes per-vertex colours for a terrain height grid and writes them straight into the
 * terrain's own vertex array. UpdateLightmap either shades by height alone, or, in directional
 * mode, first rebuilds every vertex normal through UpdateNormals and then shades by how directly
 * each normal faces the sun. In both modes the scale mode picks plain grey levels or height-banded
 * colours. The only state is the terrain reference plus the public settings, which callers set
 * before calling UpdateLightmap. ResetLightmap returns every colour to white, and VertexInTriangle
 * is an angle-sum point-in-triangle test.
 */
using System;
using System.Drawing.Imaging;

namespace TG.Terrain
{
    public class clsLightmap
    {
        /// <summary>
        /// Methods read iXSize, iYSize and vertex positions from this terrain and overwrite its
        /// vNormal and rgbColor fields in place, so results show wherever that terrain is used;
        /// nothing is copied or cached here.
        /// </summary>
        private clsTerrain Terrain;

        /// <summary>
        /// Directional mode lights along the line from this point toward the world origin. The
        /// vector is normalised, so only the direction matters: (8192, 8192, 8192) and (1, 1, 1)
        /// shade identically.
        /// </summary>
        public Engine.Vertex vSunLocation;
        /// <summary>
        /// Floor for directional brightness, so faces turned away from the sun still get this value
        /// instead of going dark.
        /// </summary>
        public float fSunMinAmb;

        public bool bAutoUpdateLightmap;

        public enmLightingMode eLightingMode;
        public enmScaleMode eScaleMode;

        public clsLightmap(clsTerrain pTerrain)
	    {
            Terrain = pTerrain;

            // Default sun sits equally far along all three axes, giving a light direction of about
            // (-0.577, -0.577, -0.577).
            vSunLocation.X = 8192.0f;
            vSunLocation.Y = 8192.0f;
            vSunLocation.Z = 8192.0f;
            fSunMinAmb = 0.35f;

            bAutoUpdateLightmap = true;

            eLightingMode = enmLightingMode.numDirectional;
            eScaleMode = enmScaleMode.numGrey;
        }

        /// <summary>
        /// Wraps the three vertices as vectors and returns the normal that TGMath computes for them
        /// as a plain vertex.
        /// </summary>
        private Engine.Vertex CalculateNormal(Engine.Vertex A, Engine.Vertex B, Engine.Vertex C)
        {
            Engine.Vertex[] pVertices = new Engine.Vertex[3];
            pVertices[0] = A;
            pVertices[1] = B;
            pVertices[2] = C;
            clsVector[] vVertices = TGMath.MakeVectorArray(pVertices);
            clsVector vOrigin = TGMath.MakeOrigin(vVertices);
            // ArrangeCW receives this shifted point along with the vertices, so their order is set
            // relative to a point 2 units below the triangle on Z rather than by the argument
            // order.
            vOrigin.Move(0.0f, 0.0f, -2.0f);
            vVertices = TGMath.ArrangeCW(vOrigin, vVertices);
            return TGMath.CalculateNormal(vVertices).Vertex;
        }

        /// <summary>
        /// Rebuilds each vertex normal as the average of the normals of the triangles fanning
        /// around it on the grid, with indices [x, z] running to iXSize and iYSize. Corner, edge
        /// and interior vertices are handled separately because they touch one, two or four such
        /// triangles. The corner lines read indices 1 and i - 1, so the grid needs at least two
        /// vertices along each axis.
        /// </summary>
        private void UpdateNormals()
        {
            int i = Terrain.iXSize - 1;
            int j = Terrain.iYSize - 1;

            // Each corner has only one triangle built from its two grid neighbours, so that
            // triangle's normal is used directly.
            Terrain.vVertices[0, 0].vNormal = CalculateNormal(Terrain.vVertices[0, 0].vVertex, Terrain.vVertices[0, 1].vVertex, Terrain.vVertices[1, 0].vVertex);
            Terrain.vVertices[i, 0].vNormal = CalculateNormal(Terrain.vVertices[i, 0].vVertex, Terrain.vVertices[i - 1, 0].vVertex, Terrain.vVertices[i, 1].vVertex);
            Terrain.vVertices[0, j].vNormal = CalculateNormal(Terrain.vVertices[0, j].vVertex, Terrain.vVertices[1, j].vVertex, Terrain.vVertices[0, j - 1].vVertex);
            Terrain.vVertices[i, j].vNormal = CalculateNormal(Terrain.vVertices[i, j].vVertex, Terrain.vVertices[i, j - 1].vVertex, Terrain.vVertices[i - 1, j].vVertex);

            // Edge vertices along the first and last rows get two triangles each, one on either
            // side along the edge.
            for (int x=1; x < i; x++)
            {
                Terrain.vVertices[x, 0].vNormal = CalculateNormal(Terrain.vVertices[x, 0].vVertex, Terrain.vVertices[x - 1, 0].vVertex, Terrain.vVertices[x, 1].vVertex);
                Engine.Vertex vN = CalculateNormal(Terrain.vVertices[x, 0].vVertex, Terrain.vVertices[x, 1].vVertex, Terrain.vVertices[x + 1, 0].vVertex);
                Terrain.vVertices[x, 0].vNormal.X += vN.X;
                Terrain.vVertices[x, 0].vNormal.Y += vN.Y;
                Terrain.vVertices[x, 0].vNormal.Z += vN.Z;
                // Halving turns the two-normal sum into a mean; e.g. normals (0, 0, 1) and (0,
                // 0.2, 0.98) give (0, 0.1, 0.99). The result is not renormalised.
                Terrain.vVertices[x, 0].vNormal.X *= 0.5f;
                Terrain.vVertices[x, 0].vNormal.Y *= 0.5f;
                Terrain.vVertices[x, 0].vNormal.Z *= 0.5f;

                Terrain.vVertices[x, j].vNormal = CalculateNormal(Terrain.vVertices[x, j].vVertex, Terrain.vVertices[x, j - 1].vVertex, Terrain.vVertices[x - 1, j].vVertex);
                vN = CalculateNormal(Terrain.vVertices[x, j].vVertex, Terrain.vVertices[x + 1, j].vVertex, Terrain.vVertices[x, j - 1].vVertex);
                Terrain.vVertices[x, j].vNormal.X += vN.X;
                Terrain.vVertices[x, j].vNormal.Y += vN.Y;
                Terrain.vVertices[x, j].vNormal.Z += vN.Z;
                Terrain.vVertices[x, j].vNormal.X *= 0.5f;
                Terrain.vVertices[x, j].vNormal.Y *= 0.5f;
                Terrain.vVertices[x, j].vNormal.Z *= 0.5f;
            }

            // Same two-triangle averaging for the first and last columns, excluding corners, which
            // were set above.
            for (int z=1; z < j; z++)
            {
                Terrain.vVertices[0, z].vNormal = CalculateNormal(Terrain.vVertices[0, z].vVertex, Terrain.vVertices[0, z + 1].vVertex, Terrain.vVertices[1, z].vVertex);
                Engine.Vertex vN = CalculateNormal(Terrain.vVertices[0, z].vVertex, Terrain.vVertices[1, z].vVertex, Terrain.vVertices[0, z - 1].vVertex);
                Terrain.vVertices[0, z].vNormal.X += vN.X;
                Terrain.vVertices[0, z].vNormal.Y += vN.Y;
                Terrain.vVertices[0, z].vNormal.Z += vN.Z;
                Terrain.vVertices[0, z].vNormal.X *= 0.5f;
                Terrain.vVertices[0, z].vNormal.Y *= 0.5f;
                Terrain.vVertices[0, z].vNormal.Z *= 0.5f;

                Terrain.vVertices[i, z].vNormal = CalculateNormal(Terrain.vVertices[i, z].vVertex, Terrain.vVertices[i, z - 1].vVertex, Terrain.vVertices[i - 1, z].vVertex);
                vN = CalculateNormal(Terrain.vVertices[i, z].vVertex, Terrain.vVertices[i - 1, z].vVertex, Terrain.vVertices[i, z + 1].vVertex);
                Terrain.vVertices[i, z].vNormal.X += vN.X;
                Terrain.vVertices[i, z].vNormal.Y += vN.Y;
                Terrain.vVertices[i, z].vNormal.Z += vN.Z;
                Terrain.vVertices[i, z].vNormal.X *= 0.5f;
                Terrain.vVertices[i, z].vNormal.Y *= 0.5f;
                Terrain.vVertices[i, z].vNormal.Z *= 0.5f;
            }

            // Interior vertices take four triangles, using neighbours in the order left, up,
            // right, down, so each pair of consecutive neighbours forms one triangle around the
            // vertex.
            for (int x=1; x < i; x++)
            {
                for (int z=1; z < j; z++)
                {
                    Terrain.vVertices[x, z].vNormal = CalculateNormal(Terrain.vVertices[x, z].vVertex, Terrain.vVertices[x - 1, z].vVertex, Terrain.vVertices[x, z + 1].vVertex);
                    Engine.Vertex vN = CalculateNormal(Terrain.vVertices[x, z].vVertex, Terrain.vVertices[x, z + 1].vVertex, Terrain.vVertices[x + 1, z].vVertex);
                    Terrain.vVertices[x, z].vNormal.X += vN.X;
                    Terrain.vVertices[x, z].vNormal.Y += vN.Y;
                    Terrain.vVertices[x, z].vNormal.Z += vN.Z;
                    vN = CalculateNormal(Terrain.vVertices[x, z].vVertex, Terrain.vVertices[x + 1, z].vVertex, Terrain.vVertices[x, z - 1].vVertex);
                    Terrain.vVertices[x, z].vNormal.X += vN.X;
                    Terrain.vVertices[x, z].vNormal.Y += vN.Y;
                    Terrain.vVertices[x, z].vNormal.Z += vN.Z;
                    vN = CalculateNormal(Terrain.vVertices[x, z].vVertex, Terrain.vVertices[x, z - 1].vVertex, Terrain.vVertices[x - 1, z].vVertex);
                    Terrain.vVertices[x, z].vNormal.X += vN.X;
                    Terrain.vVertices[x, z].vNormal.Y += vN.Y;
                    Terrain.vVertices[x, z].vNormal.Z += vN.Z;
                    // Scaling by 0.25 turns the four-normal sum into their mean.
                    Terrain.vVertices[x, z].vNormal.X *= 0.25f;
                    Terrain.vVertices[x, z].vNormal.Y *= 0.25f;
                    Terrain.vVertices[x, z].vNormal.Z *= 0.25f;
                }
            }
        }

        /// <summary>
        /// Recolours every vertex according to eLightingMode and eScaleMode. Only the directional
        /// mode recomputes normals; height mode reads positions only.
        /// </summary>
        public void UpdateLightmap()
        {
	        // Empty grid: nothing to colour. A grid of size 1 on either axis still passes this
	        // check.
	        if (Terrain.iXSize == 0 || Terrain.iYSize == 0)
                return;

            int x; int z; float max; float min; float m; float d; float n;
            switch (eLightingMode)
            {
                case enmLightingMode.numHeight:

                    // Despite the names, min climbs to the highest Z and max drops to the lowest
                    // Z, as long as heights lie within ±8192; the seeds are where the scan starts.
                    min = -8192.0f;
                    max = 8192.0f;
                    for (x=0; x < Terrain.iXSize; x++)
			        {
				        for (z=0; z < Terrain.iYSize; z++)
				        {
					        if (Terrain.vVertices[x, z].vVertex.Z>min)
						        min = Terrain.vVertices[x, z].vVertex.Z;
					        if (Terrain.vVertices[x, z].vVertex.Z<max)
						        max = Terrain.vVertices[x, z].vVertex.Z;
				        }
			        }

			        // d is the height range and n its reciprocal, so (Z - max) * n maps the lowest
			        // vertex to 0 and the highest to 1. For example, with Z from -100 to 300, d =
			        // 400, and a vertex at 200 gives m = 0.75. A flat field gives d = 0 and n = 0,
			        // so every vertex is the lowest, at m = 0.
			        d = min-max;

			        n = d != 0.0f ? 1.0f/d : 0.0f;

			        switch (eScaleMode)
			        {
			            // Height bands: above 0.85 grey at m, above 0.75 grey at 0.75·m, above 0.3
			            // pure green at m, otherwise red-brown (m, m/2, 0). For example, m = 0.8
			            // gives grey 0.6, m = 0.5 gives (0, 0.5, 0), and m = 0.2 gives (0.2, 0.1,
			            // 0).
			            case enmScaleMode.numColor:
				            for (x=0; x < Terrain.iXSize; x++)
					            for (z=0; z < Terrain.iYSize; z++)
					            {
						            m = (Terrain.vVertices[x, z].vVertex.Z-max)*n;
						            if (m>0.85f)
						            {
                                        Terrain.vVertices[x, z].rgbColor.R = m;
							            Terrain.vVertices[x, z].rgbColor.G = m;
							            Terrain.vVertices[x, z].rgbColor.B = m;
						            }
						            else
						            {
							            if (m>0.75f)
							            {
								            m *= 0.75f;
                                            Terrain.vVertices[x, z].rgbColor.R = m;
								            Terrain.vVertices[x, z].rgbColor.G = m;
								            Terrain.vVertices[x, z].rgbColor.B = m;
							            }
							            else
							            {
								            if (m>0.3f)
								            {
                                                Terrain.vVertices[x, z].rgbColor.R = 0f;
									            Terrain.vVertices[x, z].rgbColor.G = m;
									            Terrain.vVertices[x, z].rgbColor.B = 0.0f;
								            }
								            else
								            {
                                                Terrain.vVertices[x, z].rgbColor.R = m;
									            Terrain.vVertices[x, z].rgbColor.G = (float)(m * 0.5f);
									            Terrain.vVertices[x, z].rgbColor.B = 0.0f;
								            }
							            }
						            }
					            }
				            break;
			            // Grey height map: all three channels equal m, so the lowest vertex is
			            // black and the highest white.
			            case enmScaleMode.numGrey:
				            for (x=0; x < Terrain.iXSize; x++)
					            for (z=0; z < Terrain.iYSize; z++)
					            {
						            m=(Terrain.vVertices[x, z].vVertex.Z-max)*n;
                                    Terrain.vVertices[x, z].rgbColor.R = m;
						            Terrain.vVertices[x, z].rgbColor.G = m;
						            Terrain.vVertices[x, z].rgbColor.B = m;
					            }
				            break;
			        }
                    break;
                case enmLightingMode.numDirectional:
                    float dist; float ldist;
        	        Engine.Vertex lightVec;
        	        UpdateNormals();

        	        // The light vector points from the sun toward the origin, so negating the dot
        	        // product below gives how directly a normal faces the sun.
        	        lightVec.X = -vSunLocation.X;
        	        lightVec.Y = -vSunLocation.Y;
        	        lightVec.Z = -vSunLocation.Z;
                    ldist = (float)Math.Sqrt(lightVec.X*lightVec.X + lightVec.Y*lightVec.Y + lightVec.Z*lightVec.Z);
	                // A sun at the origin leaves the vector at zero. Every dot product is then
	                // zero and each vertex falls to fSunMinAmb.
	                if (ldist!=0.0f)
	                {
		                lightVec.X=lightVec.X/ldist;
		                lightVec.Y=lightVec.Y/ldist;
		                lightVec.Z=lightVec.Z/ldist;
	                }

                    switch (eScaleMode)
                    {
                        case enmScaleMode.numColor:
                            // Same range scan as height mode, needed here to choose the colour
                            // band for each vertex.
                            min=-8192.0f;
	                        max=8192.0f;
	                        for (x=0; x < Terrain.iXSize; x++)
	                        {
		                        for (z=0; z < Terrain.iYSize; z++)
		                        {
			                        if (Terrain.vVertices[x, z].vVertex.Z>min)
				                        min = Terrain.vVertices[x, z].vVertex.Z;
			                        if (Terrain.vVertices[x, z].vVertex.Z<max)
				                        max = Terrain.vVertices[x, z].vVertex.Z;
		                        }
	                        }

	                        d=min-max;

	                        n = d != 0.0f ? 1.0f/d : 0.0f;

	                        for (x=0; x < Terrain.iXSize; x++)
	                        {
		                        for (z=0; z < Terrain.iYSize; z++)
		                        {
			                        // For a straight-up normal (0, 0, 1) and the default sun, this
			                        // gives about 0.577.
			                        dist=-(Terrain.vVertices[x, z].vNormal.X*lightVec.X+
				                        Terrain.vVertices[x, z].vNormal.Y*lightVec.Y+
				                        Terrain.vVertices[x, z].vNormal.Z*lightVec.Z);
				                        
			                        // Clamp to [fSunMinAmb, 1]. Both tests are in one else-chain,
			                        // so if fSunMinAmb were above 1, values above 1 would end at
			                        // 1, not at the floor.
			                        if (dist>1.0f)
				                        dist=1.0f;
			                        else
				                        if (dist<fSunMinAmb)
					                        dist=fSunMinAmb;

			                        // Same band thresholds as height mode, but m only chooses the
			                        // band; brightness comes from dist. For example, m = 0.8 with
			                        // dist 0.6 gives grey 0.45.
			                        m = (Terrain.vVertices[x, z].vVertex.Z-max)*n;
			                        if (m>0.85f)
			                        {
                                        Terrain.vVertices[x, z].rgbColor.R = dist;
				                        Terrain.vVertices[x, z].rgbColor.G = dist;
				                        Terrain.vVertices[x, z].rgbColor.B = dist;
			                        }
			                        else
			                        {
				                        if (m>0.75f)
				                        {
					                        dist *= 0.75f;
                                            Terrain.vVertices[x, z].rgbColor.R = dist;
					                        Terrain.vVertices[x, z].rgbColor.G = dist;
					                        Terrain.vVertices[x, z].rgbColor.B = dist;
				                        }
				                        else
				                        {
					                        if (m>0.3f)
					                        {
                                                Terrain.vVertices[x, z].rgbColor.R = 0f;
						                        Terrain.vVertices[x, z].rgbColor.G = dist;
						                        Terrain.vVertices[x, z].rgbColor.B = 0.0f;
					                        }
					                        else
					                        {
                                                Terrain.vVertices[x, z].rgbColor.R = dist;
						                        Terrain.vVertices[x, z].rgbColor.G = (float)(dist * 0.5f);
						                        Terrain.vVertices[x, z].rgbColor.B = 0.0f;
					                        }
				                        }
			                        }
		                        }
	                        }
                            break;
                        case enmScaleMode.numGrey:
                            for (x=0; x < Terrain.iXSize; x++)
					        {
						        for (z=0; z < Terrain.iYSize; z++)
						        {
							        // Grey directional shading ignores height entirely; each
							        // channel is the clamped facing value.
							        dist = -(Terrain.vVertices[x, z].vNormal.X * lightVec.X +
								        Terrain.vVertices[x, z].vNormal.Y * lightVec.Y +
								        Terrain.vVertices[x, z].vNormal.Z * lightVec.Z);
							        if (dist>1.0f)
								        dist=1.0f;
							        else
								        if (dist<fSunMinAmb)
									        dist=fSunMinAmb;

                                    Terrain.vVertices[x, z].rgbColor.R = dist;
							        Terrain.vVertices[x, z].rgbColor.G = dist;
							        Terrain.vVertices[x, z].rgbColor.B = dist;
						        }
					        }
					        break;
                    }
        			break;
                // Reached only for a lighting mode other than the two handled above; colours are
                // left unchanged.
                default:
        			return;
	        }
        }

        /// <summary>
        /// Tests whether vPoint lies inside the triangle by summing the angles between unit vectors
        /// from the point to each corner. Inside the triangle and in its plane these add up to a
        /// full turn; outside, the sum is smaller.
        /// </summary>
        private bool VertexInTriangle(Engine.Vertex vPoint, Engine.Vertex vVertex1, Engine.Vertex vVertex2, Engine.Vertex vVertex3)
        {
	        Engine.Vertex d1;
	        d1.X = vPoint.X-vVertex1.X;
            d1.Y = vPoint.Y-vVertex1.Y;
            d1.Z = vPoint.Z-vVertex1.Z;
	        Engine.Vertex d2;
	        d2.X = vPoint.X-vVertex2.X;
            d2.Y = vPoint.Y-vVertex2.Y;
            d2.Z = vPoint.Z-vVertex2.Z;
	        Engine.Vertex d3;
	        d3.X = vPoint.X-vVertex3.X;
            d3.Y = vPoint.Y-vVertex3.Y;
            d3.Z = vPoint.Z-vVertex3.Z;

	        float dist;

	        // A point exactly on a corner gives dist 0, and the division yields NaN. That NaN
	        // carries into theta, the comparison fails, and the method returns false.
	        dist = (float)Math.Sqrt(d1.X*d1.X + d1.Y*d1.Y + d1.Z*d1.Z);
	        d1.X=d1.X/dist;
	        d1.Y=d1.Y/dist;
	        d1.Z=d1.Z/dist;

	        dist = (float)Math.Sqrt(d2.X*d2.X + d2.Y*d2.Y + d2.Z*d2.Z);
	        d2.X=d2.X/dist;
	        d2.Y=d2.Y/dist;
	        d2.Z=d2.Z/dist;

	        dist = (float)Math.Sqrt(d3.X*d3.X + d3.Y*d3.Y + d3.Z*d3.Z);
	        d3.X=d3.X/dist;
	        d3.Y=d3.Y/dist;
	        d3.Z=d3.Z/dist;

	        float d12, d23, d31;
	        d12=d1.X*d2.X + d1.Y*d2.Y + d1.Z*d2.Z;
	        d23=d2.X*d3.X + d2.Y*d3.Y + d2.Z*d3.Z;
	        d31=d3.X*d1.X + d3.Y*d1.Y + d3.Z*d1.Z;

	        // The dot products of unit vectors are the angle cosines. A cosine slightly beyond ±1
	        // from rounding makes Math.Acos return NaN, which also leads to false.
	        float theta = (float)(Math.Acos(d12) + Math.Acos(d23) + Math.Acos(d31));

	        // 6.2831855 is 2π in float. For example, at the centre of an equilateral triangle each
	        // angle is 120°, and the 360° sum passes this check.
	        if (Math.Abs(theta-6.2831855f)<0.001f)
		        return true;
	        else
		        return false;
        }

        /// <summary>
        /// Sets every vertex colour to white (1, 1, 1), leaving positions and normals untouched.
        /// </summary>
        public void ResetLightmap()
        {
	        for (int x=0; x < Terrain.iXSize; x++)
	        {
		        for (int z=0; z < Terrain.iYSize; z++)
		        {
                    Terrain.vVertices[x, z].rgbColor.R = 1.0f;
			        Terrain.vVertices[x, z].rgbColor.G = 1.0f;
			        Terrain.vVertices[x, z].rgbColor.B = 1.0f;
		        }
	        }
        }
    }
}
