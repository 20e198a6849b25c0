/*
 * A foundation feature, built empty or from a native foundation pointer.
 */
namespace LanlaRen.ShapeImport
{
	public class Foundation : Feature
	{
		public unsafe Foundation(NativeShape.ShapeExport.Foundation* unmanagedFoundation)
			: base(unmanagedFoundation)
		{
		}

		public Foundation()
		{
		}
	}
}
