/*
 * Four Form base classes give the program's screens one look: each sets a LightYellow background.
 * ChildDisplay is a borderless, captionless form that is not top-level, so it can be placed inside
 * another control, and it has an empty virtual ChangeWindowSize for subclasses to fill in.
 * DialogDisplay and SizableDialogDisplay are centered dialogs with no maximize or minimize box,
 * one with a fixed border and one with a sizable border. Both subscribe their own Load and
 * FormClosed handlers, which write a debug log line with the form's Name and the name taken from
 * the bracketed part of the title. Only DialogDisplay can switch that logging off, and its
 * SetTitle writes titles in the same "caption - [name]" form that GetDisplayName reads back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SupervisionTool.Forms
{
    /// <summary>
    /// 子画面
    /// 固定サイズ、タイトルなし子画面として動作する
    /// </summary>
    public class ChildDisplay : Form
    {
        /// <summary>
        /// コンストラクタ 
        /// </summary>
        public ChildDisplay()
        {
            try
            {
                // 画面設定
                TopLevel = false; //MDIにする為の設定
                FormBorderStyle = FormBorderStyle.None; //ウィンドウの境界線をタイトルバーもなく消す
                ControlBox = false; //左上にアイコン、右上に閉じるボタンを無くす
                Text = "";//タイトルバーを空文字にする
                // Makes SystemColors.Control the transparency key color; the background set below
                // is LightYellow, which differs from that key color.
                TransparencyKey = SystemColors.Control;//ウィンドウ背景色を透過色に変更する
                // With AutoScroll, scroll bars appear once child controls reach past the client
                // area.
                AutoScroll = true;//スクロールを有効にする
                VScroll = true; //垂直スクロールを有効にする
                HScroll = true; //水平スクロールを有効にする
                BackColor = Color.LightYellow;//背景色を変更する
                // Not maximized: Parent docks the screen with Fill, and a maximized MDI child is repainted without end under Mono.
            }
            catch (Exception)
            {
                // The catch rethrows with the original stack trace, so callers see exactly the
                // exception the setter raised.
                throw;
            }
        }

        /// <summary>
        /// ウィンドウサイズ変更
        /// 子クラスによって機能を与える
        /// </summary>
        /// <param name="newSize">新サイズ</param>
        public virtual void ChangeWindowSize(Size newSize)
        {
        }
    }

    /// <summary>
    /// DialogDisplay クラス
    /// 固定サイズのダイアログ画面
    /// </summary>
    public class DialogDisplay : Form
    {
        /// <summary>
        /// When false, both the Load and the FormClosed handler return before logging; it must be
        /// set before the form loads to suppress the open line as well.
        /// </summary>
        public bool IsOutputDispName { get; set; } = true;

        /// <summary>
        /// コンストラクタ
        /// IxG固定
        /// </summary>
        public DialogDisplay()
        {
            //画面サイズ：固定
            FormBorderStyle = FormBorderStyle.FixedDialog;

            //画面は中央に配置
            StartPosition = FormStartPosition.CenterScreen;

            //最大化・最小化しない
            MaximizeBox = false;
            // MaximumSize below caps the window at 1500x600 even if code later assigns a larger
            // Size.
            MinimizeBox = false;

            //ウィンドウ背景色を設定する
            BackColor = Color.LightYellow;

            //最大サイズを設定する
            MaximumSize = new Size(1500, 600);

            // Subscribing in the constructor makes every instance, including derived dialogs, log
            // its own open and close.
            Load += new EventHandler(DialogDisplay_Load);
            FormClosed += new FormClosedEventHandler(DialogDisplay_FormClosed);
        }

        /// <summary>
        /// DialogDisplay ロード イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DialogDisplay_Load(object sender, EventArgs e)
        {
            if (!IsOutputDispName)
            {
                return;
            }

            // The Node part is the name parsed from Text, so calling SetTitle before Load gives
            // the log the bare name.
            LibAip4.Net.Application.AppCommon.Logger.Debug("Name=[" + Name + "],Node=[" + GetDisplayName() + "]: Open screen");
        }

        /// <summary>
        /// DialogDisplay_FormClosed イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DialogDisplay_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!IsOutputDispName)
            {
                return;
            }

            LibAip4.Net.Application.AppCommon.Logger.Debug("Name=[" + Name + "],Node=[" + GetDisplayName() + "]: Close screen");
        }
        /// <summary>
        /// フィールド :名前からウィンドウに表示している名称「-[ ]」を削除した名称を取り出す
        /// </summary>
        /// <returns></returns>
        private string GetDisplayName()
        {

            // Takes the text between the last " - [" and the last "]"; for a title of "Main -
            // [Unit A]", start falls just after "[" and end at "]", giving "Unit A". A title
            // without " - [" is returned whole.
            string dispName = Text;
            if (dispName.Contains(" - ["))
            { //  メインview -  [　XXXXX　] -  [MET1]
                int start = dispName.LastIndexOf(" - [") + " - [".Length;
                int end = dispName.LastIndexOf(@"]");
                dispName = dispName.Substring(start, end - start);
            }
            return dispName;
        }

        /// <summary>
        /// ウィンドウタイトルに「メインキャプション - [名称]」を表示する
        /// </summary>
        /// <param name="displayName"></param>
        public void SetTitle(string displayName)
        {
            // Builds the exact "caption - [name]" shape that GetDisplayName parses back for
            // logging.
            Text = Commons.SSConstLanguage.LanguageData.CmnMainCaption + " - [" + displayName + "]";
        }
    }

    /// <summary>
    /// 親表示フォーム用
    /// </summary>
    public class ParentDisplay : Form
    {
        public ParentDisplay()
        {
            BackColor = Color.LightYellow;
        }
    }


    /// <summary>
    /// Same setup as DialogDisplay but with a sizable border and no MaximumSize, and its logging
    /// has no switch, so every open and close is logged.
    /// </summary>
    public class SizableDialogDisplay : Form
    {

        public SizableDialogDisplay()
        {
            //画面サイズ：可変
            FormBorderStyle = FormBorderStyle.Sizable;

            //画面は中央に配置
            StartPosition = FormStartPosition.CenterScreen;

            //最大化・最小化しない
            MaximizeBox = false;
            MinimizeBox = false;

            //ウィンドウ背景色を設定する
            BackColor = Color.LightYellow;

            // Handlers are attached per instance in the constructor, like DialogDisplay's.
            Load += new EventHandler(SizeableDialogDisplay_Load);
            FormClosed += new FormClosedEventHandler(SizeableDialogDisplay_FormClosed);

        }

        private void SizeableDialogDisplay_Load(object sender, EventArgs e)
        {
            LibAip4.Net.Application.AppCommon.Logger.Debug("Name=[" + Name + "],Node=[" + GetDisplayName() + "]: Open screen");
        }

        private void SizeableDialogDisplay_FormClosed(object sender, FormClosedEventArgs e)
        {
            LibAip4.Net.Application.AppCommon.Logger.Debug("Name=[" + Name + "],Node=[" + GetDisplayName() + "]: Close screen");
        }
        /// <summary>
        /// フィールド :名前からウィンドウに表示している名称「-[ ]」を削除した名称を取り出す
        /// </summary>
        /// <returns></returns>
        private string GetDisplayName()
        {

            // Same parsing as DialogDisplay.GetDisplayName: the text between the last " - [" and
            // the last "]", or the whole title when that marker is absent.
            string dispName = Text;
            if (dispName.Contains(" - ["))
            { //  メインview -  [　XXXXX　] -  [MET1]
                int start = dispName.LastIndexOf(" - [") + " - [".Length;
                int end = dispName.LastIndexOf(@"]");
                dispName = dispName.Substring(start, end - start);
            }
            return dispName;
        }
    }

}
