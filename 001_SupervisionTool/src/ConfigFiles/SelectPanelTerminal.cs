using System.Xml.Serialization;

namespace SupervisionTool.ConfigFiles
{
   /// <summary>
    /// 端末の入力状態保持クラス
    /// </summary>
    public class SelectPanelTerminal
    {
        /// <summary>端末番号格納領域</summary>
        private string m_TerminalNumber = string.Empty;
        /// <summary>端末番号情報を取得・設定します。</summary>
        public string TerminalNumber { get { return m_TerminalNumber; } set { m_TerminalNumber = value; } }

        /// <summary>端末種別格納領域</summary>
        private string m_DeviceType = string.Empty;
        /// <summary>端末種別情報を取得・設定します。</summary>
        public string DeviceType { get { return m_DeviceType; } set { m_DeviceType = value; } }

        /// <summary>通報先2選択フラグ格納領域</summary>
        private int m_SelectCopyIndex = -1;
        /// <summary>通報先2選択フラグ情報を取得・設定します。</summary>
        public int SelectCopyIndex { get { return m_SelectCopyIndex; } set { m_SelectCopyIndex = value; } }

        /// <summary>全ユニットコピーフラグ格納領域</summary>
        private bool m_AllCopy = true;
        /// <summary>全ユニットコピーフラグ情報を取得・設定します。</summary>
        public bool AllCopy { get { return m_AllCopy; } set { m_AllCopy = value; } }

        /// <summary>端末種別コピーチェック格納領域</summary>
        private bool m_DeviceTypeCopy = false;
        /// <summary>端末種別コピーチェック情報を取得・設定します。</summary>
        public bool DeviceTypeCopy { get { return m_DeviceTypeCopy; } set { m_DeviceTypeCopy = value; } }
    }
}
