/*
 * Main starts the tool step by step: it sets up logging, makes the Gregorian calendar the culture
 * default for this and later threads, and creates the shared data folder. It then picks the
 * language and localized messages, sets DPAPI entropy and checks the config files. A named mutex
 * allows only one instance at a time, and the settings and data files are loaded while it is held.
 * Most failed checks show a localized error and return, but the address-file check returns
 * silently. Any exception is only logged, and a DEBUG-only method checks that every language enum
 * value has dictionary entries.
 */
using LibAip4.Net.Application;
using LibIx.Commons;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NLog.Config;
using LibIx.Security;
using static LibIx.IxgConsts;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Commons;
using SupervisionTool.Displays;
using SupervisionTool.Transmissions;


namespace SupervisionTool
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                AppCommon.LoggerInit((Action<LoggingConfiguration>)null);

                //カレンダーの設定
                var ci = (CultureInfo)CultureInfo.CurrentCulture.Clone();
                // The cultures are cloned because the current ones may be read-only, and setting
                // Calendar on a read-only DateTimeFormatInfo throws.
                var ui = (CultureInfo)CultureInfo.CurrentUICulture.Clone();
                ci.DateTimeFormat.Calendar = new GregorianCalendar();
                ui.DateTimeFormat.Calendar = new GregorianCalendar();
                Thread.CurrentThread.CurrentCulture = ci;
                Thread.CurrentThread.CurrentUICulture = ui;
                // Setting the defaults as well makes threads started later use the same Gregorian
                // cultures, not just the UI thread.
                CultureInfo.DefaultThreadCurrentCulture = ci;
                CultureInfo.DefaultThreadCurrentUICulture = ui;

                //ファイル保存先のﾊﾟｽを設定
                SSCommon.g_ProgramDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), 
                        @"Valbeto\Ixg\SupervisionTool");
                SSCommon.HiddenCreateFolder(SSCommon.g_ProgramDataPath);

                //ReadOnlyファイルからLogの書込み許可情報を取得する(ここで取得できない)
                MainDataList.SupervisionReadOnly.bWriteLog = true;

                //言語の設定を行う
                var strLanguageCode = SSCommon.SetSystemLanguage();
                // An unknown language code throws KeyNotFoundException here, which reaches the
                // outer catch and is only logged; _DebugCheckConsistency looks for such gaps.
                SSCommon.g_DefaultFont = LanguageCommon.LanguageDetailDic[strLanguageCode].FontName;

                //MessageBoxの見出しの設定を行う
                string strMessage_BrokenSystemFiles = MessageCommon.FixedMessageDic[strLanguageCode].BrokenSystemFiles;
                // The messages are read before any check so that every later error box can be
                // shown in the chosen language.
                string strMessage_AlreadyRunning = MessageCommon.FixedMessageDic[strLanguageCode].AlreadyRunning;
                SSConstLanguage.LanguageData.CmnMessageCaption = MessageCommon.FixedMessageDic[strLanguageCode].WindowTitle;

                //暗号化オブジェクト、entropyを設定
                DPAPIUtil.SetOptionalEntropy(IxCmdEncryptor.GetSupervisionToolOptionalEntropy());

                //前提ファイルが存在するかを確認する
                if (!SSCommon.IsExistsConfigFiles())
                {
                    SSCommon.MessageError(strMessage_BrokenSystemFiles);
                    return;
                }

                //アプリケーションを多重起動を防ぐ
                using (var mutex = new Mutex(false, Application.ProductName))
                {
                    // A zero timeout makes WaitOne return at once; false means another process
                    // already owns the mutex named after the product. The using scope encloses
                    // Application.Run, so the mutex is held for the whole session.
                    if(! mutex.WaitOne(0, false))
                    {
                        SSCommon.MessageError(strMessage_AlreadyRunning);
                        return;
                    }

                    //設置先ﾌｫﾙﾀﾞ直下に保管用ﾌｫﾙﾀﾞを作成（既に存在していたら何もしない）
                    SSCommon.NormalCreateFolder(SSCommon.g_ProgramDataPath + @"\SystemData");
                    //ﾒｲﾝﾌﾟﾛｸﾞﾗﾑが置かれているﾌｫﾙﾀﾞを取得する
                    SSCommon.g_ApplicationPath = Application.StartupPath;
                    //ConfigFilesにある該当する情報を書き換える処理を行う
                    if (!SSCommon.ReplaceXMLFile())
                    {
                        SSCommon.MessageError(strMessage_BrokenSystemFiles);
                        return;
                    }

                    //起動時の保存先ﾌｫﾙﾀﾞを設定している場合は、保存先ﾌｫﾙﾀﾞを取得する
                    SSCommon.g_LoadSystemDirectry = SSCommon.LoadSupervisionToolSettingFile(strLanguageCode);
                    //起動時の設定ファイルの読込み行う。
                    SSCommon.LoadSupervisionReadOnlyFile();
                    //解析条件の読込みを行う
                    SSCommon.LoadConfigurationDataFile();

                    //保存先ﾌｫﾙﾀﾞにあるデータファイルを読み込む
                    if (!SSCommon.IsLoadFileSystemData())
                    {//前提ファイルが存在するかを確認する
                        SSCommon.MessageError(strMessage_BrokenSystemFiles);
                        return;
                    }

                    //表示言語に基づき、使用する言語パス情報を置き換える
                    LanguageCommon.ChangeLanguage(null);

                    //保存した期限を超えたﾌｧｲﾙを削除する
                    if (!string.IsNullOrEmpty(SSCommon.g_LoadSystemDirectry))
                    {
                        // The month count is negated to move backwards. For example, a value of 3
                        // gives -3, so files older than now minus three months are deleted; this
                        // runs only when a save directory was loaded.
                        var iMonths = MainDataList.SupervisionReadOnly.iPreviousFileDeletionMonth * -1;
                        //別スレッドで削除する。
                        SSCommon.DeteleHistoryFile(DateTime.Now.AddMonths(iMonths));
                    }

                    //必須コマンドかのリスト生成
                    TermCommunicationOutputLog.GetRequiredCommandInfo(typeof(TransConst));

                    //各種オブジェクト生成等
                    Application.EnableVisualStyles();
                    // Both calls must come before the first window is created;
                    // SetCompatibleTextRenderingDefault throws if it is called after that.
                    Application.SetCompatibleTextRenderingDefault(false);

                    //アドレスファイルがﾌﾟﾛｸﾞﾗﾑ起動時に読み込むことが出来なかった場合ﾌﾟﾛｸﾞﾗﾑを終了する。
                    if (!SSCommon.IsExistsAddressFiles())
                        return;

                    //ケアレスミス削減のため、UI Threadの未応答例外処理ルーチンを追加する
                    Application.ThreadException += ExceptionUtil.Application_ThreadException;

                    // The ThreadException handler has to be attached before Run, or exceptions on
                    // the UI thread would not reach it.
                    Application.Run(new Parent());
                }
            }
            catch (Exception ex)
            {
                // Failures here are logged but no message box is shown, and the process then ends.
                AppCommon.Logger.Error(ex);
            }
            finally
            {
                // This runs on every exit path, including the early returns inside the try, and
                // leaves log writing switched on.
                MainDataList.SupervisionReadOnly.bWriteLog = true;
            }
        }

        /// <summary>
        /// Calls to this method are removed by the compiler in builds without DEBUG defined.
        /// </summary>
        [Conditional("DEBUG")]
        static void _DebugCheckConsistency()
        {
            AppCommon.Logger.Error(">>> ソースコード修正漏れ");

            var languageCodes = Enum.GetValues(typeof(ELanguage)).Cast<ELanguage>().ToArray();

            // Each enum value becomes its integer as a string, so a value of 1 is looked up as the
            // key "1".
            foreach (var code in languageCodes.Select(x => ((int)x).ToString()))
            {
                if (!LanguageCommon.LanguageDetailDic.ContainsKey(code))
                    AppCommon.Logger.Error($"LanguageCommon.LanguageDetailDic[\"{code}\"] NOT FOUND");
            }
            foreach (var code in languageCodes.Select(x => ((int)x).ToString()))
            {
                if (!MessageCommon.FixedMessageDic.ContainsKey(code))
                    AppCommon.Logger.Error($"MessageCommon.FixedMessageDic[\"{code}\"] NOT FOUND");
            }

            AppCommon.Logger.Error("<<< ソースコード修正漏れ");
        }
    }
}
