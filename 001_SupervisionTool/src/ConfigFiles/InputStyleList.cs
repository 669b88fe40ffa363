/*
 * Holds the input-control settings for one item of the input style file, and maps each data type
 * name to a regular-expression mask through one static table. The table is built once when the
 * type is first used and is shared by every instance, so DataTypeList returns the same dictionary
 * whichever item it is read from. Several names share one mask; for example TYPE_IPV6,
 * TYPE_IPV6_SERVER and TYPE_IPV6_MULTI all map to MASK_IPV6. MaxLength and MinLength use -1 for no
 * limit, while MinInput and MaxInput treat zero or less as no limit, so a newly constructed item
 * has no length or value bounds and InputRequired is false.
 */
using System.Collections.Generic;
using SupervisionTool.Commons;

namespace SupervisionTool.ConfigFiles
{
    /// <summary>
    /// 入力項目の入力制御情報（InputItemStyle.XML の1項目）
    /// </summary>
    public class InputStyleList
    {
        /// <summary>
        /// データ型名→正規表現（ErrChkConst の TYPE_x → MASK_x）
        /// </summary>
        private static readonly Dictionary<string, string> m_dicDataType = new Dictionary<string, string>
        {
            { ErrChkConst.TYPE_LETTERS_AND_KANA, ErrChkConst.MASK_LETTERS_AND_KANA },
            { ErrChkConst.TYPE_LETTERS_AND_NUMBER, ErrChkConst.MASK_LETTERS_AND_NUMBER },
            { ErrChkConst.TYPE_STRINGTEXT, ErrChkConst.MASK_STRINGTEXT },
            { ErrChkConst.TYPE_STRINGTEXT_FILE, ErrChkConst.MASK_STRINGTEXT_FILE },
            { ErrChkConst.TYPE_STRINGTEXT_ALL, ErrChkConst.MASK_STRINGTEXT_ALL },
            { ErrChkConst.TYPE_DIR, ErrChkConst.MASK_DIR },
            { ErrChkConst.TYPE_NODENO, ErrChkConst.MASK_NODENO },
            { ErrChkConst.TYPE_NUMERIC, ErrChkConst.MASK_NUMERIC },
            { ErrChkConst.TYPE_BIT, ErrChkConst.MASK_BIT },
            { ErrChkConst.TYPE_BINARY_NUMBER, ErrChkConst.MASK_BINARY_NUMBER },
            { ErrChkConst.TYPE_UINT, ErrChkConst.MASK_UINT },
            { ErrChkConst.TYPE_INT, ErrChkConst.MASK_INT },
            { ErrChkConst.TYPE_IPV4, ErrChkConst.MASK_IPV4 },
            { ErrChkConst.TYPE_IPV6, ErrChkConst.MASK_IPV6 },
            { ErrChkConst.TYPE_IPV6_SERVER, ErrChkConst.MASK_IPV6 },
            { ErrChkConst.TYPE_IPV6_MULTI, ErrChkConst.MASK_IPV6 },
            { ErrChkConst.TYPE_HOST_IPV4, ErrChkConst.MASK_HOST_IPV4 },
            { ErrChkConst.TYPE_HOSTSYM_IPV4, ErrChkConst.MASK_HOSTSYM_IPV4 },
            { ErrChkConst.TYPE_HOST_IPV6_SERVER, ErrChkConst.MASK_HOST_IPV6 },
            { ErrChkConst.TYPE_HOST_IPV6_CLIENT, ErrChkConst.MASK_HOST_IPV6 },
            { ErrChkConst.TYPE_HOSTSYM_IPV6_SERVER, ErrChkConst.MASK_HOSTSYM_IPV6 },
            { ErrChkConst.TYPE_HOST, ErrChkConst.MASK_HOST },
            { ErrChkConst.TYPE_SMTPSERVER, ErrChkConst.MASK_SMTPSERVER },
            { ErrChkConst.TYPE_HEXA, ErrChkConst.MASK_HEXA },
            { ErrChkConst.TYPE_LETTERS1, ErrChkConst.MASK_LETTERS1 },
            { ErrChkConst.TYPE_LETTERS2, ErrChkConst.MASK_LETTERS2 },
            { ErrChkConst.TYPE_LETTERS2_IPV6, ErrChkConst.MASK_LETTERS2_IPV6 },
            { ErrChkConst.TYPE_DECIMAL, ErrChkConst.MASK_DECIMAL },
            { ErrChkConst.TYPE_LETTERS, ErrChkConst.MASK_LETTERS },
            { ErrChkConst.TYPE_LETTERS_AND_SYMBOL, ErrChkConst.MASK_LETTERS_AND_SYMBOL },
            { ErrChkConst.TYPE_LETTERS_AND_SYMBOL2, ErrChkConst.MASK_LETTERS_AND_SYMBOL2 },
            { ErrChkConst.TYPE_USERAGENT, ErrChkConst.MASK_USERAGENT },
        };

        /// <summary>入力必須</summary>
        public bool InputRequired { get; set; }

        /// <summary>最大文字数（-1:制限なし）</summary>
        public int MaxLength { get; set; } = -1;

        /// <summary>最小文字数（-1:制限なし）</summary>
        public int MinLength { get; set; } = -1;

        /// <summary>最小入力値（0以下:制限なし）</summary>
        public int MinInput { get; set; }

        /// <summary>最大入力値（0以下:制限なし）</summary>
        public int MaxInput { get; set; }

        /// <summary>データ型名（DataTypeList のキー）</summary>
        public string DataType { get; set; } = string.Empty;

        /// <summary>パスワード項目（ログ出力時にマスクする）</summary>
        public bool IsPassword { get; set; }

        /// <summary>データ型名→正規表現</summary>
        public Dictionary<string, string> DataTypeList
        {
            // Returns the shared static table itself, not a copy, so adding or removing an entry
            // changes the lookup for every item; reading a name that is not in the table with the
            // indexer throws KeyNotFoundException, so callers that may pass other names need
            // TryGetValue or ContainsKey.
            get { return m_dicDataType; }
        }
    }
}
