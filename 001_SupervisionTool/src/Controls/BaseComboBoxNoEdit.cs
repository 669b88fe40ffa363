/*
 * Gives the same ID/VALUE table binding as the editable combo box, without selection-change
 * tracking, but with several ways to fill the table. ClearItems empties the bound rows, SetItem
 * appends one row, the int-keyed SetItems appends a whole dictionary, and the string-keyed
 * SetItems replaces the rows; each adder rebinds the table afterwards. Errors in these public
 * methods are reported through SSCommon.MessageError and then rethrown, so the caller gets both a
 * message and the exception. A draw routine renders one entry in the common font at size 9,
 * centred vertically.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using SupervisionTool.Commons;

namespace SupervisionTool.Controls
{
    public class BaseComboBoxNoEdit : ComboBox
    {
        #region テーブル名定数
        /// <summary>
        /// テーブル名定数定義
        /// </summary>
        private const string TABLE_NAME = "BaseComboItems";
        #endregion

        #region フィールド名
        /// <summary>
        /// フィールド名
        /// </summary>
        private const string m_ID = "ID";
        private const string m_Value = "VALUE";
        #endregion
        /// <summary>
        /// Shared by every fill method and never replaced, so rows added by SetItem or the int
        /// SetItems accumulate until ClearItems or the string SetItems empties them.
        /// </summary>
        private DataTable m_Tables = new DataTable(TABLE_NAME);
        private string m_KeyName = "";                                  // 項目のキー名称
        [
            Category("データ"),
            Description("項目のキー名称")
        ]
        public string KeyName { get { return m_KeyName; } set { m_KeyName = value; } }

        public BaseComboBoxNoEdit()
        {
            try
            {
                // Untyped columns hold strings; VALUE must stay second because the draw code reads
                // column index 1.
                m_Tables.Columns.Add(m_ID);
                m_Tables.Columns.Add(m_Value);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 個別描写
        /// </summary>
        private void BaseComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            Font drawFont = new Font(SSCommon.g_DefaultFont, 9);
            Brush drawBrush = new SolidBrush(e.ForeColor);
            try
            {
                // 背景を描画する                                                   
                e.DrawBackground();
                if (this.Enabled)
                {
                    this.BackColor = SSConst.m_ColorEditable;
                }
                else
                {
                    this.BackColor = SSConst.m_TitleGridColor;

                }
                ComboBox cmb = (ComboBox)sender;

                // アイテム取得
                string strItem = string.Empty;
                // Index below zero: no list entry, so the control's own text is drawn.
                if (e.Index < 0)
                {
                    strItem = cmb.Text;
                }
                else if (cmb.Items[e.Index].GetType() == typeof(System.Data.DataRowView))
                {
                    // In m_Tables, index 1 is the VALUE column.
                    strItem = SSCommon.TryParseString(((DataRowView)cmb.Items[e.Index]).Row[1]);
                }
                else
                {
                    strItem = cmb.Items[e.Index].ToString();
                }

                // アイテムを描画                                                   
                float TextHeight = (e.Bounds.Height - e.Graphics.MeasureString(strItem, drawFont).Height) / 2.0f;
                // Vertical centring: bound height 20 and measured text height 14 give an offset of
                // 3.
                e.Graphics.DrawString(strItem, drawFont, drawBrush, e.Bounds.X, e.Bounds.Y + TextHeight);

                // フォーカス枠を描画する                                            
                e.DrawFocusRectangle();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                drawFont.Dispose();
                drawBrush.Dispose();
            }
        }

        /// <summary>
        /// クリア処理
        /// </summary>
        public void ClearItems()
        {
            try
            {
                // バインディング状態でRow削除
                m_Tables.Rows.Clear();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 固定の項目名を基に表示対象のテキストを絞り込める（クリア処理がMethod外）
        /// </summary>
        /// <param name="strKey">キー</param>
        /// <param name="strValue">表示する値</param>
        public void SetItem(string strKey, string strValue)
        {
            try
            {
                // Appends without clearing: calling with key A and then with key B leaves rows A
                // and B, in that order.
                DataRow r = m_Tables.NewRow();
                r[m_ID] = strKey;
                r[m_Value] = strValue;
                m_Tables.Rows.Add(r);
                // Members and DataSource are set again on every call; the source is the same table
                // each time.
                this.ValueMember = m_ID;                //「主キー」
                this.DisplayMember = m_Value;           //「表示する値」
                DataSource = m_Tables;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 固定の項目名を基に表示対象のテキストを絞り込める
        /// </summary>
        /// <param name="dics">辞書型</param>
        public void SetItems(Dictionary<int, string> dics)
        {
            try
            {
                // Rows are appended to whatever is already there; call ClearItems first to replace
                // the contents.
                int[] keys = dics.Keys.ToArray<int>();
                for (int i = 0; i < keys.Length; i++)
                {
                    DataRow r = m_Tables.NewRow();
                    // The ID column holds strings, so key 3 is stored as "3" and SelectedValue
                    // returns that text.
                    r[m_ID] = keys[i];
                    r[m_Value] = dics[keys[i]];
                    m_Tables.Rows.Add(r);
                }
                this.ValueMember = m_ID;                //「主キー」
                this.DisplayMember = m_Value;           //「表示する値」
                DataSource = m_Tables;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 固定の項目名を基に表示対象のテキストを絞り込める
        /// </summary>
        /// <param name="dics">辞書型</param>
        public void SetItems(Dictionary<string, string> dics)
        {
            try
            {
                string[] keys = dics.Keys.ToArray<string>();
                // Unlike the int overload, this one clears first, so calling it twice leaves only
                // the second dictionary's rows.
                m_Tables.Rows.Clear();
                for (int i = 0; i < keys.Length; i++)
                {
                    DataRow r = m_Tables.NewRow();
                    r[m_ID] = keys[i];
                    r[m_Value] = dics[keys[i]];
                    m_Tables.Rows.Add(r);
                }
                this.ValueMember = m_ID;                //「主キー」
                this.DisplayMember = m_Value;           //「表示する値」
                DataSource = m_Tables;
            }
            catch (Exception ex)
            {
                // A null dictionary fails at the Keys access and is reported here before being
                // rethrown.
                SSCommon.MessageError(this.GetType().Name, MethodInfo.GetCurrentMethod().Name, ex);
                throw;
            }
        }
    }
}
