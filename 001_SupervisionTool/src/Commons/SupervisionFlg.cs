/*
 * Shared static state through which the Line (照査) and Trouble watch processing and their callers
 * coordinate: close and stop flags, per-watch thread status, counters, results, popup switches and
 * start/end times. Most members sit behind their own private lock object, so a single get or set
 * is serialized per property, but no lock spans two properties or a read followed by a write. The
 * locked int counters discard negative assignments, keeping them at zero or above. Defaults put
 * both watches in CLOSE_REQUEST with results true, thread-creation flags true and counts zero
 * until callers set them.
 */
using System;

namespace SupervisionTool.Commons
{
    /// <summary>
    /// 監視状態種別列挙定義クラス
    /// </summary>
	public static class SupervisionFlg
	{
        /// <summary>
        /// スレッド終了フラグ
        /// </summary>
        public static bool CloseBtnFlag
        {
            // Read and written directly without a lock object, as are LineThreadType,
            // TroubleThreadType, the two *AllCount totals and the four DateTime properties.
            get { return SupervisionFlg.m_bCloseBtn; }
            set { SupervisionFlg.m_bCloseBtn = value; }
        }
		private static bool m_bCloseBtn = false;

        /// <summary>
        /// 異常監視処理停止指示フラグ
        /// </summary>
        public static bool bStopAbnormalOverWatchBtn
        {
            get
            {
                // Each locked property has its own dedicated lock object, so locking one never
                // blocks access to another.
                lock (m_lockStopAbnormalOverWatchBtnObject)
                {
                    return SupervisionFlg.m_bStopAbnormalOverWatchBtn;
                }
            }
            set
            {
                lock (m_lockStopAbnormalOverWatchBtnObject)
                {
                    SupervisionFlg.m_bStopAbnormalOverWatchBtn = value;
                }
            }
        }
        /// <summary>
        /// Starts true, the same as Background, LineThreadType and TroubleThreadType.
        /// </summary>
        private static bool m_bStopAbnormalOverWatchBtn = true;
        private static object m_lockStopAbnormalOverWatchBtnObject = new object();

		/// <summary>
		/// 照査ボタン押下時のスレッド作成フラグ
		/// </summary>
		public static bool LineThreadType
        {
            // Plain static bool defaulting to true, with no lock.
            get { return SupervisionFlg.m_LineThreadType; }
            set { SupervisionFlg.m_LineThreadType = value; }
        }
        private static bool m_LineThreadType = true;

        /// <summary>
        /// トラブル監視のスレッド作成フラグ
        /// </summary>
        public static bool TroubleThreadType
        {
            get { return SupervisionFlg.m_TroubleThreadType; }
            set { SupervisionFlg.m_TroubleThreadType = value; }
        }
        private static bool m_TroubleThreadType = true;

        /// <summary>
        /// スレッド状態
        /// </summary>
        public enum THREAD_STATUS
        {
            /// <summary>
            /// Numeric values 0 to 3 are fixed explicitly, so casting to or from int gives stable
            /// results even if members are reordered.
            /// </summary>
            INIT = 0,
            START = 1,
            END = 2,
            CLOSE_REQUEST = 3
        }

        /// <summary>
        /// 照査処理の監視スレッド状態
        /// </summary>
        public static SupervisionFlg.THREAD_STATUS LineThreadStatus
        {
            get
            {
                // Status reads and writes use a lock separate from the Trouble status lock, so the
                // two watches can update their status independently.
                lock (m_lockLineThreadStatusObject)
                {
                    return SupervisionFlg.m_iLineThreadStatus;
                }
            }
            set
            {
                lock (m_lockLineThreadStatusObject)
                {
                    // Setting a status replaces it unconditionally; no transition order such as
                    // INIT then START is enforced here.
                    SupervisionFlg.m_iLineThreadStatus = value;
                }
            }
        }
        /// <summary>
        /// Both thread statuses begin at CLOSE_REQUEST rather than INIT, so a reader that runs
        /// before any watch starts sees CLOSE_REQUEST.
        /// </summary>
        private static SupervisionFlg.THREAD_STATUS m_iLineThreadStatus = SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST;
        private static object m_lockLineThreadStatusObject = new object();

