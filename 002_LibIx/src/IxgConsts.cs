/*
 * Holds shared constants: language numbers both as an enum and as string constants, a lookup of
 * languages that ship configuration files, and image-type flags. It also holds a 1/2 true/false
 * code, device kinds and transfer file-name prefixes. LanguageDic is keyed by the same string
 * numbers as the LANGUAGE_ constants, so a number read as text can be looked up directly. The enum
 * covers only the first eight string constants, and its values skip 5–7, 10 and 11.
 */
using System.Collections.Generic;
using System.Linq;

namespace LibIx
{
    /// <summary>
    /// Ixg共通定数
    /// </summary>
    public static class IxgConsts
    {
        /// <summary>言語番号</summary>
        public enum ELanguage
        {
            Japanese = 1,
            English = 2,
            French = 3,
            Spanish = 4,
            German = 8,
            Italian = 9,
            Turkish = 12,
            Indian = 13,
        }

        public const string LANGUAGE_JAPANESE = "1";
        public const string LANGUAGE_ENGLISH = "2";
        public const string LANGUAGE_FRANCE = "3";
        public const string LANGUAGE_SPANISH = "4";
        public const string LANGUAGE_GERMANY = "8";
        public const string LANGUAGE_ITALY = "9";
        public const string LANGUAGE_TURKEY = "12";
        public const string LANGUAGE_IN = "13";
        /// <summary>
        /// From here on the constants have no ELanguage member, so casting 14 or above to ELanguage
        /// gives an unnamed value.
        /// </summary>
        public const string LANGUAGE_BOLIVIAN = "14";
        public const string LANGUAGE_CHILE = "15";
        public const string LANGUAGE_COLOMBIA = "16";
        public const string LANGUAGE_CUBA = "17";
        public const string LANGUAGE_DOMINICAN_REPUBLIC = "18";
        public const string LANGUAGE_ECUADOR = "19";
        public const string LANGUAGE_GUATEMALA = "20";
        public const string LANGUAGE_HONDURAS = "21";
        public const string LANGUAGE_JAMAICA = "22";
        public const string LANGUAGE_MEXICO = "23";
        public const string LANGUAGE_NICARAGUA = "24";
        public const string LANGUAGE_PANAMA = "25";
        public const string LANGUAGE_PARAGUAY = "26";
        public const string LANGUAGE_PERU = "27";
        public const string LANGUAGE_PUERTORICO = "28";
        public const string LANGUAGE_SALVADOR = "29";
        public const string LANGUAGE_URUGUAY = "30";
        public const string LANGUAGE_VENEZUELA = "31";

        /// <summary>言語情報</summary>
        public class LanguageInfo
        {
            /// <summary>言語番号</summary>
            public string No { get; set; }
            /// <summary>言語略称（言語別ファイル名の接尾辞）</summary>
            public string Abbreviation { get; set; }
        }

        /// <summary>構成ファイルを同梱している言語</summary>
        public static readonly IReadOnlyDictionary<string, LanguageInfo> LanguageDic = new[]
        {
            new LanguageInfo { No = LANGUAGE_JAPANESE, Abbreviation = "JPN" },
            new LanguageInfo { No = LANGUAGE_ENGLISH, Abbreviation = "ENG" },
        }.ToDictionary(x => x.No, x => x);

        /// <summary>画像ファイル種別</summary>
        [System.Flags]
        public enum EImageFileType
        {
            WelcomeWallpaper = 1,
            Thumbnail = 2,
            /// <summary>
            /// All is 3. Test a value with HasFlag or a bit mask, because a single value can
            /// combine both kinds.
            /// </summary>
            All = WelcomeWallpaper | Thumbnail,
        }

        /// <summary>区分値 1:True 2:False</summary>
        public enum ETrue1False2
        {
            /// <summary>
            /// The enum has no zero member, so default(ETrue1False2) is 0, which is neither True
            /// nor False.
            /// </summary>
            True = 1,
            False = 2,
        }

        /// <summary>端末区分</summary>
        public enum EDeviceKbn
        {
            /// <summary>
            /// Device.CanIVRSetting returns true only for GW.
            /// </summary>
            GW = 1,
            SG = 2,
        }

        /// <summary>転送用画像ファイル名の接頭辞</summary>
        public static class TransferImageFilePrefix
        {
            public const string TOP_PREFIX = "TOP";
            public const string THUMBNAIL_PREFIX = "THUMBNAIL";
        }
    }
}
