/*
 * Holds the tool's tuning values: TCP ports, timeouts, thread counts, Ping retries, log switches,
 * input length limits and mail batch sizes. Each value is a private field with a public const
 * string beside it that gives its settings key name. The properties read and write the fields
 * directly, with no conversion, range check or locking. Fields without an initializer start at 0,
 * false or string.Empty, so any reader that runs before the fields are set sees those values. Only
 * the three UI wait times start at 200, 2000 and 1000. One shared instance is kept in
 * MainDataList.SupervisionReadOnly, whose public setter can replace it.
 */
using System;

namespace SupervisionTool.ConfigFiles
{
    /// <summary>
    /// スーパビジョンツール起動引数データクラス
    /// </summary>
    public class SupervisionReadOnly
    {
        #region The SupervisionSetting.ini keys
        /// <summary>TCPポート番号 キー名(スーパビジョンツールとの通信用)</summary>
        public const String KEY_TCP_PORT_NUMBER_SV = "TCP_PORT_NUMBER_SV";
        /// <summary>TCPポート番号(スーパビジョンツールとの通信用)</summary>
        private int m_iTCPPortNumber_SV;

        /// <summary>TCPポート番号 キー名(サーバ間通信用(ホストとサーバ間で使用する)) </summary>
        public const String KEY_TCP_PORT_NUMBER_SS = "TCP_PORT_NUMBER_SS";
        /// <summary>TCPポート番号(サーバ間通信用(ホストとサーバ間で使用する))</summary>
        private int m_iTCPPortNumber_SS;

        /// <summary>ログ出力可否フラグ キー名</summary>
        public const String KEY_WRITE_LOG = "WRITE_LOG";
        /// <summary>ログ出力可否フラグ</summary>
        private bool m_bWriteLog;

        /// <summary>メール送信応答受信待ち時間 キー名</summary>
        public const String KEY_MAIL_SEND_TIMEOUT = "MAIL_SEND_TIMEOUT";
        /// <summary>メール送信応答受信待ち時間</summary>
        private int m_iMailSendTimeout;

        /// <summary>メール受信応答受信待ち時間 キー名</summary>
        public const String KEY_MAIL_RECEIVE_TIMEOUT = "MAIL_RECEIVE_TIMEOUT";
        /// <summary>メール受信応答受信待ち時間</summary>
        private int m_iMailReceiveTimeout;

        /// <summary>受信情報読込・応答受信待ち時間 キー名</summary>
        public const String KEY_STREAM_READ_TIMEOUT = "STREAM_READ_TIMEOUT";
        /// <summary>受信情報読込・応答受信待ち時間</summary>
        private int m_iStreamReadTimeout;

        /// <summary>応答受信バッファサイズ キー名</summary>
        public const String KEY_STREAM_READ_BUFFER_SIZE = "STREAM_READ_BUFFER_SIZE";
        /// <summary>応答受信バッファサイズ</summary>
        private int m_iStreamReadBufferSize;

        /// <summary>動画情報ファイル ダウンロードタイムアウト キー名</summary>
        public const String KEY_VIDEO_FILE_DOWNLOAD_TIMEOUT = "VIDEO_FILE_DOWNLOAD_TIMEOUT";
        /// <summary>動画情報ファイル ダウンロードタイムアウト</summary>
        private int m_iVideoFileDownloadTimeout;

        /// <summary>アドレス帳取込時 ファイルタイトル キー名</summary>
        public const String KEY_ADDRESS_FILE_TITLE = "ADDRESS_FILE_TITLE";
        /// <summary>アドレス帳取込時 ファイルタイトル</summary>
        private String m_strAddressFileTitle = string.Empty;

        /// <summary>回線接続判定 MAXスレッド数 キー名</summary>
        public const String KEY_LINE_WATCH_THREAD_COUNT = "LINE_WATCH_THREAD_COUNT";
        /// <summary>回線接続判定 MAXスレッド数</summary>
        private int m_iLineWatchThreadCount;

