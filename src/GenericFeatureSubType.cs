namespace LanlaRen.ShapeImport
{
	/// <summary>
	/// The kind of a generic city feature; Unknown until the importer sets it.
	/// </summary>
	public enum GenericFeatureSubType
	{
		Unknown
	}
}
