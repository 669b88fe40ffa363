/*
 * A C1FlexGrid subclass that displays system settings as a grid with five fixed caption rows.
 * CreateHeaderCaption builds the columns from an XML caption file and names each one with its key.
 * SetColsTextAlign and SwitchColVisible then style and show or hide the columns from the shared
 * MainDataList.InputStyle and HeaderStyles tables. Edits from typing, checkbox clicks,
 * Delete/Ctrl+X, the context menu and clipboard paste all go through the same marking step. That
 * step colors the cell with m_ColorEdit, sets the row's EDIT_ROW cell to true and raises the
 * global SSCommon.g_EditFlag. Key handlers filter typed characters through
 * ErrChkCommon.IsPreesKeyFormat, and password columns are shown and copied as asterisks.
 */
using C1.Win.C1FlexGrid;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

namespace SupervisionTool.Controls
{
    //************************************************************
    // システム設定情報表示用 Grid
    //************************************************************
    public class SystemConfigGrid : C1.Win.C1FlexGrid.C1FlexGrid
    {
        // OnKeyPressEdit用 KeyDownEdit発生フラグ
        private bool m_InputKey = false;

        /// <summary>
        /// Checker for typed characters, shared by the KeyPressEdit and KeyPress handlers;
        /// CellRangePaste creates its own instance instead.
        /// </summary>
        private ErrChkCommon m_ErrChk = new ErrChkCommon();

        //************************************************************
        // 初期化
        //************************************************************
        public SystemConfigGrid()
        {
            // Any failure during setup is rethrown unchanged, so a grid that cannot be configured
            // is never constructed.
            try
            {
                // Five fixed rows hold the header captions; CreateHeaderCaption fills rows 0 to 4
                // from the ROW1 to ROW5 attributes of each column element.
                this.Rows.Fixed = 5;
                this.Rows.Count = 500;
                // The 505 columns are only an initial capacity; CreateHeaderCaption trims
                // Cols.Count to the number of column elements it reads.
                this.Cols.Count = 505;
                this.Cols.Fixed = 0;
                this.Styles.Focus.BackColor = SSConst.m_GridSelect;
                this.Cols[0].StyleNew.BackColor = SSConst.m_TitleGridColor;
                this.Rows[2].TextAlign = TextAlignEnum.LeftCenter;

                // Every fixed row gets the title color. Later code treats a cell displaying
                // m_TitleGridColor as not editable, so header cells are never marked by clicks,
                // Delete or paste.
                for (int i = 0; i <= this.Rows.Fixed - 1; i++)
                {
                    this.Rows[i].StyleNew.BackColor = SSConst.m_TitleGridColor;
                }

                // 固定列セルの結合
                AllowMerging = AllowMergingEnum.Custom;

                // 右クリックメニュー
                InitializeContextMenu();

                // Handlers are attached once here; together they route every kind of edit into the
                // EDIT_ROW and g_EditFlag marking.
                ValidateEdit += SystemConfigGrid_ValidateEdit;
                KeyDown += SystemConfigGrid_KeyDown;
                KeyPressEdit += SystemConfigGrid_KeyPressEdit;
                KeyPress += SystemConfigGrid_KeyPress;
                KeyDownEdit += SystemConfigGrid_KeyDownEdit;
                AfterResizeColumn += SystemConfigGrid_AfterResizeColumn;
                SetupEditor += SystemConfigGrid_SetupEditor;
                OwnerDrawCell += SystemConfigGrid_OwnerDrawCell;

                // With C1FlexGrid, OwnerDrawCell is raised only in owner-draw mode, so this
                // setting is what lets password columns be masked on screen.
                DrawMode = DrawModeEnum.OwnerDraw;
                AllowDragging = AllowDraggingEnum.None;

                // CellChecked and Click cooperate through SSCommon.g_CheckClick, so that a
                // checkbox toggled by the grid itself is not toggled a second time by the Click
                // handler.
                CellChecked += SystemConfigGrid_CellChecked;
                Click += SystemConfigGrid_Click;
                SelectionMode = SelectionModeEnum.Default;
                ShowThemedHeaders = ShowThemedHeadersEnum.Columns;
                Styles.EmptyArea.BackColor = SSConst.m_GridBackColor;
                // The grid's built-in clipboard support is on, but KeyDown marks Ctrl+V and Ctrl+C
                // as handled and routes them to CellRangePaste and CellRangeCopy.
                AutoClipboard = true;
            }
            catch
            {
                throw;
            }
        }

