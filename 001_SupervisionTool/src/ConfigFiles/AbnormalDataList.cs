namespace SupervisionTool.ConfigFiles
{
    /// <summary>
    /// 端末1台分の監視結果（文字列は null でなく空文字で始まる）
    /// </summary>
    public class AbnormalDataList
    {
        /// <summary>端末番号（ノード番号）</summary>
        public string TerminalNumber { get; set; } = string.Empty;

        /// <summary>IPアドレス</summary>
        public string IPAddress { get; set; } = string.Empty;

        /// <summary>結果種別（"a":異常 / "b":未検出 / "c":通信不可）</summary>
        public string ResultType { get; set; } = string.Empty;

        /// <summary>正常</summary>
        public bool Success { get; set; }

        /// <summary>プログラム（"1":正常 / "2":異常 / "3":未使用）</summary>
        public string ProgramTrouble { get; set; } = string.Empty;

        /// <summary>スピーカ・マイク</summary>
        public string SpeakerMicTrouble { get; set; } = string.Empty;

        /// <summary>呼出しボタン1</summary>
        public string CallButton1Trouble { get; set; } = string.Empty;

        /// <summary>呼出しボタン2</summary>
        public string CallButton2Trouble { get; set; } = string.Empty;

        /// <summary>呼出しボタン3</summary>
        public string CallButton3Trouble { get; set; } = string.Empty;

        /// <summary>復旧ボタン1</summary>
        public string RestorationButton1Trouble { get; set; } = string.Empty;

        /// <summary>復旧ボタン2</summary>
        public string RestorationButton2Trouble { get; set; } = string.Empty;

        /// <summary>復旧ボタン3</summary>
        public string RestorationButton3Trouble { get; set; } = string.Empty;

        /// <summary>オプション入力1</summary>
        public string OptionIn1Trouble { get; set; } = string.Empty;

        /// <summary>オプション入力2</summary>
        public string OptionIn2Trouble { get; set; } = string.Empty;

        /// <summary>オプション入力3</summary>
        public string OptionIn3Trouble { get; set; } = string.Empty;

        /// <summary>オプション入力4</summary>
        public string OptionIn4Trouble { get; set; } = string.Empty;

        /// <summary>オプション入力5</summary>
        public string OptionIn5Trouble { get; set; } = string.Empty;

        /// <summary>オプション入力6</summary>
        public string OptionIn6Trouble { get; set; } = string.Empty;
    }
}
