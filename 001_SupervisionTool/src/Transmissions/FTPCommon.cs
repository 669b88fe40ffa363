using LibIx.Commons;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Reflection;
using Renci.SshNet;
using Renci.SshNet.Security.Cryptography.Ciphers;
using Renci.SshNet.Security.Cryptography.Ciphers.Modes;
using System.Security.Cryptography;
using CompressionMode = System.IO.Compression.CompressionMode;

namespace SupervisionTool.Transmissions
{
    /// <summary>
    /// FTPに関わる一連の処理を行うクラス
    /// </summary>
    public class FTPCommon
    {
        #region 定数宣言

        //バッファーサイズ
        private const int STREAM_BUFFER_SIZE = 1024;

        #endregion

        #region ロックオブジェクト

        //ロックオブジェクト
        private object m_LockObject = new object();

        #endregion

        #region メンバー変数
        private Uri m_UriHost;
        #endregion

        #region プロパティ

        /// <summary>
        /// 通信先サーバーのIPアドレスまたはホスト名
        /// </summary>
        public string HostName
        {
            get
            {
                return m_UriHost.Host;
            }
            set
            {
                //UriBuilderで組み立て
                UriBuilder ub = new UriBuilder(Uri.UriSchemeFtp, value);
                m_UriHost = ub.Uri;
            }
        }

        #endregion

