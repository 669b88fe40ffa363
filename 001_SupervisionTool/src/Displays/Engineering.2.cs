using C1.Win.C1FlexGrid;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Dao;
using SupervisionTool.Devices.Aails;
using SupervisionTool.Forms;
using SupervisionTool.UserControl;
using System;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace SupervisionTool.Displays
{
    public partial class Engineering : SupervisionTool.Forms.ChildDisplay
    {
        /// <summary>
        /// Applies the display font and the active language's strings to every control on the
        /// settings screen. All sizes are built from SSCommon.g_DefaultFont, so changing that font
        /// changes the whole screen. Any new control added to the designer has to be added here
        /// too, or it keeps its designer font and text.
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {

                //Fontの設定
                #region Font
                lblMainTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25f, FontStyle.Bold);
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

                // The hour and minute captions come from the same language entries for both the
                // line and the trouble schedules. Changing those entries renames both.
                lblLineStartHour.Text = SSConstLanguage.LanguageData.EnviSetLblHour;
                lblLineStartMinute.Text = SSConstLanguage.LanguageData.EnviSetLblMinute;
                lblTroubleStartHour.Text = SSConstLanguage.LanguageData.EnviSetLblHour;
                lblTroubleStartMinute.Text = SSConstLanguage.LanguageData.EnviSetLblMinute;
                // The three schedule modes share their captions between the trouble and line
                // groups. Only the control names tell the two groups apart.
                rbTroubleCycleWatch.Text = SSConstLanguage.LanguageData.EnviSetRbCycleWatch;
                rbTroubleFixedTimeWatch.Text = SSConstLanguage.LanguageData.EnviSetRbFixedTimeWatch;
                rbTroubleUnAutomaticWatch.Text = SSConstLanguage.LanguageData.EnviSetRbUnAutomaticWatch;
                rbLineCycleWatch.Text = SSConstLanguage.LanguageData.EnviSetRbCycleWatch;
                rbLineFixedTimeWatch.Text = SSConstLanguage.LanguageData.EnviSetRbFixedTimeWatch;
                rbLineUnAutomaticWatch.Text = SSConstLanguage.LanguageData.EnviSetRbUnAutomaticWatch;

                // Popup and mail choices are two-button pairs. Exactly one of each pair is
                // expected to be checked, which is handled by the designer's grouping.
                rbPopupShow.Text = SSConstLanguage.LanguageData.EnviSetRbPopupShow;
                rbPopupUnShow.Text = SSConstLanguage.LanguageData.EnviSetRbPopupUnShow;
                rbMailSend.Text = SSConstLanguage.LanguageData.EnviSetRbMailSend;
                rbMailNoSend.Text = SSConstLanguage.LanguageData.EnviSetRbMailNotSend;

                // The mail-settings labels are set only after the schedule and popup labels. Their
                // fonts are set further down, in the second Font region, after the text. So a mail
                // label gets its text even if a later font line throws.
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
                lblMailTitleLineNormal.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerLineNormal;
                lblMailTitleLineAbnormal.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerLineAbnormal;
                lblMailTitleTroubleNormal.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTroubleNormal;
                lblMailTitleTroubleAbnormal.Text = SSConstLanguage.LanguageData.EnviLblMailSubmitTriggerTroubleAbnormal;
                lblMailTest.Text = SSConstLanguage.LanguageData.EnviLblMailSendTest;
                btnMailSend.Text = SSConstLanguage.LanguageData.EnviBtnMailSend;

                string strLenTemp = SSConstLanguage.LanguageData.DtlValidation_255;
                // The range text is a language template with "[strReplace1]" and "[strReplace2]"
                // placeholders, filled with the minimum and maximum lengths. The maximum comes
                // from the text box's own MaxLength, so the hint always follows the designer
                // setting rather than a duplicated number.
                strLenTemp = strLenTemp.Replace("[strReplace1]", SSCommon.TryParseString(MainDataList.SupervisionReadOnly.iDefaultMinlength));
                // The replacement is applied to the result of the first Replace, so both
                // placeholders are filled in one string. Reusing strLenTemp for the next label is
                // fine because it is reassigned from a fresh template before each use.
                lblMailServerNameRange.Text = strLenTemp.Replace("[strReplace2]", SSCommon.TryParseString(txtSMTPServerName.MaxLength));

                lblMailServerPortNoRange.Text = SSConstLanguage.LanguageData.DtlValidation_NUM;

                strLenTemp = SSConstLanguage.LanguageData.DtlValidation_64;
                strLenTemp = strLenTemp.Replace("[strReplace1]", SSCommon.TryParseString(MainDataList.SupervisionReadOnly.iDefaultMinlength));
                // This one label shows the range for the administrator address, but its maximum is
                // taken from txtSMTPDstEmailAddr1. The label therefore assumes all address boxes
                // share the first box's MaxLength.
                lblAddressAdminRange.Text = strLenTemp.Replace("[strReplace2]", SSCommon.TryParseString(txtSMTPDstEmailAddr1.MaxLength));

                lblMailServerNameRangeAst1.Text = SSConstLanguage.LanguageData.DtlValidation_AST1;
                lblSendTriggerLineRange.Text = SSConstLanguage.LanguageData.DtlValidation_ABL;

                // The third and fourth placeholders are filled the same way as the first and
                // second, from the same InputStyle entry, but the fourth uses half the length. The
                // lookup by "FU_LINE_SUPERVISION_NORMAL_SUBJECT" must match a key present in
                // MainDataList.InputStyle. If the key is missing, the dictionary indexer throws,
                // and the rethrow below lets it reach the caller.
                strLenTemp = SSConstLanguage.LanguageData.DtlValidation_ALPHA_ABL.Replace("[strReplace1]", SSCommon.TryParseString(MainDataList.InputStyle["FU_LINE_SUPERVISION_NORMAL_SUBJECT"].MinLength));
                strLenTemp = strLenTemp.Replace("[strReplace2]", SSCommon.TryParseString(txtSMTPLineTitleNormal.MaxLength));
                strLenTemp = strLenTemp.Replace("[strReplace3]", SSCommon.TryParseString(MainDataList.InputStyle["FU_LINE_SUPERVISION_NORMAL_SUBJECT"].MinLength));
                // The fourth placeholder takes half the text box's MaxLength. With a MaxLength of
                // 64, the hint reads 32, so the label shows one limit for single-byte text and
                // half of it for double-byte text. Changing MaxLength in the designer changes both
                // numbers shown here.
                lblSendTriggerNameLineRange.Text = strLenTemp.Replace("[strReplace4]", SSCommon.TryParseString(txtSMTPLineTitleNormal.MaxLength / 2));

                // The encryption choices are None, TLS and STARTTLS, and the authentication mode
                // choices are LOGIN and CRAM. Only the captions come from the language data; the
                // option set itself is fixed by the designer.
                rbSmtpCryptNot.Text = SSConstLanguage.LanguageData.EnviLblMailServerRdoNone;
                rbSmtpCryptTls.Text = SSConstLanguage.LanguageData.EnviLblMailServerRdoTls;
                rbSmtpCryptStartTls.Text = SSConstLanguage.LanguageData.EnviLblMailServerRdoStartTls;
                // The authentication on/off buttons reuse the common Yes/No captions instead of
                // mail-specific ones.
                rbSmtpAuthOn.Text = SSConstLanguage.LanguageData.DtlCommonRdoYes;
                rbSmtpAuthOff.Text = SSConstLanguage.LanguageData.DtlCommonRdoNo;
                rbSmtpAuthModeLogin.Text = SSConstLanguage.LanguageData.EnviLblMailRdoLogin;
                rbSmtpAuthModeCram.Text = SSConstLanguage.LanguageData.EnviLblMailRdoCram;

                //For ItemText
                txtSMTPServerName.KeyName = "FU_SMTP_SERVER_NAME";
                // Each KeyName ties a text box to its entry in the input-style table. It has to
                // match the key used for validation and storage exactly, including case, or that
                // field gets no per-field rules.
                txtSMTPServerPortNo.KeyName = "FU_SMTP_PORT_NO";
                txtSMTPAuthID.KeyName = "FU_AUTH_ID";
                txtSMTPAuthPassword.KeyName = "FU_AUTH_PASSWORD";
                txtSMTPDstEmailAddr1.KeyName = "FU_DST_EMAIL_ADDR_1";
                txtSMTPDstEmailAddr2.KeyName = "FU_DST_EMAIL_ADDR_2";
                txtSMTPDstEmailAddr3.KeyName = "FU_DST_EMAIL_ADDR_3";
                txtSMTPManagerEmailAddr.KeyName = "FU_DST_EMAIL_ADMIN_ADDR";
                // These subject boxes reuse the same key naming as the InputStyle lookup above.
                // "FU_LINE_SUPERVISION_NORMAL_SUBJECT" appears in both places, so renaming it in
                // one place only breaks the range hint or the validation.
                txtSMTPLineTitleNormal.KeyName = "FU_LINE_SUPERVISION_NORMAL_SUBJECT";
                txtSMTPLineTitleAbnormal.KeyName = "FU_LINE_SUPERVISION_ABNORMAL_SUBJECT";
                txtSMTPTroubleTitleNormal.KeyName = "FU_TROUBLE_SUPERVISION_NORMAL_SUBJECT";
                txtSMTPTroubleTitleAbnormal.KeyName = "FU_TROUBLE_SUPERVISION_ABNORMAL_SUBJECT";
                #endregion

                //フォント設定
                #region Font
                lblMailTitle.Font = new Font(SSCommon.g_DefaultFont, 11.25f);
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
                // These range labels get a font here, but no text in this method. Their text is
                // whatever the designer set.
                lblAuthIDRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblAuthPasswordRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblDstEmailAddrRange1.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblDstEmailAddrRange2.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblDstEmailAddrRange3.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblManagerEmailAddrRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblSendTriggerLineAbnormalRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                lblSendTriggerTroubleAbnormalRange.Font = new Font(SSCommon.g_DefaultFont, 9f);
                // label1, label2, label5 and label6 get the same 9-point font as the range labels
                // around them. Their text is left as set in the designer.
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
                // Only the header cells of the mail trigger and subject table get the title-grid
                // colour. Input cells keep their designer background, which is what makes the
                // table read like a grid.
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

                // The two footer buttons use a 12-point regular font, larger than the 9-point body
                // text. The apply button's caption comes from the mail-apply entry, even though it
                // saves all settings on this screen.
                btnMainReturn.Font = new Font(SSCommon.g_DefaultFont, 12f, System.Drawing.FontStyle.Regular);
                btnMainReturn.Text = SSConstLanguage.LanguageData.DtlCommonBtnMainReturn;
                btnRegisterSetting.Font = new Font(SSCommon.g_DefaultFont, 12f, System.Drawing.FontStyle.Regular);
                btnRegisterSetting.Text = SSConstLanguage.LanguageData.EnviBtnMailApply;

            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, so a missing language entry or InputStyle
                // key stops initialization. Controls processed before the failure keep their new
                // font or text, and the rest keep their designer values.
                throw;
            }
        }
    }
}
