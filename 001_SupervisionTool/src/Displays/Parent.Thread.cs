/*
 * Checks one monitored terminal for device trouble on each call and reports the result;
 * AutomaticWatch starts the two long-running watch threads. CheckTroubleOneTermThread reads the
 * terminal's settings from MainDataList and picks a confirm message by the device type's product
 * code. It sends the message with retries through NetworkCommon and turns the reply into per-part
 * result codes ("1" normal, "2" abnormal, "3" invalid) and mail detail text. Under
 * m_lockAddTroubleDataObject it then batches abnormal mail, stores the result in
 * TroubleAbnormalList, updates the SupervisionFlg counters, signals the display and end events,
 * and writes one log record.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SupervisionTool.Commons;
using static SupervisionTool.Commons.SSConstLanguage;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Displays;
using SupervisionTool.Forms;
using SupervisionTool.Transmissions;

namespace SupervisionTool.Displays
{
    /// <summary>
    /// 画面クラス
    /// </summary>
    public partial class Parent : ParentDisplay
    {
        /// <summary>
        /// 機器障害常時監視用、一端末毎の確認内容スレッド処理
        /// 
        /// 以下の内容を元に故障の有無を確認します
        /// 警報確認要求/故障状態確認(No4,5)
        /// 
        /// </summary>
        /// <param name="state">機器障害常時監視対象端末Node番号</param>
        public void CheckTroubleOneTermThread(Object state)
        {
            // Runs once per terminal, with state holding the terminal number. Every exit passes
            // through finally, so TroubleWatchThreadCount always drops by one. An exception counts
            // the terminal as finished, so the finish count can still reach the total and the
            // last terminal signals the end.
            try
            {
                // [2013/12/27]画面が閉じられようとしているときは、何も処理しない
                if (SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST == SupervisionFlg.TroubleThreadStatus ||
                    SupervisionFlg.THREAD_STATUS.END == SupervisionFlg.TroubleThreadStatus)
                {
                    // Returning here skips the finish count and the result entry. A terminal that
                    // sees a close or end request therefore adds nothing to TroubleAbnormalList
                    // and never raises the end event itself.
                    return;
                }

                // Collects this terminal's result. It is stored in TroubleAbnormalList later and
                // is also the object DownloadTroubleLog receives.
                AbnormalDataList terminalData = new AbnormalDataList();

                // The thread state object is turned into the string key used both for TerminalList
                // here and for TroubleAbnormalList when the result is stored.
                terminalData.TerminalNumber = SSCommon.TryParseString(state);

                string fileFullName = string.Empty;

                // Every terminal setting below is read from this entry's TerminalData by column
                // name, so each of those columns must be present for the terminal.
                TerminalDataList data = MainDataList.TerminalList[terminalData.TerminalNumber];

                // ログデータ用のStringBuilderを作成
                StringBuilder sbLogMessage = new StringBuilder();
                // The timestamp is written now and rewritten whenever a reply is classified or the
                // check times out. The log record therefore carries the time the outcome was
                // decided, where one was reached.
                sbLogMessage.Append(SSCommon.GetMsgDateTimeStringJpn(DateTime.Now));

                // Stays empty until the thread type is checked below and becomes the first field
                // after the timestamp in the log record.
                string strCheckKind = string.Empty;

                string strNodeNo = data.TerminalData["BI_NODE_NO"];
                string strTerminalName = data.TerminalData["BI_DEVICE_NAME"];
                string strInstallationLocation = data.TerminalData["BI_LOCATION"];
                string strTerminalType = data.TerminalData["BI_DEVICE_TYPE"];
                // These five strings fill the result fields of the log record. Any that no branch
                // sets are written as empty fields.
                string strResultKind = string.Empty;
                string strResultType = string.Empty;
                string strStatusCode = string.Empty;
                string strErrorBit = string.Empty;
                string strResultDetail = string.Empty;
                // Set once a reply has been fully classified. It is the only way a pass that got a
                // reply ends the retry loop, apart from a close request.
                bool bFinishThread = false;
                // The two location codes read here go into the abnormal mail body and are also the
                // last two fields of the log record.
                string strTouNoCD = data.TerminalData["BI_TOU_NO_CD"];
                string strRoomNoCD = data.TerminalData["BI_ROOM_NO_CD"];

                // "B" or "A" is written into the log record so the two kinds of check, told apart
                // by TroubleThreadType, can be distinguished there.
                if (SupervisionFlg.TroubleThreadType == true)
                {
                    // 排他
                    strCheckKind = "B";
                }
                else
                {
                    // 定期警報確認
                    strCheckKind = "A";
                }

                // Starts as success. The IP version check below can clear it, and then no request
                // is sent at all.
                terminalData.Success = true;

                // The address comes from the column matching the configured transmission. A
                // terminal whose NE_IP_VERSION names only the other protocol is marked failed
                // without any network traffic.
                if ("IPv4" == MainDataList.SystemData.Transmission)
                {
                    terminalData.IPAddress = data.TerminalData["NE_IPV4_SRC_ADDR"];

                    // Only Success is cleared here. ResultType is still set to "c" later, in the
                    // branch taken when Success is false, so both protocol cases end the same way.
                    if ("2" == data.TerminalData["NE_IP_VERSION"])
                        terminalData.Success = false;
                }
                else
                {
                    terminalData.IPAddress = data.TerminalData["NE_IPV6_SRC_ADDR"];

                    // Version "1" under a non-IPv4 transmission is the mirror case of version "2"
                    // under IPv4.
                    if ("1" == data.TerminalData["NE_IP_VERSION"])
                    {
                        terminalData.Success = false;
                        terminalData.ResultType = "c";
                    }
                }

                // ターミナル情報設定
                // IPをサポートしていない機器の場合は、ステータスが「ネットワーク異常」で保存
                if (terminalData.Success)
                {
                    // レスポンス受信できるまでループ
                    int retryCount = MainDataList.SupervisionReadOnly.iTcpConnectRetryCount;
                    // Cleared only by an error return or by running out of attempts. It decides
                    // between the timeout result and the log download after the loop.
                    bool bResultOK = true;
                    // An empty array means no usable reply yet, and the loop keeps retrying while
                    // it stays empty.
                    String[] strTroubleResult = new String[0];
                    NetworkCommon commons = new NetworkCommon();
                    // Stays null for any product code other than "0", "1" or "2". For such a code
                    // no confirm call is made in the loop either.
                    byte[] bytConfirmMessage = null;
                    // [2013/03/24]ウォッチング対象機器追加
                    // 対象機器のみ、コマンドを送信する。
                    if ("0" == MainDataList.DeviceTypes[strTerminalType].ProductCode)
                    {
                        // Product code "0" uses the warning confirm message. Codes "1" and "2"
                        // share the breakdown confirm result message built below.
                        bytConfirmMessage = commons.CreateWarningConfMsg(strNodeNo);
                    }
                    if ("1" == MainDataList.DeviceTypes[strTerminalType].ProductCode ||
                        "2" == MainDataList.DeviceTypes[strTerminalType].ProductCode)
                    {
                        bytConfirmMessage = commons.CreateBreakdownConfirmResultMsg(strNodeNo);
                    }
                    // [2013/05/01]ターミナル障害情報のリトライ処理追加
                    int i = 0;
                    // If no product-code branch below calls the device, iRet keeps this value. The
                    // terminal then ends with bResultOK false: through the error-return break if
                    // this value is nonzero, or otherwise by retrying with an empty reply until
                    // the attempts run out.
                    int iRet = (int)TransConst.Retver.WARNING_ERROR;
                    // i outlives the loop and equals retryCount only when every attempt ran
                    // without a break. For example, with retryCount 3 and three empty replies, i
                    // ends at 3 and the check after the loop reports a timeout. With retryCount 0
                    // the loop never runs and the result is a timeout at once.
                    for (i = 0; i < retryCount; i++)
                    {
                        // [2013/12/27]スレッドキャンセル時、抜ける！
                        if (SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST == SupervisionFlg.TroubleThreadStatus)
                        {
                            // Breaking here leaves bResultOK as it was and i below retryCount, so
                            // the timeout block after the loop is not entered.
                            break;
                        }
                        if ("0" == MainDataList.DeviceTypes[strTerminalType].ProductCode)
                        {
                            // The attempt index i is passed along with the message type that
                            // matches the product code. The reply fields come back through
                            // strTroubleResult.
                            iRet = commons.ConfirmTcpTroubleAbnormal(terminalData.IPAddress, bytConfirmMessage, TransConst.MessageType.WarningConfirm, ref strTroubleResult, i);
                        }
                        if ("1" == MainDataList.DeviceTypes[strTerminalType].ProductCode)
                        {
                            // Codes "1" and "2" make the same call with the breakdown confirm
                            // result type. Only one of the three branches can match a given code.
                            iRet = commons.ConfirmTcpTroubleAbnormal(terminalData.IPAddress, bytConfirmMessage, TransConst.MessageType.BreakdownConfirmResult, ref strTroubleResult, i);
                        }
                        if ("2" == MainDataList.DeviceTypes[strTerminalType].ProductCode)
                        {
                            iRet = commons.ConfirmTcpTroubleAbnormal(terminalData.IPAddress, bytConfirmMessage, TransConst.MessageType.BreakdownConfirmResult, ref strTroubleResult, i);
                        }
                        // A zero return with an empty array counts as no connection and retries.
                        // Any other return that is not the error return also falls through to the
                        // next attempt.
                        if (iRet == 0)
                        {
                            // レスポンス数が０はコネクション確立できていなかったら
                            if (strTroubleResult.Length == 0)
                            {
                                // 再送信するため処理しない
                                continue;
                            }

                            // ログデータ用のStringBuilderを作成
                            sbLogMessage.Clear();
                            // Restamps the log record with the time this reply is handled.
                            sbLogMessage.Append(SSCommon.GetMsgDateTimeStringJpn(DateTime.Now));

                            // The first reply field is compared as text. The values "0001", "0002"
                            // and "0003" take the abnormal branch for every product code, before
                            // any per-device handling.
                            string strStatusResult = strTroubleResult[0];

                            if (strStatusResult == "0002" ||
                                strStatusResult == "0001" ||
                                strStatusResult == "0003")
                            {
                                // 異常の場合
                                strResultKind = "2";//異常
                                // Result type "b" is used only for these three status values. The
                                // per-part trouble fields are left as the new result object holds
                                // them.
                                strResultType = "b";
                                strResultDetail = "b";
                                // The detail text is rebuilt from the language data and names the
                                // program part inside parentheses.
                                strResultDetail = LanguageData.MailAbnormalPart;              // 異常部位
                                strResultDetail = strResultDetail + LanguageData.MailOpenParentheses + LanguageData.MailProgram + LanguageData.MailCloseParenthesed;                      // プログラム
                                terminalData.Success = false;
                                terminalData.ResultType = "b";
                                // Finishing here stops the retry loop at the end of this pass.
                                bFinishThread = true;
                            }
                            else
                            {
                                // For product code "0", the second reply field holds an error
                                // value. Any value other than TransConst.Err.Normal, or a reply
                                // with fewer than two fields, marks the whole terminal abnormal.
                                if ("0" == MainDataList.DeviceTypes[strTerminalType].ProductCode)
                                {
                                    // DLD V21/V100の場合
                                    if (strTroubleResult.Length >= 2)
                                    {
                                        // エラー情報を取得
                                        int iData = SSCommon.TryParseInt32(strTroubleResult[1]);

                                        // strStatusCode is filled for any reply with two or more
                                        // fields, normal or not, so it shows in the log record.
                                        // The short-reply branch below leaves it empty.
                                        strStatusCode = SSCommon.TryParseString((ushort)TransConst.Terminal.MasterSlaveUnit);

                                        // The second field goes through SSCommon.TryParseInt32
                                        // before this comparison, so any text it cannot parse ends
                                        // up as whatever value that helper returns.
                                        if (iData == (int)TransConst.Err.Normal)
                                        {
                                            // 正常
                                            strResultKind = "1";//正常
                                            // A normal reply changes only strResultKind and
                                            // Success. The per-part trouble fields keep whatever
                                            // the new AbnormalDataList holds.
                                            terminalData.Success = true;
                                        }
                                        else
                                        {
                                            // ログデータ用のStringBuilderを作成
                                            sbLogMessage.Clear();
                                            sbLogMessage.Append(SSCommon.GetMsgDateTimeStringJpn(DateTime.Now));

                                            // The error case uses a fixed pattern with result type
                                            // "a". The program part gets "2", every other part
                                            // gets "3", and the mail detail names the
                                            // MasterSlaveUnit entry of g_dicTermInfoMessage.
                                            strResultKind = "2";// 異常
                                            strResultType = "a";
                                            strStatusCode = SSCommon.TryParseString((ushort)TransConst.Terminal.MasterSlaveUnit);
                                            strErrorBit = SSCommon.TryParseString((ushort)TransConst.Terminal.MasterSlaveUnit);
                                            strResultDetail = LanguageData.MailAbnormalPart;          // 異常部位
                                            // Indexes g_dicTermInfoMessage directly, so that
                                            // dictionary must contain the MasterSlaveUnit key.
                                            strResultDetail = strResultDetail + LanguageData.MailOpenParentheses + TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.MasterSlaveUnit] + LanguageData.MailCloseParenthesed;

                                            terminalData.Success = false;
                                            terminalData.ResultType = "a";
                                            terminalData.ProgramTrouble = "2";
                                            terminalData.SpeakerMicTrouble = "3";
                                            terminalData.CallButton1Trouble = "3";
                                            terminalData.CallButton2Trouble = "3";
                                            terminalData.CallButton3Trouble = "3";
                                            terminalData.RestorationButton1Trouble = "3";
                                            terminalData.RestorationButton2Trouble = "3";
                                            terminalData.RestorationButton3Trouble = "3";
                                            terminalData.OptionIn1Trouble = "3";
                                            terminalData.OptionIn2Trouble = "3";
                                            terminalData.OptionIn3Trouble = "3";
                                            terminalData.OptionIn4Trouble = "3";
                                            terminalData.OptionIn5Trouble = "3";
                                            terminalData.OptionIn6Trouble = "3";
                                        }
                                    }
                                    else
                                    {
                                        // ログデータ用のStringBuilderを作成
                                        sbLogMessage.Clear();
                                        // A reply with fewer than two fields is handled like an
                                        // error value, except that strStatusCode stays empty in
                                        // the log record.
                                        sbLogMessage.Append(SSCommon.GetMsgDateTimeStringJpn(DateTime.Now));

                                        strResultKind = "2";// 異常
                                        strResultType = "a";
                                        strErrorBit = SSCommon.TryParseString((ushort)TransConst.Terminal.MasterSlaveUnit);
                                        strResultDetail = LanguageData.MailAbnormalPart;          // 異常部位
                                        strResultDetail = strResultDetail + LanguageData.MailOpenParentheses + TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.MasterSlaveUnit] + LanguageData.MailCloseParenthesed;

                                        terminalData.Success = false;
                                        terminalData.ResultType = "a";
                                        terminalData.ProgramTrouble = "2";
                                        terminalData.SpeakerMicTrouble = "3";
                                        terminalData.CallButton1Trouble = "3";
                                        terminalData.CallButton2Trouble = "3";
                                        terminalData.CallButton3Trouble = "3";
                                        terminalData.RestorationButton1Trouble = "3";
                                        terminalData.RestorationButton2Trouble = "3";
                                        terminalData.RestorationButton3Trouble = "3";
                                        terminalData.OptionIn1Trouble = "3";
                                        terminalData.OptionIn2Trouble = "3";
                                        terminalData.OptionIn3Trouble = "3";
                                        terminalData.OptionIn4Trouble = "3";
                                        terminalData.OptionIn5Trouble = "3";
                                        terminalData.OptionIn6Trouble = "3";
                                    }
                                    // Both outcomes for product code "0" finish the loop, so any
                                    // reply with content ends the retries.
                                    bFinishThread = true;
                                    bResultOK = true;
                                }// end of 対応装置=[DLD V21/V100(0)] かつ 応答電文=[応答(1)]
                                // Codes "1" and "2" read the status word from field 4 and the
                                // error bits from field 5, so the reply needs at least six fields.
                                // A shorter array, or text that Convert.ToUInt16 cannot read as a
                                // number from 0 to 65535, throws and is handled by the catch
                                // block.
                                if ("1" == MainDataList.DeviceTypes[strTerminalType].ProductCode ||
                                    "2" == MainDataList.DeviceTypes[strTerminalType].ProductCode)
                                {
                                    // [2014/09/09]IX対応
                                    strStatusCode = strTroubleResult[4];
                                    ushort statusCode = Convert.ToUInt16(strStatusCode);
                                    strErrorBit = strTroubleResult[5];
                                    // The raw text of both fields is kept in strStatusCode and
                                    // strErrorBit for the log record, while the numeric forms
                                    // drive the bit tests.
                                    ushort errorBit = Convert.ToUInt16(strErrorBit);

                                    // エラーがある場合
                                    Boolean unitStatusFlg = false;
                                    // Only the bits in 0x3FFF are checked. For example, an error
                                    // word of 0x4000 masks to 0 and the terminal is reported
                                    // normal, while 0x4001 masks to 0x0001 and takes the abnormal
                                    // path.
                                    if ((errorBit & 0x3FFF) != 0)
                                    {
                                        strResultType = "a";
                                        terminalData.Success = false;
                                        terminalData.ResultType = "a";

                                        // Each key of g_dicTermInfoMessage is used as a mask
                                        // against both words, and the switch below copies the
                                        // resulting code into the matching part field. A key with
                                        // no case in the switch only changes strResultKind.
                                        foreach (var dic in TransConst.g_dicTermInfoMessage.Keys)
                                        {
                                            // For one key K: if both status and error have K, the
                                            // result is "2"; if status has K and error lacks it,
                                            // the result is "1". If status lacks K, the result is
                                            // "3", and an error bit set there is also written to
                                            // the log.
                                            bool bFlg1 = 0 != (statusCode & dic);
                                            unitStatusFlg = 0 != (errorBit & dic);

                                            if (bFlg1)
                                            {
                                                if (unitStatusFlg)
                                                {
                                                    // status異常
                                                    strResultKind = "2";
                                                }
                                                else
                                                {
                                                    // status正常
                                                    strResultKind = "1";
                                                }
                                            }
                                            else
                                            {
                                                // 無効
                                                strResultKind = "3";
                                                // This log entry names the key in four hex digits,
                                                // so a key of 8 prints as 0x0008.
                                                if (unitStatusFlg)
                                                {
                                                    // statusフラグがたっていないエラービットはありえないのでログ出力
                                                    SSCommon.WriteLog("Error::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name +
                                                        " strNodeNo=[" + strNodeNo + "], strDeviceName=[" + strTerminalName + "], errorBit=[0x" + dic.ToString("X4") + "]");
                                                }
                                            }

                                            // strResultKind is reused here as a per-key value. Its
                                            // last value is replaced with "2" once the loop and
                                            // the detail text are done.
                                            switch (dic)
                                            {
                                                case (ushort)TransConst.Terminal.SpeakerMic:
                                                    terminalData.SpeakerMicTrouble = strResultKind;
                                                    break;
                                                case (ushort)TransConst.Terminal.Program1:
                                                    terminalData.ProgramTrouble = strResultKind;
                                                    break;
                                                case (ushort)TransConst.Terminal.CallButton1:
                                                    terminalData.CallButton1Trouble = strResultKind;
                                                    break;
                                                case (ushort)TransConst.Terminal.CallButton2:
                                                    terminalData.CallButton2Trouble = strResultKind;
                                                    break;
                                                case (ushort)TransConst.Terminal.CallButton3:
                                                    terminalData.CallButton3Trouble = strResultKind;
                                                    break;
                                                case (ushort)TransConst.Terminal.RestorationButton1:
                                                    terminalData.RestorationButton1Trouble = strResultKind;
                                                    break;
                                                case (ushort)TransConst.Terminal.RestorationButton2:
                                                    terminalData.RestorationButton2Trouble = strResultKind;
                                                    break;
                                                case (ushort)TransConst.Terminal.RestorationButton3:
                                                    terminalData.RestorationButton3Trouble = strResultKind;
                                                    break;
                                                case (ushort)TransConst.Terminal.OptionIn1:
                                                    terminalData.OptionIn1Trouble = strResultKind;
                                                    break;
                                                case (ushort)TransConst.Terminal.OptionIn2:
                                                    terminalData.OptionIn2Trouble = strResultKind;
                                                    break;
                                                case (ushort)TransConst.Terminal.OptionIn3:
                                                    terminalData.OptionIn3Trouble = strResultKind;
                                                    break;
                                                case (ushort)TransConst.Terminal.OptionIn4:
                                                    terminalData.OptionIn4Trouble = strResultKind;
                                                    break;
                                                case (ushort)TransConst.Terminal.OptionIn5:
                                                    terminalData.OptionIn5Trouble = strResultKind;
                                                    break;
                                                case (ushort)TransConst.Terminal.OptionIn6:
                                                    terminalData.OptionIn6Trouble = strResultKind;
                                                    break;
                                            }

                                        }

                                        // メール送信内容、ターミナル障害ステータス埋め込み処理
                                        if (terminalData.ProgramTrouble.Equals("2"))
                                        {
                                            // The detail text lists each part whose code is "2",
                                            // in a fixed order starting with the program part and
                                            // one line per part. The program part comes first, so
                                            // it needs no separator.
                                            strResultDetail = LanguageData.MailAbnormalPart +
                                                                LanguageData.MailOpenParentheses +
                                                                TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.Program1] +
                                                                LanguageData.MailCloseParenthesed;
                                        }
                                        // Each following part adds a newline only when text
                                        // already exists, so no blank line appears whichever parts
                                        // are abnormal.
                                        if (terminalData.SpeakerMicTrouble.Equals("2"))
                                        {
                                            if (!string.IsNullOrEmpty(strResultDetail))
                                            {
                                                strResultDetail += Environment.NewLine;
                                            }
                                            strResultDetail = strResultDetail +
                                                                LanguageData.MailAbnormalPart +
                                                                LanguageData.MailOpenParentheses +
                                                                TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.SpeakerMic] +
                                                                LanguageData.MailCloseParenthesed;
                                        }
                                        if (terminalData.CallButton1Trouble.Equals("2"))
                                        {
                                            if (!string.IsNullOrEmpty(strResultDetail))
                                            {
                                                strResultDetail += Environment.NewLine;
                                            }
                                            strResultDetail = strResultDetail +
                                                                LanguageData.MailAbnormalPart +
                                                                LanguageData.MailOpenParentheses +
                                                                TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.CallButton1] +
                                                                LanguageData.MailCloseParenthesed;
                                        }
                                        if (terminalData.CallButton2Trouble.Equals("2"))
                                        {
                                            if (!string.IsNullOrEmpty(strResultDetail))
                                            {
                                                strResultDetail += Environment.NewLine;
                                            }
                                            strResultDetail = strResultDetail +
                                                                LanguageData.MailAbnormalPart +
                                                                LanguageData.MailOpenParentheses +
                                                                TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.CallButton2] +
                                                                LanguageData.MailCloseParenthesed;
                                        }
                                        if (terminalData.CallButton3Trouble.Equals("2"))
                                        {
                                            if (!string.IsNullOrEmpty(strResultDetail))
                                            {
                                                strResultDetail += Environment.NewLine;
                                            }
                                            strResultDetail = strResultDetail +
                                                                LanguageData.MailAbnormalPart +
                                                                LanguageData.MailOpenParentheses +
                                                                TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.CallButton3] +
                                                                LanguageData.MailCloseParenthesed;
                                        }
                                        // The restoration buttons follow the call buttons,
                                        // numbered 1 to 3.
                                        if (terminalData.RestorationButton1Trouble.Equals("2"))
                                        {
                                            if (!string.IsNullOrEmpty(strResultDetail))
                                            {
                                                strResultDetail += Environment.NewLine;
                                            }
                                            strResultDetail = strResultDetail +
                                                                LanguageData.MailAbnormalPart +
                                                                LanguageData.MailOpenParentheses +
                                                                TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.RestorationButton1] +
                                                                LanguageData.MailCloseParenthesed;
                                        }
                                        if (terminalData.RestorationButton2Trouble.Equals("2"))
                                        {
                                            if (!string.IsNullOrEmpty(strResultDetail))
                                            {
                                                strResultDetail += Environment.NewLine;
                                            }
                                            strResultDetail = strResultDetail +
                                                                LanguageData.MailAbnormalPart +
                                                                LanguageData.MailOpenParentheses +
                                                                TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.RestorationButton2] +
                                                                LanguageData.MailCloseParenthesed;
                                        }
                                        if (terminalData.RestorationButton3Trouble.Equals("2"))
                                        {
                                            if (!string.IsNullOrEmpty(strResultDetail))
                                            {
                                                strResultDetail += Environment.NewLine;
                                            }
                                            strResultDetail = strResultDetail +
                                                                LanguageData.MailAbnormalPart +
                                                                LanguageData.MailOpenParentheses +
                                                                TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.RestorationButton3] +
                                                                LanguageData.MailCloseParenthesed;
                                        }
                                        // The option inputs come last, 1 through 6. For example,
                                        // with only the speaker and option input 2 abnormal, the
                                        // text has two lines, with the speaker first.
                                        if (terminalData.OptionIn1Trouble.Equals("2"))
                                        {
                                            if (!string.IsNullOrEmpty(strResultDetail))
                                            {
                                                strResultDetail += Environment.NewLine;
                                            }
                                            strResultDetail = strResultDetail +
                                                                LanguageData.MailAbnormalPart +
                                                                LanguageData.MailOpenParentheses +
                                                                TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.OptionIn1] +
                                                                LanguageData.MailCloseParenthesed;
                                        }
                                        if (terminalData.OptionIn2Trouble.Equals("2"))
                                        {
                                            if (!string.IsNullOrEmpty(strResultDetail))
                                            {
                                                strResultDetail += Environment.NewLine;
                                            }
                                            strResultDetail = strResultDetail +
                                                                LanguageData.MailAbnormalPart +
                                                                LanguageData.MailOpenParentheses +
                                                                TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.OptionIn2] +
                                                                LanguageData.MailCloseParenthesed;
                                        }
                                        if (terminalData.OptionIn3Trouble.Equals("2"))
                                        {
                                            if (!string.IsNullOrEmpty(strResultDetail))
                                            {
                                                strResultDetail += Environment.NewLine;
                                            }
                                            strResultDetail = strResultDetail +
                                                                LanguageData.MailAbnormalPart +
                                                                LanguageData.MailOpenParentheses +
                                                                TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.OptionIn3] +
                                                                LanguageData.MailCloseParenthesed;
                                        }
                                        if (terminalData.OptionIn4Trouble.Equals("2"))
                                        {
                                            if (!string.IsNullOrEmpty(strResultDetail))
                                            {
                                                strResultDetail += Environment.NewLine;
                                            }
                                            strResultDetail = strResultDetail +
                                                                LanguageData.MailAbnormalPart +
                                                                LanguageData.MailOpenParentheses +
                                                                TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.OptionIn4] +
                                                                LanguageData.MailCloseParenthesed;
                                        }
                                        if (terminalData.OptionIn5Trouble.Equals("2"))
                                        {
                                            if (!string.IsNullOrEmpty(strResultDetail))
                                            {
                                                strResultDetail += Environment.NewLine;
                                            }
                                            strResultDetail = strResultDetail +
                                                                LanguageData.MailAbnormalPart +
                                                                LanguageData.MailOpenParentheses +
                                                                TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.OptionIn5] +
                                                                LanguageData.MailCloseParenthesed;
                                        }
                                        if (terminalData.OptionIn6Trouble.Equals("2"))
                                        {
                                            if (!string.IsNullOrEmpty(strResultDetail))
                                            {
                                                strResultDetail += Environment.NewLine;
                                            }
                                            strResultDetail = strResultDetail +
                                                                LanguageData.MailAbnormalPart +
                                                                LanguageData.MailOpenParentheses +
                                                                TransConst.g_dicTermInfoMessage[(ushort)TransConst.Terminal.OptionIn6] +
                                                                LanguageData.MailCloseParenthesed;
                                        }
                                        // The log's result kind is set to "2" for any nonzero
                                        // masked error bits, whatever the last key produced.
                                        strResultKind = "2";// 異常
                                    }
                                    else
                                    {
                                        // With no masked error bits, the part fields are not
                                        // written at all and the terminal counts as normal.
                                        strResultKind = "1";// 正常
                                        terminalData.Success = true;
                                    }
                                    // As with product code "0", any reply that passes the field
                                    // reads ends the retries.
                                    bFinishThread = true;
                                    bResultOK = true;
                                }// end of 対応装置=[IX TERM(1) or IX TERM-OP(2)] かつ 応答電文=[応答(1)]
                            }

                            // A close request seen after a reply also ends the loop, and the
                            // classified result still goes on to be recorded.
                            if (SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST == SupervisionFlg.TroubleThreadStatus)
                            {
                                break;
                            }

                            // bFinishThread stays false only when the status was not one of the
                            // three abnormal values and the product code matched neither branch.
                            // In that case the next attempt is made.
                            if (bFinishThread == true)
                            {
                                break;
                            }
                            else
                            {
                                continue;
                            }
                        }

                        // エラーリターンの場合は、リトライせずに抜ける
                        if ((int)TransConst.Retver.WARNING_ERROR == iRet)
                        {
                            // An error return stops at once without retrying and is reported the
                            // same way as a timeout.
                            bResultOK = false;
                            break;
                        }
                    }// end of for

                    // [2013/05/01]ターミナル障害情報のリトライ処理追加
                    if (retryCount <= i)
                    {
                        // Reaching here with i equal to retryCount means no pass broke out of the
                        // loop.
                        bResultOK = false;
                    }

                    // タイムアウトしていたら
                    if (!bResultOK)
                    {
                        // The timeout result discards any partial classification, with the
                        // timestamp renewed to the moment the failure was decided.
                        sbLogMessage.Clear();
                        sbLogMessage.Append(SSCommon.GetMsgDateTimeStringJpn(DateTime.Now));

                        strResultKind = "2";// 異常
                        // Result type "c" is shared with the unsupported-IP case, and the status
                        // and error fields are emptied so the log record carries no stale reply
                        // values.
                        strResultType = "c";
                        strStatusCode = string.Empty;
                        strErrorBit = string.Empty;
                        strResultDetail = LanguageData.MailAbnormalPart;          // 異常部位
                        // The detail names the communication-failure text from StatusCommon
                        // instead of a part label.
                        strResultDetail = strResultDetail + LanguageData.MailOpenParentheses + StatusCommon.OverWatchCommunicationFailure + LanguageData.MailCloseParenthesed;    // OverWatch通信未動作
                        terminalData.Success = false;
                        terminalData.ResultType = "c";
                        // Every part field is cleared to empty, not set to "3", to separate no
                        // answer from an answer with invalid parts.
                        terminalData.ProgramTrouble = string.Empty;
                        terminalData.SpeakerMicTrouble = string.Empty;
                        terminalData.CallButton1Trouble = string.Empty;
                        terminalData.CallButton2Trouble = string.Empty;
                        terminalData.CallButton3Trouble = string.Empty;
                        terminalData.RestorationButton1Trouble = string.Empty;
                        terminalData.RestorationButton2Trouble = string.Empty;
                        terminalData.RestorationButton3Trouble = string.Empty;
                        terminalData.OptionIn1Trouble = string.Empty;
                        terminalData.OptionIn2Trouble = string.Empty;
                        terminalData.OptionIn3Trouble = string.Empty;
                        terminalData.OptionIn4Trouble = string.Empty;
                        terminalData.OptionIn5Trouble = string.Empty;
                        terminalData.OptionIn6Trouble = string.Empty;
                    }

                    // 0x0118 の応答がログファイルを示す時は、そのログを端末から取得する
                    if (bResultOK)
                    {
                        // Runs only for an accepted reply, and receives the raw reply fields along
                        // with the result object.
                        DownloadTroubleLog(terminalData, strTroubleResult);
                    }
                }// end of terminalData.Success = true
                else
                {
                    // Reached when the IP version check failed, so no request was sent. The result
                    // matches the timeout case apart from the per-part fields.
                    terminalData.Success = false;
                    terminalData.ResultType = "c";
                    strResultDetail = LanguageData.MailAbnormalPart;          // 異常部位
                    // Unlike the other paths, this detail text ends with a newline before it goes
                    // into the mail body.
                    strResultDetail = strResultDetail + LanguageData.MailOpenParentheses + StatusCommon.OverWatchCommunicationFailure + LanguageData.MailCloseParenthesed    // OverWatch通信未動作
                        + Environment.NewLine;
                }

                // Everything from here to the end of the try block runs under the shared lock.
                // Mail counting, the result list, the counters, event signalling and the log write
                // for different terminals therefore never interleave.
                lock (m_lockAddTroubleDataObject)
                {
                    if (!terminalData.Success)
                    {
                        // Once any terminal fails, this method never sets the flag back to true,
                        // and the mail header below is built from it.
                        SupervisionFlg.blnTroubleOverWatchResult = false;
                    }
                    // 異常メール送信の場合
                    if (!terminalData.Success &&
                        g_sTroubleOverwatchThreadData.bMailSend)
                    {
                        // メール送信ファイル名を作成
                        fileFullName = SSCommon.CreateMailWorkFileName(false);

                        // ワークフォルダにメール本文ファイルを作成
                        SSCommon.CreateMailAbnormalMsg(
                            fileFullName, strTouNoCD, strRoomNoCD, strNodeNo, strTerminalName,
                            strResultDetail);

                        // 対象件数が上回ったら
                        m_SendTroubleMailCount++;
                        // Abnormal mails are sent in batches: the counter grows by one per
                        // abnormal terminal, and a send happens when it reaches
                        // iMailJoinCountTrouble. With a join count of 3, the third abnormal
                        // terminal sends and resets the counter to 0. With a count of 1 or less,
                        // every abnormal terminal sends.
                        if (m_SendTroubleMailCount >=
                            MainDataList.SupervisionReadOnly.iMailJoinCountTrouble)
                        {
                            // The body is the header built from the watch start time and the
                            // overall result flag, followed by the contents of the work file
                            // created above.
                            SMTPCommon sMailTransmit = new SMTPCommon(g_sTroubleOverwatchThreadData);

                            // ヘッダー文取得
                            string strMailBody = SSCommon.CreateMailHeaderMsg(false, SSCommon.GetDateTimeString(SupervisionFlg.TroubleWatchStartDateTime), SupervisionFlg.blnTroubleOverWatchResult);
                            // メール本文にターミナルの異常情報を追加する。
                            strMailBody += SSCommon.StreamFileRead(fileFullName);

                            // The send thread receives its arguments as an object array in this
                            // order: a false flag, the body and the subject.
                            object[] o_param = new object[3];
                            o_param[0] = false;
                            o_param[1] = strMailBody;
                            o_param[2] = LanguageData.MailSendTitleTroubleAbnormal;

                            // The mail goes out on its own thread, so this terminal's thread does
                            // not wait on SMTP.
                            m_ThreadMailTrouble = new Thread(new ParameterizedThreadStart(sMailTransmit.ResultMailSendThread));
                            m_ThreadMailTrouble.Start(o_param);

                            // The body is already held in strMailBody, so deleting the work file
                            // right after the send thread starts does not change what is sent.
                            m_SendTroubleMailCount = 0;
                            if (File.Exists(fileFullName))
                            {
                                File.Delete(fileFullName);
                            }

                            // A pending mail error message is reported by signalling the exception
                            // message event, but only if that handle has been created.
                            if (!string.IsNullOrEmpty(SSCommon.g_strMailSendErrMessageBox))
                            {
                                if (IntPtr.Zero != SSCommon.g_hExceptionMsgEvent)
                                {
                                    int iGetLastError;
                                    // A failed SetEvent is only logged, and the check continues.
                                    if (!Win32Api.SetEvent(SSCommon.g_hExceptionMsgEvent, out iGetLastError))
                                    {
                                        SSCommon.WriteLog("Error::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name +
                                            "::SetEvent g_hExceptionMsgEvent GetLastWin32Error=[" + iGetLastError + "]");
                                    }
                                }
                            }
                        }
                    }

                    // 多重処理対策で排他制御
                    bool bDispStatusSetFlg = false;
                    // Taking the same lock again on this thread is allowed because C# lock is
                    // reentrant for the owning thread.
                    lock (m_lockAddTroubleDataObject)
                    {
                        // Only the first result for a terminal number is kept, and a repeated
                        // number is skipped without error.
                        if (!MainDataList.TroubleAbnormalList.ContainsKey(terminalData.TerminalNumber))
                        {
                            MainDataList.TroubleAbnormalList.Add(terminalData.TerminalNumber, terminalData);
                        }
                    }
                    // The finish count is compared with TroubleWatchAllCount below to decide
                    // whether this terminal was the last one.
                    SupervisionFlg.TroubleWatchFinishCount++;
                    if (!terminalData.Success)
                    {
                        // バックグラウンドモードの場合、異常があったら
                        if (SupervisionFlg.Background == true)
                        {
                            // In background mode every abnormal terminal overwrites
                            // strTroubleAbnormalNode, so the name left is that of the last
                            // abnormal terminal handled. The start event is signalled each time.
                            strTroubleAbnormalNode = strTerminalName;
                            bDispStatusSetFlg = true;
                        }
                        // 通常モードの場合、ポップアップ表示するように設定されていたら
                        else if (g_sTroubleOverwatchThreadData.bPopupShow == true &&
                            SupervisionFlg.PopupMsgTrouble == false )
                        {
                                // In normal mode only the first abnormal terminal sets the popup
                                // flag and the name. Later ones see PopupMsgTrouble already true
                                // and skip.
                                strTroubleAbnormalNode = strTerminalName;
                                SupervisionFlg.PopupMsgTrouble = true;
                                bDispStatusSetFlg = true;
                        }
                        // Counts every abnormal terminal, whatever the mode or popup setting.
                        SupervisionFlg.TroubleAbnormalTermCount++;
                    }

                    // 回線故障・機器障害監視ウィンドウ表示
                    if (bDispStatusSetFlg)
                    {
                        int iGetLastError;
                        if (!Win32Api.SetEvent(SSCommon.g_hTroubleMsgStartEvent, out iGetLastError))
                        {
                            // If signalling fails, the popup flag is cleared so a later abnormal
                            // terminal can try to show the popup again.
                            SupervisionFlg.PopupMsgTrouble = false;
                            SSCommon.WriteLog("Error::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name +
                                "::SetEvent g_hTroubleMsgStartEvent GetLastWin32Error=[" + iGetLastError + "]");
                        }

                    }

                    // ターミナル一台分の結果をログに出力する。
                    sbLogMessage.Append("&&&");
                    // The record joins 12 fields after the timestamp with "&&&": check kind, node,
                    // name, location, device type, IP address, result kind, status code, error
                    // bit, result type and the two location codes. For a normal product code "0"
                    // reply in a regular check, the second field is A, the result kind is 1, the
                    // status code holds the MasterSlaveUnit number, and the error bit and result
                    // type fields are empty.
                    sbLogMessage.Append(strCheckKind);
                    sbLogMessage.Append("&&&");
                    sbLogMessage.Append(strNodeNo);
                    sbLogMessage.Append("&&&");
                    sbLogMessage.Append(strTerminalName);
                    sbLogMessage.Append("&&&");
                    sbLogMessage.Append(strInstallationLocation);
                    sbLogMessage.Append("&&&");
                    sbLogMessage.Append(strTerminalType);
                    sbLogMessage.Append("&&&");
                    sbLogMessage.Append(terminalData.IPAddress);
                    sbLogMessage.Append("&&&");
                    sbLogMessage.Append(strResultKind);
                    sbLogMessage.Append("&&&");
                    sbLogMessage.Append(strStatusCode);
                    sbLogMessage.Append("&&&");
                    sbLogMessage.Append(strErrorBit);
                    sbLogMessage.Append("&&&");
                    sbLogMessage.Append(strResultType);
                    sbLogMessage.Append("&&&");
                    sbLogMessage.Append(strTouNoCD);
                    sbLogMessage.Append("&&&");
                    sbLogMessage.Append(strRoomNoCD);

                    // The file name is derived from the time of writing, not from the watch start
                    // time.
                    fileFullName = SSCommon.CreateTroubleOverWatchRecordFileName(DateTime.Now);

                    Logger.Instance.log(fileFullName, sbLogMessage.ToString());

                    // For example, with TroubleWatchAllCount 5, the first four terminals to finish
                    // take this branch, and the fifth, bringing the count to 5, signals the end
                    // event in the else branch.
                    if (SupervisionFlg.TroubleWatchFinishCount < SupervisionFlg.TroubleWatchAllCount)
                    {
                        // For a terminal that is not the last, a close request signals the end
                        // event at once instead of waiting for the remaining terminals.
                        if (SupervisionFlg.THREAD_STATUS.CLOSE_REQUEST == SupervisionFlg.TroubleThreadStatus)
                        {
                            if( IntPtr.Zero != SSCommon.g_hTroubleMsgEndEvent )
                            {
                                int iGetLastError;
                                if( !Win32Api.SetEvent(SSCommon.g_hTroubleMsgEndEvent, out iGetLastError ) ) {
                                    SSCommon.WriteLog( "Error::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name +
                                        "::SetEvent g_hTroubleMsgEndEvent GetLastWin32Error=[" + iGetLastError + "]" );
                                }
                            }
                        }
                        else
                        {
                            if (SupervisionFlg.THREAD_STATUS.END != SupervisionFlg.TroubleThreadStatus)
                            {
                                // Background mode skips the display event, and a zero handle means
                                // the event was never created.
                                if (!SupervisionFlg.Background && IntPtr.Zero != SSCommon.g_hTroubleMsgDispStaEvent)
                                {
                                    int iGetLastError;
                                    if (!Win32Api.SetEvent(SSCommon.g_hTroubleMsgDispStaEvent, out iGetLastError))
                                    {
                                        SSCommon.WriteLog("Error::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name +
                                            "::SetEvent g_hTroubleMsgDispStaEvent GetLastWin32Error=[" + iGetLastError + "]");
                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        int iGetLastError;
                        // The handle check runs first, so SetEvent is never called with a zero
                        // handle.
                        if( IntPtr.Zero != SSCommon.g_hTroubleMsgEndEvent &&
                            !Win32Api.SetEvent(SSCommon.g_hTroubleMsgEndEvent, out iGetLastError ) ) {
                            SSCommon.WriteLog( "Error::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name +
                                "::SetEvent g_hTroubleMsgEndEvent GetLastWin32Error=[" + iGetLastError + "]" );
                        }
                    }
                }
                // The finally block still runs after this return and lowers the thread count.
                return;

            }
            catch (Exception ex)
            {
                // The finish count still moves forward on an exception, under the same lock as
                // the other terminals' count, and the last terminal signals the end here too.
                lock (m_lockAddTroubleDataObject)
                {
                    SupervisionFlg.TroubleWatchFinishCount++;
                    if (SupervisionFlg.TroubleWatchFinishCount >= SupervisionFlg.TroubleWatchAllCount)
                    {
                        // Reaching or passing the total, not only equalling it, sends the end
                        // event handle to SetWatchMsgEvent from this path.
                        SetWatchMsgEvent(SSCommon.g_hTroubleMsgEndEvent);
                    }
                }
                // The full exception text goes to the log, and only its message is shown through
                // MessageError.
                SSCommon.WriteLog(
                    "Exception::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);

                SSCommon.MessageError(ex.Message);
                return;
            }
            finally
            {
                lock (m_lockAddTroubleDataObject)
                {
                    // Lowered under the shared lock so that concurrent terminal threads do not
                    // lose updates to the count.
                    SupervisionFlg.TroubleWatchThreadCount--;
                }
            }
        }

        /// <summary>
        /// 常時監視処理
        /// </summary>
        public void AutomaticWatch()
        {
            try
            {
                // Logs the configured watch types on entry and "END" in finally, so every call
                // leaves a start and end pair in the log even when starting a thread fails.
                SSCommon.WriteLog("Debug::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name +
                    "::START LineWatchType:TroubleWatchType=[" + MainDataList.ConfigData.LineWatchType + ":" +
                            MainDataList.ConfigData.TroubleWatchType + "]");

                // 回線故障常時監視チェック
                if (SupervisionFlg.bStopAbnormalOverWatchBtn)
                {
                    // 回線故障常時監視判定
                    // [2013/05/07]2:OverWatch通信
                    if (MainDataList.ConfigData.LineWatchType == 1 ||
                        MainDataList.ConfigData.LineWatchType == 2)
                    {
                        // Nothing starts unless bStopAbnormalOverWatchBtn is true, and each watch
                        // type starts its thread only for the values 1 or 2. As background
                        // threads, they do not keep the process running once the foreground
                        // threads end.
                        m_ThreadLineAutomatic = new Thread(new ThreadStart(LineAutomaticTread));
                        m_ThreadLineAutomatic.IsBackground = true;
                        m_ThreadLineAutomatic.Start();
                    }
                    // 機器障害常時監視判定
                    if (MainDataList.ConfigData.TroubleWatchType == 1 ||
                        MainDataList.ConfigData.TroubleWatchType == 2)
                    {
                        // The trouble watch thread starts independently of the line watch thread,
                        // so either, both or neither may run. The field is overwritten by each
                        // call that starts a thread.
                        m_ThreadTroubleAutomatic = new Thread(new ThreadStart(TroubleAutomaticThread));
                        m_ThreadTroubleAutomatic.IsBackground = true;
                        m_ThreadTroubleAutomatic.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while starting is logged and shown. A line watch thread that already
                // started before the failure keeps running.
                SSCommon.WriteLog(
                    "Exception:Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);

                SSCommon.MessageError(ex.Message);
            }
            finally
            {
                SSCommon.WriteLog("Debug::Parent::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");
            }

        }
    }
}
