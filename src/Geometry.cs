/*
 * Mutable geometric holders used by imported features: 2D, 3D and homogeneous 4D positions, a
 * four-row matrix that transforms points, axis-aligned bounding boxes that grow as points are
 * added, and containers for profiles, extruded sections, extrusions, meshes, end planes and ACIS
 * geometry records. Profiles and extruded sections compute their boxes from their children on
 * first read and then keep them. Matrix.Transform carries the main arithmetic, built on
 * Position4d's componentwise product and dot product.
 */
using System;

namespace LanlaRen.ShapeImport
{
	/// <summary>
	/// Position is a class, so one instance held by two owners changes for both when either sets a
	/// coordinate.
	/// </summary>
	public class Position
	{
		private double m_x;
		private double m_y;
		private double m_z;

		public Position(double x, double y, double z)
		{
			m_x = x;
			m_y = y;
			m_z = z;
		}

		public double X
		{
			get { return m_x; }
			set { m_x = value; }
		}

		public double Y
		{
			get { return m_y; }
			set { m_y = value; }
		}

		public double Z
		{
			get { return m_z; }
			set { m_z = value; }
		}
	}

	public class Position2d
	{
		private double m_x;
		private double m_y;

		public Position2d(double x, double y)
		{
			m_x = x;
			m_y = y;
		}

		public double X
		{
			get { return m_x; }
			set { m_x = value; }
		}

		public double Y
		{
			get { return m_y; }
			set { m_y = value; }
		}
	}

	public class Position4d
	{
		private double m_x;
		private double m_y;
		private double m_z;
		private double m_w;

		public Position4d(double x, double y, double z, double w)
		{
			m_x = x;
			m_y = y;
			m_z = z;
			m_w = w;
		}

		public double X
		{
			get { return m_x; }
			set { m_x = value; }
		}

		public double Y
		{
			get { return m_y; }
			set { m_y = value; }
		}

		public double Z
		{
			get { return m_z; }
			set { m_z = value; }
		}

		public double W
		{
			get { return m_w; }
			set { m_w = value; }
		}

		/// <summary>
		/// Multiplies component by component, not as a matrix product; for example (1,2,3,4) times
		/// (2,2,2,2) gives (2,4,6,8).
		/// </summary>
		public Position4d Mult(Position4d other)
		{
			return new Position4d(m_x * other.m_x, m_y * other.m_y, m_z * other.m_z, m_w * other.m_w);
		}

		/// <summary>
		/// Summing the componentwise product gives the ordinary four-component dot product; the
		/// example above sums to 20.
		/// </summary>
		public double DotProduct(Position4d other)
		{
			Position4d product = Mult(other);
			return product.m_x + product.m_y + product.m_z + product.m_w;
		}
	}

	/// <summary>
	/// Each stored row holds the coefficients of one output coordinate in Transform, so a
	/// translation sits in the fourth component of the first three rows.
	/// </summary>
	public class Matrix
	{
		private System.Collections.Generic.List<Position4d> m_matrix;

		/// <summary>
		/// Keeps the four rows as given, in order.
		/// </summary>
		public Matrix(Position4d row0, Position4d row1, Position4d row2, Position4d row3)
		{
			m_matrix = new System.Collections.Generic.List<Position4d> { row0, row1, row2, row3 };
		}

		public Position Transform(Position pt)
		{
			// The point gets W = 1 so that the fourth component of each row adds as a constant
			// term.
			Position4d vector = new Position4d(pt.X, pt.Y, pt.Z, 1.0);

			// Each output component is one row dotted with the point; with rows (1,0,0,10),
			// (0,1,0,0), (0,0,1,0), (0,0,0,1) the point (2,3,4) becomes (12,3,4,1).
			Position4d product = new Position4d(
				m_matrix[0].DotProduct(vector),
				m_matrix[1].DotProduct(vector),
				m_matrix[2].DotProduct(vector),
				m_matrix[3].DotProduct(vector)
			);

			// Dividing by W undoes homogeneous scaling; when the last row is (0,0,0,1) W is 1 and
			// nothing changes, while a W of zero gives infinite or NaN coordinates under double
			// arithmetic.
			return new Position(
				product.X / product.W,
				product.Y / product.W,
				product.Z / product.W
			);
		}

