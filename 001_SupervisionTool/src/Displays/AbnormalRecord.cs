/*
 * Builds the abnormality record screen in code and shows one day's monitoring record file in a
 * grid. The year, month and day combo boxes hold boxed integers, so the handlers cast SelectedItem
 * straight back to int, and changing the year or month rebuilds the day list to fit that month.
 * The display button picks the line or equipment record file for the chosen date, clears the grid
 * down to its caption row and adds one row per non-empty line, taking each column's value from the
 * field index in m_RecordItems and turning coded fields into StatusCommon text. The return button
 * asks the MDI parent to switch back to the monitoring screen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using LibIx.Controls;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using LanguageData = SupervisionTool.Commons.SSConstLanguage.LanguageData;

namespace SupervisionTool.Displays
{
    /// <summary>
    /// 異常記録画面：日付と回線監視・機器障害監視の履歴を選び、その日の監視記録ファイルを一覧に表示する
    /// </summary>
    public class AbnormalRecord : Forms.ChildDisplay
    {
        private Label lblMainTitle;
        private Label lblDateSelect;
        private ComboBox cmbYear;
        private Label lblYear;
        private ComboBox cmbMonth;
        private Label lblMonth;
        private ComboBox cmbDay;
        private Label lblDay;
        private RadioButton rbTroubleHistory;
        private RadioButton rbLineHistory;
        private IxButton btnDisp;
        private C1FlexGrid grdRecord;
        private IxButton btnMainReturn;

        /// <summary>
        /// 一覧に出す記録の項目（SSConst.HISTORY_DATA_*、列の順）
        /// </summary>
        private static readonly int[] m_RecordItems =
        {
            SSConst.HISTORY_DATA_TIME, SSConst.HISTORY_DATA_OVER_WATCH_TYPE, SSConst.HISTORY_DATA_NODE_NO,
            SSConst.HISTORY_DATA_DEVICE_NAME, SSConst.HISTORY_DATA_LOCATION, SSConst.HISTORY_DATA_DEVICE_TYPE,
            SSConst.HISTORY_DATA_IP_ADDRESS, SSConst.HISTORY_DATA_RESULT, SSConst.HISTORY_DATA_CHECK_ITEM,
            SSConst.HISTORY_DATA_ABNORMAL_POINT, SSConst.HISTORY_DATA_DETAIL,
        };

        /// <summary>
        /// 異常記録画面を作る（日付は今日を選んだ状態で開く）
        /// </summary>
        public AbnormalRecord()
        {
            try
            {
                Text = LanguageData.MainTitleAbnormalRecord;
                Font font = new Font(SSCommon.g_DefaultFont, 9f);
                DateTime today = DateTime.Today;
                // 選べる年は、起動時に削除されずに残る記録の年から今年まで
                int iFirstYear = today.AddMonths(-MainDataList.SupervisionReadOnly.iPreviousFileDeletionMonth).Year;
                lblMainTitle = new Label { Location = new Point(20, 10), Size = new Size(600, 30), Font = new Font(SSCommon.g_DefaultFont, 14.25f, FontStyle.Bold), Text = LanguageData.Log_LblDisplayTitle };
                lblDateSelect = new Label { Location = new Point(20, 58), AutoSize = true, Font = font, Text = LanguageData.Log_LblDateSelect };
                // Math.Min keeps the year range from being empty if the deletion setting would put
                // iFirstYear after this year; e.g. a setting of 6 in March reaches back into the
                // previous year and lists two years, while a setting of 0 lists only this year.
                cmbYear = NewCombo(140, Math.Min(iFirstYear, today.Year), today.Year, today.Year);
                lblYear = new Label { Location = new Point(215, 58), AutoSize = true, Font = font, Text = LanguageData.Log_LblYear };
                cmbMonth = NewCombo(270, 1, 12, today.Month);
                lblMonth = new Label { Location = new Point(345, 58), AutoSize = true, Font = font, Text = LanguageData.Log_LblMonth };
                cmbDay = NewCombo(400, 1, DateTime.DaysInMonth(today.Year, today.Month), today.Day);
                lblDay = new Label { Location = new Point(475, 58), AutoSize = true, Font = font, Text = LanguageData.Log_LblDays };
                rbTroubleHistory = new RadioButton { Location = new Point(140, 88), AutoSize = true, Font = font, Text = LanguageData.Log_LblTroubleHistory, Checked = true };
                rbLineHistory = new RadioButton { Location = new Point(400, 88), AutoSize = true, Font = font, Text = LanguageData.Log_LblLineHistory };
                btnDisp = new IxButton { Location = new Point(830, 55), Size = new Size(150, 40), Font = new Font(SSCommon.g_DefaultFont, 12f), Text = LanguageData.Log_BtnDisp };
                grdRecord = new C1FlexGrid { Location = new Point(20, 125), Size = new Size(960, 420), Font = font };
                btnMainReturn = new IxButton { Location = new Point(830, 555), Size = new Size(150, 40), Font = new Font(SSCommon.g_DefaultFont, 12f), Text = LanguageData.DtlCommonBtnMainReturn };
                Controls.AddRange(new Control[] { lblMainTitle, lblDateSelect, cmbYear, lblYear, cmbMonth, lblMonth, cmbDay, lblDay, rbTroubleHistory, rbLineHistory, btnDisp, grdRecord, btnMainReturn });

                string[] captions =
                {
                    LanguageData.GridCaptionTime, LanguageData.GridCaptionMonitorType, LanguageData.GridCaptionTermNo,
                    LanguageData.GridCaptionTermName, LanguageData.GridCaptionLocation, LanguageData.GridCaptionTermType,
                    LanguageData.GridCaptionIpAddress, LanguageData.GridCaptionResult, LanguageData.GridCaptionCheckItem,
                    LanguageData.GridCaptionAbnormalPoint, LanguageData.GridCaptionTroubleInfo,
                };
                // One fixed caption row and no fixed column, so captions and data both start at
                // column 0; captions, widths and m_RecordItems each have 11 entries and must stay
                // in the same column order.
                grdRecord.Rows.Fixed = 1;
                grdRecord.Rows.Count = 1;
                grdRecord.Cols.Fixed = 0;
                grdRecord.Cols.Count = captions.Length;
                int[] widths = { 140, 70, 50, 90, 90, 60, 95, 130, 60, 60, 120 };
                for (int i = 0; i < captions.Length; i++)
                {
                    grdRecord[0, i] = captions[i];
                    grdRecord.Cols[i].Width = widths[i];
                }

                // Handlers are attached only after every combo box exists and has its first
                // selection, so setting SelectedItem in NewCombo does not run the day-list rebuild
                // while cmbDay is still null.
                cmbYear.SelectedIndexChanged += new EventHandler(cmbYearMonth_SelectedIndexChanged);
                cmbMonth.SelectedIndexChanged += new EventHandler(cmbYearMonth_SelectedIndexChanged);
                btnDisp.Click += new EventHandler(btnDisp_Click);
                btnMainReturn.Click += new EventHandler(btnMainReturn_Click);
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 数値を並べた選択用コンボボックス
        /// </summary>
        private ComboBox NewCombo(int iX, int iFrom, int iTo, int iSelected)
        {
            ComboBox combo = new ComboBox { Location = new Point(iX, 55), Size = new Size(70, 20), DropDownStyle = ComboBoxStyle.DropDownList, Font = new Font(SSCommon.g_DefaultFont, 9f) };
            for (int i = iFrom; i <= iTo; i++)
            {
                combo.Items.Add(i);
            }
            // Items are boxed ints, so this selects by value; every caller passes a value between
            // iFrom and iTo.
            combo.SelectedItem = iSelected;
            return combo;
        }

        /// <summary>
        /// 年・月の変更：日の選択肢をその月の日数に合わせる（選んでいた日は月末までに収める）
        /// </summary>
        private void cmbYearMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early while either combo box has no selection, so null is never cast to int.
            if (cmbYear.SelectedItem == null || cmbMonth.SelectedItem == null)
            {
                return;
            }
            int iDays = DateTime.DaysInMonth((int)cmbYear.SelectedItem, (int)cmbMonth.SelectedItem);
            // The old day is read before Items.Clear drops the selection and is held to the new
            // month's length: day 31 with April chosen becomes 30, and with no day selected the
            // list falls back to 1.
            int iDay = Math.Min(cmbDay.SelectedItem == null ? 1 : (int)cmbDay.SelectedItem, iDays);
            cmbDay.Items.Clear();
            for (int i = 1; i <= iDays; i++)
            {
                cmbDay.Items.Add(i);
            }
            cmbDay.SelectedItem = iDay;
        }

        /// <summary>
        /// 表示ボタン：選んだ日の機器障害監視または回線故障監視の記録を一覧に表示する。記録ファイルが無い日はメッセージを出す。
        /// </summary>
        private void btnDisp_Click(object sender, EventArgs e)
        {
            try
            {
                // If a combo box has no selection, these casts throw and the catch below reports
                // the error through MessageError.
                DateTime date = new DateTime((int)cmbYear.SelectedItem, (int)cmbMonth.SelectedItem, (int)cmbDay.SelectedItem);
                // Line monitoring records are read when rbLineHistory is checked, equipment
                // monitoring records otherwise; the equipment option is checked when the screen
                // opens.
                string strFile = rbLineHistory.Checked ? SSCommon.CreateLineOverWatchRecordFileName(date) : SSCommon.CreateTroubleOverWatchRecordFileName(date);
                SSCommon.WriteLog("Debug::AbnormalRecord::" + MethodBase.GetCurrentMethod().Name + "::File=[" + strFile + "]");

                // Removes the previous data rows but keeps the caption row, so each press replaces
                // the list instead of adding to it.
                grdRecord.Rows.Count = grdRecord.Rows.Fixed;
                // A missing file is read as no lines and so ends in the not-found warning instead
                // of an exception.
                string[] lines = File.Exists(strFile) ? File.ReadAllLines(strFile, SSCommon.g_FileFormatEncoding) : new string[0];
                foreach (string line in lines)
                {
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    // StringSplitOptions.None keeps empty fields, so field positions stay fixed
                    // and each HISTORY_DATA_* value points at the same field on every line.
                    string[] items = line.Split(new string[] { SSConst.SEPARATOR_DATA }, StringSplitOptions.None);
                    int iRow = grdRecord.Rows.Count;
                    grdRecord.Rows.Count = iRow + 1;
                    for (int i = 0; i < m_RecordItems.Length; i++)
                    {
                        int iItem = m_RecordItems[i];
                        // A line with fewer fields than an item's index gives an empty cell for
                        // that item instead of throwing.
                        grdRecord[iRow, i] = GetItemText(iItem, iItem < items.Length ? items[iItem] : string.Empty);
                    }
                }

                // Only the caption row is left when the file is missing or holds nothing but empty
                // lines, and the warning is shown in both cases.
                if (grdRecord.Rows.Count == grdRecord.Rows.Fixed)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarOverWatchDataNotFound);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 記録の項目を表示する文字にする：監視種別（A/B）、結果（1/2/3）、結果種別（a/b/c）は StatusCommon の文言、他は記録のまま
        /// </summary>
        /// <param name="iItem">項目（SSConst.HISTORY_DATA_*）</param>
        /// <param name="strValue">記録された値</param>
        private static string GetItemText(int iItem, string strValue)
        {
            // Example: HISTORY_DATA_RESULT with ABNORMAL_WATCH_STATUS_NG returns
            // StatusCommon.OverWatchNG; an unknown code for one of the three coded items breaks
            // out of the switch and is shown as recorded, as is the value of every other item.
            switch (iItem)
            {
                case SSConst.HISTORY_DATA_OVER_WATCH_TYPE:
                    switch (strValue)
                    {
                        case SSConst.ABNORMAL_WATCH_WATCH_MANUAL: return StatusCommon.OverWatchManual;
                        case SSConst.ABNORMAL_WATCH_AUTOMATIC: return StatusCommon.OverWatchAutomatic;
                    }
                    break;
                case SSConst.HISTORY_DATA_RESULT:
                    switch (strValue)
                    {
                        case SSConst.ABNORMAL_WATCH_STATUS_OK: return StatusCommon.OverWatchOK;
                        case SSConst.ABNORMAL_WATCH_STATUS_NG: return StatusCommon.OverWatchNG;
                        case SSConst.ABNORMAL_WATCH_STATUS_NODATA: return StatusCommon.OverWatchNodata;
                    }
                    break;
                case SSConst.HISTORY_DATA_DETAIL:
                    switch (strValue)
                    {
                        case SSConst.ABNORMAL_WATCH_ABNORMAL: return StatusCommon.OverWatchAbnormal;
                        case SSConst.ABNORMAL_WATCH_UNDETECTION: return StatusCommon.OverWatchUnDetection;
                        case SSConst.ABNORMAL_WATCH_COMMUNICATIONFAILURE: return StatusCommon.OverWatchCommunicationFailure;
                    }
                    break;
            }
            return strValue;
        }

        /// <summary>
        /// 戻るボタン：監視画面に戻る（今のクリックの処理が終わってから切り替える。切替でこの画面は閉じる）
        /// </summary>
        private void btnMainReturn_Click(object sender, EventArgs e)
        {
            // Only an MDI parent of type Parent is asked to switch; with any other parent, or
            // none, the button does nothing.
            global::SupervisionTool.Displays.Parent parent = MdiParent as global::SupervisionTool.Displays.Parent;
            if (parent != null)
            {
                parent.BeginInvoke((MethodInvoker)(() => parent.CheckChildDisplay(SSConst.MAIN_RETURN)));
            }
        }
    }
}