        /// <summary>端末判定 MAXスレッド数 キー名</summary>
        public const String KEY_TROUBLE_WATCH_THREAD_COUNT = "TROUBLE_WATCH_THREAD_COUNT";
        /// <summary>端末判定 MAXスレッド数</summary>
        private int m_iTroubleWatchThreadCount;

        /// <summary>通報確認ポップアップ表示時間 キー名</summary>
        public const String KEY_BALLOON_SHOW_TIME = "BALLOON_SHOW_TIME";
        /// <summary>通報確認ポップアップ表示時間</summary>
        private int m_iShowBalloonTime;

        /// <summary>回線接続判定 Ping最大試行数 キー名</summary>
        public const String KEY_LINE_WATCH_PING_RETRY_COUNT = "LINE_WATCH_PING_RETRY_COUNT";
        /// <summary>回線接続判定 Ping最大試行数</summary>
        private int m_iLineWatchPingRetryCount;

        /// <summary>回線接続判定 Ping通信タイムアウト キー名</summary>
        public const String KEY_LINE_WATCH_PING_TIMEOUT = "LINE_WATCH_PING_TIMEOUT";
        /// <summary>回線接続判定 Ping通信タイムアウト</summary>
        private int m_iLineWatchPingTimeout;

        /// <summary>端末判定時 使用ID キー名</summary>
        public const String KEY_TROUBLE_ID = "TROUBLE_ID";
        /// <summary>端末判定時 使用ID</summary>
        private String m_strTroubleID = string.Empty;

        /// <summary>端末判定時 使用パスワード キー名</summary>
        public const String KEY_TROUBLE_PASS = "TROUBLE_PASS";
        /// <summary>端末判定時 使用パスワード</summary>
        private String m_strTroublePass = string.Empty;

        /// <summary>TCP送信データ送信完了待ち時間 キー名</summary>
        public const String KEY_TCP_SEND_TIMEOUT = "TCP_SEND_TIMEOUT";
        /// <summary>TCP送信データ送信完了待ち時間</summary>
        private int m_iTcpSendTimeout;

        /// <summary>TCP応答待ち情報取得時間 キー名</summary>
        public const String KEY_TCP_RECEIVE_TIMEOUT = "TCP_RECEIVE_TIMEOUT";
        /// <summary>TCP応答待ち情報取得時間</summary>
        private int m_iTcpReceiveTimeout;

        /// <summary>TCP接続完了待ち 最大試行回数 キー名</summary>
        public const String KEY_TCP_CONNECT_TIMEOUT = "TCP_CONNECT_TIMEOUT";
        /// <summary>TCP接続完了待ち 最大試行回数</summary>
        private int m_iTcpConnectTimeout;

        /// <summary>Sock.Close()後 Sock.Connect()待ち時間(ms) キー名</summary>
        public const String KEY_TCP_CONNECT_RETRY_COUNT = "TCP_CONNECT_RETRY_COUNT";
        /// <summary>Sock.Close()後 Sock.Connect()待ち時間(ms)</summary>
        private int m_iTcpConnectRetryCount;

        /// <summary>スレッド処理中 スレッド間待ち時間 キー名</summary>
        public const String KEY_WATCH_THREAD_INTERVAL_TIME = "WATCH_THREAD_INTERVAL_TIME";
        /// <summary>スレッド処理中 スレッド間待ち時間</summary>
        private int m_iThreadIntervalTime;

        /// <summary>スレッド停止待ち時間 キー名</summary>
        public const String KEY_WATCH_THREAD_STOP_TIMEOUT = "WATCH_THREAD_STOP_TIMEOUT";
        /// <summary>スレッド停止待ち時間</summary>
        private int m_iThreadStopTimeOut;

        /// <summary>パスワード検索最小桁数 キー名</summary>
        public const String KEY_DEFAULT_MINLENGTH = "DEFAULT_MINLENGTH";
        /// <summary>パスワード検索最小桁数</summary>
        private int m_iDefaultMinlength;

