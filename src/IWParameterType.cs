namespace LanlaRen.ShapeImport
{
	/// <summary>
	/// The kind of value a named parameter holds; PropertyNaming starts at Length.
	/// </summary>
	public enum IWParameterType
	{
		Length
	}
}
