/*
 * Declares a bearing as an opaque value type of 368 bytes, laid out sequentially, with no public
 * members.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace talvoto.ShapeExport
{
    /// <summary>
    /// Represents a bearing feature
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 368)]
    [UnsafeValueType]
    [NativeCppClass]
    public struct Bearing
    {
        /// <summary>
        /// Only this field is named; the rest of the fixed size has no named fields.
        /// </summary>
        private long m_storage;
    }
}
