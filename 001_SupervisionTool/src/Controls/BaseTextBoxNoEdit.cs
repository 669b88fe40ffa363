/*
 * Text box with the same KeyName and InputMask properties as BaseTextBox but no TextChanged
 * handler, so a change to its text, by the user or by code, never touches SSCommon.g_EditFlag.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace SupervisionTool.Controls
{
    /// <summary>
    /// 入力用テキストボックス（編集フラグを立てない）
    /// </summary>
    public class BaseTextBoxNoEdit : TextBox
    {
        private string m_KeyName = "";                                  // 項目のキー名称
        [
            Category("データ"),
            Description("項目のキー名称")
        ]
        public string KeyName { get { return m_KeyName; } set { m_KeyName = value; } }

        private string m_InputMask = "";                                // 入力マスク
        [
            Category("データ"),
            Description("入力マスク")
        ]
        public string InputMask { get { return m_InputMask; } set { m_InputMask = value; } }
    }
}
