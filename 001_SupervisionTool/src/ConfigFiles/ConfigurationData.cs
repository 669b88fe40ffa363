namespace SupervisionTool.ConfigFiles
{
    /// <summary>
    /// 監視条件（ConfigurationData.XML）
    /// </summary>
    public class ConfigurationData
    {
        /// <summary>回線故障常時監視種別 キー名</summary>
        public const string KEY_LINE_WATCH_TYPE = "LINE_WATCH_TYPE";

        /// <summary>機器障害常時監視種別 キー名</summary>
        public const string KEY_TROUBLE_WATCH_TYPE = "TROUBLE_WATCH_TYPE";

        /// <summary>回線故障常時監視種別（1,2:常時監視する / それ以外:しない）</summary>
        public int LineWatchType { get; set; }

        /// <summary>機器障害常時監視種別（1,2:常時監視する / それ以外:しない）</summary>
        public int TroubleWatchType { get; set; }
    }
}
