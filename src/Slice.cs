/*
 * A feature with its own string parameter dictionary, separate from the inherited static and data
 * identity dictionaries.
 */
namespace LanlaRen.ShapeImport
{
	public class Slice : Feature
	{
		private System.Collections.Generic.Dictionary<string, string> m_parameters = new System.Collections.Generic.Dictionary<string, string>();
		public System.Collections.Generic.Dictionary<string, string> Parameters => m_parameters;
	}
}
