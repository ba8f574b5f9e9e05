/*
 * Builds the six view-frustum planes from OpenGL's current projection and modelview matrices, then
 * tests points, spheres and axis-aligned boxes against them for culling. CalculateFrustum must run
 * after both matrices are set for the frame and before any test, since every test reads the planes
 * it leaves in mFrustum. Each plane is normalized so its equation gives a signed distance that is
 * positive on the inner side, and the sphere test compares that distance with the radius. The
 * sphere and box tests reject a shape only when it lies wholly behind a single plane.
 */
using System;

namespace TG.Engine.Camera
{
	public class clsFrustum
	{
		public float fFieldOfView;
		public float fAspect;
		public float fZNear;
		public float fZFar;
		public float fWidth;
		public float fHeight;

		/// <summary>
		/// Six planes, one per row, each stored as a, b, c, d so that a*x + b*y + c*z + d is
		/// positive on the inside. Every entry is zero until CalculateFrustum runs, and the tests
		/// read whatever the last call left here.
		/// </summary>
		float[,] mFrustum;

		public clsFrustum()
		{
			fFieldOfView = 70.0f;
			fAspect = 1.0f;
			fZNear = 1.0f;
			fZFar = 65536.0f;
			fHeight = 0.0f;
			fWidth = 0.0f;

			mFrustum = new float[6, 4];
		}

