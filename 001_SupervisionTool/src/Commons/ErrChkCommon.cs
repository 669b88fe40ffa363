/*
 * Validates user-entered parameter values against per-key input styles in
 * ConfigFiles.MainDataList.InputStyle. Each style carries a data type with its regex in
 * DataTypeList, length and numeric limits, a required flag and a password flag. IsInputItem,
 * IsImportAddressBookInputItem and IsStringFormat share a front half: they measure the value with
 * ByteCount, whose units depend on the configured language, apply the bounds, and reject misplaced
 * ampersand separators. They then dispatch on the data type, either to the address helpers or to
 * the character-set checks. Values written to failure logs pass through _ValueToSecretValue, so
 * password styles appear masked.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Linq;
using System.Globalization;
using System.Reflection;
using LibAip4.Net.Application;

namespace SupervisionTool.Commons
{
    /// <summary>
    /// チェック用共通クラス
    /// </summary>
    public class ErrChkCommon
    {
        /// <summary>
        /// Unicode文字数取得
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public int ByteCount(string strValue)
        {
            // Measures a value in the units that the MaxLength and MinLength limits of the input
            // styles use, chosen by the language code in SupervisionData.strLanguage. Any
            // exception returns -1, including a null value, because every branch throws on null.
            int iRetC = -1;
            try
            {
                string Language = ConfigFiles.MainDataList.SupervisionData.strLanguage;
                switch (Language)
                {
                    case "1":
                        // Language 1 uses the real Shift-JIS byte count of the whole string.
                        iRetC = Encoding.GetEncoding("Shift-Jis").GetByteCount(strValue);
                        break;
                    case "7":
                    case "6":
                        // Languages 6 and 7 walk text elements (grapheme clusters) instead of
                        // UTF-16 chars and weigh each element 1 or 2. Example: "aé漢" gives a=1
                        // (ASCII), é=1 (two UTF-8 bytes but inside U+0080–U+07FA), 漢=2 (outside
                        // that range), total 4.
                        iRetC = 0;
                        StringInfo SI = new StringInfo(strValue);
                        for (int i = 0; i < SI.LengthInTextElements; i++)
                        {
                            string ss = SI.SubstringByTextElements(i, 1);
                            // An element of two or more UTF-16 units, such as a surrogate pair or
                            // a letter with a combining mark, always counts 2.
                            if (ss.Length >= 2)
                            {
                                iRetC += 2;
                            }
                            else if (Encoding.GetEncoding("UTF-8").GetByteCount(ss) >= 2)
                            {
                                // A single non-ASCII character counts 1 only when this whitelist
                                // admits it, which for one character means a code point in
                                // U+0080–U+07FA or a Unicode whitespace character matched by \s.
                                // All other multi-byte characters count 2.
                                if (Regex.IsMatch(ss, @"^[a-zA-Z0-9(\u0080-\u07FA)\s""!$%&()./:;?@_+-]+$"))
                                {
                                    iRetC += 1;
                                }
                                else
                                {
                                    iRetC += 2;
                                }
                            }
                            else
                            {
                                // ASCII characters encode to one UTF-8 byte and count 1.
                                iRetC += 1;
                            }
                        }
                        break;
                    default:
                        // Other languages count UTF-16 code units, so a surrogate pair counts 2
                        // and a combining sequence counts each of its units.
                        iRetC = strValue.Length;
                        break;
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // Callers see -1 for any failure. In the length checks below, -1 passes any
                // maximum and fails any minimum of 0 or more.
                iRetC = -1;
            }

            return iRetC;
        }

        /// <summary>
        /// 不正文字列チェック
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public string IsUnjustString(string strValue)
        {
            // Returns the message text for the first rule the value breaks, or an empty string
            // when it breaks none, so callers test for emptiness rather than a flag. The rules are
            // tried in order: leading '&', trailing '&', a '&&&' run, then '#&#'. The value "&&&"
            // alone therefore reports the ampersand message, not the separator one.
            string strRet = string.Empty;

            try
            {
                // &で始まり
                if (strValue.StartsWith("&"))
                {
                    strRet = MessageCommon.MsgComErrWithAmpersand;
                    return strRet;
                }
                // &で終わる
                else if (strValue.EndsWith("&"))
                {
                    strRet = MessageCommon.MsgComErrWithAmpersand;
                    return strRet;
                }
                else if (strValue.IndexOf("&&&") > -1)
                {
                    // This rule is reached only when both ends are free of '&', so the run always
                    // sits inside the value, as in "a&&&b".
                    strRet = MessageCommon.MsgComErrSeparatorData;
                    return strRet;
                }
                // 改行制御コード#&#
                else if (strValue.IndexOf("#&#") > -1)
                {
                    strRet = MessageCommon.MsgComErrNewlineConvertCode;
                    return strRet;
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // A null value throws on StartsWith; the exception is logged and rethrown instead
                // of being turned into a message.
                throw;
            }

            return strRet;
        }

        /// <summary>
        /// 入力フォーマットチェック
        /// </summary>
        /// <param name="tstrKeyName"></param>
        /// <param name="tstrValue"></param>
        /// <returns></returns>
        public bool IsInputItem(string tstrKeyName, string tstrValue)
        {
            // Validates one value for the input style named by tstrKeyName and returns true only
            // when every applicable rule passes. Each rejecting step returns false at once,
            // usually after logging a reason, so the order of the checks decides which reason is
            // logged. Exceptions are logged and rethrown, except those swallowed inside ByteCount.
            bool bRet = false;
            try
            {
                // 指定のキーが入力チェック設定ファイルに存在しない場合
                if (!ConfigFiles.MainDataList.InputStyle.ContainsKey(tstrKeyName))
                {
                    // An unknown key fails rather than passes. IsImportAddressBookInputItem
                    // instead indexes the dictionary without this test.
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::InputStyle tstrKeyName=[" + tstrKeyName + "] Nothing Err");
                    bRet = false;
                    return bRet;
                }
                ConfigFiles.InputStyleList style = ConfigFiles.MainDataList.InputStyle[tstrKeyName];
                // The count is taken before the empty test. ByteCount turns a null value into -1
                // without throwing, and the count is only used once the value is known to be
                // non-empty.
                int iCnt = ByteCount(tstrValue);
                // INPUT定義では入力が必須の場合
                // 未入力だとエラー表示させる
                if (string.IsNullOrEmpty(tstrValue))
                {
                    // Empty or null values stop here: they pass when the style is optional and
                    // fail when it is required. None of the later length, numeric, ampersand or
                    // type rules ever sees an empty value.
                    if (!style.InputRequired)
                    {
                        bRet = true;
                    }
                    else
                    {
                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + tstrValue + "] InputRequired True");
                    }
                    return bRet;
                }
                // Used for the log text of the following checks, so those lines show "***" for
                // password styles instead of the entered text.
                string strLogValue = _ValueToSecretValue(style, tstrValue);
                // 文字列長チェック
                if ((style.MaxLength != -1) && (iCnt > style.MaxLength))
                {
                    // A limit of -1 disables each length bound. Example: with MaxLength 8 under
                    // language 6, "ab漢字xyz" counts 1+1+2+2+1+1+1 = 9, so it is rejected although
                    // it has only 7 characters.
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "] MaxLength Over iCnt > MaxLength=[" + iCnt + ">" + style.MaxLength + "]");
                    return bRet;
                }
                if ((style.MinLength != -1) && (iCnt < style.MinLength))
                {
                    // MinLength uses the same units, and -1 turns it off.
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue:iCnt=[" + tstrKeyName + ":" + strLogValue + ":" + iCnt + "] iCnt < style.MinLength=[" + iCnt + "<" + style.MinLength + "]");
                    return bRet;
                }

                // 最小入力値が定義されてれば、入力値と比較する
                if (0 < style.MinInput)
                {
                    // Numeric bounds apply only when configured above zero, so a bound of 0 or
                    // less is never enforced. The text is converted with SSCommon.TryParseInt32
                    // and compared as a number, and the bound is inclusive: with MinInput 10, a
                    // converted value of 10 passes and 9 fails.
                    int tstrValue_value = SSCommon.TryParseInt32(tstrValue);
                    if (style.MinInput > tstrValue_value)
                    {
                        // The converted number is masked as well, since it comes from the same
                        // value.
                        string strLogInput = _ValueToSecretValue(style, tstrValue_value.ToString());
                        string warnLog = string.Format("{0}:ErrChkCommon::{1}::tstrKeyName:tstrValue=[{2}:{3}] MinInput > tstrValue=[{4} > {5}]", "Error:", MethodBase.GetCurrentMethod().Name, tstrKeyName, strLogValue, style.MinInput, strLogInput);
                        SSCommon.WriteLog(warnLog);
                        return bRet;
                    }
                }
                // 最大入力値が定義されてれば、入力値と比較する
                if (0 < style.MaxInput)
                {
                    // MaxInput mirrors the minimum: it is inclusive and active only when above
                    // zero.
                    int tstrValue_value = SSCommon.TryParseInt32(tstrValue);
                    if (style.MaxInput < tstrValue_value)
                    {
                        string strLogInput = _ValueToSecretValue(style, tstrValue_value.ToString());
                        string warnLog = string.Format("{0}:ErrChkCommon::{1}::tstrKeyName:tstrValue=[{2}:{3}] MaxInput < tstrValue=[{4} < {5}]", "Error:", MethodBase.GetCurrentMethod().Name, tstrKeyName, strLogValue, style.MaxInput, strLogInput);
                        SSCommon.WriteLog(warnLog);
                        return bRet;
                    }
                }

                // These ampersand rules repeat IsUnjustString but log instead of returning a
                // message. They run after the numeric checks, so a value failing both kinds is
                // reported as a numeric failure.
                if (tstrValue.StartsWith("&"))
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "] StartsWith &");
                    return bRet;
                }
                // &で終わる
                else if (tstrValue.EndsWith("&"))
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "] EndsWith &");
                    return bRet;
                }
                else if (tstrValue.IndexOf("&&&") > -1)
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "] IndexOf [&&&]");
                    return bRet;
                }
                // 改行制御コード#&#
                else if (tstrValue.IndexOf("#&#") > -1)
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "] IndexOf [#&#]");
                    return bRet;
                }

                // Dictionaryのkeyで検索。なければErr
                if (style.DataTypeList.ContainsKey(style.DataType))
                {
                    // 必須でなく未入力の場合はtrueにする
                    if (!style.InputRequired && string.IsNullOrEmpty(tstrValue))
                    {
                        bRet = true;
                    }
                    else
                    {

                        // Each case is a pre-check for one data type name. Cases that break fall
                        // through to the final match against the type's regex from DataTypeList,
                        // so the value must pass both. Only the host-or-IPv6 cases can return true
                        // without that final match.
                        switch (style.DataType)
                        {
                            case "IPv6":// IPv6
                            case "IPv6Server":// IPv6（サーバ）
                            case "IPv6Multi":// IPv6（マルチキャスト）

                                // The value must parse as an IP address before IsValueHostIPv6
                                // applies the range rules for the type. A parse failure returns
                                // false without a log line, and a pass still needs the final regex
                                // match.
                                System.Net.IPAddress ip6 = null;
                                if (!System.Net.IPAddress.TryParse(tstrValue, out ip6))
                                {
                                    return bRet;
                                }
                                bRet = IsValueHostIPv6(tstrValue, style.DataType);
                                if (!bRet)
                                {
                                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + tstrValue + "] style.DataType=[" + style.DataType + "] IsValueHostIPv6 false");
                                    return bRet;
                                }
                                break;

                            case "HEXA":// HEXA
                                // The pattern is not anchored, so it succeeds when "0x" followed
                                // by two uppercase hex digits appears in the value: "0x1F" passes
                                // and "0x1f" fails. The final regex match still applies
                                // afterwards.
                                if (!Regex.IsMatch(tstrValue, @"[0]{1}[x]{1}[0-9A-F]{2}"))
                                {
                                    return bRet;
                                }
                                break;

                            case "HostIPv4":// IPv4またはHost
                            case "HostSymIPv4":// IPv4、Hostまたはシンボル
                                // IPv4形式の場合はオクテットをチェックする
                                if (Regex.IsMatch(tstrValue, @"^([0-9]{1,3})[.]([0-9]{1,3})[.]([0-9]{1,3})[.]([0-9]{1,3})"))
                                {
                                    // A value beginning with four dot-separated groups of one to
                                    // three digits is treated as IPv4 and judged by
                                    // CheckIPv4AddrOctCheck. Other values must match the
                                    // configured host or symbol regex.
                                    bRet = CheckIPv4AddrOctCheck(tstrKeyName, tstrValue);
                                    if (!bRet)
                                    {
                                        return bRet;
                                    }
                                }
                                else if (!Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]))
                                {
                                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + tstrValue + "] style.DataType=[" + style.DataType + "] IPv4Host Input Error");
                                    return bRet;
                                }
                                break;

                            case "HostIPv6Server": // HOST,又はIPv6,又はデータ入力チェック用
                            case "HostIPv6Client": // HOST,又はIPv6データ入力チェック用
                            case "HostSymIPv6Server": // HOST,又はIPv6、又はシンボルデータ入力チェック用
                                // 数字のみでなくIPアドレスとして解釈できる場合はIPv6としてチェックする
                                if (!Regex.IsMatch(tstrValue, @"^[0-9]+$") && System.Net.IPAddress.TryParse(tstrValue, out ip6))
                                {
                                    //アドレスのチェック
                                    bRet = IsValueHostIPv6(tstrValue, style.DataType);
                                    // A value that is not all digits and parses as an IP address
                                    // is judged solely by IsValueHostIPv6, and that result is
                                    // returned without the final regex. The digits-only guard
                                    // matters because IPAddress.TryParse also accepts a bare
                                    // number such as "123" as an IPv4 address, so such values take
                                    // the host-name path instead.
                                    return bRet;
                                }
                                // On the host-name path any colon is rejected, so text containing
                                // ':' that did not parse as an address cannot pass as a host name.
                                if (!Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]) || (tstrValue.IndexOf(":") > -1))
                                {
                                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + tstrValue + "] style.DataType=[" + style.DataType + "] IPv6Host Input Error");
                                    return bRet;
                                }
                                break;

                            case "Host": // ホスト名または、IPアドレス
                                // Host relies only on the configured regex, which is matched again
                                // after the switch.
                                if (!Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]))
                                {
                                    return bRet;
                                }
                                break;
                            // Sendmail-ServerのIPv4またはIPv6の動作選別
                            case "SmtpServer": // IPv4の場合
                                // The address family comes from SystemData.Transmission. Under
                                // "IPv4" the value must match the regex and contain no colon,
                                // which excludes IPv6 literals. Any other setting accepts whatever
                                // the regex accepts.
                                if ("IPv4" == ConfigFiles.MainDataList.SystemData.Transmission)
                                {
                                    if (Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]) && (tstrValue.IndexOf(":") <= -1))
                                    { }
                                    else
                                    {
                                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + tstrValue + "] style.DataType=[" + style.DataType + "] IPv4Host Input Error");
                                        return bRet;
                                    }
                                }
                                else // IPv6の場合
                                {
                                    if (!Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]))
                                    {
                                        return bRet;
                                    }
                                }
                                break;
                            case "StringText":
                                // 言語により文字種のチェック方法を切り替える
                                if (ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("7") ||
                                    ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("6") ||
                                    ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("1"))
                                {
                                    // Languages 7, 6 and 1 use a blacklist of half-width symbols,
                                    // so any other character, including CJK text, is allowed. The
                                    // type's regex is still matched after the switch.
                                    if (IsNotMaskLetters(tstrValue))
                                    {
                                        break;
                                    }
                                    return bRet;
                                }
                                else
                                {
                                    // Other languages use a whitelist: ASCII letters and digits,
                                    // whitespace, the listed symbols and U+0080–U+07FA. For
                                    // example, "Café 1" passes and "東京" fails.
                                    Regex reg = new Regex(@"^[a-zA-Z0-9(\u0080-\u07FA)\s""!$%&()./:;?@_+-]+$");
                                    if (!(reg.IsMatch(tstrValue)))
                                    {
                                        return bRet;
                                    }
                                }
                                break;
                            case "StringTextFile":
                                if (ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("7") ||
                                        ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("6") ||
                                        ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("1"))
                                {
                                    // This is the file-name variant. The blacklist additionally
                                    // bans '"', '/' and ':' but permits '#'. The whitelist below
                                    // likewise drops '"', '/' and ':' and adds '#'.
                                    if (IsNotMaskLettersFile(tstrValue))
                                    {
                                        break;
                                    }
                                    return bRet;
                                }
                                else
                                {
                                    Regex reg = new Regex(@"^[a-zA-Z0-9(\u0080-\u07FA)\s!#$%&().;?@_+-]+$");
                                    if (!(reg.IsMatch(tstrValue)))
                                    {
                                        return bRet;
                                    }
                                }
                                break;
                            case "StringTextAll":
                                if (ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("7") ||
                                        ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("6") ||
                                        ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("1"))
                                {
                                    // Under languages 7, 6 and 1 only backslash and single quote
                                    // are banned. Other languages use the widest whitelist, which
                                    // adds most printable ASCII symbols.
                                    if (IsNotMaskLettersAll(tstrValue))
                                    {
                                        break;
                                    }
                                    return bRet;
                                }
                                else
                                {
                                    Regex reg = new Regex(@"^[a-zA-Z0-9(\u0080-\u07FA)\s""!#$%&()*,./:;?@\[\]^_`{|}~+-<=>]+$");
                                    if (!(reg.IsMatch(tstrValue)))
                                    {
                                        return bRet;
                                    }
                                }
                                break;
                            default:
                                // Other data types are checked against their configured regex only
                                // when it is non-empty. An empty pattern passes here and also at
                                // the final match, because an empty regex matches every string.
                                if (!string.IsNullOrEmpty(style.DataTypeList[style.DataType]) && !Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]))
                                {
                                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "] style.DataType=[" + style.DataType + "] UnMatch");
                                    return bRet;
                                }
                                break;
                        }
                        // ここまできたらOK
                        bRet = Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]);
                    }
                }
                else
                {
                    // A style whose DataType names no entry in DataTypeList fails. A style with an
                    // empty DataType skips type checking and passes.
                    if (!string.IsNullOrEmpty(style.DataType))
                    {
                        // A data type that DataTypeList does not hold is an input error.
                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::style.DataTypeList[" + style.DataType + "] Nothing");
                        bRet = false;
                    }
                    else
                    {
                        bRet = true;
                    }
                }

            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // The exception is rethrown after logging so the caller's own handling still sees
                // it.
                throw;
            }

            return bRet;
        }


        /// <summary>
        /// アドレス帳CSVファイル入力フォーマットチェック
        /// </summary>
        /// <param name="tstrKeyName"></param>
        /// <param name="tstrValue"></param>
        /// <param name="checkCol"></param>
        /// <returns></returns>
        public bool IsImportAddressBookInputItem(string tstrKeyName, string tstrValue, C1.Win.C1FlexGrid.Column checkCol)
        {
            // Variant of IsInputItem for values imported from an address-book CSV into a grid
            // column. Invisible columns pass without further rules, the '#&#' rule is not applied,
            // and the type dispatch is keyed by the regex text rather than by the data type name.
            bool bRet = false;
            try
            {
                // The style lookup runs before the visibility test. An unknown key therefore fails
                // in whatever way the InputStyle indexer reports it, even for a hidden column.
                ConfigFiles.InputStyleList style = ConfigFiles.MainDataList.InputStyle[tstrKeyName];
                int iCnt = ByteCount(tstrValue);
                // 表示しません
                if (!checkCol.Visible)
                {
                    bRet = true;
                    return bRet;
                }
                // 必須で未入力の場合はエラー
                if (style.InputRequired && string.IsNullOrEmpty(tstrValue))
                {
                    // Empty values are settled in two steps: required and empty fails, optional
                    // and empty passes. Either way, no later rule runs on an empty value.
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + ":" + tstrValue + "]" + "style.InputRequired=[" + style.InputRequired.ToString() + "]");
                    return bRet;
                }

                // 必須でなく未入力の場合はOK
                if (style.InputRequired == false && string.IsNullOrEmpty(tstrValue))
                {
                    bRet = true;
                    return bRet;
                }
                string strLogValue = _ValueToSecretValue(style, tstrValue);
                // 文字列長チェック
                if ((style.MaxLength != -1) && (iCnt > style.MaxLength))
                {
                    // The length and numeric rules match IsInputItem: -1 disables a length bound,
                    // and numeric bounds act only above zero and are inclusive.
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "] MaxLength Over iCnt > MaxLength=[" + iCnt + ">" + style.MaxLength + "]");
                    return bRet;
                }
                if ((style.MinLength != -1) && (iCnt < style.MinLength))
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "]" + "style.InputRequired=[" + style.InputRequired.ToString() + "]" + "style.MinLength:iCnt<style.MinLength=[" + style.MinLength + ":" + iCnt + "<" + style.MinLength + "]");
                    return bRet;
                }

                // 最小入力値が定義されてれば、入力値と比較する
                if (0 < style.MinInput)
                {
                    int tstrValue_value = SSCommon.TryParseInt32(tstrValue);
                    if (style.MinInput > tstrValue_value)
                    {
                        string strLogInput = _ValueToSecretValue(style, tstrValue_value.ToString());
                        string warnLog = string.Format("{0}:ErrChkCommon::{1}::tstrKeyName:tstrValue=[{2}:{3}] MinInput > tstrValue=[{4} > {5}]", "Error:", MethodBase.GetCurrentMethod().Name, tstrKeyName, strLogValue, style.MinInput, strLogInput);
                        SSCommon.WriteLog(warnLog);
                        return bRet;
                    }
                }
                // 最大入力値が定義されてれば、入力値と比較する
                if (0 < style.MaxInput)
                {
                    int tstrValue_value = SSCommon.TryParseInt32(tstrValue);
                    if (style.MaxInput < tstrValue_value)
                    {
                        string strLogInput = _ValueToSecretValue(style, tstrValue_value.ToString());
                        string warnLog = string.Format("{0}:ErrChkCommon::{1}::tstrKeyName:tstrValue=[{2}:{3}] MaxInput < tstrValue=[{4} < {5}]", "Error:", MethodBase.GetCurrentMethod().Name, tstrKeyName, strLogValue, style.MaxInput, strLogInput);
                        SSCommon.WriteLog(warnLog);
                        return bRet;
                    }
                }

                // Only three ampersand rules apply here, so a value containing "#&#" is not
                // rejected by this method.
                if (tstrValue.StartsWith("&"))
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "] tstrValue.StartsWith(&)");
                    return bRet;
                }
                // &で終わる
                else if (tstrValue.EndsWith("&"))
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "] tstrValue.EndsWith(&)");
                    return bRet;
                }
                else if (tstrValue.IndexOf("&&&") > -1)
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "] tstrValue.IndexOf(&&&)");
                    return bRet;
                }
                // Dictionaryのkeyで検索。なければOK
                if (style.DataTypeList.ContainsKey(style.DataType))
                {
                    // 必須でなく未入力の場合はtrueにする
                    if (style.InputRequired == false && string.IsNullOrEmpty(tstrValue))
                    {
                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + ":" + tstrValue + "] style.InputRequired=[" + style.InputRequired.ToString() + "] false");
                        bRet = true;
                    }
                    else
                    {
                        // Dispatch is on the pattern text itself. Any data type whose pattern is
                        // exactly "^[0-9A-Fa-f:]+$" must also parse as an IP address. A StringText
                        // type with an empty pattern gets the IsNotMaskLetters blacklist whatever
                        // the language.
                        switch (style.DataTypeList[style.DataType])
                        {
                            // IPv6
                            case "^[0-9A-Fa-f:]+$":// IPv6専用のデータ型。
                                System.Net.IPAddress ip6 = null;
                                // Parsing rejects strings the character pattern alone allows, such
                                // as "1:2:3", which has only hex digits and colons but too few
                                // groups.
                                if (!IPAddress.TryParse(tstrValue, out ip6))
                                {
                                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + ":" + tstrValue + "] style.DataTypeList[" + style.DataType + "]=[" + style.DataTypeList[style.DataType] + "]");
                                    return bRet;
                                }
                                break;
                            case "":
                                if ("StringText" == style.DataType)
                                {
                                    if (!IsNotMaskLetters(tstrValue))
                                    {
                                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "] style.DataTypeList[" + style.DataType + "]=[" + style.DataTypeList[style.DataType] + "]");
                                        return bRet;
                                    }
                                }
                                break;
                        }
                        // ここまできたらOK
                        bRet = Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]);
                    }
                }
                else
                {
                    // Unlike IsInputItem, a DataType missing from DataTypeList passes here.
                    bRet = true;
                }
                // IPv6アドレスの形式チェック
                if (tstrKeyName == "NE_IPV6_SRC_ADDR")
                {
                    // For this key the prefix rules of IsValueIPv6 replace the result of the type
                    // check, so the final answer comes only from IsValueIPv6 once the earlier
                    // rules have passed.
                    bRet = IsValueIPv6(tstrValue);
                }
            }
            catch (Exception)
            {
                // Exceptions propagate without a log line.
                throw;
            }

            return bRet;
        }

        /// <summary>
        /// 入力フォーマットチェック（文字列）
        /// </summary>
        /// <param name="tstrKeyName"></param>
        /// <param name="tstrValue"></param>
        /// <returns></returns>
        public bool IsStringFormat(string tstrKeyName, string tstrValue)
        {
            // Validates a value as a string for the style named by tstrKeyName: length, ampersand
            // and character-set rules, with no empty-value shortcut, numeric bounds or address
            // checks. When no rule rejects the value the method returns true directly. The string
            // cases have no trailing regex match as IsInputItem has.
            bool bRet = false;
            try
            {
                // 指定のキーが入力チェック設定ファイルに存在しない場合
                if (!ConfigFiles.MainDataList.InputStyle.ContainsKey(tstrKeyName))
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::InputStyle tstrKeyName=[" + tstrKeyName + "] Nothing Err");
                    bRet = false;
                    return bRet;
                }
                ConfigFiles.InputStyleList style = ConfigFiles.MainDataList.InputStyle[tstrKeyName];
                // An empty value is not special-cased. It counts 0, so it fails any MinLength
                // above 0, and otherwise goes on to the character checks.
                int iCnt = ByteCount(tstrValue);
                int iMaxLength = style.MaxLength;
                string strLogValue = _ValueToSecretValue(style, tstrValue);
                // 文字列長チェック
                if (-1 != iMaxLength && iCnt > iMaxLength)
                {
                    SSCommon.WriteLog("Error:::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "] MaxLength Over iCnt > MaxLength=[" + iCnt + ">" + style.MaxLength + "]");
                    return bRet;
                }
                if ((style.MinLength != -1) && (iCnt < style.MinLength))
                {
                    SSCommon.WriteLog("Error:::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue:iCnt=[" + tstrKeyName + ":" + strLogValue + ":" + iCnt + "] iCnt < style.MinLength=[" + iCnt + "<" + style.MinLength + "]");
                    return bRet;
                }

                // These are the same ampersand and '#&#' rules as IsUnjustString, with each
                // failure logged using the masked value.
                if (tstrValue.StartsWith("&"))
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "] StartsWith &");
                    return bRet;
                }
                // &で終わる
                else if (tstrValue.EndsWith("&"))
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "] EndsWith &");
                    return bRet;
                }
                else if (tstrValue.IndexOf("&&&") > -1)
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "] IndexOf [&&&]");
                    return bRet;
                }
                // 改行制御コード#&#
                else if (tstrValue.IndexOf("#&#") > -1)
                {
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + strLogValue + "] IndexOf [#&#]");
                    return bRet;
                }

                // データ型ごとの文字種チェック
                switch (style.DataType)
                {
                    case "StringText":    // Start:StringText
                        // 言語により文字種のチェック方法を切り替える
                        if (ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("7") ||
                            ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("6") ||
                            ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("1"))
                        {
                            // For an empty value under languages 7, 6 or 1, the blacklist finds
                            // nothing in "" and passes. Under other languages, the whitelist's +
                            // quantifier needs at least one character, so "" fails.
                            if (IsNotMaskLetters(tstrValue))
                            {
                                break;
                            }
                            return bRet;
                        }
                        else
                        {
                            Regex reg = new Regex(@"^[a-zA-Z0-9(\u0080-\u07FA)\s""!$%&()./:;?@_+-]+$");
                            if (!(reg.IsMatch(tstrValue)))
                            {
                                return bRet;
                            }
                        }
                        break;  // End:StringText

                    case "StringTextFile":    // Start:StringTextFile
                        if (ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("7") ||
                            ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("6") ||
                            ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("1"))
                        {
                            if (IsNotMaskLettersFile(tstrValue))
                            {
                                break;
                            }
                            return bRet;
                        }
                        else
                        {
                            Regex reg = new Regex(@"^[a-zA-Z0-9(\u0080-\u07FA)\s!#$%&().;?@_+-]+$");
                            if (!(reg.IsMatch(tstrValue)))
                            {
                                return bRet;
                            }
                        }
                        break;  // End:StringTextFile

                    case "StringTextAll":     // Start:StringTextAll
                        if (ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("7") ||
                            ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("6") ||
                            ConfigFiles.MainDataList.SupervisionData.strLanguage.Equals("1"))
                        {
                            if (IsNotMaskLettersAll(tstrValue))
                            {
                                break;
                            }
                            return bRet;
                        }
                        else
                        {
                            Regex reg = new Regex(@"^[a-zA-Z0-9(\u0080-\u07FA)\s""!#$%&()*,./:;?@\[\]^_`{|}~+-<=>]+$");
                            if (!(reg.IsMatch(tstrValue)))
                            {
                                return bRet;
                            }
                        }
                        break;  // End:StringTextAll

                    default:
                        // Other data types are checked only against their configured regex, and an
                        // empty pattern accepts any value.
                        if (!Regex.IsMatch(tstrValue, style.DataTypeList[style.DataType]))
                        {
                            return bRet;
                        }
                        break;
                }

                // Reached only when no rule rejected the value.
                bRet = true;
            }
            catch (Exception)
            {
                throw;
            }

            return bRet;
        }

        /// <summary>
        /// IPv6アドレスの形式チェック
        /// </summary>
        /// <param name="tstrValue"></param>
        /// <returns></returns>
        public bool IsValueIPv6(string tstrValue)
        {
            // Prefix rule for IPv6 addresses. Values that do not parse as IP addresses pass, so
            // host names are not rejected here. Plain integers, and parseable addresses shorter
            // than four characters, fail. Otherwise the first four characters, read as hex, must
            // fall in 0x2000–0x4000 or 0xFD00–0xFE00.
            bool bRet = false;
            System.Net.IPAddress ip6 = null;

            try
            {
                if (!System.Net.IPAddress.TryParse(tstrValue, out ip6))
                {
                    // A parse failure returns true, leaving format errors to other checks.
                    return true;
                }

                // 数値のみの場合はNG
                int iIPv6 = 0;
                // IPAddress.TryParse accepts a bare number such as "8193" as an IPv4 address, so
                // integers are rejected separately.
                if (int.TryParse(tstrValue, out iIPv6))
                {
                    return bRet;
                }

                // Values under four characters, such as "::1", skip the range test and return
                // false.
                if (tstrValue.Length >= 4)
                {
                    // 1.上位4桁を取得
                    int iTmp = SSCommon.TryParseIntHexa(tstrValue.Substring(0, 4));
                    // 2.全部0であればNG
                    if (iTmp == 0)
                    {
                        return bRet;
                    }

                    // 3.先頭4桁の範囲をチェック
                    // グローバル：0x2000 から 0x4000まで
                    int iMin1 = SSCommon.TryParseIntHexa("2000");
                    int iMax1 = SSCommon.TryParseIntHexa("4000");
                    // 内部ネットワーク：0xFD00 から0xFE00まで
                    int iMin2 = SSCommon.TryParseIntHexa("FD00");
                    int iMax2 = SSCommon.TryParseIntHexa("FE00");
                    // 最終桁が'0'か':'の場合
                    string sLast = tstrValue.Substring(tstrValue.Length - 1, 1);

                    // Both ranges include their upper bound, but the upper bound itself is
                    // accepted only in an all-zero form, handled below. Examples: "2001:db8::1"
                    // reads 0x2001 and passes, while "FE80::1" reads 0xFE80, lies outside both
                    // ranges and fails.
                    bool bFlg1 = (iTmp >= iMin1 && iTmp <= iMax1);
                    bool bFlg2 = (iTmp >= iMin2 && iTmp <= iMax2);
                    bool bLast = (sLast.Equals("0") || sLast.Equals(":"));

                    if (bFlg1)
                    {
                        // At exactly 0x4000 the value passes only if it ends in '0' or ':' and,
                        // when longer than seven characters, has nothing but '0' and ':' after the
                        // first four. "4000::" and "4000:0:0:0" pass. "4000::1" fails on its last
                        // character, and "4000:1::0" fails because '1' remains after stripping.
                        if (iTmp == iMax1)
                        {
                            if (bLast)
                            {
                                if (tstrValue.Length > 7)
                                {
                                    // 上位4桁以降が'0'と':'のみの場合True
                                    if (tstrValue.Substring(4, tstrValue.Length - 4).Replace("0", "").Replace(":", "").Length == 0)
                                    {
                                        bRet = true;
                                    }
                                }
                                else
                                {
                                    bRet = true;
                                }
                            }
                        }
                        else
                        {
                            bRet = bFlg1;
                        }
                    }
                    else if (bFlg2)
                    {
                        // The 0xFE00 bound follows the same all-zero rule: "FE00::" passes and
                        // "FE00::1" fails.
                        if (iTmp == iMax2)
                        {
                            if (bLast)
                            {
                                if (tstrValue.Length > 7)
                                {
                                    // 上位4桁以降が'0'と':'のみの場合True
                                    if (tstrValue.Substring(4, tstrValue.Length - 4).Replace("0", "").Replace(":", "").Length == 0)
                                    {
                                        bRet = true;
                                    }
                                }
                                else
                                {
                                    bRet = true;
                                }
                            }
                        }
                        else
                        {
                            bRet = bFlg2;
                        }
                    }
                    else
                    {
                        // Any other leading value, such as 0x1FFF or 0xFF02, fails.
                        bRet = false;
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }

            return bRet;
        }

        /// <summary>
        /// IPv6Multi　IPv6Client IPv6Serverのチェック
        /// </summary>
        /// <param name="tstrValue"></param>
        /// <param name="DataType"></param>
        /// <returns></returns>
        public bool IsValueHostIPv6(string tstrValue, string DataType)
        {
            // Range rule by address role. It works on the integer arrays that
            // SSCommon.TryParseHexaIPv6 returns for the value and for literal bound addresses, and
            // mainly compares element 0. Client types accept two ranges, server types one wide
            // range and multicast one narrow range, each with an inclusive lower and exclusive
            // upper bound. Type names not handled fail.
            bool bRet = false;
            try
            {
                int[] iTemp = SSCommon.TryParseHexaIPv6(tstrValue);
                int[] iBasisMin = null;
                int[] iBasisMax = null;
                switch (DataType)
                {
                    // IPv6_Clientアドレスは0x2000～0x4000、または0xFD00～0xFE00
                    case "IPv6":// IPv6
                    case "HostIPv6Client":// HOST,又はIPv6データ入力チェック用
                        int[] IPv6_ClientAddr1 = SSCommon.TryParseHexaIPv6("2000::0");
                        int[] IPv6_ClientAddr2 = SSCommon.TryParseHexaIPv6("4000::0");
                        // The client range is tested first and the local range second. A value
                        // whose element 0 equals that of the upper bound is outside the range,
                        // unlike the inclusive upper bound in IsValueIPv6.
                        if (IPv6_ClientAddr1[0] <= iTemp[0] && IPv6_ClientAddr2[0] > iTemp[0])
                        {
                            iBasisMin = IPv6_ClientAddr1;
                            iBasisMax = IPv6_ClientAddr2;
                        }
                        else
                        {
                            int[] IPv6_LocalAddr1 = SSCommon.TryParseHexaIPv6("FD00::0");
                            int[] IPv6_LocalAddr2 = SSCommon.TryParseHexaIPv6("FE00::0");
                            if (IPv6_LocalAddr1[0] <= iTemp[0] && IPv6_LocalAddr2[0] > iTemp[0])
                            {
                                iBasisMin = IPv6_LocalAddr1;
                                iBasisMax = IPv6_LocalAddr2;
                            }
                            else
                            {
                                // Neither client range matched, so the method returns false.
                                return bRet;
                            }
                        }
                        break;

                    case "IPv6Server":// IPv6（サーバ）
                    case "HostIPv6Server": // HOST,又はIPv6,又はデータ入力チェック用
                    case "HostSymIPv6Server": // HOST,又はIPv6、又はシンボルデータ入力チェック用
                        // All three server types share one range. When element 0 ties the lower
                        // bound, later elements get an extra test below.
                        iBasisMin = SSCommon.TryParseHexaIPv6("::FF:0");
                        iBasisMax = SSCommon.TryParseHexaIPv6("FF00::0");
                        break;

                    case "IPv6Multi":// IPv6（マルチキャスト）
                        //  IPv6_Multiアドレスは0xFF10から0xFF20まで
                        iBasisMin = SSCommon.TryParseHexaIPv6("FF10::0");
                        iBasisMax = SSCommon.TryParseHexaIPv6("FF20::0");
                        break;

                    default:
                        // Type names not listed here fail.
                        return bRet;
                }

                // This is the common range test on element 0. Passing it gives true, except for
                // server types whose element 0 equals the lower bound's.
                if (iBasisMin[0] <= iTemp[0] && iBasisMax[0] > iTemp[0])
                {
                    if ("IPv6Server" == DataType
                            || "HostIPv6Server" == DataType
                            || "HostSymIPv6Server" == DataType)
                    {
                        // 先頭が下限値と同じ場合は後続の値をチェックする
                        if (iBasisMin[0] == iTemp[0])
                        {
                            // With element 0 equal to the bound's, a server address passes if
                            // element 6 is at least the bound's element 6. Failing that, it passes
                            // if any element from 1 to the second-to-last is greater than the
                            // bound's; at the last index the loop ends either way. The arrays need
                            // at least seven elements, or the index throws and the exception
                            // propagates.
                            if (iTemp[6] >= iBasisMin[6])
                            {
                                bRet = true;
                            }
                            else
                            {
                                for (int z = 1; z < iTemp.Length; z++)
                                {
                                    if (z == iTemp.Length - 1)
                                    {
                                        if (iTemp[z] >= iBasisMin[z])
                                        {
                                            continue;
                                        }
                                        break;
                                    }
                                    if (iTemp[z] > iBasisMin[z])
                                    {
                                        bRet = true;
                                        break;
                                    }
                                }
                            }
                            return bRet;
                        }
                    }
                    bRet = true;
                }
            }
            catch (System.Exception)
            {
                throw;
            }

            return bRet;
        }

        /// <summary>
        /// ＩＰｖ４アドレスの入力チェックサブルーチン
        /// </summary>
        /// <param name="tstrKeyName"></param>
        /// <param name="tstrValue"></param>
        /// <returns></returns>
        public bool CheckIPv4AddrOctCheck(string tstrKeyName, string tstrValue)
        {
            bool bRet = false;
            try
            {
                // 形式チェック後、第1オクテットをチェック
                List<string> ipv4ValueArray = null;
                SSCommon.IsSubStringIPv4(tstrValue, out ipv4ValueArray);
                if (SSCommon.CheckArrayOctetData(ipv4ValueArray) && SSCommon.IsTryParseIPv4(tstrValue))
                {
                    // Only the first octet is range-checked here; the other octets rely on
                    // CheckArrayOctetData and IsTryParseIPv4.
                    int iOctet = SSCommon.TryParseInt32(SSCommon.GetArrayItem(ipv4ValueArray, 0));
                    ipv4ValueArray = null;
                    // Class D、Class E を除く
                    if (iOctet > 0 && iOctet < 224 && (!SSConst.aryErrorIPv4.Contains(tstrValue)))
                    {
                        bRet = true;
                    }
                    else
                    {
                        SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + tstrValue + "] iOctet=[" + iOctet + "] MAX_RANGE_IPV4[" + 224 + "] Over");
                        return bRet;
                    }
                }
                else
                {
                    // This branch logs a format failure, as distinct from the first-octet failure
                    // above.
                    SSCommon.WriteLog("Error::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::tstrKeyName:tstrValue=[" + tstrKeyName + ":" + tstrValue + "] Invalid IPv4 address format");
                    return bRet;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return bRet;
        }


        /// <summary>
        /// 入力値がセキュリティ値の場合マスクする
        /// </summary>
        public static string _ValueToSecretValue(string keyName, string value)
        {
            // This overload looks the style up by key, and an unknown key leaves the value
            // unmasked.
            if (ConfigFiles.MainDataList.InputStyle.ContainsKey(keyName))
            {
                return _ValueToSecretValue(ConfigFiles.MainDataList.InputStyle[keyName], value);
            }
            return value;
        }
        public static string _ValueToSecretValue(ConfigFiles.InputStyleList inputStyle, string value)
        {
            // Masking is decided by the style, not the content. Every value of a password style,
            // including an empty one, becomes the same three asterisks, so its length is not
            // revealed either.
            if (inputStyle.IsPassword)
            {
                return "***";
            }
            return value;
        }

        /// <summary>
        /// 入力値（一文字単位）の入力フォーマットチェック
        /// </summary>
        /// <param name="tstrKey">IXGパラメータ名</param>
        /// <param name="tcKey">入力文字</param>
        /// <returns>一文字単位入力フォーマットチェック結果（True = 有効文字入力 / False = 無効文字入力）</returns>
        public bool IsPreesKeyFormat(string tstrKey, char tcKey)
        {
            // Checks a single typed character, converted with SSCommon.TryParseString, against the
            // whole-value regex of the key's data type. Anchored character-class patterns then act
            // as per-keystroke filters: "^[0-9A-Fa-f:]+$" admits 'a' and rejects 'g'. A data type
            // absent from DataTypeList accepts every key.
            bool bRet = false;

            try
            {
                ConfigFiles.InputStyleList style = ConfigFiles.MainDataList.InputStyle[tstrKey];

                if (style.DataTypeList.ContainsKey(style.DataType))
                {
                    bRet = Regex.IsMatch(SSCommon.TryParseString(tcKey), style.DataTypeList[style.DataType]);
                }
                else
                {
                    bRet = true;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other checks, exceptions such as a failed style lookup are logged
                // through AppCommon.Logger and answered with false instead of being rethrown, so
                // the keystroke is refused.
                AppCommon.Logger.Error(ex, ex.Message);
            }

            return bRet;
        }

        /// <summary>
        /// 半角他文字マスク(true:OK  false:NG)
        /// #*,[]^`{|}~&lt;=&gt;\'
        /// </summary>
        /// <param name="strTarget">入力値</param>
        /// <returns>半角他文字マスク指定通過判断結果（True = 合格入力 / False = 失敗入力）</returns>
        private bool IsNotMaskLetters(string strTarget)
        {
            bool bRet = false;
            try
            {
                // Returns true when the value holds none of these symbols: # * , [ ] ^ ` { | } ~ <
                // = > backslash and single quote. Any other character, including letters of any
                // script, passes, and so does "".
                bRet = !Regex.IsMatch(strTarget, @"[#*,\[\]^`{|}~<=>\\']");
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // A null value makes Regex.IsMatch throw; the exception is logged and reported as
                // false.
                return bRet;
            }
            return bRet;
        }

        /// <summary>
        /// ファイル名用
        /// 半角他文字マスク(true:OK  false:NG)
        /// "*,/:[]^`{|}~&lt;=&gt;\'
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        private bool IsNotMaskLettersFile(string strTarget)
        {
            bool bRet = false;
            try
            {
                // File-name blacklist: it adds double quote, '/' and ':' to the banned set but,
                // unlike IsNotMaskLetters, allows '#'.
                bRet = !Regex.IsMatch(strTarget, @"[""*,/:\[\]^`{|}~<=>\\']");
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // Null handling is the same as in IsNotMaskLetters: logged, then false.
                return bRet;
            }
            return bRet;
        }

        /// <summary>
        /// 半角他文字マスク(true:OK  false:NG)
        /// \'
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        private bool IsNotMaskLettersAll(string strTarget)
        {
            bool bRet = false;
            try
            {
                // Only backslash and single quote are banned, so "a<b>#c" passes.
                bRet = !Regex.IsMatch(strTarget, @"[\\']");
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::ErrChkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // A null value is logged and reported as false here too.
                return bRet;
            }
            return bRet;
        }
    }
}
