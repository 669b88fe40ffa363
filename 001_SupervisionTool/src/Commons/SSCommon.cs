/*
 * Acts as the shared toolbox for the tool. Static fields hold state that forms and worker threads
 * read and write directly, and the methods cover logging, message boxes, lenient conversions,
 * folder creation, and loading or saving the KEYNAME/VALUE XML settings files into MainDataList.
 * Every settings reader goes through ReadKeyElements, and every writer through WriteKeyValueFile,
 * so reads and writes share one layout. Paths are built by plain concatenation from
 * g_ApplicationPath, g_ProgramDataPath, g_LoadSystemDirectry and the language file names, so those
 * must be set before the loaders run. WriteLog filters by the flags that
 * LoadSupervisionReadOnlyFile stores.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using LibAip4.Net.Application;
using LibIx;
using LibIx.Commons;
using LibIx.SupervisionTool.Files;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Ixg.ConfigFiles;

namespace SupervisionTool.Commons
{
    /// <summary>
    /// 共通処理クラス（ログ、メッセージ、変換、設定ファイルの読み書き、共有状態）
    /// </summary>
    public static class SSCommon
    {
        #region 共有状態

        /// <summary>ログイン状態</summary>
        public enum LoginStatus
        {
            /// <summary>初期（ログイン画面を閉じた）</summary>
            Init,
            /// <summary>ログイン画面表示中</summary>
            DisplayLogin,
            /// <summary>ログイン済</summary>
            Login,
            /// <summary>未ログイン</summary>
            Logout,
            /// <summary>ログイン後、監視画面を開く</summary>
            AddressBookExist,
        }

        /// <summary>現在のログイン状態（起動時は未ログイン）</summary>
        public static LoginStatus g_LoginCondition = LoginStatus.Logout;

        /// <summary>画面で使用するフォント名</summary>
        public static string g_DefaultFont = SSConst.DEFAULT_FONT_OTHER;

        /// <summary>
        /// データ保存先フォルダ（CommonDocuments\Valbeto\Ixg\SupervisionTool）。絶対パスにして持つ：
        /// Mono では CommonDocuments が空で相対パスになり、相対パスの "\" はフォルダ作成で区切りと扱われない。
        /// </summary>
        public static string g_ProgramDataPath
        {
            get { return m_ProgramDataPath; }
            // Null and empty are stored as string.Empty without calling Path.GetFullPath, which
            // throws on either. Any other value becomes absolute, resolved against the current
            // directory if it was relative.
            set { m_ProgramDataPath = string.IsNullOrEmpty(value) ? string.Empty : Path.GetFullPath(value); }
        }

        /// <summary>データ保存先フォルダ（絶対パス）</summary>
        private static string m_ProgramDataPath = string.Empty;

        /// <summary>プログラムのフォルダ（Config・Images がある）</summary>
        public static string g_ApplicationPath = Application.StartupPath;

        /// <summary>現在のシステムのフォルダ（データ保存先\SystemData\システム名、無ければ空）</summary>
        public static string g_LoadSystemDirectry = string.Empty;

        /// <summary>入力に使用できない文字（システム名がフォルダ名になるため）</summary>
        public static char[] g_FraudStrings = { '/', '\\', ':', ';', '*', '?', '"', '<', '>', '|' };

        /// <summary>テンプレート設定ファイル名（言語別、"\" で始まる）</summary>
        public static string g_TempSettingFilePath_Down = string.Empty;
        /// <summary>一覧見出しファイル名（言語別）</summary>
        public static string g_FileHeaderCaptionList = string.Empty;
        /// <summary>一覧スタイルファイル名（言語別）</summary>
        public static string g_FileHeaderStyleList = string.Empty;
        /// <summary>明細文言ファイル名（言語別）</summary>
        public static string g_FileDetailCaptionList = string.Empty;
        /// <summary>ダイアログ文言ファイル名（言語別）</summary>
        public static string g_FileDialogCaptionList = string.Empty;
        /// <summary>メニューバー文言ファイル名（言語別）</summary>
        public static string g_FileMenuBar = string.Empty;
        /// <summary>コンボボックス項目ファイル名（言語別）</summary>
        public static string g_FileComboItems = string.Empty;
        /// <summary>機種一覧ファイル名（言語別）</summary>
        public static string g_FileDeviceType = string.Empty;
        /// <summary>メッセージ等文言ファイル名（言語別）</summary>
        public static string g_FileConfigCaptionList = string.Empty;
        /// <summary>参照ボタン画像ファイル名（言語別）</summary>
        public static string g_IconReferButton = string.Empty;

        /// <summary>表示言語のカルチャ</summary>
        public static CultureInfo g_CultureInfo = CultureInfo.InvariantCulture;

        /// <summary>言語ファイル・記録ファイル・通信文字列の文字コード（BOMなしUTF-8）</summary>
        public static Encoding g_FileFormatEncoding = new UTF8Encoding(false);

        /// <summary>画面の値が編集された</summary>
        public static bool g_EditFlag = false;

        /// <summary>コントロールの値変更を編集として扱う（画面がコードで値を設定する間は false）</summary>
        public static bool g_ControlUpdateValue = true;

        /// <summary>グリッドのチェックボックスのクリック中</summary>
        public static bool g_CheckClick = false;

        /// <summary>処理中画面・メッセージ画面をコードから閉じてよい</summary>
        public static bool g_EndFormFlag = false;

        /// <summary>共有のメッセージ画面</summary>
        public static Form g_MsgForm = null;

        /// <summary>通信処理の中止要求</summary>
        public static bool g_isProcessCancel = false;

        /// <summary>メール送信の排他用</summary>
        public static readonly object g_lockSendMail = new object();

        /// <summary>最後のメール送信エラー文言</summary>
        public static string g_strMailSendErrMessageBox = string.Empty;

        /// <summary>映像ファイル取得の対象端末番号</summary>
        public static string g_VideoDownloadSelectTerNum = string.Empty;

        /// <summary>録画一覧CGIの応答</summary>
        public static string g_VideoFileListSource = string.Empty;

        /// <summary>例外メッセージ表示イベント（Win32Api.CreateEvent のハンドル、IntPtr.Zero は未作成）</summary>
        public static IntPtr g_hExceptionMsgEvent = IntPtr.Zero;
        /// <summary>機器障害監視 表示開始イベント</summary>
        public static IntPtr g_hTroubleMsgStartEvent = IntPtr.Zero;
        /// <summary>機器障害監視 終了イベント</summary>
        public static IntPtr g_hTroubleMsgEndEvent = IntPtr.Zero;
        /// <summary>機器障害監視 進捗表示イベント</summary>
        public static IntPtr g_hTroubleMsgDispStaEvent = IntPtr.Zero;
        /// <summary>回線故障常時監視 終了イベント</summary>
        public static IntPtr g_hLineAutoCloseEvent = IntPtr.Zero;
        /// <summary>機器障害常時監視 終了イベント</summary>
        public static IntPtr g_hTroubleAutoCloseEvent = IntPtr.Zero;

        /// <summary>ラジオボタンON画像（Tag "ON"）</summary>
        public static Bitmap g_ImgOn;
        /// <summary>ラジオボタンOFF画像（Tag "OFF"）</summary>
        public static Bitmap g_ImgOff;
        /// <summary>アドレス帳登録アイコン</summary>
        public static Bitmap g_ImgAddressAdd;
        /// <summary>通知領域アイコン</summary>
        public static Bitmap g_ImgNotificationArea;
        /// <summary>環境設定アイコン</summary>
        public static Bitmap g_ImgEnvironmentSet;
        /// <summary>ソフト設定アイコン</summary>
        public static Bitmap g_ImgAppSet;
        /// <summary>メール設定アイコン</summary>
        public static Bitmap g_ImgMailSet;
        /// <summary>異常監視アイコン</summary>
        public static Bitmap g_ImgWarWatch;
        /// <summary>異常記録アイコン</summary>
        public static Bitmap g_ImgWarLog;
        /// <summary>映像データ取得アイコン</summary>
        public static Bitmap g_ImgVideoFileDownload;
        /// <summary>バージョン情報アイコン</summary>
        public static Bitmap g_ImgVersion;
        /// <summary>コピーアイコン</summary>
        public static Bitmap g_ImgCopy;
        /// <summary>貼り付けアイコン</summary>
        public static Bitmap g_ImgPaste;

        #endregion

        #region ログ・メッセージ

        /// <summary>
        /// ログ出力。種別は先頭の "種別::"（Debug / Commu / Error / Exception / Info / MailSend / Response …）で、
        /// SupervisionReadOnly の WRITE_LOG と種別ごとのフラグで出力を決める。
        /// </summary>
        public static void WriteLog(string strLog)
        {
            // All the work sits inside the try, so a failure while reading the settings flags or
            // inside the logger never reaches the caller; the line is silently dropped instead.
            try
            {
                // The kind is the text before the first ':'. For example, "Commu::Send::x" gives
                // "Commu", and a string with no ':' gives an empty kind.
                string kind = GetLogKind(strLog);
                // Lines whose kind is switched off are dropped before any level is worked out.
                if (!IsWriteLogKind(kind))
                {
                    return;
                }
                // Every kind starts at Info, and only the debug kind is lowered to Debug. The
                // error test below runs afterwards, so it overrides both.
                NLog.LogLevel level = NLog.LogLevel.Info;
                if (kind == SSConst.STRING_DEBUG)
                {
                    level = NLog.LogLevel.Debug;
                }
                // A line is raised to Error in either of two cases. The first is when its kind is
                // the error kind or ends with the exception word. The second is when STRING_ERROR
                // or STRING_EXCEP appears anywhere as its own "::"-delimited segment. So a Commu
                // line carrying "::" + STRING_ERROR + "::" later on is logged at Error even though
                // its kind is Commu.
                if (kind.EndsWith(SSConst.STRING_EXCEP) || kind == SSConst.STRING_ERROR || strLog.Contains("::" + SSConst.STRING_ERROR + "::") || strLog.Contains("::" + SSConst.STRING_EXCEP + "::"))
                {
                    level = NLog.LogLevel.Error;
                }
                AppCommon.Logger.Log(level, strLog);
            }
            catch (Exception)
            {
                // ログ出力の失敗で処理を止めない
            }
        }

        /// <summary>
        /// 通信記録のログ出力：見出しに受信項目と実行結果を続けて出力する
        /// </summary>
        /// <param name="strMessages">受信項目（パスワードはマスク済）</param>
        /// <param name="strHeader">見出し（"Commu::…"）</param>
        /// <param name="strResults">実行結果</param>
        public static void WriteLog(string[] strMessages, string strHeader, string[] strResults)
        {
            // Null arrays are treated as empty, so the output is the header followed by two
            // bracket pairs. For example, header "Commu::X", messages {"a","b"} and results {"OK"}
            // give "Commu::X[a" + SEPARATOR_DATA + "b][OK]". The header's own prefix is what
            // decides the kind used for filtering.
            WriteLog(strHeader
                + "[" + string.Join(SSConst.SEPARATOR_DATA, strMessages ?? new string[0]) + "]"
                + "[" + string.Join(SSConst.SEPARATOR_DATA, strResults ?? new string[0]) + "]");
        }

        /// <summary>ログ文字列の種別（最初の ':' まで）</summary>
        private static string GetLogKind(string strLog)
        {
            // Null is read as empty, so IndexOf returns -1. Substring is therefore reached only
            // for a non-null string that contains ':'.
            int index = (strLog ?? string.Empty).IndexOf(':');
            return (index < 0) ? string.Empty : strLog.Substring(0, index);
        }

        /// <summary>種別のログを出力するか</summary>
        private static bool IsWriteLogKind(string kind)
        {
            SupervisionReadOnly readOnly = MainDataList.SupervisionReadOnly;
            // This is the master switch: with bWriteLog off, nothing is written, whatever the
            // per-kind flags say.
            if (!readOnly.bWriteLog)
            {
                return false;
            }
            // Only the debug, communication, mail and response kinds have their own flags. Error,
            // Exception, Info, an empty kind and any other kind are written whenever the master
            // switch is on.
            switch (kind)
            {
                case SSConst.STRING_DEBUG:
                    return readOnly.bDebugWriteLog;
                case SSConst.STRING_COMMU:
                    return readOnly.bCommunicationWriteLog;
                case SSConst.STRING_MAIL:
                    return readOnly.bMailSendWriteLog;
                case SSConst.STRING_RESPONSE:
                    return readOnly.bResponseWriteLog;
                default:
                    return true;
            }
        }

        /// <summary>エラーメッセージを表示する</summary>
        public static void MessageError(string strMessage)
        {
            // GetCurrentMethod().Name yields this helper's own name, so the log line names
            // MessageError rather than the caller. The Error kind also makes the line logged at
            // Error level.
            WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + strMessage);
            ShowMessage(strMessage, MessageBoxIcon.Error);
        }

        /// <summary>例外のエラーメッセージを表示する</summary>
        public static void MessageError(string strClassName, string strMethodName, Exception ex)
        {
            // Concatenating ex calls its ToString, so the log gets the exception type, message and
            // stack trace, while the dialog below shows only ex.Message.
            WriteLog("Exception::" + strClassName + "::" + strMethodName + "::" + ex);
            ShowMessage(ex.Message, MessageBoxIcon.Error);
        }

        /// <summary>コントロールで起きた例外のエラーメッセージを表示する</summary>
        public static void MessageError(Exception ex, string strControlName)
        {
            // This overload works the same way, but the second log segment is the control name
            // instead of a class and method.
            WriteLog("Exception::" + strControlName + "::" + ex);
            ShowMessage(ex.Message, MessageBoxIcon.Error);
        }

        /// <summary>警告メッセージを表示する</summary>
        public static void MessageWarning(string strMessage)
        {
            // Warnings are logged under the Info kind, so they follow the master switch only and
            // are logged at Info level.
            WriteLog("Info::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + strMessage);
            ShowMessage(strMessage, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// メッセージボックスを表示する。画面を持つスレッド以外からは画面のスレッドで表示する（待たない）。
        /// </summary>
        private static void ShowMessage(string strMessage, MessageBoxIcon icon)
        {
            // The caption is read from the current language data on every call, so it follows a
            // language switch.
            string caption = SSConstLanguage.LanguageData.CmnMessageCaption;
            Form owner = null;
            try
            {
                // Reading the open-form collection is guarded. If it fails, the owner is just left
                // null, and the box is shown on the calling thread below.
                FormCollection forms = Application.OpenForms;
                // The first open form is used only as a thread to marshal onto; it is not passed
                // to MessageBox.Show as an owner.
                owner = (forms.Count > 0) ? forms[0] : null;
            }
            catch (Exception)
            {
                owner = null;
            }
            // Marshalling happens only when that form has a window handle and the caller is on
            // another thread. BeginInvoke queues the box on the form's thread and returns at once,
            // so the caller continues before the user closes it.
            if (owner != null && owner.IsHandleCreated && owner.InvokeRequired)
            {
                owner.BeginInvoke((MethodInvoker)(() => MessageBox.Show(strMessage, caption, MessageBoxButtons.OK, icon)));
                return;
            }
            // Otherwise the box is shown on the current thread, either the UI thread or one with
            // no usable form, and this call blocks until it is closed.
            MessageBox.Show(strMessage, caption, MessageBoxButtons.OK, icon);
        }

        #endregion

        #region 変換

        /// <summary>文字列に変換する（null は空文字、例外を出さない）</summary>
        public static string TryParseString(this object value)
        {
            try
            {
                // Null input, a null result from Convert.ToString, or any exception all give
                // string.Empty, so callers never receive null.
                return (value == null) ? string.Empty : (Convert.ToString(value) ?? string.Empty);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>整数に変換する（変換できなければ 0）</summary>
        public static int TryParseInt32(this object value)
        {
            int result;
            // NumberStyles.Integer allows surrounding white space and a sign. For example, " 7 "
            // gives 7 and "-3" gives -3, while "1.5", "abc", null and the overflowing "3000000000"
            // all give 0, which cannot be told apart from a real zero.
            return int.TryParse(TryParseString(value), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        /// <summary>16進数文字列を整数に変換する（変換できなければ 0）</summary>
        public static int TryParseIntHexa(string value)
        {
            int result;
            // A "0x" prefix is not accepted, so "0x1F" gives 0 while "1F" gives 31. Eight hex
            // digits wrap into the sign bit, so "FFFFFFFF" gives -1.
            return int.TryParse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        /// <summary>IPv6アドレスを8個の16ビット値に変換する（IPv6でなければすべて 0）</summary>
        public static int[] TryParseHexaIPv6(string value)
        {
            int[] groups = new int[8];
            IPAddress address;
            // IPv4 text, or anything that does not parse, leaves all eight groups at 0.
            if (IPAddress.TryParse(value, out address) && address.AddressFamily == AddressFamily.InterNetworkV6)
            {
                byte[] bytes = address.GetAddressBytes();
                for (int i = 0; i < groups.Length; i++)
                {
                    // Each group joins two address bytes, high byte first. For example,
                    // "2001:db8::1" gives {0x2001, 0x0DB8, 0, 0, 0, 0, 0, 1}. A scope ID does not
                    // reach the bytes.
                    groups[i] = (bytes[i * 2] << 8) | bytes[i * 2 + 1];
                }
            }
            return groups;
        }

        /// <summary>真偽値に変換する（"True"/"False"、変換できなければ false）</summary>
        public static bool TryParseBoolean(string value)
        {
            bool result;
            // Only "true" or "false" are accepted, in any letter case, with surrounding white
            // space allowed. "1", "yes" and null all give false, as does "False".
            return bool.TryParse(value, out result) && result;
        }

        /// <summary>IPv4アドレスをオクテットの文字列に分ける</summary>
        /// <returns>4オクテットに分かれた</returns>
        public static bool IsSubStringIPv4(string value, out List<string> octets)
        {
            // StringSplitOptions.None keeps empty parts, so "1.2..4" still counts as four octets,
            // "1.2.3" gives three and fails, and null gives a single empty item. Only the count is
            // checked here; CheckArrayOctetData checks the content.
            octets = (value ?? string.Empty).Split(new[] { SSConst.SEPARATOR_IPV4 }, StringSplitOptions.None).ToList();
            return octets.Count == 4;
        }

        /// <summary>4個のオクテットがすべて 0〜255 の数字か</summary>
        public static bool CheckArrayOctetData(List<string> octets)
        {
            // Each part must be one to three characters, all digits, and parse to 255 or less. So
            // "010" passes as 10, while "256", "", "-1" and " 1" fail. char.IsDigit lets non-ASCII
            // digits through, but the invariant parse then rejects them.
            return octets != null && octets.Count == 4 && octets.All(x =>
            {
                int octet;
                return x.Length >= 1 && x.Length <= 3 && x.All(char.IsDigit)
                    && int.TryParse(x, NumberStyles.None, CultureInfo.InvariantCulture, out octet) && octet <= 255;
            });
        }

        /// <summary>IPv4アドレスとして解釈できるか</summary>
        public static bool IsTryParseIPv4(string value)
        {
            IPAddress address;
            // IPAddress.TryParse also accepts short forms such as "1" or "1.2", so this test is
            // looser than IsSubStringIPv4 followed by CheckArrayOctetData.
            return IPAddress.TryParse(value, out address) && address.AddressFamily == AddressFamily.InterNetwork;
        }

        /// <summary>リストの要素を取得する（範囲外・null は空文字）</summary>
        public static string GetArrayItem(List<string> list, int index)
        {
            // A null list, a negative or too-large index, and a null element all give
            // string.Empty, so column reads on short rows never throw.
            return (list != null && index >= 0 && index < list.Count) ? (list[index] ?? string.Empty) : string.Empty;
        }

        /// <summary>記録用の日時文字列（yyyy/MM/dd HH:mm:ss）</summary>
        public static string GetMsgDateTimeStringJpn(DateTime dateTime)
        {
            // InvariantCulture keeps the separators and digits in the format fixed, whatever the
            // OS culture, so log lines look the same on every machine.
            return dateTime.ToString(SSConst.MSG_DATE_TIME_FORMAT_JPN, CultureInfo.InvariantCulture);
        }

        /// <summary>メール用の日時文字列（表示言語の書式）</summary>
        public static string GetDateTimeString(DateTime dateTime)
        {
            LanguageCommon.LangDetail detail;
            // This needs both a display language and its entry in LanguageDetailDic. Otherwise it
            // falls back to the fixed record format, so mail dates never fail for an unknown
            // language.
            if (LanguageCommon.g_DisplayLanguage != null && LanguageCommon.LanguageDetailDic.TryGetValue(LanguageCommon.g_DisplayLanguage, out detail))
            {
                // The per-language format is applied with g_CultureInfo, so month and day names
                // follow whatever culture was stored there, invariant by default.
                return dateTime.ToString(detail.DateTimeFormatMail, g_CultureInfo);
            }
            return GetMsgDateTimeStringJpn(dateTime);
        }

        /// <summary>Base64 に変換する</summary>
        public static string Base64Encode(string value)
        {
            // The text is encoded as UTF-8 without a BOM before Base64, and null is treated as
            // empty. For example, "abc" gives "YWJj" and null gives "".
            return Convert.ToBase64String(g_FileFormatEncoding.GetBytes(value ?? string.Empty));
        }

        /// <summary>Base64 を元の文字列に戻す（Base64 でなければ空文字）</summary>
        public static string Base64Decode(string value)
        {
            try
            {
                // Input that is not Base64 is logged and gives "". Bytes that are not valid UTF-8
                // are decoded with replacement characters rather than throwing.
                return g_FileFormatEncoding.GetString(Convert.FromBase64String(value ?? string.Empty));
            }
            catch (FormatException ex)
            {
                WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>末尾の改行を取り除く</summary>
        public static string RemoveEndLineFeed(string value)
        {
            // Every trailing CR and LF is removed, not just one, so "a\r\n\r\n" becomes "a". Line
            // breaks inside the text stay.
            return (value ?? string.Empty).TrimEnd(SSConst.NEWLINE_CR_CODE, SSConst.NEWLINE_LF_CODE);
        }

        /// <summary>ファイルの内容を読む（無ければ空文字）</summary>
        public static string StreamFileRead(string strFilePath)
        {
            // A missing file gives "", the same as an empty file. Read errors on an existing file
            // are not caught here.
            return File.Exists(strFilePath) ? File.ReadAllText(strFilePath, g_FileFormatEncoding) : string.Empty;
        }

        #endregion

        #region 言語・フォルダ

        /// <summary>
        /// OSの表示言語に当たる言語番号。LanguageDetailDic と FixedMessageDic の両方にある言語から選び、無ければ英語。
        /// </summary>
        public static string SetSystemLanguage()
        {
            CultureInfo culture = CultureInfo.CurrentUICulture;
            // Candidates are limited to languages that have both a detail entry and fixed
            // messages, so the result can always show its messages, except for the English
            // fallback, which is not checked.
            List<LanguageCommon.LangDetail> details = LanguageCommon.LanguageDetailDic.Values
                .Where(x => MessageCommon.FixedMessageDic.ContainsKey(x.No)).ToList();
            // The first pass is an exact, case-insensitive match of the UI culture name against
            // each language's Locales. The second pass matches CodeIso639_1 beginning with the
            // two-letter name plus "-". So "de-AT", if it is listed nowhere, can still match a
            // "de-DE" entry. Ties go to the dictionary's enumeration order.
            LanguageCommon.LangDetail detail =
                details.FirstOrDefault(x => x.Locales.Contains(culture.Name, StringComparer.OrdinalIgnoreCase))
                ?? details.FirstOrDefault(x => x.CodeIso639_1.StartsWith(culture.TwoLetterISOLanguageName + "-", StringComparison.OrdinalIgnoreCase));
            return (detail != null) ? detail.No : IxgConsts.LANGUAGE_ENGLISH;
        }

        /// <summary>フォルダを作成し隠し属性にする（既にあれば属性だけ設定する）</summary>
        public static void HiddenCreateFolder(string strPath)
        {
            // Folder creation runs outside the try, so a failure to create the folder reaches the
            // caller. Only a failure to set the attribute is logged and swallowed.
            NormalCreateFolder(strPath);
            try
            {
                DirectoryInfo info = new DirectoryInfo(strPath);
                // The Hidden bit is ORed in, so existing attributes such as ReadOnly are kept.
                info.Attributes |= FileAttributes.Hidden;
            }
            catch (Exception ex)
            {
                WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + strPath + "::" + ex.Message);
            }
        }

        /// <summary>フォルダが無ければ作成する</summary>
        public static void NormalCreateFolder(string strPath)
        {
            // Directory.CreateDirectory also creates missing parent folders and does nothing for
            // an existing folder; the Exists check just skips the call.
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }
        }

        #endregion

        #region 設定ファイル

        /// <summary>設定ファイルの項目の要素名</summary>
        private const string XML_ITEM = "ITEM";

        /// <summary>インストール先の Config フォルダ</summary>
        private static string InstalledConfigPath
        {
            // The path is built by plain concatenation, so CONFIG_DIRECTORY must carry its own
            // leading separator.
            get { return g_ApplicationPath + SSConst.CONFIG_DIRECTORY; }
        }

        /// <summary>
        /// 前提ファイル（Config の固定ファイルと、同梱言語ごとのファイル）がすべてあるか
        /// </summary>
        public static bool IsExistsConfigFiles()
        {
            List<string> files = new List<string>
            {
                SSConst.SUPERVISION_TOOL_SETTING_PATH,
                SSConst.SUPERVISION_READONLY_PATH,
                SSConst.CONFIGURATION_DATA_PATH,
                SSConst.FILE_TER_STYLE,
            };
            string[] languageFiles =
            {
                SSConst.FILE_HEADER_STYLE_LIST_BASE,
                SSConst.FILE_HEADER_CAPTION_LIST_BASE,
                SSConst.FILE_DETAIL_CAPTION_LIST_BASE,
                SSConst.FILE_DIALOG_CAPTION_LIST_BASE,
                SSConst.FILE_CONFIG_CAPTION_LIST_BASE,
                SSConst.FILE_COMBO_ITEMS_BASE,
                SSConst.FILE_DEVICE_TYPE_BASE,
            };
            // Each language adds one name per pattern, with {0} replaced by its Abbreviation, so
            // the list holds the four fixed files plus seven per bundled language.
            foreach (IxgConsts.LanguageInfo language in IxgConsts.LanguageDic.Values)
            {
                files.AddRange(languageFiles.Select(x => string.Format(x, language.Abbreviation)));
            }

            // The check stops at the first missing file, so only that one is logged, even when
            // several are missing.
            foreach (string file in files)
            {
                if (!File.Exists(InstalledConfigPath + file))
                {
                    WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + InstalledConfigPath + file + "]");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// データ保存先の Config のファイルをインストールされたものに合わせる
        /// </summary>
        public static bool ReplaceXMLFile()
        {
            // This returns ConfigFile's result unchanged; a false result means the data-folder
            // copy could not be brought in line.
            return ConfigFile.CheckAndUpdateListHeaderStyle();
        }

        /// <summary>KEYNAME 属性を持つ要素をすべて読む</summary>
        private static List<XmlElement> ReadKeyElements(string strFilePath)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            doc.XmlResolver = null;
            using (StreamReader sr = new StreamReader(strFilePath, g_FileFormatEncoding))
            {
                // Loading through a StreamReader means the text is decoded with
                // g_FileFormatEncoding. A missing file or malformed XML throws to the caller.
                doc.Load(sr);
            }
            return doc.SelectNodes("//*[@" + SSConst.SUPERVISION_NAME + "]").Cast<XmlElement>().ToList();
        }

        /// <summary>KEYNAME / VALUE の設定ファイルを読む</summary>
        private static Dictionary<string, string> ReadKeyValueFile(string strFilePath)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (XmlElement element in ReadKeyElements(strFilePath))
            {
                // When a key appears twice, the later element wins. A missing VALUE attribute
                // reads as "", because GetAttribute returns empty for an absent attribute.
                values[element.GetAttribute(SSConst.SUPERVISION_NAME)] = element.GetAttribute(SSConst.SUPERVISION_VALUE);
            }
            return values;
        }

        /// <summary>KEYNAME / VALUE の設定ファイルを書く（SYSTEM\グループ\ITEM）</summary>
        private static void WriteKeyValueFile(string strFilePath, string strGroup, Dictionary<string, string> values)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = g_FileFormatEncoding };
            // Passing false overwrites any existing file, so the file holds exactly the
            // dictionary's pairs; keys that are not in it are lost.
            using (StreamWriter sw = new StreamWriter(strFilePath, false, g_FileFormatEncoding))
            using (XmlWriter writer = XmlWriter.Create(sw, settings))
            {
                // The layout is root element, then the group element, then one ITEM per pair with
                // name and value attributes. ReadKeyElements reads it back by attribute, so a
                // written file reloads as the same pairs.
                writer.WriteStartElement(SSConst.SUPERVISION_ELEMENT);
                writer.WriteStartElement(strGroup);
                foreach (KeyValuePair<string, string> pair in values)
                {
                    writer.WriteStartElement(XML_ITEM);
                    writer.WriteAttributeString(SSConst.SUPERVISION_NAME, pair.Key);
                    // A null value is written as an empty attribute, so it reloads as "", not
                    // null.
                    writer.WriteAttributeString(SSConst.SUPERVISION_VALUE, pair.Value ?? string.Empty);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }

        /// <summary>値があれば設定する</summary>
        private static void SetValue(Dictionary<string, string> values, string key, Action<string> setter)
        {
            string value;
            // An absent key leaves the object's default in place. A key that is present but empty
            // still calls the setter, for example TryParseInt32("") stores 0.
            if (values.TryGetValue(key, out value))
            {
                setter(value);
            }
        }

        /// <summary>
        /// SupervisionToolSetting.XML（データ保存先、初回はインストール先の既定値）を読み、表示言語を決める。
        /// 初回は既定のシステムフォルダを作成する。
        /// </summary>
        /// <param name="strLanguageCode">保存された言語が無い時の言語番号</param>
        /// <returns>システムフォルダ（無ければ空文字）</returns>
        public static string LoadSupervisionToolSettingFile(string strLanguageCode)
        {
            SupervisionToolData data = new SupervisionToolData();
            string userFile = g_ProgramDataPath + SSConst.SUPERVISION_TOOL_SETTING_PATH;
            // A first start means there is no user copy yet. Then the installed file is read for
            // defaults, and nothing is written here; the user copy appears only when
            // WriteSupervisionToolSettingFile runs.
            bool isFirstStart = !File.Exists(userFile);
            string file = isFirstStart ? InstalledConfigPath + SSConst.SUPERVISION_TOOL_SETTING_PATH : userFile;
            string strLanguage = string.Empty;

            // If even the installed file is missing, every field keeps its SupervisionToolData
            // default and the language is left to the fallback below. Read errors are not caught
            // here.
            if (File.Exists(file))
            {
                Dictionary<string, string> values = ReadKeyValueFile(file);
                SetValue(values, SupervisionToolData.KEY_ADMIN_ID, x => data.strAdminId = x);
                // The stored password is decrypted on load. An empty value stays empty, and a
                // value that cannot be decrypted becomes "".
                SetValue(values, SupervisionToolData.KEY_ADMIN_PASS, x => data.strAdminPass = DecryptAdminPass(x));
                SetValue(values, SupervisionToolData.KEY_LAST_SESSION_PATH, x => data.strLastSessionRelativePath = x);
                SetValue(values, SupervisionToolData.KEY_MAIN_DISPLAY_WIDTH, x => data.iMainDispWidth = TryParseInt32(x));
                SetValue(values, SupervisionToolData.KEY_MAIN_DISPLAY_HEIGHT, x => data.iMainDispHeight = TryParseInt32(x));
                SetValue(values, SupervisionToolData.KEY_MAIN_DISPLAY_LOCATION_X, x => data.iMainDispX = TryParseInt32(x));
                SetValue(values, SupervisionToolData.KEY_MAIN_DISPLAY_LOCATION_Y, x => data.iMainDispY = TryParseInt32(x));
                SetValue(values, SupervisionToolData.KEY_ADDRESS_FILE_IMPORT_DIRECTORY, x => data.strRefImportDirectory = x);
                SetValue(values, SupervisionToolData.KEY_ADDRESS_FILE_EXPORT_DIRECTORY, x => data.strRefExportDirectory = x);
                SetValue(values, SupervisionToolData.KEY_LANGUAGE, x => strLanguage = x);
            }

            // 言語ファイルを同梱している言語のみ表示できる
            if (!IxgConsts.LanguageDic.ContainsKey(strLanguage))
            {
                strLanguage = IxgConsts.LanguageDic.ContainsKey(strLanguageCode ?? string.Empty) ? strLanguageCode : IxgConsts.LANGUAGE_ENGLISH;
            }
            data.strLanguage = strLanguage;
            // The shared settings object is replaced as a whole, and the display language is set
            // in the same step, so both agree after this call.
            MainDataList.SupervisionData = data;
            LanguageCommon.g_DisplayLanguage = strLanguage;

            // With no last-session path there is no current system, which the caller gets as "".
            if (string.IsNullOrEmpty(data.strLastSessionRelativePath))
            {
                return string.Empty;
            }
            string strSystemPath = g_ProgramDataPath + data.strLastSessionRelativePath;
            // Only a first start creates the folder named by the default path. On later starts a
            // deleted system folder is not recreated, and "" is returned instead.
            if (isFirstStart)
            {
                NormalCreateFolder(strSystemPath);
            }
            return Directory.Exists(strSystemPath) ? strSystemPath : string.Empty;
        }

        /// <summary>保存された管理者パスワードを復号する（空はそのまま、復号できなければ空）</summary>
        private static string DecryptAdminPass(string cipherText)
        {
            // Empty text is returned at once without calling the decrypter, which keeps unset
            // passwords empty on a round trip.
            if (string.IsNullOrEmpty(cipherText))
            {
                return string.Empty;
            }
            try
            {
                return DecryptDPAPIUtil.Decrypt(cipherText);
            }
            catch (CryptographicException ex)
            {
                WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// SupervisionToolSetting.XML をデータ保存先に書く（管理者パスワードは暗号化する）
        /// </summary>
        public static DialogResult WriteSupervisionToolSettingFile()
        {
            try
            {
                SupervisionToolData data = MainDataList.SupervisionData;
                Dictionary<string, string> values = new Dictionary<string, string>
                {
                    { SupervisionToolData.KEY_ADMIN_ID, data.strAdminId },
                    { SupervisionToolData.KEY_ADMIN_PASS, string.IsNullOrEmpty(data.strAdminPass) ? string.Empty : DPAPIUtil.Encrypt(data.strAdminPass) },
                    { SupervisionToolData.KEY_LAST_SESSION_PATH, data.strLastSessionRelativePath },
                    { SupervisionToolData.KEY_MAIN_DISPLAY_WIDTH, TryParseString(data.iMainDispWidth) },
                    { SupervisionToolData.KEY_MAIN_DISPLAY_HEIGHT, TryParseString(data.iMainDispHeight) },
                    { SupervisionToolData.KEY_MAIN_DISPLAY_LOCATION_X, TryParseString(data.iMainDispX) },
                    { SupervisionToolData.KEY_MAIN_DISPLAY_LOCATION_Y, TryParseString(data.iMainDispY) },
                    { SupervisionToolData.KEY_ADDRESS_FILE_IMPORT_DIRECTORY, data.strRefImportDirectory },
                    { SupervisionToolData.KEY_ADDRESS_FILE_EXPORT_DIRECTORY, data.strRefExportDirectory },
                    { SupervisionToolData.KEY_LANGUAGE, data.strLanguage },
                };
                // The data folder is created before writing, so the very first save works. On
                // failure the error dialog has already been shown, and Abort is returned.
                NormalCreateFolder(g_ProgramDataPath);
                WriteKeyValueFile(g_ProgramDataPath + SSConst.SUPERVISION_TOOL_SETTING_PATH, SSConst.SUPERVISION_NODE_SUPERVISIONTOOL, values);
                return DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageError("SSCommon", MethodBase.GetCurrentMethod().Name, ex);
                return DialogResult.Abort;
            }
        }

        /// <summary>SupervisionReadOnly.XML の各キーの設定先</summary>
        private static readonly Dictionary<string, Action<SupervisionReadOnly, string>> m_ReadOnlySetters = new Dictionary<string, Action<SupervisionReadOnly, string>>
        {
            { SupervisionReadOnly.KEY_TCP_PORT_NUMBER_SV, (d, v) => d.iTCPPortNumber_SV = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_TCP_PORT_NUMBER_SS, (d, v) => d.iTCPPortNumber_SS = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_WRITE_LOG, (d, v) => d.bWriteLog = TryParseBoolean(v) },
            { SupervisionReadOnly.KEY_MAIL_SEND_TIMEOUT, (d, v) => d.iMailSendTimeout = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_MAIL_RECEIVE_TIMEOUT, (d, v) => d.iMailReceiveTimeout = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_STREAM_READ_TIMEOUT, (d, v) => d.iStreamReadTimeout = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_STREAM_READ_BUFFER_SIZE, (d, v) => d.iStreamReadBufferSize = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_VIDEO_FILE_DOWNLOAD_TIMEOUT, (d, v) => d.iVideoFileDownloadTimeout = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_ADDRESS_FILE_TITLE, (d, v) => d.strAddressFileTitle = v },
            { SupervisionReadOnly.KEY_LINE_WATCH_THREAD_COUNT, (d, v) => d.iLineWatchThreadCount = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_TROUBLE_WATCH_THREAD_COUNT, (d, v) => d.iTroubleWatchThreadCount = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_BALLOON_SHOW_TIME, (d, v) => d.iBalloonShowTime = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_LINE_WATCH_PING_RETRY_COUNT, (d, v) => d.iLineWatchPingRetryCount = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_LINE_WATCH_PING_TIMEOUT, (d, v) => d.iLineWatchPingTimeout = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_TROUBLE_ID, (d, v) => d.strTroubleID = v },
            { SupervisionReadOnly.KEY_TROUBLE_PASS, (d, v) => d.strTroublePass = v },
            { SupervisionReadOnly.KEY_TCP_SEND_TIMEOUT, (d, v) => d.iTcpSendTimeout = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_TCP_RECEIVE_TIMEOUT, (d, v) => d.iTcpReceiveTimeout = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_TCP_CONNECT_TIMEOUT, (d, v) => d.iTcpConnectTimeout = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_TCP_CONNECT_RETRY_COUNT, (d, v) => d.iTcpConnectRetryCount = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_WATCH_THREAD_INTERVAL_TIME, (d, v) => d.iThreadIntervalTime = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_WATCH_THREAD_STOP_TIMEOUT, (d, v) => d.iThreadStopTimeOut = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_DEFAULT_MINLENGTH, (d, v) => d.iDefaultMinlength = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_SV_SYSADMIN_ID_MAXLENGTH, (d, v) => d.iSysadminIdMaxlength = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_SV_SYSADMIN_PASS_MAXLENGTH, (d, v) => d.iSysadminPassMaxlength = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_SV_SYSNAME_MAXLENGTH, (d, v) => d.iSysnameMaxlength = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_SV_SYSCOMP_MAXLENGTH, (d, v) => d.iSyscompMaxlength = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_SV_SYSDATA_MAXLENGTH, (d, v) => d.iSysdataMaxlength = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_SV_SYSCALL_MAXLENGTH, (d, v) => d.iSyscallMaxlength = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_NUMBER_SELECT_MAXLENGTH, (d, v) => d.iNumberSelectMaxlength = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_PREVIOUS_FILE_DELETION_MONTH, (d, v) => d.iPreviousFileDeletionMonth = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_MAIL_JOIN_COUNT_LINE, (d, v) => d.iMailJoinCountLine = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_MAIL_JOIN_COUNT_TROUBLE, (d, v) => d.iMailJoinCountTrouble = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_DEBUG_WRITE_LOG, (d, v) => d.bDebugWriteLog = TryParseBoolean(v) },
            { SupervisionReadOnly.KEY_COMMUNICATION_WRITE_LOG, (d, v) => d.bCommunicationWriteLog = TryParseBoolean(v) },
            { SupervisionReadOnly.KEY_MAIL_SEND_WRITE_LOG, (d, v) => d.bMailSendWriteLog = TryParseBoolean(v) },
            { SupervisionReadOnly.KEY_RESPONSE_WRITE_LOG, (d, v) => d.bResponseWriteLog = TryParseBoolean(v) },
            { SupervisionReadOnly.KEY_FORM_INVOKEREQUIRED_WAIT_TIME, (d, v) => d.iFormInvokerequiredWaitTime = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_DISP_INVOKE_WAIT_TIMEOUT, (d, v) => d.iDispInvokeWaitTimeout = TryParseInt32(v) },
            { SupervisionReadOnly.KEY_MSG_INVOKE_WAIT_TIMEOUT, (d, v) => d.iMsgInvokeWaitTimeout = TryParseInt32(v) },
        };

        /// <summary>
        /// インストール先の SupervisionReadOnly.XML を読む
        /// </summary>
        public static bool LoadSupervisionReadOnlyFile()
        {
            // Only the installed copy is read, never the data folder, so these values cannot be
            // changed from the data folder.
            string file = InstalledConfigPath + SSConst.SUPERVISION_READONLY_PATH;
            if (!File.Exists(file))
            {
                WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + file + "]");
                return false;
            }
            // Starting from a fresh object means that keys missing from the file keep the
            // SupervisionReadOnly defaults.
            SupervisionReadOnly data = new SupervisionReadOnly();
            foreach (KeyValuePair<string, string> pair in ReadKeyValueFile(file))
            {
                Action<SupervisionReadOnly, string> setter;
                // Keys with no entry in m_ReadOnlySetters are ignored, and malformed values become
                // 0 or false through the lenient parsers.
                if (m_ReadOnlySetters.TryGetValue(pair.Key, out setter))
                {
                    setter(data, pair.Value);
                }
            }
            // The object is filled completely before it is published, so WriteLog and other
            // readers never see a half-read set of flags. Read errors above are not caught here.
            MainDataList.SupervisionReadOnly = data;
            return true;
        }

        /// <summary>
        /// ConfigurationData.XML（データ保存先にあればそれ、無ければインストール先）を読む
        /// </summary>
        public static bool LoadConfigurationDataFile()
        {
            // The user copy in the data folder takes priority, and the installed copy is the
            // fallback.
            string file = g_ProgramDataPath + SSConst.CONFIGURATION_DATA_PATH;
            if (!File.Exists(file))
            {
                file = InstalledConfigPath + SSConst.CONFIGURATION_DATA_PATH;
            }
            if (!File.Exists(file))
            {
                WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + file + "]");
                return false;
            }
            ConfigurationData data = new ConfigurationData();
            Dictionary<string, string> values = ReadKeyValueFile(file);
            // The two watch types get typed fields. They are still passed, like every other pair,
            // to data.SetValue below.
            SetValue(values, ConfigurationData.KEY_LINE_WATCH_TYPE, x => data.LineWatchType = TryParseInt32(x));
            SetValue(values, ConfigurationData.KEY_TROUBLE_WATCH_TYPE, x => data.TroubleWatchType = TryParseInt32(x));
            // 環境設定画面の設定値（SMTP認証パスワードは復号する）
            foreach (KeyValuePair<string, string> pair in values)
            {
                // Only the SMTP authentication password key is decrypted on the way in, so the
                // in-memory value is plain text. An empty or undecryptable value becomes "".
                data.SetValue(pair.Key, pair.Key == SSConst.KEY_DATA_AUTH_PASSWORD ? DecryptAdminPass(pair.Value) : pair.Value);
            }
            MainDataList.ConfigData = data;
            return true;
        }

        /// <summary>
        /// ConfigurationData.XML をデータ保存先に書く（SMTP認証パスワードは暗号化する）
        /// </summary>
        public static DialogResult WriteConfigurationDataFile()
        {
            try
            {
                // This works on a new dictionary, so encrypting the password here leaves the plain
                // text in MainDataList.ConfigData untouched for later use.
                Dictionary<string, string> values = new Dictionary<string, string>(MainDataList.ConfigData.Values);
                string pass;
                // An absent or empty password is written as is, matching how the loader treats "".
                if (values.TryGetValue(SSConst.KEY_DATA_AUTH_PASSWORD, out pass) && !string.IsNullOrEmpty(pass))
                {
                    values[SSConst.KEY_DATA_AUTH_PASSWORD] = DPAPIUtil.Encrypt(pass);
                }
                NormalCreateFolder(g_ProgramDataPath);
                WriteKeyValueFile(g_ProgramDataPath + SSConst.CONFIGURATION_DATA_PATH, SSConst.SUPERVISION_NODE_CONFIGURATIONDATA, values);
                return DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageError("SSCommon", MethodBase.GetCurrentMethod().Name, ex);
                return DialogResult.Abort;
            }
        }

        /// <summary>
        /// システムフォルダの SystemSetting.XML を読む。無ければシステム名だけフォルダ名にする（初回）。
        /// </summary>
        /// <returns>読めた、または読む物が無い</returns>
        public static bool IsLoadFileSystemData()
        {
            SystemSettingData data = new SystemSettingData();
            try
            {
                // With no current system, an empty SystemSettingData is still published and true
                // is returned.
                if (!string.IsNullOrEmpty(g_LoadSystemDirectry))
                {
                    string file = g_LoadSystemDirectry + SSConst.SYSTEM_SETTING_PATH;
                    if (File.Exists(file))
                    {
                        Dictionary<string, string> values = ReadKeyValueFile(file);
                        SetValue(values, SystemSettingData.KEY_SYS_SYSTEM_NAME, x => data.SystemName = x);
                        SetValue(values, SystemSettingData.KEY_SYS_TRANS_METHOD, x => data.Transmission = x);
                        SetValue(values, SystemSettingData.KEY_SYS_CONSTRUCTION_COMPANY, x => data.ConstCampany = x);
                        SetValue(values, SystemSettingData.KEY_SYS_SETTING_DATA_CREATE_COMPANY, x => data.CreateCompany = x);
                        SetValue(values, SystemSettingData.KEY_SYS_CONTACT_COMPANY, x => data.CallCompany = x);
                    }
                    else
                    {
                        // The system name falls back to the folder's last path segment. For
                        // example, "...\SystemData\Tower A" gives "Tower A", while a path ending
                        // in a separator gives "".
                        data.SystemName = g_LoadSystemDirectry.Substring(g_LoadSystemDirectry.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                    }
                }
                MainDataList.SystemData = data;
                return true;
            }
            catch (Exception ex)
            {
                // On failure MainDataList.SystemData is left as it was, and only a log line is
                // written, with no dialog.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                return false;
            }
        }

        /// <summary>
        /// SystemSetting.XML をシステムフォルダに書く
        /// </summary>
        /// <param name="strSystemPath">システムフォルダ</param>
        public static DialogResult WriteSystemDataFile(string strSystemPath)
        {
            try
            {
                SystemSettingData data = MainDataList.SystemData;
                Dictionary<string, string> values = new Dictionary<string, string>
                {
                    { SystemSettingData.KEY_SYS_SYSTEM_NAME, data.SystemName },
                    { SystemSettingData.KEY_SYS_TRANS_METHOD, data.Transmission },
                    { SystemSettingData.KEY_SYS_CONSTRUCTION_COMPANY, data.ConstCampany },
                    { SystemSettingData.KEY_SYS_SETTING_DATA_CREATE_COMPANY, data.CreateCompany },
                    { SystemSettingData.KEY_SYS_CONTACT_COMPANY, data.CallCompany },
                };
                NormalCreateFolder(strSystemPath);
                // The group element name does not affect reading back, because ReadKeyElements
                // selects by attribute.
                WriteKeyValueFile(strSystemPath + SSConst.SYSTEM_SETTING_PATH, SSConst.SUPERVISION_NODE_SUPERVISIONTOOL, values);
                return DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageError("SSCommon", MethodBase.GetCurrentMethod().Name, ex);
                return DialogResult.Abort;
            }
        }

        /// <summary>
        /// 指定システムフォルダの SystemSetting.XML の値を端末データに読む
        /// </summary>
        public static bool IsSystemLoad(ref TerminalDataList terminalData, string strSystemPath)
        {
            // This reads the given folder, not g_LoadSystemDirectry, so another system's settings
            // can be read without switching to it.
            string file = strSystemPath + SSConst.SYSTEM_SETTING_PATH;
            if (!File.Exists(file))
            {
                WriteLog("Error::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + file + "]");
                return false;
            }
            foreach (KeyValuePair<string, string> pair in ReadKeyValueFile(file))
            {
                // Every key in the file is copied into the terminal's data, overwriting values
                // already there. Keys the file lacks are kept. Read errors are not caught here.
                terminalData.TerminalData[pair.Key] = pair.Value;
            }
            return true;
        }

        /// <summary>
        /// アドレス帳（システムフォルダの IXGSettingAddressList_ENC.txt）を読んで端末リストにする。
        /// 旧形式は暗号化して移行する。アドレス帳が無ければ空の端末リストで true。
        /// </summary>
        /// <returns>false:読めなかった（メッセージ表示済）</returns>
        public static bool IsExistsAddressFiles()
        {
            // Clearing first means every early return and every failure leaves an empty list,
            // never rows from a previously loaded system.
            MainDataList.TerminalList.Clear();
            // Having no system, or no folder for it, is not an error; the result is just an empty
            // address book.
            if (string.IsNullOrEmpty(g_LoadSystemDirectry) || !Directory.Exists(g_LoadSystemDirectry))
            {
                return true;
            }
            try
            {
                SettingAddressListFile.Upgrade(g_LoadSystemDirectry);
                string file = g_LoadSystemDirectry + SSConst.DIR_JOIN + SettingAddressListFile.FILE_NAME_ENC;
                if (!File.Exists(file))
                {
                    return true;
                }

                // 1行目はヘッダ
                foreach (string line in File.ReadAllLines(file, g_FileFormatEncoding).Skip(1))
                {
                    if (string.IsNullOrWhiteSpace(line))
                    {
                        continue;
                    }
                    // Empty fields are kept, so each column stays at its fixed index. Rows shorter
                    // than expected get "" for the missing columns through GetArrayItem.
                    List<string> fields = line.Split(new[] { SSConst.SEPARATOR_DATA }, StringSplitOptions.None).ToList();
                    TerminalDataList terminal = new TerminalDataList();
                    terminal.TerminalData[SSConst.KEY_BI_NODE_NO] = GetArrayItem(fields, SSConst.ADDRESS_BOOK_NODE_NO);
                    terminal.TerminalData[SSConst.KEY_BI_DEVICE_NAME] = GetArrayItem(fields, SSConst.ADDRESS_BOOK_DEVICE_NAME);
                    terminal.TerminalData[SSConst.KEY_BI_LOCATION] = GetArrayItem(fields, SSConst.ADDRESS_BOOK_LOCATION);
                    terminal.TerminalData[SSConst.KEY_BI_DEVICE_TYPE] = GetArrayItem(fields, SSConst.ADDRESS_BOOK_DEVICE_TYPE);
                    terminal.TerminalData[SSConst.KEY_NE_IP_VERSION] = GetArrayItem(fields, SSConst.ADDRESS_BOOK_IP_VERSION);
                    terminal.TerminalData[SSConst.KEY_NE_IPV4_SRC_ADDR] = GetArrayItem(fields, SSConst.ADDRESS_BOOK_IPV4);
                    terminal.TerminalData[SSConst.KEY_NE_IPV6_SRC_ADDR] = GetArrayItem(fields, SSConst.ADDRESS_BOOK_IPV6);
                    terminal.TerminalData[SSConst.KEY_BI_ADMIN_ID] = GetArrayItem(fields, SSConst.ADDRESS_BOOK_ID);
                    string password = GetArrayItem(fields, SSConst.ADDRESS_BOOK_PASSWORD);
                    // An empty password stays "" without calling the decrypter.
                    terminal.TerminalData[SSConst.KEY_BI_ADMIN_PASS] = string.IsNullOrEmpty(password) ? string.Empty : DecryptDPAPIUtil.DecryptAtAddressLoading(password);
                    terminal.TerminalData[SSConst.KEY_BI_TOU_NO_CD] = GetArrayItem(fields, SSConst.ADDRESS_BOOK_TOU_NO);
                    terminal.TerminalData[SSConst.KEY_BI_ROOM_NO_CD] = GetArrayItem(fields, SSConst.ADDRESS_BOOK_ROOM_NO);
                    // Terminals are keyed by node number. A duplicate node number keeps only the
                    // later row, and rows with an empty node number all collapse into one ""
                    // entry.
                    MainDataList.TerminalList[terminal.TerminalData[SSConst.KEY_BI_NODE_NO]] = terminal;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The list is cleared again, so rows read before the failure are not left behind.
                MainDataList.TerminalList.Clear();
                MessageError("SSCommon", MethodBase.GetCurrentMethod().Name, ex);
                return false;
            }
        }

        /// <summary>
        /// 機種一覧（Config\DeviceTypeList_&lt;言語&gt;.XML）を MainDataList.DeviceTypes に追加する
        /// </summary>
        public static bool IsDeviceTypeSettingFileLoad()
        {
            // This depends on g_FileDeviceType already holding the current language's file name.
            string file = InstalledConfigPath + g_FileDeviceType;
            try
            {
                foreach (XmlElement element in ReadKeyElements(file))
                {
                    // Entries are added to the existing dictionary without clearing it, so types
                    // loaded earlier stay unless this file has the same key. Missing attributes
                    // become "".
                    MainDataList.DeviceTypes[element.GetAttribute(SSConst.SUPERVISION_NAME)] = new DeviceTypeData
                    {
                        TypeName = element.GetAttribute("TYPENAME"),
                        ProductCode = element.GetAttribute("PRODUCTCODE"),
                    };
                }
                return true;
            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + file + "::" + ex);
                return false;
            }
        }

        /// <summary>
        /// 入力制御情報（Config\InputItemStyle.XML）を MainDataList.InputStyle に読む
        /// </summary>
        public static bool IsInputStyleFileLoad()
        {
            string file = InstalledConfigPath + SSConst.FILE_TER_STYLE;
            try
            {
                Dictionary<string, InputStyleList> styles = new Dictionary<string, InputStyleList>();
                foreach (XmlElement element in ReadKeyElements(file))
                {
                    styles[element.GetAttribute(SSConst.SUPERVISION_NAME)] = new InputStyleList
                    {
                        DataType = element.GetAttribute("DATATYPE"),
                        InputRequired = TryParseBoolean(element.GetAttribute("REQUIRED")),
                        MaxLength = element.HasAttribute("MAXLENGTH") ? TryParseInt32(element.GetAttribute("MAXLENGTH")) : -1,
                        MinLength = element.HasAttribute("MINLENGTH") ? TryParseInt32(element.GetAttribute("MINLENGTH")) : -1,
                        MinInput = TryParseInt32(element.GetAttribute("MININPUT")),
                        MaxInput = TryParseInt32(element.GetAttribute("MAXINPUT")),
                        IsPassword = TryParseBoolean(element.GetAttribute("PASSWORD")),
                    };
                }
                // The styles are built locally and published in one assignment, so a read error
                // leaves the previous InputStyle in place.
                MainDataList.InputStyle = styles;
                return true;
            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + file + "::" + ex);
                return false;
            }
        }

        /// <summary>
        /// 一覧の列スタイル（データ保存先の Config\ListHeaderStyle_&lt;言語&gt;.XML、ReplaceXMLFile が置いたもの）を
        /// MainDataList.HeaderStyles に読む
        /// </summary>
        public static bool IsHeaderStyleFileLoad()
        {
            // This reads the data-folder copy rather than the installed one, so ReplaceXMLFile has
            // to have placed it there first.
            string file = g_ProgramDataPath + SSConst.CONFIG_DIRECTORY + g_FileHeaderStyleList;
            try
            {
                Dictionary<string, ListHeaderStyle> styles = new Dictionary<string, ListHeaderStyle>();
                foreach (XmlElement element in ReadKeyElements(file))
                {
                    styles[element.GetAttribute(SSConst.SUPERVISION_NAME)] = new ListHeaderStyle
                    {
                        Width = TryParseInt32(element.GetAttribute("WIDTH")),
                        Visible = TryParseBoolean(element.GetAttribute("VISIBLE")),
                        Indispensable = TryParseBoolean(element.GetAttribute("INDISPENSABLE")),
                    };
                }
                MainDataList.HeaderStyles = styles;
                return true;
            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + file + "::" + ex);
                return false;
            }
        }

        /// <summary>
        /// コンボボックス項目（Config\ComboItems_&lt;言語&gt;.XML、KEYNAME ごとに VALUE を並べる）を読む
        /// </summary>
        public static bool IsComboBoxItemsFileLoad()
        {
            string file = InstalledConfigPath + g_FileComboItems;
            try
            {
                List<XmlElement> elements = ReadKeyElements(file);
                // Only elements keyed SYS_SETTING_TRANS_METHOD are kept, in document order. Unlike
                // the dictionary readers, repeated keys each become a separate item.
                SSConstLanguage.ComboBoxItems.SysSettingTransMethod = elements
                    .Where(x => x.GetAttribute(SSConst.SUPERVISION_NAME) == "SYS_SETTING_TRANS_METHOD")
                    .Select(x => x.GetAttribute(SSConst.SUPERVISION_VALUE)).ToList();
                return true;
            }
            catch (Exception ex)
            {
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + file + "::" + ex);
                return false;
            }
        }

        #endregion

        #region 記録・メール

        /// <summary>
        /// 期限より前の日付の監視記録（LineLog・TroubleLog の &lt;名前&gt;yyyyMMdd.txt）を別スレッドで削除する
        /// </summary>
        /// <param name="limit">この日より前を削除する</param>
        public static void DeteleHistoryFile(DateTime limit)
        {
            // The system folder is captured before the thread starts, so switching systems
            // afterwards does not redirect the deletions.
            string strSystemPath = g_LoadSystemDirectry;
            Thread thread = new Thread(() =>
            {
                // The line logs are cleaned before the trouble logs. Each call catches its own
                // exceptions, so a failure in the first does not stop the second.
                DeleteHistoryFiles(strSystemPath + SSConst.LINELOG_DIRECTORY, SSConst.LINELOG_FILE_NAME, limit);
                DeleteHistoryFiles(strSystemPath + SSConst.TROUBLELOG_DIRECTORY, SSConst.TROUBLELOG_FILE_NAME, limit);
            });
            // As a background thread it does not keep the process alive, so a deletion still
            // running at exit can stop part way.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>フォルダ内の期限切れの記録ファイルを削除する</summary>
        private static void DeleteHistoryFiles(string strFolder, string strFilePrefix, DateTime limit)
        {
            try
            {
                if (!Directory.Exists(strFolder))
                {
                    return;
                }
                foreach (string file in Directory.GetFiles(strFolder, SSConst.FILE_FORMAT_EXTENTION))
                {
                    string name = Path.GetFileNameWithoutExtension(file);
                    DateTime date;
                    // A file is deleted only if its name starts with the prefix, the rest parses
                    // exactly as FILE_DATE_FORMAT, and that date is strictly before limit.Date. So
                    // a file dated the day before the limit is deleted, the limit's own day is
                    // kept whatever time limit carries, and names with any extra text are left
                    // alone.
                    if (name.StartsWith(strFilePrefix)
                        && DateTime.TryParseExact(name.Substring(strFilePrefix.Length), SSConst.FILE_DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                        && date < limit.Date)
                    {
                        File.Delete(file);
                        WriteLog("Info::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::Delete=[" + file + "]");
                    }
                }
            }
            catch (Exception ex)
            {
                // The first exception ends the loop for this folder, so later files in it stay
                // until the next run.
                WriteLog("Exception::SSCommon::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
        }

        /// <summary>機器障害監視の記録ファイル名（システムフォルダ\TroubleLog\TroubleLogyyyyMMdd.txt）</summary>
        public static string CreateTroubleOverWatchRecordFileName(DateTime dateTime)
        {
            // The name depends on g_LoadSystemDirectry at call time. The invariant date format
            // gives Gregorian digits, so one file collects all records of a calendar day.
            return g_LoadSystemDirectry + SSConst.TROUBLELOG_DIRECTORY + SSConst.DIR_JOIN + SSConst.TROUBLELOG_FILE_NAME
                + dateTime.ToString(SSConst.FILE_DATE_FORMAT, CultureInfo.InvariantCulture) + SSConst.EXTENSION_TXT;
        }

        /// <summary>回線故障監視の記録ファイル名（システムフォルダ\LineLog\LineLogyyyyMMdd.txt）</summary>
        public static string CreateLineOverWatchRecordFileName(DateTime dateTime)
        {
            return g_LoadSystemDirectry + SSConst.LINELOG_DIRECTORY + SSConst.DIR_JOIN + SSConst.LINELOG_FILE_NAME
                + dateTime.ToString(SSConst.FILE_DATE_FORMAT, CultureInfo.InvariantCulture) + SSConst.EXTENSION_TXT;
        }

        /// <summary>メール本文を溜める作業ファイル名（データ保存先\temp）</summary>
        /// <param name="bLine">true:回線故障監視 / false:機器障害監視</param>
        public static string CreateMailWorkFileName(bool bLine)
        {
            // The name is fixed per kind and sits under the data folder, not the system folder, so
            // each monitoring kind keeps appending to the same work file.
            return g_ProgramDataPath + SSConst.TEMP_DIRECTORY + SSConst.DIR_JOIN
                + (bLine ? SSConst.LINELOG_FILE_NAME : SSConst.TROUBLELOG_FILE_NAME) + "Mail" + SSConst.EXTENSION_TXT;
        }

        /// <summary>
        /// 異常端末1台分のメール本文を作業ファイルに追記する
        /// </summary>
        public static void CreateMailAbnormalMsg(string strFilePath, string strTouNoCD, string strRoomNoCD, string strNodeNo, string strTerminalName, string strDetail)
        {
            StringBuilder sb = new StringBuilder();
            // The explicit "\r\n" gives CRLF line breaks on every platform, regardless of
            // Environment.NewLine.
            sb.Append(SSConstLanguage.LanguageData.MailAbnormalTermNo).Append(strNodeNo).Append("\r\n");
            sb.Append(SSConstLanguage.LanguageData.MailAbnormalTermName).Append(strTerminalName).Append("\r\n");
            // The location line appears only if either code is set. The hyphen is written even
            // when one side is empty, for example "12" + SEPARATOR_HYPHEN + "" for a building with
            // no room.
            if (!string.IsNullOrEmpty(strTouNoCD) || !string.IsNullOrEmpty(strRoomNoCD))
            {
                sb.Append(SSConstLanguage.LanguageData.MailAbnormalTermLocation).Append(strTouNoCD).Append(SSConst.SEPARATOR_HYPHEN).Append(strRoomNoCD).Append("\r\n");
            }
            // Trailing CR and LF in the detail are trimmed, then exactly one blank line is added,
            // so entries stay separated by a single empty line.
            sb.Append((strDetail ?? string.Empty).TrimEnd('\r', '\n')).Append("\r\n\r\n");

            string dir = Path.GetDirectoryName(strFilePath);
            if (!string.IsNullOrEmpty(dir))
            {
                NormalCreateFolder(dir);
            }
            // Each call appends, creating the folder and file if needed, so several terminals
            // build up one mail body in order.
            File.AppendAllText(strFilePath, sb.ToString(), g_FileFormatEncoding);
        }

        /// <summary>
        /// 監視結果メールの見出し（発生文言と監視開始日時）
        /// </summary>
        /// <param name="bLine">true:回線故障監視 / false:機器障害監視</param>
        /// <param name="strStartTime">監視開始日時</param>
        /// <param name="bResult">true:正常 / false:異常あり</param>
        public static string CreateMailHeaderMsg(bool bLine, string strStartTime, bool bResult)
        {
            string occurred;
            if (bLine)
            {
                occurred = bResult ? SSConstLanguage.LanguageData.MailLineOccurredNormal : SSConstLanguage.LanguageData.MailLineOccurredAbnormal;
            }
            else
            {
                occurred = bResult ? SSConstLanguage.LanguageData.MailTroubleOccurredNormal : SSConstLanguage.LanguageData.MailTroubleOccurredAbnormal;
            }
            // The layout is the result text, the start time, and then a blank line before the
            // terminal entries appended from the work file.
            return occurred + "\r\n" + strStartTime + "\r\n\r\n";
        }

        #endregion

        #region 画面

        /// <summary>
        /// 処理中画面を作る（表示はしない）。g_EndFormFlag が true の時だけ閉じられる。
        /// </summary>
        public static Form CreateShowDialog(string strMessage)
        {
            // The form is only built here; the caller decides when to show it.
            Form form = new Form();
            form.Text = SSConstLanguage.LanguageData.CmnMessageCaption;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            // With no control box the user has no close button, and the FormClosing handler below
            // refuses other closes.
            form.ControlBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ClientSize = new Size(360, 100);

            Label label = new Label();
            label.Text = strMessage;
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Font = new Font(g_DefaultFont, 9f);
            form.Controls.Add(label);

            // Any close, by code or by user, is cancelled unless g_EndFormFlag is true. So code
            // must set the flag before calling Close.
            form.FormClosing += (sender, e) =>
            {
                if (!g_EndFormFlag)
                {
                    e.Cancel = true;
                }
            };
            // The flag is reset once the form has closed, so the next dialog is protected again.
            // The flag is shared, so a close in progress also lets any other guarded form close.
            form.FormClosed += (sender, e) => g_EndFormFlag = false;
            return form;
        }

        /// <summary>
        /// 画面がスレッド越しの呼出しを要するようになるまで（表示されるまで）待つ。最大 iTimeout ミリ秒。
        /// </summary>
        public static void InvokeRequiredChk(Stopwatch stopwatch, Form form, int iTimeout)
        {
            // The shared stopwatch is restarted, and it is left stopped with the time waited.
            stopwatch.Restart();
            // InvokeRequired becomes true only once the handle exists and the caller is on another
            // thread. Called from the form's own thread it stays false, so the loop runs the full
            // timeout; a null form returns at once.
            while (form != null && !form.InvokeRequired && stopwatch.ElapsedMilliseconds < iTimeout)
            {
                // The loop polls every 10 ms, so the wait can run up to about one poll past
                // iTimeout.
                Thread.Sleep(10);
            }
            stopwatch.Stop();
        }

        #endregion
    }
}
