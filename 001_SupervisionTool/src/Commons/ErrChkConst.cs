namespace SupervisionTool.Commons
{
    /// <summary>
    /// 入力チェックで使用するマスク(正規表現)とタイプ名の定義クラス
    /// </summary>
    public class ErrChkConst
    {
        /// <summary>
        /// 半角英数カナ記号正規表現
        /// </summary>
        public const string MASK_LETTERS_AND_KANA = @"^[0-9A-Za-zｦ-ﾟ ""+!$%&()./:;?@_-]+$";
        /// <summary>
        /// 英数カナ記号タイプ名
        /// </summary>
        public const string TYPE_LETTERS_AND_KANA = "LettersAndKana";
        /// <summary>
        /// 半角英数のみの正規表現
        /// </summary>
        public const string MASK_LETTERS_AND_NUMBER = "^[0-9A-Za-z]+$";
        /// <summary>
        /// 英数のみタイプ名
        /// </summary>
        public const string TYPE_LETTERS_AND_NUMBER = "LettersAndNumbers";
        /// <summary>
        /// テキスト用の正規表現("StringText")
        /// </summary>
        public const string MASK_STRINGTEXT = @"";
        /// <summary>
        /// テキストタイプ名
        /// </summary>
        public const string TYPE_STRINGTEXT = "StringText";
        /// <summary>
        /// ファイル名用テキストの正規表現("StringTextFile")
        /// </summary>
        public const string MASK_STRINGTEXT_FILE = @"";
        /// <summary>
        /// ファイル名用テキストタイプ名
        /// </summary>
        public const string TYPE_STRINGTEXT_FILE = "StringTextFile";
        /// <summary>
        /// 全テキスト用の正規表現("StringTextAll")
        /// </summary>
        public const string MASK_STRINGTEXT_ALL = @"";
        /// <summary>
        /// 全テキストタイプ名
        /// </summary>
        public const string TYPE_STRINGTEXT_ALL = "StringTextAll";
        /// <summary>
        /// ディレクトリで使用できない文字の正規表現(":", "/", """)
        /// </summary>
        public const string MASK_DIR = @"[:\/\""]";
        /// <summary>
        /// ディレクトリタイプ名("Dir")
        /// </summary>
        public const string TYPE_DIR = "Dir";
        /// <summary>
        /// ノード番号として使用する場合の正規表現("NodeNo")
        /// </summary>
        public const string MASK_NODENO = @"^[0-9]+$";
        /// <summary>
        /// ノード番号タイプ名
        /// </summary>
        public const string TYPE_NODENO = "NodeNo";
        /// <summary>
        /// 数値のみの正規表現("Numeric")
        /// </summary>
        public const string MASK_NUMERIC = @"^[0-9]+$";
        /// <summary>
        /// 数値タイプ名
        /// </summary>
        public const string TYPE_NUMERIC = "Numeric";
        /// <summary>
        /// ビット列のみの正規表現("Bit")
        /// </summary>
        public const string MASK_BIT = @"^[0-1]+$";
        /// <summary>
        /// ビット列タイプ名
        /// </summary>
        public const string TYPE_BIT = "Bit";
        /// <summary>
        /// 2進数のみの正規表現("BinaryNumber")
        /// </summary>
        public const string MASK_BINARY_NUMBER = @"^[0-1]+$";
        /// <summary>
        /// 2進数タイプ名("BinaryNumber")
        /// </summary>
        public const string TYPE_BINARY_NUMBER = "BinaryNumber";
        /// <summary>
        /// 符号無し整数のみの正規表現("UInt")
        /// </summary>
        public const string MASK_UINT = @"^[0-9]+$";
        /// <summary>
        /// 符号無し整数のタイプ名
        /// </summary>
        public const string TYPE_UINT = "UInt";
        /// <summary>
        /// 符号有り整数のみの正規表現("Int")
        /// </summary>
        public const string MASK_INT = @"^[0-9\-]+$";
        /// <summary>
        /// 符号有り整数のタイプ名
        /// </summary>
        public const string TYPE_INT = "Int";
        /// <summary>
        /// IPアドレスとして使用する場合の正規表現("IPv4")
        /// </summary>
        public const string MASK_IPV4 = @"^([0-9]{1,3})[.]([0-9]{1,3})[.]([0-9]{1,3})[.]([0-9]{1,3})";
        /// <summary>
        /// IPv4タイプ名
        /// </summary>
        public const string TYPE_IPV4 = "IPv4";
        /// <summary>
        /// 数値、a-f、A-F、コロンで構成される正規表現("IPv6")
        /// </summary>
        public const string MASK_IPV6 = @"^[0-9A-Fa-f:]+$";
        /// <summary>
        /// IPv6タイプ名
        /// </summary>
        public const string TYPE_IPV6 = "IPv6";
        /// <summary>
        /// IPv6タイプ名(サーバ)
        /// </summary>
        public const string TYPE_IPV6_SERVER = "IPv6Server";
        /// <summary>
        /// IPv6タイプ名(マルチキャスト)
        /// </summary>
        public const string TYPE_IPV6_MULTI = "IPv6Multi";
        /// <summary>
        /// ホスト名として使用する場合の正規表現("HostIPv4")
        /// </summary>
        public const string MASK_HOST_IPV4 = @"^[0-9A-Za-z.-]+$";
        /// <summary>
        /// IPホストタイプ名(V4のみ）
        /// </summary>
        public const string TYPE_HOST_IPV4 = "HostIPv4";
        /// <summary>
        /// 記号を含むホスト名として使用する場合の正規表現("HostSymIPv4")
        /// </summary>
        public const string MASK_HOSTSYM_IPV4 = @"^[0-9A-Za-z""!#\$%&\*\.\/\?\^_`\{\|\}~\+\-=]+$";
        /// <summary>
        /// IPホスト記号タイプ名(V4のみ）
        /// </summary>
        public const string TYPE_HOSTSYM_IPV4 = "HostSymIPv4";
        /// <summary>
        /// ホスト名として使用する場合の正規表現(IPv6)
        /// </summary>
        public const string MASK_HOST_IPV6 = @"^[0-9A-Za-z.:-]+$";
        /// <summary>
        /// IPv6ホストタイプ名(サーバ)
        /// </summary>
        public const string TYPE_HOST_IPV6_SERVER = "HostIPv6Server";
        /// <summary>
        /// IPv6ホストタイプ名(クライアント)
        /// </summary>
        public const string TYPE_HOST_IPV6_CLIENT = "HostIPv6Client";
        /// <summary>
        /// 記号を含むホスト名として使用する場合の正規表現(IPv6)
        /// </summary>
        public const string MASK_HOSTSYM_IPV6 = @"^[0-9A-Za-z:""!#\$%&\*\.\/\?\^_`\{\|\}~\+\-=]+$";
        /// <summary>
        /// IPv6ホスト記号タイプ名(サーバ)
        /// </summary>
        public const string TYPE_HOSTSYM_IPV6_SERVER = "HostSymIPv6Server";
        /// <summary>
        /// ホスト名の正規表現("Host")
        /// </summary>
        public const string MASK_HOST = @"^[0-9A-Za-z.-]+$";
        /// <summary>
        /// ホストタイプ名（半角英数字）
        /// </summary>
        public const string TYPE_HOST = "Host";
        /// <summary>
        /// SMTPサーバとして使用する場合の正規表現("SmtpServer")
        /// </summary>
        public const string MASK_SMTPSERVER = @"^[0-9A-Za-z:""!#\$%&\*\.\/\?\^_`\{\|\}~\+\-=]+$";
        /// <summary>
        /// SMTPサーバタイプ名
        /// </summary>
        public const string TYPE_SMTPSERVER = "SmtpServer";
        /// <summary>
        /// 16進数タイプの正規表現
        /// </summary>
        public const string MASK_HEXA = @"^[0-9A-Fx]+$";
        /// <summary>
        /// Matches "0x" followed by exactly two uppercase hex digits, such as "0x1F". Lowercase
        /// digits ("0x1f") do not match. There are no ^ or $ anchors, so Regex.IsMatch also
        /// succeeds when the pattern appears inside a longer string, as in "A0x1FZ". A caller that
        /// needs the whole value to be exactly four characters must check the length separately or
        /// add anchors. It is a format check that complements MASK_HEXA, which only restricts the
        /// character set and would accept "x0F" or "FFFF".
        /// </summary>
        public const string MASK_HEXA2 = @"[0]{1}[x]{1}[0-9A-F]{2}"; //0xNN
        /// <summary>
        /// Hexaタイプ名
        /// </summary>
        public const string TYPE_HEXA = "HEXA";

        /// <summary>
        /// 半角英数と記号 "!#$%&amp;()*,./:;?@[]^_`{|}~+&lt;=&gt;- の正規表現
        /// </summary>
        public const string MASK_LETTERS1 = @"^[a-zA-Z0-9""!#$%&()*,./:;?@\[\]^_`{|}~+<=>-]+$";
        /// <summary>
        /// Letters1タイプ名
        /// </summary>
        public const string TYPE_LETTERS1 = "Letters1";

        /// <summary>
        /// 半角英数と記号 "!#$%&amp;*./?^_`{|}~+=- の正規表現
        /// </summary>
        public const string MASK_LETTERS2 = @"^[a-zA-Z0-9""!#$%&*./?^_`{|}~+=-]+$";
        /// <summary>
        /// Letters2タイプ名
        /// </summary>
        public const string TYPE_LETTERS2 = "Letters2";
        /// <summary>
        /// MASK_LETTERS2にコロンを加えたIPv6対応の正規表現
        /// </summary>
        public const string MASK_LETTERS2_IPV6 = @"^[a-zA-Z0-9""!#$%&*./:?^_`{|}~+=-]+$";
        /// <summary>
        /// Letters2IPv6タイプ名
        /// </summary>
        public const string TYPE_LETTERS2_IPV6 = "Letters2IPv6";
        /// <summary>
        /// MACアドレス
        /// </summary>
        public const string MASK_MACADDRESS = @"^[0-9A-Fa-f:]+$";
        /// <summary>
        /// Six colon-separated pairs of hex digits, with either case allowed, such as
        /// "00:1A:2b:3C:4d:5E". Each pair is its own capture group, so Groups[1] through Groups[6]
        /// give the six bytes in order. Like MASK_HEXA2 it has no anchors, so a seventh pair or
        /// leading text still matches. MASK_MACADDRESS only limits the characters used, so "::::"
        /// passes it but fails this one. Adding or removing a group shifts the group indexes that
        /// any caller reads.
        /// </summary>
        public const string MASK_MACADDRESS_FORMAT = @"([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2}):([0-9A-Fa-f]{2})";

        /// <summary>
        /// メッセージに使用可能な文字の正規表現　※欧州向け
        /// </summary>
        public const string MASK_LETTERS_SIP_MESSAGE_EUROPE = @"^[a-zA-Z0-9(\u0080-\u07FA)\s""!$%&()./:;?@_+-]+$";
        /// <summary>
        /// ファイル名に使用可能な文字の正規表現　※欧州向け
        /// </summary>
        public const string MASK_LETTERS_FILE_EUROPE = @"^[a-zA-Z0-9(\u0080-\u07FA)\s!#$%&().;?@_+-]+$";
        /// <summary>
        /// 記号を含む全般に使用可能な文字の正規表現　※欧州向け
        /// </summary>
        public const string MASK_LETTERS_ALL_EUROPE = @"^[a-zA-Z0-9(\u0080-\u07FA)\s""!#$%&()*,./:;?@\[\]^_`{|}~+-<=>]+$";
        /// <summary>
        /// ピンイン用
        /// </summary>
        public const string MASK_LETTERS_PINYIN = @"^[a-zA-Z0-9(\xDC)(\xFC)\s""!$%&()./:;?@_+-]+$";
        /// <summary>
        /// 使用不可文字列、SIPメッセージ用
        /// </summary>
        public const string MASK_CAN_NOT_USELETTERS_SIP_MESSAGE = @"[#*,\[\]^`{|}~<=>\\']";
        /// <summary>
        /// ファイル名の使用禁止文字を規定する正規表現
        /// </summary>
        public const string MASK_CAN_NOT_USELETTERS_FILE = @"[""*,/:\[\]^`{|}~<=>\\']";
        /// <summary>
        /// 共通禁止文字を規定する正規表現
        /// </summary>
        public const string MASK_CAN_NOT_USELETTERS_ALL = @"[\\']";
        /// <summary>
        /// システム名禁止文字
        /// </summary>
        public const string MASK_CAN_NOT_USELETTERS_SYSNAME = @"[/\\:;*?""<>|]";
        /// <summary>
        /// 小数のみの指定("Decimal")
        /// </summary>
        public const string MASK_DECIMAL = @"^[0-9.]+$";
        /// <summary>
        /// 小数のみのタイプ名
        /// </summary>
        public const string TYPE_DECIMAL = "Decimal";

        #region 英字・記号

        /// <summary>
        /// 半角英語のみの指定("Letters")
        /// </summary>
        public const string TYPE_LETTERS = "Letters";
        /// <summary>
        /// 半角英語大文字小文字のみの指定("Letters")
        /// </summary>
        public const string MASK_LETTERS = "^[A-Za-z]+$";

        /// <summary>
        /// 半角英数記号タイプ名
        /// </summary>
        public const string TYPE_LETTERS_AND_SYMBOL2 = "LettersAndSymbols2";

        /// <summary>
        /// 半角英数記号正規表現、半角スペースを含む
        /// </summary>
        public const string MASK_LETTERS_AND_SYMBOL = @"^[a-zA-Z0-9 -&(-/:-@\[\]-`{-~]+$";
        /// <summary>
        /// 半角英数記号タイプ名
        /// </summary>
        public const string TYPE_LETTERS_AND_SYMBOL = "LettersAndSymbols";
        /// <summary>
        /// 半角英数記号正規表現、半角スペースを含む
        /// </summary>
        public const string MASK_LETTERS_AND_SYMBOL2 = @"^[a-zA-Z0-9""!# $%&()*,./:;?@\[\]^_`{|}~+<=>-]+$";

        /// <summary>
        /// UserAgentタイプ名
        /// </summary>
        public const string TYPE_USERAGENT = "UserAgent";
        /// <summary>
        /// UserAgent用正規表現 スペースを含む
        /// </summary>
        public const string MASK_USERAGENT = @"^[a-zA-Z0-9(\x20)""!#$%&()*,./:;?@\[\]^_`{|}~+<=>-]+$";

        #endregion
        /// <summary>検索最大レンジ</summary>
        public const int MAX_RANGE_IPV4 = 224;

        /// <summary>
        /// The colon is kept both as a string and, on the next line, as a char. Members such as
        /// string.Contains(string) and string.Replace(string, string) take the string form, while
        /// Split(char) and IndexOf(char) take the char form. The two must stay the same character
        /// so both kinds of check reject the same input.
        /// </summary>
        public const string NO_USE_COLON = ":";
        /// <summary>
        /// Char form of NO_USE_COLON. Change both together.
        /// </summary>
        public const char NO_USE_CHAR_COLON = ':';
        /// <summary>
        /// Ampersand as a string, for Contains and Replace style checks on input. It is also
        /// allowed by several masks above, such as MASK_LETTERS1 and MASK_LETTERS2, so any special
        /// handling here applies on top of those masks.
        /// </summary>
        public const string WITH_AMPERSAND = "&";

        public const string WITH_PERIOD = ".";

        #region ノード番号枝番

        /// <summary>
        /// ノード番号枝番の最大値
        /// </summary>
        public const int MAX_NODE_NO_EXTEND = 32;
        #endregion ノード番号枝番

        #region オクテット
        /// <summary>
        /// 0を含まない半角数字1-9のみの正規表現
        /// </summary>
        public const string MASK_OCTET_NUMERIC = @"^[1-9]+$";
        #endregion オクテット

    }
}
