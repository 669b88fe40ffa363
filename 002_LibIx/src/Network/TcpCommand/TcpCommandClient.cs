/*
 * Sends single request/response commands to a remote device over TCP, with one connection per
 * command. Each public Send method opens a TcpClient to the address and port fixed in the
 * constructor. TcpCommandMessageHelper then builds the request bytes from the stored Base64
 * credentials and the call's arguments. The request goes out through a timed write, and the timed
 * reply is parsed into a response DTO. Any failure, including a reply of the wrong type, is logged
 * and rethrown as TcpCommandException with CommandFailure and the original exception inside. The
 * methods share only read-only fields, so at this level calls need no particular order.
 */
using LibAip4.Net.Application;
using LibIx.Commons;
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.IO;

namespace LibIx.Network.TcpCommand
{
    public partial class TcpCommandClient
    {
        /// <summary>
        /// IPアドレス
        /// </summary>
        private readonly IPAddress _remoteIP;
        /// <summary>
        /// ID
        /// </summary>
        private readonly string _id;
        /// <summary>
        /// パスワード
        /// </summary>
        private readonly string _password;
        /// <summary>
        /// ポート
        /// </summary>
        private readonly int _port;
        /// <summary>
        /// 暗号化したID
        /// </summary>
        private readonly byte[] _encodedId;
        /// <summary>
        /// 暗号化したパスワード
        /// </summary>
        private readonly byte[] _encodedPassword;

        /// <summary>
        /// Stores the endpoint and credentials and works out once the credential blocks that go
        /// into every request, so each Send call reuses the same 44-byte arrays.
        /// </summary>
        public TcpCommandClient(IPAddress remoteHost, int port, string id, string password)
        {
            this._id = id;
            this._password =  password;
            this._remoteIP = remoteHost;
            this._port = port;
            var coder = new UTF8Encoding();
            // The ID is turned into UTF-8 bytes, then into a Base64 string, then into that
            // string's own UTF-8 bytes; the password goes through the same steps on the next line.
            this._encodedId = coder.GetBytes(Convert.ToBase64String(coder.GetBytes(_id)));
            this._encodedPassword = coder.GetBytes(Convert.ToBase64String(coder.GetBytes(_password)));
            // Each request reserves exactly 44 bytes per credential, and the size slot at offset
            // 90 depends on that (2 type bytes + 44 + 44). Array.Resize pads with zero bytes or
            // keeps only the first 44. For example, a 3-byte ID becomes 4 Base64 characters plus
            // 40 zeros. An ID over 33 UTF-8 bytes gives more than 44 Base64 characters, and the
            // extra ones are cut.
            Array.Resize(ref _encodedId, 44);
            Array.Resize(ref _encodedPassword, 44);
        }

