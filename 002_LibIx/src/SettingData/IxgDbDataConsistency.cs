/*
 * Adjusts one terminal's rows in an older settings database. For device kinds that allow IVR
 * settings, it turns on the language flag that matches the initial IVR language. For SG devices,
 * it fills in a missing encrypted PIN. Both steps decide by the terminal's TERM_KBN, and the GWA
 * step runs first.
 */
using System;
using System.Linq;
using System.Data.SQLite;
using System.Data.Common;

using LibAip4.Net.System.Data.Common;
using LibIx.Commons;

using LibIx.Entities.Setting;

namespace LibIx.SettingData
{
    /// <summary>
    /// 旧Ixg設定Dbと新Ixgの設定Dbとの整合性調整
    /// </summary>
    public static class IxgDbDataConsistency
    {
        /// <summary>
        /// 旧Ixg設定Dbでの整合性チェック＆調整
        /// </summary>
        /// <param name="sqlConn">Ixg設定Db</param>
        /// <param name="term">取り込む端末</param>
        public static void IxgDataConsistency(SQLiteConnection sqlConn, M_TERM term)
        {
            _GwaConsistency(sqlConn, term);

            SgConsistency(sqlConn, term);
        }

        private static void _GwaConsistency(SQLiteConnection sqlConn, M_TERM term)
        {
            // Device kinds without IVR settings return before any query, so they need no M_GWA
            // row.
            if (!Device.CanIVRSetting((IxgConsts.EDeviceKbn)term.TERM_KBN))
            {
                return;
            }

            // The M_GWA row is looked up by GWA_ID equal to the terminal's TERM_ID; First throws
            // if there is none.
            var gwa = NorveviaDbEntityLight.SelectFetchToNewInstances<M_GWA>(sqlConn, $"{nameof(M_GWA.GWA_ID)}={term.TERM_ID}").First();
            _ = UpdateIVRLanguageKbn(gwa).Update(sqlConn);
        }

        /// <summary>
        /// 初期IVR言語区分からIVRNN言語区分（0-11）を設定する
        /// </summary>
        /// <param name="gwa">からインスタンスを作成してもOK</param>
        /// <returns><paramref name="gwa"/></returns>
        public static M_GWA UpdateIVRLanguageKbn(M_GWA gwa)
        {
            int trueNum = (int)IxgConsts.ETrue1False2.True;

            // Only the flag for the initial language is set to True, and the other language flags
            // keep their current values. For example, code 9 sets IVR_LANGUAGE_ITA_KBN. Codes
            // without a case, such as 6 or 7, throw ArgumentOutOfRangeException, so Update is
            // never reached.
            switch (gwa.IVR_INITIAL_LANGUAGE_KBN)
            {
                case 1: // 日本語
                    gwa.IVR_LANGUAGE_JPN_KBN = trueNum;
                    break;
                case 2: // 英語
                    gwa.IVR_LANGUAGE_ENG_KBN = trueNum;
                    break;
                case 3: // フランス語
                    gwa.IVR_LANGUAGE_FRE_KBN = trueNum;
                    break;
                case 4: // スペイン語
                    gwa.IVR_LANGUAGE_SPA_KBN = trueNum;
                    break;
                case 5: // オランダ語
                    gwa.IVR_LANGUAGE_DUT_KBN = trueNum;
                    break;
                case 8: // ドイツ語
                    gwa.IVR_LANGUAGE_GER_KBN = trueNum;
                    break;
                case 9: // イタリア語
                    gwa.IVR_LANGUAGE_ITA_KBN = trueNum;
                    break;
                case 10:    // ノルウェー語
                    gwa.IVR_LANGUAGE_NOR_KBN = trueNum;
                    break;
                case 11:    // フィンランド語
                    gwa.IVR_LANGUAGE_FIN_KBN = trueNum;
                    break;
                default:
                    throw new ArgumentOutOfRangeException($"{nameof(gwa.IVR_INITIAL_LANGUAGE_KBN)}[{gwa.IVR_INITIAL_LANGUAGE_KBN}]");
            }
            return gwa;
        }

        /// <summary>
        /// Sg.PIN_26BIT_WIEGAND_CD（暗号化／暗号文）を生成する
        /// </summary>
        /// <param name="sqlConn">Ixg設定Db</param>
        /// <param name="term">インポート対象端末</param>
        private static void SgConsistency(SQLiteConnection sqlConn, M_TERM term)
        {
            if (term.TERM_KBN != (int)IxgConsts.EDeviceKbn.SG)
            {
                return;
            }

            // First throws if the SG terminal has no M_SG row.
            var sg = NorveviaDbEntityLight.SelectFetchToNewInstances<M_SG>(sqlConn, $"{nameof(M_SG.TERM_ID)}={term.TERM_ID}").First();
            // An existing cipher text is never overwritten, so running this again leaves the row
            // unchanged.
            if (string.IsNullOrEmpty(sg.PIN_26BIT_WIEGAND_CD_CIPHER_TEXT))
            {
                // コーディングシートからそのまま移行できないようにする
                sg.PIN_26BIT_WIEGAND_CD_CIPHER_TEXT = DPAPIUtil.Encrypt(sg.PIN_26BIT_WIEGAND_CD);
                sg.Update(sqlConn);
            }
        }
    }
}
