/*
 * Applies edits to a per-terminal key/value table in a settings database, with the table name
 * supplied by the caller, and defines the three-field value of an address-book setting. BulkUpdate
 * runs all deletes before any insert. IpAddressSettingFix removes the numbered IP address and
 * subnet mask keys for each listed table. The SI_ADDRESS_BOOK classes convert between the encoded
 * setting string and three properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Threading;
using System.Data.Common;

using LibAip4.Net.System.Data.Common;

using LibIx.Entities.Setting;
using LibIx.Commons;

namespace LibIx.SettingData
{
    public class NewixDb
    {
        /// <summary>
        /// 拠点Db.T_端末No のDelete/Insertを反映する
        /// </summary>
        /// <param name="dbConn">対象拠点Db</param>
        /// <param name="termTableName">転送端末の拠点Db内 端末No</param>
        /// <param name="deleteKeyNames">削除</param>
        /// <param name="insertItems">挿入</param>
        public static void BulkUpdate(SQLiteConnection dbConn
            , string termTableName, IReadOnlyList<string> deleteKeyNames, IReadOnlyList<NewixTermTable> insertItems)
        {
            if (deleteKeyNames.Any())
            {
                using (SQLiteCommand delCmd = dbConn.CreateCommand())
                {
                    // The table name is spliced into the SQL text, because SQL parameters cannot
                    // name a table, while the key is bound as a parameter. One command is reused,
                    // and its parameter is replaced for each key.
                    delCmd.CommandText = $"DELETE FROM {termTableName} WHERE KEYNAME=@KEYNAME";
                    foreach (string deleteKeyName in deleteKeyNames)
                    {
                        delCmd.Parameters.Clear();
                        delCmd.Parameters.Add(new SQLiteParameter("@KEYNAME", deleteKeyName));
                        _ = delCmd.ExecuteNonQuery();
                    }
                }
            }

            // Inserts run after the deletes, so a key present in both lists ends up with its new
            // value instead of being removed.
            if (insertItems.Any())
            {
                // One prepared insert command serves all items.
                using (SQLiteCommand insertCmd = NewixTermTable.InsertPrepare(dbConn, termTableName))
                {
                    foreach (var insertItem in insertItems)
                    {
                        NewixTermTable.InsertExecute(insertCmd, insertItem.KEYNAME, insertItem.VALUE);
                    }
                }
            }
        }

        /// <summary>
        /// 対象端末のKeyNameをIPアドレスKeyNameのすべてを削除する
        /// </summary>
        /// <param name="dbConn">拠点Db</param>
        /// <param name="termTableNames">対象端末No一覧 => 拠点Db.T_端末No</param>
        /// <param name="cancellationToken">処理中断できないかも</param>
        public static void IpAddressSettingFix(SQLiteConnection dbConn, IEnumerable<string> termTableNames, CancellationToken cancellationToken)
        {
            foreach (var termTableName in termTableNames)
            {
                // Cancellation is checked only between tables; once a table's deletes start, they
                // run to completion.
                cancellationToken.ThrowIfCancellationRequested();

                _IpAddressSettingFix_Delete(dbConn, termTableName, "NE_IPV4_SRC_ADDR");
                _IpAddressSettingFix_Delete(dbConn, termTableName, "NE_SUBNET_MASK");
            }
        }

        /// <summary>
        /// IP設定１～４全部を削除する
        /// </summary>
        /// <param name="dbConn"></param>
        /// <param name="termTableName">Newix.dbのT_端末No</param>
        /// <param name="keyName">削除対象</param>
        private static void _IpAddressSettingFix_Delete(SQLiteConnection dbConn, string termTableName, string keyName)
        {
            // For example, keyName NE_SUBNET_MASK gives NE_SUBNET_MASK_1 through NE_SUBNET_MASK_4,
            // one delete each. Each table therefore gets eight deletes from the two calls above.
            IEnumerable<string> ipKey = Enumerable.Range(1, 4).Select(x => $"{keyName}_{x}");
            foreach (string x in ipKey)
            {
                _ = NewixTermTable.DeleteByKeyName(dbConn, termTableName, x);
            }
        }

        /// <summary>
        /// SettingDB.SI_ADDRESS_BOOK.Value を置き換えるクラス
        /// </summary>
        public class SI_ADDRESS_BOOK_VER3 : LibIx.Commons.SettingFile.ISettingData
        {
            /// <summary>端末SG/KEITAI/KBの拠点Db.拠点Db.T_端末No</summary>
            public string TermTableName { get; set; }

            /// <summary>追加機器：ネットワークカメラ端末No</summary>
            public string NetworkCameraNo { get; set; }

            /// <summary>Sip設定</summary>
            /// <remarks>内部データ不明</remarks>
            public string SipSetting { get; set; }

            /// <summary>
            /// ファイル生成時にデコードしたデータの方
            /// </summary>
            /// <param name="value">デコードしたデータ</param>
            public void FromSettingValue(string value)
            {
                // The decoded value must have at least three parts, in the order table name,
                // camera number, SIP setting. Fewer parts throw IndexOutOfRangeException, and
                // extra parts are ignored.
                var splitValues = SettingFile.ValueDecode(value).ToArray();

                TermTableName = splitValues[0];
                NetworkCameraNo = splitValues[1];
                SipSetting = splitValues[2];
            }

            /// <summary>
            /// エンコードしてから出力するロジックに接続する
            /// </summary>
            /// <returns>エンコードしたデータ</returns>
            public string ToSettingValue()
            {
                // Writes the same three fields in the order FromSettingValue reads them, so a
                // value round-trips through both methods.
                return SettingFile.ValueEncode(
                        new string[]
                        {
                            this.TermTableName
                            ,this.NetworkCameraNo
                            ,this.SipSetting
                        }
                    );
            }
        }

        /// <summary>
        /// SI_ADDRESS_BOOK Ver.4 対応
        /// </summary>
        /// <remarks>
        /// Ixg.Common.SI_ADDRESS_BOOK_VER3の「SipSetting」が旧0x0001方式から1-3-3.5端末のsipIDで通信するために変更
        /// </remarks>
        public class SI_ADDRESS_BOOK_VER4 : SI_ADDRESS_BOOK_VER3
	    {
    	}
    }
}
