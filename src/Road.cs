/*
 * Road features and their key sections. A KeySection is a feature with a station, read from the
 * native section when built from a pointer and otherwise left at 0 until set. A Road adds
 * alignment identification and JSON text, a flag with station and distance bounds for a structure
 * range, start and end distances along the alignment, and key sections indexed by station.
 */
namespace LanlaRen.ShapeImport
{
	public class KeySection : Feature
	{
		double m_station;

		public unsafe KeySection(NativeShape.ShapeExport.Road.KeySection* unmanagedSection)
			: base(unmanagedSection)
		{
			// The station is read through ShapeExportInterop from the same native section that the
			// base constructor receives.
			m_station = ShapeExportInterop.GetKeySectionStation(unmanagedSection);
		}

		/// <summary>
		/// This form leaves Station at 0.0, the default for a double field.
		/// </summary>
		public KeySection()
		{
		}

		public double Station
		{
			get => m_station;
			set => m_station = value;
		}
	}

	public class Road : Feature
	{
		private string m_alignmentGuid;
		private string m_alignmentName;
		private string m_alignment3dJson;
		private bool m_hasStructures;
		private double m_structureRangeStartStation;
		private double m_structureRangeEndStation;
		private double m_structureRangeStartDistance;
		private double m_structureRangeEndDistance;
		private double m_startDistanceAlongAlignment;
		private double m_endDistanceAlongAlignment;
		/// <summary>
		/// Keys are doubles compared exactly, so a lookup must use the very station value that was
		/// stored: 100.0 and 100.0000001 are different keys, and Add with an existing station
		/// throws ArgumentException.
		/// </summary>
		private System.Collections.Generic.Dictionary<double, KeySection> m_keySections;

		/// <summary>
		/// Every range and distance value starts at 0.0 and HasStructures at false; the alignment
		/// strings stay null until assigned.
		/// </summary>
		public Road()
		{
			m_hasStructures = false;
			m_structureRangeStartStation = 0.0;
			m_structureRangeEndStation = 0.0;
			m_structureRangeStartDistance = 0.0;
			m_structureRangeEndDistance = 0.0;
			m_startDistanceAlongAlignment = 0.0;
			m_endDistanceAlongAlignment = 0.0;
			m_keySections = new System.Collections.Generic.Dictionary<double, KeySection>();
		}

		public string AlignmentGuid
		{
			get { return m_alignmentGuid; }
			set { m_alignmentGuid = value; }
		}

		public string AlignmentName
		{
			get { return m_alignmentName; }
			set { m_alignmentName = value; }
		}

		public string Alignment3dJson
		{
			get { return m_alignment3dJson; }
			set { m_alignment3dJson = value; }
		}

		public bool HasStructures
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return m_hasStructures; }
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set { m_hasStructures = value; }
		}

		public double StructureRangeStartStation
		{
			get { return m_structureRangeStartStation; }
			set { m_structureRangeStartStation = value; }
		}

		public double StructureRangeEndStation
		{
			get { return m_structureRangeEndStation; }
			set { m_structureRangeEndStation = value; }
		}

		public double StructureRangeStartDistance
		{
			get { return m_structureRangeStartDistance; }
			set { m_structureRangeStartDistance = value; }
		}

		public double StructureRangeEndDistance
		{
			get { return m_structureRangeEndDistance; }
			set { m_structureRangeEndDistance = value; }
		}

		public double StartDistanceAlongAlignment
		{
			get { return m_startDistanceAlongAlignment; }
			set { m_startDistanceAlongAlignment = value; }
		}

		public double EndDistanceAlongAlignment
		{
			get { return m_endDistanceAlongAlignment; }
			set { m_endDistanceAlongAlignment = value; }
		}

		/// <summary>
		/// Created empty by the constructor; key sections are kept by their station.
		/// </summary>
		public System.Collections.Generic.Dictionary<double, KeySection> KeySections => m_keySections;
	}
}
