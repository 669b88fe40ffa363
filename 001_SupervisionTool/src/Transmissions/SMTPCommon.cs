/*
 * Sends monitoring-result e-mail by speaking SMTP directly over a TcpClient, and separately
 * fetches a terminal's recording list over HTTPS. ResultMailSendThread picks recipients and titles
 * from the instance's OverwatchThreadData, and WatchMailSend copies the server settings in and
 * calls the static SendMail under a shared lock. SendMail chooses plain, implicit-TLS or STARTTLS
 * transport, each running greeting and EHLO, optional AUTH, then MAIL FROM, RCPT TO, DATA, the
 * message and QUIT, with every exchange passing through StreamWriteAndRead. Each step returns
 * false on an unexpected reply code, and the chain stops at the first false. CgiRecordingListget
 * pings the selected terminal and calls CgiResponse, which stores the body in
 * SSCommon.g_VideoFileListSource for CgiResponseChk to split; it then parses the lines into the
 * terminal's RecordingList. IsSafePath is a standalone path-name check.
 */
using System;
using System.Net.Sockets;
using System.Reflection;
using System.Net.Mail;
using System.Threading;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Commons;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Text;
using System.Net.NetworkInformation;
using System.Net;
using System.Text.RegularExpressions;

namespace SupervisionTool.Transmissions
{
    /// <summary>
    /// Instance members hold one OverwatchThreadData and serve the result-mail path, while the
    /// static members need no instance and are called directly, as WatchMailSend does with
    /// SendMail.
    /// </summary>
    public class SMTPCommon
    {
        #region Private Field
        /// <summary>
        /// Settings source for every mail this instance sends: recipients, titles, the six send
        /// flags and the SMTP server and auth values are all read from it at send time, not cached.
        /// </summary>
        private OverwatchThreadData m_sOverwatchThreadData;
        #endregion

        #region Public Method
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SMTPCommon(OverwatchThreadData sThreadData)
        {
            // Keeps the reference as given, so later changes to that OverwatchThreadData object
            // are seen by the next send.
            m_sOverwatchThreadData = sThreadData;
        }

