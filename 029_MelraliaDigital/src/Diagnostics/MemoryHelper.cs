using System;
using System.Diagnostics;

namespace Melralia.Digital.Diagnostics
{
	/// <summary>
	/// 메모리를 다루는 에서드를 제공합니다.
	/// </summary>
	public static class MemoryHelper
	{
		#region 메모리의 워킹 셋 비우기

		/// <summary>
		/// 메모리의 워킹 셋을 비웁니다.
		/// </summary>
		public static void EmptyWorkingSet()
		{
			IntPtr handle = Process.GetCurrentProcess().Handle;
			// The handle from GetCurrentProcess is a pseudo-handle usable on the current process.
			// Both calls trim the working set, and sizes of -1 ask the system to remove as many
			// pages as possible.
			SafeNativeMethods.EmptyWorkingSet(handle);
			SafeNativeMethods.SetProcessWorkingSetSize(handle, -1, -1);
		}

		#endregion
	}
}
