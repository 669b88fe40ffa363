using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Dialogs;
using SupervisionTool.Transmissions;
using LanguageData = SupervisionTool.Commons.SSConstLanguage.LanguageData;

namespace SupervisionTool.Displays
{
    public partial class Parent
    {
        /// <summary>WaitForMultipleObjects の待ち時間：無限（INFINITE）</summary>
        private const uint WAIT_INFINITE = 0xFFFFFFFF;

        /// <summary>メッセージスレッドが画面の破棄を確かめる間隔（ミリ秒）</summary>
        private const uint MSG_THREAD_WAIT_TIME = 1000;

        /// <summary>m_timerTrouble の時刻になったことを TroubleAutomaticThread に知らせるイベント</summary>
        private IntPtr m_hTroubleTimerEvent = IntPtr.Zero;

        /// <summary>
        /// 起動時：機器障害監視のイベントとメッセージスレッドを用意し、環境設定から監視スレッドデータを設定する（常時監視も始まる）
        /// </summary>
        private void InitializeOverwatch()
        {
            int iError;
            SSCommon.g_hTroubleMsgStartEvent = Win32Api.CreateEvent(IntPtr.Zero, false, false, null, out iError);
            SSCommon.g_hTroubleMsgDispStaEvent = Win32Api.CreateEvent(IntPtr.Zero, false, false, null, out iError);
            SSCommon.g_hTroubleMsgEndEvent = Win32Api.CreateEvent(IntPtr.Zero, false, false, null, out iError);
            SSCommon.g_hExceptionMsgEvent = Win32Api.CreateEvent(IntPtr.Zero, false, false, null, out iError);
            // 停止要求は監視の一巡（TroubleOverWatch）も見るので手動リセット（監視を始める時に戻す）
            SSCommon.g_hTroubleAutoCloseEvent = Win32Api.CreateEvent(IntPtr.Zero, true, false, null, out iError);
            m_hTroubleTimerEvent = Win32Api.CreateEvent(IntPtr.Zero, false, false, null, out iError);
            m_timerTrouble.AutoReset = false;
            m_timerTrouble.Elapsed += (sender, e) => Win32Api.SetEvent(m_hTroubleTimerEvent, out int iSetError);
            m_ThreadTroubleMsg = new Thread(TroubleMsgThread);
            m_ThreadTroubleMsg.IsBackground = true;
            m_ThreadTroubleMsg.Start();
            SetOverwatchThreadData(MainDataList.ConfigData.CreateOverwatchThreadData(true), MainDataList.ConfigData.CreateOverwatchThreadData(false));
        }

        /// <summary>
        /// 回線故障監視・機器障害監視の監視スレッドデータを設定し、常時監視をその予定でやり直す（起動時、環境設定の登録時。
        /// ConfigurationData.CreateOverwatchThreadData で作ったもの）
        /// </summary>
        public void SetOverwatchThreadData(OverwatchThreadData sLineData, OverwatchThreadData sTroubleData)
        {
            g_sLineOverwatchThreadData = sLineData;
            g_sTroubleOverwatchThreadData = sTroubleData;
            RestartAutomaticWatch();
        }

        /// <summary>
        /// 常時監視を止めてから、停止要求を戻して始め直す
        /// </summary>
        private void RestartAutomaticWatch()
        {
            StopAutomaticOverWatch();
            int iError;
            Win32Api.ResetEvent(SSCommon.g_hTroubleAutoCloseEvent, out iError);
            AutomaticWatch();
        }

        /// <summary>
        /// 手動の機器障害監視を始める（別スレッド m_ThreadTroubleManual）
        /// </summary>
        /// <returns>始めた時 true（監視中・端末なしの時は警告して false）</returns>
        private bool StartManualTroubleWatch()
        {
            if (SupervisionFlg.THREAD_STATUS.START == SupervisionFlg.TroubleThreadStatus)
            {
                SSCommon.MessageWarning(MessageCommon.MsgWarOverWatchTroubleManualNotStart);
                return false;
            }
            if (0 == MainDataList.TerminalList.Count)
            {
                SSCommon.MessageWarning(MessageCommon.MsgWarOverWatchDataNotFound);
                return false;
            }
            SupervisionFlg.TroubleThreadStatus = SupervisionFlg.THREAD_STATUS.START;
            int iError;
            Win32Api.ResetEvent(SSCommon.g_hTroubleAutoCloseEvent, out iError);
            m_ThreadTroubleManual = new Thread(() => TroubleOverWatch(false));
            m_ThreadTroubleManual.IsBackground = true;
            m_ThreadTroubleManual.Start();
            return true;
        }

