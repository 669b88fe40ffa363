/*
 * Shared constants for device communication: message type codes and their response codes, result
 * codes, byte sizes of fixed fields, FTP directories, parts of the recording-list and
 * recording-data CGI requests and the keys of their replies, SMTP commands and reply codes, mail
 * header text, and terminal-information bit flags. Enums name the message kinds, the field
 * positions of a breakdown-confirm result and an SSL choice. A static dictionary maps each
 * terminal-information bit to a caption read from LanguageData. The class is partial, so more
 * members of TransConst can be declared in other files.
 */
using static SupervisionTool.Commons.SSConstLanguage;
using System.Collections.Generic;
using LibIx.Commons;


namespace SupervisionTool.Transmissions
{
    public partial class TransConst
    {
        // メッセージ区切り文字
        public const string MESSAGE_SEPARATOR = "&&&";
        // IP区切り文字
        public const string IP_SEPARETOR = ".";
        // IPV6区切り文字
        public const string IPv6_SEPARETOR = ":";

        // IPアドレスのTCHAR領域バイトサイズ
        public const int IPADRESS_BYTESIZE = 16;
        // メッセージの種類TCHAR領域バイトサイズ
        public const int MESSAGETYPE_BYTESIZE = 2;
        // ファイル名TCHAR領域バイトサイズ
        public const int FILENAME_BYTESIZE = 64;
        // ID TCHAR領域バイトサイズ
        public const int ID_BYTESIZE = 44;
        // パスワードTCHAR領域バイトサイズ
        public const int PASS_BYTESIZE = 44;

        /// <summary>
        /// IxG IxGConstDat.javaより
        /// </summary>
        [RequiredCommand("MESSAGETYPE_WARNING_CONFIRM")]
        public const string MESSAGETYPE_WARNING_CONFIRM = "000e";
        [RequiredCommand("MESSAGETYPE_BREAKDOWN_CONFIRM_RESULT")]
        public const string MESSAGETYPE_BREAKDOWN_CONFIRM_RESULT = "0018";

        // 通常結果は Ixg.Comminication.IPMTypes.ConfigTypes.FromTerminal.MESSAGETYPEX　+　0x0100　で応答
        // 下記定義はC#側で使用
        public const string MESSAGETYPE_RESPONSE_WARNING_CONFIRM = "010E";
        /// <summary>
        /// Response codes are the request code plus 0x0100: 0x000e + 0x0100 = 0x010E, and 0x0018 +
        /// 0x0100 = 0x0118.
        /// </summary>
        public const string MESSAGETYPE_RESPONSE_BREAKDOWN_CONFIRM_RESULT = "0118";

        // 応答コード追加
        public const string EXEC_RESULT_SUCCESS = "0000";       // コマンド正常終了
        /// <summary>
        /// Four-digit reply codes: 0000 is success, 0001 failure, 0002 an ID/password mismatch, and
        /// 0003 means the breakdown check cannot run.
        /// </summary>
        public const string EXEC_RESULT_FAILURE = "0001";       // コマンド異常終了
        public const string EXEC_INEQUALITY_IDPW = "0002";       // IDパスワード不一致
        public const string EXEC_FAULT_CONFIRM_CANNOTDO = "0003"; // 故障確認実行不可
        //警報確認
        //故障確認
        public const string WARNING_CONFIRM_NONE = "00";        // 警報ミュート・故障確認でのログ、パスワード、FTPユーザ設定切り替えでの未設定
        /// <summary>
        /// Two-digit status values, distinct from the four-digit EXEC codes above.
        /// </summary>
        public const string WARNING_CONFIRM_FAILURE = "01";     // 故障確認エラー


        public const string ProtocolType_TCP = "TCP";

        /// <summary>
        /// 文字コード関連
        /// </summary>
        public const string CHARSET = "utf-8";
        /// <summary>
        /// Both are standard charset names that Encoding.GetEncoding accepts.
        /// </summary>
        public const string CHARSET_JP = "iso-2022-jp";

        //FTP関連
        public const string FTP_DIRECTORY = "/home/root/valbeto/tmp/supportsoft/";

        //装置チェックファイル
        public const string FTP_LOGDIR_INTER = "/var/log/device_check/";

        /// <summary>
        /// Members take the default values 0 and 1.
        /// </summary>
        public enum MessageType
        {
            WarningConfirm,
            BreakdownConfirmResult,
        };

        // 故障確認実行結果のインデックス
        public enum BreakdownConfirmResultData
        {
            /// <summary>
            /// Each member's value is a field position: MessageType is 0, LogFileName 1, and so on
            /// up to BreakdownStatus at 5.
            /// </summary>
            MessageType,
            LogFileName,
            FtpUserName,
            FtpPass,
            TermInfo,
            BreakdownStatus,
        }

        /// <summary>
        /// YES is 0 and NO is 1.
        /// </summary>
        public enum SSLMODE
        {
            YES,
            NO,
        }

        // 無停電用ログフォルダ
        public const string FTP_LOGDIR_DOOR = "/home/root/valbeto/";

