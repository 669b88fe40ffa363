/*
 * Packs several strings into one comma-separated setting value and unpacks it again, URL-escaping
 * each item so that commas inside items survive.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LibIx.Commons
{
    /// <summary>
    /// 設定ファイルの複数値を持つ設定値
    /// </summary>
    public class SettingFile
    {
        /// <summary>区切り文字</summary>
        private const char _SEPARATOR = ',';

        /// <summary>
        /// 複数値を持つ設定値のデータ
        /// </summary>
        public interface ISettingData
        {
            void FromSettingValue(string value);

            string ToSettingValue();
        }

        /// <summary>
        /// 設定値を値の並びに分ける（各値はURLエンコードで区切り文字を含まない）
        /// </summary>
        public static IEnumerable<string> ValueDecode(string value)
        {
            // "a%2Cb,c" decodes to "a,b" and "c". An empty value gives one empty item.
            return value.Split(_SEPARATOR).Select(Uri.UnescapeDataString);
        }

        /// <summary>
        /// 値の並びを設定値にする
        /// </summary>
        public static string ValueEncode(string[] values)
        {
            // Null items are written as empty strings, so decoding returns "" for them, not null.
            return string.Join(_SEPARATOR.ToString(), values.Select(x => Uri.EscapeDataString(x ?? string.Empty)));
        }
    }
}
