/*
 * Keeps the screen text in static, process-wide state: one private dictionary holds texts for any
 * key, and a long set of typed static string properties holds texts for fixed keys. All typed
 * properties and the combo box option list start out empty and are assigned from outside; nothing
 * in this class fills them. For the dictionary, Add stores or overwrites an entry, Get reads it
 * and falls back to the key itself, and Clear removes every entry. These three methods all lock
 * the same dictionary object, so calls from different threads run one at a time. The typed
 * properties and the combo box list are plain auto-properties with no locking, and Clear does not
 * touch them.
 */
using System.Collections.Generic;

namespace SupervisionTool.Commons
{
    /// <summary>
    /// 言語別文言の格納クラス（LanguageCommonが言語ファイルから設定する）
    /// </summary>
    public static class SSConstLanguage
    {
        /// <summary>
        /// 表示文言。型付きプロパティはLanguageCommonが既知のキーで設定し、
        /// それ以外のキーはAdd/Getで扱う。
        /// </summary>
        public static class LanguageData
        {
            /// <summary>型付きプロパティ以外の文言（キー名→文言）</summary>
            private static readonly Dictionary<string, string> m_dicText = new Dictionary<string, string>();

            /// <summary>
            /// 文言を追加する。同じキーは後の値で上書きする。
            /// </summary>
            public static void Add(string key, string text)
            {
                // The lock object is the private readonly dictionary itself, so it stays the same
                // object for the life of the process. Add, Get and Clear all lock on it, so a read
                // never runs while a write is changing or resizing the table. Dictionary is not
                // built to handle a write running alongside other reads or writes.
                lock (m_dicText)
                {
                    // The indexer assignment adds a new key or replaces the value of an existing
                    // one. Dictionary.Add would instead throw on a duplicate key, so loading the
                    // same key twice keeps the later value. A null key would make Dictionary
                    // throw, so it is stored under the empty string, and a null text is stored as
                    // empty. As a result, no stored value is ever null. For example, after
                    // Add("A", null), Get("A") returns "". After Add(null, "x") and then Add("",
                    // "y"), the single "" entry holds "y".
                    m_dicText[key ?? string.Empty] = text ?? string.Empty;
                }
            }

            /// <summary>
            /// 文言を取得する。未登録のキーはキー名をそのまま返す。
            /// </summary>
            public static string Get(string key)
            {
                // This takes the same lock as Add and Clear, so the lookup sees either the table
                // before a concurrent Add or Clear or the table after it, never a partly changed
                // one.
                lock (m_dicText)
                {
                    // This receives the stored value only when TryGetValue succeeds. On the
                    // fallback branch it is left at its default, and that value is not returned.
                    string text;
                    // A null key skips TryGetValue through short-circuit evaluation, because
                    // passing null would throw, and the method returns the empty string. Because
                    // of that, Get(null) returns "" even if a value was stored through Add(null,
                    // ...); that value can only be read with Get(""). A key that is not registered
                    // comes back unchanged: Get("MSG_X") with no entry returns "MSG_X", so the
                    // screen shows the key name instead of a blank. A registered key returns its
                    // stored text, which is never null because Add replaces null with "".
                    return (key != null && m_dicText.TryGetValue(key, out text)) ? text : (key ?? string.Empty);
                }
            }

            /// <summary>
            /// Add で追加した文言を消去する（型付きプロパティは次の読込で上書きされる）。
            /// </summary>
            public static void Clear()
            {
                // This uses the same lock as Add and Get, so clearing cannot overlap with a lookup
                // or an insertion on another thread.
                lock (m_dicText)
                {
                    // Only the dictionary entries are removed. The typed properties and
                    // ComboBoxItems.SysSettingTransMethod keep whatever was last assigned. After
                    // this call, Get returns the key itself for every key until Add fills the
                    // entries again. If a new set of texts is added without calling this first,
                    // any key missing from the new set keeps its old text rather than falling back
                    // to its key name.
                    m_dicText.Clear();
                }
            }