        //IPv6区切り文字
        public const string CGI_IPV6_STA = "[";
        public const string CGI_IPV6_END = "]";
        // 通信プロトコル https
        public const string CGI_HTTPS = "https://";

        //CGI
        public const string CGI_RECORDINGLIST = "/GetRecordingList.cgi?";
        public const string CGI_RECORDINGDATA = "/GetRecordingData.cgi?";
        /// <summary>
        /// ID= has no leading "&amp;" because it follows the "?" ending the CGI path; each later
        /// parameter carries its own "&amp;".
        /// </summary>
        public const string CGI_REQ_ID = "ID=";
        public const string CGI_REQ_PASSWORD = "&PW=";
        public const string CGI_REQ_CASENO = "&CaseNo=";
        public const string CGI_REQ_PAGENO = "&PageNo=";

        /// <summary>
        /// Reply keys: Return uses "=" while the list fields use ":"; data values within a field
        /// are split on the comma below.
        /// </summary>
        public const string CGI_RES_RETURN   = "Return=";
        public const string CGI_RES_LISTCOUNT = "ListCount:";
        public const string CGI_RES_CASENO    = "CaseNo:";
        public const string CGI_RES_PAGENO    = "PageNo:";
        public const string CGI_RES_DATE      = "Date:";
        public const string CGI_RES_TIME      = "Time:";
        public const string CGI_RES_FILENAME  = "FileName:";
        public const char CGI_RES_KIRIDATA = ',';

        //結果コード
        public const int CGI_RES_RETCD_OK      = 0;
        /// <summary>
        /// Numeric return codes: 0 is OK, 1 failure, and 21 to 25 give specific reasons.
        /// </summary>
        public const int CGI_RES_RETCD_NG      = 1;
        public const int CGI_RES_RETCD_IDPW    =  21; //IDまたはPasswordがおかしい 
        public const int CGI_RES_RETCD_PARAM   =  22; //入力パラメータが不正(入力がない、正しくないCaseNo,番号の飛び)
        public const int CGI_RES_RETCD_NON_APPL = 23; //録音データが存在しない
        public const int CGI_RES_RETCD_DUPLICATE = 24; //すでに録音データをFTP上に作成しているので、要求を受け付けない
        public const int CGI_RES_RETCD_INIT    =  25;

        //SMTP敬礼キー
        public const string SMTP_SEND_EHLO = "EHLO ";
        /// <summary>
        /// Commands that take an argument end in a space, so the argument can be appended directly,
        /// for example "AUTH " + "LOGIN".
        /// </summary>
        public const string SMTP_SEND_STARTTLS = "STARTTLS ";
        public const string SMTP_SEND_AUTH = "AUTH ";
        public const string SMTP_PARAM_LOGIN = "LOGIN";
        public const string SMTP_PARAM_CRAMMD5 = "CRAM-MD5";
        /// <summary>
        /// The address is inserted between "&lt;" and SMTP_PARAM_ADDRESS_END, giving MAIL
        /// FROM:&lt;address&gt;.
        /// </summary>
        public const string SMTP_SEND_MAIL_FROM = "MAIL FROM:<";
        public const string SMTP_SEND_RCPT_TO = "RCPT TO:<";
        public const string SMTP_PARAM_ADDRESS_END = ">";
        public const string SMTP_SEND_DATA = "DATA";
        public const string SMTP_SEND_QUIT = "QUIT";

        //SMTP受信キー
        public const string SMTP_RESPONSE_SERVICE_READY = "220";
        /// <summary>
        /// Full three-digit SMTP reply codes, matched as written.
        /// </summary>
        public const string SMTP_RESPONSE_SERVICE_CLOSING = "221";
        public const string SMTP_RESPONSE_AUTHENTICATION_SUCCESSFUL = "235";
        public const string SMTP_RESPONSE_REQUESTED_COMPLETED = "250";
        public const string SMTP_RESPONSE_USER_NOT_LOCAL = "251";
        /// <summary>
        /// Single-digit prefixes cover a whole class of SMTP replies: 5xx is a permanent failure,
        /// and 3xx asks the client to continue, as 334 does after AUTH and 354 after DATA.
        /// </summary>
        public const string SMTP_NEGATIVE_COMPLETION = "5";
        public const string SMTP_POSITIVE_INTERMEDIATE = "3";

        //メールヘッダ情報
        public const string MAIL_HEADER_From = "From: ";
        public const string MAIL_HEADER_Date = "Date: ";
        public const string MAIL_HEADER_To = "To: ";
        public const string MAIL_HEADER_Subject = "Subject: ";
        public const string MAIL_HEADER_Mime = "MIME-Version: 1.0";
        /// <summary>
        /// TypeStart + CHARSET + TypeEnd yields Content-Type: text/plain; charset="utf-8".
        /// </summary>
        public const string MAIL_HEADER_TypeStart = "Content-Type: text/plain; charset=\"";
        public const string MAIL_HEADER_TypeEnd = "\"";
        public const string MAIL_HEADER_Transfer = "Content-Transfer-Encoding: 7bit";

