namespace LibIx.Controls
{
    /// <summary>グリッドのカラムがラジオボタンであることを示すユーザーデータ</summary>
    public interface IColumnUserDataIsRadioButton
    {
        /// <summary>全てチェックオフになることを防ぐ</summary>
        bool IsSafetyUncheckAll { get; set; }
    }
}
