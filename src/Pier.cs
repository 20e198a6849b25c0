/*
 * A pier feature that also carries its own list of generic city features, empty at construction.
 */
namespace LanlaRen.ShapeImport
{
	public class Pier : Feature
	{
		private System.Collections.Generic.List<GenericCityFeature> m_genericFeatures = new System.Collections.Generic.List<GenericCityFeature>();

		public System.Collections.Generic.List<GenericCityFeature> GenericFeatures => m_genericFeatures;
	}
}
