/*
 * Builds the environment settings child screen, a ChildDisplay form with controls for line and
 * trouble watch schedules, the result popup, result mail sending and SMTP mail settings. The
 * constructor runs in a fixed order. It creates the controls, caps each text box's length from
 * MainDataList.InputStyle, and calls the font and label, radio button, combo box and display setup
 * steps. It then sets the title and password input mode and attaches the closing handler and three
 * button click handlers. A flag on SSCommon is held false for the whole setup. The two constructor
 * flags decide which buttons show, and the return choice is kept in static state.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Controls;
using LibIx;
using System.Security;
using System.Security.Cryptography;

using static SupervisionTool.Forms.ChildDisplay;

/************************************************************************************/
/*　概　要　：　環境設定画面子画面画面処理						                    */
/************************************************************************************/

namespace SupervisionTool.Displays
{
    public partial class Engineering : SupervisionTool.Forms.ChildDisplay
    {
        /*==============================================================================*/
        /* 　フォームモジュール                                                         */
        /*==============================================================================*/
        Form m_Form;                                //親フォームクラス

        /// <summary>
        /// Static, so one value is shared by every Engineering instance. It holds the bShowReturn
        /// choice of whichever instance last reached the button visibility step, and it outlives
        /// that form's closing. Before any constructor gets that far it holds the default false.
        /// </summary>
        private static Boolean m_bPreShowReturnBtn;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Title band drawn as a PowerPacks rectangle shape, which is drawn through a
        /// ShapeContainer such as shapeContainer1 rather than as an ordinary control.
        /// </summary>
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Label lblMainTitle;
        /// <summary>
        /// Line and trouble watching use parallel sets of controls, named with a Line or Trouble
        /// prefix: a radio group of watch modes, start day, hour and minute combos, and a cycle
        /// minute combo.
        /// </summary>
        private System.Windows.Forms.Panel plAutomaticOverwatchSetting;
        private System.Windows.Forms.Label lblLineType;
        private System.Windows.Forms.Label lblLineCycleDirections;
        private System.Windows.Forms.GroupBox grpLineWatchType;
        private SupervisionTool.Controls.BaseRadioButton rbLineFixedTimeWatch;
        private SupervisionTool.Controls.BaseRadioButton rbLineCycleWatch;
        private SupervisionTool.Controls.BaseRadioButton rbLineUnAutomaticWatch;
        private System.Windows.Forms.Label lblLineFixedTimeDirections;
        private SupervisionTool.Controls.BaseComboBox cmbLineWatchStartHour;
        private System.Windows.Forms.Label lblTroubleType;
        private System.Windows.Forms.Label lblLineStartHour;
        private SupervisionTool.Controls.BaseComboBox cmbLineWatchStartMinute;
        private System.Windows.Forms.Label lblLineStartMinute;
        private SupervisionTool.Controls.BaseComboBox cmbLineCycleWatchMinute;
        private System.Windows.Forms.Label lblAutomaticWatch;
        private SupervisionTool.Controls.BaseComboBox cmbTroubleWatchStartMinute;
        private System.Windows.Forms.Label lblTroubleStartHour;
        private System.Windows.Forms.Label lblTroubleStartMinute;
        private SupervisionTool.Controls.BaseComboBox cmbTroubleWatchStartHour;
        private SupervisionTool.Controls.BaseComboBox cmbTroubleCycleWatchMinute;
        private System.Windows.Forms.Label lblTroubleFixedTimeDirections;
        private System.Windows.Forms.GroupBox grpTroubleWatchType;
        private SupervisionTool.Controls.BaseRadioButton rbTroubleFixedTimeWatch;
        private SupervisionTool.Controls.BaseRadioButton rbTroubleCycleWatch;
        private SupervisionTool.Controls.BaseRadioButton rbTroubleUnAutomaticWatch;
        private System.Windows.Forms.Label lblTroubleCycleDirections;
        private System.Windows.Forms.Label lblWatchResultPopup;
        private System.Windows.Forms.Panel plShowPopup;
        private System.Windows.Forms.Label lblPopupType;
        private System.Windows.Forms.GroupBox grpPopupShow;
        private SupervisionTool.Controls.BaseRadioButton rbPopupShow;
        private SupervisionTool.Controls.BaseRadioButton rbPopupUnShow;
        private System.Windows.Forms.Label lblMailTitle;
        /// <summary>
        /// Mail settings panel: SMTP server name and port, encryption, authentication, destination
        /// and administrator addresses, subjects for normal and abnormal results of each watch
        /// kind, and a test send button.
        /// </summary>
        private System.Windows.Forms.Panel plMailSetting;
        private System.Windows.Forms.Label lblMailSubmitAdd1;
        private System.Windows.Forms.Label lblMailSubmitAdd;
        private SupervisionTool.Controls.BaseComboBox cmbLineNormal2;
        private System.Windows.Forms.Label lblMailServer;
        private System.Windows.Forms.Label lblMailSubmitAdd3;
        private SupervisionTool.Controls.BaseComboBox cmbLineNormal1;
        private SupervisionTool.Controls.BaseComboBox cmbLineNormal3;
        private System.Windows.Forms.Label lblMailSubmitAdd2;
        private System.Windows.Forms.Label lblMailAuthenPassword;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Encryption choice for the SMTP connection, grouped in groupBox1. Authentication on or
        /// off and its mode have their own groups in groupBox2 and groupBox3.
        /// </summary>
        private SupervisionTool.Controls.BaseRadioButton rbSmtpCryptNot;
        private SupervisionTool.Controls.BaseRadioButton rbSmtpCryptTls;
        private SupervisionTool.Controls.BaseRadioButton rbSmtpCryptStartTls;
        private System.Windows.Forms.Label lblMailServerName;
        private System.Windows.Forms.GroupBox groupBox2;
        private SupervisionTool.Controls.BaseRadioButton rbSmtpAuthOn;
        private SupervisionTool.Controls.BaseRadioButton rbSmtpAuthOff;
        private SupervisionTool.Controls.BaseComboBox cmbLineAbnormal3;
        private System.Windows.Forms.Label lblMailAuthenSetting;
        private System.Windows.Forms.Label lblMailServerPortNo;
        private SupervisionTool.Controls.BaseComboBox cmbLineAbnormal1;
        private System.Windows.Forms.Label lblMailServerEncode;
        private SupervisionTool.Controls.BaseComboBox cmbLineAbnormal2;
        private System.Windows.Forms.Label lblMailServerPortNoRange;
        /// <summary>
        /// Port number box. Its MaxLength comes from the FU_SMTP_PORT_NO entry in the constructor,
        /// which limits how many characters can be typed, not the numeric range of the port.
        /// </summary>
        private SupervisionTool.Controls.BaseTextBox txtSMTPServerPortNo;
        private System.Windows.Forms.Label lblMailAuthenSmtp;
        private System.Windows.Forms.Label lblMailAuthenMode;
        private System.Windows.Forms.Label lblMailAuthenId;
        /// <summary>
        /// Password box. Near the end of the constructor it is switched to password input mode
        /// through TextBoxExtensions.SetPasswordInputMode, after its MaxLength has been set.
        /// </summary>
        private SupervisionTool.Controls.BaseTextBox txtSMTPAuthPassword;
        private SupervisionTool.Controls.BaseTextBox txtSMTPAuthID;
        private System.Windows.Forms.GroupBox groupBox3;
        private SupervisionTool.Controls.BaseRadioButton rbSmtpAuthModeLogin;
        private SupervisionTool.Controls.BaseRadioButton rbSmtpAuthModeCram;
        private SupervisionTool.Controls.BaseTextBox txtSMTPManagerEmailAddr;
        private SupervisionTool.Controls.BaseTextBox txtSMTPDstEmailAddr3;
        private SupervisionTool.Controls.BaseTextBox txtSMTPDstEmailAddr2;
        private SupervisionTool.Controls.BaseTextBox txtSMTPDstEmailAddr1;
        private System.Windows.Forms.Label lblMailSubmitAddAdmin;
        private System.Windows.Forms.Label lblMailSubmitTrigger;
        private System.Windows.Forms.Label lblMailSendLineAbnormal;
        private System.Windows.Forms.Label lblMailSendLineNormal;
        private System.Windows.Forms.Label lblMailSubmitTriggerTitle3;
        private System.Windows.Forms.Label lblMailSubmitTriggerTitle2;
        private System.Windows.Forms.Label lblMailSubmitTriggerTitle1;
        private System.Windows.Forms.Label lblMailSubmitTriggerAddress;
        private System.Windows.Forms.Label lblMailSubmitTriggerName;
        private SupervisionTool.Controls.BaseTextBox txtSMTPLineTitleNormal;
        private System.Windows.Forms.Label lblMailTitleLineAbnormal;
        private System.Windows.Forms.Label lblMailTitleLineNormal;
        private System.Windows.Forms.Label lblMailSubmitTriggerSubject;
        private System.Windows.Forms.Label lblSendTriggerNameTroubleRange;
        private SupervisionTool.Controls.BaseTextBox txtSMTPLineTitleAbnormal;
        /// <summary>
        /// Test send, return and register buttons. The constructor attaches one Click handler to
        /// each, then sets the visibility of the return and register buttons from its two
        /// arguments.
        /// </summary>
        private LibIx.Controls.IxButton btnMailSend;
        private System.Windows.Forms.Label lblMailTest;
        private SupervisionTool.Controls.BaseTextBox txtSMTPServerName;
        private LibIx.Controls.IxButton btnMainReturn;
        private LibIx.Controls.IxButton btnRegisterSetting;
        private System.Windows.Forms.Label lblMailSendTitle;
        private System.Windows.Forms.Panel plResultMailSend;
        private System.Windows.Forms.Label lblMailSendType;
        private System.Windows.Forms.GroupBox groupBox4;
        private SupervisionTool.Controls.BaseRadioButton rbMailSend;
        private SupervisionTool.Controls.BaseRadioButton rbMailNoSend;
        private SupervisionTool.Controls.BaseComboBox cmbTroubleWatchStartDay;
        private SupervisionTool.Controls.BaseComboBox cmbLineWatchStartDay;
        private System.Windows.Forms.Label lblSpace;
        private System.Windows.Forms.Label lblMailServerNameRangeAst1;
        private System.Windows.Forms.Label lblAuthPasswordRange;
        private System.Windows.Forms.Label lblDstEmailAddrRange1;
        private System.Windows.Forms.Label lblDstEmailAddrRange2;
        private System.Windows.Forms.Label lblDstEmailAddrRange3;
        private System.Windows.Forms.Label lblManagerEmailAddrRange;
        private System.Windows.Forms.Label lblAuthIDRange;
        private System.Windows.Forms.Label lblSendTriggerNameTroubleAbnormalRange;
        private System.Windows.Forms.Label lblSendTriggerNameLineAbnormalRange;
        private System.Windows.Forms.Label lblSendTriggerTroubleAbnormalRange;
        private System.Windows.Forms.Label lblSendTriggerLineAbnormalRange;
        private System.Windows.Forms.Label lblMailServerNameRange;
        private System.Windows.Forms.Label lblAddressAdminRange;
        private System.Windows.Forms.Label lblSendTriggerLineRange;
        private System.Windows.Forms.Label lblSendTriggerNameLineRange;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblMailSendTroubleAbnormal;
        private System.Windows.Forms.Label lblMailSendTroubleNormal;
        private SupervisionTool.Controls.BaseComboBox cmbTroubleNormal2;
        private SupervisionTool.Controls.BaseComboBox cmbTroubleNormal1;
        private SupervisionTool.Controls.BaseComboBox cmbTroubleNormal3;
        private SupervisionTool.Controls.BaseComboBox cmbTroubleAbnormal3;
        private SupervisionTool.Controls.BaseComboBox cmbTroubleAbnormal1;
        private SupervisionTool.Controls.BaseComboBox cmbTroubleAbnormal2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private SupervisionTool.Controls.BaseTextBox txtSMTPTroubleTitleAbnormal;
        private SupervisionTool.Controls.BaseTextBox txtSMTPTroubleTitleNormal;
        private System.Windows.Forms.Label lblMailTitleTroubleAbnormal;
        private System.Windows.Forms.Label lblMailTitleTroubleNormal;

