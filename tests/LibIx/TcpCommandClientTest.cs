using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using LibIx.Network.TcpCommand;
using Tests.Support;
using Xunit;
using static LibIx.Network.TcpCommand.TcpCommandClient;
using R = LibIx.Network.TcpCommand.TcpCommandResponseDTO;

namespace Tests.LibIx
{
    public class TcpCommandClientTest
    {
        private const int PORT = 21003;

        private const string STATE = @"{""ports"": {""ss"": 21001, ""sv"": 21002, ""command"": 21003},
 ""terminals"": [
  {""address"": ""127.0.0.50"", ""admin_id"": ""admin"", ""admin_password"": ""pass"",
   ""ftp_user"": ""ftpuser"", ""ftp_password"": ""ftppw"", ""loss_numbers"": [3, 7, 30], ""unzip_status"": 2,
   ""update_progress"": 100, ""sync_status"": 1, ""delete_status"": 5},
  {""address"": ""127.0.0.51"", ""admin_id"": ""admin"", ""admin_password"": ""pass"",
   ""command_results"": {""0x0037"": 1, ""0x0006"": 1, ""0x0008"": 1, ""0x0009"": 1, ""0x0029"": 3}},
  {""address"": ""127.0.0.52"", ""stopped"": true}]}";

        private static TcpCommandClient _Client(string address, string password = "pass") => new TcpCommandClient(IPAddress.Parse(address), PORT, "admin", password);

        [Fact]
        public async Task Commands_ReturnWhatTheTerminalSent()
        {
            using (new TerminalStandIn(STATE, "127.0.0.50", PORT))
            {
                var client = _Client("127.0.0.50");
                Assert.Equal(R.CommonExecutionResult.Success, (await client.SendMCastFWSendCommandAsync(1000, 100, new byte[32], AddressFamily.InterNetwork, IPAddress.Parse("239.0.0.1"), "fw.bin", CpuType.Main)).ExecutionResult);
                var confirm = await client.SendMCastFWSendConfirmCommandAsync(1, 10, 5);
                Assert.Equal(R.MCastFWSendConfirmCommandResponse.MCastFWSendConfirmResult.DataPartialLoss, confirm.ConfirmResult);
                Assert.Equal(new[] { 3, 7 }, confirm.LossSendNumber);
                Assert.Equal(R.CommonExecutionResult.Success, (await client.SendMcastFwSendCancelCommandAsync()).ExecutionResult);
                Assert.Equal(R.CommonExecutionResult.Success, (await client.SendFWUnzipCommandAsync("fw.bin", CpuType.Sub, FWExecutingMode.Execute)).ExecutionResult);
                Assert.Equal(R.FWUnzipConfirmCommandResponse.ExpansionStatus.Completed, (await client.SendFWUnzipConfirmCommandAsync(CpuType.Main, FWExecutingMode.Execute)).UpdateStatus);
                Assert.Equal(R.CommonExecutionResult.Success, (await client.SendFWUpdateCommandAsync(CpuType.Main)).ExecutionResult);
                Assert.Equal(R.FWUpdateConfirmCommandResponse.FWUpdateProgress.Completed, (await client.SendFWUpdateConfirmCommandAsync(CpuType.Sub, FWExecutingMode.Execute)).Progress);
                var ftp = await client.SendFtpGetVer1CommandAsync();
                Assert.Equal(new object[] { "ftpuser", "ftppw", IPAddress.Parse("127.0.0.50") }, new object[] { ftp.FtpUser, ftp.FtpPassword, ftp.Address });
                Assert.Equal("ftpuser", (await client.SendFtpGetVer1CommandNonLockAsync()).FtpUser);
                Assert.Equal(R.GwSyncStatus.Synchronizing, (await client.SendGatewaySyncCommandAsync(GwSyncMode.UpdateRequest)).SyncStatus);
                Assert.Equal(R.CommonExecutionResult.Success, (await client.SendPngUploadCommandAsync("a.png", PngUploadMode.Update, PngUploadFileType.Welcome)).ExecutionResult);
                Assert.Equal(R.CommonExecutionResult.Success, (await client.SendTerminalInitializeCommandAsync(TerminalInitializeMode.UserReset, 5000)).ExecutionResult);
                Assert.Equal(5, (await client.SendGwDeleteCommandAsync()).DeleteStatus);
            }
        }

