/*
 * A feature with a subtype that starts as Unknown and can be reassigned through SubType.
 */
namespace LanlaRen.ShapeImport
{
	public class GenericCityFeature : Feature
	{
		private GenericFeatureSubType m_subType;

		public GenericCityFeature()
			: base()
		{
			m_subType = GenericFeatureSubType.Unknown;
		}

		public GenericFeatureSubType SubType
		{
			get { return m_subType; }
			set { m_subType = value; }
		}
	}
}
