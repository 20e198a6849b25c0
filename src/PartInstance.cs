/*
 * Parameter descriptions and the part instances that use them. PropertyNaming carries display
 * text, a category, visibility and edit flags, a parameter type and a priority for one parameter.
 * PartInstance places a part through a key, family and size identifiers, a cache name, a path of
 * 3D positions and a transform, and holds its parameter values beside a second dictionary of
 * PropertyNaming entries.
 */
namespace LanlaRen.ShapeImport
{
	public class PropertyNaming
	{
		private string m_name;
		private string m_label;
		private string m_tooltip;
		private string m_categoryName;
		private string m_categoryLabel;
		private bool m_readOnly;
		private bool m_hidden;
		private bool m_isStation;
		private IWParameterType m_type;
		private long m_priority;

		/// <summary>
		/// Defaults are editable, visible, not a station, type Length and priority -1; the string
		/// fields stay null until set.
		/// </summary>
		public PropertyNaming()
		{
			m_readOnly = false;
			m_hidden = false;
			m_isStation = false;
			m_type = IWParameterType.Length;
			m_priority = -1;
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public string Label
		{
			get { return m_label; }
			set { m_label = value; }
		}

		public string Tooltip
		{
			get { return m_tooltip; }
			set { m_tooltip = value; }
		}

		public string CategoryName
		{
			get { return m_categoryName; }
			set { m_categoryName = value; }
		}

		public string CategoryLabel
		{
			get { return m_categoryLabel; }
			set { m_categoryLabel = value; }
		}

		/// <summary>
		/// The U1 marshalling attributes make these bools cross the native boundary as one byte
		/// each.
		/// </summary>
		public bool ReadOnly
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return m_readOnly; }
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set { m_readOnly = value; }
		}

		public bool IsStation
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return m_isStation; }
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set { m_isStation = value; }
		}

		public bool Hidden
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get { return m_hidden; }
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set { m_hidden = value; }
		}

		public IWParameterType Type
		{
			get { return m_type; }
			set { m_type = value; }
		}

		public long Priority
		{
			get { return m_priority; }
			set { m_priority = value; }
		}
	}

	public class PartInstance
	{
		private string m_key;
		private string m_partFamilyGUID;
		private string m_partSizeGUID;
		private string m_cacheName;
		private System.Collections.Generic.List<Position> m_path;
		private Matrix m_transform;
		private System.Collections.Generic.Dictionary<string, string> m_parameters;
		private System.Collections.Generic.Dictionary<string, PropertyNaming> m_parametersType;

		/// <summary>
		/// Only the path and the two dictionaries are created here; Key, the GUID strings,
		/// CacheName and Transform stay null until assigned.
		/// </summary>
		public PartInstance()
		{
			m_path = new System.Collections.Generic.List<Position>();
			m_parameters = new System.Collections.Generic.Dictionary<string, string>();
			m_parametersType = new System.Collections.Generic.Dictionary<string, PropertyNaming>();
		}

		public string Key
		{
			get { return m_key; }
			set { m_key = value; }
		}

		public string PartFamilyGUID
		{
			get { return m_partFamilyGUID; }
			set { m_partFamilyGUID = value; }
		}

		public string PartSizeGUID
		{
			get { return m_partSizeGUID; }
			set { m_partSizeGUID = value; }
		}

		public string CacheName
		{
			get { return m_cacheName; }
			set { m_cacheName = value; }
		}

		public System.Collections.Generic.List<Position> Path => m_path;

		public Matrix Transform
		{
			get { return m_transform; }
			set { m_transform = value; }
		}

		/// <summary>
		/// Parameters and ParametersType are independent dictionaries with nothing keeping their
		/// keys aligned, and calling Add with a key already present throws ArgumentException.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, string> Parameters => m_parameters;

		public System.Collections.Generic.Dictionary<string, PropertyNaming> ParametersType => m_parametersType;
	}
}
