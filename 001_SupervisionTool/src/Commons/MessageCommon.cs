/*
 * Keeps the program's message text in static state that the whole process shares. Each public
 * static string property reads and writes its own private static field, and each of those fields
 * starts as String.Empty until a caller assigns it. The KEY_… string constants share names with
 * many of the properties, but nothing in this class links a constant to its property, so whatever
 * loads message text must set each property itself before other code reads it. A nested
 * FixedMessages type groups four read-only strings, and FixedMessageDic exposes a read-only
 * dictionary of them taken from FixedMessageConst.MessageDic when the class's static fields are
 * initialized.
 */
using System;
using System.Collections.Generic;

namespace SupervisionTool.Commons
{
    /// <summary>
    /// メッセージ共通定義
    /// </summary>
    public static class MessageCommon
    {
        #region メッセージキー定義

        #region 共通メッセージ

        /// <summary>
        /// 共通メッセージキー
        /// </summary>
        public const string KEY_MSG_COM_ERR_WRITE_SETTING_FILE = "MSG_COM_ERR_WRITE_SETTING_FILE";

        /// <summary>
        /// 共通メッセージキー
        /// </summary>
        public const string KEY_MSG_COM_WAR_INVAILD_EXTENTION = "MSG_COM_WAR_INVAILD_EXTENTION";

        /// <summary>
        /// 共通メッセージキー
        /// </summary>
        public const string KEY_MSG_COM_WAR_SYSTEM_IS_BUSY = "MSG_COM_WAR_SYSTEM_IS_BUSY";

        /// <summary>
        /// 共通メッセージキー
        /// </summary>
        public const string KEY_MSG_COM_ERR_SAVE_FILE = "MSG_COM_ERR_SAVE_FILE";

        /// <summary>
        /// 共通メッセージキー
        /// </summary>
        public const string KEY_MSG_COM_ERR_TERM_NOTHING = "MSG_COM_ERR_TERM_NOTHING";

        /// <summary>
        /// 共通メッセージキー
        /// </summary>
        public const string KEY_MSG_COM_COMP_CANCEL = "MSG_COM_COMP_CANCEL";

        /// <summary>
        /// 共通メッセージキー
        /// </summary>
        public const string KEY_MSG_COM_ERR_SEPARATOR_DATA = "MSG_COM_ERR_SEPARATOR_DATA";

        /// <summary>
        /// 共通メッセージキー
        /// </summary>
        public const string KEY_MSG_COM_ERR_WITH_AMPERSAND = "MSG_COM_ERR_WITH_AMPERSAND";

        /// <summary>
        /// 共通メッセージキー
        /// </summary>
        public const string KEY_MSG_COM_ERR_NEWLINE_CONVERT_CODE = "MSG_COM_ERR_NEWLINE_CONVERT_CODE";

        #endregion

        #region トレンド表示設定画面

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_LOGIN_ID_NOT_INPUT = "MSG_WAR_LOGIN_ID_NOT_INPUT";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_LOGIN_PW_NOT_INPUT = "MSG_WAR_LOGIN_PW_NOT_INPUT";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_LOGIN_ID_OR_PW = "MSG_WAR_LOGIN_ID_OR_PW";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_VD_LOC_NOT_SELECT = "MSG_WAR_VD_LOC_NOT_SELECT";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_VD_FAIL = "MSG_WAR_VD_FAIL";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_CONF_VD_CANCEL = "MSG_CONF_VD_CANCEL";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_COMP_VD_AUTO = "MSG_COMP_VD_AUTO";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_INFO_VIDEO_DOWNLOAD = "MSG_INFO_VIDEO_DOWNLOAD";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_VDLIST_FAIL = "MSG_WAR_VDLIST_FAIL";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_VDLIST_FAIL_1 = "MSG_WAR_VDLIST_FAIL_1";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_VDLIST_FAIL_2 = "MSG_WAR_VDLIST_FAIL_2";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_VDLIST_FAIL_3 = "MSG_WAR_VDLIST_FAIL_3";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_VDLIST_FAIL_4 = "MSG_WAR_VDLIST_FAIL_4";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_VDLIST_FAIL_5 = "MSG_WAR_VDLIST_FAIL_5";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_ERR_VD_CONNECT_TERM = "MSG_ERR_VD_CONNECT_TERM";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_VD_DATA_NOT_SELECT = "MSG_WAR_VD_DATA_NOT_SELECT";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_VD_CASE_NO_NOT_BATCH_SELECT = "MSG_WAR_VD_CASE_NO_NOT_BATCH_SELECT";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_ERR_VD_NOUSE_CGI = "MSG_ERR_VD_NOUSE_CGI";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_ERR_VD_CGI_USE_CGI = "MSG_ERR_VD_CGI_USE_CGI";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_ERR_VD_CGI_NOT_USE = "MSG_ERR_VD_CGI_NOT_USE";

        #endregion

        #region 異常監視設定画面

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_TER_NOT_SELECT = "MSG_WAR_TER_NOT_SELECT";

        #endregion // 異常監視設定画面

        #region アプリケーション設定画面

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_APP_SETTING_NO_INPUT_ID = "MSG_WAR_APP_SETTING_NO_INPUT_ID";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_APP_SETTING_NO_INPUT_PW = "MSG_WAR_APP_SETTING_NO_INPUT_PW";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_APP_SETTING_NO_INPUT_SYS_NAME = "MSG_WAR_APP_SETTING_NO_INPUT_SYS_NAME";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_APP_SETTING_ERR_INPUT_ID = "MSG_WAR_APP_SETTING_ERR_INPUT_ID";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_APP_SETTING_ERR_INPUT_PW = "MSG_WAR_APP_SETTING_ERR_INPUT_PW";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_ERR_NEW_SYS_NAME_NO_GOOD = "MSG_ERR_NEW_SYS_NAME_NO_GOOD";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_APP_SETTING_NO_SELECTED_TRANS_METHOD = "MSG_WAR_APP_SETTING_NO_SELECTED_TRANS_METHOD";

        #endregion