        /// <summary>ログインID 文字列読込時最大桁数 キー名</summary>
        public const String KEY_SV_SYSADMIN_ID_MAXLENGTH = "SYSADMIN_ID_MAXLENGTH";
        /// <summary>ログインID 文字列読込時最大桁数</summary>
        private int m_iSysadminIdMaxlength;

        /// <summary>ログインID パスワード文字列読込時最大桁数 キー名</summary>
        public const String KEY_SV_SYSADMIN_PASS_MAXLENGTH = "SYSADMIN_PASS_MAXLENGTH";
        /// <summary>ログインID パスワード文字列読込時最大桁数</summary>
        private int m_iSysadminPassMaxlength;

        /// <summary>設置先名称 文字列読込時最大桁数 キー名</summary>
        public const String KEY_SV_SYSNAME_MAXLENGTH = "SYSNAME_MAXLENGTH";
        /// <summary>設置先名称 文字列読込時最大桁数</summary>
        private int m_iSysnameMaxlength;

        /// <summary>施工業者名称 文字列読込時最大桁数 キー名</summary>
        public const String KEY_SV_SYSCOMP_MAXLENGTH = "SYSCOMP_MAXLENGTH";
        /// <summary>施工業者名称 文字列読込時最大桁数</summary>
        private int m_iSyscompMaxlength;

        /// <summary>備考文字 文字列読込時最大桁数 キー名</summary>
        public const String KEY_SV_SYSDATA_MAXLENGTH = "SYSDATA_MAXLENGTH";
        /// <summary>備考文字 文字列読込時最大桁数</summary>
        private int m_iSysdataMaxlength;

        /// <summary>管理業者名称 文字列読込時最大桁数 キー名</summary>
        public const String KEY_SV_SYSCALL_MAXLENGTH = "SYSCALL_MAXLENGTH";
        /// <summary>管理業者名称 文字列読込時最大桁数</summary>
        private int m_iSyscallMaxlength;

        /// <summary>登録順番号選択入力時 値文字 文字列読込時最大桁数 キー名</summary>
        public const String KEY_NUMBER_SELECT_MAXLENGTH = "NUMBER_SELECT_MAXLENGTH";
        /// <summary>登録順番号選択入力時 値文字 文字列読込時最大桁数</summary>
        private int m_iNumberSelectMaxlength;

        /// <summary>メール送信前削除対象年月 値文字 キー名</summary>
        public const String KEY_PREVIOUS_FILE_DELETION_MONTH = "PREVIOUS_FILE_DELETION_MONTH";
        /// <summary>メール送信前削除対象年月 値文字</summary>
        private int m_iPreviousFileDeletionMonth;

        /// <summary>回線接続結果メール 1通あたりの端末件数  キー名</summary>
        public const String KEY_MAIL_JOIN_COUNT_LINE = "MAIL_JOIN_COUNT_LINE";
        /// <summary>回線接続結果メール 1通あたりの端末件数</summary>
        private int m_iMailJoinCountLine;

        /// <summary>端末判定結果メール 1通あたりの端末件数  キー名</summary>
        public const String KEY_MAIL_JOIN_COUNT_TROUBLE = "MAIL_JOIN_COUNT_TROUBLE";
        /// <summary>端末判定結果メール 1通あたりの端末件数</summary>
        private int m_iMailJoinCountTrouble;

        /// <summary>デバッグログ出力可否フラグ キー名</summary>
        public const String KEY_DEBUG_WRITE_LOG = "DEBUG_WRITE_LOG";
        /// <summary>デバッグログ出力可否フラグ</summary>
        private bool m_bDebugWriteLog;

        /// <summary>通信ログ出力可否フラグ キー名</summary>
        public const String KEY_COMMUNICATION_WRITE_LOG = "COMMUNICATION_WRITE_LOG";
        /// <summary>通信ログ出力可否フラグ</summary>
        private bool m_bCommunicationWriteLog;

