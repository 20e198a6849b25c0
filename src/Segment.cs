/*
 * A segment feature made of an ordered list of slices, empty at construction.
 */
namespace LanlaRen.ShapeImport
{
	public class Segment : Feature
	{
		private System.Collections.Generic.List<Slice> m_slices = new System.Collections.Generic.List<Slice>();

		public System.Collections.Generic.List<Slice> Slices => m_slices;
	}
}
