/*
 * Text box that carries a key name and an input mask for the screens that fill it, and marks the
 * screen as edited when its text changes while the shared SSCommon.g_ControlUpdateValue flag is
 * true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SupervisionTool.Commons;

namespace SupervisionTool.Controls
{
    /// <summary>
    /// 入力用テキストボックス（利用者の変更で SSCommon.g_EditFlag を立てる）
    /// </summary>
    public class BaseTextBox : TextBox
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

        /// <summary>
        /// 変更ハンドラを登録する。
        /// </summary>
        public BaseTextBox()
        {
            this.TextChanged += new EventHandler(this.BaseTextBox_TextChanged);
        }

        /// <summary>
        /// 値変更：画面側がコードで値を設定している間（g_ControlUpdateValue = false）は編集扱いにしない
        /// </summary>
        private void BaseTextBox_TextChanged(object sender, EventArgs e)
        {
            // This handler only sets g_EditFlag and never clears it; while g_ControlUpdateValue is
            // false, a text change leaves g_EditFlag as it was.
            if (SSCommon.g_ControlUpdateValue == true) SSCommon.g_EditFlag = true;
        }
    }
}
