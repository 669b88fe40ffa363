using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using LibIx.Commons;

namespace LibIx.SupervisionTool.Files
{
    /// <summary>
    /// アドレス帳ファイルの暗号化対応
    /// </summary>
    public static class SettingAddressListFile
    {
        /// <summary>
        /// Legacy name, checked only after FILE_NAME is absent, so the newer plain file wins when
        /// both exist.
        /// </summary>
        private const string _FILE_NAME_OLD = "SettingAddressList.txt";
        /// <summary>アドレス帳ファイル名</summary>
        /// <remarks>暗号化対応で変更</remarks>
        public const string FILE_NAME = "IXGSettingAddressList.txt";
        /// <summary>暗号化処理完了したアドレス帳ファイル名</summary>
        public const string FILE_NAME_ENC = "IXGSettingAddressList_ENC.txt";

        private const string _SEPARATOR_DATA = "&&&";

        // アドレス帳のフィールド
        //  フロアーガードのアドレス帳暗号化対応で追加したデータを暗号化する
        /// <summary>管理会社パスワード</summary>
        private const int _INDEX_ADDRESS_PASSWORD = 8;

        /// <summary>
        /// アドレス帳ファイルの名称変更及び暗号化
        /// </summary>
        /// <param name="dirPath">アドレス帳フォルダパス</param>
        public static void Upgrade(string dirPath)
        {
            // 暗号化済みファイルチェック
            string targetFilePathEnc = Path.Combine(dirPath, FILE_NAME_ENC);
            // The encrypted file marks completion; its presence makes the whole upgrade a no-op,
            // so it is never encrypted twice.
            if (File.Exists(targetFilePathEnc))
            {
                LibAip4.Net.Application.AppCommon.Logger?.Info("Address book file encryption already completed");
                return;
            }

            // 対象ファイルチェック
            string targetFilePath = Path.Combine(dirPath, FILE_NAME);
            if (File.Exists(targetFilePath))
            {
                UpgradeFile(targetFilePath, targetFilePathEnc);
                return;
            }
            targetFilePath = Path.Combine(dirPath, _FILE_NAME_OLD);
            if (File.Exists(targetFilePath))
            {
                UpgradeFile(targetFilePath, targetFilePathEnc);
                return;
            }
        }

        /// <summary>
        /// Writes the rewritten lines to a work file, which gets the encrypted name only after every
        /// line was written, and then deletes the source file; on any failure the work file is
        /// deleted instead and the source file is kept.
        /// </summary>
        private static void UpgradeFile(string targetFilePath, string upgradeFilePath)
        {
            LibAip4.Net.Application.AppCommon.Logger?.Debug($"Load: File[{targetFilePath}]");

            // Read fully into memory; the header line is dropped and replaced with a fixed one below.
            IEnumerable<string> addressLists = File.ReadAllLines(targetFilePath, System.Text.Encoding.UTF8).Skip(1/* ヘッダ行はスキップ */);

            string workFilePath = upgradeFilePath + ".tmp";
            try
            {
                using (StreamWriter sw = new StreamWriter(workFilePath, false, System.Text.Encoding.UTF8))
                {
                    sw.Write($"SupervisionToolSettingData");
                    sw.Write(sw.NewLine);
                    foreach (var addressList in addressLists)
                    {
                        // アドレス帳データ分解
                        List<string> splitList = addressList.Split(new string[] { _SEPARATOR_DATA }, StringSplitOptions.None).ToList();

                        // フロアーガードのアドレス帳暗号化対応で追加したデータを暗号化
                        if (splitList.Count > _INDEX_ADDRESS_PASSWORD)
                        {
                            // Only lines with more than 8 fields have a password column; shorter
                            // lines are written back unchanged.
                            splitList[_INDEX_ADDRESS_PASSWORD] = DPAPIUtil.Encrypt(splitList[_INDEX_ADDRESS_PASSWORD]);
                        }

                        // アドレス帳データ再構成（書き込み）
                        string addressData = string.Join(_SEPARATOR_DATA, splitList);
                        sw.WriteLine(addressData);
                    }
                }
            }
            catch (Exception ex)
            {
                LibAip4.Net.Application.AppCommon.Logger.Error(ex, ex.Message);
                // A half-written work file is removed; the source file stays, so the next run
                // finds no encrypted file and upgrades it again.
                File.Delete(workFilePath);
                return;
            }

            LibAip4.Net.Application.AppCommon.Logger?.Debug($"Address list file upgrade: [{targetFilePath}]->[{upgradeFilePath}]");
            // ファイル名の変更（暗号化対応でつけた名前に変更）
            File.Move(workFilePath, upgradeFilePath);
            File.Delete(targetFilePath);
        }
    }
}