        //************************************************************
        // Col属性変更（表示内容が数値なら右寄せ）
        //************************************************************
        public void SetColsTextAlign()
        {
            try
            {
                // Columns are matched to their input style by column Name, which
                // CreateHeaderCaption sets from KEYNAME, so this must run after the header is
                // built.
                for (int i = 0; i < this.Cols.Count; i++)
                {
                    string key = this.Cols[i].Name;
                    // A column with an InputStyle entry takes its alignment, and for some types
                    // its DataType, from the style's DataType string; unknown strings fall to left
                    // alignment.
                    if (MainDataList.InputStyle.ContainsKey(key))
                    {
                        switch (MainDataList.InputStyle[key].DataType)
                        {
                            case "Numeric":
                                this.Cols[key].TextAlign = TextAlignEnum.RightCenter;
                                break;

                            case "Decimal":
                                this.Cols[key].TextAlign = TextAlignEnum.RightCenter;
                                // Decimal, UInt32 and Int32 column types make the grid convert the
                                // text it stores. Numeric columns are only right-aligned and keep
                                // an untyped value.
                                this.Cols[key].DataType = Type.GetType("System.Decimal");
                                break;

                            case "UInt":
                                this.Cols[key].TextAlign = TextAlignEnum.RightCenter;
                                this.Cols[key].DataType = Type.GetType("System.UInt32");
                                break;

                            case "Int":
                                this.Cols[key].TextAlign = TextAlignEnum.RightCenter;
                                this.Cols[key].DataType = Type.GetType("System.Int32");
                                break;

                            default:
                                this.Cols[key].TextAlign = TextAlignEnum.LeftCenter;
                                break;
                        }
                    }
                    else
                    {
                        // CONS_NUMBER has no input style; it is shown left-aligned in the title
                        // color. Because that color marks cells as not editable elsewhere, the
                        // column cannot be changed by click, Delete or paste.
                        if (key.Equals("CONS_NUMBER"))
                        {
                            this.Cols[key].TextAlign = TextAlignEnum.LeftCenter;
                            this.Cols[key].StyleNew.BackColor = SSConst.m_TitleGridColor;
                        }
                        else
                        {
                            this.Cols[i].TextAlign = TextAlignEnum.LeftCenter;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        //************************************************************
        // ContextMenu初期化処理
        //************************************************************
        private void InitializeContextMenu(bool editEditorSetting = false)
        {
            try
            {
                // A fresh menu is built on each call. Item order matters: the handlers below
                // address copy as Items[0] and paste as Items[1].
                ContextMenuStrip MenuContext = new ContextMenuStrip();

                MenuContext.Items.Add(SSConstLanguage.LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                MenuContext.Items.Add(SSConstLanguage.LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                MenuContext.Items[0].Click += (s, e) => { CellRangeCopy(); };
                // After pasting, CellRangePaste has selected the pasted block, so Row/Col and
                // RowSel/ColSel here describe the cells that were written. AfterEdit is raised for
                // each of them so that AfterEdit subscribers process pasted values as they would
                // typed ones.
                MenuContext.Items[1].Click += (s, e) =>
                {
                    CellRangePaste();

                    int intSrcRow = this.Row;
                    int intSrcCol = this.Col;
                    int intDstRow = this.RowSel;
                    int intDstCol = this.ColSel;

                    // The selection corners are swapped into ascending order so the loops run; for
                    // example Row=8 with RowSel=5 becomes rows 5 to 8.
                    if (intSrcRow > intDstRow)
                    {
                        int intTemp = intSrcRow;
                        intSrcRow = intDstRow;
                        intDstRow = intTemp;
                    }
                    if (intSrcCol > intDstCol)
                    {
                        int intTemp = intSrcCol;
                        intSrcCol = intDstCol;
                        intDstCol = intTemp;
                    }

                    for (int i = intSrcRow; i <= intDstRow; i++)
                    {
                        for (int j = intSrcCol; j <= intDstCol; j++)
                        {
                            // Hidden columns inside the range get no AfterEdit.
                            if (this.Cols[j].Visible)
                            {
                                // Boolean (checkbox) columns are excluded from the AfterEdit pass;
                                // their values change through the Click handler instead.
                                if (this.Cols[j].DataType == null || !this.Cols[j].DataType.Equals(typeof(Boolean)))
                                {
                                    this.OnAfterEdit(new RowColEventArgs(i, j));
                                }
                            }
                        }
                    }
                };

                // SetupEditor passes true so the menu is attached to the active cell editor,
                // giving copy and paste while editing; otherwise it becomes the grid's own menu.
                if (editEditorSetting)
                {
                    // The menu of the editor's previous setup is released first.
                    Editor.ContextMenuStrip?.Dispose();
                    Editor.ContextMenuStrip = MenuContext;
                }
                else
                {
                    this.ContextMenuStrip = MenuContext;
                }
            }
            catch (Exception Ex)
            {
                // The error is reported and then rethrown, so the constructor or SetupEditor that
                // called this also sees the failure.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
                throw;
            }
        }

        //************************************************************
        // セルをクリック時のチェックボックスイベント
        //************************************************************
        public void SystemConfigGrid_CellChecked(object sender, RowColEventArgs e)
        {
            try
            {
                // Records that the grid itself toggled a checkbox, so the next Click handler call
                // clears the flag and returns without toggling the value again.
                SSCommon.g_CheckClick = true;
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
            }
        }

        //************************************************************
        // セルをクリック時のイベント
        //************************************************************
        public void SystemConfigGrid_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is consumed here, so it suppresses exactly one Click.
                if (SSCommon.g_CheckClick)
                {
                    SSCommon.g_CheckClick = false;
                    return;
                }

                // MouseRow and MouseCol are negative when the pointer is not over a cell, which
                // the next check uses to ignore the click.
                int row = this.MouseRow;
                int col = this.MouseCol;
                bool blnEditable = false;

                // まだ何も入力していなかったら
                if (row < 0 || col < 0)
                {
                    return;
                }

                // 行があったら
                if (this.Rows.Count > this.Rows.Fixed)
                {
                    // スクロールバークリック
                    if (row < this.Rows.Fixed || col < this.Cols.Fixed)
                    {
                        return;
                    }

                    // Boolean チェックボックス以外なら終了
                    if (this.Cols[col].DataType == null || !this.Cols[col].DataType.Equals(typeof(Boolean)))
                    {
                        return;
                    }

                    // 現在のセルが編集不可なら終了（セル・行・列のどれに付いた色でも）
                    if (GetCellRange(row, col).StyleDisplay.BackColor == SSConst.m_ColorUnEditable || GetCellRange(row, col).StyleDisplay.BackColor == SSConst.m_TitleGridColor)
                    {
                        return;
                    }

                    // チェック状態取得
                    if (this.GetCellCheck(row, col) == CheckEnum.Checked)
                    {
                        blnEditable = true;
                    }
                    else
                    {
                        blnEditable = false;
                    }

                    blnEditable = blnEditable ? false : true;

                    // 取得したチェック値と反対の値をセット（反転）
                    this.SetData(row, col, blnEditable);

                    // 背景色、編集行変更
                    CellRange crg = this.GetCellRange(row, col);
                    // The same marking as CellEditable: the cell is colored as edited, the row's
                    // EDIT_ROW cell is set true and the global edit flag is raised.
                    crg.StyleNew.BackColor = SSConst.m_ColorEdit;
                    this.SetData(row, "EDIT_ROW", true);
                    SSCommon.g_EditFlag = true;
                }
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
            }
        }

        //************************************************************
        // 列幅変更後イベント
        //************************************************************
        private void SystemConfigGrid_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            try
            {
                // The new width is copied back into the shared HeaderStyles entry for that column
                // key, so later layout from HeaderStyles keeps the user's width. Columns without
                // an entry are ignored.
                string key = this.Cols[e.Col].Name;
                if (MainDataList.HeaderStyles.ContainsKey(key))
                {
                    MainDataList.HeaderStyles[key].Width = this.Cols[key].Width;
                }
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
            }
        }

        //************************************************************
        // OwnerDrawCell
        //************************************************************
        private void SystemConfigGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            try
            {
                // Header rows are drawn normally; only data rows can be masked.
                if (e.Row >= this.Rows.Fixed)
                {
                    string key = this.Cols[e.Col].Name;
                    if (MainDataList.InputStyle.ContainsKey(key) && MainDataList.InputStyle[key].IsPassword)
                    {
                        // Only the drawn text changes: "abc" is drawn as "***" while the stored
                        // cell value stays as typed. CellRangeCopy applies the same masking.
                        e.Text = new string('*', e.Text.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(ex, this.Name);
            }
        }

        //************************************************************
        // Editor設定
        //************************************************************
        private void SystemConfigGrid_SetupEditor(object sender, RowColEventArgs e)
        {
            try
            {
                // The style is chosen from the current column (this.Col), the one whose editor is
                // being set up.
                string key = this.Cols[this.Col].Name;
                if (MainDataList.InputStyle.ContainsKey(key))
                {
                    InputStyleList set = MainDataList.InputStyle[key];
                    // A MaxLength of -1 or less means the style sets no length limit, and the
                    // editor's limit is left as it is.
                    if (set.MaxLength > -1)
                    {
                        (this.Editor as TextBox).MaxLength = set.MaxLength;
                    }
                }

                // TextBoxのみ右クリックメニューを差し替え
                if (((this.Editor as TextBox) != null))
                {
                    // A new context menu replaces the editor's on every editor setup, so copy
                    // and paste still work while a cell is being edited.
                    InitializeContextMenu(true);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(ex, this.Name);
            }
        }

        //************************************************************
        // 編集完了時の動作規制
        //   セル編集完了時に読み込み専用項目なら元の値に戻す
        //************************************************************
        private void SystemConfigGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            try
            {
                // ValidateEdit runs before the editor's text is committed, so the editor text is
                // compared with the value still stored in the cell.
                int intCol = e.Col;
                int intRow = e.Row;
                // For BI_CHECK the editor text is not used. The fixed string "CHECKBOX" is
                // compared instead, and it differs from a stored value such as "True", so
                // committing an edit there always marks the row as edited.
                if (!this.Cols[intCol].Name.Equals("BI_CHECK"))
                {
                    CellEditable(intRow, intCol, this.Editor.Text);
                }
                else
                {
                    string checkValue = "CHECKBOX";
                    CellEditable(intRow, intCol, checkValue);
                }
            }
            catch (Exception Ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, Ex);
            }
        }

        //************************************************************
        // 編集時のキーパラメータ取得（Delete,BackSpaceキー判定）
        //************************************************************
        private void SystemConfigGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            try
            {
                // Runs while a cell editor is open. It marks Back and Delete for the following
                // KeyPressEdit and turns the paste keys into a grid paste.
                string keyName = this.Cols[this.Col].Name;

                // Setting m_InputKey makes the next KeyPressEdit return at once, so the deletion
                // key skips the character format check.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                {
                    m_InputKey = true;
                    return;
                }

                // The editor is closed first so that CellRangePaste writes the clipboard into grid
                // cells, starting at the edited cell, instead of into the editor's text box.
                if (e.KeyData == (Keys.Control | Keys.V))
                {
                    e.Handled = true;
                    this.FinishEditing();
                    CellRangePaste();
                    return;
                }

                // The other listed key combination is handled exactly like Ctrl+V: the key is
                // consumed, editing ends and a range paste follows.
                if (e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift))
                {
                    e.Handled = true;
                    FinishEditing();
                    CellRangePaste();
                    return;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(ex, this.Name);
            }
        }

        //************************************************************
        // 編集開始時の動作規制
        //   編集開始時に読み込み専用項目なら編集させずキーを破棄
        //************************************************************
        private void SystemConfigGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            try
            {
                // OnKeyDownEditでDeleteキーが押されていたらOnKeyPressEditをスルー
                if (m_InputKey)
                {
                    m_InputKey = false;
                    return;
                }

                string key = this.Cols[this.Col].Name;

                // ↓特別なキーならスルー
                if (char.IsControl(e.KeyChar))
                {
                    return;
                }
                // Columns without an input style accept any character.
                if (MainDataList.InputStyle.ContainsKey(key) == false)
                {
                    return;
                }
                // Setting Handled drops the character before the editor receives it, so only
                // characters the column's format allows can be typed.
                if (!m_ErrChk.IsPreesKeyFormat(key, e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(ex, this.Name);
            }
        }

        //************************************************************
        // 編集開始時の動作規制(KeyPress)
        //   編集開始時に読み込み専用項目なら編集させずキーを破棄
        //************************************************************
        private void SystemConfigGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Applies the same per-column character check as KeyPressEdit to keys pressed on
                // the grid itself, before any editor has been opened for the cell.
                string key = this.Cols[this.Col].Name;
                if (MainDataList.InputStyle.ContainsKey(key) == false)
                {
                    return;
                }
                if (!m_ErrChk.IsPreesKeyFormat(key, e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(ex, this.Name);
            }
        }

        //************************************************************
        // 編集時のキーパラメータ取得
        //************************************************************
        private void SystemConfigGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string keyName = this.Cols[this.Col].Name;

                // Delete and Ctrl+X mark every editable cell in the selection whose current value
                // is not already empty: a cell holding "10" is marked, an empty one is not. This
                // handler does not set e.Handled, so the key still reaches the grid.
                if (e.KeyCode == Keys.Delete || e.KeyData == (Keys.Control | Keys.X))
                {
                    int intSrcRow = this.Row;
                    int intSrcCol = this.Col;
                    int intDstRow = this.RowSel;
                    int intDstCol = this.ColSel;
                    CellStyle tempCellStyle;

                    // The selection corners are put into ascending order, as in the paste menu
                    // handler, so a selection dragged upward or leftward is still covered.
                    if (intSrcRow > intDstRow)
                    {
                        int intTemp = intSrcRow;
                        intSrcRow = intDstRow;
                        intDstRow = intTemp;
                    }
                    if (intSrcCol > intDstCol)
                    {
                        int intTemp = intSrcCol;
                        intSrcCol = intDstCol;
                        intDstCol = intTemp;
                    }

                    for (int i = intSrcRow; i <= intDstRow; i++)
                    {
                        for (int j = intSrcCol; j <= intDstCol; j++)
                        {
                            tempCellStyle = GetCellRange(i, j).StyleDisplay;
                            // Cells displaying the uneditable or title color are skipped, so
                            // headers and locked cells are never marked.
                            if (tempCellStyle.BackColor != SSConst.m_ColorUnEditable && tempCellStyle.BackColor != SSConst.m_TitleGridColor)
                            {
                                CellEditable(i, j, "");
                            }
                        }
                    }
                    return;
                }

                // Marked as handled so that only CellRangePaste writes the clipboard, which gives
                // the format checks and edit marking it applies.
                if (e.KeyData == (Keys.Control | Keys.V))
                {
                    e.Handled = true;
                    CellRangePaste();
                    return;
                }
                // The other listed key combination also pastes, the same way as Ctrl+V.
                if (e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift))
                {
                    e.Handled = true;
                    CellRangePaste();
                    return;
                }
                // Copying goes through CellRangeCopy so that hidden rows and columns are left out
                // and password columns are copied masked.
                if (e.KeyData == (Keys.Control | Keys.C))
                {
                    e.Handled = true;
                    CellRangeCopy();
                    return;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(ex, this.Name);
            }
        }

        //************************************************************
        // 読みだし専用セルの制御処理
        //************************************************************
        private void CellEditable(int intRow, int intCol, string strNew)
        {
            // 編集不可セルは変更前の値に戻す
            try
            {
                // Both old and new values are compared as strings; the stored value is converted
                // with SSCommon.TryParseString.
                string strOld = SSCommon.TryParseString(this.GetData(intRow, intCol));
                string strKeyName = this.Cols[intCol].Name;
                // The values are passed through _ValueToSecretValue before they are written to the
                // debug log, keyed by column name.
                string strOldSecret = ErrChkCommon._ValueToSecretValue(strKeyName, strOld);
                string strNewSecret = ErrChkCommon._ValueToSecretValue(strKeyName, strNew);
                SSCommon.WriteLog("Debug::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name + "::intRow:strKeyName=[" + intRow + ":" + strKeyName + "] strOld→strNew=[" + strOldSecret + "→" + strNewSecret + "]");
                // The comparison is exact and case-sensitive. Only a real change colors the cell,
                // sets EDIT_ROW for the row and raises the global SSCommon.g_EditFlag; the value
                // itself is not written here.
                if (!strOld.Equals(strNew))
                {
                    this.GetCellRange(intRow, intCol).StyleNew.BackColor = SSConst.m_ColorEdit;
                    this.SetData(intRow, "EDIT_ROW", true);
                    SSCommon.g_EditFlag = true;
                }
            }
            catch
            {
                throw;
            }
        }

        //************************************************************
        // Column表示／非表示処理
        //   Column表示情報をColumn.tagで管理
        //************************************************************
        public void SwitchColVisible()
        {
            bool colVisible = false;

            try
            {
                // 表示制限取得
                for (int i = 1; i < this.Cols.Count; i++)
                {
                    // Columns without a name, which no header element defined, are always hidden.
                    if (string.IsNullOrEmpty(this.Cols[i].Name))
                    {
                        this.Cols[i].Visible = false;
                    }
                    else
                    {
                        // Columns whose name is missing from HeaderStyles keep their current
                        // visibility.
                        if (MainDataList.HeaderStyles.ContainsKey(this.Cols[i].Name))
                        {
                            // まず必須属性を取得　必須ならInvisibleの値を反映
                            colVisible = MainDataList.HeaderStyles[this.Cols[i].Name].Indispensable;
                            if (colVisible)
                            {
                                this.Cols[i].Visible = colVisible;
                                continue;
                            }
                            // 必須属性が0のとき隠しフィールドであれば表示しない
                            colVisible = MainDataList.HeaderStyles[this.Cols[i].Name].Visible;
                            if (!colVisible)
                            {
                                this.Cols[i].Visible = colVisible;
                                continue;
                            }

                            // 強引に表示させて幅が無かったら頭のタブ区切りだけ残る
                            this.Cols[this.Cols[i].Name].Visible = MainDataList.HeaderStyles[this.Cols[i].Name].Visible;
                        }
                    }
                }
                // フォーカスを移動する場合は無色（Width0）も移動する
                Select(Row, this.Cols[this.Cols[1].Name].Index, true);
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }

        //************************************************************
        // ヘッダー表示件数、ヘッダー表示内容取得処理
        //************************************************************
        public int CreateHeaderCaption()
        {
            // Returns the number of columns built, or 0 when the caption file does not exist; in
            // that case the grid is left unchanged.
            int colTotal = 0;
            try
            {
                // コンフィグ情報のファイル存在確認
                string xmlFilePath = SSCommon.g_ApplicationPath + "\\Config" + SSCommon.g_FileHeaderCaptionList;
                if (!File.Exists(xmlFilePath))
                {
                    // コンフィグ情報無い
                    SSCommon.WriteLog("Error::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name + "::xmlFilePath=[" + xmlFilePath + "] Nothing");
                    return colTotal;
                }

                // 固定行セルを結合する
                this.AllowMergingFixed = AllowMergingEnum.Free;

                string keyName = string.Empty;

                List<string> captionList = new List<string>();

                // Both shared tables are emptied first, so calling this again rebuilds
                // HeaderCaptions from scratch; SelectMenu is only cleared here.
                MainDataList.SelectMenu.Clear();
                MainDataList.HeaderCaptions.Clear();

                ListHeaderData headerCaption = new ListHeaderData();

                // コンフィグ情報読み込み
                using (FileStream fs = new FileStream(xmlFilePath, FileMode.Open, FileAccess.Read))
                using (XmlTextReader xtr = new XmlTextReader(fs))
                {
                    // With no resolver, the reader does not fetch external resources such as DTDs
                    // or entities named in the file.
                    xtr.XmlResolver = null;
                    while (xtr.Read())
                    {
                        xtr.MoveToContent();
                        //Style属性は取り込まない
                        if (xtr.LocalName != "Style")
                        {
                            if (xtr.NodeType == XmlNodeType.Element && xtr.HasAttributes)
                            {
                                for (int i = 0; i < xtr.AttributeCount; i++)
                                {
                                    xtr.MoveToAttribute(i);
                                    switch (xtr.Name)
                                    {
                                        case "KEYNAME":
                                            keyName = xtr.Value;
                                            break;
                                        // Captions are collected in the order the attributes
                                        // appear in the element, not by their number. The first
                                        // one goes to fixed row 0, the next to row 1, and so on.
                                        case "ROW1":
                                        case "ROW2":
                                        case "ROW3":
                                        case "ROW4":
                                        case "ROW5":
                                            captionList.Add(xtr.Value);
                                            break;

                                        // MAX is parsed, but the result is not stored or used.
                                        case "MAX":
                                            SSCommon.TryParseInt32(xtr.Value);
                                            break;

                                        // Any other attribute name is only logged and does not
                                        // stop the column from being built.
                                        default:
                                            SSCommon.WriteLog("Error::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name + "::xtr.Name=[" + xtr.Name + "] Nothing");
                                            break;
                                    }
                                }

                                // grid 表示
                                for (int i = 0; i < captionList.Count; i++)
                                {
                                    // For example, KEYNAME="A" with five ROW attributes, as the
                                    // third element read, fills rows 0 to 4 of column 2.
                                    this[i, colTotal] = captionList[i];
                                }

                                // The column name is the key that SetColsTextAlign,
                                // SwitchColVisible and the edit handlers use to look up
                                // MainDataList entries.
                                this.Cols[colTotal].Name = keyName;

                                // ヘッダー表示設定
                                headerCaption = new ListHeaderData();
                                headerCaption.KeyName = keyName;
                                // Each column element must supply at least five ROW attributes;
                                // with fewer, indexing captionList throws, and the exception is
                                // logged and rethrown below.
                                headerCaption.Code1 = captionList[0];
                                headerCaption.Code2 = captionList[1];
                                headerCaption.Code3 = captionList[2];
                                headerCaption.Code4 = captionList[3];
                                headerCaption.Code5 = captionList[4];
                                // Dictionary.Add throws on a repeated key, so every KEYNAME in the
                                // file must be unique.
                                MainDataList.HeaderCaptions.Add(keyName, headerCaption);

                                colTotal++;
                                // The list is emptied so the next element starts with row 0.
                                captionList.Clear();
                            }
                        }
                    }
                    // Columns beyond the last one read are removed, so the grid has exactly one
                    // column per element with attributes.
                    this.Cols.Count = colTotal;

                    for (int i = 0; i < this.Cols.Count; i++)
                    {
                        this.Cols[i].AllowMerging = true;
                    }

                    for (int i = 0; i < this.Rows.Fixed; i++)
                    {
                        this.Rows[i].AllowMerging = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
            return colTotal;
        }

        //************************************************************
        // セル範囲コピー処理
        //************************************************************
        private void CellRangeCopy()
        {
            try
            {
                // The copy covers the current selection; clipboard text uses tabs between cells
                // and "\n" after each row.
                CellRange rg = this.Selection;
                string copyData = "";
                for (int r = rg.r1; r <= rg.r2; r++)
                {
                    // Hidden rows are skipped entirely and add no line to the text.
                    if (this.Rows[r].Visible)
                    {
                        for (int c = rg.c1; c <= rg.c2; c++)
                        {
                            if (this.Cols[c].Visible)
                            {
                                string key = this.Cols[c].Name;
                                // DataDisplay gives the text as shown, so a cell with a data map
                                // copies its display text rather than the stored key.
                                string text = SSCommon.TryParseString(GetCellRange(r, c).DataDisplay);
                                // Password columns are copied masked, as the screen shows them.
                                copyData += MainDataList.InputStyle.ContainsKey(key) && MainDataList.InputStyle[key].IsPassword ? new string('*', text.Length) : text;
                                if (c != rg.c2)
                                {
                                    copyData += "\t";
                                }
                            }
                        }
                        // A line break ends every visible row, including the last one.
                        copyData += "\n";
                    }
                }

                // The clipboard receives only plain text, which CellRangePaste reads back as
                // tab/line separated rows.
                Clipboard.SetDataObject(copyData);
            }
            catch
            {
                throw;
            }
        }

        //************************************************************
        // セル範囲貼付処理
        //************************************************************
        private void CellRangePaste()
        {
            try
            {
                // Pasting always starts at the cursor cell; RowSel and ColSel are replaced below
                // by the extent of the clipboard text.
                int intSrcRow = this.Row;
                int intSrcCol = this.Col;
                int intDstRow = this.RowSel;
                int intDstCol = this.ColSel;

                IDataObject iData = Clipboard.GetDataObject();

                ErrChkCommon ErrChk = new ErrChkCommon();

                // A clipboard without text leaves the grid unchanged.
                if (!iData.GetDataPresent(DataFormats.Text))
                {
                    return;
                }

                // Rows are split on '\n' only; any '\r' left over from "\r\n" line ends is removed
                // per cell inside the loop.
                string[] str = SSCommon.RemoveEndLineFeed((string)iData.GetData(DataFormats.UnicodeText)).Split('\n');

                // The width of the paste comes from the first clipboard line. For example,
                // "a\tb\nc\td" pasted at row 6, column 3 targets rows 6 to 7 and columns 3 to 4.
                string[] strCol = str[0].Split('\t');

                intDstRow = intSrcRow + str.Length - 1;
                intDstCol = intSrcCol + strCol.Length - 1;
                // The target block is clipped to the grid's last row and column.
                if (intDstRow >= this.Rows.Count)
                {
                    intDstRow = this.Rows.Count - 1;
                }
                if (intDstCol >= this.Cols.Count)
                {
                    intDstCol = this.Cols.Count - 1;
                }

                CellRange tempCellRange;
                CellStyle tempCellStyle;

                // intStrRow and intStrCol index into the clipboard text, while i and j index grid
                // cells; the two move independently when columns are skipped.
                int intStrRow = 0;
                int intStrCol = 0;
                // intMaxCol keeps the original end column, because hidden columns extend intDstCol
                // while a row is processed, and each new row must start from the original width.
                int intMaxCol = intDstCol;
                // The selection at paste time supplies fallback combo box and data map lookups for
                // columns that have neither of their own.
                CellRange hidenRange = this.Selection;

                for (int i = intSrcRow; i <= intDstRow; i++)
                {
                    if ((this.Rows.Count - 1) < i)
                    {
                        intDstRow = this.Rows.Count - 1;
                        continue;
                    }

                    try
                    {
                        intDstCol = intMaxCol;
                        // Hidden rows receive nothing, but intStrRow still advances for them, so a
                        // hidden target row uses up one clipboard line.
                        if (this.Rows[i].Visible)
                        {
                            intStrCol = 0;
                            strCol = str[intStrRow].Split('\t');
                            for (int j = intSrcCol; j <= intDstCol; j++)
                            {
                                strCol[intStrCol] = strCol[intStrCol].Replace("\r", string.Empty);

                                // 固定列超えたら
                                if ((this.Cols.Count - 1) < j)
                                {
                                    // Past the last column the row stops, and the end column is
                                    // pulled back by one for the final selection.
                                    intDstCol--;
                                    break;
                                }

                                tempCellRange = GetCellRange(i, j);
                                tempCellStyle = GetCellRange(i, j).StyleDisplay;

                                // Columnが非表示ならスルー
                                if (!this.Cols[j].Visible)
                                {
                                    intDstCol++;
                                    continue;
                                }
                                else if (this.Cols[j].StyleDisplay.BackColor == SSConst.m_ColorUnEditable || this.Cols[j].StyleDisplay.BackColor == SSConst.m_TitleGridColor)
                                {
                                    intStrCol++;
                                    continue;
                                }
                                else if (tempCellStyle.BackColor == SSConst.m_ColorUnEditable || tempCellStyle.BackColor == SSConst.m_TitleGridColor)
                                {
                                    intStrCol++;
                                    continue;
                                }
                                else if(this.Cols[j].DataMap != null && this.Cols[j].DataMap.Count > 0)
                                {
                                    foreach (object o in this.Cols[j].DataMap.Keys)
                                    {
                                        if ((string)this.Cols[j].DataMap[o] == strCol[intStrCol])
                                        {
                                            this[i, j] = o;
                                            break;
                                        }
                                    }
                                }
                                // 編集可でデータ型がComboBoxになっているセルなら選択肢と照合し値をセット
                                else if (this.Cols[j].Editor != null && this.Cols[j].Editor.GetType().Equals(typeof(ComboBox)))
                                {
                                    ComboBox eCmb = (ComboBox)GetCellRange(i, j).StyleDisplay.Editor;
                                    for (int k = 0; k < eCmb.Items.Count; k++)
                                    {
                                        if (SSCommon.TryParseString(eCmb.Items[k]).Equals(strCol[intStrCol]))
                                        {
                                            this[i, j] = eCmb.Items[k];
                                        }
                                    }
                                }
                                else if (hidenRange.StyleDisplay.Editor != null && hidenRange.StyleDisplay.Editor.GetType().Equals(typeof(ComboBox)))
                                {
                                    ComboBox wCmb = (ComboBox)hidenRange.StyleDisplay.Editor;
                                    for (int k = 0; k < wCmb.Items.Count; k++)
                                    {
                                        if (SSCommon.TryParseString(wCmb.Items[k]).Equals(strCol[intStrCol]))
                                        {
                                            this[i, j] = wCmb.Items[k];
                                        }
                                    }
                                }
                                else if (hidenRange.StyleDisplay.DataMap != null && hidenRange.StyleDisplay.DataMap.Count > 0)
                                {
                                    ComboBox wCmb = (ComboBox)hidenRange.StyleDisplay.Editor;
                                    if (wCmb == null)
                                    {
                                        if (hidenRange.StyleDisplay.DataType == typeof(string))
                                        {
                                            foreach (string o in hidenRange.StyleDisplay.DataMap.Keys)
                                            {
                                                if (SSCommon.TryParseString(hidenRange.StyleDisplay.DataMap[o]) == strCol[intStrCol])
                                                {
                                                    this.SetData(i, j, o);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            foreach (int o in hidenRange.StyleDisplay.DataMap.Keys)
                                            {
                                                if (SSCommon.TryParseString(hidenRange.StyleDisplay.DataMap[o]) == strCol[intStrCol])
                                                {
                                                    this.SetData(i, j, o);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        for (int k = 0; k < wCmb.Items.Count; k++)
                                        {
                                            if (SSCommon.TryParseString(wCmb.Items[k]).Equals(strCol[intStrCol]))
                                            {
                                                this.SetData(i, j, wCmb.Items[k]);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // 値がBoolean型だったらTrue/False以外は無視
                                    if (tempCellRange.StyleDisplay.DataType != null && tempCellRange.StyleDisplay.DataType.Equals(typeof(Boolean)))
                                    {
                                        if (strCol[intStrCol] == "True" || strCol[intStrCol] == "False")
                                        {
                                            Boolean setting = SSCommon.TryParseBoolean(strCol[intStrCol]);
                                            this.SetData(i, j, setting);
                                        }
                                    }

                                    // 文字のフォーマットなら貼り付け
                                    else
                                    {
                                        // 項目のフォーマットチェック
                                        if (MainDataList.InputStyle.ContainsKey(this.Cols[j].Name))
                                        {
                                            if (!ErrChk.IsStringFormat(this.Cols[j].Name, strCol[intStrCol]))
                                            {
                                                intStrCol++;
                                                continue;
                                            }
                                        }
                                        this[i, j] = SSCommon.TryParseString(strCol[intStrCol]);
                                    }
                                }

                                // 貼付先のセル背景を編集可にする
                                tempCellRange.StyleNew.BackColor = SSConst.m_ColorEdit;

                                intStrCol++;
                            }
                            // 編集行のフラグをONにする
                            SetData(i, "EDIT_ROW", true);
                            // 編集中フラグをONにする
                            SSCommon.g_EditFlag = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        SSCommon.WriteLog("Exception::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                        throw;
                    }
                    intStrRow++;
                }
                // The pasted block becomes the selection, clipped to the last column; the paste
                // menu handler relies on it to raise AfterEdit for each pasted cell.
                Select(intSrcRow, intSrcCol, intDstRow, this.Cols.Count - 1 < intDstCol ? this.Cols.Count - 1 : intDstCol, true);
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::SystemConfigGrid::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                throw;
            }
        }
    }
}