        /// <summary>
        /// FTPでDownloadされたﾀﾞｳﾝﾛｰﾄﾞされたﾌｧｲﾙをｺﾋﾟｰ、圧縮する処理を行う。
        /// </summary>
        /// <param name="strInputID">Upload要求側から入手したﾌﾟﾛｸﾞﾗﾑでのUserName</param>
        /// <param name="strInputPW">Upload要求側から入手したﾌﾟﾛｸﾞﾗﾑでのPassword</param>
        /// <param name="strHostName">Hostのﾊﾟｽ</param>
        /// <returns>UPLOADした結果の真偽値を入手する。</returns>
        public bool DownloadLogFileFTP(string tstrFileName, string tstrTerNum, string strInputID, string strInputPW, string strHostName)
        {
            var bResult = false;

            try
            {
                var localFilePathName = string.Empty;

                localFilePathName = SSCommon.g_LoadSystemDirectry + @"\Log_OfUser\" + tstrTerNum + @"\";

                var strCurrentUserName = string.Empty;
                var strCurrentPassword = string.Empty;
                var strRemotePathName = string.Empty;
                var localFileName = string.Empty;

                //Log保存ﾌｫﾙﾀﾞのﾊﾟｽを設定
                //保存する該当の端末情報のﾌｫﾙﾀﾞが存在するか確認し、もし存在しなかったら、作成する処理を行う。
                SSCommon.NormalCreateFolder(localFilePathName);

                //解凍用ﾌﾟﾛｸﾞﾗﾑに必要なﾌｧｲﾙ情報を作る
                GetDeCompFileName(tstrFileName, out localFileName);
                localFilePathName += localFileName;

                var strDeviceType = MainDataList.TerminalList[tstrTerNum].TerminalData["BI_DEVICE_TYPE"];

                if (MainDataList.DeviceTypes[strDeviceType].TypeName.Equals("IX-MV7"))
                {
                    strRemotePathName = "/var/log/device_check/" + tstrFileName;
                }
                else
                {
                    strRemotePathName = @"/home/root/valbeto/" + tstrFileName;
                }

                //Base64で暗号化された文字列を元に返す
                strCurrentUserName = SSCommon.Base64Decode(strInputID);
                strCurrentPassword = SSCommon.Base64Decode(strInputPW);

                //圧縮用のﾌｧｲﾙ情報を作る
                string localUploadFilePathName;
                GetCompFileName(localFilePathName, out localUploadFilePathName);

                //Upload処理を行う
                if (string.IsNullOrEmpty(strCurrentPassword))
                {
                    bResult = SFTPDownloadFile(strRemotePathName, localUploadFilePathName, strCurrentUserName, strHostName);
                }
                else
                {
                    bResult = SFTPDownloadFile(strRemotePathName, localUploadFilePathName, strCurrentUserName, strCurrentPassword, strHostName);
                }

                if (File.Exists(localUploadFilePathName))
                {
                    //解凍用ﾌﾟﾛｸﾞﾗﾑにて、解凍処理を行う。
                    DeCompressFile(localUploadFilePathName, localFilePathName);
#if !DEBUG
                    //圧縮処理したﾌｧｲﾙ群を削除する
                    File.Delete(localUploadFilePathName);
#endif
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::FTPCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }

            return bResult;
        }

        private bool SFTPDownloadFile(string remotePathName, string localUploadFilePathName, string strUser, string strHostName)
        {
            lock (m_LockObject)
            {
                bool bResult = false;
                try
                {
                    SSCommon.WriteLog("Debug::FTPCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "strHostName:strUser=" + "[" + strHostName + ":" + strUser + "]");
                    var pkFile = new PrivateKeyFile(SSCommon.g_ApplicationPath + @"\id_rsa", "<PRIVATE_KEY_PASSPHRASE>");
                    var connectionInfo = new PrivateKeyConnectionInfo(strHostName, 22, strUser, pkFile);
                    connectionInfo.Encryptions.Clear();
                    connectionInfo.Encryptions.Add("aes256-ctr", new CipherInfo(256, (key, iv) =>
                    new AesCipher(key, new CtrCipherMode(iv), null)));
                    connectionInfo.HmacAlgorithms.Clear();
                    connectionInfo.HmacAlgorithms.Add("hmac-sha2-512", new HashInfo(512, key =>
                    new HMACSHA512(key)));

                    using (var sftp = new SftpClient(connectionInfo))
                    {
                        sftp.Connect();
                        sftp.DownloadFile(remotePathName, localUploadFilePathName);
                    }
                    bResult = true;
                }
                catch (Exception ex)
                {
                    SSCommon.WriteLog("Exception::FTPCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                    bResult = false;
                }

                return bResult;
            }
        }

        private bool SFTPDownloadFile(string remotePathName, string localUploadFilePathName, string strUser, string strPw, string strHostName)
        {
            lock (m_LockObject)
            {
                bool bResult = false;

                try
                {
                    SSCommon.WriteLog("Debug::FTPCommon::" + MethodBase.GetCurrentMethod().Name + "::" + "strHostName:strUser=" + "[" + strHostName + ":" + strUser + "]");
                    var connectionInfo = new PasswordConnectionInfo(strHostName, 22, strUser, strPw);
                    connectionInfo.Encryptions.Clear();
                    connectionInfo.Encryptions.Add("aes256-ctr", new CipherInfo(256, (key, iv) =>
                    new AesCipher(key, new CtrCipherMode(iv), null)));
                    connectionInfo.HmacAlgorithms.Clear();
                    connectionInfo.HmacAlgorithms.Add("hmac-sha2-512", new HashInfo(512, key =>
                    new HMACSHA512(key)));

                    using (var sftp = new SftpClient(connectionInfo))
                    {
                        sftp.Connect();
                        sftp.DownloadFile(remotePathName, localUploadFilePathName);
                    }
                    bResult = true;
                }
                catch (Exception ex)
                {
                    SSCommon.WriteLog("Exception::FTPCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                    bResult = false;
                }

                return bResult;
            }
        }

        /// <summary>
        /// 圧縮対象ﾌｧｲﾙの正規化された名称を戻す処理。
        /// </summary>
        /// <param name="localFilePathName">PCでのﾌｧｲﾙへのﾌﾙﾊﾟｽ</param>
        /// <param name="CompFilePathName">圧縮されたﾌﾙﾊﾟｽ</param>
        public void GetCompFileName(string localFilePathName, out string CompFilePathName)
        {
            try
            {
                CompFilePathName = localFilePathName + ".gz";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 解凍対象ﾌｧｲﾙの正規化された名称を戻す処理。
        /// </summary>
        /// <param name="CompFileName">圧縮されたﾌﾙﾊﾟｽ</param>
        /// <param name="localFileName">PCでのﾌｧｲﾙ名</param>
        public void GetDeCompFileName(string CompFileName, out string localFileName)
        {
            try
            {
                //'.gz'ﾌｧｲﾙの場合、拡張子を省く処理を行う
                if (Path.GetExtension(CompFileName) == ".gz")
                {
                    //拡張子を省く
                    localFileName = Path.GetFileNameWithoutExtension(CompFileName);
                }
                else
                {
                    localFileName = CompFileName;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 圧縮ﾌｧｲﾙを解凍し、指定したﾌｧｲﾙに出力する。もし、ﾌｧｲﾙが存在していない場合は、作成する。
        /// </summary>
        /// <param name="UnCompFilePathName">解凍対象となる圧縮ﾌｧｲﾙのﾌﾙﾊﾟｽ</param>
        /// <param name="localFilePathName">解凍後のﾌｧｲﾙのﾌﾙﾊﾟｽ</param>
        public void DeCompressFile(string UnCompFilePathName, string localFilePathName)
        {
            try
            {
                //指定した圧縮ﾌｧｲﾙの情報を取得する
                var UnCompFileInfo = new FileInfo(UnCompFilePathName);

                //解凍対象ﾌｧｲﾙを開く
                using (var original = UnCompFileInfo.OpenRead())
                {
                    //解凍後のﾌｧｲﾙを生成する
                    using (var decompressedFileStream = File.Create(localFilePathName))
                    {
                        //圧縮解凍処理を行う
                        using (var decompressor = new GZipStream(original, CompressionMode.Decompress))
                        {
                            //圧縮解凍後のﾌｧｲﾙに情報をｺﾋﾟｰする
                            decompressor.CopyTo(decompressedFileStream);
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
