/*
 * Builds fixed-layout binary request messages, sends one to a device over TCP, and turns the
 * binary reply into a string array. CreateWarningConfMsg and CreateBreakdownConfirmResultMsg call
 * CreateRequestHeader, which appends each field through ByteChange or ByteChangeString; those
 * helpers reuse the instance buffer m_ByteJoinMessage as scratch space. ConfirmTcpTroubleAbnormal
 * takes the built bytes, picks a port from the message type, sends them, reads the reply and hands
 * it to ConversionReceiveMsg. The static helpers decode big-endian integers and IPv4/IPv6
 * addresses from the reply. Timeouts, ports, credentials and the IPv4/IPv6 choice all come from
 * MainDataList.
 */
using LibAip4.Net.Application;
using LibIx.Commons;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;

namespace SupervisionTool.Transmissions
{
    public class NetworkCommon
    {
        /// <summary>
        /// Status codes returned by ConfirmTcpTroubleAbnormal as ints: 0 when the exchange ran or
        /// was skipped, -1 on bad input or any failure, -2 only when the connect wait timed out.
        /// </summary>
        public enum FAULT_ABNORMAL_RESULT
        {
            RESULT_SUCCESS = 0
            , RESULT_FAILD = -1
            , RESULT_TCP_UNCONNECTED = -2

        };

        private byte[] m_ByteMainMessage = new byte[0];

        public byte[] MainMessage
        {
            get 
            {
                return this.m_ByteMainMessage;
            }
            set 
            {
                this.m_ByteMainMessage = value;
            }
        }
        /// <summary>
        /// Scratch buffer: ByteChange and ByteChangeString replace it with every field they append.
        /// After a message is built, JoinMessage therefore holds only the last field. Two builds
        /// running at once on one instance would share it.
        /// </summary>
        private byte[] m_ByteJoinMessage = new byte[128];