        /// <summary>
        /// トラブル監視の監視スレッド状態
        /// </summary>
        public static SupervisionFlg.THREAD_STATUS TroubleThreadStatus
        {
            get
            {
                lock (m_lockTroubleThreadStatusObject)
                {
                    return SupervisionFlg.m_iTroubleThreadStatus;
                }
            }
            set
            {
                lock (m_lockTroubleThreadStatusObject)
                {
                    // Same unconditional replacement for the Trouble status.
                    SupervisionFlg.m_iTroubleThreadStatus = value;
                }
            }
        }
        private static SupervisionFlg.THREAD_STATUS m_iTroubleThreadStatus = SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST;
        private static object m_lockTroubleThreadStatusObject = new object();

        /// <summary>
        /// バックグラウンド
        /// </summary>
        public static bool Background
        {
            // Defaults to true and is guarded by its own lock, like the status properties.
            get
            {
                lock (m_lockBackgroundObject)
                {
                    return SupervisionFlg.m_bBackground;
                }
            }
            set
            {
                lock (m_lockBackgroundObject)
                {
                    SupervisionFlg.m_bBackground = value;
                }
            }
        }
        private static bool m_bBackground = true;
        private static object m_lockBackgroundObject = new object();

        /// <summary>
        /// 照査監視終了あるいは異常時に、ポップアップメッセージを出すか
        /// </summary>
        public static bool PopupMsgLine
        {
            get
            {
                lock (m_lockPopupMsgLineObject)
                {
                    return SupervisionFlg.m_bPopupMsgLine;
                }
            }
            set
            {
                // The Line popup switch is locked separately from the Trouble and exception
                // switches.
                lock (m_lockPopupMsgLineObject)
                {
                    SupervisionFlg.m_bPopupMsgLine = value;
                }
            }
        }
        /// <summary>
        /// All three popup switches default to false, so no popup is requested until a caller turns
        /// one on.
        /// </summary>
        private static bool m_bPopupMsgLine = false;
        private static object m_lockPopupMsgLineObject = new object();

        /// <summary>
        /// トラブル監視終了あるいは異常時に、ポップアップメッセージを出すか
        /// </summary>
        public static bool PopupMsgTrouble
        {
            get
            {
                lock (m_lockPopupMsgTroubleObject)
                {
                    return SupervisionFlg.m_bPopupMsgTrouble;
                }
            }
            set
            {
                lock (m_lockPopupMsgTroubleObject)
                {
                    SupervisionFlg.m_bPopupMsgTrouble = value;
                }
            }
        }
        private static bool m_bPopupMsgTrouble = false;
        private static object m_lockPopupMsgTroubleObject = new object();

        /// <summary>
        /// 監視タスク異常管理エラー発生時に、ポップアップメッセージを出すか
        /// </summary>
        public static bool PopupMsgException
        {
            // Guarded by its own lock; a read from any thread returns the most recently completed
            // set.
            get
            {
                lock (m_lockPopupMsgExceptionObject)
                {
                    return SupervisionFlg.m_bPopupMsgException;
                }
            }
            set
            {
                lock (m_lockPopupMsgExceptionObject)
                {
                    SupervisionFlg.m_bPopupMsgException = value;
                }
            }
        }
        private static bool m_bPopupMsgException = false;
        private static object m_lockPopupMsgExceptionObject = new object();

        /// <summary>
        /// 照査監視件数
        /// </summary>
        public static int LineWatchAllCount
        {
            get { return SupervisionFlg.m_LineWatchAllCount; }
            set { SupervisionFlg.m_LineWatchAllCount = value; }
        }
        /// <summary>
        /// Total for the Line watch; unlike LineWatchFinishCount it has no lock and accepts
        /// negative values.
        /// </summary>
        private static int m_LineWatchAllCount = 0;

        /// <summary>
        /// 照査監視終了件数
        /// </summary>
		public static int LineWatchFinishCount
        {
            get
            {
                lock (m_lockLineWatchEndCountObject)
                {
                    return SupervisionFlg.m_LineWatchEndCount;
                }
            }
            set
            {
				// The lock covers only this single write; a caller's ++ or -- reads through the
				// getter and writes through the setter as two separate locked steps.
				lock (m_lockLineWatchEndCountObject)
				{
					// Negative values are dropped without error: with the count at 0,
					// LineWatchFinishCount-- computes -1 in the caller and this check leaves 0 in
					// place.
					if ( 0 <= value )
					{
						SupervisionFlg.m_LineWatchEndCount = value;
					}
				}
            }
        }
        private static int m_LineWatchEndCount = 0;
        private static object m_lockLineWatchEndCountObject = new object();

