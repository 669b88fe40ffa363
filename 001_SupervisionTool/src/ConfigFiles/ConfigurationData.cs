/*
 * Holds the monitoring settings as key-to-text pairs in Values, with typed accessors over them.
 * GetValue and SetValue are the only paths into Values used here, and GetValue turns a null key, a
 * missing key or a null entry into an empty string, so callers never null-check.
 * CreateOverwatchThreadData combines three groups into a new OverwatchThreadData: the popup and
 * mail settings that both monitoring kinds share, the per-kind send-trigger flags, and the
 * per-kind mail subjects.
 */
using System.Collections.Generic;
using SupervisionTool.Commons;

namespace SupervisionTool.ConfigFiles
{
    /// <summary>
    /// 監視条件（ConfigurationData.XML）。環境設定画面の設定値をキー名（画面の項目の KeyName）ごとに持つ。
    /// 回線故障監視の時刻は WO_WATCH_DAY（曜日 0=日曜～6）/ WO_WATCH_HOUR / WO_WATCH_MINUTE、周期は
    /// WO_CYCLE_TIMER（ミリ秒）、機器障害監視は末尾に 2 の付いた同じキー。
    /// </summary>
    public class ConfigurationData
    {
        /// <summary>回線故障常時監視種別 キー名</summary>
        public const string KEY_LINE_WATCH_TYPE = "LINE_WATCH_TYPE";

        /// <summary>機器障害常時監視種別 キー名</summary>
        public const string KEY_TROUBLE_WATCH_TYPE = "TROUBLE_WATCH_TYPE";

        /// <summary>常時監視種別：しない</summary>
        public const int WATCH_TYPE_NONE = 0;

        /// <summary>常時監視種別：時刻指定監視</summary>
        public const int WATCH_TYPE_FIXED_TIME = 1;

        /// <summary>常時監視種別：周期監視</summary>
        public const int WATCH_TYPE_CYCLE = 2;

        /// <summary>回線故障監視の曜日 キー名（周期は SSConst.KEY_WO_CYCLE_TIMER、機器障害監視は KEY_WO_CYCLE_TIMER2）</summary>
        public const string KEY_WO_WATCH_DAY = SSConst.KEY_WO_WATCH_DAY;

        /// <summary>回線故障監視の時刻（時）キー名</summary>
        public const string KEY_WO_WATCH_HOUR = "WO_WATCH_HOUR";

        /// <summary>回線故障監視の時刻（分）キー名</summary>
        public const string KEY_WO_WATCH_MINUTE = "WO_WATCH_MINUTE";

        /// <summary>機器障害監視の曜日 キー名</summary>
        public const string KEY_WO_WATCH_DAY2 = "WO_WATCH_DAY2";

        /// <summary>機器障害監視の時刻（時）キー名</summary>
        public const string KEY_WO_WATCH_HOUR2 = "WO_WATCH_HOUR2";

        /// <summary>機器障害監視の時刻（分）キー名</summary>
        public const string KEY_WO_WATCH_MINUTE2 = "WO_WATCH_MINUTE2";

        /// <summary>異常結果のポップアップ表示 キー名</summary>
        public const string KEY_FU_POPUP_SHOW = "FU_POPUP_SHOW";

        /// <summary>SMTP暗号化方式 キー名（値は SSConst.VALUE_SMTP_CRYPT_*）</summary>
        public const string KEY_FU_SMTP_CRYPT_METHOD = "FU_SMTP_CRYPT_METHOD";

        /// <summary>SMTP認証 キー名（値は SSConst.VALUE_SMTP_AUTHENTICATION_*）</summary>
        public const string KEY_FU_SMTP_AUTHENTICATION = "FU_SMTP_AUTHENTICATION";

        /// <summary>SMTP認証方式 キー名（値は SSConst.VALUE_SMTP_AUTHMODE_*）</summary>
        public const string KEY_FU_SMTP_AUTH_MODE = "FU_SMTP_AUTH_MODE";

        /// <summary>送信トリガ 回線故障監視・正常 送り先アドレス1～3 キー名</summary>
        public static readonly string[] KEY_FU_LINE_NORMAL = { "FU_LINE_NORMAL_1", "FU_LINE_NORMAL_2", "FU_LINE_NORMAL_3" };

        /// <summary>送信トリガ 回線故障監視・異常 送り先アドレス1～3 キー名</summary>
        public static readonly string[] KEY_FU_LINE_ABNORMAL = { "FU_LINE_ABNORMAL_1", "FU_LINE_ABNORMAL_2", "FU_LINE_ABNORMAL_3" };

        /// <summary>送信トリガ 機器障害監視・正常 送り先アドレス1～3 キー名</summary>
        public static readonly string[] KEY_FU_TROUBLE_NORMAL = { "FU_TROUBLE_NORMAL_1", "FU_TROUBLE_NORMAL_2", "FU_TROUBLE_NORMAL_3" };

        /// <summary>送信トリガ 機器障害監視・異常 送り先アドレス1～3 キー名</summary>
        public static readonly string[] KEY_FU_TROUBLE_ABNORMAL = { "FU_TROUBLE_ABNORMAL_1", "FU_TROUBLE_ABNORMAL_2", "FU_TROUBLE_ABNORMAL_3" };

        /// <summary>有効（する）の値</summary>
        public const string VALUE_ON = "1";

        /// <summary>無効（しない）の値</summary>
        public const string VALUE_OFF = SSConst.VALUE_NO;

        /// <summary>設定値（キー名→値）。SMTP認証パスワードは平文（ファイル上は暗号化）</summary>
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>();

