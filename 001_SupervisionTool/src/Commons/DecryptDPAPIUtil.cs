/*
 * Calls DPAPIUtil.Decrypt and, when it throws a CryptographicException, throws a new
 * CryptographicException with a message chosen by the caller and the original as its inner
 * exception. Both public methods forward to the private two-argument Decrypt. One passes a fixed
 * English message; the other looks up a localized message for address book loading.
 */
using System;
using SupervisionTool.ConfigFiles;
using System.Windows.Forms;
using LibIx.Commons;

namespace SupervisionTool.Commons
{
    public static class DecryptDPAPIUtil
    {
        /// <summary>
        /// 復号化
        /// </summary>
        /// <param name="cipherText">暗号文字列</param>
        /// <returns>文字列</returns>
        /// <exception cref="ArgumentNullException">復号化データnull時</exception>
        public static String Decrypt(String cipherText)
        {
            return Decrypt(cipherText, "Password decryption failed.");
        }

        /// <summary>
        /// 復号化(アドレス帳読込時の復号化)
        /// </summary>
        /// <param name="cipherText">暗号文字列</param>
        /// <returns>文字列</returns>
        /// <exception cref="ArgumentNullException">復号化データnull時</exception>
        public static String DecryptAtAddressLoading(String cipherText)
        {
            return Decrypt(cipherText, SSConstLanguage.LanguageData.Get("MSG_COM_ERR_ADDRESS_DECRYPTION_FAILED"));
        }

        private static String Decrypt(String cipherText, String errMessage)
        {
            try
            {
                return DPAPIUtil.Decrypt(cipherText);
            }
            catch (Exception ex)
            {
                // Only cryptographic failures get the new message. Any other exception is rethrown
                // with throw; so its original stack trace is kept.
                if (ex is System.Security.Cryptography.CryptographicException)
                    throw new System.Security.Cryptography.CryptographicException(errMessage, ex);
                else
                    throw;
            }
        }
    }
}
