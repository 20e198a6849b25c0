// Plays the host application that calls the library: it hands an import run's messages to a
// visitor, builds features from native records of the ShapeExport stand-in (stubs/), and reads
// the geometry back.
using System;

namespace LanlaRen.ShapeImport.Example
{
	internal class PrintingVisitor : MessageVisitor
	{
		public override void VisitImport(ImportMessage message) =>
			Console.WriteLine($"import {message.ImxFile} into {message.ProjectFile} with {message.TemplateFile}");

		public override void VisitProgress(ProgressMessage message) =>
			Console.WriteLine($"progress {message.Stage}: {message.Count} of {message.Total}");

		public override void VisitFinish(FinishMessage message) =>
			Console.WriteLine($"finish {message.Status}");
	}

	internal static class Program
	{
		private static unsafe void Main()
		{
			// The visitor is disposed at the end of this block, after the three messages have been
			// handled.
			using (var visitor = new PrintingVisitor())
			{
				visitor.VisitImport(new ImportMessage("bridge.imx", "bridge.ipr", "bridge.rte"));
				var nativeProgress = new NativeShape.ShapeExport.ProgressMessage { Stage = 2, Count = 3, Total = 5 };
				// nativeProgress is a local struct, so its address can be taken without fixed. The
				// native stage number is read into the managed message.
				visitor.VisitProgress(new ProgressMessage(&nativeProgress));
				visitor.VisitFinish(new FinishMessage(FinishMessage.StatusCode.Success));
			}

			Foundation foundation;
			// The pinned pointer is valid only inside this block. Printing the ID afterwards
			// relies on the constructor having copied the text into a managed string.
			fixed (char* id = "FDN-1")
			{
				var record = new NativeShape.ShapeExport.Foundation();
				record.Feature.ID = id;
				foundation = new Foundation(&record);
			}
			Console.WriteLine($"foundation {foundation.ID}");

			var loop = new Loop(true);
			loop.Positions.Add(new Position2d(-2, 0));
			loop.Positions.Add(new Position2d(2, 1.5));
			var section = new CrossSection();
			section.Loops.Add(loop);
			// The tests expect the box to span the loop's points, which here gives (-2, 0) to (2,
			// 1.5).
			Console.WriteLine($"cross section box ({section.BBox.Min.X}, {section.BBox.Min.Y}) to ({section.BBox.Max.X}, {section.BBox.Max.Y})");

			// The fourth column holds the translation (10, 20, 0), and the last row keeps w at 1,
			// so nothing is divided. The point (1, 2, 3) becomes (11, 22, 3).
			var matrix = new Matrix(new Position4d(1, 0, 0, 10), new Position4d(0, 1, 0, 20), new Position4d(0, 0, 1, 0), new Position4d(0, 0, 0, 1));
			Position moved = matrix.Transform(new Position(1, 2, 3));
			Console.WriteLine($"(1, 2, 3) transformed to ({moved.X}, {moved.Y}, {moved.Z})");

			// Ties the foundation and a part size holding the cross section to one structure, then
			// reads them back by index.
			var structure = new Structure { ID = "BRIDGE-1" };
			structure.Components.Add(foundation);
			var partSize = new CrossSections { PartSizeGUID = "deck-size" };
			partSize.Sections.Add(section);
			structure.PartSizes.Add(partSize);
			Console.WriteLine($"structure {structure.ID}: component {structure.Components[0].ID}, part size {structure.PartSizes[0].PartSizeGUID}");
		}
	}
}