        /// <summary>
        /// 照査監視異常発生時の監視端末(IP)数
        /// </summary>
		public static int LineAbnormalTermCount
        {
            get
            {
                lock (m_lockLineAbnormalTerCountObject)
                {
                    return SupervisionFlg.m_LineAbnormalTerCount;
                }
            }
            set
            {
				lock (m_lockLineAbnormalTerCountObject)
				{
					// Same non-negative rule as the finish count: assigning -3 leaves the previous
					// value, for example 2, unchanged.
					if ( 0 <= value )
					{
						SupervisionFlg.m_LineAbnormalTerCount = value;
					}
				}
            }
        }
        /// <summary>
        /// Abnormal terminal counts start at 0 for both watches.
        /// </summary>
        private static int m_LineAbnormalTerCount = 0;
        private static object m_lockLineAbnormalTerCountObject = new object();

        /// <summary>
        /// トラブル監視件数
        /// </summary>
        public static int TroubleWatchAllCount
        {
            // The Trouble total, like LineWatchAllCount, is read and written without a lock and
            // with no range check.
            get { return SupervisionFlg.m_TroubleWatchAllCount; }
            set { SupervisionFlg.m_TroubleWatchAllCount = value; }
        }
        private static int m_TroubleWatchAllCount = 0;

        /// <summary>
        /// トラブル監視終了件数
        /// </summary>
        public static int TroubleWatchFinishCount
        {
            get
            {
                lock (m_lockTroubleWatchEndCountObject)
                {
                    return SupervisionFlg.m_TroubleWatchEndCount;
                }
            }
            set
            {
				lock (m_lockTroubleWatchEndCountObject)
				{
					// Same rule for the Trouble finish count; a rejected value gives no signal, so
					// a caller can tell an ignored write from an applied one only by reading back.
					if ( 0 <= value )
					{
						SupervisionFlg.m_TroubleWatchEndCount = value;
					}
				}
            }
        }
        private static int m_TroubleWatchEndCount = 0;
        private static object m_lockTroubleWatchEndCountObject = new object();

        /// <summary>
        /// トラブル監視異常発生時の監視端末(IP)数
        /// </summary>
		public static int TroubleAbnormalTermCount
        {
            get
            {
                lock (m_lockTroubleAbnormalTerCountObject)
                {
                    return SupervisionFlg.m_TroubleAbnormalTerCount;
                }
            }
            set
            {
				lock (m_lockTroubleAbnormalTerCountObject)
				{
					if ( 0 <= value )
					{
						SupervisionFlg.m_TroubleAbnormalTerCount = value;
					}
				}
            }
        }
        private static int m_TroubleAbnormalTerCount = 0;
        private static object m_lockTroubleAbnormalTerCountObject = new object();

        /// <summary>
        /// 照査監視で作成されたスレッド数
        /// </summary>
		public static int LineWatchThreadCount
        {
            get
            {
                lock (m_lockLineWatchThreadCountObject)
                {
                    return SupervisionFlg.m_LineWatchThreadCount;
                }
            }
            set
            {
				lock (m_lockLineWatchThreadCountObject)
				{
					// Thread counts cannot go below zero: with 1 recorded, a decrement gives 0,
					// and a second decrement tries -1, which is rejected, so 0 stays.
					if ( 0 <= value )
					{
						SupervisionFlg.m_LineWatchThreadCount = value;
					}
				}
            }
        }
        private static int m_LineWatchThreadCount = 0;
        private static object m_lockLineWatchThreadCountObject = new object();

        /// <summary>
        /// トラブル監視で作成されたスレッド数
        /// </summary>
		public static int TroubleWatchThreadCount
        {
            get
            {
                lock (m_lockTroubleWatchThreadCountObject)
                {
                    return SupervisionFlg.m_TroubleWatchThreadCount;
                }
            }
            set
            {
				// Locked and non-negative like LineWatchThreadCount; both thread counts start at
				// 0.
				lock (m_lockTroubleWatchThreadCountObject)
				{
					if ( 0 <= value )
					{
						SupervisionFlg.m_TroubleWatchThreadCount = value;
					}
				}
            }
        }
        private static int m_TroubleWatchThreadCount = 0;
        private static object m_lockTroubleWatchThreadCountObject = new object();

        /// <summary>
        /// 照査監視で追加スレッドは立ち上げた回数
        /// </summary>
		public static int AddedThreadCountForLineWatch
        {
            get
            {
                lock (m_lockAddedThreadCountForLineWatchObject)
                {
                    return SupervisionFlg.m_AddedThreadCountForLineWatch;
                }
            }
            set
            {
				lock (m_lockAddedThreadCountForLineWatchObject)
				{
					// Kept non-negative like the other locked counters.
					if ( 0 <= value )
					{
						SupervisionFlg.m_AddedThreadCountForLineWatch = value;
					}
				}
            }
        }
        private static int m_AddedThreadCountForLineWatch = 0;
        private static object m_lockAddedThreadCountForLineWatchObject = new object();