        /// <summary>
        /// Read-only view of the static return-button flag. Callers see the choice of the most
        /// recently constructed screen, even after that screen has closed.
        /// </summary>
        public static Boolean PreShowReturnBtn { get { return m_bPreShowReturnBtn; } }

        /// <summary>
        /// These start as empty strings rather than null, so they can be compared or concatenated
        /// before anything assigns them.
        /// </summary>
        private string m_strSMTPCryptMethod = string.Empty;
        private string m_strSMTPAuthentication = string.Empty;
        private string m_strSMTPAuthMode = string.Empty;

        /*==============================================================================*/
        /* 　子画面処理                                                                 */
        /*==============================================================================*/
        //####################################################################################################
        //
        //	Engineering
        //
        //	概    要： 子画面#1 初期表示処理
        //
        //####################################################################################################
        public Engineering(Boolean bShowReturn, Boolean bShowCreate)
        {
            // Any exception during setup goes to SSCommon.MessageError, and the constructor then
            // returns normally. Every step after the one that threw is skipped, including handler
            // wiring and button visibility.
            try
            {
                // In a constructor, MethodBase.GetCurrentMethod().Name yields ".ctor", so this
                // line logs Debug::Engineering::.ctor::START. The matching END line is written
                // only when setup finishes without an exception.
                SSCommon.WriteLog("Debug::Engineering::" + MethodBase.GetCurrentMethod().Name + "::START");

                //コンポーネント初期化
                InitializeComponent();

                // Held false from before InitializeComponent until the controls are filled, titled
                // and password-masked, then set back to true further down. It is reached through
                // the SSCommon type rather than this form, so it is not per form, and any code
                // reading it while this setup runs sees false.
                SSCommon.g_ControlUpdateValue = false;

                //各項目文字列長規約セット
                this.txtSMTPServerName.MaxLength = MainDataList.InputStyle["FU_SMTP_SERVER_NAME"].MaxLength;
                // Each text box's MaxLength comes from the InputStyle entry under its own key, so
                // an allowed length is changed in that table rather than in this form. The three
                // destination address boxes use the separate keys FU_DST_EMAIL_ADDR_1 to _3, and
                // the administrator address uses its own key.
                this.txtSMTPServerPortNo.MaxLength = MainDataList.InputStyle["FU_SMTP_PORT_NO"].MaxLength;			
				this.txtSMTPAuthID.MaxLength = MainDataList.InputStyle["FU_AUTH_ID"].MaxLength;
                this.txtSMTPAuthPassword.MaxLength = MainDataList.InputStyle["FU_AUTH_PASSWORD"].MaxLength;
                this.txtSMTPDstEmailAddr1.MaxLength = MainDataList.InputStyle["FU_DST_EMAIL_ADDR_1"].MaxLength;
                this.txtSMTPDstEmailAddr2.MaxLength = MainDataList.InputStyle["FU_DST_EMAIL_ADDR_2"].MaxLength;
                this.txtSMTPDstEmailAddr3.MaxLength = MainDataList.InputStyle["FU_DST_EMAIL_ADDR_3"].MaxLength;
                this.txtSMTPManagerEmailAddr.MaxLength = MainDataList.InputStyle["FU_DST_EMAIL_ADMIN_ADDR"].MaxLength;
                this.txtSMTPLineTitleNormal.MaxLength = MainDataList.InputStyle["FU_LINE_SUPERVISION_NORMAL_SUBJECT"].MaxLength;
                this.txtSMTPLineTitleAbnormal.MaxLength = MainDataList.InputStyle["FU_LINE_SUPERVISION_ABNORMAL_SUBJECT"].MaxLength;
                this.txtSMTPTroubleTitleNormal.MaxLength = MainDataList.InputStyle["FU_TROUBLE_SUPERVISION_NORMAL_SUBJECT"].MaxLength;
                this.txtSMTPTroubleTitleAbnormal.MaxLength = MainDataList.InputStyle["FU_TROUBLE_SUPERVISION_ABNORMAL_SUBJECT"].MaxLength;

                //フォント・表示文言の指定
                InitializeFontAndLabelText();

                //RadioButtonの初期化
                InitializeRadioButton();

                //時間・曜日のコンボボックスの作成
                IniHourMonth_ComboBox();

                // Runs last among the setup helpers, after fonts and labels, radio buttons and the
                // time and day combo boxes, and before the title and password mode are set.
                InitializeDisplay();


                //+++++ 画面タイトル +++++
                this.Text = SSConstLanguage.LanguageData.MainTitleEnvSetting;

                //+++++ パスワード入力表示属性 +++++
                SupervisionTool.Controls.TextBoxExtensions.SetPasswordInputMode(txtSMTPAuthPassword);

                //画面データ更新フラグを更新可能にする
                SSCommon.g_ControlUpdateValue = true;

                //クローズイベント
                this.FormClosing += new FormClosingEventHandler(Engineering_FormClosing);
                //メール送信テストJOB押下イベント
                this.btnMailSend.Click += new EventHandler(btnMailSend_Click);
                //戻るボタン押下イベント
                this.btnMainReturn.Click += new EventHandler(btnMainReturn_Click);
                //登録ボタン押下イベント
                this.btnRegisterSetting.Click += new EventHandler(btnRegisterSetting_Click);

                // bShowReturn sets both the return button's visibility and the static flag. For
                // example, new Engineering(true, false) shows the return button, hides the
                // register button and makes PreShowReturnBtn true.
                if (bShowReturn == true)
                {
                    this.btnMainReturn.Visible = true;
                    m_bPreShowReturnBtn = true;
                }
                else
                {
                    this.btnMainReturn.Visible = false;
                    m_bPreShowReturnBtn = false;
                }

                // bShowCreate only sets the register button's visibility. Unlike bShowReturn, it
                // is not stored anywhere that can be read after construction.
                if (bShowCreate == true)
                {
                    this.btnRegisterSetting.Visible = true;
                }
                else
                {
                    this.btnRegisterSetting.Visible = false;
                }

                // Reached only when every step above has completed, so an END line in the log
                // confirms that handlers were attached and button visibility was set.
                SSCommon.WriteLog("Debug::Engineering::" + MethodBase.GetCurrentMethod().Name + "::END");
            }
            catch (Exception exc)
            {
                // The error path passes this.GetType().Name, the runtime type name, which differs
                // from "Engineering" if a subclass is constructed. The log lines above use the
                // fixed text Engineering.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, exc);
            }
        }
    }
}
