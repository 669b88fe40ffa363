using System.IO;
using Renci.SshNet;

namespace SupervisionTool.Transmissions
{
    /// <summary>
    /// SftpClient の拡張メソッド
    /// </summary>
    internal static class SftpClientExtensions
    {
        /// <summary>
        /// リモートファイルをローカルファイルに保存する（ローカルファイルは作り直す）
        /// </summary>
        /// <param name="client">接続済みの SftpClient</param>
        /// <param name="remotePath">リモートファイルのパス</param>
        /// <param name="localPath">保存先のパス</param>
        public static void DownloadFile(this SftpClient client, string remotePath, string localPath)
        {
            using (FileStream stream = File.Create(localPath))
            {
                client.DownloadFile(remotePath, stream);
            }
        }
    }
}
