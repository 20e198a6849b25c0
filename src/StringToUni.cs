/*
 * Copies a managed string into unmanaged memory as UTF-16 through Marshal.StringToHGlobalUni and
 * passes it to native code as a char* by implicit conversion.
 */
namespace LanlaRen.ShapeImport
{
	internal class StringToUni : System.IDisposable
	{
		unsafe void* m_ptr;

		public unsafe StringToUni(string str)
		{
			System.IntPtr ptr = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(str);
			m_ptr = ptr.ToPointer();
		}

		~StringToUni()
		{
			unsafe
			{
				System.IntPtr ptr = new System.IntPtr(m_ptr);
				System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
			}
		}

		/// <summary>
		/// Frees the memory and suppresses the finalizer; any char* taken earlier must not be used
		/// after this.
		/// </summary>
		public unsafe void Dispose()
		{
			System.IntPtr ptr = new System.IntPtr(m_ptr);
			System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
			System.GC.SuppressFinalize(this);
		}

		public unsafe static implicit operator char*(StringToUni thisObj)
		{
			return (char*)thisObj.m_ptr;
		}
	}
}