        #region 異常監視ステータス画面
        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_OVER_WATCH_LINE_MANUAL_START = "MSG_OVER_WATCH_LINE_MANUAL_START";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_OVER_WATCH_LINE_MANUAL_FINISH = "MSG_OVER_WATCH_LINE_MANUAL_FINISH";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_OVER_WATCH_LINE_AUTOMATIC_START = "MSG_OVER_WATCH_LINE_AUTOMATIC_START";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_OVER_WATCH_LINE_AUTOMATIC_FINISH = "MSG_OVER_WATCH_LINE_AUTOMATIC_FINISH";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_OVER_WATCH_TROUBLE_MANUAL_START = "MSG_OVER_WATCH_TROUBLE_MANUAL_START";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_OVER_WATCH_TROUBLE_MANUAL_FINISH = "MSG_OVER_WATCH_TROUBLE_MANUAL_FINISH";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_OVER_WATCH_TROUBLE_AUTOMATIC_START = "MSG_OVER_WATCH_TROUBLE_AUTOMATIC_START";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_OVER_WATCH_TROUBLE_AUTOMATIC_FINISH = "MSG_OVER_WATCH_TROUBLE_AUTOMATIC_FINISH";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_LINE_WATCH = "MSG_LINE_WATCH";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_TROUBLE_WATCH = "MSG_TROUBLE_WATCH";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WATCH_PROGRESS = "MSG_WATCH_PROGRESS";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WATCH_PROGRESS_TERM = "MSG_WATCH_PROGRESS_TERM";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WATCH_NOTROUBLE = "MSG_WATCH_NOTROUBLE";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WATCH_TROUBLEOVERWATCH = "MSG_WATCH_TROUBLEOVERWATCH";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_CONF_ALLWATCH_STOP = "MSG_CONF_ALLWATCH_STOP";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_ERR_OVER_DETECT_LINE = "MSG_ERR_OVER_DETECT_LINE";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_ERR_OVER_DETECT_TROUBLE = "MSG_ERR_OVER_DETECT_TROUBLE";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_ERR_MAIL_SEND = "MSG_ERR_MAIL_SEND";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_OVER_WATCH_LINE_MANUAL_NOT_START = "MSG_WAR_OVER_WATCH_LINE_MANUAL_NOT_START";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_OVER_WATCH_TROUBLE_MANUAL_NOT_START = "MSG_WAR_OVER_WATCH_TROUBLE_MANUAL_NOT_START";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_OVER_WATCH_DATA_NOT_FOUND = "MSG_WAR_OVER_WATCH_DATA_NOT_FOUND";
        #endregion 異常監視ステータス画面


        #region 過去再確認監視画面
        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_OVER_WATCH_RECORD_EXIST = "MSG_OVER_WATCH_RECORD_EXIST";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_OVER_WATCH_RECORD_LIST = "MSG_OVER_WATCH_RECORD_LIST";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_VD_TERMINAL_NOT_FOUND = "MSG_WAR_VD_TERMINAL_NOT_FOUND";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_VD_DATA_NOT_FOUND = "MSG_WAR_VD_DATA_NOT_FOUND";

        #endregion // 過去再確認監視画面


        #region 端末設定画面
        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_LIST_UPDATE = "MSG_WAR_LIST_UPDATE";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_TERMINAL_NUMBER_DUPLICATE = "MSG_WAR_TERMINAL_NUMBER_DUPLICATE";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_COMP_ADDRESS_IMPORT = "MSG_COMP_ADDRESS_IMPORT";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_ERR_ADDRESS_IMPORT = "MSG_ERR_ADDRESS_IMPORT";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_TERMINAL_IP_DUPLICATE = "MSG_WAR_TERMINAL_IP_DUPLICATE";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_TERMINAL_MAX_OVER = "MSG_WAR_TERMINAL_MAX_OVER";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_ADDRESS_ISNOT = "MSG_WAR_ADDRESS_ISNOT";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_TERMINAL_NOINPUT = "MSG_WAR_TERMINAL_NOINPUT";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_COMP_ADDRESS_CREATE = "MSG_COMP_ADDRESS_CREATE";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_COMP_IMPORT_FINISH = "MSG_COMP_IMPORT_FINISH";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_COMP_EXPORT_FINISH = "MSG_COMP_EXPORT_FINISH";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_COMP_DELETE_FINISH = "MSG_COMP_DELETE_FINISH";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_COMP_SAVE_FINISH = "MSG_COMP_SAVE_FINISH";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_NOADDRESS_NOINPUT = "MSG_WAR_NOADDRESS_NOINPUT";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_DEL_TERM_NOT_SELECT = "MSG_WAR_DEL_TERM_NOT_SELECT";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_CONF_DEL_TERM = "MSG_CONF_DEL_TERM";
        #endregion


        #region 管理者設定画面

        #region エンジニアリングタブ       

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_ENGINEERING_MAIL_SEND_TEST = "MSG_WAR_ENGINEERING_MAIL_SEND_TEST";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_COMP_ENGINEERING_MAIL_SEND_TEST = "MSG_COMP_ENGINEERING_MAIL_SEND_TEST";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_ENGINEERING_INPUT_DATA = "MSG_WAR_ENGINEERING_INPUT_DATA";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_WAR_ENGINEERING_NO_INPUT = "MSG_WAR_ENGINEERING_NO_INPUT";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_ERR_ENGINEERING_MAIL_SERVER = "MSG_ERR_ENGINEERING_MAIL_SERVER";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_ERR_ENGINEERING_MAIL_AUTH = "MSG_ERR_ENGINEERING_MAIL_AUTH";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_ERR_ENGINEERING_MAIL_INDISPENSABLE = "MSG_ERR_ENGINEERING_MAIL_INDISPENSABLE";
        #endregion // エンジニアリングタブ


        #region 会社設定タブ
        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_CONF_SYSTEM_SETTING1 = "MSG_CONF_SYSTEM_SETTING1";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_CONF_SYSTEM_SETTING2 = "MSG_CONF_SYSTEM_SETTING2";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_CONF_SYSTEM_SETTING3 = "MSG_CONF_SYSTEM_SETTING3";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_CONF_SYSTEM_SETTING4 = "MSG_CONF_SYSTEM_SETTING4";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_CONF_CONST_COMPANY = "MSG_CONF_CONST_COMPANY";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_CONF_CREATE_COMPANY = "MSG_CONF_CREATE_COMPANY";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_CONF_CALL_COMPANY = "MSG_CONF_CALL_COMPANY";
        #endregion //会社設定タブ

