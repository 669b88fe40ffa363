/*
 * Builds an address-book screen in code: a grid lists the terminals already held in
 * MainDataList.TerminalList, and an import button replaces the address book with a text file. An
 * import first checks the title line and every item of every data line, with each item judged by
 * the grid column of the same key, before any file is touched. It then deletes the encrypted book,
 * copies the file into the system folder, and calls SettingAddressListFile.Upgrade. It then
 * requires the encrypted file to exist and SSCommon.IsExistsAddressFiles to succeed before
 * repainting the list. Failures are reported through SSCommon.MessageError and a false result, not
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LibIx.Controls;
using LibIx.SupervisionTool.Files;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Controls;
using LanguageData = SupervisionTool.Commons.SSConstLanguage.LanguageData;

namespace SupervisionTool.Displays
{
    /// <summary>
    /// アドレス帳画面：読み込んだアドレス帳の一覧と取込み
    /// </summary>
    public class AddressCreate : Forms.ChildDisplay
    {
        /// <summary>取込み時に検査する項目（列名＝入力制御のキー）とアドレス帳の項目番号</summary>
        private static readonly Dictionary<string, int> m_ImportItems = new Dictionary<string, int>
        {
            { SSConst.KEY_BI_NODE_NO, SSConst.ADDRESS_BOOK_NODE_NO },
            { SSConst.KEY_BI_DEVICE_NAME, SSConst.ADDRESS_BOOK_DEVICE_NAME },
            { SSConst.KEY_BI_LOCATION, SSConst.ADDRESS_BOOK_LOCATION },
            { SSConst.KEY_BI_DEVICE_TYPE, SSConst.ADDRESS_BOOK_DEVICE_TYPE },
            { SSConst.KEY_NE_IP_VERSION, SSConst.ADDRESS_BOOK_IP_VERSION },
            { SSConst.KEY_NE_IPV4_SRC_ADDR, SSConst.ADDRESS_BOOK_IPV4 },
            { SSConst.KEY_NE_IPV6_SRC_ADDR, SSConst.ADDRESS_BOOK_IPV6 },
            { SSConst.KEY_BI_ADMIN_ID, SSConst.ADDRESS_BOOK_ID },
            { SSConst.KEY_BI_ADMIN_PASS, SSConst.ADDRESS_BOOK_PASSWORD },
            { SSConst.KEY_BI_TOU_NO_CD, SSConst.ADDRESS_BOOK_TOU_NO },
            { SSConst.KEY_BI_ROOM_NO_CD, SSConst.ADDRESS_BOOK_ROOM_NO },
        };

        /// <summary>一覧の連番の列</summary>
        private const string COL_CONS_NUMBER = "CONS_NUMBER";

        private Label lblMainTitle;
        private Label lblFileSelect;
        private IxButton btnImport;
        private Label lblBookList;
        private SystemConfigGrid grdAddress;
        private IxButton btnMainReturn;

        /// <summary>
        /// アドレス帳画面を作る
        /// </summary>
        /// <param name="bShowReturn">戻るボタンを表示する</param>
        /// <param name="bShowImport">取込みボタンを表示する</param>
        /// <param name="bShowList">読み込み済みのアドレス帳を一覧に表示する</param>
        public AddressCreate(bool bShowReturn, bool bShowImport, bool bShowList)
        {
            // Any failure while building the screen is reported here, and the form stays open with
            // the controls made so far.
            try
            {
                Text = LanguageData.MainTitleAddressCreate;
                lblMainTitle = new Label { Location = new Point(20, 10), Size = new Size(600, 30), Font = new Font(SSCommon.g_DefaultFont, 14.25f, FontStyle.Bold), Text = LanguageData.AddressLblDisplayTitle };
                lblFileSelect = new Label { Location = new Point(20, 58), AutoSize = true, Font = new Font(SSCommon.g_DefaultFont, 9f), Text = LanguageData.AddressLblFileSelect };
                btnImport = new IxButton { Location = new Point(220, 50), Size = new Size(150, 30), Font = new Font(SSCommon.g_DefaultFont, 9f), Text = LanguageData.AddressBtnImport, Visible = bShowImport };
                lblBookList = new Label { Location = new Point(20, 95), AutoSize = true, Font = new Font(SSCommon.g_DefaultFont, 9f), Text = LanguageData.AddressLblBookList };
                grdAddress = new SystemConfigGrid { Location = new Point(20, 120), Size = new Size(960, 380), Font = new Font(SSCommon.g_DefaultFont, 9f) };
                btnMainReturn = new IxButton { Location = new Point(830, 515), Size = new Size(150, 40), Font = new Font(SSCommon.g_DefaultFont, 12f), Text = LanguageData.DtlCommonBtnMainReturn, Visible = bShowReturn };
                Controls.AddRange(new Control[] { lblMainTitle, lblFileSelect, btnImport, lblBookList, grdAddress, btnMainReturn });
                btnImport.Click += btnImport_Click;
                btnMainReturn.Click += btnMainReturn_Click;

                // The list is filled only after the header and column-visibility setup, because
                // ShowAddressList walks the grid's columns by name.
                grdAddress.CreateHeaderCaption();
                // 列の表示／非表示は表示言語の ListHeaderStyle による
                SSCommon.IsHeaderStyleFileLoad();
                grdAddress.SwitchColVisible();
                if (bShowList)
                {
                    ShowAddressList();
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// MainDataList.TerminalList の端末を1行ずつ、列名と同じ項目の値で並べる（連番の列は1から）
        /// </summary>
        private void ShowAddressList()
        {
            // Shrinking to the fixed rows first drops every old data row, so cells a terminal has
            // no value for do not keep text from the last listing. With 1 fixed row and 3
            // terminals the grid ends at 4 rows and data rows 1 to 3.
            grdAddress.Rows.Count = grdAddress.Rows.Fixed;
            grdAddress.Rows.Count = grdAddress.Rows.Fixed + MainDataList.TerminalList.Count;
            int iRow = grdAddress.Rows.Fixed;
            foreach (TerminalDataList terminal in MainDataList.TerminalList.Values)
            {
                // Each column is filled by name. The sequence column gets the 1-based position,
                // and any other column gets the terminal's value under the same key. A column the
                // terminal has no key for stays blank, and a column with no name is looked up as
                // an empty string rather than null.
                for (int iCol = 0; iCol < grdAddress.Cols.Count; iCol++)
                {
                    if (grdAddress.Cols[iCol].Name == COL_CONS_NUMBER)
                    {
                        // With 1 fixed row, the first terminal is at iRow 1 and is shown as "1".
                        grdAddress[iRow, iCol] = (iRow - grdAddress.Rows.Fixed + 1).ToString();
                    }
                    else if (terminal.TerminalData.TryGetValue(grdAddress.Cols[iCol].Name ?? string.Empty, out string strValue))
                    {
                        grdAddress[iRow, iCol] = strValue;
                    }
                }
                iRow++;
            }
        }

        /// <summary>
        /// 取込みボタン：アドレス帳のテキストファイルを選んで取り込む
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the dialog even if the import throws.
                using (OpenFileDialog dialog = new OpenFileDialog { Filter = LanguageData.DlgFilterTxtSelectDialog })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // The result is not used here because ImportAddressBook already shows its
                        // own messages.
                        ImportAddressBook(dialog.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// アドレス帳（1行目はタイトル ADDRESS_FILE_TITLE、以降 &amp;&amp;&amp; 区切り、パスワードは平文）の全項目を検査し、正しければ
        /// システムフォルダに IXGSettingAddressList.txt として置いて暗号化し、読み込んで一覧に表示する。
        /// 誤った項目があればメッセージを表示し、何も保存しない。
        /// </summary>
        /// <param name="strFilePath">取り込むファイル</param>
        /// <returns>true:取り込んだ</returns>
        private bool ImportAddressBook(string strFilePath)
        {
            // The chosen path is logged before any check, so every rejected file can be traced.
            SSCommon.WriteLog("Debug::AddressCreate::" + MethodBase.GetCurrentMethod().Name + "::File=[" + strFilePath + "]");
            try
            {
                string strSystemPath = SSCommon.g_LoadSystemDirectry;
                // Without an existing system folder there is nowhere to place the book, so the
                // import stops before the file is even read.
                if (string.IsNullOrEmpty(strSystemPath) || !Directory.Exists(strSystemPath))
                {
                    SSCommon.MessageError(MessageCommon.MsgErrAddressImport);
                    return false;
                }

                string[] lines = File.ReadAllLines(strFilePath, SSCommon.g_FileFormatEncoding);
                // The first line must equal the configured title exactly, with an ordinal compare,
                // no trimming and no case folding.
                if (lines.FirstOrDefault() != MainDataList.SupervisionReadOnly.strAddressFileTitle)
                {
                    SSCommon.WriteLog("Error::AddressCreate::" + MethodBase.GetCurrentMethod().Name + "::Title=[" + lines.FirstOrDefault() + "]");
                    SSCommon.MessageError(MessageCommon.MsgErrAddressImport);
                    return false;
                }
                // This whole pass only reads. A single bad item anywhere aborts before the system
                // folder changes, so a partly valid book is never stored.
                ErrChkCommon errChk = new ErrChkCommon();
                foreach (string line in lines.Skip(1))
                {
                    // Blank or whitespace-only lines are ignored wherever they appear.
                    if (string.IsNullOrWhiteSpace(line))
                    {
                        continue;
                    }
                    // StringSplitOptions.None keeps empty fields, so an empty value between two
                    // separators still takes its index and later items stay at their item numbers.
                    List<string> fields = line.Split(new[] { SSConst.SEPARATOR_DATA }, StringSplitOptions.None).ToList();
                    foreach (KeyValuePair<string, int> item in m_ImportItems)
                    {
                        // The grid column with the same key is passed in, so that column's input
                        // settings decide what counts as valid. The log records the failing key
                        // and the line's first field.
                        if (!errChk.IsImportAddressBookInputItem(item.Key, SSCommon.GetArrayItem(fields, item.Value), grdAddress.Cols[item.Key]))
                        {
                            SSCommon.WriteLog("Error::AddressCreate::" + MethodBase.GetCurrentMethod().Name + "::Item=[" + item.Key + "] Line=[" + fields.FirstOrDefault() + "]");
                            SSCommon.MessageError(MessageCommon.MsgErrAddressImport);
                            return false;
                        }
                    }
                }

                // 暗号化済みのアドレス帳があると Upgrade は何もしないので、先に消す
                string strEncFile = strSystemPath + SSConst.DIR_JOIN + SettingAddressListFile.FILE_NAME_ENC;
                if (File.Exists(strEncFile))
                {
                    File.Delete(strEncFile);
                }
                // Overwrite is on so that a plain book left from an earlier import is replaced.
                File.Copy(strFilePath, strSystemPath + SSConst.DIR_JOIN + SettingAddressListFile.FILE_NAME, true);
                SettingAddressListFile.Upgrade(strSystemPath);
                // Whether Upgrade worked is judged only by the encrypted file now existing.
                if (!File.Exists(strEncFile))
                {
                    SSCommon.MessageError(MessageCommon.MsgErrAddressImport);
                    return false;
                }
                // No message is shown here on false.
                if (!SSCommon.IsExistsAddressFiles())
                {
                    return false;
                }
                // The list is repainted only after every step above has succeeded.
                ShowAddressList();
                MessageBox.Show(MessageCommon.MsgConfAddressImport, LanguageData.CmnMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                return false;
            }
        }

        /// <summary>
        /// 戻るボタン：監視画面に戻る（画面の切替はこのクリックの処理が終わってから）
        /// </summary>
        private void btnMainReturn_Click(object sender, EventArgs e)
        {
            // When this form has no MDI parent of type Parent, the click does nothing.
            global::SupervisionTool.Displays.Parent parent = MdiParent as global::SupervisionTool.Displays.Parent;
            if (parent != null)
            {
                // BeginInvoke queues the switch on the message loop, so the screen is not replaced
                // while this handler is still running.
                parent.BeginInvoke((MethodInvoker)(() => parent.CheckChildDisplay(SSConst.MAIN_RETURN)));
            }
        }
    }
}
