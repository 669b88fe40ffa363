/*
 * Builds a data grid on C1FlexGrid with five header-colored fixed rows and five frozen columns.
 * SetColsTextAlign aligns and types the columns from MainDataList.InputStyle, and CreateHeader
 * writes two-level captions and trims the grid to the column names it knows. Copy, paste and
 * checkbox clicks read and write the cells and use back colors as shared state: the title and
 * uneditable colors mark cells they leave alone, and the edit color marks cells they change. Each
 * edit also raises SSCommon.g_EditFlag and, where the grid has that column, the row's EDIT_ROW
 * cell. Password columns are shown and copied as asterisks.
 */
using C1.Win.C1FlexGrid;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanguageData = SupervisionTool.Commons.SSConstLanguage.LanguageData;

namespace SupervisionTool.Controls
{

    public class BaseGrid : C1FlexGrid
    {
        //コンストラクタ
        public BaseGrid() : base()
        {
            // Lays out 5 fixed rows, 500 rows in all and 505 columns before any column is named,
            // and CreateHeader later cuts the columns down to the names it knows. Rows.Count
            // includes the fixed rows, so 495 data rows remain.
            try
            {
                //初期表示設定
                this.Rows.Fixed = 5;                //固定行数
                this.Rows.Count = 500;              //行数
                this.Cols.Count = 505;              //列数
                this.Cols.Fixed = 0;                //列固定 0列
                this.Styles.Focus.BackColor = SSConst.m_GridSelect; //選択中のセルの色

                //先頭列の背景色
                this.Cols[COL_CONS_NUM].StyleNew.BackColor = SSConst.m_TitleGridColor;

                //固定行 ヘッダー帯色
                for (int i = 0; i <= this.Rows.Fixed - 1; i++)
                {
                    this.Rows[i].StyleNew.BackColor = SSConst.m_TitleGridColor;
                }

                // With Cols.Fixed at 0, Frozen keeps columns 0 to 4 in place while scrolling, yet
                // they stay ordinary selectable cells rather than fixed headers.
                this.Cols.Frozen = 5; // ホイールマウスでスクロールする時、col:0-4は動かない
                for (int i = 1; i < 5; i++)
                {
                    // Columns 1 to 4 each get a style of their own with column 0's header color,
                    // so all five frozen columns show that color. Paste and checkbox clicks skip
                    // any cell showing it, which keeps these columns out of editing.
                    this.Cols[i].Style = this.Styles.Add(this.Cols[i].Name);
                    this.Cols[i].Style.BackColor = this.Cols[0].Style.BackColor;
                }

                //クリップボードコピー設定#335
                this.AutoClipboard = true;

                //マージン
                this.AllowMerging = AllowMergingEnum.Custom;
                //並べ替え
                this.AllowDragging = AllowDraggingEnum.None;
                //入力エリア外の背景を別の色で塗りつぶす
                this.Styles.EmptyArea.BackColor = SSConst.m_GridBackColor;
                //スクロールバーのつまみを離すまでスクロールしない
                this.ScrollOptions = ScrollFlags.DelayedScroll;
                //スクロールバーのスタイル
                this.ScrollBars = ScrollBars.Vertical;
                //行の高さ
                this.Rows.DefaultSize = 20;

                // BaseGrid_Click and BaseGrid_CellChecked are not attached here; they share
                // SSCommon.g_CheckClick and work as a pair.
                this.KeyDownEdit += new KeyEditEventHandler(BaseGrid_KeyDownEdit);
                this.AfterResizeColumn += new RowColEventHandler(BaseGrid_AfterResizeColumn);
                this.SetupEditor += new RowColEventHandler(BaseGrid_SetupEditor);
                this.OwnerDrawCell += new OwnerDrawCellEventHandler(BaseGrid_OwnerDrawCell);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Groups column key names by their header data's Code2 value. CreateHeader appends to it
        /// on every call and nothing in this class clears it, so repeated calls add the same names
        /// again.
        /// </summary>
        private Dictionary<string, List<string>> m_MidList = new Dictionary<string, List<string>>();

        //列情報を設定
        public void SetColsTextAlign()
        {
            // Sets the alignment of every column, and for some input styles its data type, by the
            // column's name. It therefore has to run after the columns are named, and again
            // whenever names, styles or DataMaps change.
            try
            {

                string strColName = string.Empty;

                for (int col = 0; col < this.Cols.Count; col++)
                {

                    strColName = this.Cols[col].Name;

                    // A column named in InputStyle is decided only by its DataType text; the
                    // column's own DataType and DataMap are not looked at on this path.
                    if (MainDataList.InputStyle.ContainsKey(strColName))
                    {
                        //インプットスタイル情報で左寄せ、右寄せを判断する
                        switch ((string)MainDataList.InputStyle[strColName].DataType)
                        {
                            //数値のみ
                            case "Numeric":
                                // Numeric only right-aligns; unlike the three cases below, it
                                // leaves the column's data type as it was.
                                this.Cols[strColName].TextAlign = TextAlignEnum.RightCenter;
                                break;

                            //小数点以下
                            case "Decimal":
                                this.Cols[strColName].TextAlign = TextAlignEnum.RightCenter;
                                // Type.GetType("System.Single") is typeof(float), so a Decimal
                                // column holding, say, 12.5 is right-aligned and the grid keeps
                                // its values as float. UInt and Int below do the same with uint
                                // and int.
                                this.Cols[strColName].DataType = Type.GetType("System.Single");
                                break;

                            //符号なし整数
                            case "UInt":
                                this.Cols[strColName].TextAlign = TextAlignEnum.RightCenter;
                                this.Cols[strColName].DataType = Type.GetType("System.UInt32");
                                break;

                            //整数のみ
                            case "Int":
                                this.Cols[strColName].TextAlign = TextAlignEnum.RightCenter;
                                this.Cols[strColName].DataType = Type.GetType("System.Int32");
                                break;
                            default:
                                // Any other DataType text is left-aligned without touching the
                                // data type.
                                this.Cols[strColName].TextAlign = TextAlignEnum.LeftCenter;
                                break;
                        }
                    }
                    else if (strColName.Equals("CONS_NUMBER"))
                    {
                        // CONS_NUMBER, when it has no input style, is left-aligned whatever its
                        // data type.
                        this.Cols[strColName].TextAlign = TextAlignEnum.LeftCenter;
                    }
                    else
                    {
                        // A column with no DataType gives null here, which matches none of the
                        // tests below and ends up left-aligned.
                        Type t = (Type)this.Cols[col].DataType;

                        if (this.Cols[col].DataMap != null) //コンビネーションを優先
                        {
                            // A mapped column shows captions rather than its stored values, so
                            // even an int column with a DataMap is left-aligned.
                            this.Cols[col].TextAlign = TextAlignEnum.LeftCenter;
                        }
                        else if (t == typeof(string))
                        {
                            this.Cols[col].TextAlign = TextAlignEnum.LeftCenter;
                        }
                        else if (t == typeof(int))
                        {
                            // Only int is right-aligned on this path; other numeric types such as
                            // double or decimal fall through to left alignment.
                            this.Cols[col].TextAlign = TextAlignEnum.RightCenter;
                        }
                        else
                        {
                            this.Cols[col].TextAlign = TextAlignEnum.LeftCenter;
                        }
                    }

                }

            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Index of the running-number column, whose header color the constructor sets.
        /// </summary>
        private const int COL_CONS_NUM = 0;    //連番 B.1
        /// <summary>
        /// Checks pasted text against a column's input style format in CellRangePaste.
        /// </summary>
        private ErrChkCommon m_ErrChk = new ErrChkCommon();


        //見出し文字列を登録
        public int CreateHeader(ref List<string> raryHeaderName)
        {
            // Expects raryHeaderName to be empty on entry, since every item in it is written as a
            // caption row. Returns the number of recognized columns, which also becomes the new
            // column count. Example: columns named TRMONI_IP, TRMONI_STATUS and TRMONI_CALL1
            // followed by 502 unnamed ones put captions in columns 0 to 2, write 502 log lines and
            // return 3.
            int retVal = 0;
            try
            {
                // Free merging in the fixed rows joins neighboring cells with equal text. The
                // group caption in row 0 therefore becomes one band over adjacent columns of the
                // same group, for instance over TRMONI_IP and TRMONI_STATUS.
                this.AllowMergingFixed = AllowMergingEnum.Free;

                // Both lists are cleared before the loop, so a second call rebuilds
                // MainDataList.HeaderCaptions instead of adding to it. SelectMenu is cleared here
                // but not refilled.
                MainDataList.SelectMenu.Clear();
                MainDataList.HeaderCaptions.Clear();
                var headerData = new ListHeaderData();
                var keys = new List<string>();

                string keyName = string.Empty;

                for (int j = 0; j < this.Cols.Count; j++)
                {
                    keyName = this.Cols[j].Name;
                    
                    // Each known name adds two captions: the group caption
                    // (GridCaptionSupervisionTermInfo or GridCaptionTroubleInfo), then the item
                    // caption. These end up in fixed rows 0 and 1.
                    switch (keyName)
                    {
                        case "TRMONI_TOU_NO_CD":

                            raryHeaderName.Add(LanguageData.GridCaptionSupervisionTermInfo);
                            raryHeaderName.Add(LanguageData.Get("GRID_TOU_NO"));

                            break;

                        case "TRMONI_ROOM_NO_CD":

                            raryHeaderName.Add(LanguageData.GridCaptionSupervisionTermInfo);
                            raryHeaderName.Add(LanguageData.Get("GRID_ROOM_NO"));

                            break;

                        case "TRMONI_NODE_NO":

                            raryHeaderName.Add(LanguageData.GridCaptionSupervisionTermInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionTermNo);

                            break;

                        case "TRMONI_DEVICE_NAME":

                            raryHeaderName.Add(LanguageData.GridCaptionSupervisionTermInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionTermName);

                            break;

                        case "TRMONI_LOCATION":

                            raryHeaderName.Add(LanguageData.GridCaptionSupervisionTermInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionLocation);

                            break;

                        case "TRMONI_DEVICE_TYPE":

                            raryHeaderName.Add(LanguageData.GridCaptionSupervisionTermInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionTermType);

                            break;

                        case "TRMONI_IP":

                            raryHeaderName.Add(LanguageData.GridCaptionSupervisionTermInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionIpAddress);

                            break;

                        case "TRMONI_STATUS":

                            raryHeaderName.Add(LanguageData.GridCaptionSupervisionTermInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionStatus);

                            break;

                        case "TRMONI_PROGRAM":

                            raryHeaderName.Add(LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionProgram);

                            break;

                        case "TRMONI_SPMIC":

                            raryHeaderName.Add(LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionSpeakerMic);

                            break;


                        case "TRMONI_CALL1":

                            raryHeaderName.Add(LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionCall1);

                            break;


                        case "TRMONI_CALL2":

                            raryHeaderName.Add(LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionCall2);

                            break;


                        case "TRMONI_CALL3":

                            raryHeaderName.Add(LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionCall3);

                            break;


                        case "TRMONI_REST1":

                            raryHeaderName.Add(LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionRestoration1);

                            break;


                        case "TRMONI_REST2":

                            raryHeaderName.Add(LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionRestoration2);

                            break;


                        case "TRMONI_REST3":

                            raryHeaderName.Add(LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionRestoration3);

                            break;


                        case "TRMONI_IN1":

                            raryHeaderName.Add(LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionOptionIn1);

                            break;


                        case "TRMONI_IN2":

                            raryHeaderName.Add(LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionOptionIn2);

                            break;


                        case "TRMONI_IN3":

                            raryHeaderName.Add(LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionOptionIn3);

                            break;


                        case "TRMONI_IN4":

                            raryHeaderName.Add(LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionOptionIn4);

                            break;


                        case "TRMONI_IN5":

                            raryHeaderName.Add(LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionOptionIn5);

                            break;


                        case "TRMONI_IN6":

                            raryHeaderName.Add(LanguageData.GridCaptionTroubleInfo);
                            raryHeaderName.Add(LanguageData.GridCaptionOptionIn6);

                            break;

                        default:

                            // A column of an unknown name (such as the unnamed ones left from the
                            // constructor's 505) gets no caption and is not counted, so the
                            // column count set below drops it.
                            SSCommon.WriteLog("Error::BaseGrid::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + $"j=[{j}] Nothing");
                            continue;
                    }

                    // With two captions, only rows 0 and 1 are written; fixed rows 2 to 4 keep
                    // whatever they held.
                    for (int i = 0; i < raryHeaderName.Count; i++)
                    {
                        // Caption row i goes into column retVal, which equals j while no unknown
                        // column came before.
                        this[i, retVal] = raryHeaderName[i];
                    }

                    headerData = new ListHeaderData();
                    headerData.KeyName = keyName;
                    // Code1 keeps the group caption from row 0.
                    headerData.Code1 = SSCommon.TryParseString(raryHeaderName[0]);
                    MainDataList.HeaderCaptions.Add(keyName, headerData);

                    //---#335 add start 
                    if (m_MidList.ContainsKey(headerData.Code2))
                    {
                        m_MidList[headerData.Code2].Add(keyName);
                    }
                    else
                    {
                        List<string> keyList = new List<string>();
                        keyList.Add(keyName);
                        m_MidList.Add(headerData.Code2, keyList);
                    }
                    keys.Add(keyName);
                    // retVal counts the recognized columns so far and is also the target column
                    // for the next captions.
                    retVal++;
                    //---#335 add end 
                    raryHeaderName.Clear();
                }
                // Columns from retVal onward are removed, e.g. 505 becomes 3 in the example above,
                // and their names and data go with them.
                this.Cols.Count = retVal;

                // Merging is allowed on every remaining column and every fixed row, which the Free
                // setting needs before equal captions can join.
                for (int i = 0; i < this.Cols.Count; i++)
                {
                    this.Cols[i].AllowMerging = true;   //セルを結合する
                }
                for (int i = 0; i < this.Rows.Fixed; i++)
                {
                    this.Rows[i].AllowMerging = true;   //セルを結合する
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return retVal;
        }


        /// <summary>
        /// Builds a new context menu on each call and replaces the grid's current one, so calling
        /// it again drops the earlier menu along with its handlers.
        /// </summary>
        public void InitializeContextMenu()
        {

            try
            {

                ContextMenuStrip mnuGridContext = new ContextMenuStrip();

                mnuGridContext.Items.Add(LanguageData.ContextCopy, SSCommon.g_ImgCopy);
                mnuGridContext.Items.Add(LanguageData.ContextPaste, SSCommon.g_ImgPaste);

                // The handlers find the items by index, so Copy has to stay first and Paste
                // second.
                mnuGridContext.Items[0].Click += (object sender, EventArgs e) =>
                {
                    CellRangeCopy();
                };

                mnuGridContext.Items[1].Click += (object sender, EventArgs e) =>
                {
                    CellRangePaste();
                };

                this.ContextMenuStrip = mnuGridContext;
            }
            catch (Exception)
            {
                throw;
            }



        }

        public void CellRangeCopy()
        {
            // Builds one text line per visible selected row, with fields joined by tabs and each
            // line ending in "\n", the last one too. CellRangePaste strips that final line feed
            // before splitting. Hidden rows and columns are left out entirely.
            try
            {
                //cr.c1?/ cr.c2?が。負になることがあり得る
                CellRange cr = this.Selection;

                string strText = "";
                for (int r = cr.r1; r <= cr.r2; r++)
                {
                    if (!this.Rows[r].Visible) continue;
                    for (int c = cr.c1; c <= cr.c2; c++)
                    {
                        if (!this.Cols[c].Visible) continue;
                        // The displayed text is copied, not the stored value, so mapped columns
                        // copy their captions and password columns their mask. The paste matches
                        // these captions back to keys.
                        string strKeyName = this.Cols[c].Name;
                        string strCell = SSCommon.TryParseString(this.GetCellRange(r, c).DataDisplay);
                        strText += MainDataList.InputStyle.ContainsKey(strKeyName) && MainDataList.InputStyle[strKeyName].IsPassword ? new string('*', strCell.Length) : strCell;
                        // The tab is skipped only after column c2 itself, so if c2 is hidden the
                        // line ends in a tab. Selecting columns 1 to 3 with column 3 hidden gives
                        // "a\tb\t\n", which paste reads as three fields, the last one empty.
                        if (c != cr.c2)
                        {
                            strText += "\t";
                        }
                    }
                    strText += "\n";
                }

                // Errors are shown by SSCommon.MessageError and not thrown further.
                Clipboard.SetDataObject(strText);

            }
            catch (Exception exc)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc);
            }

        }
        /// <summary>
        /// Pastes starting at the cursor cell (Row, Col). RowSel and ColSel are read but then
        /// replaced, so the block size comes from the clipboard, not from the selection.
        /// </summary>
        public void CellRangePaste()
        {

            try
            {

                int r1 = this.Row;
                int c1 = this.Col;
                int r2 = this.RowSel;
                int c2 = this.ColSel;

                IDataObject idataObject = Clipboard.GetDataObject();
                string[] strRet;

                string strText = string.Empty;

                // Returns without change when the clipboard holds no text; the text itself is read
                // in its Unicode form.
                if (!idataObject.GetDataPresent(DataFormats.Text)) return;

                // Example: "a\tb\nc\td\n" with the cursor at row 6, column 2 loses its last line
                // feed and splits into 2 rows. The first row's 2 fields set the width, giving r2 =
                // 7 and c2 = 3. Only the first row decides the width.
                string[] strRowNode = SSCommon.RemoveEndLineFeed((string)idataObject.GetData(DataFormats.UnicodeText)).Split('\n');
                strRet = strRowNode[0].Split('\t');

                r2 = r1 + strRowNode.Length - 1;
                c2 = c1 + strRet.Length - 1;

                // The end is clamped to the grid, and clipboard rows or fields beyond it are
                // dropped.
                if (r2 >= this.Rows.Count) r2 = this.Rows.Count - 1;
                if (c2 >= this.Cols.Count) c2 = this.Cols.Count - 1;

                // rr is the source row and cc the field within it; both advance only when a
                // visible target uses them.
                int rr = 0;     //copy元行番号
                int cc = 0;     //copy先列番号
                // nMaxC2 holds the clamped width, so each row starts over after hidden columns
                // pushed c2 outwards.
                int nMaxC2 = c2;

                for (int rowNode = r1; rowNode <= r2; rowNode++)
                {
                    // Hidden rows can push r2 past the last row. Pasting stops there, and r2 is
                    // pulled back for the final selection.
                    if (this.Rows.Count - 1 < rowNode)
                    {
                        r2 = this.Rows.Count - 1;
                        break;
                    }

                    // A hidden row takes no source row: r2 moves one further and rr stays, so the
                    // same clipboard row goes to the next visible row. For example, pasting 2 rows
                    // at row 6 with row 7 hidden fills rows 6 and 8.
                    if (!this.Rows[rowNode].Visible)
                    {
                        r2++;
                        continue;
                    }

                    try
                    {

                        c2 = nMaxC2;
                        cc = 0;
                        // A row with fewer fields than the first makes strRet[cc] throw
                        // IndexOutOfRangeException. The catch below shows it and rethrows, the
                        // outer handler drops it, and rows already pasted stay as they are without
                        // the final Select.
                        strRet = strRowNode[rr].Split('\t');
                        for (int col = c1; col <= c2; col++)
                        {
                            //エラーにならないように改行文字を取る
                            strRet[cc] = strRet[cc].Replace("\r", string.Empty);

                            // Hidden columns can push c2 past the last column, and the row ends
                            // there.
                            if (this.Cols.Count - 1 < col)
                            {
                                c2--;
                                break;
                            }

                            CellRange r = this.GetCellRange(rowNode, col);
                            CellStyle s = r.StyleDisplay;

                            if (!this.Cols[col].Visible)
                            {
                                // A hidden column takes no field: c2 moves one further and cc
                                // stays, as for hidden rows.
                                c2++;
                            }

                            else if (this.Cols[col].StyleDisplay.BackColor == SSConst.m_ColorUnEditable ||
                                this.Cols[col].StyleDisplay.BackColor == SSConst.m_TitleGridColor)//ヘッダは対象外
                            {
                                // Locked cells, known by the column's or the cell's display back
                                // color, use up a field without writing it, so the following field
                                // lands in the following column.
                                cc++;
                            }

                            else if (s.BackColor == SSConst.m_ColorUnEditable ||
                                s.BackColor == SSConst.m_TitleGridColor)//ヘッダは対象外
                            {
                                cc++;
                            }
                            else if (r.Image != null)//写真は編集対象外とする
                            {
                                // A cell showing an image is skipped the same way.
                                cc++;
                            }
                            else
                            {
                                // The pasted text is the displayed caption, so it is turned back
                                // into a stored value by the first branch that applies, in this
                                // order: the column's DataMap; a ComboBox editor on the column; a
                                // ComboBox editor on the cell style; the cell style's DataMap; a
                                // bool cell; and otherwise plain text checked against its input
                                // style.
                                if (this.Cols[col].DataMap != null) //コンビネーションを優先
                                {
                                    foreach (object key in this.Cols[col].DataMap.Keys)
                                    {

                                        // The first map entry whose caption equals the text is
                                        // stored. With no match the value stays as it was, though
                                        // the cell is still colored as edited below.
                                        if ((string)this.Cols[col].DataMap[key] == strRet[cc])
                                        {
                                            this[rowNode, col] = key;//保存される値
                                            break;
                                        }
                                    }

                                }

                                else if (this.Cols[col].Editor != null && this.Cols[col].Editor.GetType().Equals(typeof(ComboBox)))
                                {
                                    // The column's editor decides this branch, but the items are
                                    // read from the cell's display style editor.
                                    ComboBox cb = (ComboBox)r.StyleDisplay.Editor;
                                    for (int i = 0; i < cb.Items.Count; i++)
                                    {
                                        // The loop does not stop at a match, so with repeated
                                        // captions the last matching item is stored.
                                        if (SSCommon.TryParseString(cb.Items[i]).Equals(strRet[cc]))
                                        {
                                            this[rowNode, col] = cb.Items[i];
                                        }
                                    }
                                }
                                else if (r.StyleDisplay.Editor != null && r.StyleDisplay.Editor.GetType().Equals(typeof(ComboBox)))
                                {
                                    ComboBox cb = (ComboBox)r.StyleDisplay.Editor;
                                    if (cb != null)
                                    {
                                        for (int i = 0; i < cb.Items.Count; i++)
                                        {
                                            if (SSCommon.TryParseString(cb.Items[i]).Equals(strRet[cc]))
                                            {
                                                this[rowNode, col] = cb.Items[i];
                                            }
                                        }
                                    }
                                }
                                else if (r.StyleDisplay.DataMap != null && r.StyleDisplay.DataMap.Count > 0)
                                {
                                    ComboBox cb = (ComboBox)r.StyleDisplay.Editor;
                                    if (cb == null)
                                    {
                                        // Without an editor, the map keys are matched as strings
                                        // for string cells and read as int for any other type.
                                        if (r.StyleDisplay.DataType == typeof(string))
                                        {
                                            foreach (string key in r.StyleDisplay.DataMap.Keys)
                                            {
                                                if (SSCommon.TryParseString(r.StyleDisplay.DataMap[key]) == strRet[cc])
                                                {
                                                    this.SetData(rowNode, col, key);//保存される値
                                                }
                                            }
                                        }
                                        else
                                        {
                                            foreach (int key in r.StyleDisplay.DataMap.Keys)
                                            {
                                                if (SSCommon.TryParseString(r.StyleDisplay.DataMap[key]) == strRet[cc])
                                                {
                                                    this.SetData(rowNode, col, key);//保存される値
                                                }
                                            }
                                        }

                                    }
                                    else
                                    {
                                        for (int i = 0; i < cb.Items.Count; i++)
                                        {
                                            if (SSCommon.TryParseString(cb.Items[i]) == strRet[cc])
                                            {
                                                this.SetData(rowNode, col, cb.Items[i]);//保存される値
                                            }
                                        }
                                    }

                                }
                                //チェックボックスの場合は、True が入る
                                else if (r.StyleDisplay.DataType != null && r.StyleDisplay.DataType.Equals(typeof(bool)))
                                {
                                    //でも文字列は
                                    if (strRet[cc] == "True" || strRet[cc] == "False")
                                    {
                                        // Only the exact texts "True" and "False" are applied.
                                        // Text such as "true", "1" or a blank leaves the check
                                        // unchanged, though the cell is still colored.
                                        bool check = SSCommon.TryParseBoolean(strRet[cc]);
                                        this.SetData(rowNode, col, check);
                                    }
                                }
                                else
                                {
                                    if (MainDataList.InputStyle.ContainsKey(this.Cols[col].Name))
                                    {
                                        // Text that fails the format check is skipped without
                                        // being colored, unlike unmatched map values. An empty
                                        // string always passes and clears the cell.
                                        if (!m_ErrChk.IsStringFormat(this.Cols[col].Name, strRet[cc]) && !string.IsNullOrEmpty(strRet[cc]))
                                        {
                                            cc++;
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // インプットスタイルのフォーマットがResource_DestStation_Xxxのような
                                        // 構成になっていた場合、アンダーバー前の文字列でフォーマットを取得するようにする
                                        string colName = this.Cols[col].Name;
                                        // A name without its own input style is looked up again
                                        // with its last underscore part cut off, e.g. "A_B_C"
                                        // becomes "A_B". A name whose only underscore is its first
                                        // character stays whole, since pos is then 0.
                                        int pos = colName.LastIndexOf("_");

                                        if (pos > 0)
                                        {
                                            colName = colName.Substring(0, pos);
                                        }

                                        if (MainDataList.InputStyle.ContainsKey(colName))
                                        {
                                            if (!m_ErrChk.IsStringFormat(colName, strRet[cc]) && !string.IsNullOrEmpty(strRet[cc]))
                                            {
                                                cc++;
                                                continue;
                                            }
                                        }
                                    }
                                    // Text that passed its check, or had no input style to check
                                    // against, is stored as it stands.
                                    this[rowNode, col] = strRet[cc];
                                }

                                // TERSEL_SELECT cells are written but not colored as edited.
                                if (this.Cols[col].Name != "TERSEL_SELECT")
                                {
                                    r.StyleNew.BackColor = SSConst.m_ColorEdit;
                                }
                                cc++;
                            }
                        }

                        // The row is flagged and g_EditFlag set once per pasted row, even when
                        // every field in it was skipped.
                        if (this.Cols.Contains("EDIT_ROW"))
                            this.SetData(rowNode, "EDIT_ROW", true);

                        SSCommon.g_EditFlag = true;
                    }
                    catch (Exception exc)
                    {
                        SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc);
                        // After the message, the exception goes on to the outer handlers, which
                        // end the paste. An IndexOutOfRangeException is dropped there silently;
                        // any other is shown a second time.
                        throw;
                    }
                    rr++;
                }

                // Selects the pasted block, with r2 and c2 as widened by hidden rows and by the
                // last row's hidden columns, and scrolls it into view.
                this.Select(r1, c1, r2, c2, true);
            }
            catch (IndexOutOfRangeException)
            {

            }
            catch (Exception exc)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc);
            }
        }
        /// <summary>
        /// Raised on a checkbox click; it only sets SSCommon.g_CheckClick so that BaseGrid_Click
        /// ignores the click that comes with it.
        /// </summary>
        public void BaseGrid_CellChecked(object sender, RowColEventArgs e)
        {
            try
            {
                SSCommon.g_CheckClick = true;
            }
            catch (Exception exc)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc);
            }
        }

        public void BaseGrid_Click(object sender, EventArgs e)
        {
            try
            {

                //チェックボックスのチェック時にも発生するので
                if (SSCommon.g_CheckClick)
                {
                    // The flag is consumed here, so only the one Click after a check event is
                    // ignored.
                    SSCommon.g_CheckClick = false;
                    return;
                }

                int row = this.MouseRow;
                int col = this.MouseCol;
                bool bSet = false;

                // MouseRow and MouseCol are -1 when the mouse is outside the cells.
                if (row < 0 || col < 0) return;

                if (this.Rows.Count > this.Rows.Fixed)  //コンボボックスがあるとMouseRowに-1が入ることがある
                {

                    if (row < this.Rows.Fixed || col < this.Cols.Fixed) return;//ヘッダー等の行や列はスルー

                    //グリッドのクリックしたセルが、チェックボックスの表示セルの場合
                    if (this.Cols[col].DataType != null && this.Cols[col].DataType.Equals(typeof(bool)))
                    {
                        // Locked cells are recognized by the back color the cell shows, set on its
                        // own, row or column style.
                        if (this.GetCellRange(row, col).StyleDisplay.BackColor == SSConst.m_ColorUnEditable
                            || this.GetCellRange(row, col).StyleDisplay.BackColor == SSConst.m_TitleGridColor)
                        {
                            return;
                        }

                        // Example: a checked cell gives bSet true, which is inverted to false and
                        // unchecks it. An unchecked or grayed cell becomes true.
                        if (this.GetCellCheck(row, col) == CheckEnum.Checked)
                        {
                            //チェックを外す
                            bSet = true;
                        }
                        else
                        {
                            //チェックを入れる
                            bSet = false;
                        }

                        bSet = !bSet;//and演算は使わず反転させる
                        this.SetData(row, col, bSet);//@bSetはboolean

                        // Toggling TERSEL_SELECT changes only the value; it is not marked as an
                        // edit.
                        if (this.Cols[col].Name != "TERSEL_SELECT")
                        {
                            this.GetCellRange(row, col).StyleNew.BackColor = SSConst.m_ColorEdit;
                            // As in paste, EDIT_ROW is written only where the grid has that column.
                            if (this.Cols.Contains("EDIT_ROW"))
                                this.SetData(row, "EDIT_ROW", true);
                            SSCommon.g_EditFlag = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc);
            }
        }

        /// <summary>
        /// Cancels Alt+Enter while a cell is being edited. ModifierKeys has to be exactly Alt, so
        /// Alt+Shift+Enter is not blocked.
        /// </summary>
        private void BaseGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {

            try
            {
                //Altキー + Enterキーのイベントを殺す     
                if (ModifierKeys == Keys.Alt && e.KeyCode == Keys.Return)
                {
                    e.Handled = true;//このハンドルをtrueにしたらイベントキャンセル
                    return;
                }
            }
            catch (Exception exc)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc);
            }
        }

        /// <summary>
        /// Copies a resized column's width into MainDataList.HeaderStyles under the column's name,
        /// so the stored width follows the user's resize. Columns with no entry there are ignored.
        /// </summary>
        private void BaseGrid_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            try
            {
                //#link リサイズを有効に
                string strColumnName = this.Cols[e.Col].Name;

                if (MainDataList.HeaderStyles.ContainsKey(strColumnName))
                {
                    MainDataList.HeaderStyles[strColumnName].Width = this.Cols[strColumnName].Width;
                }
            }
            catch (Exception exc)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc);
            }
        }

        //パスワード欄の表示
        private void BaseGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // Changes only the drawn text of data-row cells in password columns, to one asterisk
            // per character: "abc" shows as "***". CellRangeCopy reads DataDisplay, which this
            // does not change, so it masks the text on its own.
            try
            {
                //明細の場合
                if (e.Row >= this.Rows.Fixed)
                {
                    string strKeyName = this.Cols[e.Col].Name;

                    //編集対象フィールドの場合
                    if (MainDataList.InputStyle.ContainsKey(strKeyName))
                    {
                        if (MainDataList.InputStyle[strKeyName].IsPassword)
                        {
                            e.Text = new string('*', e.Text.Length);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                SSCommon.MessageError(exc, this.Name);
            }
        }

        /// <summary>
        /// Limits the text editor to the input style's MaxLength when that is 0 or more; -1 leaves
        /// the editor's limit as it was. The column is taken from the current cell, this.Col,
        /// rather than from e.Col.
        /// </summary>
        private void BaseGrid_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                String strKeyName = this.Cols[this.Col].Name;

                if (MainDataList.InputStyle.ContainsKey(strKeyName))
                {
                    var trackStyles = MainDataList.InputStyle[strKeyName];

                    //文字数の制限
                    if (trackStyles.MaxLength > -1)
                    {
                        (this.Editor as System.Windows.Forms.TextBox).MaxLength = trackStyles.MaxLength;
                    }
                }
            }
            catch (Exception exc)
            {
                SSCommon.MessageError(exc, this.Name);
            }
        }
    }
}
