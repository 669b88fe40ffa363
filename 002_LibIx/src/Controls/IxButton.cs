using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LibIx.Controls
{
    /// <summary>ボタン</summary>
    /// <remarks>標準デザインの背景色を再現する為透明にしている</remarks>
    public class IxButton : Button
    {
        #region 内部プロパティ

        /// <summary>デフォルト背景色を使用</summary>
        public new bool UseVisualStyleBackColor
        {
            // While IsValbetoStyle is true this always reports true, so the setter's value is
            // only kept for when the standard style is turned off.
            get { return this.IsValbetoStyle || base.UseVisualStyleBackColor; }
            set { base.UseVisualStyleBackColor = value; }
        }
        /// <summary>デフォルト背景色</summary>
        private readonly Color DEFAULT_BACK_COLOR = Color.Transparent;
        /// <summary>デフォルト背景色を使用</summary>
        private const bool DEFAULT_USE_VISUAL_STYLE_BACK_COLOR = true;

        #endregion
        #region 外部プロパティ

        /// <summary>標準スタイルを使用</summary>
        /// <remarks>標準デザインで使用する</remarks>
        [DefaultValue(true)]
        public bool IsValbetoStyle { get; set; } = true;
        /// <summary>背景色</summary>
        public override Color BackColor
        {
            // In the standard style the stored color is ignored and Transparent is returned; a
            // value set here takes effect only after IsValbetoStyle becomes false.
            get { return this.IsValbetoStyle ? this.DEFAULT_BACK_COLOR : base.BackColor; }
            set { base.BackColor = value; }
        }

        #endregion
    }
}
