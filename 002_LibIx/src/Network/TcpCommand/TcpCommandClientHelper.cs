/*
 * Builds the binary request messages and parses the replies used by TcpCommandClient, and defines
 * the enums that select command variants. Every request starts with a two-byte command type, the
 * 44-byte ID and password blocks and a four-byte size slot, followed by the command's data;
 * SetMessageSizeToRequestMessage then writes the total length into that slot. Every reply goes
 * through a timed reader that takes an 8-byte header, whose bytes 4 to 7 give the total length,
 * and then the rest. Each parser checks the reply type in bytes 0 and 1 and reads a 16-bit
 * execution result from bytes 2 and 3.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using LibIx.Commons;
using System.Threading.Tasks;
using LibAip4.Net.Application;

namespace LibIx.Network.TcpCommand
{
    public partial class TcpCommandClient
    {
        /// <summary>
        /// Chooses between the two command codes of the firmware unzip, unzip confirm, update and
        /// update confirm commands; it is also written as one byte at the end of the multicast send
        /// request.
        /// </summary>
        public enum CpuType
        {
            /// <summary>
            /// メインCPU
            /// </summary>
            Main = 0,

            /// <summary>
            /// サブCPU
            /// </summary>
            Sub = 1
        }

        /// <summary>
        /// Written as one byte by the unzip, unzip confirm and update confirm requests.
        /// </summary>
        public enum FWExecutingMode
        {
            Execute = 0,
            Cancel = 1
        }

        /// <summary>
        /// Each value is a distinct bit; the chosen value is cast to one byte in the image upload
        /// request.
        /// </summary>
        public enum PngUploadFileType
        {
            Image1 = 1,
            Image2 = 2,
            VariableSpace = 4,
            Welcome = 8,
            QRCode = 16
        }

        /// <summary>
        /// Written as one byte right after the file type byte in the image upload request.
        /// </summary>
        public enum PngUploadMode
        {
            Update = 1,
            Delete = 2
        }

        /// <summary>
        /// Builders and parsers rely on fixed offsets: requests carry their size at bytes 90 to 93,
        /// and parsed replies keep the 8-byte header at the front, so reply data starts at index 8.
        /// </summary>
        private static class TcpCommandMessageHelper
        {
            /// <summary>
            /// MCastFW送信コマンド定義を作成
            /// </summary>
            public static byte[] CreateMCastFWSendMessage(byte[] encodedId, byte[] encodedPassword, int fwFileSize, 
                int fwBlockSize, byte[] sha256, AddressFamily ipVersion, System.Net.IPAddress MCastAddress, 
                string fwFileName, CpuType cpuType)
            {
                // Checked before anything is written, so a wrong digest never yields a partly
                // built message; the digest field has a fixed width of 32 bytes.
                if (sha256.Length != 32)
                    throw new ArgumentException("The length of SHA256 is incorrect");

                // The IP version byte and the 16-byte address field must describe the same family.
                if (ipVersion != MCastAddress.AddressFamily)
                    throw new ArgumentException("The specified IP version does not match the IP version of the MCast address.");

                var ms = new System.IO.MemoryStream();
                // Layout: type 0x00 0x34, ID, password, size slot, file size, block size, digest,
                // IP version byte, address, file name, CPU byte. In total that is
                // 2+44+44+4+4+4+32+1+16+64+1 = 216 bytes.
                ms.Write(new byte[] { 0x00, 0x34 }, 0, 2);
                ms.Write(encodedId, 0, encodedId.Length);
                ms.Write(encodedPassword, 0, encodedPassword.Length);
                // A zero placeholder for the size slot at offset 90;
                // SetMessageSizeToRequestMessage overwrites it at the end.
                ms.Write(ByteUtil.GetBytes(0, ByteUtil.Endian.Big), 0, 4);
                ms.Write(ByteUtil.GetBytes(fwFileSize, ByteUtil.Endian.Big), 0, 4);
                ms.Write(ByteUtil.GetBytes(fwBlockSize, ByteUtil.Endian.Big), 0, 4);
                ms.Write(sha256, 0, sha256.Length);
                if (ipVersion == AddressFamily.InterNetwork)
                    ms.WriteByte(0x00);
                else if (ipVersion == AddressFamily.InterNetworkV6)
                    ms.WriteByte(0x01);
                else
                    throw new ArgumentException("Specify IP version IPv4 or IPv6.", "IP version");
                var bMCastAddress = MCastAddress.GetAddressBytes();
                // An IPv4 address gives 4 bytes, so 12 zero bytes follow it; an IPv6 address fills
                // all 16.
                Array.Resize(ref bMCastAddress, 16);
                ms.Write(bMCastAddress, 0, bMCastAddress.Length);
                var bFwFileName = new UTF8Encoding().GetBytes(fwFileName);
                // The UTF-8 file name is zero-padded to 64 bytes, or cut to its first 64 bytes if
                // longer, which can split a multibyte character.
                Array.Resize(ref bFwFileName, 64);
                ms.Write(bFwFileName, 0, bFwFileName.Length);
                // Main is sent as 0x00 and Sub as 0x01.
                ms.WriteByte((byte)(int)cpuType);
                ms.Close();
                // ToArray still works on a closed MemoryStream, so the finished bytes can be taken
                // after Close.
                return SetMessageSizeToRequestMessage(ms.ToArray());
            }

            /// <summary>
            /// MCastFW送信コマンド応答(0x0035)を取得する
            /// </summary>
            public static async Task<TcpCommandResponseDTO.MCastFWSendCommandResponse> 
                ReadMCastFWSendCommandResponse(NetworkStream ns)
            {
                // The expected reply type is the request code with its first byte set to 0x01,
                // here 0x01 0x34; any other value raises ResponseTypeMismatch, which the calling
                // Send method wraps.
                var read = await ReadCommandResponseWithTimeout(ns);
                if (read[0] != 0x01 || read[1] != 0x34)
                    throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                var response = new TcpCommandResponseDTO.MCastFWSendCommandResponse();
                // The big-endian 16-bit value at bytes 2 and 3 is cast straight to the result
                // enum, so an unknown code becomes an unnamed enum value rather than an error.
                response.ExecutionResult = (TcpCommandResponseDTO.CommonExecutionResult)ByteUtil.BytesToShort(read, 2, ByteUtil.Endian.Big);
                return response;
            }

            /// <summary>
            /// MCastFW送信完了コマンド定義を作成
            /// </summary>
            public static byte[] CreateMCastFWSendConfirmMessage(byte[] encodedId, byte[] encodedPassword, 
                int sendNoConfirmRangeStart, int sendNoConfirmRangeEnd, int lostAdmissibleNumber)
            {
                // After the 94-byte common part come range start, range end and admissible loss
                // count, each a big-endian 32-bit integer, for 106 bytes in all.
                var ms = new System.IO.MemoryStream();
                ms.Write(new byte[] { 0x00, 0x36 }, 0, 2);
                ms.Write(encodedId, 0, encodedId.Length);
                ms.Write(encodedPassword, 0, encodedPassword.Length);
                ms.Write(ByteUtil.GetBytes(0, ByteUtil.Endian.Big), 0, 4);
                ms.Write(ByteUtil.GetBytes(sendNoConfirmRangeStart, ByteUtil.Endian.Big), 0, 4);
                ms.Write(ByteUtil.GetBytes(sendNoConfirmRangeEnd, ByteUtil.Endian.Big), 0, 4);
                ms.Write(ByteUtil.GetBytes(lostAdmissibleNumber, ByteUtil.Endian.Big), 0, 4);
                ms.Close();
                return SetMessageSizeToRequestMessage(ms.ToArray());
            }

            /// <summary>
            /// MCastFW送信完了コマンド応答(0x0036)を取得する
            /// </summary>
            public static async Task<TcpCommandResponseDTO.MCastFWSendConfirmCommandResponse> 
                ReadMCastFWSendConfirmCommandResponse(NetworkStream ns)
            {
                var read = await ReadCommandResponseWithTimeout(ns);
                if (read[0] != 0x01 || read[1] != 0x36)
                    throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                var response = new TcpCommandResponseDTO.MCastFWSendConfirmCommandResponse();
                response.ExecutionResult = (TcpCommandResponseDTO.CommonExecutionResult)ByteUtil.BytesToShort(read, 2, ByteUtil.Endian.Big);
                // The confirm fields are read only on Success; any other result sets ConfirmResult
                // to None, and the loss fields are not read.
                if (response.ExecutionResult == TcpCommandResponseDTO.CommonExecutionResult.Success)
                {
                    // The confirm result is a 16-bit value at bytes 8 and 9, followed by a 32-bit
                    // loss count at bytes 10 to 13.
                    response.ConfirmResult = (TcpCommandResponseDTO.MCastFWSendConfirmCommandResponse.MCastFWSendConfirmResult)ByteUtil.BytesToShort(read, 8, ByteUtil.Endian.Big);
                    response.LossCount = ByteUtil.BytesToInt(read, 10, ByteUtil.Endian.Big);
                    if (response.ConfirmResult == TcpCommandResponseDTO.MCastFWSendConfirmCommandResponse.MCastFWSendConfirmResult.DataPartialLoss)
                    {
                        response.LossSendNumber = new List<int>();
                        // The lost send numbers follow the count as 32-bit values starting at byte
                        // 14; a count of 3 reads offsets 14, 18 and 22, so the reply must be at
                        // least 26 bytes long. LossSendNumber is filled only for DataPartialLoss,
                        // even if LossCount is non-zero for another result.
                        for (var i = 0; i < response.LossCount; i++)
                        {
                            response.LossSendNumber.Add(ByteUtil.BytesToInt(read, 14 + i * 4, ByteUtil.Endian.Big));
                        }
                    }
                }
                else
                {
                    response.ConfirmResult = TcpCommandResponseDTO.MCastFWSendConfirmCommandResponse.MCastFWSendConfirmResult.None;
                }
                return response;
            }


            /// <summary>
            /// MCastFW送信中断コマンド定義を作成
            /// </summary>
            public static byte[] CreateMCastFWSendCancelMessage(byte[] encodedId, byte[] encodedPassword)
            {
                // Holds only the common 94-byte part: type 0x00 0x37, ID, password and size slot.
                var ms = new System.IO.MemoryStream();
                ms.Write(new byte[] { 0x00, 0x37 }, 0, 2);
                ms.Write(encodedId, 0, encodedId.Length);
                ms.Write(encodedPassword, 0, encodedPassword.Length);
                ms.Write(ByteUtil.GetBytes(0, ByteUtil.Endian.Big), 0, 4);
                return SetMessageSizeToRequestMessage(ms.ToArray());
            }

            /// <summary>
            /// MCastFW送信中断コマンド応答(0x0037)を取得する
            /// </summary>
            public static async Task<TcpCommandResponseDTO.MCastFWSendCancelCommandResponse>
                ReadMCastFWSendCancelCommandResponse(NetworkStream ns)
            {
                var read = await ReadCommandResponseWithTimeout(ns);
                // Expects 0x01 0x37 in the reply; only the execution result is taken.
                if (read[0] != 0x01 || read[1] != 0x37)
                    throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                var response = new TcpCommandResponseDTO.MCastFWSendCancelCommandResponse();
                response.ExecutionResult = (TcpCommandResponseDTO.CommonExecutionResult)ByteUtil.BytesToShort(read, 2, ByteUtil.Endian.Big);
                return response;
            }

            /// <summary>
            /// FW展開指示コマンドを作成
            /// </summary>
            public static byte[] CreateFWUnzipMessage(byte[] encodedId, byte[] encodedPassword, string fileName, 
                CpuType cpuType, FWExecutingMode mode)
            {
                var ms = new System.IO.MemoryStream();
                // Main uses 0x00 0x06 and Sub uses 0x00 0x23; the reader must be given the same
                // CpuType to accept the reply.
                if (cpuType == CpuType.Main)
                    ms.Write(new byte[] { 0x00, 0x06 }, 0, 2);
                else
                    ms.Write(new byte[] { 0x00, 0x23 }, 0, 2);
                ms.Write(encodedId, 0, encodedId.Length);
                ms.Write(encodedPassword, 0, encodedPassword.Length);
                ms.Write(ByteUtil.GetBytes(0, ByteUtil.Endian.Big), 0, 4);
                // The mode byte comes first, then the 64-byte file name, for 94 + 1 + 64 = 159
                // bytes.
                ms.WriteByte((byte)mode);
                var bytFileName = new UTF8Encoding().GetBytes(fileName);
                // Like the multicast file name, this is padded with zeros or cut to 64 bytes.
                Array.Resize(ref bytFileName, 64);
                ms.Write(bytFileName, 0, bytFileName.Length);
                return SetMessageSizeToRequestMessage(ms.ToArray());
            }

            /// <summary>
            /// FW展開指示コマンド応答を取得する
            /// </summary>
            public static async Task<TcpCommandResponseDTO.FWUnzipCommandResponse>
                ReadFWUnzipCommandResponse(NetworkStream ns, CpuType cpuType)
            {
                var read = await ReadCommandResponseWithTimeout(ns);
                // Accepts 0x01 0x06 for Main and 0x01 0x23 for Sub; a reply meant for the other
                // CPU counts as a mismatch.
                if (cpuType == CpuType.Main)
                {
                    if (read[0] != 0x01 || read[1] != 0x06)
                        throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                }
                else
                {
                    if (read[0] != 0x01 || read[1] != 0x23)
                        throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                }
                var response = new TcpCommandResponseDTO.FWUnzipCommandResponse();
                response.ExecutionResult = (TcpCommandResponseDTO.CommonExecutionResult)ByteUtil.BytesToShort(read, 2, ByteUtil.Endian.Big);
                return response;
            }

            /// <summary>
            /// FW展開確認コマンドを作成
            /// </summary>
            public static byte[] CreateFWUnzipConfirmMessage(byte[] encodedId, byte[] encodedPassword,
                CpuType cpuType, FWExecutingMode mode)
            {
                var ms = new System.IO.MemoryStream();
                // Main uses 0x00 0x07 and Sub uses 0x00 0x24; the request is the common part plus
                // the mode byte, 95 bytes.
                if (cpuType == CpuType.Main)
                    ms.Write(new byte[] { 0x00, 0x07 }, 0, 2);
                else
                    ms.Write(new byte[] { 0x00, 0x24 }, 0, 2);
                ms.Write(encodedId, 0, encodedId.Length);
                ms.Write(encodedPassword, 0, encodedPassword.Length);
                ms.Write(ByteUtil.GetBytes(0, ByteUtil.Endian.Big), 0, 4);
                ms.WriteByte((byte)mode);
                return SetMessageSizeToRequestMessage(ms.ToArray());
            }

            /// <summary>
            /// FW展開確認コマンド応答を取得する
            /// </summary>
            public static async Task<TcpCommandResponseDTO.FWUnzipConfirmCommandResponse>
                ReadFWUnzipConfirmCommandResponse(NetworkStream ns, CpuType cpuType)
            {
                var read = await ReadCommandResponseWithTimeout(ns);
                if (cpuType == CpuType.Main)
                {
                    if (read[0] != 0x01 || read[1] != 0x07)
                        throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                }
                else
                {
                    if (read[0] != 0x01 || read[1] != 0x24)
                        throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                }
                var response = new TcpCommandResponseDTO.FWUnzipConfirmCommandResponse();
                response.ExecutionResult = (TcpCommandResponseDTO.CommonExecutionResult)ByteUtil.BytesToShort(read, 2, ByteUtil.Endian.Big);
                // On Success only the single byte at index 9 becomes the expansion status, and
                // byte 8 is not read; other results give None.
                if (response.ExecutionResult == TcpCommandResponseDTO.CommonExecutionResult.Success)
                    response.UpdateStatus = (TcpCommandResponseDTO.FWUnzipConfirmCommandResponse.ExpansionStatus)(int)read[9];
                else
                    response.UpdateStatus = TcpCommandResponseDTO.FWUnzipConfirmCommandResponse.ExpansionStatus.None;
                return response;
            }

            /// <summary>
            /// 更新指示コマンドを作成
            /// </summary>
            public static byte[] CreateFWUpdateMessage(byte[] encodedId, byte[] encodedPassword,
                CpuType cpuType)
            {
                var ms = new System.IO.MemoryStream();
                // Main uses 0x00 0x08 and Sub uses 0x00 0x25; nothing follows the size slot, so
                // the request is 94 bytes.
                if (cpuType == CpuType.Main)
                    ms.Write(new byte[] { 0x00, 0x08 }, 0, 2);
                else
                    ms.Write(new byte[] { 0x00, 0x25 }, 0, 2);
                ms.Write(encodedId, 0, encodedId.Length);
                ms.Write(encodedPassword, 0, encodedPassword.Length);
                ms.Write(ByteUtil.GetBytes(0, ByteUtil.Endian.Big), 0, 4);
                return SetMessageSizeToRequestMessage(ms.ToArray());
            }

            /// <summary>
            /// 更新指示コマンド応答を取得する
            /// </summary>
            public static async Task<TcpCommandResponseDTO.FWUpdateCommandResponse>
                ReadFWUpdateResponse(NetworkStream ns, CpuType cpuType)
            {
                var read = await ReadCommandResponseWithTimeout(ns);
                // Accepts 0x01 0x08 for Main and 0x01 0x25 for Sub.
                if (cpuType == CpuType.Main)
                {
                    if (read[0] != 0x01 || read[1] != 0x08)
                        throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                }
                else
                {
                    if (read[0] != 0x01 || read[1] != 0x25)
                        throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                }
                var response = new TcpCommandResponseDTO.FWUpdateCommandResponse();
                response.ExecutionResult = (TcpCommandResponseDTO.CommonExecutionResult)ByteUtil.BytesToShort(read, 2, ByteUtil.Endian.Big);
                return response;
            }

            /// <summary>
            /// FW更新確認コマンドを作成
            /// </summary>
            public static byte[] CreateFWUpdateConfirmMessage(byte[] encodedId, byte[] encodedPassword,
                CpuType cpuType, FWExecutingMode mode)
            {
                var ms = new System.IO.MemoryStream();
                // Main uses 0x00 0x09 and Sub uses 0x00 0x26, followed by the mode byte.
                if (cpuType == CpuType.Main)
                    ms.Write(new byte[] { 0x00, 0x09 }, 0, 2);
                else
                    ms.Write(new byte[] { 0x00, 0x26 }, 0, 2);
                ms.Write(encodedId, 0, encodedId.Length);
                ms.Write(encodedPassword, 0, encodedPassword.Length);
                ms.Write(ByteUtil.GetBytes(0, ByteUtil.Endian.Big), 0, 4);
                ms.WriteByte((byte)mode);
                return SetMessageSizeToRequestMessage(ms.ToArray());
            }

            /// <summary>
            /// FW更新確認コマンド応答を取得する
            /// </summary>
            public static async Task<TcpCommandResponseDTO.FWUpdateConfirmCommandResponse>
                ReadFWUpdateConfirmResponse(NetworkStream ns, CpuType cpuType)
            {
                var read = await ReadCommandResponseWithTimeout(ns);
                // Accepts 0x01 0x09 for Main and 0x01 0x26 for Sub.
                if (cpuType == CpuType.Main)
                {
                    if (read[0] != 0x01 || read[1] != 0x09)
                        throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                }
                else
                {
                    if (read[0] != 0x01 || read[1] != 0x26)
                        throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                }
                var response = new TcpCommandResponseDTO.FWUpdateConfirmCommandResponse();
                response.ExecutionResult = (TcpCommandResponseDTO.CommonExecutionResult)ByteUtil.BytesToShort(read, 2, ByteUtil.Endian.Big);
                if(response.ExecutionResult==TcpCommandResponseDTO.CommonExecutionResult.Success)
                {
                    // Read as unsigned so that the bytes 0xFF 0xFF compare equal to 65535.
                    var progress = ByteUtil.BytesToUShort(read, 8, ByteUtil.Endian.Big);
                    // For example, 100 gives Completed, 65535 gives Failure, and 42 or 0 give
                    // Executing; the numeric value itself is not kept.
                    if(progress==100)
                        response.Progress = TcpCommandResponseDTO.FWUpdateConfirmCommandResponse.FWUpdateProgress.Completed;
                    else if(progress==65535)
                        response.Progress = TcpCommandResponseDTO.FWUpdateConfirmCommandResponse.FWUpdateProgress.Failure;
                    else                        
                        response.Progress = TcpCommandResponseDTO.FWUpdateConfirmCommandResponse.FWUpdateProgress.Executing;

                }
                else
                {
                    // A failed command reports None rather than a progress state.
                    response.Progress = TcpCommandResponseDTO.FWUpdateConfirmCommandResponse.FWUpdateProgress.None;
                }
                return response;
            }


            /// <summary>
            /// FTP情報参照コマンド定義を作成
            /// </summary>
            public static byte[] CreateFtpGetMessage(byte[] encodedId, byte[] encodedPassword)
            {
                // Type 0x00 0x03 with nothing after the size slot, 94 bytes.
                var ms = new System.IO.MemoryStream();
                ms.Write(new byte[] { 0x00, 0x03 }, 0, 2);
                ms.Write(encodedId, 0, encodedId.Length);
                ms.Write(encodedPassword, 0, encodedPassword.Length);
                ms.Write(ByteUtil.GetBytes(0, ByteUtil.Endian.Big), 0, 4);
                return SetMessageSizeToRequestMessage(ms.ToArray());
            }

            /// <summary>
            /// FTP情報参照コマンド応答(0x0004)を取得する
            /// </summary>
            public static async Task<TcpCommandResponseDTO.FtpGetCommandResponse>
                ReadFtpGetResponse(NetworkStream ns, System.Net.Sockets.AddressFamily addressFamily)
            {
                var read = await ReadCommandResponseWithTimeout(ns);
                // Expects 0x01 0x03 in the reply.
                if (read[0] != 0x01 || read[1] != 0x03)
                    throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                var response = new TcpCommandResponseDTO.FtpGetCommandResponse();
                response.ExecutionResult = (TcpCommandResponseDTO.CommonExecutionResult)ByteUtil.BytesToShort(read, 2, ByteUtil.Endian.Big);
                var coder = new UTF8Encoding();
                // The user at bytes 8 to 51 and the password at bytes 52 to 95 are 44-byte
                // zero-padded Base64 blocks, shaped like the request credentials. Zeros are
                // stripped before Base64 decoding, and the result is read as UTF-8. These fields
                // are decoded whatever the execution result, so a reply that is too short or badly
                // formed throws here.
                response.FtpUser = coder.GetString(Convert.FromBase64String(ByteUtil.BytesToUTF8(read, 8, 44).Replace("\0", "")));
                response.FtpPassword = coder.GetString(Convert.FromBase64String(ByteUtil.BytesToUTF8(read, 52, 44).Replace("\0", "")));
                byte[] buff;
                // The address length comes from the family of the remote host, not from the reply:
                // 4 bytes for IPv4 and 16 otherwise, copied from offset 96.
                if (addressFamily == AddressFamily.InterNetwork)
                    buff = new byte[4];
                else
                    buff = new byte[16];
                Array.Copy(read,96,buff,0,buff.Length);
                response.Address = new System.Net.IPAddress(buff);
                return response;
            }

            /// <summary>
            /// FTP情報参照コマンド応答(0x0004)を取得する (非ロック版)
            /// </summary>
            public static async Task<TcpCommandResponseDTO.FtpGetCommandResponse>
                ReadFtpGetResponseNonLockAsync(NetworkStream ns, System.Net.Sockets.AddressFamily addressFamily)
            {
                // Parses exactly like ReadFtpGetResponse, but reads the reply through the
                // ConfigureAwait(false) reader.
                var read = await _ReadCommandResponseWithTimeoutNonLockAsync(ns)
                    .ConfigureAwait(false);
                if (read[0] != 0x01 || read[1] != 0x03)
                    throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                var response = new TcpCommandResponseDTO.FtpGetCommandResponse();
                response.ExecutionResult = (TcpCommandResponseDTO.CommonExecutionResult)ByteUtil.BytesToShort(read, 2, ByteUtil.Endian.Big);
                var coder = new UTF8Encoding();
                response.FtpUser = coder.GetString(Convert.FromBase64String(ByteUtil.BytesToUTF8(read, 8, 44).Replace("\0", "")));
                response.FtpPassword = coder.GetString(Convert.FromBase64String(ByteUtil.BytesToUTF8(read, 52, 44).Replace("\0", "")));
                byte[] buff;
                if (addressFamily == AddressFamily.InterNetwork)
                    buff = new byte[4];
                else
                    buff = new byte[16];
                Array.Copy(read, 96, buff, 0, buff.Length);
                response.Address = new System.Net.IPAddress(buff);
                return response;
            }

            /// <summary>
            /// 同期要求/待機指示コマンド定義を作成
            /// </summary>
            public static byte[] CreateGwSyncMessage(byte[] encodedId, byte[] encodedPassword, GwSyncMode mode)
            {
                // Type 0x00 0x22 followed by the mode byte, 95 bytes.
                var ms = new System.IO.MemoryStream();
                ms.Write(new byte[] { 0x00, 0x22 }, 0, 2);
                ms.Write(encodedId, 0, encodedId.Length);
                ms.Write(encodedPassword, 0, encodedPassword.Length);
                ms.Write(ByteUtil.GetBytes(0, ByteUtil.Endian.Big), 0, 4);
                ms.WriteByte((byte)mode);
                return SetMessageSizeToRequestMessage(ms.ToArray());
            }

            /// <summary>
            /// 同期要求/待機指示コマンド応答(0x0023)を取得する
            /// </summary>
            public static async Task<TcpCommandResponseDTO.GwSyncCommandResponse>
                ReadGwSyncResponse(NetworkStream ns, System.Net.Sockets.AddressFamily addressFamily)
            {
                var read = await ReadCommandResponseWithTimeout(ns);
                if (read[0] != 0x01 || read[1] != 0x22)
                    throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                var response = new TcpCommandResponseDTO.GwSyncCommandResponse();
                response.ExecutionResult = (TcpCommandResponseDTO.CommonExecutionResult)ByteUtil.BytesToShort(read, 2, ByteUtil.Endian.Big);
                // The sync status is the 16-bit value at bytes 8 and 9 when the command succeeded;
                // otherwise it is Nothing.
                if (response.ExecutionResult == TcpCommandResponseDTO.CommonExecutionResult.Success)
                    response.SyncStatus = (TcpCommandResponseDTO.GwSyncStatus)ByteUtil.BytesToShort(read, 8, ByteUtil.Endian.Big);
                else
                    response.SyncStatus = TcpCommandResponseDTO.GwSyncStatus.Nothing;
                return response;
            }

            /// <summary>
            /// 画像アップロード要求コマンド定義を作成
            /// </summary>
            public static byte[] CreatePngUploadMessage(byte[] encodedId, byte[] encodedPassword, 
                PngUploadMode mode, PngUploadFileType type, string fileName)
            {
                var ms = new System.IO.MemoryStream();
                // After the common part come the file type byte, the mode byte and the 64-byte
                // file name, 160 bytes in all.
                ms.Write(new byte[] { 0x00, 0x1C }, 0, 2);
                ms.Write(encodedId, 0, encodedId.Length);
                ms.Write(encodedPassword, 0, encodedPassword.Length);
                ms.Write(ByteUtil.GetBytes(0, ByteUtil.Endian.Big), 0, 4);
                ms.WriteByte((byte)type);
                ms.WriteByte((byte)mode);
                var bytFileName = new UTF8Encoding().GetBytes(fileName);
                Array.Resize(ref bytFileName, 64);
                ms.Write(bytFileName, 0, bytFileName.Length);
                return SetMessageSizeToRequestMessage(ms.ToArray());
            }

            /// <summary>
            /// 画像アップロード要求コマンド応答(0x001D)を取得する
            /// </summary>
            public static async Task<TcpCommandResponseDTO.PngUploadCommandResponse>
                ReadPngUploadResponseNonLockAsync(NetworkStream ns)
            {
                // Reads through the ConfigureAwait(false) reader, expects 0x01 0x1C and returns
                // only the execution result.
                var read = await _ReadCommandResponseWithTimeoutNonLockAsync(ns)
                    .ConfigureAwait(false);
                if (read[0] != 0x01 || read[1] != 0x1C)
                    throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                var response = new TcpCommandResponseDTO.PngUploadCommandResponse();
                response.ExecutionResult = (TcpCommandResponseDTO.CommonExecutionResult)ByteUtil.BytesToShort(read, 2, ByteUtil.Endian.Big);
                return response;
            }


            /// <summary>
            /// 端末初期化指示コマンド定義を作成
            /// </summary>
            public static byte[] CreateTerminalInitializeMessage(byte[] encodedId, byte[] encodedPassword, TerminalInitializeMode mode)
            {
                var ms = new System.IO.MemoryStream();
                // Type 0x00 0x0F plus the mode byte, 95 bytes.
                ms.Write(new byte[] { 0x00, 0x0F }, 0, 2);
                ms.Write(encodedId, 0, encodedId.Length);
                ms.Write(encodedPassword, 0, encodedPassword.Length);
                ms.Write(ByteUtil.GetBytes(0, ByteUtil.Endian.Big), 0, 4);
                ms.WriteByte((byte)mode);
                return SetMessageSizeToRequestMessage(ms.ToArray());
            }

            /// <summary>
            /// 端末初期化指示コマンド応答(0x0010)を取得する
            /// </summary>
            public static async Task<TcpCommandResponseDTO.TerminalInitializeCommandResponse>
                ReadTerminalInitializeResponse(NetworkStream ns, int timeoutMilliseconds)
            {
                // The only parser that passes on a caller-chosen timeout instead of the 60000 ms
                // default.
                var read = await ReadCommandResponseWithTimeout(ns, timeoutMilliseconds);
                if (read[0] != 0x01 || read[1] != 0x0F)
                    throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                var response = new TcpCommandResponseDTO.TerminalInitializeCommandResponse();
                response.ExecutionResult = (TcpCommandResponseDTO.CommonExecutionResult)ByteUtil.BytesToShort(read, 2, ByteUtil.Endian.Big);
                return response;
            }

            /// <summary>
            /// GW削除指示コマンド定義を作成
            /// </summary>
            public static byte[] CreateGwDeleteMessage(byte[] encodedId, byte[] encodedPassword)
            {
                var ms = new System.IO.MemoryStream();
                // Type 0x00 0x29 with nothing after the size slot, 94 bytes.
                ms.Write(new byte[] { 0x00, 0x29 }, 0, 2);
                ms.Write(encodedId, 0, encodedId.Length);
                ms.Write(encodedPassword, 0, encodedPassword.Length);
                ms.Write(ByteUtil.GetBytes(0, ByteUtil.Endian.Big), 0, 4);
                return SetMessageSizeToRequestMessage(ms.ToArray());
            }


            /// <summary>
            /// GW削除指示コマンド応答(0x0029)を取得する
            /// </summary>
            public static async Task<TcpCommandResponseDTO.GwDeleteCommandResponse>
                ReadGwDeleteResponse(NetworkStream ns)
            {
                var read = await ReadCommandResponseWithTimeout(ns);
                if (read[0] != 0x01 || read[1] != 0x29)
                    throw new TcpCommandException(TcpCommandExceptionCode.ResponseTypeMismatch);
                var response = new TcpCommandResponseDTO.GwDeleteCommandResponse();
                response.ExecutionResult = (TcpCommandResponseDTO.CommonExecutionResult)ByteUtil.BytesToShort(read, 2, ByteUtil.Endian.Big);
                // The delete status is kept as the raw 16-bit value at bytes 8 and 9; a failed
                // command reports 0.
                if (response.ExecutionResult == TcpCommandResponseDTO.CommonExecutionResult.Success)
                    response.DeleteStatus = ByteUtil.BytesToShort(read, 8, ByteUtil.Endian.Big);
                else
                    response.DeleteStatus = 0x0000;
                return response;
            }


            /// <summary>
            /// Streamからlengthバイト分読み込む限り処理を抜けない
            /// ※setTimeOutとの兼ね合いで呼出元で対応できない為
            /// </summary>
            /// <param name="stream">読み込み対象ストリーム</param>
            /// <param name="length">読み込み対象の長さ</param>
            /// <returns></returns>
            private static async Task<byte[]> ReadStreamData(Stream stream, int length)
            {
                // Reads until exactly length bytes are collected and never asks for more, so bytes
                // after this message stay on the stream. For example, a length of 3000 reads at
                // most 2048 bytes, then at most the remaining 952.
                var ms = new System.IO.MemoryStream();
                byte[] buff = new byte[2048];
                int readLen = 0;
                int recLen = -1;
                do
                {
                    readLen = Math.Min(buff.Length, length - (int)(ms.Length));
                    // A read can return fewer bytes than requested; the loop keeps going until the
                    // total matches length.
                    recLen = await stream.ReadAsync(buff, 0, readLen);
                    ms.Write(buff, 0, recLen);
                    // A zero-byte read means the stream ended before the message was complete; the
                    // plain Exception ends the receive and reaches the caller through the timed
                    // reader.
                    if (recLen == 0)
                    {
                        throw new Exception();
                    }
                } while (length > ms.Length);
                ms.Close();
                return ms.ToArray();
            }

            /// <summary>
            /// ReadStreamDataのNonLock版
            /// </summary>
            /// <param name="stream"></param>
            /// <param name="length"></param>
            /// <returns></returns>
            private static async Task<byte[]> _ReadStreamDataNonLockAsync(Stream stream, int length)
            {
                // Runs the same loop as ReadStreamData, with ConfigureAwait(false) on the read.
                var ms = new System.IO.MemoryStream();
                byte[] buff = new byte[2048];
                int readLen = 0;
                int recLen = -1;
                do
                {
                    readLen = Math.Min(buff.Length, length - (int)(ms.Length));
                    recLen = await stream.ReadAsync(buff, 0, readLen)
                        .ConfigureAwait(false);
                    ms.Write(buff, 0, recLen);
                    if (recLen == 0)
                    {
                        throw new Exception();
                    }
                } while (length > ms.Length);
                ms.Close();
                return ms.ToArray();
            }

            /// <summary>
            /// 要求電文にメッセージサイズを設定
            /// </summary>
            /// <param name="message">要求電文(メッセージサイズ以外必須)</param>
            /// <returns></returns>
            private static byte[] SetMessageSizeToRequestMessage(byte[] message)
            {
                // Writes the full message length, counting the type, the credentials and the slot
                // itself, as a big-endian 32-bit value into bytes 90 to 93. For example, the
                // 216-byte multicast send request gets 00 00 00 D8. The array is changed in place
                // and returned, so it must be at least 94 bytes long.
                byte[] messageSize = ByteUtil.GetBytes(message.Length, ByteUtil.Endian.Big);
                for (int i = 0; i < 4; i++)
                {
                    message[i + 90] = messageSize[i];
                }
                return message;
            }

            /// <summary>
            /// タイムアウト付きでヘッダ8byteと任意の長さの電文を読み込む。
            /// 戻り値には8byteのヘッダが先頭に付与されている
            /// </summary>
            /// <param name="ns">TCP接続のNetStream</param>
            /// <returns></returns>
            private static async Task<byte[]> ReadCommandResponseWithTimeout(NetworkStream ns, int timeoutMilliseconds=60000)
            {
                // Runs the receive in a separate task so the wait can be bounded; that task fills
                // the MemoryStream whose bytes this method returns.
                AppCommon.Logger.MethodStartLog();
                var ms = new System.IO.MemoryStream();
                var receiveTask = Task.Run(async () =>
                {
                    // The 8-byte header comes first; its bytes 4 to 7 hold the total reply length,
                    // header included.
                    byte[] buf = await ReadStreamData(ns, 8);
                    ms.Write(buf, 0, buf.Length);
                    byte[] rspLen = new byte[4];
                    Array.Copy(buf, 4, rspLen, 0, 4);
                    // For example, a header length of 20 leaves 12 more bytes to read and gives a
                    // 20-byte result; a length of 8 or less means the header is the whole reply.
                    int rspLength = ByteUtil.BytesToInt(rspLen, 0, ByteUtil.Endian.Big) - 8;
                    if (rspLength > 0)
                    {
                        buf = await ReadStreamData(ns, rspLength);
                        ms.Write(buf, 0, buf.Length);
                    }
                });
                // If the delay wins, the receive task is not cancelled; it keeps waiting on the
                // stream until its read ends, for example when the caller's finally closes the
                // client.
                if (await Task.WhenAny(receiveTask, Task.Delay(timeoutMilliseconds)) != receiveTask)
                {
                    // The timeout is reported as a SocketException with error code 10060, which
                    // the Send methods wrap in TcpCommandException.
                    throw new SocketException(10060);
                }
                // 受信が切断等で失敗した時は、その例外を呼出元へ返す
                await receiveTask;
                // Reached only after the receive task completed, so the stream holds the header
                // and, when one was announced, the body.
                ms.Close();
                var response = ms.ToArray();
                AppCommon.Logger.MethodEndLog();
                return response;
            }

            /// <summary>
            /// ReadCommandResponseWithTimeoutのNonLock版
            /// </summary>
            /// <param name="ns"></param>
            /// <param name="timeoutMilliseconds"></param>
            /// <returns></returns>
            private static async Task<byte[]> _ReadCommandResponseWithTimeoutNonLockAsync(NetworkStream ns, int timeoutMilliseconds = 60000)
            {
                // Performs the same header-then-body read and timeout as
                // ReadCommandResponseWithTimeout, with ConfigureAwait(false) on every await; the
                // FTP non-lock and image upload paths use it.
                AppCommon.Logger.MethodStartLog();
                var ms = new System.IO.MemoryStream();
                var receiveTask = Task.Run(async () =>
                {
                    byte[] buf = await _ReadStreamDataNonLockAsync(ns, 8)
                        .ConfigureAwait(false);
                    ms.Write(buf, 0, buf.Length);
                    byte[] rspLen = new byte[4];
                    Array.Copy(buf, 4, rspLen, 0, 4);
                    int rspLength = ByteUtil.BytesToInt(rspLen, 0, ByteUtil.Endian.Big) - 8;
                    if (rspLength > 0)
                    {
                        buf = await _ReadStreamDataNonLockAsync(ns, rspLength)
                            .ConfigureAwait(false);
                        ms.Write(buf, 0, buf.Length);
                    }
                });
                // On timeout the receive task keeps running, just as in the locking version.
                if (await Task.WhenAny(receiveTask, Task.Delay(timeoutMilliseconds))
                    .ConfigureAwait(false) != receiveTask)
                {
                    throw new SocketException(10060);
                }
                // 受信が切断等で失敗した時は、その例外を呼出元へ返す
                await receiveTask.ConfigureAwait(false);
                ms.Close();
                var response = ms.ToArray();
                AppCommon.Logger.MethodEndLog();
                return response;
            }
        }
    }
}