        public byte[] JoinMessage
        {
            get
            {
                return this.m_ByteJoinMessage;
            }
            set
            {
                this.m_ByteJoinMessage = value;
            }
        }
        #region TCP’Ê
        /// <summary>
        /// Returns a FAULT_ABNORMAL_RESULT value as an int and fills strMessage with the parsed
        /// reply. iRetryCnt is only written to the logs.
        /// </summary>
        public int ConfirmTcpTroubleAbnormal(string strIpaddress, byte[] bytSend, TransConst.MessageType messageType, ref string[] strMessage, int iRetryCnt)
        {
            int intReturn = (int)NetworkCommon.FAULT_ABNORMAL_RESULT.RESULT_SUCCESS;

            // An empty send buffer fails at once. Because this return and the cancel return below
            // come before the try, no connection is opened and the finally log is not written.
            if (bytSend.Length == 0)
            {
                intReturn = (int)NetworkCommon.FAULT_ABNORMAL_RESULT.RESULT_FAILD;
                return intReturn;
            }

            // When the process-wide cancel flag is set, nothing is sent and the call reports
            // success with strMessage untouched.
            if (SSCommon.g_isProcessCancel == true)
            {
                return intReturn;
            }
            TcpClient objTcpClient = null;
            NetworkStream objNetworkStream = null;
            // Receives the raw type, status and length strings from ConversionReceiveMsg. It must
            // hold three slots, because ConversionReceiveMsg writes indices 0 to 2.
            string[] arrString = new string[3];
            int strTCPPortNumber = 0;

            try
            {
                // The socket's address family must match the address being parsed. An IPv6 literal
                // cannot be connected from a default IPv4 client.
                if (MainDataList.SystemData.Transmission.Equals("IPv6"))
                {
                    objTcpClient = new TcpClient(AddressFamily.InterNetworkV6);
                }
                else
                {
                    objTcpClient = new TcpClient();
                }

                objTcpClient.SendTimeout = MainDataList.SupervisionReadOnly.iTcpSendTimeout;
                objTcpClient.ReceiveTimeout = MainDataList.SupervisionReadOnly.iTcpReceiveTimeout;
                int tcpConnectTimeout = MainDataList.SupervisionReadOnly.iTcpConnectTimeout;

                // Only these two message types have a port. Any other type is logged and fails;
                // because that return is inside the try, the finally still logs and closes the
                // client.
                if (messageType == TransConst.MessageType.WarningConfirm)
                {
                    strTCPPortNumber = MainDataList.SupervisionReadOnly.iTCPPortNumber_SS;
                }
                else if (messageType == TransConst.MessageType.BreakdownConfirmResult)
                {
                    strTCPPortNumber = MainDataList.SupervisionReadOnly.iTCPPortNumber_SV;
                }
                else
                {
                    SSCommon.WriteLog("Error::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::messageType=[" + messageType + "] Nothing iTCPPortNumber=[" + strTCPPortNumber + "] ");
                    intReturn = (int)NetworkCommon.FAULT_ABNORMAL_RESULT.RESULT_FAILD;
                    return intReturn;
                }

                IAsyncResult iaResult;

                {
                    // The connect is started asynchronously so the wait below can bound it with
                    // tcpConnectTimeout in milliseconds. A synchronous Connect would block for the
                    // operating system's own timeout.
                    iaResult = objTcpClient.BeginConnect(
                        IPAddress.Parse(strIpaddress)
                        , strTCPPortNumber
                        , null
                        , null
                    );
                    if (iaResult.CompletedSynchronously == false)
                    {
                        // On timeout the client is closed first, which abandons the pending
                        // connect. The TimeoutException is then caught below and mapped to
                        // RESULT_TCP_UNCONNECTED instead of RESULT_FAILD.
                        if (iaResult.AsyncWaitHandle.WaitOne(tcpConnectTimeout, false) == false)
                        {
                            try
                            {
                                objTcpClient.Close();
                                objTcpClient = null;
                            }
                            catch (Exception)
                            {
                                throw;
                            }
                            SSCommon.WriteLog("Commu::" + "Error::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::TimeOut::strIpaddress:TCPPortNumber=[" + strIpaddress + ":" + strTCPPortNumber + "] tcpConnectTimeout=[" + SSCommon.TryParseString(tcpConnectTimeout) + "]");
                            throw new TimeoutException();
                        }
                    }
                    else
                    {
                        // A connect that completed synchronously is only logged. Control still
                        // goes on to EndConnect and the send.
                        SSCommon.WriteLog("Commu::" + "Error::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::strIpaddress:TCPPortNumber=[" + strIpaddress + ":" + strTCPPortNumber + "] tcpConnectTimeout=[" + SSCommon.TryParseString(tcpConnectTimeout) + "] iaResult.CompletedSynchronously=true");
                    }

                    // EndConnect rethrows any connection error, such as a refused port. The
                    // general catch handles it as RESULT_FAILD.
                    objTcpClient.EndConnect(iaResult);
                }

                objNetworkStream = objTcpClient.GetStream();

                {
                    AppCommon.Logger.Debug(string.Format("Send String::IP:Port:RetryCnt=[{0}:{1}:{2}][{3}]", strIpaddress, strTCPPortNumber, iRetryCnt, TermCommunicationOutputLog.GetDefinitionName(bytSend)));
                }
                objNetworkStream.Write(bytSend, 0, bytSend.Length);
                objNetworkStream.Flush();

                // The reply is read into a fixed 20000-byte buffer until its total length (bytes
                // 4-7) has arrived; it may come in pieces. A reply without its 8-byte header is not
                // parsed, and strMessage stays as it was.
                byte[] bytRecMessage = new byte[20000];

                int iRead = 0;
                int iSize;
                // Read returns 0 when the peer closes the stream. It also returns 0 once the
                // buffer is full, because the requested count is then 0, so the loop cannot
                // overrun the 20000 bytes.
                while ((iSize = objNetworkStream.Read(bytRecMessage, iRead, bytRecMessage.Length - iRead)) > 0)
                {
                    iRead += iSize;
                    // Example: when the length field reads 00 00 00 A4, StrIntChangeByte gives
                    // "164", and the loop stops once at least 164 bytes are held.
                    if (iRead >= 8 && iRead >= SSCommon.TryParseInt32(StrIntChangeByte(4, bytRecMessage)))
                    {
                        break;
                    }
                }
                if (iRead >= 8)
                {
                    // The whole 20000-byte buffer is passed in, not just the bytes read. Fields
                    // beyond the received data therefore read as zeros instead of throwing.
                    strMessage = ConversionReceiveMsg(bytRecMessage, messageType, "TCP", ref arrString);
                    if (strMessage.Length == 0)
                    {
                        intReturn = (int)NetworkCommon.FAULT_ABNORMAL_RESULT.RESULT_FAILD;
                        return intReturn;
                    }
                }
            }
            catch (TimeoutException)
            {
                intReturn = (int)NetworkCommon.FAULT_ABNORMAL_RESULT.RESULT_TCP_UNCONNECTED;

            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Commu::Exception::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                intReturn = (int)NetworkCommon.FAULT_ABNORMAL_RESULT.RESULT_FAILD;
            }
            finally
            {
                // Runs on every exit from the try, including the early returns. GetLoggingMessage
                // masks secret fields before they are logged, and strMessage itself is not
                // changed.
                SSCommon.WriteLog(GetLoggingMessage(strMessage, messageType), "Commu::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::ResultString::IP:Port:RetryCnt=[" + strIpaddress + ":" + strTCPPortNumber + ":" + iRetryCnt + "] ", arrString);

                // The stream is closed before the client it came from.
                if (objNetworkStream != null)
                {
                    objNetworkStream.Close();
                    objNetworkStream = null;
                }
                if (objTcpClient != null)
                {
                    objTcpClient.Close();
                    objTcpClient = null;
                }
            }
            return intReturn;
        }
        #endregion

