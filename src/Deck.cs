/*
 * A deck feature made of an ordered list of segments, empty at construction.
 */
namespace LanlaRen.ShapeImport
{
	public class Deck : Feature
	{
		private System.Collections.Generic.List<Segment> m_segments = new System.Collections.Generic.List<Segment>();

		public System.Collections.Generic.List<Segment> Segments => m_segments;
	}
}
