/*
 * Holds process-wide status display settings: nine string key constants, nine settable status text
 * properties and two read-only colors. Each text property wraps a private static field that starts
 * as an empty string, so a reader gets "" until some caller assigns the text. Nothing in this
 * class fills a property from its matching key. Values are plain static fields with no locking,
 * and the two colors have no setters.
 */
using System;
using System.Net.Sockets;
using System.IO.Ports;
using System.Drawing;

namespace SupervisionTool.Commons
{
    /// <summary>
    /// 共通クラス
    /// </summary>
    public static class StatusCommon
    {

        #region キー定数

        // 状態表示キー情報
        public const string KEY_OVER_WATCH_ALL = "ST_OVER_WATCH_ALL";
        public const string KEY_OVER_WATCH_OK = "ST_OVER_WATCH_OK";
        public const string KEY_OVER_WATCH_NG = "ST_OVER_WATCH_NG";
        public const string KEY_OVER_WATCH_NODATA = "ST_OVER_WATCH_NODATA";
        public const string KEY_OVER_WATCH_MANUAL = "ST_OVER_WATCH_MANUAL";
        public const string KEY_OVER_WATCH_AUTOMATIC = "ST_OVER_WATCH_AUTOMATIC";
        public const string KEY_OVER_WATCH_ABNORMAL = "ST_OVER_WATCH_ABNORMAL";
        public const string KEY_OVER_WATCH_UN_DETECTION = "ST_OVER_WATCH_UN_DETECTION";
        public const string KEY_OVER_WATCH_COMMUNICATION_FAILURE = "ST_OVER_WATCH_COMMUNICATION_FAILURE";

        #endregion

        #region 状態表示定数

		/// <summary>
		/// 監視中
		/// </summary>
        public static String OverWatchAll
        {
            // Getter and setter reach the backing field through the class name; the same unguarded
            // get/set pattern repeats for every text property below.
            get { return StatusCommon.m_OverWatchAll; }
            set { StatusCommon.m_OverWatchAll = value; }
        }
        /// <summary>
        /// Starts empty; the setter does no checking, so a null assignment is stored as is.
        /// </summary>
        private static String m_OverWatchAll = string.Empty;

		/// <summary>
		/// 正常
		/// </summary>
		 public static String OverWatchOK
        {
            get { return StatusCommon.m_OverWatchOK; }
            set { StatusCommon.m_OverWatchOK = value; }
        }
        private static String m_OverWatchOK = string.Empty;

		/// <summary>
		/// 異常
		/// </summary>
		public static String OverWatchNG
        {
            get { return StatusCommon.m_OverWatchNG; }
            set { StatusCommon.m_OverWatchNG = value; }
        }
        private static String m_OverWatchNG = string.Empty;

		/// <summary>
		/// データなし
		/// </summary>
		public static String OverWatchNodata
        {
            get { return StatusCommon.m_OverWatchNodata; }
            set { StatusCommon.m_OverWatchNodata = value; }
        }
        private static String m_OverWatchNodata = string.Empty;

		/// <summary>
		/// 手動
		/// </summary>
		public static String OverWatchManual
        {
            get { return StatusCommon.m_OverWatchManual; }
            set { StatusCommon.m_OverWatchManual = value; }
        }
        private static String m_OverWatchManual = string.Empty;

		/// <summary>
		/// 自動
		/// </summary>
		public static String OverWatchAutomatic
        {
            get { return StatusCommon.m_OverWatchAutomatic; }
            set { StatusCommon.m_OverWatchAutomatic = value; }
        }
        private static String m_OverWatchAutomatic = string.Empty;

		/// <summary>
		/// 異常
		/// </summary>
		public static String OverWatchAbnormal
        {
            get { return StatusCommon.m_OverWatchAbnormal; }
            set { StatusCommon.m_OverWatchAbnormal = value; }
        }
        /// <summary>
        /// Carries the same 異常 summary as OverWatchNG but is a separate field, so setting one
        /// leaves the other unchanged.
        /// </summary>
        private static String m_OverWatchAbnormal = string.Empty;

		/// <summary>
		/// 不明
		/// </summary>
		public static String OverWatchUnDetection
        {
            get { return StatusCommon.m_OverWatchUnDetection; }
            set { StatusCommon.m_OverWatchUnDetection = value; }
        }
        private static String m_OverWatchUnDetection = string.Empty;

		/// <summary>
		/// 通信失敗
		/// </summary>
		public static String OverWatchCommunicationFailure
        {
            get { return StatusCommon.m_OverWatchCommunicationFailure; }
            set { StatusCommon.m_OverWatchCommunicationFailure = value; }
        }
        private static String m_OverWatchCommunicationFailure = string.Empty;

        /// <summary>
        /// 終了色
        /// </summary>
        public static Color ColorFin
        {
            // There is no setter, so the finish color stays Blue for the life of the process.
            get { return StatusCommon.m_ColorFin; }
        }
        /// <summary>
        /// Color is a struct, so the getter hands back a copy and callers cannot alter this field
        /// through it.
        /// </summary>
        private static Color m_ColorFin = Color.Blue;

        /// <summary>
        /// 通常色
        /// </summary>
        public static Color ColorDefault
        {
            // Read-only like ColorFin; nothing in the class reassigns it, so it is always Black.
            get { return StatusCommon.m_ColorDefault; }
        }
        private static Color m_ColorDefault = Color.Black;

        #endregion
    }
}