        /// <summary>メール送信ログ出力可否フラグ キー名</summary>
        public const String KEY_MAIL_SEND_WRITE_LOG = "MAIL_SEND_WRITE_LOG";
        /// <summary>メール送信ログ出力可否フラグ</summary>
        private bool m_bMailSendWriteLog;

        /// <summary>応答ログ出力可否フラグ キー名</summary>
        public const String KEY_RESPONSE_WRITE_LOG = "RESPONSE_WRITE_LOG";
        /// <summary>応答ログ出力可否フラグ</summary>
        private bool m_bResponseWriteLog;

        /// <summary>FORM系 InvokeRequired用待ち時間 キー名</summary>
        public const String KEY_FORM_INVOKEREQUIRED_WAIT_TIME = "FORM_INVOKEREQUIRED_WAIT_TIME";
        /// <summary>FORM系 InvokeRequired用待ち時間</summary>
        private int m_iFormInvokerequiredWaitTime = 200;

        /// <summary>共通処理 処理中画面表示までの時間判定キー名</summary>
        public const String KEY_DISP_INVOKE_WAIT_TIMEOUT = "DISP_INVOKE_WAIT_TIMEOUT";
        /// <summary>共通処理 処理中画面表示までの時間判定</summary>
        private int m_iDispInvokeWaitTimeout = 2000;

        /// <summary>共通処理 メッセージ表示時までの時間判定 キー名</summary>
        public const String KEY_MSG_INVOKE_WAIT_TIMEOUT = "MSG_INVOKE_WAIT_TIMEOUT";
        /// <summary>共通処理 メッセージ表示時までの時間判定</summary>
        private int m_iMsgInvokeWaitTimeout = 1000;
        #endregion

        #region The property of SupervisionReadOnly
        /// <summary>TCPポート番号(スーパビジョンツールとの通信用)を取得・設定します。</summary>
        public int iTCPPortNumber_SV
        {
            // The value is 0 until assigned, since the field has no initializer;
            // KEY_TCP_PORT_NUMBER_SV holds its key name.
            get { return m_iTCPPortNumber_SV; }
            // Any int is stored as given; values outside the TCP port range 0 to 65535 are not
            // rejected here.
            set { m_iTCPPortNumber_SV = value; }
        }

        /// <summary>TCPポート番号(サーバ間通信用(ホストとサーバ間で使用する))を取得・設定します。</summary>
        public int iTCPPortNumber_SS
        {
            // Kept in a field separate from iTCPPortNumber_SV, so the two ports can differ; it is
            // also 0 until assigned.
            get { return m_iTCPPortNumber_SS; }
            set { m_iTCPPortNumber_SS = value; }
        }

        /// <summary>ログ出力可否を取得・設定します。</summary>
        public bool bWriteLog
        {
            // False until assigned, so log output reads as off for any code that runs before the
            // value is set.
            get { return m_bWriteLog; }
            set { m_bWriteLog = value; }
        }

        /// <summary>メール送信応答受信待ち時間(ms)を取得・設定します。</summary>
        public int iMailSendTimeout
        {
            // 0 until assigned; no check is made here on 0 or negative values.
            get { return m_iMailSendTimeout; }
            set { m_iMailSendTimeout = value; }
        }

        /// <summary>メール受信応答受信待ち時間(ms)を取得・設定します。</summary>
        public int iMailReceiveTimeout
        {
            // Kept apart from iMailSendTimeout so send and receive waits can hold different
            // values; 0 until assigned.
            get { return m_iMailReceiveTimeout; }
            set { m_iMailReceiveTimeout = value; }
        }

        ///<summary>受信情報読込・応答受信待ち時間(ms)を取得・設定します。</summary>
        public int iStreamReadTimeout
        {
            // 0 until assigned; stored exactly as set, with no unit conversion in this class.
            get { return m_iStreamReadTimeout; }
            set { m_iStreamReadTimeout = value; }
        }