		/// <summary>
		/// Reads the matrices currently loaded in OpenGL, so call it after the frame's projection
		/// and modelview are set. The planes come out in the coordinate space that the modelview
		/// transforms from, which is the space the tested points must use.
		/// </summary>
		public void CalculateFrustum()
		{
			float[] fProjectionModelViewMatrix = new float[16];
			float[] fModelViewMatrix = new float[16];
			float[] fProjectionMatrix = new float[16];

			// glGetFloatv returns each matrix as 16 floats in column-major order, with the element
			// at row r and column c stored at index c*4 + r.
			GL.glGetFloatv(GL.GL_PROJECTION_MATRIX, fProjectionMatrix);
			GL.glGetFloatv(GL.GL_MODELVIEW_MATRIX, fModelViewMatrix);

			// Computes projection times modelview, still column-major, so row r of the result sits
			// at indices r, r+4, r+8 and r+12. For example, index 1 pairs projection row 1
			// (indices 1, 5, 9, 13) with modelview column 0 (indices 0 to 3).
			fProjectionModelViewMatrix[0] = fModelViewMatrix[0] * fProjectionMatrix[0] + fModelViewMatrix[1] * fProjectionMatrix[4] + fModelViewMatrix[2] * fProjectionMatrix[8] + fModelViewMatrix[3] * fProjectionMatrix[12];
			fProjectionModelViewMatrix[1] = fModelViewMatrix[0] * fProjectionMatrix[1] + fModelViewMatrix[1] * fProjectionMatrix[5] + fModelViewMatrix[2] * fProjectionMatrix[9] + fModelViewMatrix[3] * fProjectionMatrix[13];
			fProjectionModelViewMatrix[2] = fModelViewMatrix[0] * fProjectionMatrix[2] + fModelViewMatrix[1] * fProjectionMatrix[6] + fModelViewMatrix[2] * fProjectionMatrix[10] + fModelViewMatrix[3] * fProjectionMatrix[14];
			fProjectionModelViewMatrix[3] = fModelViewMatrix[0] * fProjectionMatrix[3] + fModelViewMatrix[1] * fProjectionMatrix[7] + fModelViewMatrix[2] * fProjectionMatrix[11] + fModelViewMatrix[3] * fProjectionMatrix[15];

			fProjectionModelViewMatrix[4] = fModelViewMatrix[4] * fProjectionMatrix[0] + fModelViewMatrix[5] * fProjectionMatrix[4] + fModelViewMatrix[6] * fProjectionMatrix[8] + fModelViewMatrix[7] * fProjectionMatrix[12];
			fProjectionModelViewMatrix[5] = fModelViewMatrix[4] * fProjectionMatrix[1] + fModelViewMatrix[5] * fProjectionMatrix[5] + fModelViewMatrix[6] * fProjectionMatrix[9] + fModelViewMatrix[7] * fProjectionMatrix[13];
			fProjectionModelViewMatrix[6] = fModelViewMatrix[4] * fProjectionMatrix[2] + fModelViewMatrix[5] * fProjectionMatrix[6] + fModelViewMatrix[6] * fProjectionMatrix[10] + fModelViewMatrix[7] * fProjectionMatrix[14];
			fProjectionModelViewMatrix[7] = fModelViewMatrix[4] * fProjectionMatrix[3] + fModelViewMatrix[5] * fProjectionMatrix[7] + fModelViewMatrix[6] * fProjectionMatrix[11] + fModelViewMatrix[7] * fProjectionMatrix[15];

			fProjectionModelViewMatrix[8] = fModelViewMatrix[8] * fProjectionMatrix[0] + fModelViewMatrix[9] * fProjectionMatrix[4] + fModelViewMatrix[10] * fProjectionMatrix[8] + fModelViewMatrix[11] * fProjectionMatrix[12];
			fProjectionModelViewMatrix[9] = fModelViewMatrix[8] * fProjectionMatrix[1] + fModelViewMatrix[9] * fProjectionMatrix[5] + fModelViewMatrix[10] * fProjectionMatrix[9] + fModelViewMatrix[11] * fProjectionMatrix[13];
			fProjectionModelViewMatrix[10] = fModelViewMatrix[8] * fProjectionMatrix[2] + fModelViewMatrix[9] * fProjectionMatrix[6] + fModelViewMatrix[10] * fProjectionMatrix[10] + fModelViewMatrix[11] * fProjectionMatrix[14];
			fProjectionModelViewMatrix[11] = fModelViewMatrix[8] * fProjectionMatrix[3] + fModelViewMatrix[9] * fProjectionMatrix[7] + fModelViewMatrix[10] * fProjectionMatrix[11] + fModelViewMatrix[11] * fProjectionMatrix[15];

			fProjectionModelViewMatrix[12] = fModelViewMatrix[12] * fProjectionMatrix[0] + fModelViewMatrix[13] * fProjectionMatrix[4] + fModelViewMatrix[14] * fProjectionMatrix[8] + fModelViewMatrix[15] * fProjectionMatrix[12];
			fProjectionModelViewMatrix[13] = fModelViewMatrix[12] * fProjectionMatrix[1] + fModelViewMatrix[13] * fProjectionMatrix[5] + fModelViewMatrix[14] * fProjectionMatrix[9] + fModelViewMatrix[15] * fProjectionMatrix[13];
			fProjectionModelViewMatrix[14] = fModelViewMatrix[12] * fProjectionMatrix[2] + fModelViewMatrix[13] * fProjectionMatrix[6] + fModelViewMatrix[14] * fProjectionMatrix[10] + fModelViewMatrix[15] * fProjectionMatrix[14];
			fProjectionModelViewMatrix[15] = fModelViewMatrix[12] * fProjectionMatrix[3] + fModelViewMatrix[13] * fProjectionMatrix[7] + fModelViewMatrix[14] * fProjectionMatrix[11] + fModelViewMatrix[15] * fProjectionMatrix[15];

			// A point is inside when its clip coordinates satisfy -w <= x, y, z <= w. Each plane
			// is the w row plus or minus one other row; this one, the w row minus the x row, keeps
			// x <= w, the right side.
			mFrustum[0, 0] = fProjectionModelViewMatrix[3] - fProjectionModelViewMatrix[0];
			mFrustum[0, 1] = fProjectionModelViewMatrix[7] - fProjectionModelViewMatrix[4];
			mFrustum[0, 2] = fProjectionModelViewMatrix[11] - fProjectionModelViewMatrix[8];
			mFrustum[0, 3] = fProjectionModelViewMatrix[15] - fProjectionModelViewMatrix[12];

			// Dividing all four coefficients by the length of the normal (a, b, c) makes the
			// equation a true signed distance. For example, (0, 3, 4, 10) has length 5 and becomes
			// (0, 0.6, 0.8, 2), which puts the origin 2 units inside.
			float fMagnitude = (float)Math.Sqrt(mFrustum[0, 0] * mFrustum[0, 0] + mFrustum[0, 1] * mFrustum[0, 1] + mFrustum[0, 2] * mFrustum[0, 2]);
			mFrustum[0, 0] /= fMagnitude;
			mFrustum[0, 1] /= fMagnitude;
			mFrustum[0, 2] /= fMagnitude;
			mFrustum[0, 3] /= fMagnitude;

			// The w row plus the x row keeps x >= -w, the left side.
			mFrustum[1, 0] = fProjectionModelViewMatrix[3] + fProjectionModelViewMatrix[0];
			mFrustum[1, 1] = fProjectionModelViewMatrix[7] + fProjectionModelViewMatrix[4];
			mFrustum[1, 2] = fProjectionModelViewMatrix[11] + fProjectionModelViewMatrix[8];
			mFrustum[1, 3] = fProjectionModelViewMatrix[15] + fProjectionModelViewMatrix[12];

			fMagnitude = (float)Math.Sqrt(mFrustum[1, 0] * mFrustum[1, 0] + mFrustum[1, 1] * mFrustum[1, 1] + mFrustum[1, 2] * mFrustum[1, 2]);
			mFrustum[1, 0] /= fMagnitude;
			mFrustum[1, 1] /= fMagnitude;
			mFrustum[1, 2] /= fMagnitude;
			mFrustum[1, 3] /= fMagnitude;

			// The w row plus the y row keeps y >= -w, the bottom.
			mFrustum[2, 0] = fProjectionModelViewMatrix[3] + fProjectionModelViewMatrix[1];
			mFrustum[2, 1] = fProjectionModelViewMatrix[7] + fProjectionModelViewMatrix[5];
			mFrustum[2, 2] = fProjectionModelViewMatrix[11] + fProjectionModelViewMatrix[9];
			mFrustum[2, 3] = fProjectionModelViewMatrix[15] + fProjectionModelViewMatrix[13];

			fMagnitude = (float)Math.Sqrt(mFrustum[2, 0] * mFrustum[2, 0] + mFrustum[2, 1] * mFrustum[2, 1] + mFrustum[2, 2] * mFrustum[2, 2]);
			mFrustum[2, 0] /= fMagnitude;
			mFrustum[2, 1] /= fMagnitude;
			mFrustum[2, 2] /= fMagnitude;
			mFrustum[2, 3] /= fMagnitude;

			// The w row minus the y row keeps y <= w, the top.
			mFrustum[3, 0] = fProjectionModelViewMatrix[3] - fProjectionModelViewMatrix[1];
			mFrustum[3, 1] = fProjectionModelViewMatrix[7] - fProjectionModelViewMatrix[5];
			mFrustum[3, 2] = fProjectionModelViewMatrix[11] - fProjectionModelViewMatrix[9];
			mFrustum[3, 3] = fProjectionModelViewMatrix[15] - fProjectionModelViewMatrix[13];

			fMagnitude = (float)Math.Sqrt(mFrustum[3, 0] * mFrustum[3, 0] + mFrustum[3, 1] * mFrustum[3, 1] + mFrustum[3, 2] * mFrustum[3, 2]);
			mFrustum[3, 0] /= fMagnitude;
			mFrustum[3, 1] /= fMagnitude;
			mFrustum[3, 2] /= fMagnitude;
			mFrustum[3, 3] /= fMagnitude;

			// The w row minus the z row keeps z <= w, the far plane.
			mFrustum[4, 0] = fProjectionModelViewMatrix[3] - fProjectionModelViewMatrix[2];
			mFrustum[4, 1] = fProjectionModelViewMatrix[7] - fProjectionModelViewMatrix[6];
			mFrustum[4, 2] = fProjectionModelViewMatrix[11] - fProjectionModelViewMatrix[10];
			mFrustum[4, 3] = fProjectionModelViewMatrix[15] - fProjectionModelViewMatrix[14];

			fMagnitude = (float)Math.Sqrt(mFrustum[4, 0] * mFrustum[4, 0] + mFrustum[4, 1] * mFrustum[4, 1] + mFrustum[4, 2] * mFrustum[4, 2]);
			mFrustum[4, 0] /= fMagnitude;
			mFrustum[4, 1] /= fMagnitude;
			mFrustum[4, 2] /= fMagnitude;
			mFrustum[4, 3] /= fMagnitude;

			// The w row plus the z row keeps z >= -w, the near plane.
			mFrustum[5, 0] = fProjectionModelViewMatrix[3] + fProjectionModelViewMatrix[2];
			mFrustum[5, 1] = fProjectionModelViewMatrix[7] + fProjectionModelViewMatrix[6];
			mFrustum[5, 2] = fProjectionModelViewMatrix[11] + fProjectionModelViewMatrix[10];
			mFrustum[5, 3] = fProjectionModelViewMatrix[15] + fProjectionModelViewMatrix[14];

			fMagnitude = (float)Math.Sqrt(mFrustum[5, 0] * mFrustum[5, 0] + mFrustum[5, 1] * mFrustum[5, 1] + mFrustum[5, 2] * mFrustum[5, 2]);
			mFrustum[5, 0] /= fMagnitude;
			mFrustum[5, 1] /= fMagnitude;
			mFrustum[5, 2] /= fMagnitude;
			mFrustum[5, 3] /= fMagnitude;
		}