        #region 操作権限設定タブ
        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_CONF_ADDRESS_SETTING1 = "MSG_CONF_ADDRESS_SETTING1";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_CONF_ADDRESS_SETTING2 = "MSG_CONF_ADDRESS_SETTING2";
        #endregion
        #endregion // 管理者設定画面

        #endregion // メッセージキー定義

        #region プロパティ

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_EDIT_01 = "MSG_EDIT_01";

        /// <summary>
        /// メッセージキー
        /// </summary>
        public const string KEY_MSG_TRANS = "MSG_TRANS";

        /// <summary>
        /// ビデオダウンロード
        /// </summary>
        public const string KEY_MSG_TRANS_VIDEO_DOWNLOAD = "MSG_TRANS_VIDEO_DOWNLOAD";

        /// <summary>
        /// ビデオダウンロード件数
        /// </summary>
        public const string KEY_MSG_TRANS_VIDEO_DOWNLOAD_COUNT = "MSG_TRANS_VIDEO_DOWNLOAD_COUNT";

        /// <summary>
        /// 異常監視ステータス
        /// </summary>
        public const string KEY_MSG_TRANS_OVERWATCH_CLOSE = "MSG_TRANS_OVERWATCH_CLOSE";

        #region 共通メッセージ
        /// <summary>
        /// 設定ファイルエラー
        /// </summary>
        private static string m_MsgErrWriteSettingFile = String.Empty;
        /// <summary>
        /// 設定ファイルエラー
        /// </summary>
        public static string MsgErrWriteSettingFile
        {
            // Returns the stored text as it is, with no lookup and no fallback. Until something
            // assigns it, this is the String.Empty the field started with. The constant
            // KEY_MSG_COM_ERR_WRITE_SETTING_FILE has the matching name, but no code here reads it.
            get { return m_MsgErrWriteSettingFile; }
            // Stores any value, null included, with no check. Because the field is static, the new
            // text is what every later reader of this property gets.
            set { m_MsgErrWriteSettingFile = value; }
        }

        /// <summary>
        /// 拡張子が不正
        /// </summary>
        private static string m_MsgWarInvalidExtention = String.Empty;
        /// <summary>
        /// 拡張子が不正
        /// </summary>
        public static string MsgWarInvalidExtention
        {
            // Returns the current text, which starts empty. The matching constant is spelled
            // KEY_MSG_COM_WAR_INVAILD_EXTENTION while this property is spelled
            // MsgWarInvalidExtention, so a text search for one name will not find the other.
            get { return m_MsgWarInvalidExtention; }
            // Replaces the shared text for the whole process. Null is stored unchanged, so a
            // caller that formats or measures the result would receive null.
            set { m_MsgWarInvalidExtention = value; }
        }

        /// <summary>
        /// システム使用中
        /// </summary>
        private static string m_MsgWarSystemIsBusy = String.Empty;
        /// <summary>
        /// システム使用中
        /// </summary>
        public static string MsgWarSystemIsBusy
        {
            // Gives back whatever was last assigned, or String.Empty if nothing has been assigned
            // yet. Its name pairs with KEY_MSG_COM_WAR_SYSTEM_IS_BUSY.
            get { return m_MsgWarSystemIsBusy; }
            set { m_MsgWarSystemIsBusy = value; }
        }

        /// <summary>
        /// ファイルエラー
        /// </summary>
        private static string m_MsgErrSaveFile = String.Empty;
        /// <summary>
        /// ファイルエラー
        /// </summary>
        public static string MsgErrSaveFile
        {
            // Returns m_MsgErrSaveFile as it is. An empty result means nothing has assigned the
            // property yet, or that an empty string was assigned, and the two cases look the same
            // to a reader.
            get { return m_MsgErrSaveFile; }
            set { m_MsgErrSaveFile = value; }
        }

        /// <summary>
        /// 端末不選択
        /// </summary>
        private static string m_msgErrTermNothing = String.Empty;
        /// <summary>
        /// 端末不選択
        /// </summary>
        public static string MsgErrTermNothing
        {
            // The backing field here starts with a lower-case m (m_msgErrTermNothing), unlike most
            // fields in this class. The getter and setter both use that exact field, so renaming
            // one of them alone would split read and write.
            get { return m_msgErrTermNothing; }
            set { m_msgErrTermNothing = value; }
        }

        /// <summary>
        /// 処理中断
        /// </summary>
        private static string m_MsgComCompCancel = String.Empty;
        /// <summary>
        /// 処理中断
        /// </summary>
        public static string MsgComCompCancel
        {
            // Returns the stored text, empty until assigned. The name pairs with
            // KEY_MSG_COM_COMP_CANCEL.
            get { return m_MsgComCompCancel; }
            set { m_MsgComCompCancel = value; }
        }

        /// <summary>
        /// 区切り文字が不正なため処理が停止しました
        /// </summary>
        private static string m_MsgComErrSeparatorData = String.Empty;
        /// <summary>
        /// 区切り文字が不正なため処理が停止しました
        /// </summary>
        public static string MsgComErrSeparatorData
        {
            // Reads m_MsgComErrSeparatorData. There is no formatting here; any placeholders in the
            // assigned text reach the caller unchanged.
            get { return m_MsgComErrSeparatorData; }
            set { m_MsgComErrSeparatorData = value; }
        }

        /// <summary>
        /// アンパサンドが含まれているため処理が停止しました
        /// </summary>
        private static string m_MsgComErrWithAmpersand = String.Empty;
        /// <summary>
        /// アンパサンドが含まれているため処理が停止しました
        /// </summary>
        public static string MsgComErrWithAmpersand
        {
            // Returns the text for the ampersand case exactly as it was stored. It is empty until
            // a caller sets it.
            get { return m_MsgComErrWithAmpersand; }
            set { m_MsgComErrWithAmpersand = value; }
        }

