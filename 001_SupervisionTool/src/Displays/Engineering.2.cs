/*
 * Builds and runs the settings screen for automatic line and trouble watching, the watch-result
 * popup, result mail and the SMTP server that sends it. Three setup steps give the controls their
 * fonts and texts, a setting key (KeyName) each, a value for each radio button and the choices for
 * each combo box. InitializeDisplay then reads MainDataList.ConfigData into every control that
 * GetKeyControls finds by those keys, so the keys must be set first. Radio changes go through
 * rbSetting_CheckedChanged, which tracks the chosen SMTP encryption, authentication and mode in
 * the m_strSMTP fields and refreshes which controls are enabled. The test-mail button sends with
 * the screen's current values, while Register validates, writes the keyed values back through
 * SaveEngineeringSetting and returns to the monitoring screen; SSCommon.g_EditFlag decides whether
 * Register checks and saves at all.
 */
using C1.Win.C1FlexGrid;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Forms;
using SupervisionTool.Controls;
using SupervisionTool.Transmissions;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace SupervisionTool.Displays
{
    public partial class Engineering : SupervisionTool.Forms.ChildDisplay
    {
        /// <summary>
        /// Gives the screen's labels, radio buttons, combo boxes and text boxes the default font
        /// family and their texts in the display language. It also fills the range hints from the
        /// input length limits and assigns the text boxes the keys that the load, check and save
        /// steps look them up by.
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {

                //Fontの設定
                #region Font
                lblMainTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25f, FontStyle.Bold);
                // Section headings use 11.25 points, the title above uses 14.25 bold, and the
                // other controls use 9 points; each assignment creates its own Font object from
                // SSCommon.g_DefaultFont.
                lblAutomaticWatch.Font = new Font(SSCommon.g_DefaultFont, 11.25f);
                lblLineType.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblLineFixedTimeDirections.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblLineCycleDirections.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblTroubleType.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblTroubleFixedTimeDirections.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblTroubleCycleDirections.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblWatchResultPopup.Font = new Font(SSCommon.g_DefaultFont, 11.25f);
                lblPopupType.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSendTitle.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSendType.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblLineStartHour.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblLineStartMinute.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblTroubleStartHour.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblTroubleStartMinute.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbTroubleCycleWatch.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbTroubleFixedTimeWatch.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbTroubleUnAutomaticWatch.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbLineCycleWatch.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbLineFixedTimeWatch.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbLineUnAutomaticWatch.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbPopupShow.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbPopupUnShow.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbMailSend.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbMailNoSend.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbLineWatchStartDay.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbLineWatchStartHour.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbLineWatchStartMinute.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbLineCycleWatchMinute.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbTroubleWatchStartDay.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbTroubleWatchStartHour.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbTroubleWatchStartMinute.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbTroubleCycleWatchMinute.Font = new Font(SSCommon.g_DefaultFont, 9f);
                #endregion

                //ラベル文言の設定
                #region Label

                lblMainTitle.Text = SSConstLanguage.LanguageData.EnviSetLblDisplayTitle;

                // Every text comes from SSConstLanguage.LanguageData, so the screen follows
                // whichever display language was loaded there.
                lblAutomaticWatch.Text = SSConstLanguage.LanguageData.EnviSetLblAutomaticWatch;
                lblLineType.Text = SSConstLanguage.LanguageData.EnviSetLblLineWatchType;
                lblLineFixedTimeDirections.Text = SSConstLanguage.LanguageData.EnviSetLblLineFixedTimeDirections;
                lblLineCycleDirections.Text = SSConstLanguage.LanguageData.EnviSetLblLineCycleTimeDirections;
                lblTroubleType.Text = SSConstLanguage.LanguageData.EnviSetLblTroubleWatchType;
                lblTroubleFixedTimeDirections.Text = SSConstLanguage.LanguageData.EnviSetLblTroubleFixedTimeDirections;
                lblTroubleCycleDirections.Text = SSConstLanguage.LanguageData.EnviSetLblTroubleCycleTimeDirections;
                lblWatchResultPopup.Text = SSConstLanguage.LanguageData.EnviSetLblWatchResultPopup;
                lblPopupType.Text = SSConstLanguage.LanguageData.EnviSetLblPopupType;
                lblMailSendTitle.Text = SSConstLanguage.LanguageData.EnviSetLblWatchResultMailSend;
                lblMailSendType.Text = SSConstLanguage.LanguageData.EnviSetLblWatchResultMail;

                // The hour and minute captions and the three watch-kind texts are shared by the
                // line group and the trouble group; only the headings and directions differ.
                lblLineStartHour.Text = SSConstLanguage.LanguageData.EnviSetLblHour;
                lblLineStartMinute.Text = SSConstLanguage.LanguageData.EnviSetLblMinute;
                lblTroubleStartHour.Text = SSConstLanguage.LanguageData.EnviSetLblHour;
                lblTroubleStartMinute.Text = SSConstLanguage.LanguageData.EnviSetLblMinute;
                rbTroubleCycleWatch.Text = SSConstLanguage.LanguageData.EnviSetRbCycleWatch;
                rbTroubleFixedTimeWatch.Text = SSConstLanguage.LanguageData.EnviSetRbFixedTimeWatch;
                rbTroubleUnAutomaticWatch.Text = SSConstLanguage.LanguageData.EnviSetRbUnAutomaticWatch;
                rbLineCycleWatch.Text = SSConstLanguage.LanguageData.EnviSetRbCycleWatch;
                rbLineFixedTimeWatch.Text = SSConstLanguage.LanguageData.EnviSetRbFixedTimeWatch;
                rbLineUnAutomaticWatch.Text = SSConstLanguage.LanguageData.EnviSetRbUnAutomaticWatch;

                rbPopupShow.Text = SSConstLanguage.LanguageData.EnviSetRbPopupShow;
                rbPopupUnShow.Text = SSConstLanguage.LanguageData.EnviSetRbPopupUnShow;
                rbMailSend.Text = SSConstLanguage.LanguageData.EnviSetRbMailSend;
                rbMailNoSend.Text = SSConstLanguage.LanguageData.EnviSetRbMailNotSend;

                lblMailTitle.Text = SSConstLanguage.LanguageData.EnviLblMailTitle;
                lblMailServer.Text = SSConstLanguage.LanguageData.EnviLblMailServer;
                lblMailServerName.Text = SSConstLanguage.LanguageData.EnviLblMailServerName;
                lblMailServerPortNo.Text = SSConstLanguage.LanguageData.EnviLblMailServerPortNo;
                lblMailServerEncode.Text = SSConstLanguage.LanguageData.EnviLblMailServerEncode;
                lblMailAuthenSetting.Text = SSConstLanguage.LanguageData.EnviLblMailAuthenSetting;
                lblMailAuthenSmtp.Text = SSConstLanguage.LanguageData.EnviLblMailAuthenSmtp;
                lblMailAuthenMode.Text = SSConstLanguage.LanguageData.EnviLblMailAuthenMode;
                lblMailAuthenId.Text = SSConstLanguage.LanguageData.EnviLblMailAuthenId;
                lblMailAuthenPassword.Text = SSConstLanguage.LanguageData.EnviLblMailAuthenPassword;
                lblMailSubmitAdd.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitAdd;
                lblMailSubmitAdd1.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitAdd1;
                lblMailSubmitAdd2.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitAdd2;
                lblMailSubmitAdd3.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitAdd3;
                lblMailSubmitAddAdmin.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitAddAdmin;
                lblMailSubmitTrigger.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTrigger;
                lblMailSubmitTriggerAddress.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerAddress;
                lblMailSubmitTriggerTitle1.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTitle1;
                lblMailSubmitTriggerTitle2.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTitle2;
                lblMailSubmitTriggerTitle3.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTitle3;
                lblMailSendLineNormal.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerLineNormal;
                lblMailSendLineAbnormal.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerLineAbnormal;
                lblMailSendTroubleNormal.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTroubleNormal;
                lblMailSendTroubleAbnormal.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTroubleAbnormal;
                lblMailSubmitTriggerName.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerName;
                lblMailSubmitTriggerSubject.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerSubject;
                // The subject column headers show the same four texts as the send-trigger headers
                // above, from the same language entries.
                lblMailTitleLineNormal.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerLineNormal;
                lblMailTitleLineAbnormal.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerLineAbnormal;
                lblMailTitleTroubleNormal.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTroubleNormal;
                lblMailTitleTroubleAbnormal.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTroubleAbnormal;
                lblMailTest.Text = SSConstLanguage.LanguageData.EnviLblMailSendTest;
                btnMailSend.Text = SSConstLanguage.LanguageData.EnviBtnMailSend;

                // The range hint is a language template: [strReplace1] becomes the default minimum
                // length and [strReplace2] becomes the box's MaxLength, so a change to MaxLength
                // in the designer changes the shown limit too; string.Replace leaves a template
                // without a marker unchanged.
                string strLenTemp = SSConstLanguage.LanguageData.DtlValidation_255;
                strLenTemp = strLenTemp.Replace("[strReplace1]", SSCommon.TryParseString(MainDataList.SupervisionReadOnly.iDefaultMinlength));
                lblMailServerNameRange.Text = strLenTemp.Replace("[strReplace2]", SSCommon.TryParseString(txtSMTPServerName.MaxLength));

                // The port hint is fixed text; no numbers are inserted into it.
                lblMailServerPortNoRange.Text = SSConstLanguage.LanguageData.DtlValidation_NUM;

                strLenTemp = SSConstLanguage.LanguageData.DtlValidation_64;
                strLenTemp = strLenTemp.Replace("[strReplace1]", SSCommon.TryParseString(MainDataList.SupervisionReadOnly.iDefaultMinlength));
                // The address hint uses the same two-marker form; its maximum is taken from
                // txtSMTPDstEmailAddr1.MaxLength.
                lblAddressAdminRange.Text = strLenTemp.Replace("[strReplace2]", SSCommon.TryParseString(txtSMTPDstEmailAddr1.MaxLength));

                lblMailServerNameRangeAst1.Text = SSConstLanguage.LanguageData.DtlValidation_AST1;
                lblSendTriggerLineRange.Text = SSConstLanguage.LanguageData.DtlValidation_ABL;

                // The subject hint has four markers. The first and third both get the minimum
                // length of the FU_LINE_SUPERVISION_NORMAL_SUBJECT input style, the second gets
                // the subject box's MaxLength, and the fourth gets half of it by integer division;
                // for example, a MaxLength of 65 shows 65 and 32.
                strLenTemp = SSConstLanguage.LanguageData.DtlValidation_ALPHA_ABL.Replace("[strReplace1]", SSCommon.TryParseString(MainDataList.InputStyle["FU_LINE_SUPERVISION_NORMAL_SUBJECT"].MinLength));
                strLenTemp = strLenTemp.Replace("[strReplace2]", SSCommon.TryParseString(txtSMTPLineTitleNormal.MaxLength));
                strLenTemp = strLenTemp.Replace("[strReplace3]", SSCommon.TryParseString(MainDataList.InputStyle["FU_LINE_SUPERVISION_NORMAL_SUBJECT"].MinLength));
                lblSendTriggerNameLineRange.Text = strLenTemp.Replace("[strReplace4]", SSCommon.TryParseString(txtSMTPLineTitleNormal.MaxLength / 2));

                // Encryption offers none, TLS or STARTTLS, authentication reuses the common yes/no
                // texts, and the mode offers LOGIN or CRAM.
                rbSmtpCryptNot.Text = SSConstLanguage.LanguageData.EnviLblMailServerRdoNone;
                rbSmtpCryptTls.Text = SSConstLanguage.LanguageData.EnviLblMailServerRdoTls;
                rbSmtpCryptStartTls.Text = SSConstLanguage.LanguageData.EnviLblMailServerRdoStartTls;
                rbSmtpAuthOn.Text = SSConstLanguage.LanguageData.DtlCommonRdoYes;
                rbSmtpAuthOff.Text = SSConstLanguage.LanguageData.DtlCommonRdoNo;
                rbSmtpAuthModeLogin.Text = SSConstLanguage.LanguageData.EnviLblMailRdoLogin;
                rbSmtpAuthModeCram.Text = SSConstLanguage.LanguageData.EnviLblMailRdoCram;

                //For ItemText
                txtSMTPServerName.KeyName = "FU_SMTP_SERVER_NAME";
                // The KeyName strings in this block are the keys for the stored setting
                // (ConfigData.GetValue/SetValue) and for the input rule that
                // ErrChkCommon.IsInputItem applies; GetKeyControls only picks a text box up once
                // its KeyName is non-empty.
                txtSMTPServerPortNo.KeyName = "FU_SMTP_PORT_NO";
                txtSMTPAuthID.KeyName = "FU_AUTH_ID";
                txtSMTPAuthPassword.KeyName = "FU_AUTH_PASSWORD";
                txtSMTPDstEmailAddr1.KeyName = "FU_DST_EMAIL_ADDR_1";
                txtSMTPDstEmailAddr2.KeyName = "FU_DST_EMAIL_ADDR_2";
                txtSMTPDstEmailAddr3.KeyName = "FU_DST_EMAIL_ADDR_3";
                txtSMTPManagerEmailAddr.KeyName = "FU_DST_EMAIL_ADMIN_ADDR";
                // This key is also the InputStyle entry whose minimum length fills the subject
                // hint above.
                txtSMTPLineTitleNormal.KeyName = "FU_LINE_SUPERVISION_NORMAL_SUBJECT";
                txtSMTPLineTitleAbnormal.KeyName = "FU_LINE_SUPERVISION_ABNORMAL_SUBJECT";
                txtSMTPTroubleTitleNormal.KeyName = "FU_TROUBLE_SUPERVISION_NORMAL_SUBJECT";
                txtSMTPTroubleTitleAbnormal.KeyName = "FU_TROUBLE_SUPERVISION_ABNORMAL_SUBJECT";
                #endregion

                //フォント設定
                #region Font
                lblMailTitle.Font = new Font(SSCommon.g_DefaultFont, 11.25f);
                // The mail heading gets 11.25 points, like the other section headings, and every
                // mail control below it, text and combo boxes included, gets 9 points.
                lblMailServer.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailServerName.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailServerPortNo.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailServerEncode.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailAuthenSetting.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailAuthenSmtp.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailAuthenMode.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailAuthenId.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailAuthenPassword.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSubmitAdd.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSubmitAdd1.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSubmitAdd2.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSubmitAdd3.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSubmitAddAdmin.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSubmitTrigger.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSubmitTriggerAddress.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSubmitTriggerTitle1.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSubmitTriggerTitle2.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSubmitTriggerTitle3.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSendLineNormal.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSendLineAbnormal.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSendTroubleNormal.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSendTroubleAbnormal.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSubmitTriggerName.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailSubmitTriggerSubject.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailTitleLineNormal.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailTitleLineAbnormal.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailTitleTroubleNormal.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailTitleTroubleAbnormal.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailTest.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailServerNameRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailServerPortNoRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblAuthIDRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblAuthPasswordRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblDstEmailAddrRange1.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblDstEmailAddrRange2.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblDstEmailAddrRange3.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblManagerEmailAddrRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblSendTriggerLineAbnormalRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblSendTriggerTroubleAbnormalRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                label6.Font = new Font(SSCommon.g_DefaultFont, 9f);
                label5.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblSendTriggerNameLineAbnormalRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblSendTriggerNameTroubleAbnormalRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                label2.Font = new Font(SSCommon.g_DefaultFont, 9f);
                label1.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblAddressAdminRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblMailServerNameRangeAst1.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblSendTriggerLineRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblSendTriggerNameLineRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbSmtpCryptNot.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbSmtpCryptTls.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbSmtpCryptStartTls.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbSmtpAuthOn.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbSmtpAuthOff.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbSmtpAuthModeLogin.Font = new Font(SSCommon.g_DefaultFont, 9f);
                rbSmtpAuthModeCram.Font = new Font(SSCommon.g_DefaultFont, 9f);
                btnMailSend.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbLineNormal1.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbLineNormal2.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbLineNormal3.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbLineAbnormal1.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbLineAbnormal2.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbLineAbnormal3.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbTroubleNormal1.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbTroubleNormal2.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbTroubleNormal3.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbTroubleAbnormal1.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbTroubleAbnormal2.Font = new Font(SSCommon.g_DefaultFont, 9f);
                cmbTroubleAbnormal3.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtSMTPServerName.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtSMTPServerPortNo.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtSMTPAuthID.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtSMTPAuthPassword.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtSMTPDstEmailAddr1.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtSMTPDstEmailAddr2.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtSMTPDstEmailAddr3.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtSMTPManagerEmailAddr.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtSMTPLineTitleNormal.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtSMTPLineTitleAbnormal.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtSMTPTroubleTitleNormal.Font = new Font(SSCommon.g_DefaultFont, 9f);
                txtSMTPTroubleTitleAbnormal.Font = new Font(SSCommon.g_DefaultFont, 9f);

                #endregion

                //コントロールの背景色を設定
                #region Back Color
                lblMailTitleLineAbnormal.BackColor = SSConst.m_TitleGridColor;
                // The header cells of the send-trigger table and the subject table all share
                // SSConst.m_TitleGridColor.
                lblMailTitleLineNormal.BackColor = SSConst.m_TitleGridColor;
                lblMailTitleTroubleAbnormal.BackColor = SSConst.m_TitleGridColor;
                lblMailTitleTroubleNormal.BackColor = SSConst.m_TitleGridColor;
                lblMailSubmitTriggerSubject.BackColor = SSConst.m_TitleGridColor;
                lblMailSendLineAbnormal.BackColor = SSConst.m_TitleGridColor;
                lblMailSendLineNormal.BackColor = SSConst.m_TitleGridColor;
                lblMailSendTroubleAbnormal.BackColor = SSConst.m_TitleGridColor;
                lblMailSendTroubleNormal.BackColor = SSConst.m_TitleGridColor;
                lblMailSubmitTriggerAddress.BackColor = SSConst.m_TitleGridColor;
                lblMailSubmitTriggerTitle1.BackColor = SSConst.m_TitleGridColor;
                lblMailSubmitTriggerTitle2.BackColor = SSConst.m_TitleGridColor;
                lblMailSubmitTriggerTitle3.BackColor = SSConst.m_TitleGridColor;
                #endregion

                // The two bottom buttons use 12 points regular; Register's text comes from the
                // mail-apply language entry.
                btnMainReturn.Font = new Font(SSCommon.g_DefaultFont, 12f, System.Drawing.FontStyle.Regular);
                btnMainReturn.Text = SSConstLanguage.LanguageData.DtlCommonBtnMainReturn;
                btnRegisterSetting.Font = new Font(SSCommon.g_DefaultFont, 12f, System.Drawing.FontStyle.Regular);
                btnRegisterSetting.Text = SSConstLanguage.LanguageData.EnviBtnMailApply;

            }
            catch (Exception)
            {
                // `throw;` rethrows the same exception with its stack trace, so the caller decides
                // how to report it; the other setup methods end the same way.
                throw;
            }
        }

        /// <summary>
        /// Gives every radio button its setting key and the value it stands for, and hooks the
        /// handler that keeps the SMTP choices and the dependent controls in step with it.
        /// </summary>
        private void InitializeRadioButton()
        {
            try
            {
                // Watch-type values are the constants turned into strings, because the
                // configuration stores and compares strings. The three buttons of a group share
                // one key and each has its own value, so only the checked one is written on save.
                SetRadioButton(rbLineFixedTimeWatch, ConfigurationData.KEY_LINE_WATCH_TYPE, ConfigurationData.WATCH_TYPE_FIXED_TIME.ToString());
                SetRadioButton(rbLineCycleWatch, ConfigurationData.KEY_LINE_WATCH_TYPE, ConfigurationData.WATCH_TYPE_CYCLE.ToString());
                SetRadioButton(rbLineUnAutomaticWatch, ConfigurationData.KEY_LINE_WATCH_TYPE, ConfigurationData.WATCH_TYPE_NONE.ToString());
                SetRadioButton(rbTroubleFixedTimeWatch, ConfigurationData.KEY_TROUBLE_WATCH_TYPE, ConfigurationData.WATCH_TYPE_FIXED_TIME.ToString());
                SetRadioButton(rbTroubleCycleWatch, ConfigurationData.KEY_TROUBLE_WATCH_TYPE, ConfigurationData.WATCH_TYPE_CYCLE.ToString());
                SetRadioButton(rbTroubleUnAutomaticWatch, ConfigurationData.KEY_TROUBLE_WATCH_TYPE, ConfigurationData.WATCH_TYPE_NONE.ToString());
                // The popup and mail-send groups use ConfigurationData's ON/OFF values; the
                // mail-send key is taken from SSConst instead.
                SetRadioButton(rbPopupShow, ConfigurationData.KEY_FU_POPUP_SHOW, ConfigurationData.VALUE_ON);
                SetRadioButton(rbPopupUnShow, ConfigurationData.KEY_FU_POPUP_SHOW, ConfigurationData.VALUE_OFF);
                SetRadioButton(rbMailSend, SSConst.KEY_FU_MAIL_SEND, ConfigurationData.VALUE_ON);
                SetRadioButton(rbMailNoSend, SSConst.KEY_FU_MAIL_SEND, ConfigurationData.VALUE_OFF);
                // These three SMTP groups hold the values that rbSetting_CheckedChanged copies
                // into m_strSMTPCryptMethod, m_strSMTPAuthentication and m_strSMTPAuthMode.
                SetRadioButton(rbSmtpCryptNot, ConfigurationData.KEY_FU_SMTP_CRYPT_METHOD, SSConst.VALUE_SMTP_CRYPT_NOT);
                SetRadioButton(rbSmtpCryptTls, ConfigurationData.KEY_FU_SMTP_CRYPT_METHOD, SSConst.VALUE_SMTP_CRYPT_TLS);
                SetRadioButton(rbSmtpCryptStartTls, ConfigurationData.KEY_FU_SMTP_CRYPT_METHOD, SSConst.VALUE_SMTP_CRYPT_STARTTLS);
                SetRadioButton(rbSmtpAuthOn, ConfigurationData.KEY_FU_SMTP_AUTHENTICATION, SSConst.VALUE_SMTP_AUTHENTICATION_ON);
                SetRadioButton(rbSmtpAuthOff, ConfigurationData.KEY_FU_SMTP_AUTHENTICATION, SSConst.VALUE_SMTP_AUTHENTICATION_OFF);
                SetRadioButton(rbSmtpAuthModeLogin, ConfigurationData.KEY_FU_SMTP_AUTH_MODE, SSConst.VALUE_SMTP_AUTHMODE_LOGIN);
                SetRadioButton(rbSmtpAuthModeCram, ConfigurationData.KEY_FU_SMTP_AUTH_MODE, SSConst.VALUE_SMTP_AUTHMODE_CRAM);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets one radio button's key and value and hooks its change handler.
        /// </summary>
        private void SetRadioButton(BaseRadioButton rb, string strKeyName, string strValue)
        {
            // KeyName and Value must be in place before InitializeDisplay and
            // SaveEngineeringSetting run, because both match on them.
            rb.KeyName = strKeyName;
            rb.Value = strValue;
            // `+=` adds the handler again on every call, so calling this twice for one button
            // would run rbSetting_CheckedChanged twice per change.
            rb.CheckedChanged += new EventHandler(rbSetting_CheckedChanged);
        }

        /// <summary>
        /// Fills the day, hour, minute and cycle combo boxes of both watches and the send-trigger
        /// combo boxes, and gives each its setting key.
        /// </summary>
        private void IniHourMonth_ComboBox()
        {
            try
            {
                // 曜日：表示言語の曜日名（値は DayOfWeek、0 = 日曜日）
                LanguageCommon.LangDetail detail;
                // Day names come from the culture of the display language, found by its ISO 639-1
                // code in LanguageCommon.LanguageDetailDic. With no display language, or no entry
                // for it, the invariant culture's names are used.
                CultureInfo culture = (LanguageCommon.g_DisplayLanguage != null && LanguageCommon.LanguageDetailDic.TryGetValue(LanguageCommon.g_DisplayLanguage, out detail))
                    ? new CultureInfo(detail.CodeIso639_1) : CultureInfo.InvariantCulture;
                Dictionary<string, string> days = new Dictionary<string, string>();
                // DayNames holds seven names starting with Sunday, so the keys run from "0" to
                // "6"; for example, key "1" shows Monday's name in the chosen culture.
                for (int i = 0; i < culture.DateTimeFormat.DayNames.Length; i++)
                {
                    days.Add(i.ToString(), culture.DateTimeFormat.DayNames[i]);
                }
                Dictionary<string, string> hours = new Dictionary<string, string>();
                for (int i = 0; i < 24; i++)
                {
                    // The key is the plain number and only the shown text is zero-padded: 7 is
                    // keyed "7" and shown "07". The minute list below works the same way over 0 to
                    // 59.
                    hours.Add(i.ToString(), i.ToString("00"));
                }
                Dictionary<string, string> minutes = new Dictionary<string, string>();
                for (int i = 0; i < 60; i++)
                {
                    minutes.Add(i.ToString(), i.ToString("00"));
                }
                // 周期：値はミリ秒、並びは SSConst.COMBO_INDEX_10_MIN～COMBO_INDEX_60_MIN
                Dictionary<string, string> cycles = new Dictionary<string, string>();
                // Each cycle choice shows its number followed by the language's minute word, such
                // as "10 " plus that word; Dictionary.Add throws if two of these constants give
                // the same string.
                cycles.Add(SSConst.VALUE_10_MIN.ToString(), "10 " + SSConstLanguage.LanguageData.EnviSetLblMinute);
                cycles.Add(SSConst.VALUE_20_MIN.ToString(), "20 " + SSConstLanguage.LanguageData.EnviSetLblMinute);
                cycles.Add(SSConst.VALUE_30_MIN.ToString(), "30 " + SSConstLanguage.LanguageData.EnviSetLblMinute);
                cycles.Add(SSConst.VALUE_60_MIN.ToString(), "60 " + SSConstLanguage.LanguageData.EnviSetLblMinute);
                // 送信トリガ：並びは SSConst.COMBO_INDEX_VALID（送信する）、COMBO_INDEX_INVALID（送信しない）
                Dictionary<string, string> triggers = new Dictionary<string, string>();
                // Both trigger choices reuse the common yes/no texts; these dictionary objects are
                // each handed to several combo boxes below.
                triggers.Add(ConfigurationData.VALUE_ON, SSConstLanguage.LanguageData.DtlCommonRdoYes);
                triggers.Add(ConfigurationData.VALUE_OFF, SSConstLanguage.LanguageData.DtlCommonRdoNo);

                // The line watch uses the day, hour and minute keys without a suffix and the
                // trouble watch uses the ones ending in 2; both cycle keys come from SSConst.
                SetComboBox(cmbLineWatchStartDay, ConfigurationData.KEY_WO_WATCH_DAY, days);
                SetComboBox(cmbLineWatchStartHour, ConfigurationData.KEY_WO_WATCH_HOUR, hours);
                SetComboBox(cmbLineWatchStartMinute, ConfigurationData.KEY_WO_WATCH_MINUTE, minutes);
                SetComboBox(cmbLineCycleWatchMinute, SSConst.KEY_WO_CYCLE_TIMER, cycles);
                SetComboBox(cmbTroubleWatchStartDay, ConfigurationData.KEY_WO_WATCH_DAY2, days);
                SetComboBox(cmbTroubleWatchStartHour, ConfigurationData.KEY_WO_WATCH_HOUR2, hours);
                SetComboBox(cmbTroubleWatchStartMinute, ConfigurationData.KEY_WO_WATCH_MINUTE2, minutes);
                SetComboBox(cmbTroubleCycleWatchMinute, SSConst.KEY_WO_CYCLE_TIMER2, cycles);

                // The box arrays and the key arrays are indexed together, so box i of each group
                // gets entry i of KEY_FU_LINE_NORMAL, KEY_FU_LINE_ABNORMAL, KEY_FU_TROUBLE_NORMAL
                // or KEY_FU_TROUBLE_ABNORMAL; each key array needs at least three entries for this
                // loop.
                BaseComboBox[] lineNormal = { cmbLineNormal1, cmbLineNormal2, cmbLineNormal3 };
                BaseComboBox[] lineAbnormal = { cmbLineAbnormal1, cmbLineAbnormal2, cmbLineAbnormal3 };
                BaseComboBox[] troubleNormal = { cmbTroubleNormal1, cmbTroubleNormal2, cmbTroubleNormal3 };
                BaseComboBox[] troubleAbnormal = { cmbTroubleAbnormal1, cmbTroubleAbnormal2, cmbTroubleAbnormal3 };
                for (int i = 0; i < 3; i++)
                {
                    SetComboBox(lineNormal[i], ConfigurationData.KEY_FU_LINE_NORMAL[i], triggers);
                    SetComboBox(lineAbnormal[i], ConfigurationData.KEY_FU_LINE_ABNORMAL[i], triggers);
                    SetComboBox(troubleNormal[i], ConfigurationData.KEY_FU_TROUBLE_NORMAL[i], triggers);
                    SetComboBox(troubleAbnormal[i], ConfigurationData.KEY_FU_TROUBLE_ABNORMAL[i], triggers);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Gives one combo box its key and its choices.
        /// </summary>
        private void SetComboBox(BaseComboBox cmb, string strKeyName, Dictionary<string, string> items)
        {
            // KeyName is what GetKeyControls filters on and what InitializeDisplay and
            // SaveEngineeringSetting use to read and write the setting; the keys of the items are
            // the values those two methods set and read through SelectedValue.
            cmb.KeyName = strKeyName;
            cmb.SetItems(items);
        }

        /// <summary>
        /// Puts the stored settings (MainDataList.ConfigData, by each control's KeyName) into the
        /// controls. A combo box whose stored value is not one of its choices shows its first one.
        /// </summary>
        private void InitializeDisplay()
        {
            try
            {
                // Only controls with a non-empty KeyName are visited, in the order GetKeyControls
                // returns them; a control without a key keeps what the designer gave it.
                foreach (Control control in GetKeyControls(this))
                {
                    BaseTextBox txt = control as BaseTextBox;
                    BaseRadioButton rb = control as BaseRadioButton;
                    BaseComboBox cmb = control as BaseComboBox;
                    // A control is at most one of the three kinds, so the else-if chain handles
                    // each control once.
                    if (txt != null)
                    {
                        // A text box shows the stored string as it is.
                        txt.Text = MainDataList.ConfigData.GetValue(txt.KeyName);
                    }
                    else if (rb != null)
                    {
                        // A radio button is checked only when its Value equals the stored string
                        // exactly (string == is ordinal): a stored "01" against a Value of "1"
                        // leaves it unchecked. A change of Checked raises CheckedChanged, which
                        // runs rbSetting_CheckedChanged and so fills the m_strSMTP fields from the
                        // stored settings.
                        rb.Checked = (rb.Value == MainDataList.ConfigData.GetValue(rb.KeyName));
                    }
                    else if (cmb != null)
                    {
                        // When the stored value matches no choice, SelectedIndex ends below zero
                        // and the first choice is shown instead; a combo box without items keeps
                        // no selection.
                        cmb.SelectedValue = MainDataList.ConfigData.GetValue(cmb.KeyName);
                        if (cmb.SelectedIndex < 0 && cmb.Items.Count > 0)
                        {
                            cmb.SelectedIndex = 0;
                        }
                    }
                }
                // This runs once after every value is in place, because enabling depends on which
                // watch and authentication buttons ended up checked, and a button whose Checked
                // did not change raised no event to refresh it.
                SetControlEnabled();

                // 表示した値は未編集
                SSCommon.g_EditFlag = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The controls of this screen (at any depth) that carry a setting key.
        /// </summary>
        private static List<Control> GetKeyControls(Control parent)
        {
            // Walks the tree depth first: each control is tested, then its own children, so
            // controls inside group boxes and panels are found and a parent comes before its
            // children. Only the three base control kinds with a non-empty KeyName are returned.
            List<Control> controls = new List<Control>();
            foreach (Control control in parent.Controls)
            {
                if ((control is BaseTextBox && !string.IsNullOrEmpty(((BaseTextBox)control).KeyName)) ||
                    (control is BaseRadioButton && !string.IsNullOrEmpty(((BaseRadioButton)control).KeyName)) ||
                    (control is BaseComboBox && !string.IsNullOrEmpty(((BaseComboBox)control).KeyName)))
                {
                    controls.Add(control);
                }
                // The recursion goes into every control, not only containers; a control without
                // children adds nothing.
                controls.AddRange(GetKeyControls(control));
            }
            return controls;
        }

        /// <summary>
        /// Radio button changed: a checked SMTP choice is kept in m_strSMTPCryptMethod,
        /// m_strSMTPAuthentication or m_strSMTPAuthMode, and the dependent controls follow.
        /// </summary>
        private void rbSetting_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast holds because SetRadioButton is what hooks this handler, and it only
                // takes BaseRadioButton instances.
                BaseRadioButton rb = (BaseRadioButton)sender;
                // A change within a group raises the event twice: once for the button losing the
                // check and once for the one gaining it. Only the gaining one updates a field, but
                // both calls refresh the enabling.
                if (rb.Checked)
                {
                    // Only the three SMTP keys are tracked in fields, because btnMailSend_Click
                    // sends with them; the watch, popup and mail-send groups are read straight
                    // from the buttons. The case labels compile only because these keys are
                    // constants.
                    switch (rb.KeyName)
                    {
                        case ConfigurationData.KEY_FU_SMTP_CRYPT_METHOD:
                            m_strSMTPCryptMethod = rb.Value;
                            break;
                        case ConfigurationData.KEY_FU_SMTP_AUTHENTICATION:
                            m_strSMTPAuthentication = rb.Value;
                            break;
                        case ConfigurationData.KEY_FU_SMTP_AUTH_MODE:
                            m_strSMTPAuthMode = rb.Value;
                            break;
                    }
                }
                SetControlEnabled();
            }
            catch (Exception ex)
            {
                // As an event handler, it reports errors with the form and method name instead of
                // rethrowing them.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Time and day choices only for a watch at a set time, the cycle only for a cycle watch,
        /// the authentication mode, ID and password only with SMTP authentication on.
        /// </summary>
        private void SetControlEnabled()
        {
            // Each combo box follows the buttons of its own watch: with no automatic watch chosen,
            // both the time boxes and the cycle box are switched off.
            cmbLineWatchStartDay.Enabled = rbLineFixedTimeWatch.Checked;
            cmbLineWatchStartHour.Enabled = rbLineFixedTimeWatch.Checked;
            cmbLineWatchStartMinute.Enabled = rbLineFixedTimeWatch.Checked;
            cmbLineCycleWatchMinute.Enabled = rbLineCycleWatch.Checked;
            cmbTroubleWatchStartDay.Enabled = rbTroubleFixedTimeWatch.Checked;
            cmbTroubleWatchStartHour.Enabled = rbTroubleFixedTimeWatch.Checked;
            cmbTroubleWatchStartMinute.Enabled = rbTroubleFixedTimeWatch.Checked;
            cmbTroubleCycleWatchMinute.Enabled = rbTroubleCycleWatch.Checked;
            // IsInputCheck skips disabled boxes, so the ID and password are only checked while
            // authentication is on; SaveEngineeringSetting still writes their text.
            groupBox3.Enabled = rbSmtpAuthOn.Checked;
            txtSMTPAuthID.Enabled = rbSmtpAuthOn.Checked;
            txtSMTPAuthPassword.Enabled = rbSmtpAuthOn.Checked;
        }

        /// <summary>
        /// Closing (the screen is switched or the program ends): an edit not registered is
        /// dropped, so the edit flag does not carry over to the next screen.
        /// </summary>
        private void Engineering_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The close reason is logged before the flag is reset.
                SSCommon.WriteLog("Debug::Engineering::" + MethodBase.GetCurrentMethod().Name + "::CloseReason=[" + e.CloseReason + "]");
                SSCommon.g_EditFlag = false;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Send test mail: checks the entries, asks, then sends one test mail from the
        /// administrator address to each destination address entered, with the screen's server,
        /// encryption and authentication settings (not the stored ones).
        /// </summary>
        private void btnMailSend_Click(object sender, EventArgs e)
        {
            try
            {
                // The START entry pairs with the END entry in finally, which is written on every
                // path, the early returns included.
                SSCommon.WriteLog("Response::Engineering::" + MethodBase.GetCurrentMethod().Name + "::START");

                // IsInputCheck also trims every enabled box, so the server name and addresses used
                // below carry no surrounding blanks; the first failing entry already has focus
                // when its warning is shown.
                string IsInput = this.IsInputCheck();
                if (!string.IsNullOrEmpty(IsInput))
                {
                    SSCommon.MessageWarning(IsInput);
                    return;
                }
                // Unlike Register, the test requires the mail entries whether or not mail sending
                // is chosen.
                if (!this.IsMailIndispensable())
                {
                    SSCommon.MessageError(MessageCommon.MsgErrEngineeringMailIndispensable);
                    return;
                }
                // Any answer but Yes cancels without sending.
                if (MessageBox.Show(MessageCommon.MsgWarEnginnerMailSendTest, SSConstLanguage.LanguageData.CmnMessageCaption,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                Cursor = Cursors.WaitCursor;
                // Each non-empty destination gets its own mail, in box order, and empty boxes are
                // skipped; IsMailIndispensable has already ensured that at least one box is
                // filled.
                foreach (BaseTextBox txtDst in new BaseTextBox[] { txtSMTPDstEmailAddr1, txtSMTPDstEmailAddr2, txtSMTPDstEmailAddr3 })
                {
                    if (string.IsNullOrEmpty(txtDst.Text))
                    {
                        continue;
                    }
                    // A fresh MailSendData is built for each destination and filled from the
                    // screen, so unsaved edits are what get tested.
                    MailSendData sMailSendData = new MailSendData();
                    sMailSendData.strFromEmailAddress = txtSMTPManagerEmailAddr.Text;
                    sMailSendData.strToEmailAddress = txtDst.Text;
                    // 件名は監視結果メールの既定の件名と同じ形（SMTPCommon.ResultMailSendThread）
                    sMailSendData.strEmailTitle = SSConstLanguage.LanguageData.MailHyphen + " " + MainDataList.SystemData.SystemName + " " + SSConstLanguage.LanguageData.MailSendTest;
                    sMailSendData.strEmailMessage = SSConstLanguage.LanguageData.MailTestOccurred;
                    sMailSendData.strServerName = txtSMTPServerName.Text;
                    sMailSendData.strServerPortNo = txtSMTPServerPortNo.Text;
                    // These three come from the m_strSMTP fields kept by rbSetting_CheckedChanged,
                    // not from ConfigData.
                    sMailSendData.strCryptMethod = m_strSMTPCryptMethod;
                    sMailSendData.strAuthentication = m_strSMTPAuthentication;
                    sMailSendData.strAuthMode = m_strSMTPAuthMode;
                    sMailSendData.strAuthID = txtSMTPAuthID.Text;
                    sMailSendData.strAuthPassword = txtSMTPAuthPassword.Text;
                    // A false result stops the loop: mails already sent to earlier boxes stay
                    // sent, the rest are not tried, and finally restores the cursor.
                    if (!SMTPCommon.SendMail(sMailSendData))
                    {
                        SSCommon.MessageError(MessageCommon.MsgErrMailSend);
                        return;
                    }
                }
                // The cursor is restored before the completion box so the wait cursor does not
                // show over it; finally sets it once more.
                Cursor = Cursors.Default;
                MessageBox.Show(MessageCommon.MsgCompEnginnerMailSendTest, SSConstLanguage.LanguageData.CmnMessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (ApplicationException ex)
            {
                // 認証の失敗（SMTPCommon が MsgErrEngineeringMailAuth で投げる）
                SSCommon.WriteLog("Exception::Engineering::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // The exception's own message is shown as it is.
                SSCommon.MessageError(ex.Message);
            }
            catch (Exception ex) when (ex is SocketException || ex is IOException || ex is AuthenticationException)
            {
                // 接続できない、切断された、TLS を確立できない
                SSCommon.WriteLog("Exception::Engineering::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // These three exception types share one server message; the filter lets any other
                // type fall through to the general catch below.
                SSCommon.MessageError(MessageCommon.MsgErrEngineeringMailServer);
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::Engineering::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                // Any other failure gets the general send-error message, and the full exception
                // goes only to the log.
                SSCommon.MessageError(MessageCommon.MsgErrMailSend);
            }
            finally
            {
                // Runs on every exit, including the early returns made before the cursor was
                // changed.
                Cursor = Cursors.Default;
                SSCommon.WriteLog("Response::Engineering::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
        }

        /// <summary>
        /// Return: back to the monitoring screen (nothing is saved).
        /// </summary>
        private void btnMainReturn_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns straight away, with no check, save or prompt; g_EditFlag is cleared when
                // the form closes.
                SSCommon.WriteLog("Response::Engineering::" + MethodBase.GetCurrentMethod().Name);
                ReturnDisplay();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Register: when something was edited, checks the entries, saves them
        /// (ConfigurationData.XML) and hands the line and trouble watches their new settings;
        /// then (or when nothing was edited) goes back to the monitoring screen.
        /// </summary>
        private void btnRegisterSetting_Click(object sender, EventArgs e)
        {
            // Stays false on every failure path, so the screen stays open for correction.
            bool bReturn = false;

            try
            {
                SSCommon.WriteLog("Response::Engineering::" + MethodBase.GetCurrentMethod().Name + "::START");

                // Without an edit, nothing is checked or saved and the screen simply returns.
                if (SSCommon.g_EditFlag == true)
                {
                    string IsInput = this.IsInputCheck();
                    if (!string.IsNullOrEmpty(IsInput))
                    {
                        // A warning keeps the screen open; IsInputCheck has already focused the
                        // offending box.
                        SSCommon.MessageWarning(IsInput);
                    }
                    else if (rbMailSend.Checked && !this.IsMailIndispensable())
                    {
                        // Reached only when mail sending is chosen and a required mail entry is
                        // empty; with mail off, the mail entries may stay blank.
                        SSCommon.MessageError(MessageCommon.MsgErrEngineeringMailIndispensable);
                    }
                    else if (this.SaveEngineeringSetting())
                    {
                        // The flag is cleared only after the file was written; a failed write
                        // leaves it set and keeps the screen open.
                        SSCommon.g_EditFlag = false;
                        bReturn = true;
                    }
                }
                else
                {
                    // Nothing was edited, so there is nothing to save.
                    bReturn = true;
                }
            }
            catch (Exception ex)
            {
                // An exception leaves bReturn false, so the screen stays.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
            finally
            {
                SSCommon.WriteLog("Response::Engineering::" + MethodBase.GetCurrentMethod().Name + "::END");
                // The switch is requested in finally, after END is logged, and ReturnDisplay only
                // queues it.
                if (bReturn)
                {
                    ReturnDisplay();
                }
            }
        }

        /// <summary>
        /// Back to the monitoring screen, once the current click has finished (the switch closes
        /// this screen).
        /// </summary>
        private void ReturnDisplay()
        {
            // Nothing happens when the form has no MDI parent of type Parent.
            global::SupervisionTool.Displays.Parent parent = this.MdiParent as global::SupervisionTool.Displays.Parent;
            if (parent != null)
            {
                // BeginInvoke posts the call to the parent's message queue, so CheckChildDisplay
                // runs after the current handler has returned rather than closing this form while
                // its click is still running.
                parent.BeginInvoke((MethodInvoker)(() => parent.CheckChildDisplay(SSConst.MAIN_RETURN)));
            }
        }

        /// <summary>
        /// Checks each entry against its InputItemStyle definition (ErrChkCommon.IsInputItem),
        /// in screen order; the boxes that are switched off are not checked.
        /// </summary>
        /// <returns>The first warning, or an empty string when every entry is valid.</returns>
        private string IsInputCheck()
        {
            ErrChkCommon errChk = new ErrChkCommon();
            // boxes and labels are parallel arrays, where labels[i] names boxes[i] in the warning,
            // so both must keep the same length and order.
            BaseTextBox[] boxes = { txtSMTPServerName, txtSMTPServerPortNo, txtSMTPAuthID, txtSMTPAuthPassword,
                txtSMTPDstEmailAddr1, txtSMTPDstEmailAddr2, txtSMTPDstEmailAddr3, txtSMTPManagerEmailAddr,
                txtSMTPLineTitleNormal, txtSMTPLineTitleAbnormal, txtSMTPTroubleTitleNormal, txtSMTPTroubleTitleAbnormal };
            Label[] labels = { lblMailServerName, lblMailServerPortNo, lblMailAuthenId, lblMailAuthenPassword,
                lblMailSubmitAdd1, lblMailSubmitAdd2, lblMailSubmitAdd3, lblMailSubmitAddAdmin,
                lblMailTitleLineNormal, lblMailTitleLineAbnormal, lblMailTitleTroubleNormal, lblMailTitleTroubleAbnormal };

            for (int i = 0; i < boxes.Length; i++)
            {
                // Disabled boxes are neither trimmed nor checked.
                if (!boxes[i].Enabled)
                {
                    continue;
                }
                // The trimmed text is written back into the box, so surrounding blanks never reach
                // the check, the save or the test mail; for example, "  25 " becomes "25".
                boxes[i].Text = boxes[i].Text.Trim();
                // The box's KeyName selects which input rule IsInputItem applies.
                if (!errChk.IsInputItem(boxes[i].KeyName, boxes[i].Text))
                {
                    boxes[i].Focus();
                    // An empty box gets the general no-input warning; otherwise the template's
                    // [ReplaceString] is replaced with the label text, so a bad second destination
                    // is reported by lblMailSubmitAdd2's text.
                    return string.IsNullOrEmpty(boxes[i].Text) ? MessageCommon.MsgWarEnginnerNoInput
                        : MessageCommon.MsgWarEnginnerInputData.Replace("[ReplaceString]", labels[i].Text);
                }
            }

            // SMTP認証ありならIDとパスワードが要る
            if (rbSmtpAuthOn.Checked && (string.IsNullOrEmpty(txtSMTPAuthID.Text) || string.IsNullOrEmpty(txtSMTPAuthPassword.Text)))
            {
                (string.IsNullOrEmpty(txtSMTPAuthID.Text) ? txtSMTPAuthID : txtSMTPAuthPassword).Focus();
                // This runs after the loop, so it catches an empty ID or password even though the
                // loop accepted them. Focus goes to the ID when it is empty, else to the password,
                // and both cases share the no-input message.
                return MessageCommon.MsgWarEnginnerNoInput;
            }
            // An empty string means every entry is valid; the callers test the result with
            // IsNullOrEmpty.
            return string.Empty;
        }

        /// <summary>
        /// Whether what mail needs is entered: server name, port number, administrator address and
        /// at least one destination address.
        /// </summary>
        private bool IsMailIndispensable()
        {
            // Only emptiness is tested here; format and range are left to IsInputCheck, which both
            // callers run first, so the texts are already trimmed. For example, server, port and
            // administrator filled with only destination 3 set passes, while all three
            // destinations empty fails.
            return !string.IsNullOrEmpty(txtSMTPServerName.Text) && !string.IsNullOrEmpty(txtSMTPServerPortNo.Text) &&
                !string.IsNullOrEmpty(txtSMTPManagerEmailAddr.Text) &&
                (!string.IsNullOrEmpty(txtSMTPDstEmailAddr1.Text) || !string.IsNullOrEmpty(txtSMTPDstEmailAddr2.Text) ||
                 !string.IsNullOrEmpty(txtSMTPDstEmailAddr3.Text));
        }

        /// <summary>
        /// Stores the screen's values under their keys in MainDataList.ConfigData, writes
        /// ConfigurationData.XML and gives the line and trouble watches OverwatchThreadData built
        /// from it.
        /// </summary>
        /// <returns><c>true</c> if the file was written.</returns>
        private bool SaveEngineeringSetting()
        {
            // Values are set key by key in the configuration before the file is written below.
            ConfigurationData config = MainDataList.ConfigData;
            foreach (Control control in GetKeyControls(this))
            {
                BaseTextBox txt = control as BaseTextBox;
                BaseRadioButton rb = control as BaseRadioButton;
                BaseComboBox cmb = control as BaseComboBox;
                if (txt != null)
                {
                    // Every keyed text box is written, enabled or not, so an ID and password typed
                    // while authentication is off are kept.
                    config.SetValue(txt.KeyName, txt.Text);
                }
                else if (rb != null && rb.Checked)
                {
                    // A group writes its key only through its checked button, so a group with none
                    // checked leaves its key as it was.
                    config.SetValue(rb.KeyName, rb.Value);
                }
                else if (cmb != null && cmb.SelectedValue != null)
                {
                    // Disabled combo boxes are written too, so the fixed-time hour is kept while
                    // the cycle watch is chosen; a combo box with no selection leaves its key
                    // unchanged.
                    config.SetValue(cmb.KeyName, SSCommon.TryParseString(cmb.SelectedValue));
                }
            }

            // Any result but DialogResult.OK counts as a failure, and the watches are then not
            // handed new data.
            if (SSCommon.WriteConfigurationDataFile() != DialogResult.OK)
            {
                return false;
            }

            global::SupervisionTool.Displays.Parent parent = this.MdiParent as global::SupervisionTool.Displays.Parent;
            if (parent != null)
            {
                // Both OverwatchThreadData objects are built from the same configuration, first
                // with true and then with false, and are handed over in one call.
                parent.SetOverwatchThreadData(config.CreateOverwatchThreadData(true), config.CreateOverwatchThreadData(false));
            }
            // Also true when there is no Parent to hand the data to, since the file was written.
            return true;
        }
    }
}
