extern alias TG;
using TG::TG;
using TG::TG.Engine;
using Xunit;

public class TGMathTests
{
	private static void AssertVector(float x, float y, float z, clsVector v)
	{
		Assert.Equal(x, v.X, 4);
		Assert.Equal(y, v.Y, 4);
		Assert.Equal(z, v.Z, 4);
	}

	[Fact]
	public void ArrangeCW_OrdersPointsSoTheNormalFacesAwayFromTheOrigin()
	{
		// As the lightmap does it: the triangle's centre moved below it. The points run clockwise
		// seen from above, so their normal faces down towards the origin until arranged.
		clsVector[] vPoints = TGMath.MakeVectorArray(new Vertex[] { new Vertex(0, 0, 5), new Vertex(0, 4, 5), new Vertex(4, 0, 5) });
		clsVector vOrigin = TGMath.MakeOrigin(vPoints);
		vOrigin.Move(0.0f, 0.0f, -2.0f);

		clsVector[] vArranged = TGMath.ArrangeCW(vOrigin, vPoints);

		Assert.Same(vPoints[0], vArranged[0]);
		Assert.Same(vPoints[2], vArranged[1]);
		Assert.Same(vPoints[1], vArranged[2]);
		AssertVector(0, 0, 1, TGMath.CalculateNormal(vArranged));
	}

	[Fact]
	public void ArrangeCCW_KeepsPointsWhoseNormalFacesTheOrigin()
	{
		// The top face of a MAP brush down to the plane z = -64: seen from inside the brush the
		// points already run counter-clockwise, so the normal faces in and the MAP plane normal,
		// its opposite, faces out.
		clsVector[] vPoints = TGMath.MakeVectorArray(new Vertex[] { new Vertex(0, 0, 0), new Vertex(0, 64, 0), new Vertex(64, 0, 0) });
		clsVector vOrigin = TGMath.MakeOrigin(vPoints);
		vOrigin.Z = -32.0f;

		clsVector[] vArranged = TGMath.ArrangeCCW(vOrigin, vPoints);

		Assert.Equal(vPoints, vArranged);
		AssertVector(0, 0, -1, TGMath.CalculateNormal(vArranged));
	}

	[Theory]
	[InlineData(-0.9f, 0.3f, 0.2f, 0, 1, 0, 0, 0, -1)]			// east wall
	[InlineData(0.7071f, 0.0f, 0.7071f, 1, 0, 0, 0, -1, 0)]		// a tie goes to the floor
	public void GetBestAxisFromNormal_TakesTheAxesOfTheClosestBaseAxis(float nx, float ny, float nz, float ux, float uy, float uz, float vx, float vy, float vz)
	{
		Vertex vU, vV;

		TGMath.GetBestAxisFromNormal(new clsVector(nx, ny, nz), out vU, out vV);

		Assert.Equal(new Vertex(ux, uy, uz), vU);
		Assert.Equal(new Vertex(vx, vy, vz), vV);
	}
}