        /// <summary>
        /// 改行コードが含まれているため処理が停止しました
        /// </summary>
        private static string m_MsgComErrNewlineConvertCode = String.Empty;
        /// <summary>
        /// 改行コードが含まれているため処理が停止しました
        /// </summary>
        public static string MsgComErrNewlineConvertCode
        {
            // Returns the current value of m_MsgComErrNewlineConvertCode. The name pairs with
            // KEY_MSG_COM_ERR_NEWLINE_CONVERT_CODE.
            get { return m_MsgComErrNewlineConvertCode; }
            // Overwrites the shared value. This is the last setter in the group of common
            // messages; each property in the group has its own field, so setting one never changes
            // another.
            set { m_MsgComErrNewlineConvertCode = value; }
        }

        #endregion

        #region FixedMessageDic
        /// <summary>
        /// 固定メッセージ辞書
        /// </summary>
        public static readonly IReadOnlyDictionary<string, FixedMessages> FixedMessageDic = FixedMessageConst.MessageDic;

        /// <summary>
        /// 固定メッセージ格納クラス
        /// </summary>
        public class FixedMessages
        {
            /// <summary>言語ファイル名</summary>
            public string LangNo { get; }
            /// <summary>システムファイル破損</summary>
            public string BrokenSystemFiles { get; }
            /// <summary>既に起動中</summary>
            public string AlreadyRunning { get; }
            /// <summary>タイトル文言</summary>
            public string WindowTitle { get; }

