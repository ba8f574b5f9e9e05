extern alias TG;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using TG::TG.Engine;
using TG::TG.Terrain;
using Xunit;

public class TerrainTests
{
	// The terrain of UndoRedoTests rising 10 a column along X, from -15 to 25; (4, 0) is locked.
	static clsTerrain Slope()
	{
		clsTerrain Terrain = UndoRedoTests.NewEngine().Terrain;
		for (int x = 0; x < Terrain.iXSize; x++)
			for (int y = 0; y < Terrain.iYSize; y++)
				Terrain.vVertices[x, y].vVertex.Z = 10f * x - 15f;
		Terrain.vVertices[4, 0].bLocked = true;
		return Terrain;
	}

	// Heights of the row y = 0, whose last vertex is the locked one.
	static float[] Row(clsTerrain Terrain)
	{
		return Enumerable.Range(0, Terrain.iXSize).Select(x => Terrain.vVertices[x, 0].vVertex.Z).ToArray();
	}

	// Runs a step of chance on the slope: the locked vertex stays, and how far each other vertex
	// moved is returned by its place on the grid.
	static List<KeyValuePair<Point, float>> RandomStep(Action<clsTerrain> Step)
	{
		clsTerrain Terrain = Slope();
		float[,] fBefore = Terrain.GetHeightValues();
		List<KeyValuePair<Point, float>> Moves = new List<KeyValuePair<Point, float>>();
		Step(Terrain);
		Assert.Equal(25f, Terrain.vVertices[4, 0].vVertex.Z);
		for (int x = 0; x < Terrain.iXSize; x++)
			for (int y = 0; y < Terrain.iYSize; y++)
				if (!Terrain.vVertices[x, y].bLocked)
					Moves.Add(new KeyValuePair<Point, float>(new Point(x, y), Terrain.vVertices[x, y].vVertex.Z - fBefore[x, y]));
		return Moves;
	}

	#region Generation steps, as frmTerrain runs them

	[Fact]
	public void ResetTerrainSetsEveryUnlockedHeight()
	{
		clsTerrain Terrain = Slope();
		Terrain.ResetTerrain(3f);
		Assert.Equal(new float[] { 3, 3, 3, 3, 25 }, Row(Terrain));
	}

	[Fact]
	public void HeightmapAddsEachPixelsGreyAboutMidGreyScaledWithTheTopRowAtTheHighestY()
	{
		clsTerrain Terrain = UndoRedoTests.NewEngine().Terrain;
		using (Bitmap bmp = new Bitmap(5, 5))
		{
			bmp.SetPixel(0, 0, Color.White);
			Terrain.GenerateOffOfImage(bmp, 2f);
		}
		Assert.Equal(255f, Terrain.vVertices[0, 4].vVertex.Z);
		Assert.Equal(-255f, Terrain.vVertices[0, 0].vVertex.Z);
	}

	[Fact]
	public void HillsRiseOrSinkAsDomesFallingAwayFromTheirCentre()
	{
		var Moves = RandomStep(t => t.GenerateHills(1, 50f, 30f));
		Point Centre = Moves.OrderByDescending(m => Math.Abs(m.Value)).First().Key;
		float[] fByDistance = Moves.OrderBy(m => Math.Pow(m.Key.X - Centre.X, 2) + Math.Pow(m.Key.Y - Centre.Y, 2)).Select(m => Math.Abs(m.Value)).ToArray();

		Assert.InRange(fByDistance[0], float.Epsilon, 50f);
		for (int i = 1; i < fByDistance.Length; i++)
			Assert.True(fByDistance[i] <= fByDistance[i - 1] + 0.001f);
	}

	[Fact]
	public void FaultCirclesAndLinesMoveWhatTheyTouchByOneAmount()
	{
		foreach (Action<clsTerrain> Fault in new Action<clsTerrain>[] { t => t.GenerateFaultCircles(1, 50f, 30f), t => t.GenerateFaultLines(1, 50f) })
		{
			float[] fMoved = RandomStep(Fault).Select(m => m.Value).Where(f => f != 0).DefaultIfEmpty().ToArray();
			Assert.InRange(fMoved.Max() - fMoved.Min(), 0f, 0.001f);
		}
	}

	[Fact]
	public void EachFaultLineRunsThroughTwoOfTheVerticesItPicksFrom()
	{
		// On 2 by 2 quads the lines are picked through the vertices (0 or 1, 0 or 1); what moves
		// lies on the left of both, each seen from one of its vertices toward the other.
		clsTerrain Terrain = UndoRedoTests.NewEngine().Terrain;
		Terrain.GeneratePoints(2, 2, 10f, new Texture(0, 0));
		PointF[] Picks = { new PointF(-10, -10), new PointF(-10, 0), new PointF(0, -10), new PointF(0, 0) };
		var Lines = from p in Picks from q in Picks where p != q select new { p, q };
		Func<PointF, PointF, TVertex, bool> Left = (p, q, v) => (q.X - p.X) * (v.vVertex.Y - p.Y) - (q.Y - p.Y) * (v.vVertex.X - p.X) > 0;

		for (int i = 0; i < 100; i++)
		{
			Terrain.ResetTerrain(0f);
			Terrain.GenerateFaultLines(1, 50f);
			List<TVertex> Vertices = Terrain.vVertices.Cast<TVertex>().ToList();
			Assert.Contains(Lines.SelectMany(a => Lines.Select(b => new { a, b })), w => Vertices.All(v => (v.vVertex.Z != 0) == (Left(w.a.p, w.a.q, v) && Left(w.b.p, w.b.q, v))));
		}
	}

