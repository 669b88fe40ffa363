/*
 * Shows a small always-on-top login dialog that checks an entered ID and password against the
 * administrator values in MainDataList.SupervisionData, and records the outcome in the shared
 * SSCommon.g_LoginCondition. The state becomes DisplayLogin when the form is shown and Login after
 * a successful check. It becomes Logout when the user presses Exit or closes the form while still
 * in DisplayLogin. The constructor also loads the copy and paste images into SSCommon globals,
 * picks a start position from the saved main display coordinates, and limits both text boxes to
 * ASCII letters and digits. Only the width can be resized, and the resize handlers stretch the
 * title and text boxes while keeping their right margin.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LibAip4.Net.Application;
using LibIx.Controls;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Controls;
using SupervisionTool.Forms;

namespace SupervisionTool.Dialogs
{
    /// <summary>
    /// <para>ログイン画面</para>
    /// <para>SizableDialogDisplay</para>
    /// </summary>
    public class Login : SizableDialogDisplay
    {
        /// <summary>ダイアログ高さ</summary>
        private int m_Height;
        /// <summary>ダイアログ横幅</summary>
        private int m_Width;
        /// <summary>右余白</summary>
        private int m_RightSpace;

        #region Constructor

        /// <summary>
        /// Login
        /// </summary>
        public Login()
        {
            try
            {
                //SsCommon
                using (var icon = new Icon(Application.StartupPath + "\\Images\\Copy.ico", 16, 16))
                {
                    // ToBitmap copies the 16x16 icon image into a bitmap kept in
                    // SSCommon.g_ImgCopy, so the Icon itself can be disposed by the using block. A
                    // missing file throws, skips the rest of the constructor and ends in the catch
                    // below.
                    SSCommon.g_ImgCopy = icon.ToBitmap();
                }
                using (var icon = new Icon(Application.StartupPath + "\\Images\\Paste.ico", 16, 16))
                {
                    SSCommon.g_ImgPaste = icon.ToBitmap();
                }

                //Form表示位置決め
                int iX = 0; int iY = 0;
                // ScreenCheck returns the saved main display coordinates, or 0,0 when no connected
                // screen contains that point.
                this.ScreenCheck(ref iX, ref iY);
                this.Location = new Point(iX, iY);
                this.StartPosition = FormStartPosition.CenterScreen;

                //InitializeComponent
                this.InitializeComponent();

                //InitializeFontAndLabelText
                this.InitializeFontAndLabelText();

                //画面
                this.MaximizeBox = false;
                this.MinimizeBox = false;

                // The caption is the common message caption followed by the login title, both
                // taken from the language data.
                this.Text = SSConstLanguage.LanguageData.CmnMessageCaption + SSConstLanguage.LanguageData.DlgTitleLogin;
                this.BackColor = Color.LightYellow;
                this.StartPosition = FormStartPosition.CenterScreen;
                this.Icon = new Icon(Application.StartupPath + "\\Images\\SupervisionTool.ico", 16, 16);

                // The length limits come from configuration; the key filter wired below further
                // restricts which characters can be typed.
                this.txtId.MaxLength = MainDataList.SupervisionReadOnly.iSysadminIdMaxlength;
                this.txtPass.MaxLength = MainDataList.SupervisionReadOnly.iSysadminPassMaxlength;
                this.txtPass.SetPasswordInputMode();
                // Both limits share the current height, so only the width can change, between the
                // designed width and twice that; e.g. a form 330 wide can be stretched up to 660.
                this.MinimumSize = new Size(this.Width, this.Height);
                this.MaximumSize = new Size(this.Width * 2, this.Height);

                //右余白
                this.m_RightSpace = this.Width - this.txtId.Location.X - this.txtId.Width;

                //Event
                this.btnLogin.Click += this.btnLogin_Click;
                // m_RightSpace, computed just above from the designed layout, is the gap between
                // txtId's right edge and the form's right edge, and the resize handlers keep that
                // gap. Both text boxes share one key filter.
                this.btnExit.Click += this.btnExit_Click;
                this.txtId.KeyPress += this.txtKeyPress;
                this.txtPass.KeyPress += this.txtKeyPress;
                this.Shown += this.Login_Shown;
                this.FormClosed += this.Login_FormClosed;
                this.ResizeBegin += this.Login_ResizeBegin;
                this.ResizeEnd += this.Login_ResizeEnd;

                // TopMost keeps the dialog above other windows while it is open.
                this.TopMost = true;
            }
            catch (Exception ex)
            {
                // Exceptions from loading the images, from ScreenCheck or from the helpers end
                // here; they are reported and the partly set up form is still returned.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>画面表示位置決め</summary>
        /// <param name="iX">Form X</param>
        /// <param name="iY">Form Y</param>
        private void ScreenCheck(ref int iX, ref int iY)
        {
            try
            {
                iX = MainDataList.SupervisionData.iMainDispX.TryParseInt32();
                iY = MainDataList.SupervisionData.iMainDispY.TryParseInt32();
                // isExistsScreen starts true and is set false as soon as a screen contains the
                // point, so true afterwards means the point lies outside every screen.
                var isExistsScreen = true;
                foreach (var scr in Screen.AllScreens)
                {
                    // Both edges are inclusive: on a single screen at 0,0 sized 1920x1080, the
                    // point 1920,1080 still counts as on screen, while 1921,0 does not.
                    if (iX >= scr.Bounds.X && iX <= (scr.Bounds.X + scr.Bounds.Width) && iY >= scr.Bounds.Y && iY <= (scr.Bounds.Y + scr.Bounds.Height))
                    {
                        isExistsScreen = false;
                        break;
                    }
                }
                if (isExistsScreen)
                {
                    // Coordinates outside every screen fall back to 0,0.
                    iX = 0;
                    iY = 0;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// <para>InitializeFontAndLabelText</para>
        /// <para>Label FONT、TEXT 初期化</para>
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                //Font
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 12, FontStyle.Bold);
                this.lblId.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblPassword.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.btnExit.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.btnLogin.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.txtId.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.txtPass.Font = new Font(SSCommon.g_DefaultFont, 9);

                //TEXT
                this.lblTitle.Text = SSConstLanguage.LanguageData.LoginLblDisplayTitle;
                this.lblId.Text = SSConstLanguage.LanguageData.LoginLblId;
                this.lblPassword.Text = SSConstLanguage.LanguageData.LoginLblPassword;
                this.btnExit.Text = SSConstLanguage.LanguageData.DlgCommonBtnFinish;
                this.btnLogin.Text = SSConstLanguage.LanguageData.DlgCommonBtnLogin;

                //認証IDにフォーカス
                this.txtId.Focus();
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Event

        #region Form Event
        /// <summary>リサイズ開始</summary>
        private void Login_ResizeBegin(object sender, EventArgs e)
        {
            try
            {
                // This SuspendLayout is paired with the ResumeLayout in Login_ResizeEnd. The size
                // recorded here lets that handler tell a real resize from a plain move, which also
                // raises both events.
                this.SuspendLayout();
                this.m_Height = this.Height;
                this.m_Width = this.Width;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        /// <summary>リサイズ後</summary>
        private void Login_ResizeEnd(object sender, EventArgs e)
        {
            try
            {
                //サイズ変更した場合
                if (this.m_Width != this.Width || this.m_Height != this.Height)
                {
                    //モニター(スクリーン)
                    var sc = Screen.FromControl(this);

                    //幅調整
                    if (this.Width > sc.Bounds.Width - (this.Location.X - sc.Bounds.Left))
                    {
                        // The form is clipped so it doesn't extend past the right edge of its
                        // monitor; with the monitor at left 0 and 1920 wide, a form at X 1600 is
                        // cut to at most 320 wide.
                        this.Width = sc.Bounds.Width - (this.Location.X - sc.Bounds.Left);
                    }

                    //各部品の幅を調整
                    this.rctTitle.Size = new Size(this.Width - this.rctTitle.Location.X - m_RightSpace, this.rctTitle.Size.Height);
                    // The label ends one pixel short of where the rectangle ends.
                    this.lblTitle.Size = new Size(this.Width - this.lblTitle.Location.X - m_RightSpace - 1, this.lblTitle.Size.Height);
                    this.txtId.Size = new Size(this.Width - this.txtId.Location.X - m_RightSpace, this.txtId.Size.Height);
                    this.txtPass.Size = new Size(this.Width - this.txtPass.Location.X - m_RightSpace, this.txtPass.Size.Height);
                }
                // ResumeLayout and the repaint run whether or not the size changed, so every
                // SuspendLayout from ResizeBegin is balanced; the rectangle shape is refreshed
                // along with the form.
                this.ResumeLayout();
                this.rctTitle.Refresh();
                this.Invalidate();
                this.PerformLayout();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region Control Event

        /// <summary>
        /// btnLogin_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // isAbort ends up true when the dialog should close, which is after a successful check
            // or after any exception. A failed check leaves it false so the user can retry.
            bool isAbort = false;

            try
            {
                SSCommon.WriteLog("Response::Login::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::START");

                // A system directory that no longer exists is cleared in the shared setting before
                // the check.
                if (!Directory.Exists(SSCommon.g_LoadSystemDirectry))
                {
                    SSCommon.g_LoadSystemDirectry = string.Empty;
                }

                #region Login check
                isAbort = this.IsCanLogin();

                if (isAbort)
                {
                    AppCommon.Logger.Info("LOGIN >: *******************************************************");
                    AppCommon.Logger.Info("LOGIN >: * User [" + this.txtId.Text + "] has successfully logged in.");
                    AppCommon.Logger.Info("LOGIN >: *******************************************************");
                    // Because Login is set before the form closes, Login_FormClosed leaves this
                    // state untouched.
                    SSCommon.g_LoginCondition = SSCommon.LoginStatus.Login;
                }
                else
                {
                    // Only the entered ID is written to the log, not the password.
                    AppCommon.Logger.Log(NLog.LogLevel.Warn, "LOGIN >: User [" + this.txtId.Text + "] failed to login.");
                }
                #endregion
            }
            catch (IOException ex)
            {
                SSCommon.WriteLog("IOException::Login::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + ex);
                // An IOException goes to the log only, without a message box, and still closes the
                // dialog.
                isAbort = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
                isAbort = true;
            }
            finally
            {
                SSCommon.WriteLog("Response::Login::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::END");

                // Closing after an exception leaves the state at DisplayLogin, so Login_FormClosed
                // turns it into Logout.
                if (isAbort)
                    Close();
            }
        }

        /// <summary>
        /// btnExit_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Logout is set before Close, so the FormClosed handler finds nothing to change.
                SSCommon.g_LoginCondition = SSCommon.LoginStatus.Logout;
                this.Close();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Login_Shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Login_Shown(object sender, EventArgs e)
        {
            try
            {
                this.Activate();
                // DisplayLogin marks a login in progress; Login_FormClosed uses it to tell an
                // unfinished login from a completed one.
                SSCommon.g_LoginCondition = SSCommon.LoginStatus.DisplayLogin;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Login_FormClosed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Any close that happens while still in DisplayLogin, such as the title bar close
                // button, is treated as a logout; a Login or Logout state set elsewhere is kept.
                if (SSCommon.g_LoginCondition == SSCommon.LoginStatus.DisplayLogin)
                {
                    SSCommon.g_LoginCondition = SSCommon.LoginStatus.Logout;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// txtKeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Backspace (character code 8) always passes. Any other character is rejected
                // unless it is a single ASCII letter or digit, so spaces, symbols and non-ASCII
                // letters are not typed.
                var strInputText = e.KeyChar.TryParseString();
                var strPattern = "^[0-9A-Za-z]+$";
                if ((int)e.KeyChar != 8)
                {
                    if (!Regex.IsMatch(strInputText, strPattern))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion
        #endregion

        #region private method

        /// <summary>
        /// IsCanLogin
        /// </summary>
        /// <returns></returns>
        private bool IsCanLogin()
        {
            // The checks run in order and stop at the first failure: empty ID, then empty
            // password, then a mismatch. Each failure shows a warning, moves focus to the field to
            // fix and returns false.
            var login = false;
            try
            {
                //認証IDを取得
                var strAuthenticationID = this.txtId.Text;

                //認証パスワードを取得
                var strAuthenticationPass = this.txtPass.Text;

                if (string.IsNullOrEmpty(strAuthenticationID))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarLoginIDNotInput);
                    this.txtId.Focus();
                    return login;
                }

                if (string.IsNullOrEmpty(strAuthenticationPass))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarLoginPWNotInput);
                    this.txtPass.Focus();
                    return login;
                }

                // Both values must equal the configured administrator ID and password exactly,
                // using case-sensitive ordinal string comparison; a wrong ID and a wrong password
                // give the same warning.
                if (!(strAuthenticationID == MainDataList.SupervisionData.strAdminId && strAuthenticationPass == MainDataList.SupervisionData.strAdminPass))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarLoginIDorPW);
                    this.txtId.Focus();
                    return login;
                }

                login = true;
            }
            catch (Exception)
            {
                throw;
            }

            return login;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is non-null once InitializeComponent has run; the child controls are
            // disposed by the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.btnLogin = new LibIx.Controls.IxButton();
            this.txtPass = new SupervisionTool.Controls.BaseTextBoxNoEdit();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblId = new System.Windows.Forms.Label();
            this.txtId = new SupervisionTool.Controls.BaseTextBoxNoEdit();
            this.btnExit = new LibIx.Controls.IxButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.shcTitle = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.SuspendLayout();
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogin.Location = new System.Drawing.Point(100, 148);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(96, 44);
            this.btnLogin.TabIndex = 6;
            this.btnLogin.Text = "ﾛｸﾞｲﾝ";
            this.btnLogin.UseVisualStyleBackColor = true;
            // 
            // txtPass
            // 
            this.txtPass.InputMask = "";
            this.txtPass.KeyName = "";
            this.txtPass.Location = new System.Drawing.Point(99, 120);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(199, 19);
            this.txtPass.TabIndex = 5;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPassword.Location = new System.Drawing.Point(12, 123);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(48, 12);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "ﾊﾟｽﾜｰﾄﾞ";
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(12, 98);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(16, 12);
            this.lblId.TabIndex = 2;
            this.lblId.Text = "ID";
            // 
            // txtId
            // 
            this.txtId.InputMask = "";
            this.txtId.KeyName = "";
            this.txtId.Location = new System.Drawing.Point(99, 95);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(199, 19);
            this.txtId.TabIndex = 3;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(202, 148);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(96, 44);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "終了";
            this.btnExit.UseVisualStyleBackColor = true;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(28, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(260, 73);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "監視ﾂｰﾙ\r\nﾛｸﾞｲﾝ";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // shcTitle
            // 
            this.shcTitle.Location = new System.Drawing.Point(0, 0);
            this.shcTitle.Margin = new System.Windows.Forms.Padding(0);
            this.shcTitle.Name = "shcTitle";
            this.shcTitle.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shcTitle.Size = new System.Drawing.Size(314, 202);
            this.shcTitle.TabIndex = 0;
            this.shcTitle.TabStop = false;
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(19, 5);
            this.rctTitle.Name = "Rect1";
            this.rctTitle.Size = new System.Drawing.Size(277, 75);
            // 
            // Login
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(314, 202);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPass);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.shcTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Login";
            this.Text = "LoginForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// <para>btnLogin</para>
        /// <para>ログインボタン</para>
        /// </summary>
        private IxButton btnLogin;

        /// <summary>
        /// <para>txtPass</para>
        /// <para>認証パスワードテキストボックス</para>
        /// </summary>
        private SupervisionTool.Controls.BaseTextBoxNoEdit txtPass;

        /// <summary>
        /// <para>lblPassword</para>
        /// <para>パスワードラベル</para>
        /// </summary>
        private System.Windows.Forms.Label lblPassword;

        /// <summary>
        /// <para>lblId</para>
        /// <para>認証IDラベル</para>
        /// </summary>
        private System.Windows.Forms.Label lblId;

        /// <summary>
        /// <para>txtId</para>
        /// <para>認証IDテキストボックス</para>
        /// </summary>
        private SupervisionTool.Controls.BaseTextBoxNoEdit txtId;

        /// <summary>
        /// <para>btnExit</para>
        /// <para>終了ボタン</para>
        /// </summary>
        private IxButton btnExit;

        /// <summary>
        /// <para>lblTitle</para>
        /// <para>タイトルラベル</para>
        /// </summary>
        private System.Windows.Forms.Label lblTitle;

        /// <summary>
        /// <para>IContainer</para>
        /// <para>コンポーネント</para>
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// shcTitle spans the whole client area and hosts rctTitle, the orange frame drawn around
        /// lblTitle.
        /// </summary>
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shcTitle;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
        #endregion
    }
}
