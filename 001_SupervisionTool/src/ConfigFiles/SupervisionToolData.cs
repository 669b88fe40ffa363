/*
 * Holds per-user state of the tool: administrator ID and password, last session path in full and
 * relative form, main window size and position, address book import and export folders, and
 * language. Key name constants sit in the first region, properties in the second and their backing
 * fields at the end. The properties pass values straight through with no checks. The instance is
 * kept in MainDataList.SupervisionData, whose public setter can replace it.
 */
using System;

namespace SupervisionTool.ConfigFiles
{
    /// <summary>
    /// スーパビジョン固有データクラス
    /// </summary>
    public class SupervisionToolData
    {
        #region The SupervisionSetting.ini keys
        /// <summary>管理者１のID キー名</summary>
        public const String KEY_ADMIN_ID = "ADMIN_ID";

        /// <summary>管理者１のパスワード キー名</summary>
        public const String KEY_ADMIN_PASS = "ADMIN_PASS";

        /// <summary>セッション保存先 キー名(最後に保存したセッションフォルダパス)</summary>
        public const String KEY_LAST_SESSION_PATH = "LAST_SESSION_PATH";

        /// <summary>メイン画面サイズ横 キー名</summary>
        public const String KEY_MAIN_DISPLAY_WIDTH = "MAIN_DISPLAY_WIDTH";
        /// <summary>メイン画面サイズ横</summary>
        private int m_iMainDispWidth;

        /// <summary>メイン画面サイズ縦 キー名</summary>
        public const String KEY_MAIN_DISPLAY_HEIGHT = "MAIN_DISPLAY_HEIGHT";
        /// <summary>メイン画面サイズ縦</summary>
        private int m_iMainDispHeight;

        /// <summary>メイン画面サイズ X座標 キー名</summary>
        public const String KEY_MAIN_DISPLAY_LOCATION_X = "MAIN_DISPLAY_LOCATION_X";
        /// <summary>メイン画面サイズ X座標</summary>
        private int m_iMainDispX;

        /// <summary>メイン画面サイズ Y座標 キー名</summary>
        public const String KEY_MAIN_DISPLAY_LOCATION_Y = "MAIN_DISPLAY_LOCATION_Y";
        /// <summary>メイン画面サイズ Y座標</summary>
        private int m_iMainDispY;

        ///<summary>アドレス帳取込時 ファイル取込パス キー名</summary>
        public const String KEY_ADDRESS_FILE_IMPORT_DIRECTORY = "ADDRESS_FILE_IMPORT_DIRECTORY";

        ///<summary>アドレス帳取込時 ファイル出力パス キー名</summary>
        public const String KEY_ADDRESS_FILE_EXPORT_DIRECTORY = "ADDRESS_FILE_EXPORT_DIRECTORY";

        /// <summary>言語 キー名</summary>
        public const String KEY_LANGUAGE = "LANGUAGE";
        #endregion
        #region The property of SupervisionToolData
        ///<summary>管理者１のID情報を取得・設定します。</summary>
        public String strAdminId
        {
            // Starts as string.Empty; assigning null stores null, and the getter then returns it.
            get { return m_strAdminId; }
            set { m_strAdminId = value; }
        }

        ///<summary>管理者１のパスワード情報を取得・設定します。</summary>
        public String strAdminPass
        {
            // Stored exactly as given; no encryption or decryption happens in this class, whatever
            // form the loader supplies.
            get { return m_strAdminPass; }
            set { m_strAdminPass = value; }
        }

        ///<summary>前回指定セッションパス情報を取得・設定します。(セッションファイルの完全パス(SessionPath+SessionName)です。)</summary>
        ///<remarks>
        /// メインフォーム起動時、起動関数のStart(ファイル名)にパスを付加するために使用する。
        ///</remarks>
        public String strLastSessionPath
        {
            // Starts as string.Empty; it is not kept in step with strLastSessionRelativePath, so
            // each must be set on its own.
            get { return m_strLastSessionPath; }
            set { m_strLastSessionPath = value; }
        }

        ///<summary>前回指定セッションパス情報を取得・設定します。(セッションファイルの完全パス(SessionPath)相対パスです。)</summary>
        ///<remarks>
        /// 相対パスの情報はセッションファイルからの相対ディレクトリ(例：　..\提出フォルダ\　)
        /// メインフォーム起動時、起動関数のStart(ファイル名)にパスを付加するために使用する。
        ///</remarks>
        public String strLastSessionRelativePath
        {
            // No key constant in this class is named for this value, unlike strLastSessionPath;
            // starts as string.Empty.
            get { return m_strLastSessionRelativePath; }
            set { m_strLastSessionRelativePath = value; }
        }

        ///<summary>メイン画面サイズ横を取得・設定します。</summary>
        public int iMainDispWidth
        {
            // 0 until assigned, so the stored window size is 0 by 0 before any settings are
            // applied.
            get { return m_iMainDispWidth; }
            set { m_iMainDispWidth = value; }
        }

        ///<summary>メイン画面サイズ縦を取得・設定します。</summary>
        public int iMainDispHeight
        {
            // 0 until assigned; stored unchanged, with no lower bound.
            get { return m_iMainDispHeight; }
            set { m_iMainDispHeight = value; }
        }
        ///<summary>メイン画面サイズ X座標を取得・設定します。</summary>
        public int iMainDispX
        {
            // 0 until assigned; negative values, such as a window placed on a monitor to the left
            // of the primary one, are stored unchanged.
            get { return m_iMainDispX; }
            set { m_iMainDispX = value; }
        }
        ///<summary>メイン画面サイズ Y座標を取得・設定します。</summary>
        public int iMainDispY
        {
            // 0 until assigned; stored unchanged, with no check against screen bounds.
            get { return m_iMainDispY; }
            set { m_iMainDispY = value; }
        }

        ///<summary>アドレス帳取込ファイルパスを取得・設定します。</summary>
        public string strRefImportDirectory
        {
            // Starts as string.Empty; no check that the folder exists is made here.
            get { return m_strRefImportDirectory; }
            set { m_strRefImportDirectory = value; }
        }

        ///<summary>アドレス帳書出ファイルパスを取得・設定します。</summary>
        public string strRefExportDirectory
        {
            // Starts as string.Empty; stored independently of strRefImportDirectory, so import and
            // export folders can differ.
            get { return m_strRefExportDirectory; }
            set { m_strRefExportDirectory = value; }
        }


        ///<summary>言語情報を取得・設定します。</summary>
        public string strLanguage
        {
            // Starts as string.Empty; any string, including one that names no known language, is
            // stored as given.
            get { return m_strLanguage; }
            set { m_strLanguage = value; }
        }
        #endregion

        #region The member of SupervisionToolData
        /// <summary>管理者１のID格納領域</summary>
        private String m_strAdminId = string.Empty;

        /// <summary>スーパビジョンツール起動引数　管理者１のパスワード格納領域</summary>
        private String m_strAdminPass = string.Empty;

        /// <summary>最後に保存したセッション</summary>
        private String m_strLastSessionPath = string.Empty;

        /// <summary>最後に保存したセッションパス（相対形式）、UNCパスの記録防止</summary>
        private String m_strLastSessionRelativePath = string.Empty;

        /// <summary>アドレス帳取込ファイルパス格納領域</summary>
        private String m_strRefImportDirectory = string.Empty;

        /// <summary>アドレス帳書出ファイルパス格納領域</summary>
        private String m_strRefExportDirectory = string.Empty;

        /// <summary>言語格納領域</summary>
        private String m_strLanguage = string.Empty;
        #endregion
    }
}