	[Fact]
	public void FlattenZeroAreasRaisesTheHeightsShareOfTheRangeToTheFactor()
	{
		// From the lowest, -15, over the range of 40: a quarter of the way up becomes a sixteenth.
		clsTerrain Terrain = Slope();
		Terrain.FlattenZeroAreas(2f);
		Assert.Equal(new float[] { -15, -12.5f, -5, 7.5f, 25 }, Row(Terrain));
	}

	[Fact]
	public void ScaleTerrainMultipliesUnlockedHeights()
	{
		clsTerrain Terrain = Slope();
		Terrain.ScaleTerrain(2f);
		Assert.Equal(new float[] { -30, -10, 10, 30, 25 }, Row(Terrain));
	}

	[Fact]
	public void NoiseMovesUnlockedHeightsByNoMoreThanItsMaximum()
	{
		var Moves = RandomStep(t => t.GenerateNoise(3f));
		Assert.All(Moves, m => Assert.InRange(m.Value, -3f, 3f));
		Assert.Contains(Moves, m => m.Value != 0);
	}

	[Fact]
	public void ShiftTerrainAddsToUnlockedHeights()
	{
		clsTerrain Terrain = Slope();
		Terrain.ShiftTerrain(7f);
		Assert.Equal(new float[] { -8, 2, 12, 22, 25 }, Row(Terrain));
	}

	[Fact]
	public void BoundTerrainClampsUnlockedHeights()
	{
		clsTerrain Terrain = Slope();
		Terrain.BoundTerrain(-10f, 10f);
		Assert.Equal(new float[] { -10, -5, 5, 10, 25 }, Row(Terrain));
	}

	[Fact]
	public void KnockToGridTruncatesUnlockedHeightsTowardZero()
	{
		clsTerrain Terrain = Slope();
		Terrain.KnockToGrid(4f);
		Assert.Equal(new float[] { -12, -4, 4, 12, 25 }, Row(Terrain));
	}

	#endregion

	#region Lightmap

	[Fact]
	public void HeightLightingShadesFromTheLowestToTheHighest()
	{
		clsTerrain Terrain = Slope();
		clsLightmap Lightmap = new clsLightmap(Terrain);
		Lightmap.eLightingMode = enmLightingMode.numHeight;
		Lightmap.UpdateLightmap();
		for (int x = 0; x < Terrain.iXSize; x++)
			Assert.Equal(x / 4f, Terrain.vVertices[x, 2].rgbColor.G, 4);

		// In colour, a quarter of the way up is soil: red with half as much green.
		Lightmap.eScaleMode = enmScaleMode.numColor;
		Lightmap.UpdateLightmap();
		Assert.Equal(0.25f, Terrain.vVertices[1, 2].rgbColor.R, 4);
		Assert.Equal(0.125f, Terrain.vVertices[1, 2].rgbColor.G, 4);
		Assert.Equal(0f, Terrain.vVertices[1, 2].rgbColor.B);

		// A flat terrain is all at the lowest.
		Terrain.vVertices[4, 0].bLocked = false;
		Terrain.ResetTerrain(3f);
		Lightmap.UpdateLightmap();
		Assert.Equal(0f, Terrain.vVertices[1, 2].rgbColor.G);
	}

	[Fact]
	public void DirectionalLightingShadesBySlopeTowardTheSunDownToTheAmbientFloor()
	{
		// The sun stands at (1, 1, 1) from the origin: a flat terrain gets the cosine of its angle
		// from overhead, a slope facing it more, one facing away no less than the ambient floor.
		clsTerrain Terrain = UndoRedoTests.NewEngine().Terrain;
		clsLightmap Lightmap = new clsLightmap(Terrain);
		List<float> fShades = new List<float>();
		foreach (float fRise in new[] { 0f, -1f, 1f })
		{
			for (int x = 0; x < Terrain.iXSize; x++)
				for (int y = 0; y < Terrain.iYSize; y++)
					Terrain.vVertices[x, y].vVertex.Z = fRise * Terrain.vVertices[x, y].vVertex.X;
			Lightmap.UpdateLightmap();
			fShades.Add(Terrain.vVertices[2, 2].rgbColor.R);
		}
		Assert.Equal(1 / Math.Sqrt(3), fShades[0], 4);
		Assert.Equal(2 / Math.Sqrt(6), fShades[1], 4);
		Assert.Equal(0.35f, fShades[2]);
	}

	#endregion
}