        /// <summary>
        /// 機器障害監視を1回行う：アドレス帳の端末ごとに CheckTroubleOneTermThread を（同時に TROUBLE_WATCH_THREAD_COUNT 台まで）
        /// 動かし、全部終わったら溜まった異常メール（異常が無ければ正常メール）を送る。停止要求の後は新しい端末を始めない。
        /// 呼ぶ前に TroubleThreadStatus を START にしておく。
        /// </summary>
        /// <param name="bAutomatic">true:常時監視（記録の種別 B）/ false:手動監視（A）</param>
        private void TroubleOverWatch(bool bAutomatic)
        {
            try
            {
                List<string> terminals = MainDataList.TerminalList.Keys.ToList();
                SupervisionFlg.TroubleThreadType = bAutomatic;
                SupervisionFlg.TroubleWatchStartDateTime = DateTime.Now;
                SupervisionFlg.blnTroubleOverWatchResult = true;
                SupervisionFlg.PopupMsgTrouble = false;
                SupervisionFlg.TroubleWatchFinishCount = 0;
                SupervisionFlg.TroubleAbnormalTermCount = 0;
                SupervisionFlg.TroubleWatchAllCount = terminals.Count;
                lock (m_lockAddTroubleDataObject)
                {
                    MainDataList.TroubleAbnormalList.Clear();
                    m_SendTroubleMailCount = 0;
                    string strMailFile = SSCommon.CreateMailWorkFileName(false);
                    if (File.Exists(strMailFile))
                    {
                        File.Delete(strMailFile);
                    }
                }
                SetTroubleMsgEvent(SSCommon.g_hTroubleMsgDispStaEvent);

                List<Thread> threads = new List<Thread>();
                foreach (string strTerminalNumber in terminals)
                {
                    while (threads.Count(x => x.IsAlive) >= Math.Max(1, MainDataList.SupervisionReadOnly.iTroubleWatchThreadCount) && !IsTroubleStopRequest())
                    {
                        Thread.Sleep(Math.Max(10, MainDataList.SupervisionReadOnly.iThreadIntervalTime));
                    }
                    if (IsTroubleStopRequest())
                    {
                        SupervisionFlg.TroubleWatchAllCount = threads.Count;
                        break;
                    }
                    Thread thread = new Thread(CheckTroubleOneTermThread);
                    thread.IsBackground = true;
                    SupervisionFlg.TroubleWatchThreadCount++;
                    thread.Start(strTerminalNumber);
                    threads.Add(thread);
                }
                foreach (Thread thread in threads)
                {
                    thread.Join();
                }

                SupervisionFlg.blnTroubleOverWatchResult = 0 == SupervisionFlg.TroubleAbnormalTermCount;
                SendTroubleResultMail(!IsTroubleStopRequest());
                SupervisionFlg.TroubleWatchEndDateTime = DateTime.Now;
                SSCommon.WriteLog("Info::Parent::" + MethodBase.GetCurrentMethod().Name + "::Automatic=[" + bAutomatic + "] Finish:Abnormal=[" +
                    SupervisionFlg.TroubleWatchFinishCount + ":" + SupervisionFlg.TroubleAbnormalTermCount + "]");
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
            finally
            {
                if (SupervisionFlg.THREAD_STATUS.START == SupervisionFlg.TroubleThreadStatus)
                {
                    SupervisionFlg.TroubleThreadStatus = SupervisionFlg.THREAD_STATUS.END;
                }
                // 最後の端末が例外で終わった時は終了イベントが来ないので、一覧はここでも表示し直す
                SetTroubleMsgEvent(SSCommon.g_hTroubleMsgDispStaEvent);
            }
        }

        /// <summary>
        /// 監視を止める指示（画面の終了、StopAbnormalOverWatch / StopAutomaticOverWatch）が出ているか
        /// </summary>
        private bool IsTroubleStopRequest()
        {
            int iError;
            return SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST == SupervisionFlg.TroubleThreadStatus ||
                0 == Win32Api.WaitForMultipleObjects(new[] { SSCommon.g_hTroubleAutoCloseEvent }, false, 0, out iError);
        }

        /// <summary>
        /// 監視の終わりに、まとめる件数に届かず残った異常メールを送る。異常が無ければ（止めずに終わった時）正常メールを送る。
        /// </summary>
        /// <param name="bNormalMail">異常が無い時に正常メールを送るか</param>
        private void SendTroubleResultMail(bool bNormalMail)
        {
            lock (m_lockAddTroubleDataObject)
            {
                bool bResult = SupervisionFlg.blnTroubleOverWatchResult;
                if (!g_sTroubleOverwatchThreadData.bMailSend || (bResult ? !bNormalMail : 0 == m_SendTroubleMailCount))
                {
                    return;
                }
                string strMailFile = SSCommon.CreateMailWorkFileName(false);
                string strMailBody = SSCommon.CreateMailHeaderMsg(false, SSCommon.GetDateTimeString(SupervisionFlg.TroubleWatchStartDateTime), bResult);
                if (File.Exists(strMailFile))
                {
                    strMailBody += SSCommon.StreamFileRead(strMailFile);
                    File.Delete(strMailFile);
                }
                m_ThreadMailTrouble = new Thread(new ParameterizedThreadStart(new SMTPCommon(g_sTroubleOverwatchThreadData).ResultMailSendThread));
                m_ThreadMailTrouble.Start(new object[] { bResult, strMailBody, bResult ? LanguageData.MailSendTitleTroubleNormal : LanguageData.MailSendTitleTroubleAbnormal });
                m_SendTroubleMailCount = 0;
            }
        }

        /// <summary>
        /// 0x0118 の応答がログファイルを示す時、端末のログを SFTP で Log_OfUser\&lt;端末番号&gt; に取得する（失敗はログに残すだけ）
        /// </summary>
        /// <param name="terminalData">監視中の端末</param>
        /// <param name="strTroubleResult">応答（0118、ログファイル名、FTPユーザ、FTPパスワード（Base64）、…）</param>
        private void DownloadTroubleLog(AbnormalDataList terminalData, string[] strTroubleResult)
        {
            if (strTroubleResult.Length < 4 || "0118" != strTroubleResult[0] || string.IsNullOrEmpty(strTroubleResult[1]))
            {
                return;
            }
            try
            {
                if (!new FTPCommon().DownloadLogFileFTP(strTroubleResult[1], terminalData.TerminalNumber, strTroubleResult[2], strTroubleResult[3], terminalData.IPAddress))
                {
                    SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::TerminalNumber:File=[" + terminalData.TerminalNumber + ":" + strTroubleResult[1] + "]");
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
        }

        /// <summary>
        /// 常時監視の次の時刻までのミリ秒（周期監視は WO_CYCLE_TIMER、時刻指定監視は WO_WATCH_DAY（曜日）/ HOUR / MINUTE の次の時刻。
        /// 機器障害監視は末尾に 2 の付いたキー）
        /// </summary>
        /// <param name="bLine">true:回線故障監視 / false:機器障害監視</param>
        private static double GetAutomaticWatchInterval(bool bLine)
        {
            ConfigurationData config = MainDataList.ConfigData;
            string strKeyEnd = bLine ? string.Empty : "2";
            if (ConfigurationData.WATCH_TYPE_CYCLE == (bLine ? config.LineWatchType : config.TroubleWatchType))
            {
                return Math.Max(1, SSCommon.TryParseInt32(config.GetValue(SSConst.KEY_WO_CYCLE_TIMER + strKeyEnd)));
            }
            DateTime now = DateTime.Now;
            int iDay = SSCommon.TryParseInt32(config.GetValue(ConfigurationData.KEY_WO_WATCH_DAY + strKeyEnd));
            DateTime next = now.Date.AddDays(((iDay - (int)now.DayOfWeek) % 7 + 7) % 7)
                .AddHours(SSCommon.TryParseInt32(config.GetValue(ConfigurationData.KEY_WO_WATCH_HOUR + strKeyEnd)))
                .AddMinutes(SSCommon.TryParseInt32(config.GetValue(ConfigurationData.KEY_WO_WATCH_MINUTE + strKeyEnd)));
            if (next <= now)
            {
                next = next.AddDays(7);
            }
            return (next - now).TotalMilliseconds;
        }

        /// <summary>
        /// 機器障害監視のメッセージスレッド：CheckTroubleOneTermThread・SMTPCommon の知らせるイベントを待ち、
        /// 異常のポップアップ（バックグラウンドでは通知領域のバルーン）、一覧の表示、終了のポップアップ、メール送信エラーを出す
        /// </summary>
        private void TroubleMsgThread()
        {
            IntPtr[] handles = { SSCommon.g_hTroubleMsgStartEvent, SSCommon.g_hTroubleMsgDispStaEvent, SSCommon.g_hTroubleMsgEndEvent, SSCommon.g_hExceptionMsgEvent };
            while (!IsDisposed)
            {
                try
                {
                    int iError;
                    switch (Win32Api.WaitForMultipleObjects(handles, false, MSG_THREAD_WAIT_TIME, out iError))
                    {
                        case 0:
                            string strMessage = MessageCommon.MsgErrOverWatchDetectTrouble + Environment.NewLine + strTroubleAbnormalNode;
                            if (SupervisionFlg.Background)
                            {
                                BeginInvoke((MethodInvoker)(() => notifyIcon1.ShowBalloonTip(MainDataList.SupervisionReadOnly.iBalloonShowTime, MessageCommon.MsgTroubleWatch, strMessage, ToolTipIcon.Warning)));
                            }
                            else
                            {
                                BeginInvoke(new ShowTroubleWatchDelegate(ShowWatchMessage), MessageType.TroubleWatchAbnormal, strMessage);
                            }
                            break;
                        case 1:
                            BeginInvoke((MethodInvoker)RefreshTroubleResult);
                            break;
                        case 2:
                            BeginInvoke((MethodInvoker)RefreshTroubleResult);
                            if (g_sTroubleOverwatchThreadData.bPopupShow && !SupervisionFlg.Background)
                            {
                                BeginInvoke(new ShowTroubleWatchFinishDelegate(ShowWatchMessage), MessageType.TroubleWatchEnd,
                                    (SupervisionFlg.TroubleThreadType ? MessageCommon.MsgOverWatchTroubleAutomaticFinish : MessageCommon.MsgOverWatchTroubleManualFinish) +
                                    Environment.NewLine + (0 == SupervisionFlg.TroubleAbnormalTermCount ? MessageCommon.MsgOverWatchNormal : MessageCommon.MsgOverWatchAbnormal));
                            }
                            break;
                        case 3:
                            // 表示したエラーは消す（次の送信のエラーだけを次に表示する）
                            string strMailError = SSCommon.g_strMailSendErrMessageBox;
                            SSCommon.g_strMailSendErrMessageBox = string.Empty;
                            if (!string.IsNullOrEmpty(strMailError))
                            {
                                BeginInvoke(new ShowTroubleWatchDelegate(ShowWatchMessage), MessageType.ExceptionOccurrence, strMailError);
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                }
            }
        }

        /// <summary>
        /// 監視のイベントを知らせる
        /// </summary>
        private static void SetTroubleMsgEvent(IntPtr hEvent)
        {
            int iError;
            if (IntPtr.Zero != hEvent && !Win32Api.SetEvent(hEvent, out iError))
            {
                SSCommon.WriteLog("Error::Parent::SetTroubleMsgEvent GetLastWin32Error=[" + iError + "]");
            }
        }

        /// <summary>
        /// 機器障害監視の最後の結果（MainDataList.TroubleAbnormalList）の写し。監視スレッドの追加と同じロックで取る。
        /// </summary>
        public Dictionary<string, AbnormalDataList> GetTroubleAbnormalList()
        {
            lock (m_lockAddTroubleDataObject)
            {
                return new Dictionary<string, AbnormalDataList>(MainDataList.TroubleAbnormalList);
            }
        }

        /// <summary>
        /// 表示中の異常監視画面に機器障害監視の結果を表示し直す（UIスレッドで実行する）
        /// </summary>
        private void RefreshTroubleResult()
        {
            AbnormalOverwatch screen = m_PersonalForm as AbnormalOverwatch;
            if (screen != null && !screen.IsDisposed)
            {
                screen.ShowTroubleResult();
            }
        }

        /// <summary>
        /// 監視のポップアップ（m_MsgForm、閉じるまで残る）を表示する。開いている時はそのメッセージに書き足す。（UIスレッドで実行する）
        /// </summary>
        /// <param name="msgType">メッセージ種別</param>
        /// <param name="strMessage">メッセージ</param>
        private void ShowWatchMessage(MessageType msgType, string strMessage)
        {
            if (m_MsgForm != null && !m_MsgForm.IsDisposed)
            {
                TextBox message = (TextBox)m_MsgForm.Controls["txtMessage"];
                message.AppendText(Environment.NewLine + Environment.NewLine + strMessage);
                m_MsgForm.Activate();
                return;
            }
            Form form = new Form
            {
                Text = MessageType.ExceptionOccurrence == msgType ? SSConstLanguage.LanguageData.CmnMessageCaption : MessageCommon.MsgTroubleWatch,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MaximizeBox = false,
                MinimizeBox = false,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.CenterScreen,
                ClientSize = new Size(440, 170),
                Font = new Font(SSCommon.g_DefaultFont, 9f),
            };
            PictureBox icon = new PictureBox { Location = new Point(16, 20), Size = new Size(32, 32) };
            icon.Image = (MessageType.TroubleWatchEnd == msgType ? SystemIcons.Information : SystemIcons.Warning).ToBitmap();
            TextBox text = new TextBox
            {
                Name = "txtMessage",
                Location = new Point(60, 16),
                Size = new Size(364, 104),
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                BorderStyle = BorderStyle.None,
                BackColor = form.BackColor,
                Text = strMessage,
            };
            Button ok = new Button { Location = new Point(340, 130), Size = new Size(84, 28), Text = "OK", DialogResult = DialogResult.OK };
            ok.Click += (sender, e) => form.Close();
            form.Controls.AddRange(new Control[] { icon, text, ok });
            form.AcceptButton = ok;
            form.FormClosed += (sender, e) =>
            {
                if (m_MsgForm == form)
                {
                    m_MsgForm = null;
                }
                SupervisionFlg.PopupMsgTrouble = false;
            };
            m_MsgForm = form;
            form.Show();
            ok.Focus();
        }
    }
}
