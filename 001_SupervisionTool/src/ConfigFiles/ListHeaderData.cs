namespace SupervisionTool.ConfigFiles
{
    /// <summary>
    /// 一覧の列見出し（ListHeaderCaption_&lt;言語&gt;.XML の1列、ROW1〜ROW5）
    /// </summary>
    public class ListHeaderData
    {
        /// <summary>列のキー名</summary>
        public string KeyName { get; set; } = string.Empty;

        /// <summary>見出し1段目</summary>
        public string Code1 { get; set; } = string.Empty;

        /// <summary>見出し2段目</summary>
        public string Code2 { get; set; } = string.Empty;

        /// <summary>見出し3段目</summary>
        public string Code3 { get; set; } = string.Empty;

        /// <summary>見出し4段目</summary>
        public string Code4 { get; set; } = string.Empty;

        /// <summary>見出し5段目</summary>
        public string Code5 { get; set; } = string.Empty;
    }
}
