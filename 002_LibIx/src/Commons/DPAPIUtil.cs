/*
 * Encrypts and decrypts strings with Windows DPAPI under the current user's scope. Text goes
 * through UTF-8 and ciphertext travels as Base64. The static entropy from SetOptionalEntropy is
 * used by both directions, so it must be set to the same bytes before decrypting as before
 * encrypting.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace LibIx.Commons
{
    /// <summary>
    /// DPAPI(ProtectedData)による文字列の暗号化・復号化
    /// </summary>
    public static class DPAPIUtil
    {
        /// <summary>追加エントロピー</summary>
        private static byte[] _optionalEntropy;

        /// <summary>
        /// 追加エントロピーを設定する（null:なし）
        /// </summary>
        public static void SetOptionalEntropy(byte[] optionalEntropy)
        {
            // The value is shared by every later Encrypt and Decrypt call in the process; null
            // means no extra entropy.
            _optionalEntropy = optionalEntropy;
        }

        /// <summary>
        /// 暗号化（結果はBase64文字列）
        /// </summary>
        public static string Encrypt(string plainText)
        {
            // With CurrentUser scope, only the same Windows user can unprotect the result.
            byte[] cipher = ProtectedData.Protect(Encoding.UTF8.GetBytes(plainText), _optionalEntropy, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(cipher);
        }

        /// <summary>
        /// 復号化
        /// </summary>
        /// <exception cref="ArgumentNullException">復号化データnull時</exception>
        public static string Decrypt(string cipherText)
        {
            if (cipherText == null)
            {
                throw new ArgumentNullException(nameof(cipherText));
            }
            byte[] cipher;
            try
            {
                cipher = Convert.FromBase64String(cipherText);
            }
            catch (FormatException ex)
            {
                // Bad Base64 is rethrown as CryptographicException, so callers catch one exception
                // type for malformed text and for a failed unprotect.
                throw new CryptographicException(ex.Message, ex);
            }
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(cipher, _optionalEntropy, DataProtectionScope.CurrentUser));
        }
    }
}
