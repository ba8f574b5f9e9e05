/*
 * Runs a first-person camera with Z up, where the yaw and pitch in vAngle steer both movement and
 * the look-at point. The Windows high-resolution counter supplies the seconds per frame and a
 * frames-per-second figure. InitializePerformanceCounter must run first so the tick frequency is
 * set. UpdateTimeElapsed, called once per frame, sets fTimeElapsed, which scales every MoveCamera
 * step, and CalculateLookAt then turns the current angles into vLookAt.
 */
using System;
using System.Runtime.InteropServices;

namespace TG.Engine.Camera
{
	public class clsCamera
	{
		/// <summary>
		/// Seconds of frames to count before fFPS is recomputed.
		/// </summary>
		const float FRAMEINTERVAL = 0.5f;

		public Vertex vPosition;
		public Vertex vLookAt;
		public Vertex vUp;
		public Vertex2 vAngle;

		public float fTimeElapsed;
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
		long lLastTick;
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceFrequency(out long lpFrequency);

		public float fFPS;
		long lLastFPSUpdateTick;
		long lFrames;
		long lFreq;

		public bool bWalkOnTerrain;
		public bool bInvertCamera;

		public float fWalkSpeed;
		public float fTurboBoost;

		public clsCamera()
		{
			vPosition.X = 0.0f;
			vPosition.Y = 0.0f;
			vPosition.Z = 256.0f;

			vLookAt.X = 1.0f;
			vLookAt.Y = 0.0f;
			vLookAt.Z = 256.0f;

			vUp.X = 0.0f;
			vUp.Y = 0.0f;
			vUp.Z = 1.0f;

			vAngle.X = 0.0f;
			vAngle.Y = 0.0f;

			bWalkOnTerrain = false;
			bInvertCamera = false;

			fWalkSpeed = 1024.0f;
			fTurboBoost = 4.0f;

			fTimeElapsed = 0.0f;
			lLastTick = 0;

			fFPS = 0.0f;
			lLastFPSUpdateTick = 0;
			lFrames = 0;
		}

		public void InitializePerformanceCounter()
		{
			fTimeElapsed = 0.0f;
			fFPS = 0.0f;

			QueryPerformanceCounter(out lLastTick);
			lLastFPSUpdateTick = lLastTick;
			QueryPerformanceFrequency(out lFreq);
		}

		public void UpdateTimeElapsed()
		{
			long lNow;

			QueryPerformanceCounter(out lNow);
			// Seconds since the last call; e.g. 20000 ticks at 1000000 ticks per second gives
			// 0.02.
			fTimeElapsed = (float)(lNow - lLastTick) / (float)lFreq;

			float fTimeFPS = (float)(lNow - lLastFPSUpdateTick) / (float)lFreq;

			if (fTimeFPS >= FRAMEINTERVAL)
			{
				// Frames counted in the window divided by its length; e.g. 30 frames over 0.6 s
				// gives 50.
				fFPS = (float)(lFrames / fTimeFPS);
				lLastFPSUpdateTick = lNow;
				lFrames = 0;
			}

			lFrames++;

			lLastTick = lNow;
		}

		public void MoveCameraAngles(int iAngleX, int iAngleY)
		{
			if (bInvertCamera)
			{
				iAngleX = -iAngleX;
			}

			// Each unit of input turns 0.01 radian, so a delta of 50 turns 0.5.
			vAngle.X -= iAngleX / 100f;
			vAngle.Y += iAngleY / 100f;

			// Pitch is held within ±1.5 radians, which keeps the Tan used below at about 14.1 in
			// size or less.
			if (vAngle.X > 1.5f)
			{
				vAngle.X = 1.5f;
			}

			if (vAngle.X < -1.5f)
			{
				vAngle.X = -1.5f;
			}
		}

		public void MoveCamera(float fWalk, float fStrafe, float fVirt)
		{
			// Normalizing keeps the walking speed the same at any pitch.
			clsVector vDir = new clsVector((float)Math.Cos(vAngle.Y), (float)Math.Sin(vAngle.Y), -(float)Math.Tan(vAngle.X));
			vDir.Normalize();

			// Strafing uses the yaw turned 90 degrees and never changes height.
			vPosition.X += vDir.X * fWalk * fTimeElapsed + (float)Math.Cos(vAngle.Y + (float)Math.PI / 2) * fStrafe * fTimeElapsed;
			vPosition.Y += vDir.Y * fWalk * fTimeElapsed + (float)Math.Sin(vAngle.Y + (float)Math.PI / 2) * fStrafe * fTimeElapsed;

			vPosition.Z += vDir.Z * fWalk * fTimeElapsed;
			vPosition.Z += fVirt * fTimeElapsed;
		}

		public void CalculateLookAt()
		{
			vLookAt.X = vPosition.X + (float)Math.Cos(vAngle.Y);
			vLookAt.Y = vPosition.Y + (float)Math.Sin(vAngle.Y);
			vLookAt.Z = vPosition.Z - (float)Math.Tan(vAngle.X);
		}

		public void SetCamera(Vertex vNewPosition, Vertex vNewLookAt)
		{
			this.vPosition = vNewPosition;
			this.vLookAt = vNewLookAt;
		}

		/// <summary>
		/// Leaves vUp, the flags, the speeds and the timing unchanged.
		/// </summary>
		public void Reset()
		{
			vPosition.X = 0.0f;
			vPosition.Y = 0.0f;
			vPosition.Z = 256.0f;

			vLookAt.X = 1.0f;
			vLookAt.Y = 0.0f;
			vLookAt.Z = 256.0f;

			vAngle.X = 0.0f;
			vAngle.Y = 0.0f;
		}
	}
}
