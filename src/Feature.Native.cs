namespace LanlaRen.ShapeImport
{
	public partial class Feature
	{
		/// <summary>
		/// Builds a feature from a native record that starts with the Feature record, such as a
		/// foundation, a linear decoration or a key section.
		/// </summary>
		protected unsafe Feature(void* unmanagedFeature)
			: this()
		{
			NativeShape.ShapeExport.Feature* feature = (NativeShape.ShapeExport.Feature*)unmanagedFeature;
			m_type = ShapeExportInterop.GetFeatureType(feature);
			m_id = ShapeExportInterop.GetFeatureId(feature);
			m_guid = ShapeExportInterop.GetFeatureGuid(feature);
			m_typeName = ShapeExportInterop.GetFeatureComponentTypeName(feature);
			m_cid = ShapeExportInterop.GetFeatureCid(feature);
			m_imxFid = ShapeExportInterop.GetFeatureImxFid(feature);
			m_sourceFid = ShapeExportInterop.GetFeatureSourceFid(feature);
		}
	}
}
