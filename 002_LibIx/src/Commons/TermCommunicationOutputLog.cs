/*
 * Turns the first two bytes of a message into a readable name for the communication log.
 * GetRequiredCommandInfo scans a type for constants tagged with RequiredCommandAttribute and
 * stores constant text → name in one shared, case-insensitive dictionary guarded by a lock.
 * GetDefinitionName formats the two bytes as hex and looks them up. Names only appear once the
 * defining types have been registered; registering the same code again overwrites the earlier
 * name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace LibIx.Commons
{
    /// <summary>
    /// 通信ログに出力する電文定義名の属性（定数フィールドに付ける。値は電文種別の16進文字列）
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RequiredCommandAttribute : Attribute
    {
        public RequiredCommandAttribute(string name)
        {
            Name = name;
        }

        /// <summary>定義名</summary>
        public string Name { get; }
    }

    /// <summary>
    /// 端末通信ログの電文定義名
    /// </summary>
    public static class TermCommunicationOutputLog
    {
        /// <summary>電文種別(16進4桁) → 定義名</summary>
        private static readonly Dictionary<string, string> _definitionNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 型の[RequiredCommand]付き定数を定義名として登録する
        /// </summary>
        public static void GetRequiredCommandInfo(Type type)
        {
            // Non-public static fields are scanned as well. The IsLiteral check keeps only const
            // fields, so static readonly fields are skipped.
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
            {
                RequiredCommandAttribute attr = field.GetCustomAttribute<RequiredCommandAttribute>();
                if (attr != null && field.IsLiteral)
                {
                    lock (_definitionNames)
                    {
                        // For a string constant the key is the string itself, and the
                        // case-insensitive comparer lets "0A01" match the lowercase lookup text.
                        _definitionNames[Convert.ToString(field.GetRawConstantValue())] = attr.Name;
                    }
                }
            }
        }

        /// <summary>
        /// 電文先頭2バイトの電文種別から定義名を返す（未登録は16進文字列）
        /// </summary>
        public static string GetDefinitionName(byte[] message)
        {
            // A null message or a one-byte message yields an empty string instead of a code.
            if (message == null || message.Length < 2)
            {
                return string.Empty;
            }
            // Bytes 0x0A and 0x01 give "0a01", which is also the value returned when no name is
            // registered for it.
            string code = message[0].ToString("x2") + message[1].ToString("x2");
            lock (_definitionNames)
            {
                return _definitionNames.TryGetValue(code, out string name) ? name : code;
            }
        }
    }
}
