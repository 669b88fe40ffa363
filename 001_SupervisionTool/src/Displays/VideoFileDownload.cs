/*
 * Shows, for a terminal picked from MainDataList.TerminalList, its recording list in a five-column
 * grid. The constructor builds the controls and fills the combo box and m_lstTerNum side by side,
 * so a combo index is also an index into the key list. It then reselects the terminal stored in
 * SSCommon.g_VideoDownloadSelectTerNum. The selection handler writes the chosen key back to that
 * shared static, and SMTPCommon.CgiRecordingListget takes no terminal argument. After a successful
 * call, the click handler reads RecordingList for that same key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using LibIx.Controls;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Transmissions;
using LanguageData = SupervisionTool.Commons.SSConstLanguage.LanguageData;

namespace SupervisionTool.Displays
{
    /// <summary>
    /// 映像ファイル画面：端末を選び、その端末の録画一覧（CGI）を取得して表示する
    /// </summary>
    public class VideoFileDownload : Forms.ChildDisplay
    {
        private Label lblMainTitle;
        private Label lblSelectText;
        private Label lblTerNo;
        private ComboBox cmbTerminal;
        private IxButton btnListGet;
        private Label lblDataList;
        private C1FlexGrid grdRecording;

        /// <summary>コンボボックスの並び順の端末番号（MainDataList.TerminalList のキー）</summary>
        private readonly List<string> m_lstTerNum = new List<string>();

        /// <summary>
        /// 映像ファイル画面を作る（端末の一覧はアドレス帳の端末）
        /// </summary>
        public VideoFileDownload()
        {
            // Any exception during layout or loading is reported through SSCommon.MessageError,
            // and the form keeps only the controls added before the failure.
            try
            {
                Text = LanguageData.MainTitleVideoDownload;
                Font font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMainTitle = new Label { Location = new Point(20, 10), Size = new Size(600, 30), Font = new Font(SSCommon.g_DefaultFont, 14.25f, FontStyle.Bold), Text = LanguageData.VioDownloadLblDisplayTitle };
                lblSelectText = new Label { Location = new Point(20, 50), AutoSize = true, Font = font, Text = LanguageData.VioSelectLblText };
                lblTerNo = new Label { Location = new Point(20, 83), AutoSize = true, Font = font, Text = LanguageData.VioDownloadLblTerNo };
                cmbTerminal = new ComboBox { Location = new Point(140, 80), Size = new Size(400, 20), DropDownStyle = ComboBoxStyle.DropDownList, Font = font };
                btnListGet = new IxButton { Location = new Point(560, 72), Size = new Size(200, 36), Font = font, Text = LanguageData.VioDownloadBtnListGet };
                lblDataList = new Label { Location = new Point(20, 120), AutoSize = true, Font = font, Text = LanguageData.VioDownloadLblDataList };
                grdRecording = new C1FlexGrid { Location = new Point(20, 145), Size = new Size(960, 400), Font = font };
                Controls.AddRange(new Control[] { lblMainTitle, lblSelectText, lblTerNo, cmbTerminal, btnListGet, lblDataList, grdRecording });

                // Combo item i and m_lstTerNum[i] are added in the same step, so the combo order
                // matches the key order. A missing node number or name becomes an empty part,
                // because concatenating a null string adds nothing.
                foreach (KeyValuePair<string, TerminalDataList> pair in MainDataList.TerminalList)
                {
                    pair.Value.TerminalData.TryGetValue(SSConst.KEY_BI_NODE_NO, out string strNodeNo);
                    pair.Value.TerminalData.TryGetValue(SSConst.KEY_BI_DEVICE_NAME, out string strName);
                    m_lstTerNum.Add(pair.Key);
                    cmbTerminal.Items.Add(strNodeNo + " " + strName);
                }

                string[] captions =
                {
                    LanguageData.GridCaptionCaseNo, LanguageData.GridCaptionPageNo, LanguageData.GridCaptionDate,
                    LanguageData.GridCaptionVideoTime, LanguageData.GridCaptionFileName,
                };
                grdRecording.Rows.Fixed = 1;
                grdRecording.Rows.Count = 1;
                grdRecording.Cols.Fixed = 0;
                grdRecording.Cols.Count = captions.Length;
                // The widths array needs at least as many entries as captions, five here; a
                // caption added without a width makes widths[i] throw.
                int[] widths = { 100, 100, 130, 130, 400 };
                for (int i = 0; i < captions.Length; i++)
                {
                    grdRecording[0, i] = captions[i];
                    grdRecording.Cols[i].Width = widths[i];
                }

                // The handlers are wired before the first selection, so setting SelectedIndex
                // below already runs cmbTerminal_SelectedIndexChanged and stores the key.
                cmbTerminal.SelectedIndexChanged += cmbTerminal_SelectedIndexChanged;
                btnListGet.Click += btnListGet_Click;
                // 前回選んだ端末がアドレス帳にあればそれを、無ければ先頭の端末を選ぶ
                int iSelect = m_lstTerNum.IndexOf(SSCommon.g_VideoDownloadSelectTerNum);
                // If the saved key is at position 2, index 2 is chosen. With three terminals and
                // an unknown key, index 0 is chosen. With no terminals the index is -1, nothing is
                // selected and the handler returns early.
                cmbTerminal.SelectedIndex = (iSelect >= 0 || m_lstTerNum.Count == 0) ? iSelect : 0;
                btnListGet.Enabled = m_lstTerNum.Count > 0;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 端末選択：一覧取得の対象端末にし、前の端末の一覧を消す
        /// </summary>
        private void cmbTerminal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and m_lstTerNum[-1] would throw.
            if (cmbTerminal.SelectedIndex < 0)
            {
                return;
            }
            SSCommon.g_VideoDownloadSelectTerNum = m_lstTerNum[cmbTerminal.SelectedIndex];
            // Cutting the rows back to the fixed count keeps the caption row and drops the
            // previous terminal's recordings.
            grdRecording.Rows.Count = grdRecording.Rows.Fixed;
        }

        /// <summary>
        /// 映像データ一覧取得：選んだ端末の録画一覧をCGIで取得して表示する（失敗時のメッセージはCGI処理が表示する）
        /// </summary>
        private void btnListGet_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The grid is emptied before the request, so when CgiRecordingListget returns
                // false only the caption row remains.
                grdRecording.Rows.Count = grdRecording.Rows.Fixed;
                SSCommon.WriteLog("Debug::VideoFileDownload::" + MethodBase.GetCurrentMethod().Name + "::TerNum=[" + SSCommon.g_VideoDownloadSelectTerNum + "]");
                if (!SMTPCommon.CgiRecordingListget())
                {
                    return;
                }

                // 1件 = "CaseNo&&&PageNo&&&Date&&&Time&&&FileName"
                List<string> recordings = MainDataList.TerminalList[SSCommon.g_VideoDownloadSelectTerNum].RecordingList;
                // With 4 recordings the grid gets 5 rows, and recording i goes to row 1 + i.
                grdRecording.Rows.Count = grdRecording.Rows.Fixed + recordings.Count;
                for (int i = 0; i < recordings.Count; i++)
                {
                    string[] fields = recordings[i].Split(new[] { SSConst.SEPARATOR_DATA }, StringSplitOptions.None);
                    // Both limits apply: a record with six fields loses the sixth, and a record
                    // with three fields leaves columns 3 and 4 empty.
                    for (int j = 0; j < fields.Length && j < grdRecording.Cols.Count; j++)
                    {
                        grdRecording[grdRecording.Rows.Fixed + i, j] = fields[j];
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                // The cursor is restored after success, after the early return and after an
                // exception.
                Cursor = Cursors.Default;
            }
        }
    }
}
