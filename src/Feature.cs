/*
 * Base record for the imported shape features: it holds identifiers, a component type name,
 * several geometry lists and parameter dictionaries with their PropertyNaming descriptions. The
 * constructor creates every collection, and the properties hand them out by reference without
 * setters, so callers fill them in place rather than replacing them. Subclasses add their own
 * child lists on top.
 */
namespace LanlaRen.ShapeImport
{
	public partial class Feature
	{
		/// <summary>
		/// The value and type dictionaries are separate objects; nothing in this class keeps their
		/// keys in step.
		/// </summary>
		private System.Collections.Generic.Dictionary<string, PropertyNaming> m_parametersType;
		private System.Collections.Generic.Dictionary<string, string> m_staticParameters;
		private System.Collections.Generic.Dictionary<string, PropertyNaming> m_staticParametersType;
		private System.Collections.Generic.Dictionary<string, string> m_dataIdentityParameters;
		private System.Collections.Generic.Dictionary<string, PropertyNaming> m_dataIdentityParametersType;
		private NativeShape.ShapeExport.Feature.FeatureType m_type;
		/// <summary>
		/// The id, guid and type name strings have no initializer, so they read null until a caller
		/// sets them.
		/// </summary>
		private string m_id;
		private string m_typeName;
		private System.Collections.Generic.List<PartInstance> m_partInstances;
		private System.Collections.Generic.List<Extrusion> m_extrusions;
		private System.Collections.Generic.List<EndPlane> m_endPlanes;
		private System.Collections.Generic.List<Mesh> m_meshes;
		private System.Collections.Generic.List<AcisGeometry> m_acisGeometries;
		private string m_guid;
		private long m_cid;
		private long m_imxFid;
		private long m_sourceFid;

		public Feature()
		{
			// The three numeric ids start at -1 and keep that value until assigned.
			m_cid = -1;
			m_imxFid = -1;
			m_sourceFid = -1;

			m_partInstances = new System.Collections.Generic.List<PartInstance>();
			m_extrusions = new System.Collections.Generic.List<Extrusion>();
			m_endPlanes = new System.Collections.Generic.List<EndPlane>();
			m_meshes = new System.Collections.Generic.List<Mesh>();
			m_acisGeometries = new System.Collections.Generic.List<AcisGeometry>();

			m_staticParameters = new System.Collections.Generic.Dictionary<string, string>();
			m_staticParametersType = new System.Collections.Generic.Dictionary<string, PropertyNaming>();
			m_dataIdentityParameters = new System.Collections.Generic.Dictionary<string, string>();
			m_dataIdentityParametersType = new System.Collections.Generic.Dictionary<string, PropertyNaming>();
			m_parametersType = new System.Collections.Generic.Dictionary<string, PropertyNaming>();
		}

		public string ID
		{
			get => m_id;
			set => m_id = value;
		}

		public string Guid
		{
			get => m_guid;
			set => m_guid = value;
		}

		public long SourceFid
		{
			get => m_sourceFid;
			set => m_sourceFid = value;
		}

		public long ImxFid
		{
			get => m_imxFid;
			set => m_imxFid = value;
		}

		public long Cid
		{
			get => m_cid;
			set => m_cid = value;
		}

		public string ComponentTypeName
		{
			get => m_typeName;
			set => m_typeName = value;
		}

		/// <summary>
		/// Each list is returned by reference, so additions made through these properties change
		/// the feature itself.
		/// </summary>
		public System.Collections.Generic.List<PartInstance> PartInstances => m_partInstances;

		public System.Collections.Generic.List<Extrusion> Extrusions => m_extrusions;

		public System.Collections.Generic.List<EndPlane> EndPlanes => m_endPlanes;

		public System.Collections.Generic.List<Mesh> Meshes => m_meshes;

		public System.Collections.Generic.List<AcisGeometry> AcisGeometries => m_acisGeometries;

		/// <summary>
		/// These dictionary properties are virtual, so a subclass can return a different dictionary
		/// than the one the constructor created.
		/// </summary>
		public virtual System.Collections.Generic.Dictionary<string, string> StaticParameters => m_staticParameters;

		public virtual System.Collections.Generic.Dictionary<string, string> DataIdentityParameters => m_dataIdentityParameters;

		public virtual System.Collections.Generic.Dictionary<string, PropertyNaming> StaticParametersType => m_staticParametersType;

		public virtual System.Collections.Generic.Dictionary<string, PropertyNaming> DataIdentityParametersType => m_dataIdentityParametersType;

		public virtual System.Collections.Generic.Dictionary<string, PropertyNaming> ParametersType => m_parametersType;
	}
}