		/// <summary>
		/// Returns false as soon as one plane gives a distance of zero or less, so a point exactly
		/// on a boundary counts as outside. Only points strictly inside all six planes pass.
		/// </summary>
		public bool PointInFrustum(Vertex vPoint)
		{
			if (mFrustum[0, 0] * vPoint.X + mFrustum[0, 1] * vPoint.Y + mFrustum[0, 2] * vPoint.Z + mFrustum[0, 3] <= 0)
				return false;
			if (mFrustum[1, 0] * vPoint.X + mFrustum[1, 1] * vPoint.Y + mFrustum[1, 2] * vPoint.Z + mFrustum[1, 3] <= 0)
				return false;
			if (mFrustum[2, 0] * vPoint.X + mFrustum[2, 1] * vPoint.Y + mFrustum[2, 2] * vPoint.Z + mFrustum[2, 3] <= 0)
				return false;
			if (mFrustum[3, 0] * vPoint.X + mFrustum[3, 1] * vPoint.Y + mFrustum[3, 2] * vPoint.Z + mFrustum[3, 3] <= 0)
				return false;
			if (mFrustum[4, 0] * vPoint.X + mFrustum[4, 1] * vPoint.Y + mFrustum[4, 2] * vPoint.Z + mFrustum[4, 3] <= 0)
				return false;
			if (mFrustum[5, 0] * vPoint.X + mFrustum[5, 1] * vPoint.Y + mFrustum[5, 2] * vPoint.Z + mFrustum[5, 3] <= 0)
				return false;

			return true;
		}

