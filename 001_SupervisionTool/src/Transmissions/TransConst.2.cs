namespace SupervisionTool.Transmissions
{
    public partial class TransConst
    {
        /// <summary>
        /// 端末確認の戻り値（NetworkCommon.FAULT_ABNORMAL_RESULT と同じ値）
        /// </summary>
        public enum Retver
        {
            /// <summary>エラー（リトライしない）</summary>
            WARNING_ERROR = (int)NetworkCommon.FAULT_ABNORMAL_RESULT.RESULT_FAILD,
        }

        /// <summary>
        /// 端末の部位（TERM_INFO_* と同じビット値、g_dicTermInfoMessage のキー）
        /// </summary>
        public enum Terminal : ushort
        {
            /// <summary>親機・子機ユニット（DLD系の異常はプログラム端末として扱う）</summary>
            MasterSlaveUnit = TERM_INFO_PROGRAM,
            /// <summary>スピーカ・マイク</summary>
            SpeakerMic = TERM_INFO_SPEAKER_MIC,
            /// <summary>プログラム</summary>
            Program1 = TERM_INFO_PROGRAM,
            /// <summary>呼出しボタン1</summary>
            CallButton1 = TERM_INFO_CALL_BUTTON1,
            /// <summary>呼出しボタン2</summary>
            CallButton2 = TERM_INFO_CALL_BUTTON2,
            /// <summary>呼出しボタン3</summary>
            CallButton3 = TERM_INFO_CALL_BUTTON3,
            /// <summary>復旧ボタン1</summary>
            RestorationButton1 = TERM_INFO_RESTORATION_BUTTON1,
            /// <summary>復旧ボタン2</summary>
            RestorationButton2 = TERM_INFO_RESTORATION_BUTTON2,
            /// <summary>復旧ボタン3</summary>
            RestorationButton3 = TERM_INFO_RESTORATION_BUTTON3,
            /// <summary>オプション入力1</summary>
            OptionIn1 = TERM_INFO_OPTION_IN1,
            /// <summary>オプション入力2</summary>
            OptionIn2 = TERM_INFO_OPTION_IN2,
            /// <summary>オプション入力3</summary>
            OptionIn3 = TERM_INFO_OPTION_IN3,
            /// <summary>オプション入力4</summary>
            OptionIn4 = TERM_INFO_OPTION_IN4,
            /// <summary>オプション入力5</summary>
            OptionIn5 = TERM_INFO_OPTION_IN5,
            /// <summary>オプション入力6</summary>
            OptionIn6 = TERM_INFO_OPTION_IN6,
        }

        /// <summary>
        /// 警報確認応答のエラー情報
        /// </summary>
        public enum Err
        {
            /// <summary>正常（エラーなし、WARNING_CONFIRM_NONE "00"）</summary>
            Normal = 0,
        }
    }
}
