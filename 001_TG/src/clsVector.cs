using System;
using TG.Engine;

namespace TG
{
	/// <summary>
	/// A point or direction in 3D space, worked on in place.
	/// </summary>
	public class clsVector
	{
		public float X;
		public float Y;
		public float Z;

		public clsVector(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		/// <summary>
		/// Shifts the vector by the given amounts.
		/// </summary>
		public void Move(float fX, float fY, float fZ)
		{
			X += fX;
			Y += fY;
			Z += fZ;
		}

		/// <summary>
		/// Scales the vector to length 1, keeping its direction.
		/// </summary>
		public void Normalize()
		{
			float fLength = (float)Math.Sqrt(X * X + Y * Y + Z * Z);

			X /= fLength;
			Y /= fLength;
			Z /= fLength;
		}

		/// <summary>
		/// The vector as the engine's vertex type.
		/// </summary>
		public Vertex Vertex
		{
			get
			{
				return new Vertex(X, Y, Z);
			}
		}
	}
}