            /// <summary>文言（言語ファイルのキー DTL_CMN_RDO_YES）</summary>
            public static string DtlCommonRdoYes { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DTL_CMN_RDO_NO）</summary>
            public static string DtlCommonRdoNo { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DTL_CMN_BTN_MAIN_RETURN）</summary>
            public static string DtlCommonBtnMainReturn { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DTL_VALI_ALPHA_255）</summary>
            public static string DtlValidation_255 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DTL_VALI_NUM）</summary>
            public static string DtlValidation_NUM { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DTL_VALI_ALPHA_64）</summary>
            public static string DtlValidation_64 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DTL_VALI_ABL）</summary>
            public static string DtlValidation_ABL { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DTL_VALI_ALPHA_ABL）</summary>
            public static string DtlValidation_ALPHA_ABL { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DTL_VALI_AST1）</summary>
            public static string DtlValidation_AST1 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_SELECT）</summary>
            public static string GridCaptionSelect { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_TERM_NO）</summary>
            public static string GridCaptionTermNo { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_TERM_NAME）</summary>
            public static string GridCaptionTermName { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_LOCAION）</summary>
            public static string GridCaptionLocation { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_STATION_TYPE）</summary>
            public static string GridCaptionTermType { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_STATUS）</summary>
            public static string GridCaptionStatus { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_SUPERVISION_TERM_INFO）</summary>
            public static string GridCaptionSupervisionTermInfo { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_TROUBLE_INFO）</summary>
            public static string GridCaptionTroubleInfo { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_IP_ADDRESS）</summary>
            public static string GridCaptionIpAddress { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_TIME）</summary>
            public static string GridCaptionTime { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_MONITOR_TYPE）</summary>
            public static string GridCaptionMonitorType { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_RESULT）</summary>
            public static string GridCaptionResult { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_CHECK_ITEM）</summary>
            public static string GridCaptionCheckItem { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_ABNORMAL_POINT）</summary>
            public static string GridCaptionAbnormalPoint { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_SPEAKER_MIC）</summary>
            public static string GridCaptionSpeakerMic { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_PROGRAM）</summary>
            public static string GridCaptionProgram { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_CALL1）</summary>
            public static string GridCaptionCall1 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_CALL2）</summary>
            public static string GridCaptionCall2 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_CALL3）</summary>
            public static string GridCaptionCall3 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_RESTORATION1）</summary>
            public static string GridCaptionRestoration1 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_RESTORATION2）</summary>
            public static string GridCaptionRestoration2 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_RESTORATION3）</summary>
            public static string GridCaptionRestoration3 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_OPTION_IN1）</summary>
            public static string GridCaptionOptionIn1 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_OPTION_IN2）</summary>
            public static string GridCaptionOptionIn2 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_OPTION_IN3）</summary>
            public static string GridCaptionOptionIn3 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_OPTION_IN4）</summary>
            public static string GridCaptionOptionIn4 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_OPTION_IN5）</summary>
            public static string GridCaptionOptionIn5 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_OPTION_IN6）</summary>
            public static string GridCaptionOptionIn6 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_CASE_NO）</summary>
            public static string GridCaptionCaseNo { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_PAGE_NO）</summary>
            public static string GridCaptionPageNo { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_DATE）</summary>
            public static string GridCaptionDate { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_VIDEO_TIME）</summary>
            public static string GridCaptionVideoTime { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー GRID_FILENAME）</summary>
            public static string GridCaptionFileName { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MONITOR_LBL_DISPLAY_TITLE）</summary>
            public static string MonitorLblDisplayTitle { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MONITOR_LBL_LINEABNORMALTERLIST）</summary>
            public static string MonitorLblLineAbnormalTerList { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MONITOR_LBL_TROUBLETERLIST）</summary>
            public static string MonitorLblTroubleTerList { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MONITOR_BTN_WATCH_ALLFINISH）</summary>
            public static string MonitorBtnWatchAllFinish { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MONITOR_BTN_WATCH_ENABLE）</summary>
            public static string MonitorBtnWatchEnable { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MONITOR_BTN_MANUAL_LINEWATCH）</summary>
            public static string MonitorBtnManualLineWatch { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MONITOR_BTN_MANUAL_LINEWATCHFINISH）</summary>
            public static string MonitorBtnManualLineWatchFinish { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MONITOR_BTN_MANUAL_TROUBLEWATCH）</summary>
            public static string MonitorBtnManualTroubleWatch { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MONITOR_BTN_MANUAL_TROUBLEWATCHFINISH）</summary>
            public static string MonitorBtnManualTroubleWatchFinsh { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MONITOR_BTN_ADDRESS_LIST）</summary>
            public static string MonitorBtnAddressList { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MONITOR_BTN_ENGINEERING）</summary>
            public static string MonitorBtnEngineering { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MONITOR_BTN_ABNORMALWATCH_RECORD）</summary>
            public static string MonitorBtnAbnormalWatchRecord { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MONITOR_BTN_BACKGROUND_WORKER）</summary>
            public static string MonitorBtnBackgroundWorker { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MONITOR_BTN_SYSTEM_CLOSE）</summary>
            public static string MonitorBtnSystemClose { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー LOG_LBL_DISPLAY_TITLE）</summary>
            public static string Log_LblDisplayTitle { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー LOG_LBL_DATE_SELECT）</summary>
            public static string Log_LblDateSelect { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー LOG_LBL_YEAR）</summary>
            public static string Log_LblYear { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー LOG_LBL_MONTH）</summary>
            public static string Log_LblMonth { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー LOG_LBL_DAYS）</summary>
            public static string Log_LblDays { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー LOG_LBL_BTN_DISP）</summary>
            public static string Log_BtnDisp { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー LOG_LBL_TROUBLE_DISPLAY_TITLE）</summary>
            public static string Log_LblTroubleHistory { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー LOG_LBL_LINE_DISPLAY_TITLE）</summary>
            public static string Log_LblLineHistory { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_DISPLAY_TITLE）</summary>
            public static string EnviSetLblDisplayTitle { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_AUTOMATIC_WATCH）</summary>
            public static string EnviSetLblAutomaticWatch { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_LINEWATCH_TYPE）</summary>
            public static string EnviSetLblLineWatchType { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_LINEFIXEDTIME_DIRECTIONS）</summary>
            public static string EnviSetLblLineFixedTimeDirections { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_LINECYCLETIME_DIRECTIONS）</summary>
            public static string EnviSetLblLineCycleTimeDirections { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_TROUBLEWATCH_TYPE）</summary>
            public static string EnviSetLblTroubleWatchType { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_TROUBLEFIXEDTIME_DIRECTIONS）</summary>
            public static string EnviSetLblTroubleFixedTimeDirections { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_TROUBLECYCLETIME_DIRECTIONS）</summary>
            public static string EnviSetLblTroubleCycleTimeDirections { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_HOUR）</summary>
            public static string EnviSetLblHour { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MINUTE）</summary>
            public static string EnviSetLblMinute { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_WATCHRESULT_POPUP）</summary>
            public static string EnviSetLblWatchResultPopup { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_POPUP_TYPE）</summary>
            public static string EnviSetLblPopupType { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_WATCHRESULT_MAIL_SEND）</summary>
            public static string EnviSetLblWatchResultMailSend { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_WATCHRESULT_MAIL）</summary>
            public static string EnviSetLblWatchResultMail { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_RB_FIXEDTIME_WATCH）</summary>
            public static string EnviSetRbFixedTimeWatch { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_RB_CYCLE_WATCH）</summary>
            public static string EnviSetRbCycleWatch { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_RB_UNAUTOMATIC_WATCH）</summary>
            public static string EnviSetRbUnAutomaticWatch { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_RB_POPUP_SHOW）</summary>
            public static string EnviSetRbPopupShow { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_RB_POPUP_UNSHOW）</summary>
            public static string EnviSetRbPopupUnShow { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_RB_MAIL_SEND）</summary>
            public static string EnviSetRbMailSend { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_RB_MAIL_NOT_SEND）</summary>
            public static string EnviSetRbMailNotSend { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_TITLE）</summary>
            public static string EnviLblMailTitle { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SERVER）</summary>
            public static string EnviLblMailServer { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SERVER_NAME）</summary>
            public static string EnviLblMailServerName { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SERVER_PORT_NO）</summary>
            public static string EnviLblMailServerPortNo { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SERVER_ENCODE）</summary>
            public static string EnviLblMailServerEncode { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SERVER_RDO_NONE）</summary>
            public static string EnviLblMailServerRdoNone { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SERVER_RDO_TLS）</summary>
            public static string EnviLblMailServerRdoTls { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SERVER_RDO_STARTTLS）</summary>
            public static string EnviLblMailServerRdoStartTls { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_RDO_LOGIN）</summary>
            public static string EnviLblMailRdoLogin { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_RDO_CRAM）</summary>
            public static string EnviLblMailRdoCram { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_AUTHEN_SETTING）</summary>
            public static string EnviLblMailAuthenSetting { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_AUTHEN_SMTP）</summary>
            public static string EnviLblMailAuthenSmtp { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_AUTHEN_MODE）</summary>
            public static string EnviLblMailAuthenMode { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_AUTHEN_ID）</summary>
            public static string EnviLblMailAuthenId { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_AUTHEN_PASSWORD）</summary>
            public static string EnviLblMailAuthenPassword { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SUBMITADD）</summary>
            public static string EnviLblMailSubmitAdd { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SUBMITADD_1）</summary>
            public static string EnviLblMailSubmitAdd1 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SUBMITADD_2）</summary>
            public static string EnviLblMailSubmitAdd2 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SUBMITADD_3）</summary>
            public static string EnviLblMailSubmitAdd3 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SUBMITADD_ADMIN）</summary>
            public static string EnviLblMailSubmitAddAdmin { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER）</summary>
            public static string EnviLblMailSubmitTrigger { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_ADDRESS）</summary>
            public static string EnviLblMailSubmitTriggerAddress { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TITLE_1）</summary>
            public static string EnviLblMailSubmitTriggerTitle1 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TITLE_2）</summary>
            public static string EnviLblMailSubmitTriggerTitle2 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TITLE_3）</summary>
            public static string EnviLblMailSubmitTriggerTitle3 { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_LINE_NORMAL）</summary>
            public static string EnviLblMailSubmitTriggerLineNormal { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_LINE_ABNORMAL）</summary>
            public static string EnviLblMailSubmitTriggerLineAbnormal { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TROUBLE_NORMAL）</summary>
            public static string EnviLblMailSubmitTriggerTroubleNormal { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_TROUBLE_ABNORMAL）</summary>
            public static string EnviLblMailSubmitTriggerTroubleAbnormal { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_NAME）</summary>
            public static string EnviLblMailSubmitTriggerName { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SUBMITTRIGGER_SUBJECT）</summary>
            public static string EnviLblMailSubmitTriggerSubject { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_LBL_MAIL_SEND_TEST）</summary>
            public static string EnviLblMailSendTest { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_BTN_MAIL_SEND）</summary>
            public static string EnviBtnMailSend { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ENVIRONMENT_BTN_MAIL_APPLY）</summary>
            public static string EnviBtnMailApply { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ADDRESS_LBL_DISPLAY_TITLE）</summary>
            public static string AddressLblDisplayTitle { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ADDRESS_LBL_BOOKSELECT）</summary>
            public static string AddressLblFileSelect { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ADDRESS_LBL_BOOKFILE）</summary>
            public static string AddressLblFile { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ADDRESS_LBL_BOOKLIST）</summary>
            public static string AddressLblBookList { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ADDRESS_BTN_IMPORT）</summary>
            public static string AddressBtnImport { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ADDRESS_BTN_EXPORT）</summary>
            public static string AddressBtnExport { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー ADDRESS_BTN_DELETE）</summary>
            public static string AddressBtnDelete { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VIOSELECT_LBL_DISPLAY_TITLE）</summary>
            public static string VioSelectLblDisplayTitle { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VIOSELECT_LBL_TEXT）</summary>
            public static string VioSelectLblText { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VIOSELECT_LBL_TERLIST）</summary>
            public static string VioSelectLblLineAbnormalTerList { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VIOSELECT_BTN_NEXT）</summary>
            public static string VioSelectBtnNext { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VIODOWNLOAD_LBL_DISPLAY_TITLE）</summary>
            public static string VioDownloadLblDisplayTitle { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VIODOWNLOAD_LBL_TERNO）</summary>
            public static string VioDownloadLblTerNo { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VIODOWNLOAD_LBL_DATALIST）</summary>
            public static string VioDownloadLblDataList { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VIODOWNLOAD_LBL_NO_SELECT）</summary>
            public static string VioDownloadLblNoSelect { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VIODOWNLOAD_LBL_DESTINATION）</summary>
            public static string VioDownloadLblDestination { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VIODOWNLOAD_LBL_SPECIFY_FOLDER）</summary>
            public static string VioDownloadLblSpecifyFolder { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VIODOWNLOAD_BTN_LISTGET）</summary>
            public static string VioDownloadBtnListGet { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VIODOWNLOAD_BTN_FILE）</summary>
            public static string VioDownloadBtnFile { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VIODOWNLOAD_BTN_DOWNLOAD）</summary>
            public static string VioDownloadBtnDownload { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー POPUP_HISTORY）</summary>
            public static string PopupHistory { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー POPUP_ENVIRONMENT）</summary>
            public static string PopupEnvironment { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー POPUP_ADDRESSBOOK）</summary>
            public static string PopupAddressBook { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー POPUP_MONITOR）</summary>
            public static string PopupMonitor { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー POPUP_VIDEOFILE）</summary>
            public static string PopupVideoFile { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー POPUP_EXIT）</summary>
            public static string PopupExit { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_OPEN_PARENTHESES）</summary>
            public static string MailOpenParentheses { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_CLOSE_PARENTHESES）</summary>
            public static string MailCloseParenthesed { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_HYPHEN）</summary>
            public static string MailHyphen { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_PROGRAM）</summary>
            public static string MailProgram { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_TEST_OCCURRED）</summary>
            public static string MailTestOccurred { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_TEST_TERM_NO）</summary>
            public static string MailTestTermNo { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_TEST_TERM_NAME）</summary>
            public static string MailTestTermName { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_TEST_TERM_LOCATION）</summary>
            public static string MailTestTermLocation { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_LINE_OCCURRED_NORMAL）</summary>
            public static string MailLineOccurredNormal { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_LINE_OCCURRED_ABNORMAL）</summary>
            public static string MailLineOccurredAbnormal { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_EXECUTE_TERM_NO）</summary>
            public static string MailExecuteTermNo { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_EXECUTE_TERM_NAME）</summary>
            public static string MailExecuteTermName { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_EXECUTE_TERM_LOCATION）</summary>
            public static string MailExecuteTermLocation { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_ABNORMAL_TERM_NO）</summary>
            public static string MailAbnormalTermNo { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_ABNORMAL_TERM_NAME）</summary>
            public static string MailAbnormalTermName { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_ABNORMAL_TERM_LOCATION）</summary>
            public static string MailAbnormalTermLocation { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_TROUBLE_OCCURRED_NORMAL）</summary>
            public static string MailTroubleOccurredNormal { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_TROUBLE_OCCURRED_ABNORMAL）</summary>
            public static string MailTroubleOccurredAbnormal { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_ABNORMAL_PART）</summary>
            public static string MailAbnormalPart { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_SEND_TEST）</summary>
            public static string MailSendTest { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_SEND_TITLE_LINE_NORMAL）</summary>
            public static string MailSendTitleLineNormal { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_SEND_TITLE_LINE_ABNORMAL）</summary>
            public static string MailSendTitleLineAbnormal { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_SEND_TITLE_TROUBLE_NORMAL）</summary>
            public static string MailSendTitleTroubleNormal { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIL_SEND_TITLE_TROUBLE_ABNORMAL）</summary>
            public static string MailSendTitleTroubleAbnormal { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_CMN_BTN_LOGIN）</summary>
            public static string DlgCommonBtnLogin { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_CMN_BTN_FINISH）</summary>
            public static string DlgCommonBtnFinish { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_CMN_BTN_CANCEL）</summary>
            public static string DlgCommonBtnCancel { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_CMN_BTN_BACK）</summary>
            public static string DlgCommonBtnBack { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_CMN_BTN_SKIP）</summary>
            public static string DlgCommonBtnSkip { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_CMN_BTN_BULK_SELECT）</summary>
            public static string DlgCommonBtnBulkSelect { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_CMN_BTN_BULK_RELEASE）</summary>
            public static string DlgCommonBtnBulkRelease { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_CMN_BTN_REGISTER）</summary>
            public static string DlgCommonBtnRegister { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_CMN_BTN_TERM_NO_SELECT）</summary>
            public static string DlgCommonBtnTermNoSelect { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_CMN_BTN_CLOSE）</summary>
            public static string DlgCommonBtnClose { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_CMN_LBL_TERMLIST）</summary>
            public static string DlgCommonLblTermList { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_CMN_BTN_ALLCANCEL）</summary>
            public static string DlgCommonBtnAllCancel { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_CMN_LBL_REQUIRED_MARK）</summary>
            public static string DlgCommonLblReqMark { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_CMN_BTN_YES）</summary>
            public static string DlgCommonBtnYes { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_CMN_BTN_NO）</summary>
            public static string DlgCommonBtnNo { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_CMN_LBL_ESSENTIAL_ITEM）</summary>
            public static string DlgCommonLblEssentialItem { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_TITLE_LOGIN）</summary>
            public static string DlgTitleLogin { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_TITLE_FILE_LOAD_SELECT）</summary>
            public static string TitleFileLoadSelect { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DLG_TITLE_EXPORT）</summary>
            public static string DlgTitleExport { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー LOGIN_LBL_DISPLAY_TITLE）</summary>
            public static string LoginLblDisplayTitle { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー LOGIN_LBL_ID）</summary>
            public static string LoginLblId { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー LOGIN_LBL_PASSWORD）</summary>
            public static string LoginLblPassword { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SELTERM_LBL_DISPLAY_TITLE_LINE_WATCH）</summary>
            public static string SelTermLblDisplayTitleLineWatch { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SELTERM_LBL_DISPLAY_TITLE_TROUBLE_WATCH）</summary>
            public static string SelTermLblDisplayTitleTroubleWatch { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SELTERM_LBL_TER_SELECT）</summary>
            public static string SelTermLblTerSelect { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SELTERM_BTN_EXECUTION）</summary>
            public static string SelTermBtnExecution { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SYS_LBL_DISPLAY_TEXT）</summary>
            public static string SysLblDisplayTitle { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SYS_LBL_SOFTWARE_SETTING_GROUP）</summary>
            public static string SysLblSoftwareSettingGroup { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SYS_LBL_ID_PASSWORD_SETTING）</summary>
            public static string SysLblIdPasswordSetting { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SYS_LBL_ADMIN_ID）</summary>
            public static string SysLblAdminId { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SYS_LBL_ADMIN_PASS）</summary>
            public static string SysLblAdminPass { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SYS_LBL_ADMIN_PASS_CONFIRM）</summary>
            public static string SysLblAdminPassConfirm { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SYS_LBL_SYSTEM_SETTING_GROUP）</summary>
            public static string SysLblSystemSettingGroup { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SYS_LBL_SYS_NAME）</summary>
            public static string SysLblSysName { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SYS_LBL_COMMUNICATION）</summary>
            public static string SysLblCommunication { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SYS_LBL_REFERENCE_INPUT）</summary>
            public static string SysLblReferenceInput { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SYS_LBL_COMP）</summary>
            public static string SysLblComp { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SYS_LBL_DATA）</summary>
            public static string SysLblData { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SYS_LBL_CALL）</summary>
            public static string SysLblCall { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー SYS_BTN_OK）</summary>
            public static string SysBtnOK { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VER_LBL_DISPLAY_TITLE）</summary>
            public static string VerLblDisplayTitle { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VER_LBL_VERSION）</summary>
            public static string VerLblVersion { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VER_LBL_REFERENCE_INPUT）</summary>
            public static string VerLblReferenceInput { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VER_LBL_COPYRIGHT）</summary>
            public static string VerLblCopyright { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー VER_LBL_ALLRIGHTS）</summary>
            public static string VerLblAllRights { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー CMN_MESSAGE_CAPTION）</summary>
            public static string CmnMessageCaption { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー CMN_MAIN_CAPTION）</summary>
            public static string CmnMainCaption { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIN_TITLE_ADDRESS_CREATE）</summary>
            public static string MainTitleAddressCreate { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIN_TITLE_ABNORMAL）</summary>
            public static string MainTitleAbnormal { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIN_TITLE_ABNORMAL_RECORD）</summary>
            public static string MainTitleAbnormalRecord { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIN_TITLE_FUCN_SETTING）</summary>
            public static string MainTitleEnvSetting { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIN_TITLE_VD_SELECT_TER）</summary>
            public static string MainTitleVideoTermSelect { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー MAIN_TITLE_VIDEO_DOWNLOAD）</summary>
            public static string MainTitleVideoDownload { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー FILTER_TXT_FILE_SELECT）</summary>
            public static string DlgFilterTxtSelectDialog { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー DEFAULT_TXT_FILE_NAME）</summary>
            public static string DlgDefaultTxtFileName { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー CONTEXT_COPY）</summary>
            public static string ContextCopy { get; set; } = string.Empty;

            /// <summary>文言（言語ファイルのキー CONTEXT_PASTE）</summary>
            public static string ContextPaste { get; set; } = string.Empty;
        }

        /// <summary>
        /// コンボボックスの選択肢（ComboItems_&lt;言語&gt;.XML から SSCommon.IsComboBoxItemsFileLoad が設定する）
        /// </summary>
        public static class ComboBoxItems
        {
            /// <summary>通信方式（値は "IPv4" / "IPv6"）</summary>
            public static List<string> SysSettingTransMethod { get; set; } = new List<string>();
        }
    }
}