        [Fact]
        public async Task FailingResultCodes_AreReportedAsSent()
        {
            using (new TerminalStandIn(STATE, "127.0.0.51", PORT))
            {
                var client = _Client("127.0.0.51");
                Assert.Equal(R.CommonExecutionResult.Failure, (await client.SendMcastFwSendCancelCommandAsync()).ExecutionResult);
                Assert.Equal(R.CommonExecutionResult.Failure, (await client.SendFWUnzipCommandAsync("fw.bin", CpuType.Main, FWExecutingMode.Execute)).ExecutionResult);
                Assert.Equal(R.CommonExecutionResult.Failure, (await client.SendFWUpdateCommandAsync(CpuType.Main)).ExecutionResult);
                var progress = await client.SendFWUpdateConfirmCommandAsync(CpuType.Main, FWExecutingMode.Execute);
                Assert.Equal(new object[] { R.CommonExecutionResult.Failure, R.FWUpdateConfirmCommandResponse.FWUpdateProgress.None }, new object[] { progress.ExecutionResult, progress.Progress });
                var delete = await client.SendGwDeleteCommandAsync();
                Assert.Equal(new object[] { R.CommonExecutionResult.NotPossible, (short)0 }, new object[] { delete.ExecutionResult, delete.DeleteStatus });
                Assert.Equal(R.CommonExecutionResult.IdPasswordMismatch, (await _Client("127.0.0.51", "wrong").SendGwDeleteCommandAsync()).ExecutionResult);
            }
        }

        [Fact]
        public async Task ReplyCutShort_IsACommandFailure()
        {
            // 127.0.0.53: answers each request with the 8-byte header of a 16-byte reply, then closes
            TcpListener listener = new TcpListener(IPAddress.Parse("127.0.0.53"), PORT);
            listener.Start();
            Task server = Task.Run(async () =>
            {
                foreach (byte type in new byte[] { 0x37, 0x1C })
                {
                    using (TcpClient peer = await listener.AcceptTcpClientAsync())
                    {
                        NetworkStream ns = peer.GetStream();
                        byte[] request = new byte[4096];
                        int read = 0;
                        while (read < 94 || read < (request[90] << 24 | request[91] << 16 | request[92] << 8 | request[93]))
                            read += await ns.ReadAsync(request, read, request.Length - read);
                        await ns.WriteAsync(new byte[] { 0x01, type, 0, 0, 0, 0, 0, 16 }, 0, 8);
                    }
                }
            });
            try
            {
                var client = _Client("127.0.0.53");
                Assert.Equal(TcpCommandExceptionCode.CommandFailure, (await Assert.ThrowsAsync<TcpCommandException>(() => client.SendMcastFwSendCancelCommandAsync())).Code);
                Assert.Equal(TcpCommandExceptionCode.CommandFailure, (await Assert.ThrowsAsync<TcpCommandException>(() => client.SendPngUploadCommandAsync("a.png", PngUploadMode.Update, PngUploadFileType.Welcome))).Code);
                await server;
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public async Task UnreachableTerminal_IsACommandFailure()
        {
            using (new TerminalStandIn(STATE, "127.0.0.50", PORT))
            {
                var ex = await Assert.ThrowsAsync<TcpCommandException>(() => _Client("127.0.0.52").SendGwDeleteCommandAsync());
                Assert.Equal(TcpCommandExceptionCode.CommandFailure, ex.Code);
            }
        }
    }
}
