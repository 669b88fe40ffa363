/*
 * Defines result objects for TCP commands. Every response class extends CommandResponse, so each
 * carries ExecutionResult, and some add fields of their own, such as confirm status, unzip or
 * update progress, FTP details, sync status or delete status. TcpCommandException carries a
 * TcpCommandExceptionCode and uses the code's name as its message.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace LibIx.Network.TcpCommand
{
    /// <summary>
    /// TCPコマンド応答
    /// </summary>
    public static class TcpCommandResponseDTO
    {
        /// <summary>実行結果（応答の結果コード）</summary>
        public enum CommonExecutionResult
        {
            /// <summary>
            /// Success is 0, the enum default, so a new response object reports Success until
            /// ExecutionResult is assigned.
            /// </summary>
            Success = 0,
            Failure = 1,
            IdPasswordMismatch = 2,
            NotPossible = 3,
        }

        /// <summary>同期状態</summary>
        public enum GwSyncStatus
        {
            /// <summary>
            /// Nothing is 0, so an unassigned SyncStatus reads as Nothing.
            /// </summary>
            Nothing = 0,
            Synchronizing = 1,
            Completed = 2,
        }

        /// <summary>応答共通</summary>
        public abstract class CommandResponse
        {
            public CommonExecutionResult ExecutionResult { get; set; }
        }

        public class MCastFWSendCommandResponse : CommandResponse { }

        public class MCastFWSendConfirmCommandResponse : CommandResponse
        {
            public enum MCastFWSendConfirmResult
            {
                None = 0,
                DataPartialLoss = 1,
            }

            public MCastFWSendConfirmResult ConfirmResult { get; set; }

            /// <summary>
            /// LossCount and LossSendNumber are separate values. LossSendNumber has no initializer
            /// and stays null until set.
            /// </summary>
            public int LossCount { get; set; }

            public List<int> LossSendNumber { get; set; }
        }

        public class MCastFWSendCancelCommandResponse : CommandResponse { }

        public class FWUnzipCommandResponse : CommandResponse { }

        public class FWUnzipConfirmCommandResponse : CommandResponse
        {
            public enum ExpansionStatus
            {
                None = 0,
                Executing = 1,
                Completed = 2,
                Failure = 3,
            }

            public ExpansionStatus UpdateStatus { get; set; }
        }

        public class FWUpdateCommandResponse : CommandResponse { }

        public class FWUpdateConfirmCommandResponse : CommandResponse
        {
            public enum FWUpdateProgress
            {
                /// <summary>
                /// No explicit values are given, so these are numbered 0 to 3 by declaration order,
                /// the same numbering as ExpansionStatus.
                /// </summary>
                None,
                Executing,
                Completed,
                Failure,
            }

            public FWUpdateProgress Progress { get; set; }
        }

        public class FtpGetCommandResponse : CommandResponse
        {
            public string FtpUser { get; set; }

            public string FtpPassword { get; set; }

            /// <summary>
            /// Address is a reference type and stays null until set.
            /// </summary>
            public IPAddress Address { get; set; }
        }

        public class GwSyncCommandResponse : CommandResponse
        {
            public GwSyncStatus SyncStatus { get; set; }
        }

        public class PngUploadCommandResponse : CommandResponse { }

        public class TerminalInitializeCommandResponse : CommandResponse { }

        public class GwDeleteCommandResponse : CommandResponse
        {
            /// <summary>
            /// DeleteStatus is a raw short with no enum to interpret it.
            /// </summary>
            public short DeleteStatus { get; set; }
        }
    }

    /// <summary>TCPコマンド例外コード</summary>
    public enum TcpCommandExceptionCode
    {
        CommandFailure,
        ResponseTypeMismatch,
    }

    /// <summary>TCPコマンド例外</summary>
    public class TcpCommandException : Exception
    {
        /// <summary>
        /// This chains to the two-argument constructor with no inner exception, so the message is
        /// the code name, for example "ResponseTypeMismatch".
        /// </summary>
        public TcpCommandException(TcpCommandExceptionCode code) : this(code, null) { }

        public TcpCommandException(TcpCommandExceptionCode code, Exception inner) : base(code.ToString(), inner)
        {
            Code = code;
        }

        public TcpCommandExceptionCode Code { get; }
    }
}
