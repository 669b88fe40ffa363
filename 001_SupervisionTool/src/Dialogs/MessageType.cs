namespace SupervisionTool.Dialogs
{
    /// <summary>
    /// メッセージ種別
    /// </summary>
    public enum MessageType
    {
        /// <summary>照査監視終了</summary>
        LineWatchEnd = 0,
        /// <summary>トラブル監視終了</summary>
        TroubleWatchEnd = 1,
        /// <summary>照査監視異常発生</summary>
        LineWatchAbnormal = 2,
        /// <summary>トラブル監視異常発生</summary>
        TroubleWatchAbnormal = 3,
        /// <summary>監視エラー発生</summary>
        ExceptionOccurrence = 4,
    }
}
