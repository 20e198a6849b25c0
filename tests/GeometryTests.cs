/*
 * Checks that bounding boxes enclose the points of every loop or profile and ignore empty ones.
 * Also checks that a 4x4 matrix translates by its fourth column and divides by the w row.
 */
using Xunit;

namespace LanlaRen.ShapeImport.Tests
{
	public class GeometryTests
	{
		/// <summary>
		/// Called with no points, this gives an empty loop, which the tests use as an edge case.
		/// </summary>
		private static Loop MakeLoop(params (double X, double Y)[] points)
		{
			var loop = new Loop(true);
			foreach (var (x, y) in points)
				loop.Positions.Add(new Position2d(x, y));
			return loop;
		}

		[Fact]
		public void CrossSectionsBoxEnclosesEveryLoopAndSkipsAnEmptyOne()
		{
			var first = new CrossSection();
			first.Loops.Add(MakeLoop((0, 0), (2, 1)));
			// The empty loop and the empty section must not widen the box. Min x of -1 comes from
			// the second section, min y of 0 from the first, and the maximum (2, 5) combines both.
			first.Loops.Add(MakeLoop());
			var second = new CrossSection();
			second.Loops.Add(MakeLoop((-1, 3), (1, 5)));
			var sections = new CrossSections();
			sections.Sections.Add(first);
			sections.Sections.Add(new CrossSection());
			sections.Sections.Add(second);

			BBox2d box = sections.BBox;

			Assert.True(box.IsValid);
			Assert.Equal((-1.0, 0.0, 2.0, 5.0), (box.Min.X, box.Min.Y, box.Max.X, box.Max.Y));
			var onlyEmpty = new CrossSection();
			onlyEmpty.Loops.Add(MakeLoop());
			// A section whose only loop is empty is expected to give an invalid box.
			Assert.False(onlyEmpty.BBox.IsValid);
		}

		[Fact]
		public void ExtrudedSectionBoxEnclosesItsProfiles()
		{
			var section = new ExtrudedSection(true);
			foreach (var points in new[] { new[] { new Position(0, 0, 0), new Position(1, 2, 3) }, new[] { new Position(-4, 1, 6) } })
			{
				var profile = new Profile();
				profile.Positions.AddRange(points);
				section.Profiles.Add(profile);
			}
			// The empty profile must be skipped. The expected minimum (-4, 0, 0) takes x from one
			// profile and y and z from the other.
			section.Profiles.Add(new Profile());

			BBox3d box = section.BBox;

			Assert.Equal((-4.0, 0.0, 0.0), (box.Min.X, box.Min.Y, box.Min.Z));
			Assert.Equal((1.0, 2.0, 6.0), (box.Max.X, box.Max.Y, box.Max.Z));
		}

		[Fact]
		public void TransformTranslatesByTheFourthColumnAndDividesByW()
		{
			var matrix = new Matrix(
				new Position4d(1, 0, 0, 5),
				new Position4d(0, 1, 0, 0),
				new Position4d(0, 0, 1, -2),
				new Position4d(0, 0, 0, 2));

			// Worked: x = 2 + 5 = 7, y = 4, z = 6 - 2 = 4, and w = 2, which gives (3.5, 2, 2).
			Position moved = matrix.Transform(new Position(2, 4, 6));

			Assert.Equal((3.5, 2.0, 2.0), (moved.X, moved.Y, moved.Z));
			// Expects the write through Vector(3) to change the matrix. With w set to 1, x stays 7
			// and is not divided.
			matrix.Vector(3).W = 1;
			Assert.Equal(7.0, matrix.Transform(new Position(2, 4, 6)).X);
		}
	}
}