        ///<summary>応答受信バッファサイズを取得・設定します。</summary>
        public int iStreamReadBufferSize
        {
            // 0 until assigned; the size is stored as given, so a buffer sized from it takes
            // whatever value was loaded, including 0.
            get { return m_iStreamReadBufferSize; }
            set { m_iStreamReadBufferSize = value; }
        }

        ///<summary>動画情報ファイル ダウンロードタイムアウトを取得・設定します。</summary>
        public int iVideoFileDownloadTimeout
        {
            // 0 until assigned, with no range check on the stored value.
            get { return this.m_iVideoFileDownloadTimeout; }
            set { this.m_iVideoFileDownloadTimeout = value; }
        }

        ///<summary>アドレス帳取込時 ファイルタイトルを取得・設定します。</summary>
        public String strAddressFileTitle
        {
            // Starts as string.Empty; assigning null stores null, so the getter can then return
            // null rather than an empty string.
            get { return m_strAddressFileTitle; }
            set { m_strAddressFileTitle = value; }
        }

        ///<summary>回線接続判定 MAXスレッド数を取得・設定します。</summary>
        public int iLineWatchThreadCount
        {
            // 0 until assigned; kept separate from iTroubleWatchThreadCount, so line checks and
            // terminal checks can use different thread limits.
            get { return this.m_iLineWatchThreadCount; }
            set { this.m_iLineWatchThreadCount = value; }
        }

        ///<summary>端末判定 MAXスレッド数を取得・設定します。</summary>
        public int iTroubleWatchThreadCount
        {
            // 0 until assigned; any int, including 0 or a negative, is stored unchanged.
            get { return this.m_iTroubleWatchThreadCount; }
            set { this.m_iTroubleWatchThreadCount = value; }
        }

        ///<summary>通報確認ポップアップ表示時間を取得・設定します。</summary>
        public int iBalloonShowTime
        {
            // Reads and writes m_iShowBalloonTime, whose word order differs from the property
            // name; its key name is BALLOON_SHOW_TIME.
            get { return this.m_iShowBalloonTime; }
            set { this.m_iShowBalloonTime = value; }
        }

        ///<summary>回線接続判定 Ping最大試行数を取得・設定します。</summary>
        public int iLineWatchPingRetryCount
        {
            // 0 until assigned; no minimum of one try is applied in this class, so a 0 is kept as
            // 0.
            get { return this.m_iLineWatchPingRetryCount; }
            set { this.m_iLineWatchPingRetryCount = value; }
        }

        ///<summary>回線接続判定 Ping通信タイムアウトを取得・設定します。</summary>
        public int iLineWatchPingTimeout
        {
            // 0 until assigned; held apart from the TCP timeouts below, so Ping and TCP waits are
            // set independently.
            get { return this.m_iLineWatchPingTimeout; }
            set { this.m_iLineWatchPingTimeout = value; }
        }

        ///<summary>端末判定時 使用IDを取得・設定します。</summary>
        public String strTroubleID
        {
            // Starts as string.Empty; a null assignment is stored as null.
            get { return this.m_strTroubleID; }
            set { this.m_strTroubleID = value; }
        }

        ///<summary>端末判定時 使用パスワードを取得・設定します。</summary>
        public String strTroublePass
        {
            // Starts as string.Empty; the setter stores the given string unchanged, null included,
            // with no encoding or decoding in this class.
            get { return this.m_strTroublePass; }
            set { this.m_strTroublePass = value; }
        }

        ///<summary>TCP送信データ送信完了待ち時間を取得・設定します。</summary>
        public int iTcpSendTimeout
        {
            // 0 until assigned; stored unchanged.
            get { return this.m_iTcpSendTimeout; }
            set { this.m_iTcpSendTimeout = value; }
        }

        ///<summary>TCP応答待ち情報取得時間を取得・設定します。</summary>
        public int iTcpReceiveTimeout
        {
            // 0 until assigned; independent of iTcpSendTimeout, so send and receive waits can
            // differ.
            get { return this.m_iTcpReceiveTimeout; }
            set { this.m_iTcpReceiveTimeout = value; }
        }

