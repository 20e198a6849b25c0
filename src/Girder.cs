/*
 * A girder feature holding slices and generic city features, both empty at construction, plus a
 * girder type that starts as Unknown and has no setter.
 */
namespace LanlaRen.ShapeImport
{
	public class Girder : Feature
	{
		private System.Collections.Generic.List<GenericCityFeature> m_genericFeatures;
		private System.Collections.Generic.List<Slice> m_slices;
		private GirderTypes m_girderType;

		public Girder()
			: base()
		{
			m_genericFeatures = new System.Collections.Generic.List<GenericCityFeature>();
			m_slices = new System.Collections.Generic.List<Slice>();
			m_girderType = GirderTypes.Unknown;
		}

		public GirderTypes GirderType => m_girderType;

		public System.Collections.Generic.List<Slice> Slices => m_slices;

		public System.Collections.Generic.List<GenericCityFeature> GenericFeatures => m_genericFeatures;

		/// <summary>
		/// Values are numbered implicitly: Concrete 0, SteelPlate 1, Unknown 2.
		/// </summary>
		public enum GirderTypes
		{
			Concrete = 0,
			SteelPlate,
			Unknown
		}
	}
}