		/// <summary>
		/// Returns the stored row object itself, so setting its components alters the matrix; an
		/// index outside 0 to 3 throws from the list indexer.
		/// </summary>
		public Position4d Vector(int index)
		{
			return m_matrix[index];
		}
	}

	/// <summary>
	/// Guid, Data, Transform and Index are set only by the constructor and exposed read-only.
	/// </summary>
	public class AcisGeometry
	{
		private int m_index;
		private string m_guid;
		private Matrix m_transform;
		private string m_data;

		public AcisGeometry(string guid, string data, Matrix transform, int index)
		{
			m_guid = guid;
			m_data = data;
			m_transform = transform;
			m_index = index;
		}

		public string Guid => m_guid;

		public int Index => m_index;

		public string Data => m_data;

		public Matrix Transform => m_transform;
	}

	public class EndPlane
	{
		private Position m_origin;
		private Position m_normal;
		private double m_skew;
		bool m_isStart;

		/// <summary>
		/// Origin and Normal stay null until assigned; a new end plane starts with zero skew and
		/// IsStart true.
		/// </summary>
		public EndPlane()
		{
			m_skew = 0.0;
			m_isStart = true;
		}

		/// <summary>
		/// The U1 marshalling attributes make the bool cross the native boundary as a single byte.
		/// </summary>
		public bool IsStart
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return m_isStart; }
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set { m_isStart = value; }
		}

		public Position Origin
		{
			get { return m_origin; }
			set { m_origin = value; }
		}

		public Position Normal
		{
			get { return m_normal; }
			set { m_normal = value; }
		}

		public double Skew
		{
			get { return m_skew; }
			set { m_skew = value; }
		}
	}

	/// <summary>
	/// An empty box has Min at double.MaxValue and Max at double.MinValue, so the first added point
	/// replaces both corners through Math.Min and Math.Max.
	/// </summary>
	public class BBox3d
	{
		private Position m_min;
		private Position m_max;
		private bool m_isValid;

		public BBox3d()
		{
			m_isValid = false;
			m_min = new Position(double.MaxValue, double.MaxValue, double.MaxValue);
			m_max = new Position(double.MinValue, double.MinValue, double.MinValue);
		}

		public Position Min => m_min;

		public Position Max => m_max;

		public bool IsValid
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return m_isValid; }
		}

		/// <summary>
		/// An invalid box is skipped; a valid one is merged by adding its two corners, which is
		/// enough because every point it covers lies between them.
		/// </summary>
		public void Add(BBox3d bbox)
		{
			if (bbox.m_isValid)
			{
				Add(bbox.m_min);
				Add(bbox.m_max);
			}
		}

		/// <summary>
		/// New Position objects are built each time, so Min and Max read earlier keep their old
		/// values; adding (1,5,2) then (3,0,4) to an empty box leaves Min (1,0,2) and Max (3,5,4).
		/// </summary>
		public void Add(Position posn)
		{
			m_min = new Position(
				Math.Min(m_min.X, posn.X),
				Math.Min(m_min.Y, posn.Y),
				Math.Min(m_min.Z, posn.Z));
			m_max = new Position(
				Math.Max(m_max.X, posn.X),
				Math.Max(m_max.Y, posn.Y),
				Math.Max(m_max.Z, posn.Z));
			m_isValid = true;
		}
	}

	/// <summary>
	/// Two-dimensional form of BBox3d with the same rules: the first added point sets both corners,
	/// and invalid boxes are ignored when merged.
	/// </summary>
	public class BBox2d
	{
		private Position2d m_min;
		private Position2d m_max;
		private bool m_isValid;

		public BBox2d()
		{
			m_isValid = false;
			m_min = new Position2d(double.MaxValue, double.MaxValue);
			m_max = new Position2d(double.MinValue, double.MinValue);
		}

		public Position2d Min => m_min;

		public Position2d Max => m_max;

		public bool IsValid
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return m_isValid; }
		}

		public void Add(BBox2d bbox)
		{
			if (bbox.m_isValid)
			{
				Add(bbox.m_min);
				Add(bbox.m_max);
			}
		}

		public void Add(Position2d posn)
		{
			m_min = new Position2d(
				Math.Min(m_min.X, posn.X),
				Math.Min(m_min.Y, posn.Y));
			m_max = new Position2d(
				Math.Max(m_max.X, posn.X),
				Math.Max(m_max.Y, posn.Y));
			m_isValid = true;
		}
	}

	public class Profile
	{
		private System.Collections.Generic.List<Position> m_positions;
		private BBox3d m_bbox;

		public Profile()
		{
			m_positions = new System.Collections.Generic.List<Position>();
			m_bbox = new BBox3d();
		}

		public BBox3d BBox
		{
			get
			{
				// Positions added after the box became valid are not included; a profile with no
				// positions leaves it invalid, and it is rescanned on every read.
				if (!m_bbox.IsValid)
				{
					for (int i = 0; i < m_positions.Count; i++)
						m_bbox.Add(m_positions[i]);
				}
				return m_bbox;
			}
		}

		public System.Collections.Generic.List<Position> Positions => m_positions;
	}

	public class ExtrudedSection
	{
		private bool m_exterior;
		private System.Collections.Generic.List<Profile> m_profiles;
		private BBox3d m_bbox;

		public ExtrudedSection([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool exterior)
		{
			m_exterior = exterior;
			m_profiles = new System.Collections.Generic.List<Profile>();
			m_bbox = new BBox3d();
		}

		public bool Exterior
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return m_exterior; }
		}

		public BBox3d BBox
		{
			get
			{
				// Each profile's box is computed on demand here; if every profile is empty, the
				// section's box stays invalid.
				if (!m_bbox.IsValid)
				{
					for (int i = 0; i < m_profiles.Count; i++)
						m_bbox.Add(m_profiles[i].BBox);
				}
				return m_bbox;
			}
		}

		public System.Collections.Generic.List<Profile> Profiles => m_profiles;
	}

	/// <summary>
	/// AssemblyPartName stays null until set, and Sections starts empty.
	/// </summary>
	public class Extrusion
	{
		private string m_assemblyPartName;
		private System.Collections.Generic.List<ExtrudedSection> m_sections;

		public Extrusion()
		{
			m_sections = new System.Collections.Generic.List<ExtrudedSection>();
		}

		public string AssemblyPartName
		{
			get { return m_assemblyPartName; }
			set { m_assemblyPartName = value; }
		}

		public System.Collections.Generic.List<ExtrudedSection> Sections => m_sections;
	}

	/// <summary>
	/// Key and Name are fixed at construction, Transform stays null until assigned, and callers
	/// fill positions and indices through the returned lists.
	/// </summary>
	public class Mesh
	{
		private System.Collections.Generic.List<Position> m_positions;
		private System.Collections.Generic.List<int> m_indices;
		private Matrix m_transform;
		private string m_key;
		private string m_name;

		public Mesh(string key, string name)
		{
			m_positions = new System.Collections.Generic.List<Position>();
			m_indices = new System.Collections.Generic.List<int>();
			m_key = key;
			m_name = name;
		}

		public System.Collections.Generic.List<Position> Positions => m_positions;

		public System.Collections.Generic.List<int> Indices => m_indices;

		public string Key => m_key;

		public string Name => m_name;

		public Matrix Transform
		{
			get { return m_transform; }
			set { m_transform = value; }
		}
	}
}
