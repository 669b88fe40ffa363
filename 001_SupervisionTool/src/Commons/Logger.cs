/*
 * Appends single lines to a log file through one shared instance. The folder check, the folder
 * creation and the append all happen under one lock, so lines written by several threads of this
 * process arrive whole and one after another.
 */
using System;
using System.IO;

namespace SupervisionTool.Commons
{
    /// <summary>
    /// 監視記録ファイルへの追記（複数スレッドから呼ばれるので書込みを直列化する）
    /// </summary>
    public sealed class Logger
    {
        /// <summary>唯一のインスタンス</summary>
        public static Logger Instance { get; } = new Logger();

        /// <summary>書込みの排他用</summary>
        private readonly object m_lockObject = new object();

        /// <summary>
        /// The constructor is private, so the static Instance is the only object, and its one lock
        /// object covers every caller.
        /// </summary>
        private Logger()
        {
        }

        /// <summary>
        /// ファイルの末尾に1行追記する（フォルダ・ファイルが無ければ作成する）
        /// </summary>
        /// <param name="filePath">記録ファイルのパス</param>
        /// <param name="line">記録する行</param>
        public void log(string filePath, string line)
        {
            lock (m_lockObject)
            {
                string dir = Path.GetDirectoryName(filePath);
                if (!string.IsNullOrEmpty(dir))
                {
                    SSCommon.NormalCreateFolder(dir);
                }
                File.AppendAllText(filePath, line + Environment.NewLine, SSCommon.g_FileFormatEncoding);
            }
        }
    }
}
