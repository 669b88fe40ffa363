/*
 * Runs the line watch (ping reachability) and the trouble watch over every terminal in
 * MainDataList.TerminalList, started by hand or on a schedule. InitializeOverwatch creates the
 * Win32 events and one message thread per watch. OverWatch then starts one worker thread per
 * terminal, up to a configured limit. Each line worker stores its result under the watch's lock,
 * logs a record, adds mail text to a work file and signals a start, refresh or end event. The
 * message threads wait on those events and pass popups, balloon tips and list refreshes to the UI
 * thread with BeginInvoke. A run stops through the CLOSE_REQUEST status or the manual-reset close
 * events, which are polled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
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

        /// <summary>m_timerLine の時刻になったことを LineAutomaticTread に知らせるイベント</summary>
        private IntPtr m_hLineTimerEvent = IntPtr.Zero;

        /// <summary>回線故障監視のイベント（異常のポップアップ、一覧の表示、終了。SSCommon.g_hTroubleMsg*Event の回線側）</summary>
        private IntPtr m_hLineMsgStartEvent = IntPtr.Zero;
        private IntPtr m_hLineMsgDispStaEvent = IntPtr.Zero;
        private IntPtr m_hLineMsgEndEvent = IntPtr.Zero;

        /// <summary>
        /// 起動時：回線故障監視・機器障害監視のイベントとメッセージスレッドを用意し、環境設定から監視スレッドデータを設定する（常時監視も始まる）
        /// </summary>
        private void InitializeOverwatch()
        {
            int iError;
            // These events are auto-reset, unnamed and start unsignaled. Each wait that returns
            // clears the event again. Several SetEvent calls made before the message thread waits
            // again merge into one wakeup.
            SSCommon.g_hTroubleMsgStartEvent = Win32Api.CreateEvent(IntPtr.Zero, false, false, null, out iError);
            SSCommon.g_hTroubleMsgDispStaEvent = Win32Api.CreateEvent(IntPtr.Zero, false, false, null, out iError);
            SSCommon.g_hTroubleMsgEndEvent = Win32Api.CreateEvent(IntPtr.Zero, false, false, null, out iError);
            SSCommon.g_hExceptionMsgEvent = Win32Api.CreateEvent(IntPtr.Zero, false, false, null, out iError);
            m_hLineMsgStartEvent = Win32Api.CreateEvent(IntPtr.Zero, false, false, null, out iError);
            m_hLineMsgDispStaEvent = Win32Api.CreateEvent(IntPtr.Zero, false, false, null, out iError);
            m_hLineMsgEndEvent = Win32Api.CreateEvent(IntPtr.Zero, false, false, null, out iError);
            // 停止要求は監視の一巡（OverWatch）も見るので手動リセット（監視を始める時に戻す）
            SSCommon.g_hTroubleAutoCloseEvent = Win32Api.CreateEvent(IntPtr.Zero, true, false, null, out iError);
            SSCommon.g_hLineAutoCloseEvent = Win32Api.CreateEvent(IntPtr.Zero, true, false, null, out iError);
            // Timer events are also auto-reset, so each timer elapse releases one waiter.
            m_hTroubleTimerEvent = Win32Api.CreateEvent(IntPtr.Zero, false, false, null, out iError);
            m_hLineTimerEvent = Win32Api.CreateEvent(IntPtr.Zero, false, false, null, out iError);
            // With AutoReset off, each Start of the timer raises Elapsed only once. The timer has
            // to be started again for each scheduled run.
            m_timerTrouble.AutoReset = false;
            // Elapsed runs on a thread-pool thread. The handler only signals the event, and the
            // waiting watch thread does the work.
            m_timerTrouble.Elapsed += (sender, e) => Win32Api.SetEvent(m_hTroubleTimerEvent, out int iSetError);
            m_timerLine.AutoReset = false;
            m_timerLine.Elapsed += (sender, e) => Win32Api.SetEvent(m_hLineTimerEvent, out int iSetError);
            // These threads start only after all events exist, because WatchMsgThread copies the
            // handle values into its wait array once, on entry. Background threads do not keep the
            // process alive after the form closes.
            m_ThreadTroubleMsg = new Thread(() => WatchMsgThread(false));
            m_ThreadTroubleMsg.IsBackground = true;
            m_ThreadTroubleMsg.Start();
            m_ThreadLineMsg = new Thread(() => WatchMsgThread(true));
            m_ThreadLineMsg.IsBackground = true;
            m_ThreadLineMsg.Start();
            // The first argument becomes the line data and the second the trouble data. This call
            // also starts the automatic watch through RestartAutomaticWatch.
            SetOverwatchThreadData(MainDataList.ConfigData.CreateOverwatchThreadData(true), MainDataList.ConfigData.CreateOverwatchThreadData(false));
        }

        /// <summary>
        /// 回線故障監視・機器障害監視の監視スレッドデータを設定し、常時監視をその予定でやり直す（起動時、環境設定の登録時。
        /// ConfigurationData.CreateOverwatchThreadData で作ったもの）
        /// </summary>
        public void SetOverwatchThreadData(OverwatchThreadData sLineData, OverwatchThreadData sTroubleData)
        {
            // Later readers take these references without a lock. They see whichever object was
            // assigned last.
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
            // The close events are manual-reset, so they stay signaled until reset here. If they
            // were not reset before AutomaticWatch, IsStopRequest would be true at once and a new
            // run would start no terminals.
            Win32Api.ResetEvent(SSCommon.g_hTroubleAutoCloseEvent, out iError);
            Win32Api.ResetEvent(SSCommon.g_hLineAutoCloseEvent, out iError);
            AutomaticWatch();
        }

        /// <summary>監視の状態（SupervisionFlg.LineThreadStatus / TroubleThreadStatus）</summary>
        /// <param name="bLine">true:回線故障監視 / false:機器障害監視</param>
        private static SupervisionFlg.THREAD_STATUS GetWatchStatus(bool bLine)
        {
            return bLine ? SupervisionFlg.LineThreadStatus : SupervisionFlg.TroubleThreadStatus;
        }

        /// <summary>監視の状態を設定する</summary>
        /// <param name="bLine">true:回線故障監視 / false:機器障害監視</param>
        private static void SetWatchStatus(bool bLine, SupervisionFlg.THREAD_STATUS status)
        {
            if (bLine)
            {
                SupervisionFlg.LineThreadStatus = status;
            }
            else
            {
                SupervisionFlg.TroubleThreadStatus = status;
            }
        }

        /// <summary>監視結果の一覧への追加とメールの排他用</summary>
        /// <param name="bLine">true:回線故障監視 / false:機器障害監視</param>
        private object GetAddDataLock(bool bLine)
        {
            return bLine ? m_lockAddLineDataObject : m_lockAddTroubleDataObject;
        }

        /// <summary>
        /// 手動の回線故障監視・機器障害監視を始める（別スレッド m_ThreadLineManual / m_ThreadTroubleManual）
        /// </summary>
        /// <param name="bLine">true:回線故障監視 / false:機器障害監視</param>
        /// <returns>始めた時 true（監視中・端末なしの時は警告して false）</returns>
        private bool StartManualWatch(bool bLine)
        {
            // START means a run of this watch, manual or automatic, is in progress, so a second
            // manual run is refused.
            if (SupervisionFlg.THREAD_STATUS.START == GetWatchStatus(bLine))
            {
                SSCommon.MessageWarning(bLine ? MessageCommon.MsgWarOverWatchLineManualNotStart : MessageCommon.MsgWarOverWatchTroubleManualNotStart);
                return false;
            }
            // With no terminals, OverWatch would start no threads and would only send a result
            // mail.
            if (0 == MainDataList.TerminalList.Count)
            {
                SSCommon.MessageWarning(MessageCommon.MsgWarOverWatchDataNotFound);
                return false;
            }
            // The status is set before the thread starts, so OverWatch's finally block sees START
            // and can move it to END.
            SetWatchStatus(bLine, SupervisionFlg.THREAD_STATUS.START);
            int iError;
            // This clears a close request left from an earlier stop. The event is the same one the
            // automatic watch uses, so a manual start also withdraws any pending stop of that
            // watch.
            Win32Api.ResetEvent(bLine ? SSCommon.g_hLineAutoCloseEvent : SSCommon.g_hTroubleAutoCloseEvent, out iError);
            // The thread is not joined here. The method returns as soon as the run is under way.
            Thread thread = new Thread(() => OverWatch(bLine, false));
            thread.IsBackground = true;
            if (bLine)
            {
                m_ThreadLineManual = thread;
            }
            else
            {
                m_ThreadTroubleManual = thread;
            }
            thread.Start();
            return true;
        }

        /// <summary>
        /// 回線故障監視・機器障害監視を1回行う：アドレス帳の端末ごとに CheckLineOneTermThread / CheckTroubleOneTermThread を
        /// （同時に LINE_WATCH_THREAD_COUNT / TROUBLE_WATCH_THREAD_COUNT 台まで）動かし、全部終わったら溜まった異常メール
        /// （異常が無ければ正常メール）を送る。停止要求の後は新しい端末を始めない。呼ぶ前に監視の状態を START にしておく。
        /// </summary>
        /// <param name="bLine">true:回線故障監視 / false:機器障害監視</param>
        /// <param name="bAutomatic">true:常時監視（記録の種別 B）/ false:手動監視（A）</param>
        private void OverWatch(bool bLine, bool bAutomatic)
        {
            try
            {
                // The keys are copied once. Terminals added or removed during the run do not
                // change which ones are checked, but a removed key makes that worker's
                // TerminalList lookup throw.
                List<string> terminals = MainDataList.TerminalList.Keys.ToList();
                if (bLine)
                {
                    // The worker threads read the type for the record kind, and the message thread
                    // reads it for the finish text. It is set before any worker starts.
                    SupervisionFlg.LineThreadType = bAutomatic;
                    SupervisionFlg.LineWatchStartDateTime = DateTime.Now;
                    SupervisionFlg.blnLineOverWatchResult = true;
                    SupervisionFlg.PopupMsgLine = false;
                    SupervisionFlg.LineWatchFinishCount = 0;
                    SupervisionFlg.LineAbnormalTermCount = 0;
                    SupervisionFlg.LineWatchAllCount = terminals.Count;
                }
                else
                {
                    SupervisionFlg.TroubleThreadType = bAutomatic;
                    SupervisionFlg.TroubleWatchStartDateTime = DateTime.Now;
                    SupervisionFlg.blnTroubleOverWatchResult = true;
                    SupervisionFlg.PopupMsgTrouble = false;
                    SupervisionFlg.TroubleWatchFinishCount = 0;
                    SupervisionFlg.TroubleAbnormalTermCount = 0;
                    SupervisionFlg.TroubleWatchAllCount = terminals.Count;
                }
                // Clearing the list and mail count and deleting the work file are done under the
                // same lock the workers use, so leftover text from the previous run is never
                // mailed with this one.
                lock (GetAddDataLock(bLine))
                {
                    (bLine ? MainDataList.LineAbnormalList : MainDataList.TroubleAbnormalList).Clear();
                    if (bLine)
                    {
                        m_SendLineMailCount = 0;
                    }
                    else
                    {
                        m_SendTroubleMailCount = 0;
                    }
                    string strMailFile = SSCommon.CreateMailWorkFileName(bLine);
                    if (File.Exists(strMailFile))
                    {
                        File.Delete(strMailFile);
                    }
                }
                // The refresh event makes an open list screen show the now-empty result before any
                // terminal finishes.
                SetWatchMsgEvent(bLine ? m_hLineMsgDispStaEvent : SSCommon.g_hTroubleMsgDispStaEvent);

                List<Thread> threads = new List<Thread>();
                // A configured count of 0 or less still allows one worker. For example, a limit of
                // 3 with 10 terminals starts 3, then polls until one ends.
                int iMaxThreads = Math.Max(1, bLine ? MainDataList.SupervisionReadOnly.iLineWatchThreadCount : MainDataList.SupervisionReadOnly.iTroubleWatchThreadCount);
                foreach (string strTerminalNumber in terminals)
                {
                    // The wait sleeps at least 10 ms per poll and gives up as soon as a stop is
                    // requested.
                    while (threads.Count(x => x.IsAlive) >= iMaxThreads && !IsStopRequest(bLine))
                    {
                        Thread.Sleep(Math.Max(10, MainDataList.SupervisionReadOnly.iThreadIntervalTime));
                    }
                    if (IsStopRequest(bLine))
                    {
                        // After a stop, the expected total drops to the number of started threads.
                        // For example, with 10 terminals and 3 started, the third worker to finish
                        // sees FinishCount 3 not below AllCount 3 and signals the end event.
                        if (bLine)
                        {
                            SupervisionFlg.LineWatchAllCount = threads.Count;
                        }
                        else
                        {
                            SupervisionFlg.TroubleWatchAllCount = threads.Count;
                        }
                        break;
                    }
                    // The cast gives the conditional expression a delegate type, because two
                    // method groups have no common type of their own.
                    Thread thread = new Thread(bLine ? (ParameterizedThreadStart)CheckLineOneTermThread : CheckTroubleOneTermThread);
                    thread.IsBackground = true;
                    // The active-thread count is raised under the lock before Start. The line
                    // worker lowers it in its finally block, so the count never dips below the
                    // number of live workers.
                    lock (GetAddDataLock(bLine))
                    {
                        if (bLine)
                        {
                            SupervisionFlg.LineWatchThreadCount++;
                        }
                        else
                        {
                            SupervisionFlg.TroubleWatchThreadCount++;
                        }
                    }
                    thread.Start(strTerminalNumber);
                    threads.Add(thread);
                }
                // Every started worker is joined, even after a stop. The result and mail therefore
                // cover exactly the terminals that were started.
                foreach (Thread thread in threads)
                {
                    thread.Join();
                }

                // 異常の端末があれば、その端末のスレッドが false にしている
                bool bResult = bLine ? SupervisionFlg.blnLineOverWatchResult : SupervisionFlg.blnTroubleOverWatchResult;
                if (bLine)
                {
                    SupervisionFlg.LineWatchEndDateTime = DateTime.Now;
                }
                else
                {
                    SupervisionFlg.TroubleWatchEndDateTime = DateTime.Now;
                }
                // A stopped run passes false, so it never sends a normal mail. Abnormal text that
                // is still pending is still sent.
                SendResultMail(bLine, bResult, !IsStopRequest(bLine));
                SSCommon.WriteLog("Info::Parent::" + MethodBase.GetCurrentMethod().Name + "::Line=[" + bLine + "] Automatic=[" + bAutomatic + "] Result=[" + bResult + "]");
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
            finally
            {
                // Only START moves to END. A CLOSE_REQUEST status set while the run was going is
                // left in place.
                if (SupervisionFlg.THREAD_STATUS.START == GetWatchStatus(bLine))
                {
                    SetWatchStatus(bLine, SupervisionFlg.THREAD_STATUS.END);
                }
                // 閉じる要求で数えずに終わった端末があると終了イベントが来ないので、一覧はここでも表示し直す
                SetWatchMsgEvent(bLine ? m_hLineMsgDispStaEvent : SSCommon.g_hTroubleMsgDispStaEvent);
            }
        }

        /// <summary>
        /// 監視を止める指示（画面の終了、StopAbnormalOverWatch / StopAutomaticOverWatch）が出ているか
        /// </summary>
        /// <param name="bLine">true:回線故障監視 / false:機器障害監視</param>
        private bool IsStopRequest(bool bLine)
        {
            int iError;
            // Waiting with timeout 0 only polls. Return 0 means the close event is signaled, and
            // since it is manual-reset the poll does not clear it for the other threads.
            return SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST == GetWatchStatus(bLine) ||
                0 == Win32Api.WaitForMultipleObjects(new[] { bLine ? SSCommon.g_hLineAutoCloseEvent : SSCommon.g_hTroubleAutoCloseEvent }, false, 0, out iError);
        }

        /// <summary>
        /// 監視の終わりに、まとめる件数に届かず残った異常メールを送る。異常が無ければ（止めずに終わった時）正常メールを送る。
        /// </summary>
        /// <param name="bLine">true:回線故障監視 / false:機器障害監視</param>
        /// <param name="bResult">true:異常なし / false:異常あり</param>
        /// <param name="bNormalMail">異常が無い時に正常メールを送るか</param>
        private void SendResultMail(bool bLine, bool bResult, bool bNormalMail)
        {
            lock (GetAddDataLock(bLine))
            {
                // If mail is off, nothing is sent. With no abnormal terminal, a normal mail goes
                // out only when bNormalMail is true. With abnormal terminals, mail goes out only
                // if text is still pending: with a join count of 5 and 7 faults, the fifth already
                // sent a batch and the last 2 go here, while exactly 5 faults leave nothing to
                // send.
                if ((bLine ? g_sLineOverwatchThreadData : g_sTroubleOverwatchThreadData).bMailSend &&
                    (bResult ? bNormalMail : 0 != (bLine ? m_SendLineMailCount : m_SendTroubleMailCount)))
                {
                    SendWatchMail(bLine, bResult);
                }
            }
        }

        /// <summary>
        /// 作業ファイルに溜まった端末の本文に見出しを付けて監視結果メールを送り（別スレッド m_ThreadMailLine / m_ThreadMailTrouble）、
        /// 作業ファイルと件数を戻す。GetAddDataLock のロックの中で呼ぶ。
        /// </summary>
        /// <param name="bLine">true:回線故障監視 / false:機器障害監視</param>
        /// <param name="bResult">true:正常 / false:異常あり</param>
        private void SendWatchMail(bool bLine, bool bResult)
        {
            string strMailFile = SSCommon.CreateMailWorkFileName(bLine);
            // The header carries the run's start time. Each batch mailed in one run therefore has
            // the same header time.
            string strMailBody = SSCommon.CreateMailHeaderMsg(bLine,
                SSCommon.GetDateTimeString(bLine ? SupervisionFlg.LineWatchStartDateTime : SupervisionFlg.TroubleWatchStartDateTime), bResult);
            // Deleting the file after reading lets the next batch of the same run start from an
            // empty file.
            if (File.Exists(strMailFile))
            {
                strMailBody += SSCommon.StreamFileRead(strMailFile);
                File.Delete(strMailFile);
            }
            string strTitle = bLine ? (bResult ? LanguageData.MailSendTitleLineNormal : LanguageData.MailSendTitleLineAbnormal)
                : (bResult ? LanguageData.MailSendTitleTroubleNormal : LanguageData.MailSendTitleTroubleAbnormal);
            // Each send runs on its own thread and gets its data as object[] { bResult, body,
            // title }. The field keeps only the latest mail thread.
            Thread thread = new Thread(new ParameterizedThreadStart(new SMTPCommon(bLine ? g_sLineOverwatchThreadData : g_sTroubleOverwatchThreadData).ResultMailSendThread));
            thread.Start(new object[] { bResult, strMailBody, strTitle });
            if (bLine)
            {
                m_ThreadMailLine = thread;
                m_SendLineMailCount = 0;
            }
            else
            {
                m_ThreadMailTrouble = thread;
                m_SendTroubleMailCount = 0;
            }
        }

        /// <summary>
        /// 回線故障監視用、一端末毎の確認スレッド処理：Ping（IsPingAnswered）を送り、
        /// 応答があれば回線正常、無ければ回線異常（結果種別 c）とする。結果を LineAbnormalList に入れ、記録ファイル
        /// （LineLog）に1行（機器障害監視と同じ13項目）書き、異常は溜めてメールにし、ポップアップ・一覧の表示を知らせる。
        /// </summary>
        /// <param name="state">回線故障監視対象端末番号</param>
        public void CheckLineOneTermThread(object state)
        {
            try
            {
                // The terminal number is the string passed to thread.Start by OverWatch.
                AbnormalDataList terminalData = new AbnormalDataList { TerminalNumber = SSCommon.TryParseString(state) };
                // Missing terminal or field keys throw here. The catch block then still counts the
                // terminal as finished, so the end event can fire.
                Dictionary<string, string> data = MainDataList.TerminalList[terminalData.TerminalNumber].TerminalData;
                string strNodeNo = data["BI_NODE_NO"];
                string strTerminalName = data["BI_DEVICE_NAME"];
                bool bIPv4 = SSConst.VALUE_IPV4 == MainDataList.SystemData.Transmission;
                terminalData.IPAddress = data[bIPv4 ? "NE_IPV4_SRC_ADDR" : "NE_IPV6_SRC_ADDR"];
                // 通信方式の IP を使わない端末には送らない（機器障害監視と同じく通信不可）
                terminalData.Success = (bIPv4 ? "2" : "1") != data["NE_IP_VERSION"] && IsPingAnswered(terminalData.IPAddress);
                terminalData.ResultType = terminalData.Success ? string.Empty : SSConst.ABNORMAL_WATCH_COMMUNICATIONFAILURE;
                // The record has 13 fields joined with SEPARATOR_DATA. The two empty fields keep
                // the same layout as the trouble watch's records.
                string strRecord = string.Join(SSConst.SEPARATOR_DATA, SSCommon.GetMsgDateTimeStringJpn(DateTime.Now),
                    SupervisionFlg.LineThreadType ? SSConst.ABNORMAL_WATCH_AUTOMATIC : SSConst.ABNORMAL_WATCH_WATCH_MANUAL, strNodeNo, strTerminalName,
                    data["BI_LOCATION"], data["BI_DEVICE_TYPE"], terminalData.IPAddress,
                    terminalData.Success ? SSConst.ABNORMAL_WATCH_STATUS_OK : SSConst.ABNORMAL_WATCH_STATUS_NG, string.Empty, string.Empty,
                    terminalData.ResultType, data["BI_TOU_NO_CD"], data["BI_ROOM_NO_CD"]);
                lock (m_lockAddLineDataObject)
                {
                    // A terminal that is already in the list keeps its first entry. Without this
                    // check, Add would throw on the duplicate key.
                    if (!MainDataList.LineAbnormalList.ContainsKey(terminalData.TerminalNumber))
                    {
                        MainDataList.LineAbnormalList.Add(terminalData.TerminalNumber, terminalData);
                    }
                    // Counting under the lock makes FinishCount reach AllCount in exactly one
                    // worker, and that worker sends the end event.
                    SupervisionFlg.LineWatchFinishCount++;
                    if (!terminalData.Success)
                    {
                        SupervisionFlg.blnLineOverWatchResult = false;
                        SupervisionFlg.LineAbnormalTermCount++;
                        // The abnormal text is appended to the work file. When the pending count
                        // reaches iMailJoinCountLine (for example 5), the batch is mailed at once
                        // and the count restarts at 0.
                        if (g_sLineOverwatchThreadData.bMailSend)
                        {
                            SSCommon.CreateMailAbnormalMsg(SSCommon.CreateMailWorkFileName(true), data["BI_TOU_NO_CD"], data["BI_ROOM_NO_CD"], strNodeNo, strTerminalName,
                                LanguageData.MailAbnormalPart + LanguageData.MailOpenParentheses + StatusCommon.OverWatchCommunicationFailure + LanguageData.MailCloseParenthesed);
                            if (++m_SendLineMailCount >= MainDataList.SupervisionReadOnly.iMailJoinCountLine)
                            {
                                SendWatchMail(true, false);
                            }
                        }
                        // バックグラウンドでは異常ごとにバルーン、通常は一巡に1回（閉じるまで）ポップアップ
                        if (SupervisionFlg.Background || (g_sLineOverwatchThreadData.bPopupShow && !SupervisionFlg.PopupMsgLine))
                        {
                            // This shared field is read later by the message thread. If several
                            // faults signal before it wakes, the auto-reset event gives one popup
                            // that names the last terminal written.
                            strLineAbnormalNode = strTerminalName;
                            if (!SupervisionFlg.Background)
                            {
                                SupervisionFlg.PopupMsgLine = true;
                            }
                            SetWatchMsgEvent(m_hLineMsgStartEvent);
                        }
                    }
                    // The log is written inside the lock, so record order in the file matches the
                    // finish order.
                    Logger.Instance.log(SSCommon.CreateLineOverWatchRecordFileName(DateTime.Now), strRecord);
                    // 最後の端末（ロックの中で数えるので1台だけ）が終了を知らせる
                    SetWatchMsgEvent(SupervisionFlg.LineWatchFinishCount < SupervisionFlg.LineWatchAllCount ? m_hLineMsgDispStaEvent : m_hLineMsgEndEvent);
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // 例外で終わった端末も終了に数え、最後の端末なら終了を知らせる
                lock (m_lockAddLineDataObject)
                {
                    // The counting here keeps the end event reachable when a worker fails.
                    SupervisionFlg.LineWatchFinishCount++;
                    if (SupervisionFlg.LineWatchFinishCount >= SupervisionFlg.LineWatchAllCount)
                    {
                        SetWatchMsgEvent(m_hLineMsgEndEvent);
                    }
                }
            }
            finally
            {
                lock (m_lockAddLineDataObject)
                {
                    // The decrement is in finally, so it also runs after an exception. It matches
                    // the increment OverWatch made before starting this thread.
                    SupervisionFlg.LineWatchThreadCount--;
                }
            }
        }

        /// <summary>
        /// 端末の回線の確認：Ping を最大 LINE_WATCH_PING_RETRY_COUNT 回（1回 LINE_WATCH_PING_TIMEOUT ミリ秒）送り、応答が来れば true
        /// （経路が無い時などの送信エラーは応答なしと同じ）
        /// </summary>
        private static bool IsPingAnswered(string strIpAddress)
        {
            using (Ping ping = new Ping())
            {
                // A retry count of 0 or less sends no ping and returns false. The worst-case wait
                // is count × timeout, for example 3 × 1000 ms = 3 s.
                for (int i = 0; i < MainDataList.SupervisionReadOnly.iLineWatchPingRetryCount; i++)
                {
                    try
                    {
                        // Any status other than Success, such as TimedOut, counts as no answer and
                        // moves on to the next try.
                        if (IPStatus.Success == ping.Send(strIpAddress, MainDataList.SupervisionReadOnly.iLineWatchPingTimeout).Status)
                        {
                            return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::IPAddress=[" + strIpAddress + "] " + ex.Message);
                    }
                }
            }
            // All tries failed or threw. The exceptions were logged and not rethrown.
            return false;
        }

        /// <summary>
        /// 0x0118 の応答がログファイルを示す時、端末のログを SFTP で Log_OfUser\&lt;端末番号&gt; に取得する（失敗はログに残すだけ）
        /// </summary>
        /// <param name="terminalData">監視中の端末</param>
        /// <param name="strTroubleResult">応答（0118、ログファイル名、FTPユーザ、FTPパスワード（Base64）、…）</param>
        private void DownloadTroubleLog(AbnormalDataList terminalData, string[] strTroubleResult)
        {
            // At least four fields are needed, because the user name and password are read from
            // indices 2 and 3.
            if (strTroubleResult.Length < 4 || "0118" != strTroubleResult[0] || string.IsNullOrEmpty(strTroubleResult[1]))
            {
                return;
            }
            try
            {
                // The terminal's IP address from this watch is the host to download from. A false
                // return is logged, and the method does not retry.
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
            // The cycle value is returned unchanged apart from a floor of 1, so 0 or a negative
            // setting becomes 1.
            if (ConfigurationData.WATCH_TYPE_CYCLE == (bLine ? config.LineWatchType : config.TroubleWatchType))
            {
                // The key ends in "2" for the trouble watch and has no suffix for the line watch.
                return Math.Max(1, SSCommon.TryParseInt32(config.GetValue(SSConst.KEY_WO_CYCLE_TIMER + strKeyEnd)));
            }
            DateTime now = DateTime.Now;
            int iDay = SSCommon.TryParseInt32(config.GetValue(ConfigurationData.KEY_WO_WATCH_DAY + strKeyEnd));
            // Adding 7 before the last % 7 turns C#'s negative remainder into 0..6 days ahead
            // (Sunday is 0). For example, on Friday (5) with a setting of Monday (1): (1 − 5) % 7
            // = −4, then +7 gives 3, then % 7 gives 3, so Monday.
            DateTime next = now.Date.AddDays(((iDay - (int)now.DayOfWeek) % 7 + 7) % 7)
                .AddHours(SSCommon.TryParseInt32(config.GetValue(ConfigurationData.KEY_WO_WATCH_HOUR + strKeyEnd)))
                .AddMinutes(SSCommon.TryParseInt32(config.GetValue(ConfigurationData.KEY_WO_WATCH_MINUTE + strKeyEnd)));
            // If the target day is today but the time has passed, or is exactly now, the run moves
            // to next week. For example, Monday 10:00 with a 09:30 setting gives next Monday
            // 09:30.
            if (next <= now)
            {
                next = next.AddDays(7);
            }
            return (next - now).TotalMilliseconds;
        }

        /// <summary>
        /// 回線故障監視・機器障害監視のメッセージスレッド：CheckLineOneTermThread / CheckTroubleOneTermThread・SMTPCommon の知らせる
        /// イベントを待ち、異常のポップアップ（バックグラウンドでは通知領域のバルーン）、一覧の表示、終了のポップアップ、
        /// メール送信エラー（機器障害監視のスレッドが出す）を出す
        /// </summary>
        /// <param name="bLine">true:回線故障監視 / false:機器障害監視</param>
        private void WatchMsgThread(bool bLine)
        {
            // The line array has three handles and the trouble array four, so case 3 (mail error)
            // only occurs on the trouble thread.
            IntPtr[] handles = bLine ? new[] { m_hLineMsgStartEvent, m_hLineMsgDispStaEvent, m_hLineMsgEndEvent }
                : new[] { SSCommon.g_hTroubleMsgStartEvent, SSCommon.g_hTroubleMsgDispStaEvent, SSCommon.g_hTroubleMsgEndEvent, SSCommon.g_hExceptionMsgEvent };
            string strTitle = bLine ? MessageCommon.MsgLineWatch : MessageCommon.MsgTroubleWatch;
            // The 1000 ms wait timeout lets the loop recheck IsDisposed even when no event
            // arrives. On a timeout the result matches no case and the loop waits again.
            while (!IsDisposed)
            {
                try
                {
                    int iError;
                    // The return value is the index of the signaled handle in the array, because
                    // the wait is for any one handle.
                    switch (Win32Api.WaitForMultipleObjects(handles, false, MSG_THREAD_WAIT_TIME, out iError))
                    {
                        case 0:
                            // The node name is read when the event is handled, not when it was
                            // set.
                            string strMessage = bLine ? MessageCommon.MsgErrOverWatchDetectLine + Environment.NewLine + strLineAbnormalNode
                                : MessageCommon.MsgErrOverWatchDetectTrouble + Environment.NewLine + strTroubleAbnormalNode;
                            if (SupervisionFlg.Background)
                            {
                                // BeginInvoke runs the work on the UI thread. If it throws, for
                                // example while the form is closing, the catch below logs it and
                                // the loop continues.
                                BeginInvoke((MethodInvoker)(() => notifyIcon1.ShowBalloonTip(MainDataList.SupervisionReadOnly.iBalloonShowTime, strTitle, strMessage, ToolTipIcon.Warning)));
                            }
                            else if (bLine)
                            {
                                BeginInvoke(new ShowLineWatchDelegate(ShowWatchMessage), MessageType.LineWatchAbnormal, strMessage);
                            }
                            else
                            {
                                BeginInvoke(new ShowTroubleWatchDelegate(ShowWatchMessage), MessageType.TroubleWatchAbnormal, strMessage);
                            }
                            break;
                        case 1:
                            BeginInvoke((MethodInvoker)(() => RefreshWatchResult(bLine)));
                            break;
                        case 2:
                            BeginInvoke((MethodInvoker)(() => RefreshWatchResult(bLine)));
                            // The list is refreshed on every end event. The finish popup appears
                            // only when popups are on and the app is not in the background.
                            if (!(bLine ? g_sLineOverwatchThreadData : g_sTroubleOverwatchThreadData).bPopupShow || SupervisionFlg.Background)
                            {
                                break;
                            }
                            if (bLine)
                            {
                                BeginInvoke(new ShowLineWatchFinishDelegate(ShowWatchMessage), MessageType.LineWatchEnd,
                                    (SupervisionFlg.LineThreadType ? MessageCommon.MsgOverWatchLineAutomaticFinish : MessageCommon.MsgOverWatchLineManualFinish) +
                                    Environment.NewLine + (0 == SupervisionFlg.LineAbnormalTermCount ? MessageCommon.MsgOverWatchNormal : MessageCommon.MsgOverWatchAbnormal));
                            }
                            else
                            {
                                BeginInvoke(new ShowTroubleWatchFinishDelegate(ShowWatchMessage), MessageType.TroubleWatchEnd,
                                    (SupervisionFlg.TroubleThreadType ? MessageCommon.MsgOverWatchTroubleAutomaticFinish : MessageCommon.MsgOverWatchTroubleManualFinish) +
                                    Environment.NewLine + (0 == SupervisionFlg.TroubleAbnormalTermCount ? MessageCommon.MsgOverWatchNormal : MessageCommon.MsgOverWatchAbnormal));
                            }
                            break;
                        case 3:
                            // 表示したエラーは消す（次の送信のエラーだけを次に表示する）
                            string strMailError = SSCommon.g_strMailSendErrMessageBox;
                            // The message is read, then cleared, so each mail error is shown once.
                            // An empty message shows nothing.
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
        private static void SetWatchMsgEvent(IntPtr hEvent)
        {
            int iError;
            // A zero handle is skipped without a log entry. A failed SetEvent is logged with its
            // Win32 error code.
            if (IntPtr.Zero != hEvent && !Win32Api.SetEvent(hEvent, out iError))
            {
                SSCommon.WriteLog("Error::Parent::SetWatchMsgEvent GetLastWin32Error=[" + iError + "]");
            }
        }

        /// <summary>
        /// 回線故障監視・機器障害監視の最後の結果（MainDataList.LineAbnormalList / TroubleAbnormalList）の写し。監視スレッドの追加と同じロックで取る。
        /// </summary>
        /// <param name="bLine">true:回線故障監視 / false:機器障害監視</param>
        public Dictionary<string, AbnormalDataList> GetAbnormalList(bool bLine)
        {
            lock (GetAddDataLock(bLine))
            {
                // The copy lets callers enumerate the entries without holding the lock while
                // workers keep adding.
                return new Dictionary<string, AbnormalDataList>(bLine ? MainDataList.LineAbnormalList : MainDataList.TroubleAbnormalList);
            }
        }

        /// <summary>
        /// 表示中の異常監視画面に回線故障監視・機器障害監視の結果を表示し直す（UIスレッドで実行する）
        /// </summary>
        /// <param name="bLine">true:回線故障監視 / false:機器障害監視</param>
        private void RefreshWatchResult(bool bLine)
        {
            // The as cast gives null when the personal screen is not the abnormal watch screen,
            // and then nothing is refreshed.
            AbnormalOverwatch screen = m_PersonalForm as AbnormalOverwatch;
            if (screen != null && !screen.IsDisposed)
            {
                screen.ShowWatchResult(bLine);
            }
        }

        /// <summary>
        /// 監視のポップアップ（m_MsgForm、閉じるまで残る）を表示する。開いている時はそのメッセージに書き足す。（UIスレッドで実行する）
        /// </summary>
        /// <param name="msgType">メッセージ種別</param>
        /// <param name="strMessage">メッセージ</param>
        private void ShowWatchMessage(MessageType msgType, string strMessage)
        {
            // Only one watch popup exists at a time. Later messages are appended after a blank
            // line and the open popup is brought to the front.
            if (m_MsgForm != null && !m_MsgForm.IsDisposed)
            {
                // The lookup depends on the Name "txtMessage" that is given below when the popup
                // is built.
                TextBox message = (TextBox)m_MsgForm.Controls["txtMessage"];
                message.AppendText(Environment.NewLine + Environment.NewLine + strMessage);
                m_MsgForm.Activate();
                return;
            }
            Form form = new Form
            {
                Text = MessageType.ExceptionOccurrence == msgType ? SSConstLanguage.LanguageData.CmnMessageCaption
                    : (MessageType.LineWatchAbnormal == msgType || MessageType.LineWatchEnd == msgType) ? MessageCommon.MsgLineWatch : MessageCommon.MsgTroubleWatch,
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
            // End messages get the information icon. Abnormal and error messages get the warning
            // icon.
            icon.Image = (MessageType.TroubleWatchEnd == msgType || MessageType.LineWatchEnd == msgType ? SystemIcons.Information : SystemIcons.Warning).ToBitmap();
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
                // The field is cleared only if it still points to this form, so it is not cleared
                // when it already refers to a different popup.
                if (m_MsgForm == form)
                {
                    m_MsgForm = null;
                }
                // Both flags are cleared whatever the popup showed, so the next fault of either
                // watch can open a popup again.
                SupervisionFlg.PopupMsgTrouble = false;
                SupervisionFlg.PopupMsgLine = false;
            };
            m_MsgForm = form;
            // Show is non-modal, so the UI thread keeps running and later BeginInvoke calls can
            // add to this popup.
            form.Show();
            ok.Focus();
        }
    }
}
