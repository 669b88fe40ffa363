using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;

using LibAip4.Net.Application;

namespace SupervisionTool.Commons
{
	public static class Win32Api
	{
		private static class NativeMethods
		{
			/// <summary>
			/// SetLastError = true is what lets Marshal.GetLastWin32Error return this call's error
			/// code. Without it, the value read afterwards is unrelated.
			/// </summary>
			[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
			internal static extern IntPtr CreateWaitableTimer(
				IntPtr lpTimerAttributes, bool bManualReset, string lpTimerName);

			[DllImport("kernel32.dll", SetLastError = true)]
			internal static extern bool SetWaitableTimer(
				IntPtr hTimer, ref long pDueTime, int lPeriod, 
				IntPtr pfnCompletionRoutine, IntPtr lpArgToCompletionRoutine, bool fResume);

			[DllImport("kernel32.dll", SetLastError = true)]
			internal static extern bool CancelWaitableTimer(IntPtr hTimer);

			[DllImport("kernel32.dll", SetLastError = true)]
			internal static extern uint WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds);

			[DllImport("kernel32.dll", EntryPoint = "WaitForMultipleObjects", SetLastError = true)]
			internal static extern uint _WaitForMultipleObjects(uint nCount, IntPtr lpHandle, bool fWaitAll, uint dwMillseconds);

			[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
			internal static extern IntPtr CreateEvent(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);

			[DllImport("kernel32.dll", SetLastError = true)]
			internal static extern bool SetEvent(IntPtr hEvent);

			[DllImport("kernel32.dll", SetLastError = true)]
			internal static extern bool ResetEvent(IntPtr hEvent);

			[DllImport("kernel32.dll", SetLastError = true)]
			internal static extern bool CloseHandle(IntPtr hEvent);
		}

		public static IntPtr CreateWaitableTimer(
			IntPtr lpTimerAttributes, bool bManualReset, string lpTimerName)
		{
			IntPtr result = NativeMethods.CreateWaitableTimer(
				lpTimerAttributes, bManualReset, lpTimerName);

			if( result == IntPtr.Zero )
			{
				// The error code is read before logging because the logger can make its own system
				// calls and overwrite the last error.
				int error = Marshal.GetLastWin32Error();
				AppCommon.Logger.Error( "CreateWaitableTimer GetLastWin32Error=[" + error + "]" );
				// Creating a timer throws on failure. The event and wait wrappers instead report
				// the error through an out parameter.
				throw new Win32Exception(error, "CreateWaitableTimer");
			}

			return result;
		}

		public static void SetWaitableTimer(
			IntPtr hTimer, ref long pDueTime, int lPeriod, 
			IntPtr pfnCompletionRoutine, IntPtr lpArgToCompletionRoutine, bool fResume)
		{
			// A negative pDueTime is a relative delay in 100 ns units (for example, -10,000,000 is
			// one second). A positive value is an absolute FILETIME. An lPeriod of 0 fires the
			// timer once.
			if( NativeMethods.SetWaitableTimer(
				hTimer, ref pDueTime, lPeriod, 
				pfnCompletionRoutine, lpArgToCompletionRoutine, fResume ) == false )
			{
				int error = Marshal.GetLastWin32Error();
				AppCommon.Logger.Error( "SetWaitableTimer GetLastWin32Error=[" + error + "]" );
				throw new Win32Exception(error, "SetWaitableTimer");
			}
		}

		public static bool CancelWaitableTimer(IntPtr hTimer, out int error)
		{
			// This does not throw. The caller must check the returned bool or the error code.
			bool result = NativeMethods.CancelWaitableTimer(hTimer);
			if( result == true )
			{
				error = 0;
			}
			else
			{
				error = Marshal.GetLastWin32Error();
			}

			return result;
		}

		public static uint WaitForMultipleObjects(
			IEnumerable<IntPtr> lpHandles, bool fWaitAll, uint dwMillseconds, out int error)
		{
			IntPtr[] waitHandles = lpHandles.ToArray();
			error = 0;

			// The handles are copied into unmanaged memory as a plain pointer array for the native
			// call. Windows accepts at most 64 handles in one wait.
			IntPtr pNativeArray = Marshal.AllocCoTaskMem(
				Marshal.SizeOf(typeof(IntPtr)) * waitHandles.Length);

			try
			{
				Marshal.Copy(waitHandles, 0, pNativeArray, waitHandles.Length);
				uint result = NativeMethods._WaitForMultipleObjects(
					(uint)waitHandles.Length, pNativeArray, fWaitAll, dwMillseconds);
				// 0xFFFFFFFF is WAIT_FAILED. Any other value, such as a signalled index,
				// WAIT_TIMEOUT or an abandoned index, leaves error at 0.
				if (result == 0xFFFFFFFF)
				{
					error = Marshal.GetLastWin32Error();
				}

				return result;
			}
			finally
			{
				// This is freed in finally so the buffer is released even if the copy or the call
				// throws.
				Marshal.FreeCoTaskMem(pNativeArray);
			}
		}

		public static IntPtr CreateEvent(
			IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName, 
			out int error)
		{
			IntPtr result = NativeMethods.CreateEvent(lpEventAttributes, 
				bManualReset, bInitialState, lpName);

			// A zero handle means failure. The caller must check either the handle or the error,
			// because nothing throws here.
			error = (result == IntPtr.Zero) ? Marshal.GetLastWin32Error() : 0;

			return result;
		}

		public static bool SetEvent(IntPtr hEvent, out int error)
		{
			bool result = NativeMethods.SetEvent(hEvent);
			if( result == true )
			{
				error = 0;
			}
			else
			{
				error = Marshal.GetLastWin32Error();
			}

			return result;
		}

		public static bool ResetEvent(IntPtr hEvent, out int error)
		{
			bool result = NativeMethods.ResetEvent(hEvent);
			if( result == true )
			{
				error = 0;
			}
			else
			{
				error = Marshal.GetLastWin32Error();
			}

			return result;
		}

		public static void CloseHandle(IntPtr hEvent)
		{
			// A failed close is only logged, never thrown, so this is safe to call during cleanup.
			// Closing the same handle twice shows up only in the log.
			if( NativeMethods.CloseHandle(hEvent) == false )
			{
				int error = Marshal.GetLastWin32Error();
				AppCommon.Logger.Error( "CloseHandle GetLastWin32Error=[" + error + "]" );
			}
		}
	}
}