            /// <summary>
            /// 固定メッセージコンストラクタ
            /// </summary>
            /// <param name="langNo">言語ファイル名</param>
            /// <param name="brokenSystemFiles">システムファイル破損</param>
            /// <param name="alreadyRunning">既に起動中</param>
            /// <param name="windowTitle">タイトル文言</param>
            public FixedMessages(string langNo, string brokenSystemFiles, string alreadyRunning, string windowTitle)
            {
                // The four properties are get-only auto-properties, so these assignments in the
                // constructor are the only place their values can be set. After construction an
                // instance cannot change.
                LangNo = langNo;
                // Stored as passed. Nothing checks for null or empty, so a null argument leaves
                // the property null.
                BrokenSystemFiles = brokenSystemFiles;
                // Like the other three, this copies the argument reference without validation.
                AlreadyRunning = alreadyRunning;
                // This is the last assignment. All four values come only from the arguments and
                // nothing else, so the order of these lines does not change the result.
                WindowTitle = windowTitle;
            }
        }
        #endregion
        #region
        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarLoginIDNotInput = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarLoginIDNotInput
        {
            // Returns the stored login-ID text, starting at String.Empty. The name pairs with
            // KEY_MSG_WAR_LOGIN_ID_NOT_INPUT.
            get { return m_MsgWarLoginIDNotInput; }
            set { m_MsgWarLoginIDNotInput = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarLoginPWNotInput = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarLoginPWNotInput
        {
            // Reads m_MsgWarLoginPWNotInput without change. Its counterpart by name is
            // KEY_MSG_WAR_LOGIN_PW_NOT_INPUT.
            get { return m_MsgWarLoginPWNotInput; }
            set { m_MsgWarLoginPWNotInput = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarLoginIDorPW = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarLoginIDorPW
        {
            // Returns the text for the combined ID-or-password case, which is kept in a field
            // separate from the two single cases above it.
            get { return m_MsgWarLoginIDorPW; }
            set { m_MsgWarLoginIDorPW = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarVDLOCNotSelect = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarVDLOCNotSelect
        {
            // Returns m_MsgWarVDLOCNotSelect. The name pairs with KEY_MSG_WAR_VD_LOC_NOT_SELECT,
            // which has different capitalisation and underscores.
            get { return m_MsgWarVDLOCNotSelect; }
            set { m_MsgWarVDLOCNotSelect = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarVideoDownloadErr = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarVideoDownloadErr
        {
            // Returns m_MsgWarVideoDownloadErr. No KEY constant in this class shares this
            // property's name, so finding what assigns it means searching for the property itself.
            get { return m_MsgWarVideoDownloadErr; }
            set { m_MsgWarVideoDownloadErr = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgConfDownloadCancel = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgConfDownloadCancel
        {
            // Returns m_MsgConfDownloadCancel, which is empty until set. The property name does
            // not match any KEY constant name in this class.
            get { return m_MsgConfDownloadCancel; }
            set { m_MsgConfDownloadCancel = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgConfDownloadFinish = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgConfDownloadFinish
        {
            // Returns m_MsgConfDownloadFinish. Like the property above it, it has no KEY constant
            // with a matching name.
            get { return m_MsgConfDownloadFinish; }
            set { m_MsgConfDownloadFinish = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgInfoVideoDownload = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgInfoVideoDownload
        {
            // Returns the stored text. The name matches KEY_MSG_INFO_VIDEO_DOWNLOAD.
            get { return m_MsgInfoVideoDownload; }
            set { m_MsgInfoVideoDownload = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgListDownloadErr = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgListDownloadErr
        {
            // This is the unnumbered member of a group of six list-download fields. It is stored
            // separately from MsgListDownloadErr1 through MsgListDownloadErr5, so setting it
            // leaves those unchanged.
            get { return m_MsgListDownloadErr; }
            set { m_MsgListDownloadErr = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgListDownloadErr1 = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgListDownloadErr1
        {
            // Reads only m_MsgListDownloadErr1. The numbered siblings are independent, so an unset
            // one still reads as String.Empty even when others have been set.
            get { return m_MsgListDownloadErr1; }
            set { m_MsgListDownloadErr1 = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgListDownloadErr2 = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgListDownloadErr2
        {
            // Returns the second numbered list-download text, and nothing else, from its own
            // field.
            get { return m_MsgListDownloadErr2; }
            set { m_MsgListDownloadErr2 = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgListDownloadErr3 = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgListDownloadErr3
        {
            // Returns m_MsgListDownloadErr3. The suffix number ties it to a field, not to a
            // position in any collection.
            get { return m_MsgListDownloadErr3; }
            set { m_MsgListDownloadErr3 = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgListDownloadErr4 = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgListDownloadErr4
        {
            // Returns m_MsgListDownloadErr4. It is empty until assigned, like every field in this
            // class.
            get { return m_MsgListDownloadErr4; }
            set { m_MsgListDownloadErr4 = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgListDownloadErr5 = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgListDownloadErr5
        {
            // Returns m_MsgListDownloadErr5, the highest-numbered list-download text this class
            // holds. There is no sixth field.
            get { return m_MsgListDownloadErr5; }
            set { m_MsgListDownloadErr5 = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgErrVdConnectTerm = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgErrVdConnectTerm
        {
            // Returns m_MsgErrVdConnectTerm. The name pairs with KEY_MSG_ERR_VD_CONNECT_TERM.
            get { return m_MsgErrVdConnectTerm; }
            set { m_MsgErrVdConnectTerm = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarVdDataNotSelect = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarVdDataNotSelect
        {
            // Returns the stored text. The name pairs with KEY_MSG_WAR_VD_DATA_NOT_SELECT.
            get { return m_MsgWarVdDataNotSelect; }
            set { m_MsgWarVdDataNotSelect = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarVdCaseNoNotBatchSelect = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarVdCaseNoNotBatchSelect
        {
            // Returns m_MsgWarVdCaseNoNotBatchSelect. The name pairs with
            // KEY_MSG_WAR_VD_CASE_NO_NOT_BATCH_SELECT.
            get { return m_MsgWarVdCaseNoNotBatchSelect; }
            set { m_MsgWarVdCaseNoNotBatchSelect = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgErrVdNouseCgi = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgErrVdNouseCgi
        {
            // Returns m_MsgErrVdNouseCgi. This property and the next two each have their own
            // field, even though their names are close.
            get { return m_MsgErrVdNouseCgi; }
            set { m_MsgErrVdNouseCgi = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgErrVdCgiUseCgi = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgErrVdCgiUseCgi
        {
            // Returns m_MsgErrVdCgiUseCgi, which is separate from the NouseCgi and CgiNotUse
            // texts.
            get { return m_MsgErrVdCgiUseCgi; }
            set { m_MsgErrVdCgiUseCgi = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgErrVdCgiNotUse = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgErrVdCgiNotUse
        {
            // Returns m_MsgErrVdCgiNotUse. The name pairs with KEY_MSG_ERR_VD_CGI_NOT_USE.
            get { return m_MsgErrVdCgiNotUse; }
            set { m_MsgErrVdCgiNotUse = value; }
        }
        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarSelectTerNotSelect = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarningSelectTerNotSelect
        {
            // The public name is MsgWarningSelectTerNotSelect, but the field is
            // m_MsgWarSelectTerNotSelect and the constant is KEY_MSG_WAR_TER_NOT_SELECT. Callers
            // must use the property's exact spelling.
            get { return m_MsgWarSelectTerNotSelect; }
            // Writes into m_MsgWarSelectTerNotSelect, the same field the getter above reads.
            set { m_MsgWarSelectTerNotSelect = value; }
        }
        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarAppSettingNoInputID = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarAppSettingNoInputID
        {
            // Returns m_MsgWarAppSettingNoInputID. The name pairs with
            // KEY_MSG_WAR_APP_SETTING_NO_INPUT_ID.
            get { return m_MsgWarAppSettingNoInputID; }
            set { m_MsgWarAppSettingNoInputID = value; }
        }
        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarAppSettingNoInputPW = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarAppSettingNoInputPW
        {
            // Returns the text for the missing-password case of the application settings. It is
            // stored apart from the login-screen password text MsgWarLoginPWNotInput.
            get { return m_MsgWarAppSettingNoInputPW; }
            set { m_MsgWarAppSettingNoInputPW = value; }
        }
        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarAppSettingNoInputSysName = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarAppSettingNoInputSysName
        {
            // Returns m_MsgWarAppSettingNoInputSysName, which is empty until assigned.
            get { return m_MsgWarAppSettingNoInputSysName; }
            set { m_MsgWarAppSettingNoInputSysName = value; }
        }
        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarAppSettingErrInputID = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarAppSettingErrInputID
        {
            // Returns m_MsgWarAppSettingErrInputID. This is separate from NoInputID, so the
            // empty-input case and the invalid-input case can hold different text.
            get { return m_MsgWarAppSettingErrInputID; }
            set { m_MsgWarAppSettingErrInputID = value; }
        }
        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarAppSettingErrInputPW = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarAppSettingErrInputPW
        {
            // Returns m_MsgWarAppSettingErrInputPW. The name pairs with
            // KEY_MSG_WAR_APP_SETTING_ERR_INPUT_PW.
            get { return m_MsgWarAppSettingErrInputPW; }
            set { m_MsgWarAppSettingErrInputPW = value; }
        }
        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgErrNewSysNameNoGood = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgErrNewSysNameNoGood
        {
            // Returns m_MsgErrNewSysNameNoGood. The name pairs with
            // KEY_MSG_ERR_NEW_SYS_NAME_NO_GOOD.
            get { return m_MsgErrNewSysNameNoGood; }
            set { m_MsgErrNewSysNameNoGood = value; }
        }
        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarAppSettingNoSelectedTransMethod = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarAppSettingNoSelectedTransMethod
        {
            // Returns m_MsgWarAppSettingNoSelectedTransMethod. The name pairs with
            // KEY_MSG_WAR_APP_SETTING_NO_SELECTED_TRANS_METHOD.
            get { return m_MsgWarAppSettingNoSelectedTransMethod; }
            set { m_MsgWarAppSettingNoSelectedTransMethod = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgOverWatchLineManualStart = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgOverWatchLineManualStart
        {
            // This is the first of eight start/finish texts that cover the combinations of line or
            // trouble with manual or automatic. Each combination has its own field.
            get { return m_MsgOverWatchLineManualStart; }
            set { m_MsgOverWatchLineManualStart = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgOverWatchLineManualFinish = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgOverWatchLineManualFinish
        {
            // Returns the line, manual, finish text. Its start counterpart
            // MsgOverWatchLineManualStart is a separate field.
            get { return m_MsgOverWatchLineManualFinish; }
            set { m_MsgOverWatchLineManualFinish = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgOverWatchLineAutomaticStart = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgOverWatchLineAutomaticStart
        {
            // Returns m_MsgOverWatchLineAutomaticStart. The name pairs with
            // KEY_MSG_OVER_WATCH_LINE_AUTOMATIC_START.
            get { return m_MsgOverWatchLineAutomaticStart; }
            set { m_MsgOverWatchLineAutomaticStart = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgOverWatchLineAutomaticFinish = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgOverWatchLineAutomaticFinish
        {
            // Returns the line, automatic, finish text. It is empty until a caller assigns it.
            get { return m_MsgOverWatchLineAutomaticFinish; }
            set { m_MsgOverWatchLineAutomaticFinish = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgOverWatchTroubleManualStart = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgOverWatchTroubleManualStart
        {
            // Returns m_MsgOverWatchTroubleManualStart. This begins the four trouble variants,
            // which mirror the four line variants above.
            get { return m_MsgOverWatchTroubleManualStart; }
            set { m_MsgOverWatchTroubleManualStart = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgOverWatchTroubleManualFinish = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgOverWatchTroubleManualFinish
        {
            // Returns m_MsgOverWatchTroubleManualFinish. The name pairs with
            // KEY_MSG_OVER_WATCH_TROUBLE_MANUAL_FINISH.
            get { return m_MsgOverWatchTroubleManualFinish; }
            set { m_MsgOverWatchTroubleManualFinish = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgOverWatchTroubleAutomaticStart = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgOverWatchTroubleAutomaticStart
        {
            // Returns m_MsgOverWatchTroubleAutomaticStart without change.
            get { return m_MsgOverWatchTroubleAutomaticStart; }
            set { m_MsgOverWatchTroubleAutomaticStart = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgOverWatchTroubleAutomaticFinish = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgOverWatchTroubleAutomaticFinish
        {
            // Returns m_MsgOverWatchTroubleAutomaticFinish, the last of the eight combinations.
            get { return m_MsgOverWatchTroubleAutomaticFinish; }
            set { m_MsgOverWatchTroubleAutomaticFinish = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgLineWatch = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgLineWatch
        {
            // Returns m_MsgLineWatch. The name pairs with KEY_MSG_LINE_WATCH.
            get { return m_MsgLineWatch; }
            set { m_MsgLineWatch = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgTroubleWatch = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgTroubleWatch
        {
            // Returns m_MsgTroubleWatch. The name pairs with KEY_MSG_TROUBLE_WATCH.
            get { return m_MsgTroubleWatch; }
            set { m_MsgTroubleWatch = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgOverWatchProgress = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgOverWatchProgress
        {
            // The property is MsgOverWatchProgress and the constant is KEY_MSG_WATCH_PROGRESS.
            // This getter returns m_MsgOverWatchProgress.
            get { return m_MsgOverWatchProgress; }
            set { m_MsgOverWatchProgress = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgOverWatchProgressTerm = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgOverWatchProgressTerm
        {
            // Returns m_MsgOverWatchProgressTerm, which is kept apart from the plain progress text
            // above.
            get { return m_MsgOverWatchProgressTerm; }
            set { m_MsgOverWatchProgressTerm = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgOverWatchNormal = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgOverWatchNormal
        {
            // Returns m_MsgOverWatchNormal. No KEY constant has a name that matches this property
            // exactly.
            get { return m_MsgOverWatchNormal; }
            set { m_MsgOverWatchNormal = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgOverWatchAbnormal = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgOverWatchAbnormal
        {
            // Returns m_MsgOverWatchAbnormal. No KEY constant has a name that matches this
            // property exactly.
            get { return m_MsgOverWatchAbnormal; }
            set { m_MsgOverWatchAbnormal = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgConfOverWatchAllStop = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgConfOverWatchAllStop
        {
            // Returns m_MsgConfOverWatchAllStop. The closest constant by name is
            // KEY_MSG_CONF_ALLWATCH_STOP.
            get { return m_MsgConfOverWatchAllStop; }
            set { m_MsgConfOverWatchAllStop = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgErrOverWatchDetectLine = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgErrOverWatchDetectLine
        {
            // Returns m_MsgErrOverWatchDetectLine. Compare KEY_MSG_ERR_OVER_DETECT_LINE.
            get { return m_MsgErrOverWatchDetectLine; }
            set { m_MsgErrOverWatchDetectLine = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgErrOverWatchDetectTrouble = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgErrOverWatchDetectTrouble
        {
            // Returns m_MsgErrOverWatchDetectTrouble, the trouble counterpart of the property
            // above.
            get { return m_MsgErrOverWatchDetectTrouble; }
            set { m_MsgErrOverWatchDetectTrouble = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgErrMailError = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgErrMailSend
        {
            // The public name is MsgErrMailSend, but it reads m_MsgErrMailError. The constant with
            // the matching name is KEY_MSG_ERR_MAIL_SEND.
            get { return m_MsgErrMailError; }
            // Writes m_MsgErrMailError, the same field the getter reads, even though the two names
            // differ.
            set { m_MsgErrMailError = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarOverWatchLineManualNotStart = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarOverWatchLineManualNotStart
        {
            // Returns m_MsgWarOverWatchLineManualNotStart. The name pairs with
            // KEY_MSG_WAR_OVER_WATCH_LINE_MANUAL_NOT_START.
            get { return m_MsgWarOverWatchLineManualNotStart; }
            set { m_MsgWarOverWatchLineManualNotStart = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarOverWatchTroubleManualNotStart = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarOverWatchTroubleManualNotStart
        {
            // Returns m_MsgWarOverWatchTroubleManualNotStart, the trouble version of the property
            // above.
            get { return m_MsgWarOverWatchTroubleManualNotStart; }
            set { m_MsgWarOverWatchTroubleManualNotStart = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarOverWatchDataNotFound = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarOverWatchDataNotFound
        {
            // Returns m_MsgWarOverWatchDataNotFound. The name pairs with
            // KEY_MSG_WAR_OVER_WATCH_DATA_NOT_FOUND.
            get { return m_MsgWarOverWatchDataNotFound; }
            set { m_MsgWarOverWatchDataNotFound = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgOverWatchRecordExist = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgOverWatchRecordExist
        {
            // Returns m_MsgOverWatchRecordExist. The name pairs with
            // KEY_MSG_OVER_WATCH_RECORD_EXIST.
            get { return m_MsgOverWatchRecordExist; }
            set { m_MsgOverWatchRecordExist = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgOverWatchRecordList = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgOverWatchRecordList
        {
            // Returns m_MsgOverWatchRecordList. The name pairs with
            // KEY_MSG_OVER_WATCH_RECORD_LIST.
            get { return m_MsgOverWatchRecordList; }
            set { m_MsgOverWatchRecordList = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarVDTerminalNotFound = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarVdTerminalNotFound
        {
            // The property is written MsgWarVdTerminalNotFound, and its field is written
            // m_MsgWarVDTerminalNotFound with "VD" in capitals. C# names are case-sensitive, so
            // use the exact spelling.
            get { return m_MsgWarVDTerminalNotFound; }
            set { m_MsgWarVDTerminalNotFound = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarVdDataNotFound = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarVdDataNotFound
        {
            // Returns m_MsgWarVdDataNotFound. This field is separate from m_MsgWarVdDataNotSelect.
            get { return m_MsgWarVdDataNotFound; }
            set { m_MsgWarVdDataNotFound = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarListUpdate = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarListUpdate
        {
            // Returns m_MsgWarListUpdate. The name pairs with KEY_MSG_WAR_LIST_UPDATE.
            get { return m_MsgWarListUpdate; }
            set { m_MsgWarListUpdate = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarTerminalNumberDuplicate = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarTerminalNumberDuplicate
        {
            // Returns m_MsgWarTerminalNumberDuplicate. It is kept apart from the IP-duplicate text
            // further down.
            get { return m_MsgWarTerminalNumberDuplicate; }
            set { m_MsgWarTerminalNumberDuplicate = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgConfAddressImport = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgConfAddressImport
        {
            // Returns m_MsgConfAddressImport. The property name uses Conf, while the constant with
            // a similar name is KEY_MSG_COMP_ADDRESS_IMPORT.
            get { return m_MsgConfAddressImport; }
            set { m_MsgConfAddressImport = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgErrAddressImport = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgErrAddressImport
        {
            // Returns m_MsgErrAddressImport. The name pairs with KEY_MSG_ERR_ADDRESS_IMPORT.
            get { return m_MsgErrAddressImport; }
            set { m_MsgErrAddressImport = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarTerminalIPDuplicate = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarTerminalIPDuplicate
        {
            // Returns m_MsgWarTerminalIPDuplicate. The name pairs with
            // KEY_MSG_WAR_TERMINAL_IP_DUPLICATE.
            get { return m_MsgWarTerminalIPDuplicate; }
            set { m_MsgWarTerminalIPDuplicate = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgErrAddressMaxOver = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgErrAddressMaxOver
        {
            // Returns m_MsgErrAddressMaxOver. The closest constant by name is
            // KEY_MSG_WAR_TERMINAL_MAX_OVER.
            get { return m_MsgErrAddressMaxOver; }
            set { m_MsgErrAddressMaxOver = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarAddressIsNot = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarAddressIsNot
        {
            // Returns m_MsgWarAddressIsNot. The name pairs with KEY_MSG_WAR_ADDRESS_ISNOT.
            get { return m_MsgWarAddressIsNot; }
            set { m_MsgWarAddressIsNot = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgErrAddressNoExport = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgErrAddressNoExport
        {
            // Returns m_MsgErrAddressNoExport. This is a different field from
            // m_MsgConfNoAddressExport, which sits behind MsgErrNoAddressNoExport.
            get { return m_MsgErrAddressNoExport; }
            set { m_MsgErrAddressNoExport = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgConfAddressExport = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgConfAddressExport
        {
            // Returns m_MsgConfAddressExport. No KEY constant in this class has a matching name.
            get { return m_MsgConfAddressExport; }
            set { m_MsgConfAddressExport = value; }
        }

        /// <summary>
        /// This is the field behind MsgConfImportFinish. It has no summary of its own but starts as
        /// String.Empty, as the others do.
        /// </summary>
        private static string m_MsgConfImportFinish = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgConfImportFinish
        {
            // Returns m_MsgConfImportFinish. The closest constant by name is
            // KEY_MSG_COMP_IMPORT_FINISH.
            get { return m_MsgConfImportFinish; }
            set { m_MsgConfImportFinish = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgConfExportFinish = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgConfExportFinish
        {
            // Returns m_MsgConfExportFinish. Compare KEY_MSG_COMP_EXPORT_FINISH.
            get { return m_MsgConfExportFinish; }
            set { m_MsgConfExportFinish = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgConfDeleteFinish = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgConfDeleteFinish
        {
            // Returns m_MsgConfDeleteFinish. Compare KEY_MSG_COMP_DELETE_FINISH.
            get { return m_MsgConfDeleteFinish; }
            set { m_MsgConfDeleteFinish = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgConfSaveFinish = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgConfSaveFinish
        {
            // Returns m_MsgConfSaveFinish. Compare KEY_MSG_COMP_SAVE_FINISH.
            get { return m_MsgConfSaveFinish; }
            set { m_MsgConfSaveFinish = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgConfNoAddressExport = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgErrNoAddressNoExport
        {
            // The property is MsgErrNoAddressNoExport, but its field is m_MsgConfNoAddressExport.
            // Do not confuse it with MsgErrAddressNoExport, which has its own field.
            get { return m_MsgConfNoAddressExport; }
            // Writes m_MsgConfNoAddressExport, the same field the getter above reads.
            set { m_MsgConfNoAddressExport = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarDelTermNotSelect = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarDelTermNotSelect
        {
            // Returns m_MsgWarDelTermNotSelect. The name pairs with
            // KEY_MSG_WAR_DEL_TERM_NOT_SELECT.
            get { return m_MsgWarDelTermNotSelect; }
            set { m_MsgWarDelTermNotSelect = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgConfDelTerm = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgConfDelTerm
        {
            // Returns m_MsgConfDelTerm. The name pairs with KEY_MSG_CONF_DEL_TERM.
            get { return m_MsgConfDelTerm; }
            set { m_MsgConfDelTerm = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarEnginnerMailSendTest = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarEnginnerMailSendTest
        {
            // Returns m_MsgWarEnginnerMailSendTest. The property and field are spelled Enginner,
            // while the constants spell it ENGINEERING, so a search must use both spellings.
            get { return m_MsgWarEnginnerMailSendTest; }
            set { m_MsgWarEnginnerMailSendTest = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgCompEnginnerMailSendTest = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgCompEnginnerMailSendTest
        {
            // Returns m_MsgCompEnginnerMailSendTest. This is separate from the War text for the
            // same test.
            get { return m_MsgCompEnginnerMailSendTest; }
            set { m_MsgCompEnginnerMailSendTest = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarEnginnerInputData = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarEnginnerInputData
        {
            // Returns m_MsgWarEnginnerInputData. Compare KEY_MSG_WAR_ENGINEERING_INPUT_DATA.
            get { return m_MsgWarEnginnerInputData; }
            set { m_MsgWarEnginnerInputData = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarEnginnerNoInput = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarEnginnerNoInput
        {
            // Returns m_MsgWarEnginnerNoInput. Compare KEY_MSG_WAR_ENGINEERING_NO_INPUT.
            get { return m_MsgWarEnginnerNoInput; }
            set { m_MsgWarEnginnerNoInput = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgErrEngineeringMailServer = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgErrEngineeringMailServer
        {
            // Returns m_MsgErrEngineeringMailServer. Here the property spells it Engineering,
            // unlike the four Enginner properties above.
            get { return m_MsgErrEngineeringMailServer; }
            set { m_MsgErrEngineeringMailServer = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgErrEngineeringMailAuth = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgErrEngineeringMailAuth
        {
            // Returns m_MsgErrEngineeringMailAuth. The name pairs with
            // KEY_MSG_ERR_ENGINEERING_MAIL_AUTH.
            get { return m_MsgErrEngineeringMailAuth; }
            set { m_MsgErrEngineeringMailAuth = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgErrEngineeringMailIndispensable = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgErrEngineeringMailIndispensable
        {
            // Returns m_MsgErrEngineeringMailIndispensable. The name pairs with
            // KEY_MSG_ERR_ENGINEERING_MAIL_INDISPENSABLE.
            get { return m_MsgErrEngineeringMailIndispensable; }
            set { m_MsgErrEngineeringMailIndispensable = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarSystemSetting1 = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarSystemSetting1
        {
            // The properties use War (MsgWarSystemSetting1 to 4), while the constants use CONF
            // (KEY_MSG_CONF_SYSTEM_SETTING1 to 4). Each numbered property has its own field.
            get { return m_MsgWarSystemSetting1; }
            set { m_MsgWarSystemSetting1 = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarSystemSetting2 = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarSystemSetting2
        {
            // Returns only the second numbered system-setting text.
            get { return m_MsgWarSystemSetting2; }
            set { m_MsgWarSystemSetting2 = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarSystemSetting3 = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarSystemSetting3
        {
            // Returns only the third numbered system-setting text, which is empty until set.
            get { return m_MsgWarSystemSetting3; }
            set { m_MsgWarSystemSetting3 = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarSystemSetting4 = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarSystemSetting4
        {
            // Returns m_MsgWarSystemSetting4, the last of the four.
            get { return m_MsgWarSystemSetting4; }
            set { m_MsgWarSystemSetting4 = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarConstCompany = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarConstCompany
        {
            // Returns m_MsgWarConstCompany. Compare KEY_MSG_CONF_CONST_COMPANY.
            get { return m_MsgWarConstCompany; }
            set { m_MsgWarConstCompany = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarCreateCompany = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarCreateCompany
        {
            // Returns m_MsgWarCreateCompany. Compare KEY_MSG_CONF_CREATE_COMPANY.
            get { return m_MsgWarCreateCompany; }
            set { m_MsgWarCreateCompany = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarCallCompany = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarCallCompany
        {
            // Returns m_MsgWarCallCompany. Compare KEY_MSG_CONF_CALL_COMPANY.
            get { return m_MsgWarCallCompany; }
            set { m_MsgWarCallCompany = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarAddressSetting1 = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarAddressSetting1
        {
            // Returns m_MsgWarAddressSetting1. The constants for this pair are
            // KEY_MSG_CONF_ADDRESS_SETTING1 and KEY_MSG_CONF_ADDRESS_SETTING2.
            get { return m_MsgWarAddressSetting1; }
            set { m_MsgWarAddressSetting1 = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgWarAddressSetting2 = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgWarAddressSetting2
        {
            // Returns m_MsgWarAddressSetting2, which is independent of the first address-setting
            // text.
            get { return m_MsgWarAddressSetting2; }
            set { m_MsgWarAddressSetting2 = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgEdit = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgEdit
        {
            // Returns m_MsgEdit. The property has no number, while its constant KEY_MSG_EDIT_01
            // carries the suffix 01.
            get { return m_MsgEdit; }
            set { m_MsgEdit = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgTrans = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgTrans
        {
            // Returns m_MsgTrans. The name pairs with KEY_MSG_TRANS. It is separate from the two
            // video-download texts below, even though they share the Trans prefix.
            get { return m_MsgTrans; }
            set { m_MsgTrans = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgTransVideoDownload = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgTransVideoDownload
        {
            // Returns m_MsgTransVideoDownload. The name pairs with KEY_MSG_TRANS_VIDEO_DOWNLOAD.
            get { return m_MsgTransVideoDownload; }
            set { m_MsgTransVideoDownload = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgTransVideoDownloadCount = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgTransVideoDownloadCount
        {
            // Returns m_MsgTransVideoDownloadCount. The class does no formatting, so any count
            // placeholder in the stored text reaches the caller unchanged.
            get { return m_MsgTransVideoDownloadCount; }
            set { m_MsgTransVideoDownloadCount = value; }
        }

        /// <summary>
        /// メッセージキー
        /// </summary>
        private static string m_MsgTransOverWatchClose = String.Empty;
        /// <summary>
        /// メッセージキー
        /// </summary>
        public static string MsgTransOverWatchClose
        {
            // Returns m_MsgTransOverWatchClose, the last property in the class. The name pairs
            // with KEY_MSG_TRANS_OVERWATCH_CLOSE.
            get { return m_MsgTransOverWatchClose; }
            // Like every setter here, this stores the value unchecked into a static field, and the
            // next read anywhere in the process returns it.
            set { m_MsgTransOverWatchClose = value; }
        }
        #endregion
        #endregion
    }
}
