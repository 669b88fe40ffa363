/*
 * Radio button that carries a key name and a settings-file value, and raises SSCommon.g_EditFlag
 * when it becomes checked while control updates are on.
 */
using SupervisionTool.Commons;
using System;
using System.ComponentModel;

namespace SupervisionTool.Controls
{
    public class BaseRadioButton : System.Windows.Forms.RadioButton
    {
        /// <summary>
        /// KeyName
        /// </summary>
        private string m_KeyName = "";

        [Category("データ")]
        [Description("項目のキー名称")]
        public string KeyName
        {
            get { return m_KeyName; }
            set { m_KeyName = value; }
        }

        // 設定ファイル上の値
        private string m_Value;

        [Category("データ")]
        [Description("設定ファイル上の値")]
        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public BaseRadioButton()
        {
            this.CheckedChanged += BaseRadioButton_CheckedChanged;
        }

        /// <summary>
        /// Switching a group fires CheckedChanged on both buttons; only the one becoming checked
        /// sets the flag, and nothing happens while SSCommon.g_ControlUpdateValue is false.
        /// </summary>
        private void BaseRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                //自動更新
                if (!SSCommon.g_ControlUpdateValue) return;

                //自分がチェックされているなら
                if (!this.Checked) return;

                SSCommon.g_EditFlag = true;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