        #region óMŒÝŠ·ˆ—
        /// <summary>
        /// Builds a type 000e request. The credentials are looked up in TerminalList under
        /// tstrTerMsg.
        /// </summary>
        public byte[] CreateWarningConfMsg(string tstrTerMsg)
        {
            byte[] byteSendMessage = new byte[0];

            try
            {
                byteSendMessage = this.CreateRequestHeader(tstrTerMsg, "000e");
            }
            catch (Exception)
            {
                throw;
            }
            return byteSendMessage;
        }

        /// <summary>
        /// Builds a type 0018 request. CreateRequestHeader uses the configured trouble ID and
        /// password, so tstrNum does not select credentials here.
        /// </summary>
        public byte[] CreateBreakdownConfirmResultMsg(string tstrNum)
        {
            byte[] byteSendMessage = new byte[0];

            try
            {
                byteSendMessage = this.CreateRequestHeader(tstrNum, "0018");
            }
            catch (Exception)
            {
                throw;
            }
            return byteSendMessage;
        }
        #endregion

        #region ŽR‰º’Ç‰Á‘g
        /// <summary>
        /// Parses strChangeData as two-digit hex pairs and appends iSize bytes. The loop stops on
        /// the string position, not on i. Example: ByteChange(2, 2, "0018") parses "00" and then
        /// "18", appending 00 18. An empty string appends iSize zero bytes.
        /// </summary>
        private void ByteChange(int iSize, int iStep, string strChangeData, ref byte[] byteSendMessage)
        {
            try
            {
                this.m_ByteJoinMessage = new byte[iSize];
                int intI = 0;
                UTF8Encoding utf8 = new UTF8Encoding();
                // The string is passed through a UTF-8 encode and decode before the hex pairs are
                // cut from it.
                strChangeData = utf8.GetString(utf8.GetBytes(strChangeData));
                for (int i = 0; intI < strChangeData.Length; i++)
                {
                    this.m_ByteJoinMessage[i] = Convert.ToByte(strChangeData.Substring(intI, 2), 16);
                    intI += iStep;
                }
                byteSendMessage = byteSendMessage.Concat(this.m_ByteJoinMessage).ToArray();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Appends strValue encoded with SSCommon.g_FileFormatEncoding, padded with zero bytes to
        /// exactly iSize. ByteChangeString(3, "", ...) therefore appends three zero bytes.
        /// </summary>
        private void ByteChangeString(int iSize, string strValue, ref byte[] bytSendMessage)
        {
            try
            {
                this.m_ByteJoinMessage = new byte[iSize];
                // This replaces the array allocated on the line above, so the field length is
                // fixed by BytePadding, not by that allocation.
                this.m_ByteJoinMessage = SSCommon.g_FileFormatEncoding.GetBytes(strValue.ToCharArray());
                this.BytePadding(iSize, ref this.m_ByteJoinMessage);

                bytSendMessage = bytSendMessage.Concat(this.m_ByteJoinMessage).ToArray();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Extends byteJoinPadding with zero bytes up to iSize. An input already longer than iSize
        /// makes the array size negative, and the allocation throws OverflowException.
        /// </summary>
        private void BytePadding(int iSize, ref byte[] byteJoinPadding)
        {
            try
            {
                byte[] byteBefMessage = new byte[iSize - byteJoinPadding.Count()];
                byteJoinPadding = byteJoinPadding.Concat(byteBefMessage).ToArray();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Layout built here: 2 type bytes, 44 bytes of Base64 ID text, 44 bytes of Base64 password
        /// text, 3 zero bytes, then 1 byte. The total is 94 bytes, and SendMsgDebug reads them back
        /// in the same order.
        /// </summary>
        private byte[] CreateRequestHeader(string tstrNum, string tstrMsgType)
        {
            byte[] byteSendMessage = new byte[0];

            try
            {
                String strAdminId = string.Empty;
                String strAdminPass = string.Empty;

                // Type 0018 takes its credentials from read-only settings. Every other type reads
                // BI_ADMIN_ID and BI_ADMIN_PASS from the terminal entry keyed by tstrNum.
                if (tstrMsgType.Equals("0018"))
                {
                    strAdminId = MainDataList.SupervisionReadOnly.strTroubleID;
                    strAdminPass = MainDataList.SupervisionReadOnly.strTroublePass;
                }
                else
                {
                    var TerminalData = MainDataList.TerminalList[tstrNum];
                    strAdminId = TerminalData.TerminalData["BI_ADMIN_ID"];
                    strAdminPass = TerminalData.TerminalData["BI_ADMIN_PASS"];
                }

                // The type string is written as raw hex bytes, while the two credential fields are
                // text.
                this.ByteChange(2, 2, tstrMsgType, ref byteSendMessage);
                this.ByteChangeString(44, SSCommon.Base64Encode(strAdminId), ref byteSendMessage);
                this.ByteChangeString(44, SSCommon.Base64Encode(strAdminPass), ref byteSendMessage);

                string strValue = "";
                this.ByteChangeString(3, "", ref byteSendMessage);

                // Both known types append 0x5E, which is 94. The last four bytes, 00 00 00 5E,
                // read as a big-endian Int32 give 94, the full header length. An unknown type is
                // logged and strValue stays empty, so a single zero byte is appended instead.
                switch (tstrMsgType)
                {
                    case "000e":
                        strValue = "5E";
                        break;
                    case "0018":
                        strValue = "5E";
                        break;
                    default:
                        SSCommon.WriteLog("Error::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::tstrMsgType=[" + tstrMsgType + "] NoMsgSize");
                        break;
                }
                this.ByteChange(1, 2, strValue, ref byteSendMessage);
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return byteSendMessage;
        }
        #endregion

        #region súMŒÝŠ·ˆ—
        /// <summary>
        /// Splits the reply into two-digit uppercase hex strings. It returns either a one-element
        /// status array or the fields joined with "&amp;&amp;&amp;" and split again. ExecResult
        /// receives the raw type (bytes 0-1), the status (bytes 2-3) and the decimal total length
        /// (bytes 4-7).
        /// </summary>
        public string[] ConversionReceiveMsg(byte[] byteMsg, TransConst.MessageType msgSendType, String protocol_Type, ref string[] ExecResult)
        {
            string strValue = string.Empty;

            string[] strEqual = new string[] { "&&&" };
            string[] strResult = new string[0x0];

            try
            {
                // BitConverter.ToString gives uppercase pairs such as "01-0E", which is why the
                // comparisons below use "010E" and "0118" in capitals.
                string[] strRecMsg = BitConverter.ToString(byteMsg).Split('-');

                string strtemp = strRecMsg[0] + strRecMsg[1];
                ExecResult[0] = strtemp;
                strValue = strtemp;


                if (protocol_Type.Equals("TCP"))
                {
                    string strrectmp = strRecMsg[2] + strRecMsg[3];
                    ExecResult[1] = strrectmp;

                    ExecResult[2] = StrIntChangeByte(4, byteMsg);

                    // A non-zero status ends parsing: 0001 gives ["0001"], and both 0002 and 0003
                    // give ["0002"]. Any other status is logged, and the body is still parsed.
                    if (strrectmp.Equals("0000") == false)
                    {
                        strResult = new string[1];

                        switch (strrectmp)
                        {
                            case "0001":

                                strResult[0] = "0001";
                                return strResult;
                            case "0002":

                                strResult[0] = "0002";
                                return strResult;
                            case "0003":
                                strResult[0] = "0002";
                                return strResult;
                            default:
                                SSCommon.WriteLog("Error::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::ExecResult=[" + ExecResult[0] + ":" + ExecResult[1] + "]");
                                break;
                        }
                    }
                }

                switch (msgSendType)
                {
                    case TransConst.MessageType.WarningConfirm:
                        // Type 010E reply layout: byte 8 is a flag, bytes 9-10 a big-endian entry
                        // count, and 16-byte entries from byte 11. Example: count 2 puts entries
                        // at 11 and 27 and yields ["010E", "2", addr1, addr2]. A flag other than
                        // 01 yields ["010E", "00"], and another reply type yields [type, ""].
                        if (strtemp == "010E")
                        {
                            if (strRecMsg[8] == "01")
                            {
                                int iLoop = SSCommon.TryParseInt32(StringChangePort(2, 9, strRecMsg));

                                strValue += "&&&" + StringChangePort(2, 9, strRecMsg);

                                if (iLoop > 0)
                                {
                                    int iMsgStep = 0;
                                    for (int i = 0; i < iLoop; i++)
                                    {
                                        iMsgStep = 11 + i * 16;
                                        // IPv4 takes only the first 4 bytes of each 16-byte entry.
                                        // IPv6 uses all 16.
                                        if (MainDataList.SystemData.Transmission.Equals("IPv4"))
                                        {
                                            strValue += "&&&" + StringChangeIP(4, iMsgStep, byteMsg);
                                        }
                                        else
                                        {
                                            strValue += "&&&" + StringChangeIPv6(16, iMsgStep, strRecMsg);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                strValue += "&&&00";
                            }
                        }
                        else
                        {
                            strValue += "&&&";
                        }
                        break;

                    case TransConst.MessageType.BreakdownConfirmResult:
                        // A 0118 reply yields six strings: the type, a 64-byte text field at
                        // offset 8, two 44-byte text fields at 72 and 116, and two UInt16 values
                        // at 160 and 162. Index 3 is masked in logs. Any other reply type yields
                        // only [type].
                        if (strtemp == "0118")
                        {
                            strValue += "&&&" + SSCommon.g_FileFormatEncoding.GetString(byteMsg, 8, 64).Replace("\0", "");
                            // BI_ADMIN_ID
                            strValue += "&&&" + SSCommon.g_FileFormatEncoding.GetString(byteMsg, 72, 44).Replace("\0", "");
                            // BI_ADMIN_PASS
                            strValue += "&&&" + SSCommon.g_FileFormatEncoding.GetString(byteMsg, 116, 44).Replace("\0", "");
                            strValue += "&&&" + StrShortChangeByte(160, byteMsg);
                            strValue += "&&&" + StrShortChangeByte(162, byteMsg);
                        }
                        break;

                    default:
                        SSCommon.WriteLog("Error::" + this.GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::msgSendType=[" + msgSendType + "] Nothing");
                        break;
                }
                // Split with StringSplitOptions.None keeps empty fields, so a trailing "&&&"
                // produces an empty last element.
                strResult = strValue.Split(strEqual, StringSplitOptions.None);
            }
            catch (Exception)
            {
                throw;
            }
            return strResult;
        }

        /// <summary>
        /// Lists the result indices that GetLoggingMessage replaces with "***" for each message
        /// type. Only index 3 of a BreakdownConfirmResult reply is listed.
        /// </summary>
        private static int[] GetSecretValueIndices(TransConst.MessageType msgSendType)
        {
            if (msgSendType == TransConst.MessageType.BreakdownConfirmResult)
            {
                return new[] { 3 };
            }
            return new int[0];
        }

        private static string[] GetLoggingMessage(string[] receivedMessage, TransConst.MessageType msgSendType)
        {
            // ToArray copies the array, so masking changes only the logged copy and never the
            // caller's strMessage. An index beyond a short array, such as a one-element status
            // result, is skipped.
            var retval = receivedMessage.ToArray();
            foreach (var index in GetSecretValueIndices(msgSendType))
            {
                if (retval.Length > index)
                {
                    retval[index] = "***";
                }
            }
            return retval;
        }

        /// <summary>
        /// Reads iSize bytes from offset iStep and joins their SSCommon.TryParseString texts with
        /// dots, with no dot after the last one.
        /// </summary>
        public static string StringChangeIP(int iSize, int iStep, byte[] byteChangeDate)
        {
            string strRevert = "";

            try
            {
                for (int i = 0; i < iSize; i++)
                {
                    strRevert += SSCommon.TryParseString(byteChangeDate[iStep++]);

                    if (i < iSize - 1)
                    {
                        strRevert += ".";
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return strRevert;
        }

        /// <summary>
        /// Concatenates iSize hex pairs that are already text and cuts the result into groups of
        /// four characters. The groups are fixed at eight, so iSize must be 16 to give the 32
        /// characters they read.
        /// </summary>
        public static string StringChangeIPv6(int iSize, int iStep, string[] strChangeDate)
        {
            string strRevert = "";

            try
            {
                for (int i = 0; i < iSize; i++)
                {
                    strRevert += SSCommon.TryParseString(strChangeDate[iStep++]);
                }
                strRevert = string.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}",
                    strRevert.Substring(0, 4),      // 0
                    strRevert.Substring(4, 4),      // 1
                    strRevert.Substring(8, 4),      // 2
                    strRevert.Substring(12, 4),     // 3
                    strRevert.Substring(16, 4),     // 4
                    strRevert.Substring(20, 4),     // 5
                    strRevert.Substring(24, 4),     // 6
                    strRevert.Substring(28, 4)      // 7
                );
            }
            catch (Exception)
            {
                throw;
            }
            return strRevert;
        }

        /// <summary>
        /// Joins iSize hex pairs and converts them from base 16 to a decimal string. Example: "00"
        /// and "03" become "0003" and then "3". Text that is not hex makes Convert.ToInt32 throw.
        /// </summary>
        public static string StringChangePort(int iSize, int iStep, string[] byteChangeDate)
        {
            string strRevert = string.Empty;

            try
            {
                for (int i = 0; i < iSize; i++)
                {
                    strRevert += Convert.ToString(byteChangeDate[iStep++]);
                }

                strRevert = SSCommon.TryParseString(Convert.ToInt32(strRevert, 16));
            }
            catch (Exception)
            {
                throw;
            }
            return strRevert;
        }

        /// <summary>
        /// Reads 4 bytes at iStep as a big-endian Int32 and returns it as text. The bytes are
        /// reversed on little-endian machines so that 00 00 01 00 gives 256 on either byte order.
        /// The source needs at least iStep + 4 bytes, or Array.Copy throws.
        /// </summary>
        public static string StrIntChangeByte(int iStep, byte[] byteChangeDate)
        {
            string iReturn = string.Empty;

            byte[] tmp = new byte[4];
            Array.Copy(byteChangeDate, iStep, tmp, 0, 4);
            if (BitConverter.IsLittleEndian)
            {
                iReturn = SSCommon.TryParseString(BitConverter.ToInt32(tmp.Reverse().ToArray(), 0));
            }
            else
            {
                iReturn = SSCommon.TryParseString(BitConverter.ToInt32(tmp, 0));
            }
            return iReturn;
        }
        /// <summary>
        /// Reads a big-endian UInt16 (the bit sets of the reply use all 16 bits).
        /// </summary>
        public static string StrShortChangeByte(int iStep, byte[] byteChangeDate)
        {
            string iReturn = string.Empty;

            // Example: the bytes 01 02 give 258, and FF FF gives 65535, which a signed Int16 could
            // not hold.
            byte[] tmp = new byte[2];
            Array.Copy(byteChangeDate, iStep, tmp, 0, 2);
            if (BitConverter.IsLittleEndian)
            {
                iReturn = BitConverter.ToUInt16(tmp.Reverse().ToArray(), 0).ToString();
            }
            else
            {
                iReturn = BitConverter.ToUInt16(tmp, 0).ToString();
            }
            return iReturn;
        }
        #endregion
        #region Ú‘±‰ðœŒãƒƒƒOo—Í
        /// <summary>
        /// Formats a request built by CreateRequestHeader for logging as [type hex][ID
        /// field][***][int at 90], leaving the password out. A buffer shorter than 94 bytes throws
        /// inside the try; the error is logged and the text built so far is returned.
        /// </summary>
        public static string SendMsgDebug(byte[] byteChangeData)
        {
            string strReverse = string.Empty;
            try
            {
                byte[] tmp = new byte[2];
                Array.Copy(byteChangeData, tmp, 2);
                strReverse = "[" + BitConverter.ToString(tmp, 0, 2) + "]";
                strReverse = strReverse.Replace("-", "");

                // These 44 bytes hold the Base64 text written by CreateRequestHeader, so the log
                // shows the encoded ID and not the plain one.
                strReverse += "["
                    + Encoding.UTF8.GetString(byteChangeData, 2, 44).Replace("\0", "") + "]";

                strReverse += "[***]";

                // For a header built by CreateRequestHeader, bytes 90-93 are 00 00 00 5E, so this
                // prints 94.
                strReverse += "[" + StrIntChangeByte(90, byteChangeData) + "]";
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::" + typeof(NetworkCommon).Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
            return strReverse;
        }
        #endregion

    }
}
