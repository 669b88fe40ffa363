namespace SupervisionTool.ConfigFiles
{
    /// <summary>
    /// 一覧の列スタイル（ListHeaderStyle_&lt;言語&gt;.XML の1列）
    /// </summary>
    public class ListHeaderStyle
    {
        /// <summary>列幅</summary>
        public int Width { get; set; }

        /// <summary>表示する</summary>
        public bool Visible { get; set; } = true;

        /// <summary>必須列（常に表示する）</summary>
        public bool Indispensable { get; set; }
    }
}
