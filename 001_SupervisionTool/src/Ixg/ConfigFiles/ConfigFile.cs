/*
 * Keeps per-language ListHeaderStyle XML files in the user data Config folder in line with the
 * copies installed beside the executable. For each language, the user copy is deleted first when
 * the Create attribute of its StyleData/Version element differs from the installed copy's. The
 * installed file is then copied over only if no user copy remains, so a matching copy is kept and
 * a stale or missing one is replaced. A user file that fails to parse is renamed with a timestamp
 * suffix and reported with a marker version that forces the replacement path. CheckLangFiles
 * separately confirms that one file exists per language code.
 */
using LibAip4.Net.Application;
using LibAip4.Net.System.Exceptions;
using LibIx;
using LibIx.Commons;
using SupervisionTool.Commons;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace SupervisionTool.Ixg.ConfigFiles
{
    public static class ConfigFile
    {

        /// <summary>
        /// ListHeaderStyle.xml Information
        /// </summary>
        private const string _LIST_HEADER_STYLE_ROOT = "StyleData";
        private const string _LIST_HEADER_STYLE_VERSION_ELEMENT = "Version";
        private const string _LIST_HEADER_STYLE_VERSION_CREATE_ATTRIBUTE = "Create";


        /// <summary>
        /// Installed files sit in a Config folder next to the running executable.
        /// </summary>
        private static string _InstalledConfigDirPath => Path.GetDirectoryName(Application.ExecutablePath) + @"\Config";


        /// <summary>
        /// filePathBase is a composite format string whose {0} takes each language's short code; it
        /// logs and returns false on the first missing file, and returns true when all exist or the
        /// language dictionary is empty.
        /// </summary>
        public static bool CheckLangFiles(string filePathBase)
        {

            foreach (LanguageCommon.LangDetail detail in LanguageCommon.LanguageDetailDic.Values)
            {
                string filePath = string.Format(filePathBase, detail.CodeShort);
                if (!File.Exists(filePath))
                {
                    AppCommon.Logger.Error("File not found(" + filePath + ")");
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// ListHeaderXXXのバージョン情報が、インストールされたバージョンと異なるなら、削除する
        /// </summary>
        public static bool CheckAndUpdateListHeaderStyle()
        {
            try
            {

                string userDirPath = SSCommon.g_ProgramDataPath + @"\Config";

                // One file name per language entry, formatted as
                // ListHeaderStyle_<Abbreviation>.XML.
                string[] targetFiles = IxgConsts.LanguageDic.Values
                    .Select(x => string.Format("ListHeaderStyle_{0}.XML", x.Abbreviation))
                    .ToArray();
                foreach (string fileName in targetFiles)
                {
                    // Deletion must run before the copy, because the copy does nothing when a user
                    // file already exists.
                    _ListHeaderStyleDeleteIfOlder(userDirPath, fileName);

                    _XmlFileCopyToUserDir(userDirPath, fileName);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including the HandledException from a failed copy, ends the loop
                // here; files handled for earlier languages stay as they were left.
                LibAip4.Net.Application.AppCommon.Logger.Error(ex, "ListHeaderStyle setup error");
                return false;
            }
        }


        /// <summary>
        /// 古いListHeaderXXXXのバージョン情報ならば、削除する
        /// </summary>
        /// <param name="userDirPath"></param>
        /// <param name="fileName"></param>
        private static void _ListHeaderStyleDeleteIfOlder(string userDirPath, string fileName)
        {

            string installedFilePath = Path.Combine(_InstalledConfigDirPath, fileName);
            string userFilePath = Path.Combine(userDirPath, fileName);

            // With no readable installed version the user copy is kept untouched; the copy step
            // that follows then throws if the installed file is absent.
            string verInstalled = _ListHeaderStyleVersionGet(installedFilePath);
            if (verInstalled == null)
            {
                return;
            }

            // A missing user file yields null, which never equals a non-null installed version, so
            // the mismatch is logged and the copy step creates the file.
            string verUser = _ListHeaderStyleVersionGet(userFilePath);
            if (verInstalled == verUser)
            {
                return;
            }

            AppCommon.Logger.Info("FileName[" + fileName + "]: Version unmatch" +
                "(Installed[" + verInstalled + "], User[" + verUser + "])");

            if (File.Exists(userFilePath))
            {
                File.Delete(userFilePath);
            }

        }


        /// <summary>
        /// ListHeaderStyleXXX.xmlのバージョン情報を参照
        /// </summary>
        /// <param name="filePath">比較対象ファイルパス</param>
        /// <returns>versionコード、ファイルが存在ないなら、null</returns>
        private static string _ListHeaderStyleVersionGet(string filePath)
        {

            if (!File.Exists(filePath))
            {
                return null;
            }

            try
            {
                using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    XmlDocument xml = new XmlDocument();
                    xml.Load(stream);

                    // The path is evaluated from the document, so the root element must be
                    // StyleData; a missing element or attribute returns null.
                    return xml.SelectSingleNode($"{_LIST_HEADER_STYLE_ROOT}/{_LIST_HEADER_STYLE_VERSION_ELEMENT}")
                        ?.Attributes?[_LIST_HEADER_STYLE_VERSION_CREATE_ATTRIBUTE]?.Value;
                }
            }
            catch (Exception ex)
            {

                AppCommon.Logger.Error(ex, "FileName[" + filePath + "]: BROKEN FILE.");
                // The backup name appends the local time as yyyyMMddHHmmss to the original file
                // name.
                string backupFilePath = filePath + "." + DateTime.Now.ToString("yyyyMMddHHmmss");
                try
                {
                    File.Move(filePath, backupFilePath);
                    AppCommon.Logger.Error("FileName[" + filePath + "]: Backup to '" + backupFilePath + "'");
                }
                catch (Exception ex2)
                {
                    AppCommon.Logger.Error(ex2, "FileName[" + filePath + "]: CANNOT RENAME TO '" + backupFilePath + "]'");
                }

                // The marker never equals a normal installed version. If the rename succeeded, the
                // caller finds no file to delete and the copy recreates it; if the rename failed,
                // the caller deletes the broken file.
                return "***BROKEN***";

            }
        }

        /// <summary>
        /// Installedされている構成ファイルをユーザ (%ProgramData%) にコピー
        /// </summary>
        private static void _XmlFileCopyToUserDir(string dstDirPath, string fileName)
        {

            try
            {
                string srcFilePath = Path.Combine(_InstalledConfigDirPath, fileName);
                string dstFilePath = Path.Combine(dstDirPath, fileName);

                // A missing installed source is an error, reported wrapped in HandledException by
                // the catch below.
                if (!File.Exists(srcFilePath))
                {
                    throw new FileNotFoundException(srcFilePath);
                }

                // An existing user copy is never overwritten, which is why stale copies are
                // removed beforehand.
                if (File.Exists(dstFilePath))
                {
                    return;
                }

                SSCommon.HiddenCreateFolder(dstDirPath);

                // File.Copy without the overwrite flag is used; the existence check above has
                // already ruled out a clash.
                File.Copy(srcFilePath, dstFilePath);
            }
            catch (Exception ex)
            {
                throw new HandledException("File copy error: File[" + fileName + "]", ex);
            }

        }



    }
}
