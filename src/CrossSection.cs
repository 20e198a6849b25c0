/*
 * Two-dimensional outlines: a Loop holds ordered 2D positions flagged as exterior or not, and a
 * CrossSection groups loops; each computes its bounding box from its contents on first read and
 * keeps it.
 */
namespace LanlaRen.ShapeImport
{
	public class Loop
	{
		private bool m_exterior;
		private System.Collections.Generic.List<Position2d> m_positions;
		private BBox2d m_bbox;

		public Loop([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool exterior)
		{
			m_exterior = exterior;
			m_positions = new System.Collections.Generic.List<Position2d>();
			m_bbox = new BBox2d();
		}

		public bool Exterior
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return m_exterior; }
		}

		public BBox2d BBox
		{
			get
			{
				// The box is filled only while it is invalid, so positions added after it first
				// became valid are not included; a loop with no positions leaves it invalid, and
				// it is rescanned on every read.
				if (!m_bbox.IsValid)
				{
					for (int i = 0; i < m_positions.Count; i++)
						m_bbox.Add(m_positions[i]);
				}
				return m_bbox;
			}
		}

		public System.Collections.Generic.List<Position2d> Positions => m_positions;
	}

	public class CrossSection
	{
		private System.Collections.Generic.List<Loop> m_loops;
		private BBox2d m_bbox;

		public CrossSection()
		{
			m_loops = new System.Collections.Generic.List<Loop>();
			m_bbox = new BBox2d();
		}

		public BBox2d BBox
		{
			get
			{
				// Each loop's BBox read triggers that loop's own lazy computation; loops with no
				// positions add nothing.
				if (!m_bbox.IsValid)
				{
					for (int i = 0; i < m_loops.Count; i++)
						m_bbox.Add(m_loops[i].BBox);
				}
				return m_bbox;
			}
		}

		public System.Collections.Generic.List<Loop> Loops => m_loops;
	}
}
