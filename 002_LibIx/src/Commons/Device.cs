/*
 * Classifies devices: only GW supports IVR settings, and the series is the trailing number of the
 * type name.
 */
using System.Linq;

namespace LibIx.Commons
{
    /// <summary>
    /// 機器種別の判定
    /// </summary>
    public static class Device
    {
        /// <summary>
        /// IVR設定を持つ機器か（ゲートウェイのみ）
        /// </summary>
        public static bool CanIVRSetting(IxgConsts.EDeviceKbn deviceKbn)
        {
            return deviceKbn == IxgConsts.EDeviceKbn.GW;
        }

        /// <summary>
        /// 機器型名の末尾の数字をシリーズ番号とする（例 "IX-MV7" は 7、数字なしは 0）
        /// </summary>
        public static int ReleaseSeries(string deviceType)
        {
            // "IX-MV7" gives "7" and then 7. "A12B" has no trailing digit and gives 0, and null is
            // treated as empty and also gives 0.
            string digits = new string((deviceType ?? string.Empty).Reverse().TakeWhile(char.IsDigit).Reverse().ToArray());
            return digits.Length == 0 ? 0 : int.Parse(digits);
        }
    }
}
