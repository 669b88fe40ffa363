/*
 * Each call returns a new UTF-8 byte array of one fixed text, for use as DPAPI optional entropy.
 */
using System.Text;

namespace LibIx.Security
{
    /// <summary>
    /// 暗号化キー情報
    /// </summary>
    public static class IxCmdEncryptor
    {
        /// <summary>
        /// 監視ソフト用のDPAPI追加エントロピー（このプロジェクト独自の定数）
        /// </summary>
        public static byte[] GetSupervisionToolOptionalEntropy()
        {
            return Encoding.UTF8.GetBytes("SupervisionTool.LibIx.Entropy");
        }
    }
}