        /// <summary>回線故障常時監視種別（1,2:常時監視する / それ以外:しない）</summary>
        public int LineWatchType
        {
            // The value is stored as text, so the setter writes value.ToString() (2 becomes "2")
            // and the getter parses it back through SSCommon.TryParseInt32. An unset key reaches
            // the parser as an empty string.
            get { return SSCommon.TryParseInt32(GetValue(KEY_LINE_WATCH_TYPE)); }
            set { SetValue(KEY_LINE_WATCH_TYPE, value.ToString()); }
        }

        /// <summary>機器障害常時監視種別（1,2:常時監視する / それ以外:しない）</summary>
        public int TroubleWatchType
        {
            // Same text round trip as LineWatchType, but under the equipment-trouble key, so the
            // two watch types are set independently.
            get { return SSCommon.TryParseInt32(GetValue(KEY_TROUBLE_WATCH_TYPE)); }
            set { SetValue(KEY_TROUBLE_WATCH_TYPE, value.ToString()); }
        }

        /// <summary>設定値を取得する（無ければ空文字）</summary>
        public string GetValue(string strKeyName)
        {
            string value;
            // The null check must come first, because Dictionary.TryGetValue throws
            // ArgumentNullException on a null key. The ?? covers a null entry written straight
            // into the public Values dictionary, where SetValue is bypassed.
            return (strKeyName != null && Values.TryGetValue(strKeyName, out value)) ? (value ?? string.Empty) : string.Empty;
        }

        /// <summary>設定値を設定する</summary>
        public void SetValue(string strKeyName, string strValue)
        {
            // The indexer adds a new key or overwrites an existing one, so a repeated key keeps
            // only the last value. A null value is stored as an empty string, while a null key
            // throws ArgumentNullException.
            Values[strKeyName] = strValue ?? string.Empty;
        }

        /// <summary>
        /// 回線故障監視（bLine = true）または機器障害監視の監視スレッドデータを設定値から作る
        /// （Parent の g_sLineOverwatchThreadData / g_sTroubleOverwatchThreadData）
        /// </summary>
        public OverwatchThreadData CreateOverwatchThreadData(bool bLine)
        {
            // A fresh object is built on every call and nothing is cached, so later changes to
            // Values do not reach an object that was already returned.
            OverwatchThreadData data = new OverwatchThreadData();
            // Each flag is true only for the exact text "1"; an empty, missing or other value such
            // as "true" gives false.
            data.bPopupShow = GetValue(KEY_FU_POPUP_SHOW) == VALUE_ON;
            data.bMailSend = GetValue(SSConst.KEY_FU_MAIL_SEND) == VALUE_ON;
            data.strSMTPServerName = GetValue(SSConst.KEY_DATA_SMTP_SERVER_NAME);
            data.strSMTPServerPortNo = GetValue(SSConst.KEY_DATA_SMTP_PORT_NO);
            data.strSMTPCryptMethod = GetValue(KEY_FU_SMTP_CRYPT_METHOD);
            data.strSMTPAuthentication = GetValue(KEY_FU_SMTP_AUTHENTICATION);
            data.strSMTPAuthMode = GetValue(KEY_FU_SMTP_AUTH_MODE);
            data.strSMTPAuthID = GetValue(SSConst.KEY_DATA_AUTH_ID);
            data.strSMTPAuthPassword = GetValue(SSConst.KEY_DATA_AUTH_PASSWORD);
            data.strSMTPDstEmailAddr1 = GetValue(SSConst.KEY_DATA_DST_EMAIL_ADDR_1);
            data.strSMTPDstEmailAddr2 = GetValue(SSConst.KEY_DATA_DST_EMAIL_ADDR_2);
            data.strSMTPDstEmailAddr3 = GetValue(SSConst.KEY_DATA_DST_EMAIL_ADDR_3);
            data.strSMTPManagerEmailAddr = GetValue(SSConst.KEY_DATA_DST_EMAIL_ADMIN_ADDR);

            // bLine picks between parallel key arrays of three entries each, and indexes 0 to 2
            // pair with destination addresses 1 to 3 above.
            string[] normal = bLine ? KEY_FU_LINE_NORMAL : KEY_FU_TROUBLE_NORMAL;
            string[] abnormal = bLine ? KEY_FU_LINE_ABNORMAL : KEY_FU_TROUBLE_ABNORMAL;
            // For example, with bLine true and only FU_LINE_NORMAL_2 set to "1", blnSMTPNormal2 is
            // true and blnSMTPNormal1 and blnSMTPNormal3 are false.
            data.blnSMTPNormal1 = GetValue(normal[0]) == VALUE_ON;
            data.blnSMTPNormal2 = GetValue(normal[1]) == VALUE_ON;
            data.blnSMTPNormal3 = GetValue(normal[2]) == VALUE_ON;
            data.blnSMTPAbnormal1 = GetValue(abnormal[0]) == VALUE_ON;
            data.blnSMTPAbnormal2 = GetValue(abnormal[1]) == VALUE_ON;
            data.blnSMTPAbnormal3 = GetValue(abnormal[2]) == VALUE_ON;
            // The subjects follow the same bLine choice, and an unset subject comes through as an
            // empty string.
            data.strSMTPTitleNormal = GetValue(bLine ? SSConst.KEY_DATA_LINE_SUPERVISION_NORMAL_SUBJECT : SSConst.KEY_DATA_TROUBLE_SUPERVISION_NORMAL_SUBJECT);
            data.strSMTPTitleAbnormal = GetValue(bLine ? SSConst.KEY_DATA_LINE_SUPERVISION_ABNORMAL_SUBJECT : SSConst.KEY_DATA_TROUBLE_SUPERVISION_ABNORMAL_SUBJECT);
            return data;
        }
    }
}
