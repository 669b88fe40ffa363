/*
 * Builds the abnormality monitoring screen in code: a terminal grid with every monitoring column,
 * a smaller line grid with only the terminal and status columns, and nine buttons that pass screen
 * codes to the MDI parent. The constructor sizes both grids and writes one row per address-book
 * terminal; the Load handler then calls ShowWatchResult once for equipment monitoring and once for
 * line monitoring. ShowWatchResult takes the latest results from the parent, writes status and
 * part symbols into the rows in the order the rows were built, hides line rows without a failure,
 * and enables the start or finish buttons by the monitoring thread state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using LibIx.Controls;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Controls;
using LanguageData = SupervisionTool.Commons.SSConstLanguage.LanguageData;

namespace SupervisionTool.Displays
{
    /// <summary>
    /// 異常監視画面：アドレス帳の端末と機器障害監視の結果の一覧、回線故障監視で異常の端末の一覧、監視の操作ボタン
    /// （ボタンは Parent.CheckChildDisplay に画面コードを渡す）
    /// </summary>
    public class AbnormalOverwatch : Forms.ChildDisplay
    {
        /// <summary>一覧の列（BaseGrid.CreateHeader が見出しを付ける TRMONI_* 列）</summary>
        private static readonly string[] GRID_COLUMNS =
        {
            "TRMONI_TOU_NO_CD", "TRMONI_ROOM_NO_CD", "TRMONI_NODE_NO", "TRMONI_DEVICE_NAME", "TRMONI_LOCATION",
            "TRMONI_DEVICE_TYPE", "TRMONI_IP", "TRMONI_STATUS", "TRMONI_PROGRAM", "TRMONI_SPMIC",
            "TRMONI_CALL1", "TRMONI_CALL2", "TRMONI_CALL3", "TRMONI_REST1", "TRMONI_REST2", "TRMONI_REST3",
            "TRMONI_IN1", "TRMONI_IN2", "TRMONI_IN3", "TRMONI_IN4", "TRMONI_IN5", "TRMONI_IN6",
        };

        /// <summary>回線故障監視の一覧の列（GRID_COLUMNS の端末情報と状態、TRMONI_TOU_NO_CD～TRMONI_STATUS）の数</summary>
        private const int LINE_GRID_COLUMNS = 8;

        /// <summary>端末情報の列に出すアドレス帳の項目（列の並びの先頭から）</summary>
        private static readonly string[] TERMINAL_KEYS =
        {
            "BI_TOU_NO_CD", "BI_ROOM_NO_CD", "BI_NODE_NO", "BI_DEVICE_NAME", "BI_LOCATION", "BI_DEVICE_TYPE",
        };

        /// <summary>見出し行の数（BaseGrid は5行を固定にするが、TRMONI_* の見出しは2行）</summary>
        private const int HEADER_ROWS = 2;

        /// <summary>障害情報の列（TRMONI_STATUS の後の TRMONI_PROGRAM～TRMONI_IN6）の数</summary>
        private const int PART_COLUMNS = 14;

        /// <summary>部位の状態：正常</summary>
        private const string PART_OK = "○";

        /// <summary>部位の状態：異常</summary>
        private const string PART_NG = "×";

        private Label lblMainTitle;
        private Label lblTroubleTerList;
        private BaseGrid grdTerminal;
        private Label lblLineTerList;
        private BaseGrid grdLine;
        private IxButton btnManualTroubleWatch;
        private IxButton btnManualTroubleWatchFinish;
        private IxButton btnManualLineWatch;
        private IxButton btnManualLineWatchFinish;
        private IxButton btnAddressList;
        private IxButton btnEngineering;
        private IxButton btnAbnormalRecord;
        private IxButton btnBackground;
        private IxButton btnSystemClose;

        /// <summary>手動監視の開始のために開いた画面か（MANUALLINE_START / MANUALTROUBLE_START）</summary>
        private readonly bool m_bWatchStart;

        /// <summary>
        /// 異常監視画面を作る
        /// </summary>
        /// <param name="bWatchStart">手動監視の開始のために開く時 true</param>
        public AbnormalOverwatch(bool bWatchStart)
        {
            try
            {
                m_bWatchStart = bWatchStart;
                Text = LanguageData.MainTitleAbnormal;
                lblMainTitle = new Label { Location = new Point(20, 10), Size = new Size(600, 30), Font = new Font(SSCommon.g_DefaultFont, 14.25f, FontStyle.Bold), Text = LanguageData.MonitorLblDisplayTitle };
                lblTroubleTerList = new Label { Location = new Point(20, 50), AutoSize = true, Font = new Font(SSCommon.g_DefaultFont, 9f), Text = LanguageData.MonitorLblTroubleTerList };
                grdTerminal = new BaseGrid { Location = new Point(20, 75), Size = new Size(960, 230), Font = new Font(SSCommon.g_DefaultFont, 9f) };
                lblLineTerList = new Label { Location = new Point(20, 315), AutoSize = true, Font = new Font(SSCommon.g_DefaultFont, 9f), Text = LanguageData.MonitorLblLineAbnormalTerList };
                grdLine = new BaseGrid { Location = new Point(20, 340), Size = new Size(960, 120), Font = new Font(SSCommon.g_DefaultFont, 9f) };
                Controls.Add(lblMainTitle);
                Controls.Add(lblTroubleTerList);
                Controls.Add(grdTerminal);
                Controls.Add(lblLineTerList);
                Controls.Add(grdLine);
                btnManualTroubleWatch = AddButton(0, 0, LanguageData.MonitorBtnManualTroubleWatch);
                btnManualTroubleWatchFinish = AddButton(1, 0, LanguageData.MonitorBtnManualTroubleWatchFinsh);
                btnManualLineWatch = AddButton(2, 0, LanguageData.MonitorBtnManualLineWatch);
                btnManualLineWatchFinish = AddButton(3, 0, LanguageData.MonitorBtnManualLineWatchFinish);
                btnAddressList = AddButton(0, 1, LanguageData.MonitorBtnAddressList);
                btnEngineering = AddButton(1, 1, LanguageData.MonitorBtnEngineering);
                btnAbnormalRecord = AddButton(2, 1, LanguageData.MonitorBtnAbnormalWatchRecord);
                btnBackground = AddButton(3, 1, LanguageData.MonitorBtnBackgroundWorker);
                btnSystemClose = AddButton(4, 1, LanguageData.MonitorBtnSystemClose);
                // Each click only queues screen codes for the parent; the two finish buttons send
                // ABNORMAL_STOP and then ABNORMAL_AGAIN, and RequestParent keeps that order.
                btnManualTroubleWatch.Click += (sender, e) => RequestParent(SSConst.MANUALTROUBLE_START);
                btnManualTroubleWatchFinish.Click += (sender, e) => RequestParent(SSConst.ABNORMAL_STOP, SSConst.ABNORMAL_AGAIN);
                btnManualLineWatch.Click += (sender, e) => RequestParent(SSConst.MANUALLINE_START);
                btnManualLineWatchFinish.Click += (sender, e) => RequestParent(SSConst.ABNORMAL_STOP, SSConst.ABNORMAL_AGAIN);
                btnAddressList.Click += (sender, e) => RequestParent(SSConst.ADDRESS);
                btnEngineering.Click += (sender, e) => RequestParent(SSConst.ENGINEERING);
                btnAbnormalRecord.Click += (sender, e) => RequestParent(SSConst.ABNORMAL_RECORD);
                btnBackground.Click += (sender, e) => RequestParent(SSConst.BACKGROUND_START);
                btnSystemClose.Click += (sender, e) => RequestParent(SSConst.SYSTEM_CLOSE);
                // The terminal grid gets all 22 columns and the line grid only the first 8
                // (TRMONI_TOU_NO_CD to TRMONI_STATUS), so both grids use the same column names and
                // TRMONI_STATUS is column 7 in each.
                InitializeGrid(grdTerminal, GRID_COLUMNS.Length);
                InitializeGrid(grdLine, LINE_GRID_COLUMNS);
                // ShowWatchResult asks MdiParent for the results; with no parent it uses an empty
                // set, so every terminal is shown as having no result.
                Load += (sender, e) =>
                {
                    ShowWatchResult(false);
                    ShowWatchResult(true);
                };
            }
            catch (Exception ex)
            {
                // A failure while building is reported through SSCommon.MessageError and the
                // constructor still returns, leaving the screen with the controls that were added
                // before the exception.
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 一覧の下にボタンを置く
        /// </summary>
        private IxButton AddButton(int iColumn, int iRow, string strText)
        {
            // Buttons sit on a layout of 195-pixel columns and 50-pixel rows below the lists; for
            // example column 4, row 1 (the close button) lands at (20 + 4 × 195, 470 + 50) = (800,
            // 520).
            IxButton button = new IxButton
            {
                Location = new Point(20 + iColumn * 195, 470 + iRow * 50),
                Size = new Size(180, 40),
                Font = new Font(SSCommon.g_DefaultFont, 9f),
                Text = strText,
            };
            Controls.Add(button);
            return button;
        }

        /// <summary>
        /// 見出し（GRID_COLUMNS の先頭から iColumns 列）を付け、アドレス帳の端末を1行ずつ並べる
        /// </summary>
        private static void InitializeGrid(BaseGrid grid, int iColumns)
        {
            // Columns are named from the front of GRID_COLUMNS so later lookups such as
            // Cols["TRMONI_IP"] work by name; iColumns must not be larger than
            // GRID_COLUMNS.Length, or the indexing throws.
            grid.Cols.Count = iColumns;
            for (int i = 0; i < iColumns; i++)
            {
                grid.Cols[i].Name = GRID_COLUMNS[i];
            }
            List<string> headerNames = new List<string>();
            grid.CreateHeader(ref headerNames);
            // Set after CreateHeader, so two header rows is the value that stands; data rows start
            // at index HEADER_ROWS, e.g. three terminals give 5 rows with data in rows 2 to 4.
            grid.Rows.Fixed = HEADER_ROWS;
            grid.Rows.Count = HEADER_ROWS + MainDataList.TerminalList.Count;
            // The IP column shows the IPv6 source address only when the transmission setting
            // equals SSConst.VALUE_IPV6, and the IPv4 source address in every other case.
            string strIpKey = SSConst.VALUE_IPV6 == MainDataList.SystemData.Transmission ? "NE_IPV6_SRC_ADDR" : "NE_IPV4_SRC_ADDR";
            int iRow = HEADER_ROWS;
            foreach (TerminalDataList terminal in MainDataList.TerminalList.Values)
            {
                // The first six columns take TERMINAL_KEYS in order; TRMONI_IP, column 6 right
                // after them, is then set by name.
                for (int i = 0; i < TERMINAL_KEYS.Length; i++)
                {
                    grid[iRow, i] = GetTerminalValue(terminal, TERMINAL_KEYS[i]);
                }
                grid[iRow, grid.Cols["TRMONI_IP"].Index] = GetTerminalValue(terminal, strIpKey);
                iRow++;
            }
        }

        /// <summary>
        /// 親画面に画面コードの処理を順に頼む（この画面を閉じる処理もあるので、クリックの処理が終わってから行う）
        /// </summary>
        private void RequestParent(params int[] iChildDisplays)
        {
            // Unless the MDI parent is a Parent, the click does nothing.
            Parent parent = MdiParent as Parent;
            if (parent != null)
            {
                // BeginInvoke queues the calls on the parent's message loop, so a code that closes
                // this screen runs only after the click handler has finished; the codes are
                // handled in the order given.
                parent.BeginInvoke((MethodInvoker)(() =>
                {
                    foreach (int iChildDisplay in iChildDisplays)
                    {
                        parent.CheckChildDisplay(iChildDisplay);
                    }
                }));
            }
        }

        /// <summary>
        /// 機器障害監視の最後の結果（MainDataList.TroubleAbnormalList）を一覧の状態・障害情報の列に、回線故障監視の最後の結果
        /// （LineAbnormalList）の異常の端末を回線の一覧に表示し、監視中かどうかで手動監視の開始・終了ボタンを切り替える
        /// </summary>
        /// <param name="bLine">true:回線故障監視 / false:機器障害監視</param>
        public void ShowWatchResult(bool bLine)
        {
            // Monitoring counts as active only when the chosen thread status is START; then the
            // start button is disabled and the finish button enabled, and the reverse in every
            // other state.
            bool bWatching = SupervisionFlg.THREAD_STATUS.START == (bLine ? SupervisionFlg.LineThreadStatus : SupervisionFlg.TroubleThreadStatus);
            (bLine ? btnManualLineWatch : btnManualTroubleWatch).Enabled = !bWatching;
            (bLine ? btnManualLineWatchFinish : btnManualTroubleWatchFinish).Enabled = bWatching;
            BaseGrid grid = bLine ? grdLine : grdTerminal;
            Parent parent = MdiParent as Parent;
            // Results are keyed by terminal number; the empty dictionary used when there is no
            // parent makes every terminal look as if it had no result.
            Dictionary<string, AbnormalDataList> results = (parent != null) ? parent.GetAbnormalList(bLine) : new Dictionary<string, AbnormalDataList>();
            int iStatusCol = grid.Cols["TRMONI_STATUS"].Index;
            int iRow = HEADER_ROWS;
            // Rows are matched to terminals by position: this walks TerminalList.Keys in the order
            // InitializeGrid walked its Values, so row HEADER_ROWS + n is the n-th terminal, and
            // the list must keep the same entries and order between the two calls.
            foreach (string strTerminalNumber in MainDataList.TerminalList.Keys)
            {
                AbnormalDataList result;
                // A terminal without a result leaves result null, which GetStatusText shows as the
                // watching text or as empty, and which leaves every part column empty.
                results.TryGetValue(strTerminalNumber, out result);
                grid[iRow, iStatusCol] = GetStatusText(result, bWatching);
                if (bLine)
                {
                    // 回線の一覧は回線異常の端末だけ
                    grid.Rows[iRow].Visible = result != null && !result.Success;
                }
                else
                {
                    // With no result the array holds 14 nulls, which GetPartText turns into empty
                    // cells; otherwise the 14 part values go into the columns after TRMONI_STATUS
                    // in GRID_COLUMNS order, TRMONI_PROGRAM at column 8 through TRMONI_IN6 at
                    // column 21.
                    string[] parts = (result == null) ? new string[PART_COLUMNS] : new[]
                    {
                        result.ProgramTrouble, result.SpeakerMicTrouble, result.CallButton1Trouble, result.CallButton2Trouble, result.CallButton3Trouble,
                        result.RestorationButton1Trouble, result.RestorationButton2Trouble, result.RestorationButton3Trouble,
                        result.OptionIn1Trouble, result.OptionIn2Trouble, result.OptionIn3Trouble, result.OptionIn4Trouble, result.OptionIn5Trouble, result.OptionIn6Trouble,
                    };
                    for (int i = 0; i < parts.Length; i++)
                    {
                        grid[iRow, iStatusCol + 1 + i] = GetPartText(parts[i]);
                    }
                }
                iRow++;
            }
        }

        /// <summary>
        /// 端末の状態の文言（正常、異常 a、未検出 b、通信不可 c。結果が無ければ監視中か空）
        /// </summary>
        private static string GetStatusText(AbnormalDataList result, bool bWatching)
        {
            // Success is checked before ResultType, so a successful result always reads OK; for a
            // failure, ABNORMAL_WATCH_ABNORMAL and ABNORMAL_WATCH_UNDETECTION get their own text
            // and any other ResultType falls through to the communication-failure text.
            if (result == null)
            {
                return bWatching ? StatusCommon.OverWatchAll : string.Empty;
            }
            if (result.Success)
            {
                return StatusCommon.OverWatchOK;
            }
            switch (result.ResultType)
            {
                case SSConst.ABNORMAL_WATCH_ABNORMAL:
                    return StatusCommon.OverWatchAbnormal;
                case SSConst.ABNORMAL_WATCH_UNDETECTION:
                    return StatusCommon.OverWatchUnDetection;
                default:
                    return StatusCommon.OverWatchCommunicationFailure;
            }
        }

        /// <summary>
        /// 部位の状態の記号（1:正常 ○、2:異常 ×、3:無効 -、結果なし 空）
        /// </summary>
        private static string GetPartText(string strPart)
        {
            // A null or unknown value, including the nulls from a missing result, matches no case
            // and gives an empty cell.
            switch (strPart)
            {
                case SSConst.ABNORMAL_WATCH_STATUS_OK:
                    return PART_OK;
                case SSConst.ABNORMAL_WATCH_STATUS_NG:
                    return PART_NG;
                case SSConst.ABNORMAL_WATCH_STATUS_NODATA:
                    return SSConst.SEPARATOR_HYPHEN;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// アドレス帳の項目の値（無い項目は空）
        /// </summary>
        private static string GetTerminalValue(TerminalDataList terminal, string strKey)
        {
            // A missing key gives an empty cell rather than an exception, so a terminal that lacks
            // one of the address-book values still gets its row.
            return terminal.TerminalData.TryGetValue(strKey, out string strValue) ? strValue : string.Empty;
        }
    }
}
