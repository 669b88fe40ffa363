/*
 * Extension that hides a text box's characters behind SSConst.PASSWORD_CHAR and turns off its
 * keyboard shortcuts, so the text cannot be copied out or pasted in by shortcut key.
 */
using System.Windows.Forms;
using SupervisionTool.Commons;

namespace SupervisionTool.Controls
{
    /// <summary>
    /// テキストボックスの拡張メソッド
    /// </summary>
    public static class TextBoxExtensions
    {
        /// <summary>
        /// パスワード入力モードにする（入力文字を伏せ、コピー・貼り付けのショートカットを無効にする）
        /// </summary>
        public static void SetPasswordInputMode(this TextBox textBox)
        {
            textBox.PasswordChar = SSConst.PASSWORD_CHAR;
            textBox.ShortcutsEnabled = false;
        }
    }
}
