/*
 * A linear decoration feature, built empty or from a native decoration pointer.
 */
namespace LanlaRen.ShapeImport
{
	public class LinearDecoration: Feature
	{
		public unsafe LinearDecoration(NativeShape.ShapeExport.LinearDecoration* unmanagedDecoration)
			: base(unmanagedDecoration)
		{
		}

		public LinearDecoration()
		{
		}
	}
}