        ///<summary>TCP接続完了待ち 最大試行回数を取得・設定します。</summary>
        public int iTcpConnectTimeout
        {
            // Its key name is TCP_CONNECT_TIMEOUT; 0 until assigned.
            get { return this.m_iTcpConnectTimeout; }
            set { this.m_iTcpConnectTimeout = value; }
        }

        ///<summary>Sock.Close()後 Sock.Connect()待ち時間(ms)を取得・設定します。</summary>
        public int iTcpConnectRetryCount
        {
            // Its key name is TCP_CONNECT_RETRY_COUNT; 0 until assigned, and the setter stores any
            // int unchanged.
            get { return this.m_iTcpConnectRetryCount; }
            set { this.m_iTcpConnectRetryCount = value; }
        }

        ///<summary>スレッド処理中 スレッド間待ち時間を取得・設定します。</summary>
        public int iThreadIntervalTime
        {
            // 0 until assigned; a 0 here is stored as is, since no minimum interval is applied in
            // this class.
            get { return this.m_iThreadIntervalTime; }
            set { this.m_iThreadIntervalTime = value; }
        }

        ///<summary>スレッド停止待ち時間を取得・設定します。</summary>
        public int iThreadStopTimeOut
        {
            // 0 until assigned; stored unchanged.
            get { return this.m_iThreadStopTimeOut; }
            set { this.m_iThreadStopTimeOut = value; }
        }

        ///<summary>パスワード検索時 最小桁数を取得・設定します。</summary>
        public int iDefaultMinlength
        {
            // 0 until assigned; no check here ties it to the maximum lengths below, so each is
            // stored on its own.
            get { return this.m_iDefaultMinlength; }
            set { this.m_iDefaultMinlength = value; }
        }

        ///<summary>ログインIDの文字列読込時最大桁数を取得・設定します。</summary>
        public int iSysadminIdMaxlength
        {
            // Its key name is SYSADMIN_ID_MAXLENGTH, without the SV_ part of the constant's name;
            // 0 until assigned.
            get { return this.m_iSysadminIdMaxlength; }
            set { this.m_iSysadminIdMaxlength = value; }
        }

        ///<summary>ログインパスワードの文字列読込時最大桁数を取得・設定します。</summary>
        public int iSysadminPassMaxlength
        {
            // Its key name is SYSADMIN_PASS_MAXLENGTH; 0 until assigned.
            get { return this.m_iSysadminPassMaxlength; }
            set { this.m_iSysadminPassMaxlength = value; }
        }

        ///<summary>設置先名称の文字列読込時最大桁数を取得・設定します。</summary>
        public int iSysnameMaxlength
        {
            // Its key name is SYSNAME_MAXLENGTH; 0 until assigned, with no upper or lower bound
            // enforced here.
            get { return this.m_iSysnameMaxlength; }
            set { this.m_iSysnameMaxlength = value; }
        }

        ///<summary>施工業者の文字列読込時最大桁数を取得・設定します。</summary>
        public int iSyscompMaxlength
        {
            // Its key name is SYSCOMP_MAXLENGTH; 0 until assigned.
            get { return this.m_iSyscompMaxlength; }
            set { this.m_iSyscompMaxlength = value; }
        }

        ///<summary>備考の文字列読込時最大桁数を取得・設定します。</summary>
        public int iSysdataMaxlength
        {
            // Its key name is SYSDATA_MAXLENGTH; 0 until assigned.
            get { return this.m_iSysdataMaxlength; }
            set { this.m_iSysdataMaxlength = value; }
        }

        ///<summary>管理者の文字列読込時最大桁数を取得・設定します。</summary>
        public int iSyscallMaxlength
        {
            // Its key name is SYSCALL_MAXLENGTH; 0 until assigned.
            get { return this.m_iSyscallMaxlength; }
            set { this.m_iSyscallMaxlength = value; }
        }