		/// <summary>
		/// Compares each signed distance of the centre with the negated radius and rejects only a
		/// sphere wholly behind some plane. With radius 5, a centre 3 units behind a plane
		/// (distance -3) is kept, while one 5 units behind is rejected. Because the planes are
		/// checked one at a time, a sphere just outside a corner where two planes meet can still
		/// pass.
		/// </summary>
		public bool SphereInFrustum(BoundingSphere Sphere)
		{
			if (mFrustum[0, 0] * Sphere.vOrigin.X + mFrustum[0, 1] * Sphere.vOrigin.Y + mFrustum[0, 2] * Sphere.vOrigin.Z + mFrustum[0, 3] <= -Sphere.fRadius)
				return false;
			if (mFrustum[1, 0] * Sphere.vOrigin.X + mFrustum[1, 1] * Sphere.vOrigin.Y + mFrustum[1, 2] * Sphere.vOrigin.Z + mFrustum[1, 3] <= -Sphere.fRadius)
				return false;
			if (mFrustum[2, 0] * Sphere.vOrigin.X + mFrustum[2, 1] * Sphere.vOrigin.Y + mFrustum[2, 2] * Sphere.vOrigin.Z + mFrustum[2, 3] <= -Sphere.fRadius)
				return false;
			if (mFrustum[3, 0] * Sphere.vOrigin.X + mFrustum[3, 1] * Sphere.vOrigin.Y + mFrustum[3, 2] * Sphere.vOrigin.Z + mFrustum[3, 3] <= -Sphere.fRadius)
				return false;
			if (mFrustum[4, 0] * Sphere.vOrigin.X + mFrustum[4, 1] * Sphere.vOrigin.Y + mFrustum[4, 2] * Sphere.vOrigin.Z + mFrustum[4, 3] <= -Sphere.fRadius)
				return false;
			if (mFrustum[5, 0] * Sphere.vOrigin.X + mFrustum[5, 1] * Sphere.vOrigin.Y + mFrustum[5, 2] * Sphere.vOrigin.Z + mFrustum[5, 3] <= -Sphere.fRadius)
				return false;

			return true;
		}

