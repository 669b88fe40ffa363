/*
 * Defines entity classes for the settings database, one per table, each implementing
 * INorveviaDbEntityLight. M_WALLPAPER, M_THUMBNAIL and M_SG carry the TERM_ID column that M_TERM
 * also has, and M_GWA has none. NewixTermTable writes to and deletes from a key/value table whose
 * name the caller passes in. InsertPrepare builds one command that InsertExecute can run
 * repeatedly with new values, and the caller owns that command and disposes it.
 */
using System.Data.SQLite;
using LibAip4.Net.System.Data.Common;

namespace LibIx.Entities.Setting
{
    // 設定Dbのテーブル（プロパティ名＝カラム名、先頭プロパティが主キー）。スキーマは SettingDb.sql

    /// <summary>端末</summary>
    public class M_TERM : INorveviaDbEntityLight
    {
        public long TERM_ID { get; set; }
        public string TERM_NO_CD { get; set; }
        public int TERM_KBN { get; set; }
    }

    /// <summary>壁紙</summary>
    public class M_WALLPAPER : INorveviaDbEntityLight
    {
        public long WALLPAPER_ID { get; set; }
        public long TERM_ID { get; set; }
        public int WALLPAPER_USE_KBN { get; set; }
        public string WALLPAPER_FILE_NAME_PATH { get; set; }
        public byte[] WALLPAPAER_BIN { get; set; }
    }

    /// <summary>サムネイル</summary>
    public class M_THUMBNAIL : INorveviaDbEntityLight
    {
        public long THUMBNAIL_ID { get; set; }
        public long TERM_ID { get; set; }
        public int THUMBNAIL_NO { get; set; }
        public string THUMBNAIL_FILE_NAME_PATH { get; set; }
        public byte[] THUMBNAIL_BIN { get; set; }
    }

    /// <summary>ゲートウェイ（IVR言語）</summary>
    public class M_GWA : INorveviaDbEntityLight
    {
        public long GWA_ID { get; set; }
        public int IVR_INITIAL_LANGUAGE_KBN { get; set; }
        public int IVR_LANGUAGE_JPN_KBN { get; set; }
        public int IVR_LANGUAGE_ENG_KBN { get; set; }
        public int IVR_LANGUAGE_FRE_KBN { get; set; }
        public int IVR_LANGUAGE_SPA_KBN { get; set; }
        public int IVR_LANGUAGE_DUT_KBN { get; set; }
        public int IVR_LANGUAGE_GER_KBN { get; set; }
        public int IVR_LANGUAGE_ITA_KBN { get; set; }
        public int IVR_LANGUAGE_NOR_KBN { get; set; }
        public int IVR_LANGUAGE_FIN_KBN { get; set; }
    }

    /// <summary>SG</summary>
    public class M_SG : INorveviaDbEntityLight
    {
        /// <summary>
        /// TERM_ID is the first property here, so this table holds at most one row per terminal id.
        /// </summary>
        public long TERM_ID { get; set; }
        public string PIN_26BIT_WIEGAND_CD { get; set; }
        public string PIN_26BIT_WIEGAND_CD_CIPHER_TEXT { get; set; }
    }

    /// <summary>
    /// 拠点Db.T_端末No（KEYNAME/VALUE）
    /// </summary>
    public class NewixTermTable
    {
        public string KEYNAME { get; set; }
        public string VALUE { get; set; }

        /// <summary>
        /// The command is returned without disposing it. Parameters are attached only by
        /// InsertExecute, so running it directly would fail for lack of values.
        /// </summary>
        public static SQLiteCommand InsertPrepare(SQLiteConnection dbConn, string tableName)
        {
            SQLiteCommand cmd = dbConn.CreateCommand();
            // SQLite cannot bind a table name as a parameter, so tableName goes into the SQL text
            // while key and value stay as parameters.
            cmd.CommandText = $"INSERT INTO {tableName}(KEYNAME,VALUE) VALUES(@KEYNAME,@VALUE)";
            return cmd;
        }

        public static int InsertExecute(SQLiteCommand cmd, string keyName, string value)
        {
            // Clearing first keeps repeated calls on the same command from piling up duplicate
            // @KEYNAME and @VALUE parameters.
            cmd.Parameters.Clear();
            cmd.Parameters.Add(new SQLiteParameter("@KEYNAME", keyName));
            cmd.Parameters.Add(new SQLiteParameter("@VALUE", value));
            // The return value is the number of rows affected, 1 for a successful insert.
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Every row with that key is deleted, and the count is returned; it is 0 when the key is
        /// absent.
        /// </summary>
        public static int DeleteByKeyName(SQLiteConnection dbConn, string tableName, string keyName)
        {
            using (SQLiteCommand cmd = dbConn.CreateCommand())
            {
                cmd.CommandText = $"DELETE FROM {tableName} WHERE KEYNAME=@KEYNAME";
                cmd.Parameters.Add(new SQLiteParameter("@KEYNAME", keyName));
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
