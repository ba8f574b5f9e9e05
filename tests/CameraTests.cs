extern alias TG;

using System;
using System.Threading;
using TG::TG.Engine.Camera;
using Xunit;

public class CameraTests
{
	[Fact]
	public void TimeStepIsTheSecondsSinceTheLastFrameAndScalesEveryMove()
	{
		clsCamera Camera = new clsCamera();
		Camera.InitializePerformanceCounter();
		Thread.Sleep(50);
		Camera.UpdateTimeElapsed();
		float fStep = Camera.fTimeElapsed;
		Assert.InRange(fStep, 0.049f, 1f);

		// Facing +X: walking runs along X, a positive strafe to the left (+Y), fVirt rises.
		Camera.MoveCamera(100f, 50f, 20f);
		Assert.Equal(100f * fStep, Camera.vPosition.X, 3);
		Assert.Equal(50f * fStep, Camera.vPosition.Y, 3);
		Assert.Equal(256f + 20f * fStep, Camera.vPosition.Z, 3);
	}

	[Fact]
	public void AnglesTurnByAHundredthPerUnitWithPitchHeldAndInvertible()
	{
		clsCamera Camera = new clsCamera();
		Camera.fTimeElapsed = 1f;

		// A negative pitch looks up: walking along +Y (yaw pi/2) rises by tan(pitch) per unit on.
		Camera.MoveCameraAngles(78, 157);
		Assert.Equal(-0.78f, Camera.vAngle.X, 4);
		Assert.Equal(1.57f, Camera.vAngle.Y, 4);
		Camera.MoveCamera(10f, 0f, 0f);
		Assert.Equal(Math.Tan(0.78) * Camera.vPosition.Y, Camera.vPosition.Z - 256f, 3);

		Camera.MoveCameraAngles(500, 0);
		Assert.Equal(-1.5f, Camera.vAngle.X);
		Camera.bInvertCamera = true;
		Camera.MoveCameraAngles(500, 0);
		Assert.Equal(1.5f, Camera.vAngle.X);
	}
}
