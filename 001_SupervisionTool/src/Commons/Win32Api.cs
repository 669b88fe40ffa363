/*
 * Emulates kernel32 events and waitable timers in managed code. Timer handles live in the same
 * event table, with a System.Threading.Timer in m_Timers that sets the event, so
 * WaitForMultipleObjects can wait on events and timers together. Callers create a handle with
 * CreateEvent or CreateWaitableTimer, drive it with the set/reset and timer methods, wait on it,
 * and release it with CloseHandle, which removes both table entries. Unknown handles report
 * ERROR_INVALID_HANDLE (6) through an out parameter, a WAIT_FAILED result, a log entry or a
 * Win32Exception, depending on the method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;

using LibAip4.Net.Application;

namespace SupervisionTool.Commons
{
	/// <summary>
	/// kernel32 のイベント・待機可能タイマーの代わり（Mono には kernel32 が無い）。
	/// 同じ呼出し形のまま、ハンドル（IntPtr）を管理下の EventWaitHandle の表のキーとして扱う。
	/// </summary>
	public static class Win32Api
	{
		/// <summary>WAIT_TIMEOUT</summary>
		private const uint WAIT_TIMEOUT = 0x00000102;
		/// <summary>WAIT_FAILED</summary>
		private const uint WAIT_FAILED = 0xFFFFFFFF;
		/// <summary>INFINITE</summary>
		private const uint INFINITE = 0xFFFFFFFF;
		/// <summary>ERROR_INVALID_HANDLE</summary>
		private const int ERROR_INVALID_HANDLE = 6;

		/// <summary>ハンドル→イベント</summary>
		private static readonly Dictionary<IntPtr, EventWaitHandle> m_Handles = new Dictionary<IntPtr, EventWaitHandle>();
		/// <summary>タイマーのハンドル→タイマー</summary>
		private static readonly Dictionary<IntPtr, Timer> m_Timers = new Dictionary<IntPtr, Timer>();
		/// <summary>最後に払い出したハンドル値</summary>
		private static long m_LastHandle;

		/// <summary>新しいハンドルでイベントを登録する</summary>
		private static IntPtr AddHandle(bool bManualReset, bool bInitialState)
		{
			// The counter starts at 0 and is incremented before use, so the first handle is 1 and
			// IntPtr.Zero is never issued; Interlocked gives concurrent creators distinct values.
			var handle = new IntPtr(Interlocked.Increment(ref m_LastHandle));
			lock (m_Handles)
			{
				m_Handles.Add(handle, new EventWaitHandle(bInitialState, bManualReset ? EventResetMode.ManualReset : EventResetMode.AutoReset));
			}
			return handle;
		}

		/// <summary>ハンドルのイベントを取得する（無ければ null）</summary>
		private static EventWaitHandle GetHandle(IntPtr handle)
		{
			lock (m_Handles)
			{
				EventWaitHandle wait;
				return m_Handles.TryGetValue(handle, out wait) ? wait : null;
			}
		}

		public static IntPtr CreateWaitableTimer(
			IntPtr lpTimerAttributes, bool bManualReset, string lpTimerName)
		{
			// A waitable timer is an event that a managed timer signals when it is due.
			return AddHandle(bManualReset, false);
		}

		public static void SetWaitableTimer(
			IntPtr hTimer, ref long pDueTime, int lPeriod, 
			IntPtr pfnCompletionRoutine, IntPtr lpArgToCompletionRoutine, bool fResume)
		{
			EventWaitHandle wait = GetHandle(hTimer);
			if (wait == null)
			{
				AppCommon.Logger.Error( "SetWaitableTimer GetLastWin32Error=[" + ERROR_INVALID_HANDLE + "]" );
				throw new Win32Exception(ERROR_INVALID_HANDLE, "SetWaitableTimer");
			}

			// Negative due times are relative in 100 ns units, for example -50,000,000 / 10,000 =
			// 5,000 ms. Non-negative ones are absolute UTC file times, clamped to 0 ms if already
			// past.
			long dueMs = (pDueTime < 0)
				? -pDueTime / 10000
				: Math.Max(0, (DateTime.FromFileTimeUtc(pDueTime) - DateTime.UtcNow).Ticks / TimeSpan.TicksPerMillisecond);
			lock (m_Timers)
			{
				Timer timer;
				if (m_Timers.TryGetValue(hTimer, out timer))
				{
					// Calling again for the same handle replaces the schedule: the old timer is
					// disposed before the new one is stored.
					timer.Dispose();
				}
				// A period of 0 or less gives a one-shot timer; otherwise the event is set again
				// every lPeriod milliseconds.
				m_Timers[hTimer] = new Timer(_ => wait.Set(), null, dueMs, (lPeriod > 0) ? lPeriod : Timeout.Infinite);
			}
		}

		public static bool CancelWaitableTimer(IntPtr hTimer, out int error)
		{
			lock (m_Timers)
			{
				Timer timer;
				// This takes the m_Handles lock while m_Timers is held; CloseHandle never holds
				// both, and keeping that order avoids a deadlock.
				if (GetHandle(hTimer) == null)
				{
					error = ERROR_INVALID_HANDLE;
					return false;
				}
				if (m_Timers.TryGetValue(hTimer, out timer))
				{
					timer.Dispose();
					m_Timers.Remove(hTimer);
				}
			}
			// A valid handle with no timer running still succeeds.
			error = 0;
			return true;
		}

		public static uint WaitForMultipleObjects(
			IEnumerable<IntPtr> lpHandles, bool fWaitAll, uint dwMillseconds, out int error)
		{
			IntPtr[] handles = lpHandles.ToArray();
			error = 0;

			// Windows accepts at most 64 handles in one wait; WaitHandle has the same limit.
			EventWaitHandle[] waitHandles = handles.Select(GetHandle).ToArray();
			// An empty list, or any handle not in the table, fails the whole wait with error 6
			// before anything waits.
			if (waitHandles.Length == 0 || waitHandles.Contains(null))
			{
				error = ERROR_INVALID_HANDLE;
				return WAIT_FAILED;
			}

			// Finite waits above int.MaxValue are clamped, so 3,000,000,000 becomes 2,147,483,647
			// ms.
			int timeout = (dwMillseconds == INFINITE) ? Timeout.Infinite : (int)Math.Min(dwMillseconds, int.MaxValue);
			// The result is the index of the signalled handle (WAIT_OBJECT_0 + i) or WAIT_TIMEOUT.
			if (fWaitAll)
			{
				// A successful wait-all reports 0 (WAIT_OBJECT_0) rather than an index.
				return WaitHandle.WaitAll(waitHandles, timeout) ? 0 : WAIT_TIMEOUT;
			}
			int index = WaitHandle.WaitAny(waitHandles, timeout);
			return (index == WaitHandle.WaitTimeout) ? WAIT_TIMEOUT : (uint)index;
		}

		public static IntPtr CreateEvent(
			IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName, 
			out int error)
		{
			// Names are not shared between processes here; each call makes a new event.
			error = 0;
			return AddHandle(bManualReset, bInitialState);
		}

		public static bool SetEvent(IntPtr hEvent, out int error)
		{
			EventWaitHandle wait = GetHandle(hEvent);
			error = (wait == null) ? ERROR_INVALID_HANDLE : 0;
			// An unknown handle returns false with error 6 and no exception.
			return wait != null && wait.Set();
		}

		public static bool ResetEvent(IntPtr hEvent, out int error)
		{
			EventWaitHandle wait = GetHandle(hEvent);
			error = (wait == null) ? ERROR_INVALID_HANDLE : 0;
			return wait != null && wait.Reset();
		}

		public static void CloseHandle(IntPtr hEvent)
		{
			EventWaitHandle wait;
			lock (m_Handles)
			{
				if (m_Handles.TryGetValue(hEvent, out wait))
				{
					m_Handles.Remove(hEvent);
				}
			}
			// Closing an unknown or already closed handle is only logged, unlike SetWaitableTimer,
			// which throws.
			if (wait == null)
			{
				AppCommon.Logger.Error( "CloseHandle GetLastWin32Error=[" + ERROR_INVALID_HANDLE + "]" );
				return;
			}
			lock (m_Timers)
			{
				Timer timer;
				if (m_Timers.TryGetValue(hEvent, out timer))
				{
					timer.Dispose();
					m_Timers.Remove(hEvent);
				}
			}
			wait.Dispose();
		}
	}
}
