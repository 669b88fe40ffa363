/*
 * Dialog that shows the system settings and the administrator ID and password from MainDataList,
 * checks the edited values, and writes them back to MainDataList and to the settings files. The
 * constructor builds the controls, sets input limits and key filters, fills the transmission combo
 * and then loads the stored values, with SSCommon.g_ControlUpdateValue held false during all of
 * this. On register, when SSCommon.g_EditFlag is true, IsInputCheck must return an empty result
 * before SaveSystemSetting and then SaveSupervisionToolSetting run, and the dialog closes only if
 * both return true. Saving can rename the system's directory on disk and changes the global load
 * path, so a failure leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SupervisionTool.Commons;
using static SupervisionTool.Commons.MessageCommon;
using static SupervisionTool.Commons.SSConstLanguage;
using static SupervisionTool.Commons.SSCommon;
using static SupervisionTool.Commons.ErrChkCommon;
using SupervisionTool.Controls;
using SupervisionTool.ConfigFiles;

namespace SupervisionTool.Dialogs
{
    /// <summary>
    /// システム設定画面クラス
    /// </summary>
    public partial class SupervisionToolSetting : SupervisionTool.Forms.DialogDisplay
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SupervisionToolSetting"/> class.
        /// </summary>
        public SupervisionToolSetting()
        {
            try
            {
                // This flag stays false while the constructor fills the controls and is set back
                // to true at the end, or by the catch below when an exception is thrown first.
                SSCommon.g_ControlUpdateValue = false;

                // Must come first: every control used below is created here, and the later steps
                // read or change their properties.
                InitializeComponent();

                // Replaces the designer fonts and texts with SSCommon.g_DefaultFont and
                // LanguageData strings, then moves the red required marks to sit next to their
                // labels.
                InitializeFontAndLabelText();

                // Uses the same language string that InitializeFontAndLabelText also puts into the
                // lblSetting heading.
                SetTitle(LanguageData.SysLblDisplayTitle);

                // These limits replace the MaxLength of 32 that the designer sets on the ID and
                // password boxes, and add limits to the other boxes.
                this.txtAdminId.MaxLength = MainDataList.SupervisionReadOnly.iSysadminIdMaxlength;                  //管理者ID
                this.txtAdminPass.MaxLength = MainDataList.SupervisionReadOnly.iSysadminPassMaxlength;              //管理者パスワード
                this.txtAdminPass.SetPasswordInputMode();                                                           //パスワードモード
                this.txtAdminPassConfirm.MaxLength = MainDataList.SupervisionReadOnly.iSysadminPassMaxlength;       //管理者パスワード（確認用）
                this.txtAdminPassConfirm.SetPasswordInputMode();                                                    //パスワードモード
                this.txtSysName.MaxLength = MainDataList.SupervisionReadOnly.iSysnameMaxlength;                     //システム名
                this.txtComp.MaxLength = MainDataList.SupervisionReadOnly.iSyscompMaxlength;                        //施工会社情報
                this.txtData.MaxLength = MainDataList.SupervisionReadOnly.iSysdataMaxlength;                        //設定ﾃﾞｰﾀ作成会社情報
                this.txtCall.MaxLength = MainDataList.SupervisionReadOnly.iSyscallMaxlength;                        //問合せ先情報

                // The two buttons get their handlers here in code, not in InitializeComponent.
                this.btnCancel.Click += new EventHandler(this.btnCancel_Click);                         //キャンセルボタン
                this.btnRegisterSetting.Click += new EventHandler(this.btnRegisterSetting_Click);       //更新ボタン

                //イベント
                this.txtAdminId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLettersAndNumber_KeyPress);
                // The ID box above and both password boxes share one filter that lets through only
                // ASCII letters, digits and backspace.
                this.txtAdminPass.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLettersAndNumber_KeyPress);
                this.txtAdminPassConfirm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLettersAndNumber_KeyPress);
                // The system name box has its own filter, which blocks the characters listed in
                // txtSysName_KeyPress.
                this.txtSysName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSysName_KeyPress);

                // The items must exist before LoadSystemSetting sets cmbTrans.Text, because a
                // DropDownList combo can only select text that matches an item; a stored value
                // with no matching item leaves SelectedIndex at -1.
                this.cmbTrans.Items.AddRange(ComboBoxItems.SysSettingTransMethod.ToArray());
                // DropDownList stops free typing, so the saved transmission value is always one of
                // the listed items or empty.
                this.cmbTrans.DropDownStyle = ComboBoxStyle.DropDownList;

                // Both loads overwrite the control texts while the update flag is still false.
                LoadSystemSetting();

                LoadSupervisionToolSetting();

                SSCommon.g_ControlUpdateValue = true;
            }
            catch (Exception er)
            {
                // Resets the flag here too, so a failed load does not leave it false; the dialog
                // is still created with whatever values were filled before the error.
                SSCommon.g_ControlUpdateValue = true;
                // Reports the class and method name together with the exception; the constructor
                // does not rethrow.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er);
            }
        }

        #region イニシャライズ
        /// <summary>
        /// Initializes the font and label text.
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            // Any exception is rethrown to the constructor's catch, so a failure part way through
            // leaves the remaining fonts and texts at their designer values.
            try
            {
                //font
                this.lblSetting.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                // The heading above uses 14.25 point bold; the body controls use 9 point and the
                // two buttons 12 point.
                this.lblEssentialItem.Font = new Font(SSCommon.g_DefaultFont, 9F);

                this.grbSupport.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblIdPass.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblId.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.txtAdminId.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblPassword.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.txtAdminPass.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblPasswordConfirm.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.txtAdminPassConfirm.Font = new Font(SSCommon.g_DefaultFont, 9F);

                this.grbSystem.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblSysName.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.txtSysName.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblTrans.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.cmbTrans.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblReferenceInput.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblComp.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.txtComp.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblData.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.txtData.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.lblCall.Font = new Font(SSCommon.g_DefaultFont, 9F);
                this.txtCall.Font = new Font(SSCommon.g_DefaultFont, 9F);

                // The buttons get a larger size than the 9 point body text.
                this.btnRegisterSetting.Font = new Font(SSCommon.g_DefaultFont, 12F);
                this.btnCancel.Font = new Font(SSCommon.g_DefaultFont, 12F);

                //label
                this.lblSetting.Text = LanguageData.SysLblDisplayTitle;
                // The designer texts are replaced by LanguageData strings, so the shown language
                // follows LanguageData and not the designer values.
                this.lblEssentialItem.Text = LanguageData.DlgCommonLblEssentialItem;

                this.grbSupport.Text = LanguageData.SysLblSoftwareSettingGroup;
                this.lblIdPass.Text = LanguageData.SysLblIdPasswordSetting;
                this.lblId.Text = LanguageData.SysLblAdminId;
                this.lblPassword.Text = LanguageData.SysLblAdminPass;
                this.lblPasswordConfirm.Text = LanguageData.SysLblAdminPassConfirm;

                this.grbSystem.Text = LanguageData.SysLblSystemSettingGroup;
                this.lblSysName.Text = LanguageData.SysLblSysName;
                this.lblTrans.Text = LanguageData.SysLblCommunication;
                this.lblReferenceInput.Text = LanguageData.SysLblReferenceInput;
                this.lblComp.Text = LanguageData.SysLblComp;
                this.lblData.Text = LanguageData.SysLblData;
                this.lblCall.Text = LanguageData.SysLblCall;

                this.btnRegisterSetting.Text = LanguageData.SysBtnOK;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;

                this.lblIdMark.Text = LanguageData.DlgCommonLblReqMark;
                this.lblTransMark.Text = LanguageData.DlgCommonLblReqMark;
                this.lblSysNameMark.Text = LanguageData.DlgCommonLblReqMark;
                this.lblPasswordMark.Text = LanguageData.DlgCommonLblReqMark;
                this.lblPasswordConfirmMark.Text = LanguageData.DlgCommonLblReqMark;

                //位置
                int interval = 3;
                // Each mark is placed at the label's X plus its width minus 3, on the same Y. This
                // runs after the new font and text because the labels are AutoSize, so the width
                // read here comes from them. With the designer values for lblId (X 22, width 52)
                // the mark goes to 22 + 52 - 3 = 71 at Y 43.
                int locationX = this.lblId.Location.X;
                int locationY = this.lblId.Location.Y;
                int labelLength = this.lblId.Size.Width;
                this.lblIdMark.Location = new Point(locationX + labelLength - interval, locationY);

                locationX = this.lblPassword.Location.X;
                locationY = this.lblPassword.Location.Y;
                labelLength = this.lblPassword.Size.Width;
                this.lblPasswordMark.Location = new Point(locationX + labelLength - interval, locationY);

                locationX = this.lblPasswordConfirm.Location.X;
                locationY = this.lblPasswordConfirm.Location.Y;
                labelLength = this.lblPasswordConfirm.Size.Width;
                this.lblPasswordConfirmMark.Location = new Point(locationX + labelLength - interval, locationY);

                locationX = this.lblSysName.Location.X;
                locationY = this.lblSysName.Location.Y;
                labelLength = this.lblSysName.Size.Width;
                this.lblSysNameMark.Location = new Point(locationX + labelLength - interval, locationY);

                locationX = this.lblTrans.Location.X;
                locationY = this.lblTrans.Location.Y;
                labelLength = this.lblTrans.Size.Width;
                this.lblTransMark.Location = new Point(locationX + labelLength - interval, locationY);


            }
            catch (Exception)
            {
                // Rethrows unchanged so the caller's handler reports the error.
                throw;
            }
        }

        #endregion

        #region ボタンイベント 
        /// <summary>
        /// Handles the Click event of the btnRegisterSetting control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnRegisterSetting_Click(object sender, EventArgs e)
        {
            // Closing is decided here and done in finally, after the END log line, so any path
            // that does not set this flag, including an exception, keeps the dialog open.
            bool dialogClose = false;

            try
            {
                WriteLog("Response::SupervisionToolSetting::" + MethodBase.GetCurrentMethod().Name + "::START");

                // With g_EditFlag false the button only closes the dialog: nothing is checked or
                // saved.
                if (SSCommon.g_EditFlag == true)
                {
                    //入力チェック
                    string IsInput = this.IsInputCheck();
                    // An empty string means every check in IsInputCheck passed.
                    if (string.IsNullOrEmpty(IsInput))
                    {
                        //システム設定・監視ﾂｰﾙ設定保存
                        if (this.SaveSystemSetting() && SaveSupervisionToolSetting())
                        {
                            // The && means SaveSupervisionToolSetting runs only if
                            // SaveSystemSetting returned true; if either returns false the dialog
                            // stays open with no extra message from this method.
                            dialogClose = true;
                        }
                    }
                    else
                    {
                        // IsInputCheck has already focused the failing control, so the user is
                        // placed on the field named in the warning.
                        SSCommon.MessageWarning(IsInput);
                    }
                }
                else
                {
                    dialogClose = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the checks or the saves, such as a failed directory move, are
                // reported here and the dialog stays open.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                WriteLog("Response::SupervisionToolSetting::" + MethodBase.GetCurrentMethod().Name + "::END");
                // Runs on every path, after the END log line.
                if (dialogClose)
                {
                    Close();
                }
            }
        }                

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {

            try
            {
                // Closes without copying anything into MainDataList, because only the two save
                // methods write control values back.
                Close();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region KeyPress 
        /// <summary>
        /// Handles the KeyPress event of the txtLettersAndNumber control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyPressEventArgs"/> instance containing the event data.</param>
        private void txtLettersAndNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only typed characters reach this handler; text that is pasted is checked again
                // by the same pattern in IsInputCheck.
                string letter = (e.KeyChar.ToString());
                string pattern = @"^[0-9A-Za-z]+$";
                // Character 8 is backspace and is let through so the user can delete. Any other
                // character that is not an ASCII letter or digit, including other control
                // characters, is marked handled and so is not entered.
                if (e.KeyChar != (char)8 && !Regex.IsMatch(letter, pattern))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the txtSysName control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyPressEventArgs"/> instance containing the event data.</param>
        private void txtSysName_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                string letter = (e.KeyChar.ToString());
                // In this verbatim string "" stands for one double quote, so the class blocks / \
                // : ; * ? " < > | as the user types them.
                string pattern = @"[/\\:;*?""<>|]";
                if (Regex.IsMatch(letter, pattern))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// Checks the input values.
        /// </summary>
        /// <returns>The error message, or an empty string if the input is valid.</returns>
        private string IsInputCheck()
        {
            // Checks run in a fixed order and return at the first failure after focusing that
            // control. Each text box is trimmed in place, so the trimmed text is what the save
            // methods later store.
            string errMessage = string.Empty;

            try
            {
                ErrChkCommon errChk = new ErrChkCommon();
                // Both the admin fields and the system name are checked against this shared set of
                // characters from SSCommon.
                char[] ch = g_FraudStrings;

                //管理者IDの入力チェック
                //①空欄入力
                //②ｽﾍﾟｰｽ、ｴﾝﾀｰ
                this.txtAdminId.Text = this.txtAdminId.Text.Trim();
                // Trimming first means a value of only spaces counts as empty; for example "  ab1
                // " becomes "ab1" in the box.
                if (string.IsNullOrEmpty(this.txtAdminId.Text))
                {
                    this.txtAdminId.Focus();
                    return MsgWarAppSettingNoInputID;
                }

                // This check and the pattern check below return the same message with the ID label
                // text put in place of [ReplaceString].
                if (this.txtAdminId.Text.IndexOfAny(ch) > -1)
                {
                    this.txtAdminId.Focus();
                    return MsgWarAppSettingErrInputID.Replace("[ReplaceString]", this.lblId.Text);
                }

                if (!Regex.IsMatch(this.txtAdminId.Text, @"^[0-9A-Za-z]+$"))
                {
                    this.txtAdminId.Focus();
                    return MsgWarAppSettingErrInputID.Replace("[ReplaceString]", this.lblId.Text);
                }

                //管理者ﾊﾟｽﾜｰﾄﾞの入力チェック
                //①空欄入力
                //②ｽﾍﾟｰｽ、ｴﾝﾀｰ
                this.txtAdminPass.Text = this.txtAdminPass.Text.Trim();
                if (string.IsNullOrEmpty(this.txtAdminPass.Text))
                {
                    this.txtAdminPass.Focus();
                    return MsgWarAppSettingNoInputPW;
                }

                if (this.txtAdminPass.Text.IndexOfAny(ch) > -1)
                {
                    this.txtAdminPass.Focus();
                    return MsgWarAppSettingErrInputPW.Replace("[ReplaceString]", this.lblPassword.Text);
                }

                if (!Regex.IsMatch(this.txtAdminPass.Text, @"^[0-9A-Za-z]+$"))
                {
                    this.txtAdminPass.Focus();
                    return MsgWarAppSettingErrInputPW.Replace("[ReplaceString]", this.lblPassword.Text);
                }

                //管理者ﾊﾟｽﾜｰﾄﾞ（確認用）の入力チェック
                //①空欄入力
                //②ｽﾍﾟｰｽ、ｴﾝﾀｰ
                //③不一致
                this.txtAdminPassConfirm.Text = this.txtAdminPassConfirm.Text.Trim();
                // The empty confirmation uses a LanguageData format string filled with the
                // confirmation label text, not a MessageCommon constant.
                if (string.IsNullOrEmpty(this.txtAdminPassConfirm.Text))
                {
                    this.txtAdminPassConfirm.Focus();
                    return string.Format(LanguageData.Get("MSG_COM_ERR_INPUT"), this.lblPasswordConfirm.Text);
                }

                // The comparison is exact and case-sensitive, so "Abc" and "abc" do not match;
                // focus goes back to the first password box, not the confirmation box.
                if (!this.txtAdminPass.Text.Equals(this.txtAdminPassConfirm.Text))
                {
                    this.txtAdminPass.Focus();
                    return LanguageData.Get("MSG_PASSWORD_MISSMATCH");
                }

                //システム名の入力チェック
                this.txtSysName.Text = this.txtSysName.Text.Trim();
                if (string.IsNullOrEmpty(this.txtSysName.Text))
                {
                    this.txtSysName.Focus();
                    return MsgWarAppSettingNoInputSysName;
                }

                // The system name must pass IsUnjustString first, then the shared character check
                // below.
                errMessage = errChk.IsUnjustString(this.txtSysName.Text);
                if (!string.IsNullOrEmpty(errMessage))
                {
                    this.txtSysName.Focus();
                    return errMessage;
                }

                if (this.txtSysName.Text.IndexOfAny(ch) > -1)
                {
                    this.txtSysName.Focus();
                    return MsgWarEnginnerInputData.Replace("[ReplaceString]", lblSysName.Text);
                }

                // A leading or trailing dot is rejected and the whole name is selected. The name
                // is used as a directory name by SaveSystemSetting.
                if (this.txtSysName.Text.StartsWith(".") || this.txtSysName.Text.EndsWith("."))
                {
                    this.txtSysName.Focus();
                    this.txtSysName.SelectAll();
                    return MsgErrNewSysNameNoGood;
                }


                //通信方式選択チェック
                if (this.cmbTrans.SelectedIndex < 0)
                {
                    // SelectedIndex is -1 when nothing is chosen, for example when the stored
                    // transmission value matched no combo item.
                    this.cmbTrans.Focus();
                    return MsgWarAppSettingNoSelectedTransMethod;
                }

                //施工会社情報のチェック               
                this.txtComp.Text = this.txtComp.Text.Trim();
                // The three company and contact fields may be empty: they are only trimmed and
                // passed to IsUnjustString.
                errMessage = errChk.IsUnjustString(this.txtComp.Text);
                if (!string.IsNullOrEmpty(errMessage))
                {
                    this.txtComp.Focus();
                    return errMessage;
                }

                //設定ﾃﾞｰﾀ作成会社情報のチェック
                this.txtData.Text = this.txtData.Text.Trim();
                errMessage = errChk.IsUnjustString(this.txtData.Text);
                if (!string.IsNullOrEmpty(errMessage))
                {
                    this.txtData.Focus();
                    return errMessage;
                }

                //問合せ先情報のチェック
                this.txtCall.Text = this.txtCall.Text.Trim();
                errMessage = errChk.IsUnjustString(this.txtCall.Text);
                if (!string.IsNullOrEmpty(errMessage))
                {
                    this.txtCall.Focus();
                    return errMessage;
                }
            }
            catch (Exception)
            {
                throw;
            }

            // Reached only when all checks pass; errMessage then holds the last IsUnjustString
            // result, which passed IsNullOrEmpty, and the caller accepts either an empty or a null
            // value.
            return errMessage;
        }

        /// <summary>
        /// Loads the system setting.
        /// </summary>
        private void LoadSystemSetting()
        {
            try
            {
                this.txtSysName.Text = MainDataList.SystemData.SystemName;      //システム名
                // Setting Text selects the matching combo item, which is why the items are added
                // in the constructor before this runs.
                this.cmbTrans.Text = MainDataList.SystemData.Transmission;      //通信方式
                this.txtComp.Text = MainDataList.SystemData.ConstCampany;       //施工会社情報
                this.txtData.Text = MainDataList.SystemData.CreateCompany;      //設定ﾃﾞｰﾀ作成会社情報
                this.txtCall.Text = MainDataList.SystemData.CallCompany;        //問合せ先情報
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Loads the supervision tool setting.
        /// </summary>
        private void LoadSupervisionToolSetting()
        {
            try
            {
                this.txtAdminId.Text = MainDataList.SupervisionData.strAdminId;     //管理者ID
                this.txtAdminPass.Text = MainDataList.SupervisionData.strAdminPass; //管理者パスワード
                // The confirmation box starts as a copy of the stored password, so registering
                // without editing passes the match check.
                this.txtAdminPassConfirm.Text = this.txtAdminPass.Text;             //管理者パスワード（確認用）
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves the system setting.
        /// </summary>
        /// <returns><c>true</c> if the system data file was written; otherwise, <c>false</c>.</returns>
        private bool SaveSystemSetting()
        {
            bool result = false;

            try
            {
                // システム名変更処理
                string currentSysName = MainDataList.SystemData.SystemName;
                string systemAlwaysPath = null;
                // Only a changed name moves the directory. With root P and relative path
                // \SystemData\Old, the directory P\SystemData\Old becomes P\SystemData\New when
                // the name is New, and the relative path becomes \SystemData\New.
                if (currentSysName != this.txtSysName.Text)
                {
                    //システム名のディレクトリパス作成
                    string orgPathAndFileName = g_ProgramDataPath + MainDataList.SupervisionData.strLastSessionRelativePath;
                    systemAlwaysPath = Path.GetDirectoryName(orgPathAndFileName);
                    systemAlwaysPath = systemAlwaysPath + "\\" + this.txtSysName.Text;
                    // If the move throws, for example because the target directory already exists,
                    // nothing below runs: MainDataList and the global paths keep their old values
                    // and the click handler reports the error.
                    Directory.Move(orgPathAndFileName, systemAlwaysPath);

                    //読込み時のシステム名格納パスも変更する。
                    g_LoadSystemDirectry = systemAlwaysPath;

                    //LastSession.jsonの保存パスも変更する。
                    string savePath = @"\SystemData" + @"\" + this.txtSysName.Text;
                    MainDataList.SupervisionData.strLastSessionRelativePath = savePath;
                }
                else
                {
                    // When the name is unchanged this gives the same directory as the stored
                    // relative path, the name being its last part.
                    systemAlwaysPath = g_ProgramDataPath + MainDataList.SupervisionData.strLastSessionRelativePath;
                    systemAlwaysPath = Path.GetDirectoryName(systemAlwaysPath);
                    systemAlwaysPath = systemAlwaysPath + "\\" + this.txtSysName.Text;
                }

                //メインデータリストに画面値を設定
                MainDataList.SystemData.SystemName = this.txtSysName.Text;          //システム名
                // MainDataList is updated before the file is written and keeps the new values even
                // if the write does not return OK.
                MainDataList.SystemData.ConstCampany = this.txtComp.Text;           //施工会社情報
                MainDataList.SystemData.CreateCompany = this.txtData.Text;          //設定ﾃﾞｰﾀ作成会社情報
                MainDataList.SystemData.CallCompany = this.txtCall.Text;            //問合せ先情報
                MainDataList.SystemData.Transmission = this.cmbTrans.Text;          //通信方式

                //ｼｽﾃﾑﾃﾞｰﾀJSON出力
                System.Windows.Forms.DialogResult dialogRes = WriteSystemDataFile(systemAlwaysPath);
                // Only OK counts as a successful save; any other DialogResult makes this method
                // return false.
                if (dialogRes == System.Windows.Forms.DialogResult.OK)
                {
                    result = true;
                }

                //設定ファイルの再読込
                IsLoadFileSystemData();
            }
            catch (Exception)
            {
                throw;
            }

            // The reload above runs whatever the write returned, and its outcome does not change
            // this result.
            return result;
        }

        /// <summary>
        /// Saves the supervision tool setting.
        /// </summary>
        /// <returns><c>true</c> if the settings file was written; otherwise, <c>false</c>.</returns>
        private bool SaveSupervisionToolSetting()
        {
            // Must run after SaveSystemSetting, since it writes the relative path that
            // SaveSystemSetting may have changed.
            bool result = false;

            try
            {
                //メインデータリストに画面値を設定
                MainDataList.SupervisionData.strAdminId = this.txtAdminId.Text;       //管理者ID
                // The password is stored in MainDataList exactly as entered after trimming.
                MainDataList.SupervisionData.strAdminPass = this.txtAdminPass.Text;   //管理者パスワード

                //LastSession.jsonファイル書き込み
                System.Windows.Forms.DialogResult dialogRes = WriteSupervisionToolSettingFile();
                // As in SaveSystemSetting, only a DialogResult of OK gives a true result.
                if (dialogRes == System.Windows.Forms.DialogResult.OK)
                    result = true;

                //LastSession.jsonの再読込
                g_LoadSystemDirectry = LoadSupervisionToolSettingFile(MainDataList.SupervisionData.strLanguage);
            }
            catch (Exception)
            {
                throw;
            }

            // By this point the reload has replaced g_LoadSystemDirectry, including any value
            // SaveSystemSetting set after a rename, with the path returned by
            // LoadSupervisionToolSettingFile.
            return result;
        }

        #endregion
    }

}
