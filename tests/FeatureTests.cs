/*
 * Checks that features built from native records carry the record's strings and numbers, that a
 * road indexes key sections by station, and that a structure holds the components and part sizes
 * added to it. Each native record is built over strings pinned with fixed, and the managed feature
 * is built inside that same block.
 */
using Xunit;

namespace LanlaRen.ShapeImport.Tests
{
	public class FeatureTests
	{
		/// <summary>
		/// Derives three different numbers from fid, so a swap of Cid, ImxFid and SourceFid fails
		/// the check. For example, fid 10 gives 11, 12 and 13.
		/// </summary>
		private static unsafe NativeShape.ShapeExport.Feature MakeRecord(char* id, char* guid, char* typeName, long fid)
		{
			return new NativeShape.ShapeExport.Feature { ID = id, Guid = guid, ComponentTypeName = typeName, Cid = fid + 1, ImxFid = fid + 2, SourceFid = fid + 3 };
		}

		private static void AssertCarries(Feature feature, string id, long fid)
		{
			// The expected strings follow the "guid-" and "type-" prefixes used in each fixed
			// block, so the test's arguments and the pinned text have to agree.
			Assert.Equal((id, "guid-" + id, "type-" + id), (feature.ID, feature.Guid, feature.ComponentTypeName));
			Assert.Equal((fid + 1, fid + 2, fid + 3), (feature.Cid, feature.ImxFid, feature.SourceFid));
		}

		[Fact]
		public unsafe void FeaturesFromNativeRecordsCarryTheirValues()
		{
			// The pointers are valid only inside this block, so the record and the feature are
			// both built and checked here.
			fixed (char* id = "F1", guid = "guid-F1", typeName = "type-F1")
			{
				var record = new NativeShape.ShapeExport.Foundation { Feature = MakeRecord(id, guid, typeName, 10) };
				AssertCarries(new Foundation(&record), "F1", 10);
			}
			fixed (char* id = "D1", guid = "guid-D1", typeName = "type-D1")
			{
				var record = new NativeShape.ShapeExport.LinearDecoration { Feature = MakeRecord(id, guid, typeName, 20) };
				AssertCarries(new LinearDecoration(&record), "D1", 20);
			}
			fixed (char* id = "K1", guid = "guid-K1", typeName = "type-K1")
			{
				// Station is the one value a key section adds to the feature fields, so it is
				// checked on its own.
				var record = new NativeShape.ShapeExport.Road.KeySection { Feature = MakeRecord(id, guid, typeName, 30), Station = 125.5 };
				var section = new KeySection(&record);
				AssertCarries(section, "K1", 30);
				Assert.Equal(125.5, section.Station);
			}
		}

		[Fact]
		public unsafe void RoadKeepsKeySectionsFromNativeRecordsByStation()
		{
			var road = new Road();
			foreach (double station in new[] { 0.0, 50.0 })
			{
				// The string pointers are left null, and ReadString turns a null pointer into a
				// null string. Only Station matters to this test.
				var record = new NativeShape.ShapeExport.Road.KeySection { Station = station };
				var section = new KeySection(&record);
				road.KeySections.Add(section.Station, section);
			}

			// Expects the keys in ascending station order.
			Assert.Equal(new[] { 0.0, 50.0 }, road.KeySections.Keys);
			Assert.Equal(50.0, road.KeySections[50.0].Station);
		}

		[Fact]
		public void StructureHoldsItsComponentsAndPartSizes()
		{
			var structure = new Structure();
			var pier = new Pier { ID = "P1" };
			structure.Components.Add(pier);
			structure.PartSizes.Add(new CrossSections { PartSizeGUID = "size-1" });

			// Same checks the reference, so the structure has to hold the pier object itself.
			Assert.Same(pier, Assert.Single(structure.Components));
			Assert.Equal("size-1", Assert.Single(structure.PartSizes).PartSizeGUID);
		}
	}
}