        /// <summary>
        /// 結果メール送信スレッド
        /// </summary>
        public void ResultMailSendThread(Object args)
        {
            try
            {
                // args must be an object[] of at least three items: [0] the bool watcher result,
                // [1] the message body, [2] the title suffix. Any other shape throws
                // InvalidCastException or IndexOutOfRangeException, which the catch below records.
                Object[] parameters = (Object[])args;
                bool blnWatcherResult = (bool)parameters[0];
                string strMessage = (string)parameters[1];
                string strMailTitle = (string)parameters[2];

                // One MailSendData is reused for all six recipient blocks; each block overwrites
                // address and title before sending, while sender and body stay the same.
                MailSendData sSmtpSendData = new MailSendData();
                sSmtpSendData.strFromEmailAddress = m_sOverwatchThreadData.strSMTPManagerEmailAddr.Trim();
                sSmtpSendData.strEmailMessage = strMessage;

                // Pattern for the six blocks: destination N gets the normal title when
                // blnSMTPNormalN is set and the result is true, and the abnormal title when
                // blnSMTPAbnormalN is set and the result is false. So each call sends at most one
                // mail per destination, three at most in all.
                if (m_sOverwatchThreadData.blnSMTPNormal1)
                {
                    sSmtpSendData.strToEmailAddress = m_sOverwatchThreadData.strSMTPDstEmailAddr1.Trim();
                    sSmtpSendData.strEmailTitle = m_sOverwatchThreadData.strSMTPTitleNormal.Trim();
                    // An empty configured title falls back to MailHyphen, the system name and the
                    // caller's title suffix joined by single spaces. The title is set even when
                    // the result check below skips the send.
                    if (string.IsNullOrEmpty(sSmtpSendData.strEmailTitle))
                    {
                        sSmtpSendData.strEmailTitle = SSConstLanguage.LanguageData.MailHyphen + " " + MainDataList.SystemData.SystemName + " " + strMailTitle;
                    }
                    if (blnWatcherResult)
                    {
                        WatchMailSend(sSmtpSendData);
                    }
                }

                if (m_sOverwatchThreadData.blnSMTPAbnormal1)
                {
                    sSmtpSendData.strToEmailAddress = m_sOverwatchThreadData.strSMTPDstEmailAddr1.Trim();
                    sSmtpSendData.strEmailTitle = m_sOverwatchThreadData.strSMTPTitleAbnormal.Trim();
                    if (string.IsNullOrEmpty(sSmtpSendData.strEmailTitle))
                    {
                        sSmtpSendData.strEmailTitle = SSConstLanguage.LanguageData.MailHyphen + " " + MainDataList.SystemData.SystemName + " " + strMailTitle;
                    }
                    // Abnormal mail goes out only for a failed result; when both flags of one
                    // destination are set, exactly one of its two blocks sends.
                    if (!blnWatcherResult)
                    {
                        WatchMailSend(sSmtpSendData);
                    }
                }

                // Same rule as destination 1, applied to address 2 with the normal title.
                if (m_sOverwatchThreadData.blnSMTPNormal2)
                {
                    sSmtpSendData.strToEmailAddress = m_sOverwatchThreadData.strSMTPDstEmailAddr2.Trim();
                    sSmtpSendData.strEmailTitle = m_sOverwatchThreadData.strSMTPTitleNormal.Trim();
                    if (string.IsNullOrEmpty(sSmtpSendData.strEmailTitle))
                    {
                        sSmtpSendData.strEmailTitle = SSConstLanguage.LanguageData.MailHyphen + " " + MainDataList.SystemData.SystemName + " " + strMailTitle;
                    }
                    if (blnWatcherResult)
                    {
                        WatchMailSend(sSmtpSendData);
                    }
                }

                // Same rule as destination 1, applied to address 2 with the abnormal title.
                if (m_sOverwatchThreadData.blnSMTPAbnormal2)
                {
                    sSmtpSendData.strToEmailAddress = m_sOverwatchThreadData.strSMTPDstEmailAddr2.Trim();
                    sSmtpSendData.strEmailTitle = m_sOverwatchThreadData.strSMTPTitleAbnormal.Trim();
                    if (string.IsNullOrEmpty(sSmtpSendData.strEmailTitle))
                    {
                        sSmtpSendData.strEmailTitle = SSConstLanguage.LanguageData.MailHyphen + " " + MainDataList.SystemData.SystemName + " " + strMailTitle;
                    }
                    if (!blnWatcherResult)
                    {
                        WatchMailSend(sSmtpSendData);
                    }
                }

                // Same rule as destination 1, applied to address 3 with the normal title.
                if (m_sOverwatchThreadData.blnSMTPNormal3)
                {
                    sSmtpSendData.strToEmailAddress = m_sOverwatchThreadData.strSMTPDstEmailAddr3.Trim();
                    sSmtpSendData.strEmailTitle = m_sOverwatchThreadData.strSMTPTitleNormal.Trim();
                    if (string.IsNullOrEmpty(sSmtpSendData.strEmailTitle))
                    {
                        sSmtpSendData.strEmailTitle = SSConstLanguage.LanguageData.MailHyphen + " " + MainDataList.SystemData.SystemName + " " + strMailTitle;
                    }
                    if (blnWatcherResult)
                    {
                        WatchMailSend(sSmtpSendData);
                    }
                }

                // Same rule as destination 1, applied to address 3 with the abnormal title.
                if (m_sOverwatchThreadData.blnSMTPAbnormal3)
                {
                    sSmtpSendData.strToEmailAddress = m_sOverwatchThreadData.strSMTPDstEmailAddr3.Trim();
                    sSmtpSendData.strEmailTitle = m_sOverwatchThreadData.strSMTPTitleAbnormal.Trim();
                    if (string.IsNullOrEmpty(sSmtpSendData.strEmailTitle))
                    {
                        sSmtpSendData.strEmailTitle = SSConstLanguage.LanguageData.MailHyphen + " " + MainDataList.SystemData.SystemName + " " + strMailTitle;
                    }
                    if (!blnWatcherResult)
                    {
                        WatchMailSend(sSmtpSendData);
                    }
                }
            }
            catch (Exception ex)
            {
                // WatchMailSend catches its own exceptions, so what lands here comes from the
                // parameter casts or the Trim calls on settings; the text is kept for a later
                // message box and the full exception goes to the log.
                SSCommon.g_strMailSendErrMessageBox = ex.Message;
                SSCommon.WriteLog("Exception::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
            }
        }

        /// <summary>
        /// 監視結果メール送信を行う
        /// </summary>
        private bool WatchMailSend(MailSendData sMailSendData)
        {
            // Never reassigned, so the method returns true on every path; a failed send is
            // reported only through g_strMailSendErrMessageBox and the event.
            bool retMode = true;

            try
            {
                // Serializes every send that goes through this lock, so concurrent result threads
                // open one SMTP session at a time; copying the settings also happens inside it.
                lock (SSCommon.g_lockSendMail)
                {
                    // Server, port, crypt method and auth values are read fresh from the settings
                    // on each send and trimmed, so stray spaces in the configuration reach neither
                    // the socket nor the protocol.
                    sMailSendData.strServerName = m_sOverwatchThreadData.strSMTPServerName.Trim();
                    sMailSendData.strServerPortNo = m_sOverwatchThreadData.strSMTPServerPortNo.Trim();
                    sMailSendData.strCryptMethod = m_sOverwatchThreadData.strSMTPCryptMethod.Trim();
                    sMailSendData.strAuthentication = m_sOverwatchThreadData.strSMTPAuthentication.Trim();
                    sMailSendData.strAuthMode = m_sOverwatchThreadData.strSMTPAuthMode.Trim();
                    sMailSendData.strAuthID = m_sOverwatchThreadData.strSMTPAuthID.Trim();
                    sMailSendData.strAuthPassword = m_sOverwatchThreadData.strSMTPAuthPassword.Trim();

                    // A false return means some reply code was not what its step expected, or the
                    // crypt or auth mode was unknown; no exception was raised in that case.
                    if (!SendMail(sMailSendData))
                    {
                        SSCommon.g_strMailSendErrMessageBox = MessageCommon.MsgErrMailSend;
                        int iErrCode;
                        // The event is signalled only when its handle is non-zero; with a zero
                        // handle the message is only stored.
                        if (SSCommon.g_hExceptionMsgEvent != IntPtr.Zero)
                        {
                            // A failed SetEvent is logged with the Win32 error code and otherwise
                            // ignored.
                            if (!Win32Api.SetEvent(SSCommon.g_hExceptionMsgEvent, out iErrCode))
                            {
                                SSCommon.WriteLog("Error::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::SetEvent g_hExceptionMsgEvent GetLastWin32Error=[" + iErrCode + "]");
                            }
                        }
                    }
                }
            }
            catch (IOException ex)
            {
                // IOException covers stream failures such as a socket read timeout; the
                // mail-server text is put on the line above the general send-failure text.
                SSCommon.WriteLog("Commu::IOException::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                SSCommon.g_strMailSendErrMessageBox = MessageCommon.MsgErrEngineeringMailServer;
                SSCommon.g_strMailSendErrMessageBox += Environment.NewLine + MessageCommon.MsgErrMailSend;
                int iErrCode;
                if (SSCommon.g_hExceptionMsgEvent != IntPtr.Zero)
                {
                    if (!Win32Api.SetEvent(SSCommon.g_hExceptionMsgEvent, out iErrCode))
                    {
                        SSCommon.WriteLog("Error::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::SetEvent g_hExceptionMsgEvent GetLastWin32Error=[" + iErrCode + "]");
                    }
                }
            }
            catch (Exception ex)
            {
                // Every other exception lands here, including the ApplicationException thrown for
                // failed authentication, a SocketException from Connect and a FormatException from
                // a malformed address, so all of these show only the general send-failure text.
                SSCommon.WriteLog("Commu::Exception::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                SSCommon.g_strMailSendErrMessageBox = MessageCommon.MsgErrMailSend;
                int iErrCode;
                if (SSCommon.g_hExceptionMsgEvent != IntPtr.Zero)
                {
                    if (!Win32Api.SetEvent(SSCommon.g_hExceptionMsgEvent, out iErrCode))
                    {
                        SSCommon.WriteLog("Error::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::SetEvent g_hExceptionMsgEvent GetLastWin32Error=[" + iErrCode + "]");
                    }
                }
            }

            return retMode;
        }
        #endregion

        #region Public Static Method
        /// <summary>
        /// メール送信を行う
        /// </summary>
        public static bool SendMail(MailSendData sMailSendData)
        {
            bool retMode = false;

            try
            {
                // Crypt method codes: "1" is plain TCP, "2" is TLS from the first byte, "3" is
                // plain then upgraded with STARTTLS. Any other value, empty included, is logged
                // and yields false.
                switch (sMailSendData.strCryptMethod)
                {
                    case "1":
                        retMode = SendMail_CryptNone(sMailSendData);
                        break;
                    case "2":
                        retMode = SendMail_TLS(sMailSendData);
                        break;
                    case "3":
                        retMode = SendMail_STARTTLS(sMailSendData);
                        break;
                    default:
                        SSCommon.WriteLog("Error::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::strCryptMethod[" + sMailSendData.strCryptMethod + "] Nothing");
                        break;
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, so transport exceptions reach WatchMailSend's catch blocks.
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// 派出側の暗号化なしのメール送信を行う
        /// </summary>
        private static bool SendMail_CryptNone(MailSendData sMailSendData)
        {
            bool retMode = false;

            try
            {
                using (TcpClient tcpClient = new TcpClient())
                {
                    // Send and receive timeouts come from the read-only supervision settings and
                    // apply to the blocking socket calls, in milliseconds as TcpClient expects.
                    tcpClient.SendTimeout = MainDataList.SupervisionReadOnly.iMailSendTimeout;
                    tcpClient.ReceiveTimeout = MainDataList.SupervisionReadOnly.iMailReceiveTimeout;
                    // The port string is converted with SSCommon.TryParseInt32; Connect resolves
                    // the host name and throws SocketException when no connection is made.
                    tcpClient.Connect(sMailSendData.strServerName, SSCommon.TryParseInt32(sMailSendData.strServerPortNo));
                    using (NetworkStream ioStream = tcpClient.GetStream())
                    {
                        // Order matters: greeting and EHLO, then AUTH if configured, then envelope
                        // and body. Each step returns early on false, and the using blocks close
                        // stream and socket either way.
                        retMode = SendMailReady(ioStream, TransConst.SSLMODE.NO, sMailSendData);
                        if (!retMode)
                        {
                            return retMode;
                        }
                        retMode = SendMailAuth(ioStream, TransConst.SSLMODE.NO, sMailSendData);
                        if (!retMode)
                        {
                            return retMode;
                        }
                        retMode = SendMailSending(ioStream, TransConst.SSLMODE.NO, sMailSendData);
                        if (!retMode)
                        {
                            return retMode;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// 派出側の暗号化ありのメール送信を行う
        /// </summary>
        private static bool SendMail_STARTTLS(MailSendData sMailSendData)
        {
            bool retMode = false;

            try
            {
                using (TcpClient tcpClient = new TcpClient())
                {
                    tcpClient.SendTimeout = MainDataList.SupervisionReadOnly.iMailSendTimeout;
                    tcpClient.ReceiveTimeout = MainDataList.SupervisionReadOnly.iMailReceiveTimeout;
                    tcpClient.Connect(sMailSendData.strServerName, SSCommon.TryParseInt32(sMailSendData.strServerPortNo));

                    using (NetworkStream ioStream = tcpClient.GetStream())
                    {
                        // Greeting and first EHLO happen on the plain stream; STARTTLS must be
                        // accepted before any credential is sent.
                        retMode = SendMailReady(ioStream, TransConst.SSLMODE.NO, sMailSendData);
                        if (!retMode)
                        {
                            return retMode;
                        }

                        // STARTTLS goes out on the same NetworkStream, and after its 220 reply the
                        // next bytes on the socket are the TLS handshake.
                        retMode = SmtpStartTls(ioStream);
                        if (!retMode)
                        {
                            return retMode;
                        }

                        // Wraps the connection's stream in TLS; with leaveInnerStreamOpen false,
                        // disposing the SslStream also closes the stream beneath it.
                        using (SslStream sslStream = new SslStream(tcpClient.GetStream(), false))
                        {
                            sslStream.ReadTimeout = MainDataList.SupervisionReadOnly.iStreamReadTimeout;
                            // No validation callback is passed here, so SslStream's default
                            // certificate check applies, including a match against strServerName;
                            // a failed handshake throws AuthenticationException.
                            sslStream.AuthenticateAsClient(sMailSendData.strServerName);
                            // EHLO is repeated inside TLS because the server discards what it
                            // learned before STARTTLS. SmtpReady is not called again, since no new
                            // 220 greeting follows the handshake.
                            retMode = SmtpEhlo(sslStream, TransConst.SSLMODE.YES, sMailSendData.strServerName);
                            if (!retMode)
                            {
                                return retMode;
                            }

                            retMode = SendMailAuth(sslStream, TransConst.SSLMODE.YES, sMailSendData);
                            if (!retMode)
                            {
                                return retMode;
                            }

                            retMode = SendMailSending(sslStream, TransConst.SSLMODE.YES, sMailSendData);
                            if (!retMode)
                            {
                                return retMode;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// 派出側の暗号化ありのメール送信を行う
        /// </summary>
        public static bool SendMail_TLS(MailSendData sMailSendData)
        {
            bool retMode = false;

            try
            {
                using (TcpClient tcpClient = new TcpClient())
                {
                    tcpClient.SendTimeout = MainDataList.SupervisionReadOnly.iMailSendTimeout;
                    tcpClient.ReceiveTimeout = MainDataList.SupervisionReadOnly.iMailReceiveTimeout;
                    tcpClient.Connect(sMailSendData.strServerName, SSCommon.TryParseInt32(sMailSendData.strServerPortNo));
                    using (SslStream ioStream = new SslStream(tcpClient.GetStream(), false))
                    {
                        // The SslStream read timeout comes from its own setting,
                        // iStreamReadTimeout, separate from the socket timeouts above.
                        ioStream.ReadTimeout = MainDataList.SupervisionReadOnly.iStreamReadTimeout;
                        // Implicit TLS: the handshake comes before any SMTP byte, so the 220
                        // greeting that SendMailReady reads already arrives encrypted.
                        ioStream.AuthenticateAsClient(sMailSendData.strServerName);

                        retMode = SendMailReady(ioStream, TransConst.SSLMODE.YES, sMailSendData);
                        if (!retMode)
                        {
                            return retMode;
                        }
                        retMode = SendMailAuth(ioStream, TransConst.SSLMODE.YES, sMailSendData);
                        if (!retMode)
                        {
                            return retMode;
                        }
                        retMode = SendMailSending(ioStream, TransConst.SSLMODE.YES, sMailSendData);
                        if (!retMode)
                        {
                            return retMode;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// SMTP送信準備を行う
        /// </summary>
        private static bool SendMailReady(Stream ioStream, TransConst.SSLMODE sslMode, MailSendData sMailSendData)
        {
            bool retMode = false;

            try
            {
                // SmtpReady sends nothing and only reads the 220 greeting, and EHLO must follow it
                // before any other command.
                retMode = SmtpReady(ioStream, sslMode);
                if (!retMode)
                {
                    return retMode;
                }

                retMode = SmtpEhlo(ioStream, sslMode, sMailSendData.strServerName);
                if (!retMode)
                {
                    return retMode;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// SMTP認証を行う
        /// </summary>
        private static bool SendMailAuth(Stream ioStream, TransConst.SSLMODE sslMode, MailSendData sMailSendData)
        {
            bool retMode = false;

            try
            {
                // Authentication runs only when strAuthentication is exactly "1"; any other value
                // skips it and reports success, so the mail is sent without AUTH.
                if ("1" == sMailSendData.strAuthentication)
                {
                    // Mode "1" is AUTH LOGIN and "2" is CRAM-MD5. A failed exchange throws
                    // ApplicationException with the auth error text, which ends the session at
                    // once. An unknown mode is logged and returns false without throwing.
                    switch (sMailSendData.strAuthMode)
                    {
                        case "1":
                            retMode = SmtpAuthLogin(ioStream, sslMode, sMailSendData.strAuthID, sMailSendData.strAuthPassword);
                            if (!retMode)
                            {
                                throw new ApplicationException(MessageCommon.MsgErrEngineeringMailAuth);
                            }
                            break;
                        case "2":
                            retMode = SmtpAuthCramMd5(ioStream, sslMode, sMailSendData.strAuthID, sMailSendData.strAuthPassword);
                            if (!retMode)
                            {
                                throw new ApplicationException(MessageCommon.MsgErrEngineeringMailAuth);
                            }
                            break;
                        default:
                            SSCommon.WriteLog("Error::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::strAuthMode[" + sMailSendData.strAuthMode + "] Nothing");
                            break;
                    }
                }
                else
                {
                    retMode = true;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// SMTPで送信を行う
        /// </summary>
        private static bool SendMailSending(Stream ioStream, TransConst.SSLMODE sslMode, MailSendData sMailSendData)
        {
            bool retMode = false;

            try
            {
                // MailAddress accepts "Display Name <user@host>" as well as a bare address.
                // Address gives just the mailbox for the envelope, and DisplayName gives the name
                // for the header. A malformed sender throws FormatException before any envelope
                // command goes out.
                MailAddress mailAddrFrom = new MailAddress(sMailSendData.strFromEmailAddress);
                string strFromEmailAddr = mailAddrFrom.Address;
                retMode = SmtpMailFrom(ioStream, sslMode, strFromEmailAddr);
                if (!retMode)
                {
                    return retMode;
                }

                // Same parse for the recipient, but it happens after MAIL FROM was accepted, so a
                // malformed recipient throws mid-session. Only one RCPT TO is sent, so each mail
                // reaches one address.
                MailAddress mailAddrTo = new MailAddress(sMailSendData.strToEmailAddress);
                string strToEmailAddr = mailAddrTo.Address;
                retMode = SmtpRcptTo(ioStream, sslMode, strToEmailAddr);
                if (!retMode)
                {
                    return retMode;
                }

                // DATA must be answered with a 3xx code, normally 354, before the message text can
                // be written; 250 is also let through.
                retMode = SmtpData(ioStream, sslMode);
                if (!retMode)
                {
                    return retMode;
                }

                // Headers are built with Environment.NewLine and normalised to CRLF further down.
                string strMailData = String.Empty;
                string strFromName = mailAddrFrom.DisplayName;
                // An empty display name yields no encoded word, giving "From: <addr>"; a non-empty
                // one gives "=?utf-8?B?...?=<addr>" with no space before the angle bracket.
                strMailData += "From: " + HeaderEnc_Base64(strFromName) + "<" + strFromEmailAddr + ">" + Environment.NewLine;
                DateTimeOffset timeOffset = DateTimeOffset.Now;
                // The date uses invariant English day and month names; "zzz" gives an offset such
                // as "+09:00", and removing the colon turns it into "+0900" as mail dates expect.
                strMailData += "Date: " + timeOffset.ToString("ddd, dd MMM yyyy HH:mm:ss ", CultureInfo.InvariantCulture) + timeOffset.ToString("zzz").Replace(":", "") + Environment.NewLine;
                string strToName = mailAddrTo.DisplayName;
                strMailData += "To: " + HeaderEnc_Base64(strToName) + "<" + strToEmailAddr + ">" + Environment.NewLine;
                // The subject is always a base64 encoded word, even for a plain ASCII title.
                strMailData += "Subject: " + HeaderEnc_Base64(sMailSendData.strEmailTitle) + Environment.NewLine;
                strMailData += "MIME-Version: 1.0" + Environment.NewLine;
                strMailData += "Content-Type: text/plain; charset=\"utf-8\"" + Environment.NewLine;
                // Language setting "1" passes the body through SjisToUft8 first; otherwise the
                // body is written as is. Both branches declare UTF-8 with 8bit transfer encoding,
                // matching the UTF-8 bytes StreamWriteAndRead writes.
                if (MainDataList.SupervisionData.strLanguage.Equals("1"))
                {
                    strMailData += "Content-Transfer-Encoding: 8bit" + Environment.NewLine + Environment.NewLine;
                    strMailData += SjisToUft8(sMailSendData.strEmailMessage) + Environment.NewLine;
                }
                else
                {
                    strMailData += "Content-Transfer-Encoding: 8bit" + Environment.NewLine + Environment.NewLine;
                    strMailData += sMailSendData.strEmailMessage + Environment.NewLine;
                }
                // Every line that begins with a dot gets a second dot, not only a line that is a single dot.
                strMailData = strMailData.Replace("\n.", "\n..");
                // The end-of-data line is appended after the dot doubling, so this final dot stays
                // single; with the CRLF that StreamWriteAndRead adds, the data ends in CRLF "."
                // CRLF.
                strMailData = strMailData + Environment.NewLine + ".";
                // SMTP lines end with CRLF whatever the platform's NewLine is.
                strMailData = strMailData.Replace("\r\n", "\n").Replace("\n", "\r\n");

                // The whole message goes out in one write, and the reply after the terminating dot
                // must start with 250 or 3.
                retMode = SmtpMailData(ioStream, sslMode, strMailData);
                if (!retMode)
                {
                    return retMode;
                }
                // QUIT is part of success: a reply other than 221 or 250 makes the whole send
                // count as failed, even though the message was already accepted.
                retMode = SmtpQuit(ioStream, sslMode);
                if (!retMode)
                {
                    return retMode;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// SMTP送信準備
        /// </summary>
        private static bool SmtpReady(Stream ioStream, TransConst.SSLMODE sslMode)
        {
            bool retMode = false;

            try
            {
                string strSmtp = String.Empty;
                string strRet = String.Empty;
                strRet = StreamWriteAndRead(ioStream, sslMode, strSmtp);
                // The request is empty, so nothing is written and this only waits for the
                // unsolicited greeting; any reply not starting with 220 fails.
                if (!strRet.StartsWith("220"))
                {
                    return retMode;
                }

                retMode = true;
            }
            catch (Exception)
            {
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// EHLOコマンド送信
        /// </summary>
        private static bool SmtpEhlo(Stream ioStream, TransConst.SSLMODE sslMode, string strServerName)
        {
            bool retMode = false;

            try
            {
                string strSmtp = "EHLO " + strServerName;
                string strRet = String.Empty;
                strRet = StreamWriteAndRead(ioStream, sslMode, strSmtp);
                if (!strRet.StartsWith("250"))
                {
                    return retMode;
                }

                retMode = true;
            }
            catch (Exception)
            {
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// STARTTLSコマンド送信
        /// </summary>
        private static bool SmtpStartTls(Stream ioStream)
        {
            bool retMode = false;

            try
            {
                // The command carries a trailing space and always goes out in plain mode, since
                // TLS is not up yet.
                string strSmtp = "STARTTLS ";
                string strRet = String.Empty;
                strRet = StreamWriteAndRead(ioStream, TransConst.SSLMODE.NO, strSmtp);
                if (!strRet.StartsWith("220"))
                {
                    return retMode;
                }

                retMode = true;
            }
            catch (Exception)
            {
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// AUTH LOGIN認証コマンド送信
        /// </summary>
        private static bool SmtpAuthLogin(Stream ioStream, TransConst.SSLMODE sslMode, string strAuthID, string strAuthPassword)
        {
            bool retMode = false;

            try
            {
                string strSmtp = "AUTH LOGIN";
                string strRet = String.Empty;
                strRet = StreamWriteAndRead(ioStream, sslMode, strSmtp);
                // AUTH LOGIN normally answers 334 with a base64 prompt; any 3xx or 250 reply lets
                // the exchange continue, and the prompt text itself is not read.
                if ((!strRet.StartsWith("250")) && (!strRet.StartsWith("3")))
                {
                    return retMode;
                }

                // Username and password each go out as one base64 line of their UTF-8 bytes; the
                // password is sent with the secret flag, so the log shows "***".
                strSmtp = Enc_Base64_1(strAuthID);
                strRet = StreamWriteAndRead(ioStream, sslMode, strSmtp);
                if (!strRet.StartsWith("3"))
                {
                    return retMode;
                }

                strSmtp = Enc_Base64_1(strAuthPassword);
                strRet = StreamWriteAndRead(ioStream, sslMode, strSmtp, true);
                // 235 is the only accepted final code; anything else makes SendMailAuth throw.
                if (!strRet.StartsWith("235"))
                {
                    return retMode;
                }

                retMode = true;
            }
            catch (Exception)
            {
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// AUTH CRAM-MD5認証コマンド送信
        /// </summary>
        private static bool SmtpAuthCramMd5(Stream ioStream, TransConst.SSLMODE sslMode, string strAuthID, string strAuthPassword)
        {
            bool retMode = false;

            try
            {
                string strSmtp = "AUTH CRAM-MD5";
                string strRet = String.Empty;
                strRet = StreamWriteAndRead(ioStream, sslMode, strSmtp);
                if ((!strRet.StartsWith("250")) && (!strRet.StartsWith("3")))
                {
                    return retMode;
                }

                // Substring(4) drops the "334 " prefix to leave the base64 challenge; a reply
                // shorter than four characters throws ArgumentOutOfRangeException.
                strSmtp = CreateCramMd5ResponseString(strRet.Substring(4), strAuthID, strAuthPassword);
                // The response is derived from the password, so it is logged masked; 235 is again
                // the only accepted result.
                strRet = StreamWriteAndRead(ioStream, sslMode, strSmtp, true);
                if (!strRet.StartsWith("235"))
                {
                    return retMode;
                }

                retMode = true;
            }
            catch (Exception)
            {
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// MAIL FROM:実施
        /// </summary>
        private static bool SmtpMailFrom(Stream ioStream, TransConst.SSLMODE sslMode, string strEmailAddress)
        {
            bool retMode = false;

            try
            {
                // Angle brackets wrap the bare address taken from MailAddress.Address, never the
                // display name.
                string strSmtp = "MAIL FROM:<" + strEmailAddress + ">";
                string strRet = String.Empty;
                strRet = StreamWriteAndRead(ioStream, sslMode, strSmtp);
                if (!strRet.StartsWith("250"))
                {
                    return retMode;
                }

                retMode = true;
            }
            catch (Exception)
            {
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// RCPT TO:実施
        /// </summary>
        private static bool SmtpRcptTo(Stream ioStream, TransConst.SSLMODE sslMode, string strMailAddress)
        {
            bool retMode = false;

            try
            {
                string strSmtp = "RCPT TO:<" + strMailAddress + ">";
                string strRet = String.Empty;
                strRet = StreamWriteAndRead(ioStream, sslMode, strSmtp);
                // 251 means the server will forward to another address, and it counts as accepted.
                if ((!strRet.StartsWith("250")) && (!strRet.StartsWith("251")))
                {
                    return retMode;
                }

                retMode = true;
            }
            catch (Exception)
            {
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// DATA実施
        /// </summary>
        private static bool SmtpData(Stream ioStream, TransConst.SSLMODE sslMode)
        {
            bool retMode = false;

            try
            {
                string strSmtp = "DATA";
                string strRet = String.Empty;
                strRet = StreamWriteAndRead(ioStream, sslMode, strSmtp);
                // 354 is the usual answer; the "3" prefix check covers it.
                if ((!strRet.StartsWith("250")) && (!strRet.StartsWith("3")))
                {
                    return retMode;
                }

                retMode = true;
            }
            catch (Exception)
            {
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// メールデータ送信
        /// </summary>
        private static bool SmtpMailData(Stream ioStream, TransConst.SSLMODE sslMode, string strMailData)
        {
            bool retMode = false;

            try
            {
                string strSmtp = strMailData;
                string strRet = String.Empty;
                strRet = StreamWriteAndRead(ioStream, sslMode, strSmtp);
                if ((!strRet.StartsWith("250")) && (!strRet.StartsWith("3")))
                {
                    return retMode;
                }

                retMode = true;
            }
            catch (Exception)
            {
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// QUITコマンド送信
        /// </summary>
        private static bool SmtpQuit(Stream ioStream, TransConst.SSLMODE sslMode)
        {
            bool retMode = false;

            try
            {
                string strSmtp = "QUIT";
                string strRet = String.Empty;
                strRet = StreamWriteAndRead(ioStream, sslMode, strSmtp);
                // 221 is the normal closing reply; 250 is also accepted.
                if ((!strRet.StartsWith("250")) && (!strRet.StartsWith("221")))
                {
                    return retMode;
                }
                retMode = true;
            }
            catch (Exception)
            {
                throw;
            }

            return retMode;
        }

        /// <summary>
        /// リモート証明書の有効性を検証する
        /// </summary>
        private static bool RemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Returns true for every certificate and every sslPolicyErrors value. It is attached
            // only to the HttpWebRequest in CgiResponse, so the recording-list request continues
            // whatever the check reports; the SslStreams above do not use it.
            return true;
        }

        /// <summary>
        /// ストリーム送受信を実施する
        /// </summary>
        private static string StreamWriteAndRead(Stream ioStream, TransConst.SSLMODE sslMode, string strReq, bool secretValueFlag = false)
        {
            string strRet = String.Empty;

            try
            {
                // With secretValueFlag the log shows "***" in place of the request; the bytes sent
                // are unchanged.
                string strLog = strReq;
                if (secretValueFlag)
                {
                    strLog = "***";
                }
                SSCommon.WriteLog("MailSend::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::SEND   =[" + strLog + "]");

                // An empty request writes nothing, which is how SmtpReady waits for the greeting.
                // Otherwise CRLF is appended, and the UTF-8 bytes are written and flushed.
                if (!string.IsNullOrEmpty(strReq))
                {
                    strReq += "\r\n";
                    byte[] Buffer = Encoding.GetEncoding("utf-8").GetBytes(strReq);
                    ioStream.Write(Buffer, 0, Buffer.Length);
                    ioStream.Flush();
                }

                byte[] Buffer2 = new byte[0];
                // The receive buffer starts at iStreamReadBufferSize bytes and doubles, for
                // example from 1024 to 2048, whenever a read has filled it.
                Array.Resize(ref Buffer2, MainDataList.SupervisionReadOnly.iStreamReadBufferSize);

                int iRes = 0;
                // Both modes read the same way, because the Stream argument is already plain or
                // TLS. The mode only matters for the default branch, which logs an unknown value
                // and returns an empty string.
                switch (sslMode)
                {
                    case TransConst.SSLMODE.NO:
                    case TransConst.SSLMODE.YES:
                        // A reply may arrive in several reads: read until its last line ("NNN text") is complete.
                        int iLen = 0;
                        do
                        {
                            if (iLen == Buffer2.Length)
                                Array.Resize(ref Buffer2, Buffer2.Length * 2);
                            // Read returns 0 when the peer closes, and the loop then stops with
                            // whatever has arrived, complete or not; a timeout throws instead.
                            iRes = ioStream.Read(Buffer2, iLen, Buffer2.Length - iLen);
                            iLen += iRes;
                        } while (iRes > 0 && !_IsReplyComplete(Encoding.UTF8.GetString(Buffer2, 0, iLen)));
                        iRes = iLen;

                        // With no bytes at all the result stays empty, so every StartsWith check
                        // in the callers fails and that step returns false.
                        if (iRes > 0)
                        {
                            // Trimming to the received length keeps the unused buffer tail out of
                            // the decoded text.
                            Array.Resize(ref Buffer2, iRes);
                            strRet = Encoding.GetEncoding("utf-8").GetString(Buffer2);
                            // Only the final newline is removed; line breaks inside a multi-line
                            // reply remain.
                            if (strRet.EndsWith(Environment.NewLine))
                            {
                                strRet = strRet.Substring(0, strRet.Length - Environment.NewLine.Length);
                            }
                        }
                        break;
                    default:
                        SSCommon.WriteLog("Error::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::sslMode[" + sslMode + "] Nothing");
                        break;
                }

                // Each reply is logged in full after it is received.
                SSCommon.WriteLog("MailSend::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::RECEIVE=[" + strRet + "]");
            }
            catch (Exception ex)
            {
                // The exception is logged here before the rethrow, so one failed exchange shows up
                // both here and in WatchMailSend's log line.
                SSCommon.WriteLog("Exception::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                throw;
            }

            return strRet;
        }

        /// <summary>
        /// 応答の最終行（"NNN text"、継続行は "NNN-text"）まで受信したか
        /// </summary>
        private static bool _IsReplyComplete(string strReply)
        {
            // Trailing CR and LF are trimmed so the last element is the final reply line. For
            // example, "250-a\r\n250 OK\r\n" gives "250 OK" with a space at index 3, so it is
            // complete; "250-a\r\n" gives "250-a" with a hyphen, so it is not; "250 O" has no
            // newline, so it is not complete.
            string[] lines = strReply.TrimEnd('\r', '\n').Split('\n');
            string last = lines[lines.Length - 1];
            // A last line shorter than four characters is taken as final, as long as the text ends
            // with a newline.
            return strReply.EndsWith("\n") && (last.Length < 4 || last[3] != '-');
        }

        /// <summary>
        /// Enc_Bese64_1
        /// </summary>
        private static string Enc_Base64_1(string strSrc)
        {
            string retVal = string.Empty;

            try
            {
                // Null or empty input gives an empty string, not an encoded empty value.
                if (string.IsNullOrEmpty(strSrc))
                {
                    return string.Empty;
                }

                // Base64 of the UTF-8 bytes; for example, "Hi" becomes "SGk=".
                retVal = Convert.ToBase64String(Encoding.GetEncoding("utf-8").GetBytes(strSrc));
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// SJIS文字列をUTF-8文字列に変換する
        /// </summary>
        private static string SjisToUft8(string strSjis)
        {
            string strRet = string.Empty;

            try
            {
                if (string.IsNullOrEmpty(strSjis))
                {
                    return string.Empty;
                }

                // The text is encoded with iso-2022-jp, those bytes are converted to UTF-8 by
                // Encoding.Convert, and the result is decoded as UTF-8.
                Encoding enc1 = Encoding.GetEncoding("iso-2022-jp");
                Encoding enc2 = Encoding.GetEncoding("utf-8");
                strRet = enc2.GetString(Encoding.Convert(enc1, enc2, enc1.GetBytes(strSjis)));
            }
            catch (Exception)
            {
                throw;
            }

            return strRet;
        }

        /// <summary>
        /// HeaderEnc_Base64
        /// </summary>
        private static string HeaderEnc_Base64(string strCode)
        {
            string retVal = string.Empty;

            try
            {
                // Null or empty gives no encoded word at all, so the header line carries nothing
                // before the address.
                if (string.IsNullOrEmpty(strCode))
                {
                    return string.Empty;
                }

                Encoding enc = Encoding.GetEncoding("utf-8");
                // RFC 2047 B encoding of the UTF-8 bytes; for example, "Hi" becomes
                // "=?utf-8?B?SGk=?=". The whole string goes into one encoded word regardless of
                // its length.
                retVal = "=?utf-8?B?" + Convert.ToBase64String(enc.GetBytes(strCode)) + "?=";
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// CRAM-MD5認証文字列作成
        /// </summary>
        private static string CreateCramMd5ResponseString(string challenge, string username, string password)
        {
            string retVal = string.Empty;

            try
            {
                // An invalid base64 challenge throws FormatException, which ends authentication
                // with an exception rather than a false return.
                byte[] bytes = Convert.FromBase64String(challenge);

                // HMAC-MD5ダイジェスト計算
                HMACMD5 hmacMD5 = new HMACMD5(SSCommon.g_FileFormatEncoding.GetBytes(password));
                // The key is the password's bytes in SSCommon.g_FileFormatEncoding and the data is
                // the decoded challenge; the 16-byte digest becomes 32 lowercase hex characters
                // once the dashes from BitConverter.ToString are removed.
                byte[] digest = hmacMD5.ComputeHash(bytes);
                hmacMD5.Clear();

                // 小文字に変換する必要あり
                string digestString = BitConverter.ToString(digest).Replace("-", "").ToLower();

                // <username> + ' ' + <hmac_md5_response_string>
                string responseString = username + " " + digestString;

                // Base64変換した値を返す
                retVal = Convert.ToBase64String(SSCommon.g_FileFormatEncoding.GetBytes(responseString));
            }
            catch (Exception)
            {
                throw;
            }

            return retVal;
        }

        /// <summary>
        /// 監視動作録画ファイルリスト取得
        /// </summary>
        public static bool CgiRecordingListget()
        {
            bool retVal = false;
            try
            {
                // The terminal key comes from the global selection g_VideoDownloadSelectTerNum,
                // which must be set before this call.
                string strNode = SSCommon.g_VideoDownloadSelectTerNum;

                Ping ping = new Ping();
                TerminalDataList sTermData = MainDataList.TerminalList[strNode];

                string strHttpAddr = string.Empty;
                string strPingAddr = string.Empty;
                // NE_IP_VERSION "1" selects IPv4. Any other value uses the IPv6 address, bracketed
                // for the URL as URI syntax requires, but bare for Ping.
                if ("1" == sTermData.TerminalData["NE_IP_VERSION"])
                {
                    strHttpAddr = sTermData.TerminalData["NE_IPV4_SRC_ADDR"];
                    strPingAddr = sTermData.TerminalData["NE_IPV4_SRC_ADDR"];
                }
                else
                {
                    strHttpAddr = "[" + sTermData.TerminalData["NE_IPV6_SRC_ADDR"] + "]";
                    strPingAddr = sTermData.TerminalData["NE_IPV6_SRC_ADDR"];
                }

                // Reachability gate: a status other than Success shows MsgErrVdConnectTerm and
                // returns false before any HTTPS request. An exception from Ping.Send is caught
                // below.
                var pingReply = ping.Send(strPingAddr);
                ping.Dispose();
                if (pingReply.Status != IPStatus.Success)
                {
                    SSCommon.WriteLog("Info::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::strNode:strIPadress:Status=[" + strNode + ":" + strPingAddr + ":" + pingReply.Status + "] Success=[" + IPStatus.Success + "] NG");
                    SSCommon.MessageError(MessageCommon.MsgErrVdConnectTerm);
                    return retVal;
                }
                string adminId = sTermData.TerminalData["BI_ADMIN_ID"];
                string adminPass = sTermData.TerminalData["BI_ADMIN_PASS"];
                string deviceType = sTermData.TerminalData["BI_DEVICE_TYPE"];

                // Two URLs are built from the same values: the first is requested, and the second
                // has the password replaced by "***" and is only logged.
                string strCgiList = CreateCgiHttpWebRequest(strHttpAddr, adminId, adminPass, false);
                string logCgiList = CreateCgiHttpWebRequest(strHttpAddr, adminId, adminPass, true);

                string[] strLines = null;

                // CgiResponse shows its own error messages, so a false return here exits without
                // another one.
                if (!CgiResponse(strCgiList, logCgiList, deviceType, out strLines))
                {
                    return retVal;
                }

                int index = strLines[1].IndexOf("ListCount:");
                if (index == -1)
                {
                    SSCommon.WriteLog("Error::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::ListCount:=[" + index + "] KeyWord Nothing");
                    SSCommon.MessageError(MessageCommon.MsgListDownloadErr + MessageCommon.MsgListDownloadErr1);
                    return retVal;
                }

                // The count only separates empty from non-empty: zero or less shows the no-data
                // warning. The loop below reads every remaining line regardless of the count.
                if (SSCommon.TryParseInt32(strLines[1].Remove(0, index + "ListCount:".Length)) <= 0)
                {
                    SSCommon.MessageError(MessageCommon.MsgWarVdDataNotFound);
                    return retVal;
                }

                string[] strLineRec;
                string strCaseNo;
                string strPageNo;
                string strDate;
                string strTime;
                string strFileName;
                string strRecString;
                // The old list is cleared before parsing, so an exception partway through leaves
                // only the records parsed so far.
                sTermData.RecordingList.Clear();

                for (int i = 2; i < strLines.Length; i++)
                {
                    // Empty lines, such as the one after a final newline, are skipped.
                    if (string.IsNullOrEmpty(strLines[i]))
                    {
                        continue;
                    }

                    // Each record needs at least five comma-separated fields in fixed order; fewer
                    // throws IndexOutOfRangeException, caught below as a list-download error. A
                    // field whose key is missing stays empty, and each value is everything after
                    // its key within that field.
                    strLineRec = strLines[i].Split(',');
                    strCaseNo = string.Empty;
                    strPageNo = string.Empty;
                    strDate = string.Empty;
                    strTime = string.Empty;
                    strFileName = string.Empty;

                    index = strLineRec[0].IndexOf("CaseNo:");
                    if (index != -1)
                    {
                        strCaseNo = strLineRec[0].Remove(0, index + "CaseNo:".Length);
                    }
                    index = strLineRec[1].IndexOf("PageNo:");
                    if (index != -1)
                    {
                        strPageNo = strLineRec[1].Remove(0, index + "PageNo:".Length);
                    }
                    index = strLineRec[2].IndexOf("Date:");
                    if (index != -1)
                    {
                        strDate = strLineRec[2].Remove(0, index + "Date:".Length);
                    }
                    index = strLineRec[3].IndexOf("Time:");
                    if (index != -1)
                    {
                        strTime = strLineRec[3].Remove(0, index + "Time:".Length);
                    }
                    index = strLineRec[4].IndexOf("FileName:");
                    if (index != -1)
                    {
                        strFileName = strLineRec[4].Remove(0, index + "FileName:".Length);
                    }

                    // Fields are joined with "&&&"; for example,
                    // "CaseNo:3,PageNo:1,Date:d,Time:t,FileName:f" becomes "3&&&1&&&d&&&t&&&f".
                    strRecString = strCaseNo + "&&&" + strPageNo + "&&&" + strDate + "&&&" + strTime + "&&&" + strFileName;
                    sTermData.RecordingList.Add(strRecString);
                }
                retVal = true;
            }
            catch (Exception ex)
            {
                // Any exception, including a missing terminal key or a short record, is logged and
                // shown as MsgListDownloadErr, and the method returns false.
                SSCommon.WriteLog("Exception::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
                SSCommon.MessageError(MessageCommon.MsgListDownloadErr);
            }

            return retVal;
        }

        /// <summary>
        /// CGIリクエスト文字列作成
        /// </summary>
        public static string CreateCgiHttpWebRequest(string ipAdress, string id, string pass, bool logValueFlag = false)
        {
            // ID and password are percent-encoded: put in as they were, '&', '+', '#' or '%' in them broke the query and the terminal refused the right password.
            string strCgi = "https://" + ipAdress + "/GetRecordingList.cgi?ID=" + Uri.EscapeDataString(id) + "&PW=";
            // With logValueFlag true the same URL is built with "***" as the password, for log
            // lines only; the escaped ID stays visible, for example "a&b" appears as "a%26b".
            if (logValueFlag)
            {
                return strCgi += "***";
            }
            else
            {
                return strCgi += Uri.EscapeDataString(pass);
            }
        }

        /// <summary>
        /// CGIレスポンス
        /// </summary>
        public static bool CgiResponse(string strCgiList, string logCgiList, string deviceType, out string[] strLines)
        {
            bool retMode = false;
            strLines = null;
            // Only the masked URL is logged.
            SSCommon.WriteLog("Commu::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::HttpWebRequest=[" + logCgiList + "]");
            // SecurityProtocol is process-wide, so this setting also applies to every later
            // ServicePointManager-based request in the process.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                   SecurityProtocolType.Tls11 |
                                                   SecurityProtocolType.Tls12;
            // This line is outside the try, so a UriFormatException for a malformed address
            // reaches the caller, where CgiRecordingListget's catch handles it.
            HttpWebRequest objHttpWebRequest = (HttpWebRequest)WebRequest.Create(strCgiList);
            try
            {
                // サーバー証明書チェックキー登録（この要求にだけ。プロセス全体には登録しない）
                objHttpWebRequest.ServerCertificateValidationCallback = RemoteCertificateValidationCallback;

                // Timeout is in milliseconds and bounds GetResponse.
                objHttpWebRequest.Timeout = MainDataList.SupervisionReadOnly.iVideoFileDownloadTimeout;
                using (HttpWebResponse objHttpWebResponse = (HttpWebResponse)objHttpWebRequest.GetResponse())
                {
                    using (Stream objHttpResStream = objHttpWebResponse.GetResponseStream())
                    {
                        using (StreamReader objHttpReader = new StreamReader(objHttpResStream, SSCommon.g_FileFormatEncoding))
                        {
                            // The whole body is decoded with g_FileFormatEncoding and stored in a
                            // shared static. CgiResponseChk reads it from there, so it must run
                            // after this and before another response overwrites it.
                            SSCommon.g_VideoFileListSource = objHttpReader.ReadToEnd();
                        }
                    }
                }

                retMode = CgiResponseChk(out strLines);
            }
            catch (WebException ex)
            {
                SSCommon.WriteLog("WebException::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::Status=[" + ex.Status + "]Webex=" + ex);
                // Connection failure, closed connection and timeout show a language-table message
                // for device release series 6 and later and MsgErrTermNothing for older ones.
                // ProtocolError, raised for HTTP error status codes, shows the exception details,
                // and any other status shows the generic list-download error.
                switch (ex.Status)
                {
                    case WebExceptionStatus.ConnectFailure:
                    case WebExceptionStatus.ConnectionClosed:
                    case WebExceptionStatus.Timeout:
                        if (LibIx.Commons.Device.ReleaseSeries(deviceType) >= 6)
                            SSCommon.MessageError(SSConstLanguage.LanguageData.Get("MSG_ERR_VD_CGI_NOT_USE_OR_TERM_NOTHING"));
                        else
                            SSCommon.MessageError(MessageCommon.MsgErrTermNothing);
                        break;
                    case WebExceptionStatus.ProtocolError:
                        SSCommon.MessageError("SMTPCommon", MethodInfo.GetCurrentMethod().Name, ex);
                        break;
                    default:
                        SSCommon.MessageError(MessageCommon.MsgListDownloadErr);
                        break;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(MessageCommon.MsgListDownloadErr);
                SSCommon.WriteLog("Exception::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
            }
            finally
            {
                // Runs on every path and cancels the request if it is still pending.
                objHttpWebRequest.Abort();
            }

            // False on any exception, and strLines is then still null.
            return retMode;
        }

        /// <summary>
        /// CGIレスポンスチェック
        /// </summary>
        public static bool CgiResponseChk(out string[] strLines)
        {
            bool retMode = false;
            strLines = null;

            try
            {
                // Splits on '\n' only, so each line keeps any '\r' that preceded the break.
                strLines = SSCommon.g_VideoFileListSource.Split('\n');
                // A body of one line, or one whose first line lacks "Return=", is accepted as
                // success without a status check.
                if (strLines.Length > 1)
                {
                    int index = strLines[0].IndexOf("Return=");
                    if (index != -1)
                    {
                        SSCommon.WriteLog("Commu::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::HttpWebResponse=[" + strLines[0] + "]");
                        // 0 is success. Codes 1, 21, 22, 23, 24 and 25 show specific messages, any
                        // other non-zero code is only logged, and every non-zero code returns
                        // false.
                        int iResult = SSCommon.TryParseInt32(strLines[0].Remove(0, index + "Return=".Length));
                        switch (iResult)
                        {
                            case 1:
                                SSCommon.MessageError(MessageCommon.MsgListDownloadErr + MessageCommon.MsgListDownloadErr1);
                                break;
                            case 21:
                                SSCommon.MessageError(MessageCommon.MsgListDownloadErr + MessageCommon.MsgListDownloadErr2);
                                break;
                            case 22:
                                SSCommon.MessageError(MessageCommon.MsgListDownloadErr + MessageCommon.MsgListDownloadErr3);
                                break;
                            case 23:
                                SSCommon.MessageError(MessageCommon.MsgListDownloadErr + MessageCommon.MsgListDownloadErr4);
                                break;
                            case 24:
                                SSCommon.MessageError(MessageCommon.MsgListDownloadErr + MessageCommon.MsgListDownloadErr5);
                                break;
                            case 25:
                                // Code 25 fills three placeholders in MsgErrVdNouseCgi with other
                                // message texts before showing it.
                                SSCommon.MessageError(MessageCommon.MsgErrVdNouseCgi
                                                                        .Replace("[strReplace1]", MessageCommon.MsgErrVdCgiUseCgi)
                                                                        .Replace("[strReplace2]", MessageCommon.MsgErrVdCgiNotUse)
                                                                        .Replace("[strReplace3]", SSConstLanguage.LanguageData.VioDownloadLblDataList));
                                break;
                            case 0:
                                break;
                            default:
                                SSCommon.WriteLog("Error::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::iResult=[" + iResult + "] Nothing");
                                break;
                        }
                        if (iResult != 0)
                        {
                            return retMode;
                        }
                    }
                }

                retMode = true;
            }
            catch (Exception ex)
            {
                // The exception is shown and logged; strLines may already hold the split lines
                // even though the result is false.
                SSCommon.MessageError(MessageCommon.MsgListDownloadErr);
                SSCommon.WriteLog("Exception::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::" + ex);
            }

            return retMode;
        }

        /// <summary>
        /// 安全にパス/ファイル名を文字列に変換する
        /// </summary>
        public static bool IsSafePath(string path, bool isFileName)
        {
            try
            {
                // Null or empty fails at once.
                if (string.IsNullOrEmpty(path))
                {
                    return false;
                }
                char[] invalidChars = null;
                // With isFileName true the stricter file-name set is used; it includes the
                // separators '\' and '/', so a full path fails that check.
                if (isFileName)
                {
                    invalidChars = System.IO.Path.GetInvalidFileNameChars();
                }
                else
                {
                    invalidChars = System.IO.Path.GetInvalidPathChars();
                }
                if (path.IndexOfAny(invalidChars) >= 0)
                {
                    SSCommon.WriteLog("Error::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::path=[" + path + "] Char NG");
                    return false;
                }
                // Rejects a Windows reserved device name as any path segment, with or without
                // extension, case-insensitively. For example, "C:\logs\con.txt" fails, while
                // "CONFIG.txt" passes because CON is followed by F.
                if (Regex.IsMatch(path, @"(^|\\|/)(CON|PRN|AUX|NUL|CLOCK\$|COM[0-9]|LPT[0-9])(\.|\\|/|$)", RegexOptions.IgnoreCase))
                {
                    SSCommon.WriteLog("Error::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::path=[" + path + "] path NG");
                    return false;
                }
                // At most 259 characters, one less than the classic Windows MAX_PATH of 260, which
                // counts the terminating null.
                if (path.Length > 259)
                {
                    SSCommon.WriteLog("Error::SMTPCommon::" + MethodInfo.GetCurrentMethod().Name + "::path=[" + path + "] Length NG");
                    return false;
                }
            }
            catch (Exception)
            {
                throw;
            }

            // True only when all checks pass.
            return true;
        }
        #endregion
    }
}