        /// <summary>
        /// トラブル監視で追加スレッドは立ち上げた回数
        /// </summary>
		public static int AddedThreadCountForTroubleWatch
        {
            get
            {
                lock (m_lockAddedThreadCountForTroubleWatchObject)
                {
                    return SupervisionFlg.m_AddedThreadCountForTroubleWatch;
                }
            }
            set
            {
				lock (m_lockAddedThreadCountForTroubleWatchObject)
				{
					// Negative assignments are ignored here as well; starts at 0.
					if ( 0 <= value )
					{
						SupervisionFlg.m_AddedThreadCountForTroubleWatch = value;
					}
				}
            }
        }
        private static int m_AddedThreadCountForTroubleWatch = 0;
        private static object m_lockAddedThreadCountForTroubleWatchObject = new object();

		/// <summary>
		/// 照査処理の監視(照査監視)結果
		/// </summary>
		public static bool blnLineOverWatchResult
        {
            get
            {
                lock (m_lockLineOverWatchResultObject)
                {
                    return SupervisionFlg.m_blnLineOverWatchResult;
                }
            }
            set
            {
				lock (m_lockLineOverWatchResultObject)
				{
					SupervisionFlg.m_blnLineOverWatchResult = value;
				}
            }
        }
        /// <summary>
        /// Starts true; nothing in this class changes it afterwards, so it changes only through
        /// external assignments.
        /// </summary>
        private static bool m_blnLineOverWatchResult = true;
        private static object m_lockLineOverWatchResultObject = new object();

        /// <summary>
        /// トラブル監視の監視(照査監視)結果
        /// </summary>
        public static bool blnTroubleOverWatchResult
        {
            get
            {
                lock (m_lockTroubleOverWatchResultObject)
                {
                    return SupervisionFlg.m_blnTroubleOverWatchResult;
                }
            }
            set
            {
				lock (m_lockTroubleOverWatchResultObject)
				{
					// The Trouble result has its own lock, so setting it never waits on the Line
					// result.
					SupervisionFlg.m_blnTroubleOverWatchResult = value;
				}
            }
        }
        private static bool m_blnTroubleOverWatchResult = true;
        private static object m_lockTroubleOverWatchResultObject = new object();

        /// <summary>
        /// 照査監視開始時刻
        /// </summary>
        public static DateTime LineWatchStartDateTime
        {
            get { return SupervisionFlg.m_LineWatchStartDateTime; }
            set { SupervisionFlg.m_LineWatchStartDateTime = value; }
        }
        /// <summary>
        /// Initialized from the local clock when the class's static fields are initialized, not
        /// when a watch starts, and holds that moment until a caller assigns a start time.
        /// </summary>
        private static DateTime m_LineWatchStartDateTime = DateTime.Now;

        /// <summary>
        /// 照査監視終了時刻
        /// </summary>
        public static DateTime LineWatchEndDateTime
        {
            get { return SupervisionFlg.m_LineWatchEndDateTime; }
            set { SupervisionFlg.m_LineWatchEndDateTime = value; }
        }
        /// <summary>
        /// Holds nearly the same initial moment as the start time until assigned, so end minus
        /// start is close to zero before both are set.
        /// </summary>
        private static DateTime m_LineWatchEndDateTime = DateTime.Now;

        /// <summary>
        /// トラブル監視開始時刻
        /// </summary>
        public static DateTime TroubleWatchStartDateTime
        {
            get { return SupervisionFlg.m_TroubleWatchStartDateTime; }
            set { SupervisionFlg.m_TroubleWatchStartDateTime = value; }
        }
        /// <summary>
        /// Trouble watch times follow the same rule as the Line watch times above.
        /// </summary>
        private static DateTime m_TroubleWatchStartDateTime = DateTime.Now;

        /// <summary>
        /// トラブル監視終了時刻
        /// </summary>
        public static DateTime TroubleWatchEndDateTime
        {
            // Unlocked like the other DateTime properties; DateTime is a struct, so each get
            // returns a copy.
            get { return SupervisionFlg.m_TroubleWatchEndDateTime; }
            set { SupervisionFlg.m_TroubleWatchEndDateTime = value; }
        }
        private static DateTime m_TroubleWatchEndDateTime = DateTime.Now;
	}
}