        /// <summary>
        /// MCastFW送信コマンド応答(0x0034)を取得する
        /// </summary>
        public async Task<TcpCommandResponseDTO.MCastFWSendCommandResponse>
            SendMCastFWSendCommandAsync(int fwFileSize, int fwBlockSize, byte[] sha256, AddressFamily ipVersion,
                                 IPAddress MCastAddress, string fwFileName, CpuType cpuType)
        {
            // Sends the multicast firmware transfer request with file size, block size, SHA-256
            // digest, multicast address and file name, and returns only the execution result. The
            // builder's argument checks (a 32-byte digest, an IP version that matches the address)
            // throw inside the try, so they also surface as CommandFailure.
            AppCommon.Logger.MethodStartLog();
            // The socket is created for the remote address's family, so an IPv6 remote address can
            // be connected.
            var client = new TcpClient(this._remoteIP.AddressFamily);
            try
            {
                await client.ConnectAsync(this._remoteIP, _port);
                var ns = client.GetStream();
                // The request is built after the connection is up; if the builder throws, the
                // catch still wraps the error and the finally closes the socket.
                var message = TcpCommandMessageHelper.CreateMCastFWSendMessage(_encodedId, _encodedPassword,
                    fwFileSize, fwBlockSize, sha256, ipVersion, MCastAddress, fwFileName, cpuType);
                await WriteWithTimeoutAsync(ns, message);
                // Waits up to the reader's default of 60000 ms for the whole reply, which is an
                // 8-byte header plus the length it announces.
                var response = await TcpCommandMessageHelper.ReadMCastFWSendCommandResponse(ns);
                // The finally block closes the client again; that second close covers the paths
                // where an exception skips this line.
                client.Close();
                AppCommon.Logger.MethodEndLog();
                return response;

            }
            catch (Exception ex)
            {
                AppCommon.Logger.Error(ex);
                // A TcpCommandException thrown by the reader, such as ResponseTypeMismatch, is
                // wrapped as well, so callers see CommandFailure and must look at InnerException
                // for the specific cause.
                throw new TcpCommandException(TcpCommandExceptionCode.CommandFailure,ex);
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// MCastFW送信完了コマンド応答(0x0036)を取得する
        /// </summary>
        public async Task<TcpCommandResponseDTO.MCastFWSendConfirmCommandResponse>
            SendMCastFWSendConfirmCommandAsync(int sendNoConfirmRangeStart, int sendNoConfirmRangeEnd, int lostAdmissibleNumber)
        {
            // Asks the device to confirm the multicast transfer; the range start, range end and
            // admissible loss count are sent as three big-endian 32-bit integers. On success the
            // returned DTO also carries the confirm result and the loss count, plus the list of
            // lost send numbers when the loss is partial.
            AppCommon.Logger.MethodStartLog();
            var client = new TcpClient(this._remoteIP.AddressFamily);
            try
            {
                await client.ConnectAsync(this._remoteIP, _port);
                var ns = client.GetStream();
                var message = TcpCommandMessageHelper.CreateMCastFWSendConfirmMessage(_encodedId, _encodedPassword,
                    sendNoConfirmRangeStart, sendNoConfirmRangeEnd, lostAdmissibleNumber);
                await WriteWithTimeoutAsync(ns, message);
                var response = await TcpCommandMessageHelper.ReadMCastFWSendConfirmCommandResponse(ns);
                client.Close();
                AppCommon.Logger.MethodEndLog();
                return response;

            }
            catch (Exception ex)
            {
                AppCommon.Logger.Error(ex);
                throw new TcpCommandException(TcpCommandExceptionCode.CommandFailure, ex);
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// MCastFW送信中断コマンド応答(0x0037)を取得する
        /// </summary>
        public async Task<TcpCommandResponseDTO.MCastFWSendCancelCommandResponse>
            SendMcastFwSendCancelCommandAsync()
        {
            // Sends the cancel request, which holds nothing beyond the type, the credentials and
            // the size slot; only the execution result is returned.
            AppCommon.Logger.MethodStartLog();
            var client = new TcpClient(this._remoteIP.AddressFamily);
            try
            {
                await client.ConnectAsync(this._remoteIP, _port);
                var ns = client.GetStream();
                var message = TcpCommandMessageHelper.CreateMCastFWSendCancelMessage(_encodedId, _encodedPassword);
                await WriteWithTimeoutAsync(ns, message);
                var response = await TcpCommandMessageHelper.ReadMCastFWSendCancelCommandResponse(ns);
                client.Close();
                AppCommon.Logger.MethodEndLog();
                return response;

            }
            catch (Exception ex)
            {
                AppCommon.Logger.Error(ex);
                throw new TcpCommandException(TcpCommandExceptionCode.CommandFailure, ex);
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// FW展開指示コマンド(0x0006)を送信して応答(0x0007)を取得する
        /// </summary>
        public async Task<TcpCommandResponseDTO.FWUnzipCommandResponse>
            SendFWUnzipCommandAsync(string fileName, CpuType cpuType, FWExecutingMode mode)
        {
            // cpuType picks the command code in the request and must be passed unchanged to the
            // reader, which checks the reply against the matching code.
            AppCommon.Logger.MethodStartLog();
            var client = new TcpClient(this._remoteIP.AddressFamily);
            try
            {
                await client.ConnectAsync(this._remoteIP, _port);
                // Here the message is built before the stream is fetched; the order has no effect
                // because nothing is sent until WriteWithTimeoutAsync.
                var message = TcpCommandMessageHelper.CreateFWUnzipMessage(_encodedId, _encodedPassword, fileName, cpuType, mode);
                var ns = client.GetStream();
                await WriteWithTimeoutAsync(ns, message);
                var response = await TcpCommandMessageHelper.ReadFWUnzipCommandResponse(ns, cpuType);
                client.Close();
                AppCommon.Logger.MethodEndLog();
                return response;

            }
            catch (Exception ex)
            {
                AppCommon.Logger.Error(ex);
                throw new TcpCommandException(TcpCommandExceptionCode.CommandFailure, ex);
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// FW展開確認コマンド（0x0007）を送信して応答(0x0008)を取得する
        /// </summary>
        public async Task<TcpCommandResponseDTO.FWUnzipConfirmCommandResponse>
            SendFWUnzipConfirmCommandAsync(CpuType cpuType, FWExecutingMode mode)
        {
            // Asks for the unzip state of the chosen CPU; on success the response carries the
            // expansion status from the reply, otherwise None.
            AppCommon.Logger.MethodStartLog();
            var client = new TcpClient(this._remoteIP.AddressFamily);
            try
            {
                await client.ConnectAsync(this._remoteIP, _port);
                var message = TcpCommandMessageHelper.CreateFWUnzipConfirmMessage(_encodedId, _encodedPassword, cpuType, mode);
                var ns = client.GetStream();
                await WriteWithTimeoutAsync(ns, message);
                var response = await TcpCommandMessageHelper.ReadFWUnzipConfirmCommandResponse(ns, cpuType);
                client.Close();
                AppCommon.Logger.MethodEndLog();
                return response;

            }
            catch (Exception ex)
            {
                AppCommon.Logger.Error(ex);
                throw new TcpCommandException(TcpCommandExceptionCode.CommandFailure, ex);
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// 更新指示コマンド（0x0008）を送信して応答(0x0009)を取得する
        /// </summary>
        public async Task<TcpCommandResponseDTO.FWUpdateCommandResponse>
            SendFWUpdateCommandAsync(CpuType cpuType)
        {
            // Requests the firmware update on the chosen CPU; nothing follows the size slot in
            // this request.
            AppCommon.Logger.MethodStartLog();
            var client = new TcpClient(this._remoteIP.AddressFamily);
            try
            {
                await client.ConnectAsync(this._remoteIP, _port);
                var message = TcpCommandMessageHelper.CreateFWUpdateMessage(_encodedId, _encodedPassword, cpuType);
                var ns = client.GetStream();
                await WriteWithTimeoutAsync(ns, message);
                var response = await TcpCommandMessageHelper.ReadFWUpdateResponse(ns, cpuType);
                client.Close();
                AppCommon.Logger.MethodEndLog();
                return response;

            }
            catch (Exception ex)
            {
                AppCommon.Logger.Error(ex);
                throw new TcpCommandException(TcpCommandExceptionCode.CommandFailure, ex);
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// FW更新確認コマンド（0x0009）を送信して応答(0x000A)を取得する
        /// </summary>
        public async Task<TcpCommandResponseDTO.FWUpdateConfirmCommandResponse>
            SendFWUpdateConfirmCommandAsync(CpuType cpuType, FWExecutingMode mode)
        {
            // Asks for update progress; the reader maps the reported value to Completed (100),
            // Failure (65535) or Executing (any other value), or to None when the command itself
            // failed.
            AppCommon.Logger.MethodStartLog();
            var client = new TcpClient(this._remoteIP.AddressFamily);
            try
            {
                await client.ConnectAsync(this._remoteIP, _port);
                var message = TcpCommandMessageHelper.CreateFWUpdateConfirmMessage(_encodedId, _encodedPassword, cpuType ,mode);
                var ns = client.GetStream();
                await WriteWithTimeoutAsync(ns, message);
                var response = await TcpCommandMessageHelper.ReadFWUpdateConfirmResponse(ns, cpuType);
                client.Close();
                AppCommon.Logger.MethodEndLog();
                return response;

            }
            catch (Exception ex)
            {
                AppCommon.Logger.Error(ex);
                throw new TcpCommandException(TcpCommandExceptionCode.CommandFailure, ex);
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// FTP情報参照コマンド（0x0003）を送信して応答(0x0004)を取得する
        /// </summary>
        public async Task<TcpCommandResponseDTO.FtpGetCommandResponse>
            SendFtpGetVer1CommandAsync()
        {
            // Fetches an FTP user, a password and an address; the remote address family is passed
            // so the reader knows whether to take 4 or 16 address bytes from the reply.
            AppCommon.Logger.MethodStartLog();
            var client = new TcpClient(this._remoteIP.AddressFamily);
            try
            {
                await client.ConnectAsync(this._remoteIP, _port);
                var message = TcpCommandMessageHelper.CreateFtpGetMessage(_encodedId, _encodedPassword);
                var ns = client.GetStream();
                await WriteWithTimeoutAsync(ns, message);
                var response = await TcpCommandMessageHelper.ReadFtpGetResponse(ns, this._remoteIP.AddressFamily);
                client.Close();
                AppCommon.Logger.MethodEndLog();
                return response;

            }
            catch (Exception ex)
            {
                AppCommon.Logger.Error(ex);
                throw new TcpCommandException(TcpCommandExceptionCode.CommandFailure, ex);
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// FTP情報参照コマンド（0x0003）を送信して応答(0x0004)を取得する (非ロック版)
        /// </summary>
        public async Task<TcpCommandResponseDTO.FtpGetCommandResponse>
            SendFtpGetVer1CommandNonLockAsync()
        {
            // Does the same work as SendFtpGetVer1CommandAsync, but every await in the chain uses
            // ConfigureAwait(false), including those in the write and read helpers. As a result,
            // continuations are not posted back to a captured synchronization context.
            AppCommon.Logger.MethodStartLog();
            var client = new TcpClient(this._remoteIP.AddressFamily);
            try
            {
                await client.ConnectAsync(this._remoteIP, _port)
                    .ConfigureAwait(false);
                var message = TcpCommandMessageHelper.CreateFtpGetMessage(_encodedId, _encodedPassword);
                var ns = client.GetStream();
                await _WriteWithTimeoutAsync(ns, message)
                    .ConfigureAwait(false);
                var response = await TcpCommandMessageHelper.ReadFtpGetResponseNonLockAsync(ns, this._remoteIP.AddressFamily)
                    .ConfigureAwait(false);
                client.Close();
                AppCommon.Logger.MethodEndLog();
                return response;

            }
            catch (Exception ex)
            {
                AppCommon.Logger.Error(ex);
                throw new TcpCommandException(TcpCommandExceptionCode.CommandFailure, ex);
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// Written as a single byte into the sync request, so these numeric values are part of the
        /// message.
        /// </summary>
        public enum GwSyncMode
        {
            UpdateRequest = 1,
            Waiting = 2
        }
        /// <summary>
        /// 同期要求/待機指示コマンド（0x0022）を送信して応答(0x0023)を取得する
        /// </summary>
        public async Task<TcpCommandResponseDTO.GwSyncCommandResponse>
            SendGatewaySyncCommandAsync(GwSyncMode mode)
        {
            // Sends the sync request or the wait instruction; on success the response carries the
            // sync status from the reply, otherwise Nothing.
            AppCommon.Logger.MethodStartLog();
            var client = new TcpClient(this._remoteIP.AddressFamily);
            try
            {
                await client.ConnectAsync(this._remoteIP, _port);
                var message = TcpCommandMessageHelper.CreateGwSyncMessage(_encodedId, _encodedPassword, mode);
                var ns = client.GetStream();
                await WriteWithTimeoutAsync(ns, message);
                var response = await TcpCommandMessageHelper.ReadGwSyncResponse(ns, this._remoteIP.AddressFamily);
                client.Close();
                AppCommon.Logger.MethodEndLog();
                return response;

            }
            catch (Exception ex)
            {
                AppCommon.Logger.Error(ex);
                throw new TcpCommandException(TcpCommandExceptionCode.CommandFailure, ex);
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// 画像アップロード要求コマンド（0x1C）を送信して応答(0x1D)を取得する
        /// </summary>
        public async Task<TcpCommandResponseDTO.PngUploadCommandResponse>
            SendPngUploadCommandAsync(string fileName, PngUploadMode mode, PngUploadFileType type)
        {
            // Uses the same ConfigureAwait(false) chain as the non-lock FTP call. Here the
            // end-of-method log sits in finally, so it is written on failure as well as on
            // success, unlike in the other Send methods.
            AppCommon.Logger.MethodStartLog();
            var client = new TcpClient(this._remoteIP.AddressFamily);
            try
            {
                await client.ConnectAsync(this._remoteIP, _port)
                    .ConfigureAwait(false);
                // The builder takes mode before type but writes the type byte first, then the mode
                // byte, then the 64-byte file name.
                var message = TcpCommandMessageHelper.CreatePngUploadMessage(_encodedId, _encodedPassword, mode, type, fileName);
                var ns = client.GetStream();
                await _WriteWithTimeoutAsync(ns, message)
                    .ConfigureAwait(false);
                var response = await TcpCommandMessageHelper.ReadPngUploadResponseNonLockAsync(ns)
                    .ConfigureAwait(false);
                client.Close();
                return response;

            }
            catch (Exception ex)
            {
                AppCommon.Logger.Error(ex);
                throw new TcpCommandException(TcpCommandExceptionCode.CommandFailure, ex);
            }
            finally
            {
                client.Close();
                AppCommon.Logger.MethodEndLog();
            }
        }

        /// <summary>
        /// Sent as one byte right after the size slot of the initialize request.
        /// </summary>
        public enum TerminalInitializeMode
        {
             FactoryReset = 0,
             UserReset = 1
        }

        /// <summary>
        /// 端末初期化指示コマンド（0x0F)を送信して応答(0x10)を取得する
        /// </summary>
        public async Task<TcpCommandResponseDTO.TerminalInitializeCommandResponse>
            SendTerminalInitializeCommandAsync(TerminalInitializeMode mode, int timeoutMilliseconds)
        {
            // Unlike the other commands, the caller chooses how long to wait for the reply; the
            // write still uses its 60000 ms default.
            AppCommon.Logger.MethodStartLog();
            var client = new TcpClient(this._remoteIP.AddressFamily);
            try
            {
                await client.ConnectAsync(this._remoteIP, _port);
                var message = TcpCommandMessageHelper.CreateTerminalInitializeMessage(_encodedId, _encodedPassword, mode);
                var ns = client.GetStream();
                await WriteWithTimeoutAsync(ns, message);
                // timeoutMilliseconds bounds only the wait for the reply and is passed down to
                // ReadCommandResponseWithTimeout.
                var response = await TcpCommandMessageHelper.ReadTerminalInitializeResponse(ns, timeoutMilliseconds);
                client.Close();
                AppCommon.Logger.MethodEndLog();
                return response;

            }
            catch (Exception ex)
            {
                AppCommon.Logger.Error(ex);
                throw new TcpCommandException(TcpCommandExceptionCode.CommandFailure, ex);
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// GW削除指示コマンドを送信して応答(0x0029)を取得する
        /// </summary>
        public async Task<TcpCommandResponseDTO.GwDeleteCommandResponse>
            SendGwDeleteCommandAsync()
        {
            // Sends the delete instruction; on success the response carries the raw 16-bit delete
            // status from the reply, otherwise 0.
            AppCommon.Logger.MethodStartLog();
            var client = new TcpClient(this._remoteIP.AddressFamily);
            try
            {
                await client.ConnectAsync(this._remoteIP, _port);
                var message = TcpCommandMessageHelper.CreateGwDeleteMessage(_encodedId, _encodedPassword);
                var ns = client.GetStream();
                await WriteWithTimeoutAsync(ns, message);
                var response = await TcpCommandMessageHelper.ReadGwDeleteResponse(ns);
                client.Close();
                AppCommon.Logger.MethodEndLog();
                return response;

            }
            catch (Exception ex)
            {
                AppCommon.Logger.Error(ex);
                throw new TcpCommandException(TcpCommandExceptionCode.CommandFailure, ex);
            }
            finally
            {
                client.Close();
            }
        }

        /// <summary>
        /// 処理タイムアウト付きのWriteを実行する
        /// </summary>
        /// <param name="os">OutputStream</param>
        /// <param name="buf">書き込みデータ</param>
        /// <param name="timeoutMilliseconds">タイムアウト時間(msec)</param>
        public static async Task WriteWithTimeoutAsync(Stream os, byte[] buf, int timeoutMilliseconds=60000)
        {
            // Races the write against a delay that never ends on its own; both share one token,
            // which the CancellationTokenSource cancels after timeoutMilliseconds.
            AppCommon.Logger.MethodStartLog();
            using (var tokenSource = new System.Threading.CancellationTokenSource(timeoutMilliseconds))
            {
                AppCommon.Logger.Debug("Send DefinitionName[" + TermCommunicationOutputLog.GetDefinitionName(buf) + "]");
                // The token also goes to WriteAsync, so a stream that honours cancellation can
                // stop the write itself.
                var writeTask = os.WriteAsync(buf, 0, buf.Length, tokenSource.Token);
                // The outer await yields whichever task finished first, and the inner await
                // observes that task. A finished write returns or rethrows its own error, while
                // the cancelled delay throws TaskCanceledException once the timeout fires. For
                // example, with the default 60000 ms, a write still pending after a minute makes
                // this line throw.
                await await Task.WhenAny(writeTask, Task.Delay(-1, tokenSource.Token));
            }
            AppCommon.Logger.MethodEndLog();
        }

        /// <summary>
        /// Performs the same timed write as WriteWithTimeoutAsync, with ConfigureAwait(false) on
        /// its awaits, for the non-lock command paths.
        /// </summary>
        static async Task _WriteWithTimeoutAsync(Stream os, byte[] buf, int timeoutMilliseconds = 60000)
        {
            AppCommon.Logger.MethodStartLog();
            using (var tokenSource = new System.Threading.CancellationTokenSource(timeoutMilliseconds))
            {
                AppCommon.Logger.Debug("Send DefinitionName[" + TermCommunicationOutputLog.GetDefinitionName(buf) + "]");
                var writeTask = os.WriteAsync(buf, 0, buf.Length, tokenSource.Token);
                // Both the WhenAny await and the await of the winning task skip the captured
                // context.
                await (await Task.WhenAny(writeTask, Task.Delay(-1, tokenSource.Token))
                        .ConfigureAwait(false))
                        .ConfigureAwait(false);
            }
            AppCommon.Logger.MethodEndLog();
        }
    }
}