		/// <summary>
		/// For each plane, the eight corners take X, Y and Z from either vNegBound or vPosBound. A
		/// single corner strictly in front is enough to move on to the next plane.
		/// </summary>
		public bool CubeInFrustum(BoundingBox Box)
		{
			for (short i = 0; i < 6; i++)
			{
				if (mFrustum[i, 0] * Box.vNegBound.X + mFrustum[i, 1] * Box.vNegBound.Y + mFrustum[i, 2] * Box.vNegBound.Z + mFrustum[i, 3] > 0)
					continue;
				if (mFrustum[i, 0] * Box.vPosBound.X + mFrustum[i, 1] * Box.vNegBound.Y + mFrustum[i, 2] * Box.vNegBound.Z + mFrustum[i, 3] > 0)
					continue;
				if (mFrustum[i, 0] * Box.vNegBound.X + mFrustum[i, 1] * Box.vPosBound.Y + mFrustum[i, 2] * Box.vNegBound.Z + mFrustum[i, 3] > 0)
					continue;
				if (mFrustum[i, 0] * Box.vPosBound.X + mFrustum[i, 1] * Box.vPosBound.Y + mFrustum[i, 2] * Box.vNegBound.Z + mFrustum[i, 3] > 0)
					continue;
				if (mFrustum[i, 0] * Box.vNegBound.X + mFrustum[i, 1] * Box.vNegBound.Y + mFrustum[i, 2] * Box.vPosBound.Z + mFrustum[i, 3] > 0)
					continue;
				if (mFrustum[i, 0] * Box.vPosBound.X + mFrustum[i, 1] * Box.vNegBound.Y + mFrustum[i, 2] * Box.vPosBound.Z + mFrustum[i, 3] > 0)
					continue;
				if (mFrustum[i, 0] * Box.vNegBound.X + mFrustum[i, 1] * Box.vPosBound.Y + mFrustum[i, 2] * Box.vPosBound.Z + mFrustum[i, 3] > 0)
					continue;
				if (mFrustum[i, 0] * Box.vPosBound.X + mFrustum[i, 1] * Box.vPosBound.Y + mFrustum[i, 2] * Box.vPosBound.Z + mFrustum[i, 3] > 0)
					continue;
				// All eight corners lie on or behind this plane, so the whole box is outside.
				return false;
			}
			// No plane had the box fully behind it. As with the sphere test, a box near a frustum
			// corner can pass while lying outside.
			return true;
		}
	}
}
