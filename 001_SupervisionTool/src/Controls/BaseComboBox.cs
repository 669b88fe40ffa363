/*
 * Extends the WinForms ComboBox with a private two-column table (ID, VALUE) that SetItems fills
 * from a string dictionary and binds as the data source, so SelectedValue gives the ID and the
 * list shows the VALUE. The constructor builds the columns and hooks SelectedValueChanged. That
 * handler compares the current Text with the last text seen; when they differ and the shared
 * SSCommon.g_ControlUpdateValue switch is on, it raises the shared SSCommon.g_EditFlag. A draw
 * routine renders one entry in the common default font at size 9, centred vertically.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SupervisionTool.Commons;

namespace SupervisionTool.Controls
{
    public class BaseComboBox : ComboBox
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
        /// Single backing table; SetItems refills and rebinds this same instance instead of
        /// replacing it.
        /// </summary>
        private DataTable m_Tables = new DataTable(TABLE_NAME);
        private string m_KeyName = "";                                  // 項目のキー名称
        [
            Category("データ"),
            Description("項目のキー名称")
        ]
        public string KeyName { get { return m_KeyName; } set { m_KeyName = value; } }

        /// <summary>
        /// Starts empty, so the first change to any non-empty text counts as a change.
        /// </summary>
        private string m_PreValue = string.Empty;                       // 値の変更を比較

        public BaseComboBox()
        {
            try
            {
                // Columns added without a type hold strings; VALUE must stay second because the
                // draw code reads column index 1 as the display text.
                m_Tables.Columns.Add(m_ID);
                m_Tables.Columns.Add(m_Value);

                // 入力前の値と比較
                this.SelectedValueChanged += new System.EventHandler(this.BaseComboBox_SelectedValueChanged);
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
                // An index below zero means no list entry is being drawn, so the control's own
                // text is shown.
                if (e.Index < 0)
                {
                    strItem = cmb.Text;
                }
                else if (cmb.Items[e.Index].GetType() == typeof(System.Data.DataRowView))
                {
                    // Bound rows arrive as DataRowView; index 1 is the second column, which in
                    // m_Tables is VALUE.
                    strItem = SSCommon.TryParseString(((DataRowView)cmb.Items[e.Index]).Row[1]);
                }
                else
                {
                    strItem = cmb.Items[e.Index].ToString();
                }

                // アイテムを描画                                                   
                float TextHeight = (e.Bounds.Height - e.Graphics.MeasureString(strItem, drawFont).Height) / 2.0f;
                // Centring offset: a 20-pixel-high bound with text measuring 14 gives (20 - 14) /
                // 2 = 3.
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
        /// 値変更
        /// </summary>
        private void BaseComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The tracked text is updated on every real difference, but the flag is raised
                // only while g_ControlUpdateValue is true, so a change made while it is false is
                // absorbed and never raises the flag later.
                if (m_PreValue != this.Text)
                {
                    if (SSCommon.g_ControlUpdateValue == true) SSCommon.g_EditFlag = true;
                    m_PreValue = this.Text;
                }
            }
            catch (Exception)
            {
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
                // A null dictionary throws on the Keys access and is rethrown; keys keep the
                // dictionary's enumeration order, which becomes the list order.
                string[] keys = dics.Keys.ToArray<string>();
                m_Tables.Rows.Clear();
                for (int i = 0; i < keys.Length; i++)
                {
                    DataRow r = m_Tables.NewRow();
                    r[m_ID] = keys[i];
                    r[m_Value] = dics[keys[i]];
                    m_Tables.Rows.Add(r);
                }
                // Members are set before DataSource so the binding uses ID for SelectedValue and
                // VALUE for display; an empty dictionary leaves a bound, empty list.
                this.ValueMember = m_ID;                //「主キー」
                this.DisplayMember = m_Value;           //「表示する値」
                DataSource = m_Tables;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
