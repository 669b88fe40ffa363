namespace SupervisionTool.ConfigFiles
{
    /// <summary>
    /// 機種情報（DeviceTypeList_&lt;言語&gt;.XML の1機種、キーはアドレス帳の BI_DEVICE_TYPE）
    /// </summary>
    public class DeviceTypeData
    {
        /// <summary>機種名（例 "IX-MV7"）</summary>
        public string TypeName { get; set; } = string.Empty;

        /// <summary>対応装置区分（"0":DLD系 警報確認 / "1":IX TERM / "2":IX TERM-OP 故障確認）</summary>
        public string ProductCode { get; set; } = string.Empty;
    }
}