        //端末情報の定義
        public const ushort TERM_INFO_SPEAKER_MIC = 0x0001; //スピーカ・マイク端末
        /// <summary>
        /// Each flag is a single bit from 0x0001 up to 0x2000, so a status word can hold any
        /// combination, tested with bitwise AND.
        /// </summary>
        public const ushort TERM_INFO_PROGRAM = 0x0002; //プログラム端末
        public const ushort TERM_INFO_CALL_BUTTON1 = 0x0004; //呼出しボタン1
        public const ushort TERM_INFO_CALL_BUTTON2 = 0x0008; //呼出しボタン2
        public const ushort TERM_INFO_CALL_BUTTON3 = 0x0010; //呼出しボタン3
        public const ushort TERM_INFO_RESTORATION_BUTTON1 = 0x0020; //復旧ボタン1
        public const ushort TERM_INFO_RESTORATION_BUTTON2 = 0x0040; //復旧ボタン2
        public const ushort TERM_INFO_RESTORATION_BUTTON3 = 0x0080; //復旧ボタン3
        public const ushort TERM_INFO_OPTION_IN1 = 0x0100; //オプション入力1
        public const ushort TERM_INFO_OPTION_IN2 = 0x0200; //オプション入力2
        public const ushort TERM_INFO_OPTION_IN3 = 0x0400; //オプション入力3
        public const ushort TERM_INFO_OPTION_IN4 = 0x0800; //オプション入力4
        public const ushort TERM_INFO_OPTION_IN5 = 0x1000; //オプション入力5
        public const ushort TERM_INFO_OPTION_IN6 = 0x2000; //オプション入力6

        // 故障監視の為に装置は通信で送信するビットです。（フェーズ1a)
        public const ushort FAILURE_MONITORING_ENABLED_BIT_PHASE1A = TransConst.TERM_INFO_SPEAKER_MIC +
                                                                     TransConst.TERM_INFO_PROGRAM +
                                                                     TransConst.TERM_INFO_CALL_BUTTON1 +
                                                                     TransConst.TERM_INFO_CALL_BUTTON2 +
                                                                     TransConst.TERM_INFO_CALL_BUTTON3 +
                                                                     TransConst.TERM_INFO_RESTORATION_BUTTON1 +
                                                                     TransConst.TERM_INFO_RESTORATION_BUTTON2 +
                                                                     TransConst.TERM_INFO_RESTORATION_BUTTON3 +
                                                                     TransConst.TERM_INFO_OPTION_IN1 +
                                                                     TransConst.TERM_INFO_OPTION_IN2 +
                                                                     TransConst.TERM_INFO_OPTION_IN3 +
                                                                     TransConst.TERM_INFO_OPTION_IN4 +
                                                                     TransConst.TERM_INFO_OPTION_IN5 +
                                                                     TransConst.TERM_INFO_OPTION_IN6;


        /// <summary>
        /// Keys are single bits, so a combined status must be split bit by bit before lookup.
        /// Because the fourteen flags share no bits, the sum in
        /// FAILURE_MONITORING_ENABLED_BIT_PHASE1A equals their OR, 0x3FFF. Captions are read from
        /// LanguageData once, when this static field is initialized.
        /// </summary>
        public static readonly Dictionary<ushort, string> g_dicTermInfoMessage = new Dictionary<ushort, string>() {
            { TransConst.TERM_INFO_SPEAKER_MIC, LanguageData.GridCaptionSpeakerMic },
            { TransConst.TERM_INFO_PROGRAM, LanguageData.GridCaptionProgram },
            { TransConst.TERM_INFO_CALL_BUTTON1, LanguageData.GridCaptionCall1 },
            { TransConst.TERM_INFO_CALL_BUTTON2, LanguageData.GridCaptionCall2 },
            { TransConst.TERM_INFO_CALL_BUTTON3, LanguageData.GridCaptionCall3 },
            { TransConst.TERM_INFO_RESTORATION_BUTTON1, LanguageData.GridCaptionRestoration1 },
            { TransConst.TERM_INFO_RESTORATION_BUTTON2, LanguageData.GridCaptionRestoration2 },
            { TransConst.TERM_INFO_RESTORATION_BUTTON3, LanguageData.GridCaptionRestoration3 },
            { TransConst.TERM_INFO_OPTION_IN1, LanguageData.GridCaptionOptionIn1 },
            { TransConst.TERM_INFO_OPTION_IN2, LanguageData.GridCaptionOptionIn2 },
            { TransConst.TERM_INFO_OPTION_IN3, LanguageData.GridCaptionOptionIn3 },
            { TransConst.TERM_INFO_OPTION_IN4, LanguageData.GridCaptionOptionIn4 },
            { TransConst.TERM_INFO_OPTION_IN5, LanguageData.GridCaptionOptionIn5 },
            { TransConst.TERM_INFO_OPTION_IN6, LanguageData.GridCaptionOptionIn6 }
        };

    }


}