        ///<summary>登録順番号(_SELECTSEL)入力時 入力値の文字列読込時最大桁数を取得・設定します。</summary>
        public int iNumberSelectMaxlength
        {
            // Its key name is NUMBER_SELECT_MAXLENGTH; 0 until assigned.
            get { return this.m_iNumberSelectMaxlength; }
            set { this.m_iNumberSelectMaxlength = value; }
        }

        ///<summary>メール送信前削除対象年月を取得・設定します。</summary>
        public int iPreviousFileDeletionMonth
        {
            // 0 until assigned; held as a plain int, with no date arithmetic in this class.
            get { return this.m_iPreviousFileDeletionMonth; }
            set { this.m_iPreviousFileDeletionMonth = value; }
        }

        ///<summary>回線接続結果メールの1通あたりの端末件数を取得・設定します。</summary>
        public int iMailJoinCountLine
        {
            // Kept apart from iMailJoinCountTrouble, so line-result and terminal-result mails can
            // group different numbers of terminals; 0 until assigned.
            get { return this.m_iMailJoinCountLine; }
            set { this.m_iMailJoinCountLine = value; }
        }

        ///<summary>端末判定結果メールの1通あたりの端末件数を取得・設定します。</summary>
        public int iMailJoinCountTrouble
        {
            // 0 until assigned; stored unchanged, 0 included.
            get { return this.m_iMailJoinCountTrouble; }
            set { this.m_iMailJoinCountTrouble = value; }
        }

        ///<summary>デバッグログ出力可否を取得・設定します。</summary>
        public bool bDebugWriteLog
        {
            // False until assigned; independent of bWriteLog, because each log switch here has its
            // own field.
            get { return m_bDebugWriteLog; }
            set { m_bDebugWriteLog = value; }
        }

        ///<summary>通信ログ出力可否を取得・設定します。</summary>
        public bool bCommunicationWriteLog
        {
            // False until assigned; set separately from the other log switches.
            get { return m_bCommunicationWriteLog; }
            set { m_bCommunicationWriteLog = value; }
        }

        ///<summary>メール送信ログ出力可否を取得・設定します。</summary>
        public bool bMailSendWriteLog
        {
            // False until assigned; set separately from the other log switches.
            get { return m_bMailSendWriteLog; }
            set { m_bMailSendWriteLog = value; }
        }

        ///<summary>応答ログ出力可否を取得・設定します。</summary>
        public bool bResponseWriteLog
        {
            // False until assigned; set separately from the other log switches.
            get { return m_bResponseWriteLog; }
            set { m_bResponseWriteLog = value; }
        }

        /// <summary>FORM系 InvokeRequired用待ち時間を取得・設定します。</summary>
        public int iFormInvokerequiredWaitTime
        {
            // Unlike most fields here, this one starts at 200 rather than 0, so readers get 200
            // even if nothing is ever assigned.
            get { return m_iFormInvokerequiredWaitTime; }
            set { m_iFormInvokerequiredWaitTime = value; }
        }

        ///<summary>Timeout処理[表示]コントロールでビジー時に再試行までの時間（ミリ秒）を取得・設定します。</summary>
        public int iDispInvokeWaitTimeout
        {
            // Starts at 2000; an assignment replaces it with no range check.
            get { return m_iDispInvokeWaitTimeout; }
            set { m_iDispInvokeWaitTimeout = value; }
        }

        ///<summary>Timeout処理[メッセージ]コントロールでビジー時に再試行までの時間（ミリ秒）を取得・設定します。</summary>
        public int iMsgInvokeWaitTimeout
        {
            // Starts at 1000, half of iDispInvokeWaitTimeout's starting value; any assignment
            // replaces it.
            get { return m_iMsgInvokeWaitTimeout; }
            set { m_iMsgInvokeWaitTimeout = value; }
        }
        #endregion
    }
}
