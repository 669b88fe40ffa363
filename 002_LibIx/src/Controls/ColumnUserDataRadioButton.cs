namespace LibIx.Controls
{
    /// <summary>ラジオボタンユーザーデータ</summary>
    /// <remarks>同じカラム内にあるラジオボタンを管理する</remarks>
    public sealed class ColumnUserDataRadioButton : IColumnUserDataIsRadioButton
    {
        #region 外部プロパティ

        /// <summary>安全チェックオフ状態</summary>
        /// <remarks>全てチェックオフになることを防ぐ</remarks>
        public bool IsSafetyUncheckAll { get; set; }

        #endregion
    }
}
