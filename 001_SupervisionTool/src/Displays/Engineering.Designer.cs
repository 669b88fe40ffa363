namespace SupervisionTool.Displays
{
    partial class Engineering
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblMainTitle = new System.Windows.Forms.Label();
            this.lblAutomaticWatch = new System.Windows.Forms.Label();
            this.plAutomaticOverwatchSetting = new System.Windows.Forms.Panel();
            this.lblLineType = new System.Windows.Forms.Label();
            this.grpLineWatchType = new System.Windows.Forms.GroupBox();
            this.rbLineFixedTimeWatch = new SupervisionTool.Controls.BaseRadioButton();
            this.rbLineCycleWatch = new SupervisionTool.Controls.BaseRadioButton();
            this.rbLineUnAutomaticWatch = new SupervisionTool.Controls.BaseRadioButton();
            this.lblLineFixedTimeDirections = new System.Windows.Forms.Label();
            this.cmbLineWatchStartDay = new SupervisionTool.Controls.BaseComboBox();
            this.cmbLineWatchStartHour = new SupervisionTool.Controls.BaseComboBox();
            this.lblLineStartHour = new System.Windows.Forms.Label();
            this.cmbLineWatchStartMinute = new SupervisionTool.Controls.BaseComboBox();
            this.lblLineStartMinute = new System.Windows.Forms.Label();
            this.lblLineCycleDirections = new System.Windows.Forms.Label();
            this.cmbLineCycleWatchMinute = new SupervisionTool.Controls.BaseComboBox();
            this.lblTroubleType = new System.Windows.Forms.Label();
            this.grpTroubleWatchType = new System.Windows.Forms.GroupBox();
            this.rbTroubleFixedTimeWatch = new SupervisionTool.Controls.BaseRadioButton();
            this.rbTroubleCycleWatch = new SupervisionTool.Controls.BaseRadioButton();
            this.rbTroubleUnAutomaticWatch = new SupervisionTool.Controls.BaseRadioButton();
            this.lblTroubleFixedTimeDirections = new System.Windows.Forms.Label();
            this.cmbTroubleWatchStartDay = new SupervisionTool.Controls.BaseComboBox();
            this.cmbTroubleWatchStartHour = new SupervisionTool.Controls.BaseComboBox();
            this.lblTroubleStartHour = new System.Windows.Forms.Label();
            this.cmbTroubleWatchStartMinute = new SupervisionTool.Controls.BaseComboBox();
            this.lblTroubleStartMinute = new System.Windows.Forms.Label();
            this.lblTroubleCycleDirections = new System.Windows.Forms.Label();
            this.cmbTroubleCycleWatchMinute = new SupervisionTool.Controls.BaseComboBox();
            this.lblWatchResultPopup = new System.Windows.Forms.Label();
            this.plShowPopup = new System.Windows.Forms.Panel();
            this.lblPopupType = new System.Windows.Forms.Label();
            this.grpPopupShow = new System.Windows.Forms.GroupBox();
            this.rbPopupShow = new SupervisionTool.Controls.BaseRadioButton();
            this.rbPopupUnShow = new SupervisionTool.Controls.BaseRadioButton();
            this.lblMailSendTitle = new System.Windows.Forms.Label();
            this.plResultMailSend = new System.Windows.Forms.Panel();
            this.lblMailSendType = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbMailSend = new SupervisionTool.Controls.BaseRadioButton();
            this.rbMailNoSend = new SupervisionTool.Controls.BaseRadioButton();
            this.btnRegisterSetting = new LibIx.Controls.IxButton();
            this.btnMainReturn = new LibIx.Controls.IxButton();
            this.lblMailTitle = new System.Windows.Forms.Label();
            this.plMailSetting = new System.Windows.Forms.Panel();
            this.lblMailServer = new System.Windows.Forms.Label();
            this.lblMailServerName = new System.Windows.Forms.Label();
            this.txtSMTPServerName = new SupervisionTool.Controls.BaseTextBox();
            this.lblMailServerNameRange = new System.Windows.Forms.Label();
            this.lblMailServerNameRangeAst1 = new System.Windows.Forms.Label();
            this.lblMailServerPortNo = new System.Windows.Forms.Label();
            this.txtSMTPServerPortNo = new SupervisionTool.Controls.BaseTextBox();
            this.lblMailServerPortNoRange = new System.Windows.Forms.Label();
            this.lblMailServerEncode = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbSmtpCryptNot = new SupervisionTool.Controls.BaseRadioButton();
            this.rbSmtpCryptTls = new SupervisionTool.Controls.BaseRadioButton();
            this.rbSmtpCryptStartTls = new SupervisionTool.Controls.BaseRadioButton();
            this.lblMailAuthenSetting = new System.Windows.Forms.Label();
            this.lblMailAuthenSmtp = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbSmtpAuthOn = new SupervisionTool.Controls.BaseRadioButton();
            this.rbSmtpAuthOff = new SupervisionTool.Controls.BaseRadioButton();
            this.lblMailAuthenMode = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbSmtpAuthModeLogin = new SupervisionTool.Controls.BaseRadioButton();
            this.rbSmtpAuthModeCram = new SupervisionTool.Controls.BaseRadioButton();
            this.lblMailAuthenId = new System.Windows.Forms.Label();
            this.txtSMTPAuthID = new SupervisionTool.Controls.BaseTextBox();
            this.lblAuthIDRange = new System.Windows.Forms.Label();
            this.lblMailAuthenPassword = new System.Windows.Forms.Label();
            this.txtSMTPAuthPassword = new SupervisionTool.Controls.BaseTextBox();
            this.lblAuthPasswordRange = new System.Windows.Forms.Label();
            this.lblMailSubmitAdd = new System.Windows.Forms.Label();
            this.lblMailSubmitAdd1 = new System.Windows.Forms.Label();
            this.txtSMTPDstEmailAddr1 = new SupervisionTool.Controls.BaseTextBox();
            this.lblDstEmailAddrRange1 = new System.Windows.Forms.Label();
            this.lblMailSubmitAdd2 = new System.Windows.Forms.Label();
            this.txtSMTPDstEmailAddr2 = new SupervisionTool.Controls.BaseTextBox();
            this.lblDstEmailAddrRange2 = new System.Windows.Forms.Label();
            this.lblMailSubmitAdd3 = new System.Windows.Forms.Label();
            this.txtSMTPDstEmailAddr3 = new SupervisionTool.Controls.BaseTextBox();
            this.lblDstEmailAddrRange3 = new System.Windows.Forms.Label();
            this.lblMailSubmitAddAdmin = new System.Windows.Forms.Label();
            this.txtSMTPManagerEmailAddr = new SupervisionTool.Controls.BaseTextBox();
            this.lblManagerEmailAddrRange = new System.Windows.Forms.Label();
            this.lblAddressAdminRange = new System.Windows.Forms.Label();
            this.lblMailSubmitTrigger = new System.Windows.Forms.Label();
            this.lblMailSubmitTriggerAddress = new System.Windows.Forms.Label();
            this.lblMailSubmitTriggerTitle1 = new System.Windows.Forms.Label();
            this.lblMailSubmitTriggerTitle2 = new System.Windows.Forms.Label();
            this.lblMailSubmitTriggerTitle3 = new System.Windows.Forms.Label();
            this.lblMailSendLineNormal = new System.Windows.Forms.Label();
            this.cmbLineNormal1 = new SupervisionTool.Controls.BaseComboBox();
            this.cmbLineNormal2 = new SupervisionTool.Controls.BaseComboBox();
            this.cmbLineNormal3 = new SupervisionTool.Controls.BaseComboBox();
            this.lblMailSendLineAbnormal = new System.Windows.Forms.Label();
            this.cmbLineAbnormal1 = new SupervisionTool.Controls.BaseComboBox();
            this.cmbLineAbnormal2 = new SupervisionTool.Controls.BaseComboBox();
            this.cmbLineAbnormal3 = new SupervisionTool.Controls.BaseComboBox();
            this.lblSendTriggerLineAbnormalRange = new System.Windows.Forms.Label();
            this.lblMailSendTroubleNormal = new System.Windows.Forms.Label();
            this.cmbTroubleNormal1 = new SupervisionTool.Controls.BaseComboBox();
            this.cmbTroubleNormal2 = new SupervisionTool.Controls.BaseComboBox();
            this.cmbTroubleNormal3 = new SupervisionTool.Controls.BaseComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblMailSendTroubleAbnormal = new System.Windows.Forms.Label();
            this.cmbTroubleAbnormal1 = new SupervisionTool.Controls.BaseComboBox();
            this.cmbTroubleAbnormal2 = new SupervisionTool.Controls.BaseComboBox();
            this.cmbTroubleAbnormal3 = new SupervisionTool.Controls.BaseComboBox();
            this.lblSendTriggerTroubleAbnormalRange = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblMailSubmitTriggerName = new System.Windows.Forms.Label();
            this.lblMailSubmitTriggerSubject = new System.Windows.Forms.Label();
            this.lblMailTitleLineNormal = new System.Windows.Forms.Label();
            this.txtSMTPLineTitleNormal = new SupervisionTool.Controls.BaseTextBox();
            this.lblSendTriggerNameTroubleRange = new System.Windows.Forms.Label();
            this.lblMailTitleLineAbnormal = new System.Windows.Forms.Label();
            this.txtSMTPLineTitleAbnormal = new SupervisionTool.Controls.BaseTextBox();
            this.lblSendTriggerNameLineAbnormalRange = new System.Windows.Forms.Label();
            this.lblMailTitleTroubleNormal = new System.Windows.Forms.Label();
            this.txtSMTPTroubleTitleNormal = new SupervisionTool.Controls.BaseTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMailTitleTroubleAbnormal = new System.Windows.Forms.Label();
            this.txtSMTPTroubleTitleAbnormal = new SupervisionTool.Controls.BaseTextBox();
            this.lblSendTriggerNameTroubleAbnormalRange = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSendTriggerNameLineRange = new System.Windows.Forms.Label();
            this.lblSendTriggerLineRange = new System.Windows.Forms.Label();
            this.lblMailTest = new System.Windows.Forms.Label();
            this.btnMailSend = new LibIx.Controls.IxButton();
            this.lblSpace = new System.Windows.Forms.Label();
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.plAutomaticOverwatchSetting.SuspendLayout();
            this.grpLineWatchType.SuspendLayout();
            this.grpTroubleWatchType.SuspendLayout();
            this.plShowPopup.SuspendLayout();
            this.grpPopupShow.SuspendLayout();
            this.plResultMailSend.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.plMailSetting.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMainTitle
            // 
            this.lblMainTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMainTitle.Location = new System.Drawing.Point(14, 11);
            this.lblMainTitle.Name = "lblMainTitle";
            this.lblMainTitle.Size = new System.Drawing.Size(965, 43);
            this.lblMainTitle.Text = "環境設定";
            // 
            // lblAutomaticWatch
            // 
            this.lblAutomaticWatch.Location = new System.Drawing.Point(15, 62);
            this.lblAutomaticWatch.Name = "lblAutomaticWatch";
            this.lblAutomaticWatch.Size = new System.Drawing.Size(480, 20);
            this.lblAutomaticWatch.Text = "常時監視";
            // 
            // plAutomaticOverwatchSetting
            // 
            this.plAutomaticOverwatchSetting.Controls.Add(this.lblLineType);
            this.plAutomaticOverwatchSetting.Controls.Add(this.grpLineWatchType);
            this.plAutomaticOverwatchSetting.Controls.Add(this.lblLineFixedTimeDirections);
            this.plAutomaticOverwatchSetting.Controls.Add(this.cmbLineWatchStartDay);
            this.plAutomaticOverwatchSetting.Controls.Add(this.cmbLineWatchStartHour);
            this.plAutomaticOverwatchSetting.Controls.Add(this.lblLineStartHour);
            this.plAutomaticOverwatchSetting.Controls.Add(this.cmbLineWatchStartMinute);
            this.plAutomaticOverwatchSetting.Controls.Add(this.lblLineStartMinute);
            this.plAutomaticOverwatchSetting.Controls.Add(this.lblLineCycleDirections);
            this.plAutomaticOverwatchSetting.Controls.Add(this.cmbLineCycleWatchMinute);
            this.plAutomaticOverwatchSetting.Controls.Add(this.lblTroubleType);
            this.plAutomaticOverwatchSetting.Controls.Add(this.grpTroubleWatchType);
            this.plAutomaticOverwatchSetting.Controls.Add(this.lblTroubleFixedTimeDirections);
            this.plAutomaticOverwatchSetting.Controls.Add(this.cmbTroubleWatchStartDay);
            this.plAutomaticOverwatchSetting.Controls.Add(this.cmbTroubleWatchStartHour);
            this.plAutomaticOverwatchSetting.Controls.Add(this.lblTroubleStartHour);
            this.plAutomaticOverwatchSetting.Controls.Add(this.cmbTroubleWatchStartMinute);
            this.plAutomaticOverwatchSetting.Controls.Add(this.lblTroubleStartMinute);
            this.plAutomaticOverwatchSetting.Controls.Add(this.lblTroubleCycleDirections);
            this.plAutomaticOverwatchSetting.Controls.Add(this.cmbTroubleCycleWatchMinute);
            this.plAutomaticOverwatchSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plAutomaticOverwatchSetting.Location = new System.Drawing.Point(15, 84);
            this.plAutomaticOverwatchSetting.Name = "plAutomaticOverwatchSetting";
            this.plAutomaticOverwatchSetting.Size = new System.Drawing.Size(480, 276);
            this.plAutomaticOverwatchSetting.TabIndex = 0;
            // 
            // lblLineType
            // 
            this.lblLineType.Location = new System.Drawing.Point(8, 4);
            this.lblLineType.Name = "lblLineType";
            this.lblLineType.Size = new System.Drawing.Size(460, 16);
            this.lblLineType.Text = "回線監視";
            // 
            // grpLineWatchType
            // 
            this.grpLineWatchType.Controls.Add(this.rbLineFixedTimeWatch);
            this.grpLineWatchType.Controls.Add(this.rbLineCycleWatch);
            this.grpLineWatchType.Controls.Add(this.rbLineUnAutomaticWatch);
            this.grpLineWatchType.Location = new System.Drawing.Point(8, 20);
            this.grpLineWatchType.Name = "grpLineWatchType";
            this.grpLineWatchType.Size = new System.Drawing.Size(462, 62);
            this.grpLineWatchType.TabIndex = 0;
            this.grpLineWatchType.TabStop = false;
            // 
            // rbLineFixedTimeWatch
            // 
            this.rbLineFixedTimeWatch.Location = new System.Drawing.Point(8, 6);
            this.rbLineFixedTimeWatch.Name = "rbLineFixedTimeWatch";
            this.rbLineFixedTimeWatch.Size = new System.Drawing.Size(440, 18);
            this.rbLineFixedTimeWatch.TabIndex = 0;
            this.rbLineFixedTimeWatch.Text = "時刻指定監視";
            // 
            // rbLineCycleWatch
            // 
            this.rbLineCycleWatch.Location = new System.Drawing.Point(8, 24);
            this.rbLineCycleWatch.Name = "rbLineCycleWatch";
            this.rbLineCycleWatch.Size = new System.Drawing.Size(440, 18);
            this.rbLineCycleWatch.TabIndex = 1;
            this.rbLineCycleWatch.Text = "周期監視";
            // 
            // rbLineUnAutomaticWatch
            // 
            this.rbLineUnAutomaticWatch.Location = new System.Drawing.Point(8, 42);
            this.rbLineUnAutomaticWatch.Name = "rbLineUnAutomaticWatch";
            this.rbLineUnAutomaticWatch.Size = new System.Drawing.Size(440, 18);
            this.rbLineUnAutomaticWatch.TabIndex = 2;
            this.rbLineUnAutomaticWatch.Text = "常時監視しない";
            // 
            // lblLineFixedTimeDirections
            // 
            this.lblLineFixedTimeDirections.Location = new System.Drawing.Point(8, 89);
            this.lblLineFixedTimeDirections.Name = "lblLineFixedTimeDirections";
            this.lblLineFixedTimeDirections.Size = new System.Drawing.Size(150, 18);
            this.lblLineFixedTimeDirections.Text = "監視時刻";
            // 
            // cmbLineWatchStartDay
            // 
            this.cmbLineWatchStartDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineWatchStartDay.Location = new System.Drawing.Point(160, 86);
            this.cmbLineWatchStartDay.Name = "cmbLineWatchStartDay";
            this.cmbLineWatchStartDay.Size = new System.Drawing.Size(95, 22);
            this.cmbLineWatchStartDay.TabIndex = 1;
            // 
            // cmbLineWatchStartHour
            // 
            this.cmbLineWatchStartHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineWatchStartHour.Location = new System.Drawing.Point(260, 86);
            this.cmbLineWatchStartHour.Name = "cmbLineWatchStartHour";
            this.cmbLineWatchStartHour.Size = new System.Drawing.Size(45, 22);
            this.cmbLineWatchStartHour.TabIndex = 2;
            // 
            // lblLineStartHour
            // 
            this.lblLineStartHour.Location = new System.Drawing.Point(307, 89);
            this.lblLineStartHour.Name = "lblLineStartHour";
            this.lblLineStartHour.Size = new System.Drawing.Size(25, 18);
            this.lblLineStartHour.Text = "時";
            // 
            // cmbLineWatchStartMinute
            // 
            this.cmbLineWatchStartMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineWatchStartMinute.Location = new System.Drawing.Point(334, 86);
            this.cmbLineWatchStartMinute.Name = "cmbLineWatchStartMinute";
            this.cmbLineWatchStartMinute.Size = new System.Drawing.Size(45, 22);
            this.cmbLineWatchStartMinute.TabIndex = 3;
            // 
            // lblLineStartMinute
            // 
            this.lblLineStartMinute.Location = new System.Drawing.Point(381, 89);
            this.lblLineStartMinute.Name = "lblLineStartMinute";
            this.lblLineStartMinute.Size = new System.Drawing.Size(40, 18);
            this.lblLineStartMinute.Text = "分";
            // 
            // lblLineCycleDirections
            // 
            this.lblLineCycleDirections.Location = new System.Drawing.Point(8, 113);
            this.lblLineCycleDirections.Name = "lblLineCycleDirections";
            this.lblLineCycleDirections.Size = new System.Drawing.Size(150, 18);
            this.lblLineCycleDirections.Text = "監視周期";
            // 
            // cmbLineCycleWatchMinute
            // 
            this.cmbLineCycleWatchMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineCycleWatchMinute.Location = new System.Drawing.Point(160, 110);
            this.cmbLineCycleWatchMinute.Name = "cmbLineCycleWatchMinute";
            this.cmbLineCycleWatchMinute.Size = new System.Drawing.Size(95, 22);
            this.cmbLineCycleWatchMinute.TabIndex = 4;
            // 
            // lblTroubleType
            // 
            this.lblTroubleType.Location = new System.Drawing.Point(8, 138);
            this.lblTroubleType.Name = "lblTroubleType";
            this.lblTroubleType.Size = new System.Drawing.Size(460, 16);
            this.lblTroubleType.Text = "機器障害監視";
            // 
            // grpTroubleWatchType
            // 
            this.grpTroubleWatchType.Controls.Add(this.rbTroubleFixedTimeWatch);
            this.grpTroubleWatchType.Controls.Add(this.rbTroubleCycleWatch);
            this.grpTroubleWatchType.Controls.Add(this.rbTroubleUnAutomaticWatch);
            this.grpTroubleWatchType.Location = new System.Drawing.Point(8, 154);
            this.grpTroubleWatchType.Name = "grpTroubleWatchType";
            this.grpTroubleWatchType.Size = new System.Drawing.Size(462, 62);
            this.grpTroubleWatchType.TabIndex = 5;
            this.grpTroubleWatchType.TabStop = false;
            // 
            // rbTroubleFixedTimeWatch
            // 
            this.rbTroubleFixedTimeWatch.Location = new System.Drawing.Point(8, 6);
            this.rbTroubleFixedTimeWatch.Name = "rbTroubleFixedTimeWatch";
            this.rbTroubleFixedTimeWatch.Size = new System.Drawing.Size(440, 18);
            this.rbTroubleFixedTimeWatch.TabIndex = 0;
            this.rbTroubleFixedTimeWatch.Text = "時刻指定監視";
            // 
            // rbTroubleCycleWatch
            // 
            this.rbTroubleCycleWatch.Location = new System.Drawing.Point(8, 24);
            this.rbTroubleCycleWatch.Name = "rbTroubleCycleWatch";
            this.rbTroubleCycleWatch.Size = new System.Drawing.Size(440, 18);
            this.rbTroubleCycleWatch.TabIndex = 1;
            this.rbTroubleCycleWatch.Text = "周期監視";
            // 
            // rbTroubleUnAutomaticWatch
            // 
            this.rbTroubleUnAutomaticWatch.Location = new System.Drawing.Point(8, 42);
            this.rbTroubleUnAutomaticWatch.Name = "rbTroubleUnAutomaticWatch";
            this.rbTroubleUnAutomaticWatch.Size = new System.Drawing.Size(440, 18);
            this.rbTroubleUnAutomaticWatch.TabIndex = 2;
            this.rbTroubleUnAutomaticWatch.Text = "常時監視しない";
            // 
            // lblTroubleFixedTimeDirections
            // 
            this.lblTroubleFixedTimeDirections.Location = new System.Drawing.Point(8, 223);
            this.lblTroubleFixedTimeDirections.Name = "lblTroubleFixedTimeDirections";
            this.lblTroubleFixedTimeDirections.Size = new System.Drawing.Size(150, 18);
            this.lblTroubleFixedTimeDirections.Text = "監視時刻";
            // 
            // cmbTroubleWatchStartDay
            // 
            this.cmbTroubleWatchStartDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTroubleWatchStartDay.Location = new System.Drawing.Point(160, 220);
            this.cmbTroubleWatchStartDay.Name = "cmbTroubleWatchStartDay";
            this.cmbTroubleWatchStartDay.Size = new System.Drawing.Size(95, 22);
            this.cmbTroubleWatchStartDay.TabIndex = 6;
            // 
            // cmbTroubleWatchStartHour
            // 
            this.cmbTroubleWatchStartHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTroubleWatchStartHour.Location = new System.Drawing.Point(260, 220);
            this.cmbTroubleWatchStartHour.Name = "cmbTroubleWatchStartHour";
            this.cmbTroubleWatchStartHour.Size = new System.Drawing.Size(45, 22);
            this.cmbTroubleWatchStartHour.TabIndex = 7;
            // 
            // lblTroubleStartHour
            // 
            this.lblTroubleStartHour.Location = new System.Drawing.Point(307, 223);
            this.lblTroubleStartHour.Name = "lblTroubleStartHour";
            this.lblTroubleStartHour.Size = new System.Drawing.Size(25, 18);
            this.lblTroubleStartHour.Text = "時";
            // 
            // cmbTroubleWatchStartMinute
            // 
            this.cmbTroubleWatchStartMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTroubleWatchStartMinute.Location = new System.Drawing.Point(334, 220);
            this.cmbTroubleWatchStartMinute.Name = "cmbTroubleWatchStartMinute";
            this.cmbTroubleWatchStartMinute.Size = new System.Drawing.Size(45, 22);
            this.cmbTroubleWatchStartMinute.TabIndex = 8;
            // 
            // lblTroubleStartMinute
            // 
            this.lblTroubleStartMinute.Location = new System.Drawing.Point(381, 223);
            this.lblTroubleStartMinute.Name = "lblTroubleStartMinute";
            this.lblTroubleStartMinute.Size = new System.Drawing.Size(40, 18);
            this.lblTroubleStartMinute.Text = "分";
            // 
            // lblTroubleCycleDirections
            // 
            this.lblTroubleCycleDirections.Location = new System.Drawing.Point(8, 247);
            this.lblTroubleCycleDirections.Name = "lblTroubleCycleDirections";
            this.lblTroubleCycleDirections.Size = new System.Drawing.Size(150, 18);
            this.lblTroubleCycleDirections.Text = "監視周期";
            // 
            // cmbTroubleCycleWatchMinute
            // 
            this.cmbTroubleCycleWatchMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTroubleCycleWatchMinute.Location = new System.Drawing.Point(160, 244);
            this.cmbTroubleCycleWatchMinute.Name = "cmbTroubleCycleWatchMinute";
            this.cmbTroubleCycleWatchMinute.Size = new System.Drawing.Size(95, 22);
            this.cmbTroubleCycleWatchMinute.TabIndex = 9;
            // 
            // lblWatchResultPopup
            // 
            this.lblWatchResultPopup.Location = new System.Drawing.Point(15, 366);
            this.lblWatchResultPopup.Name = "lblWatchResultPopup";
            this.lblWatchResultPopup.Size = new System.Drawing.Size(480, 20);
            this.lblWatchResultPopup.Text = "異常監視結果ポップアップ";
            // 
            // plShowPopup
            // 
            this.plShowPopup.Controls.Add(this.lblPopupType);
            this.plShowPopup.Controls.Add(this.grpPopupShow);
            this.plShowPopup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plShowPopup.Location = new System.Drawing.Point(15, 388);
            this.plShowPopup.Name = "plShowPopup";
            this.plShowPopup.Size = new System.Drawing.Size(480, 66);
            this.plShowPopup.TabIndex = 1;
            // 
            // lblPopupType
            // 
            this.lblPopupType.Location = new System.Drawing.Point(8, 4);
            this.lblPopupType.Name = "lblPopupType";
            this.lblPopupType.Size = new System.Drawing.Size(460, 16);
            this.lblPopupType.Text = "ポップアップ";
            // 
            // grpPopupShow
            // 
            this.grpPopupShow.Controls.Add(this.rbPopupShow);
            this.grpPopupShow.Controls.Add(this.rbPopupUnShow);
            this.grpPopupShow.Location = new System.Drawing.Point(8, 20);
            this.grpPopupShow.Name = "grpPopupShow";
            this.grpPopupShow.Size = new System.Drawing.Size(462, 40);
            this.grpPopupShow.TabIndex = 0;
            this.grpPopupShow.TabStop = false;
            // 
            // rbPopupShow
            // 
            this.rbPopupShow.Location = new System.Drawing.Point(8, 4);
            this.rbPopupShow.Name = "rbPopupShow";
            this.rbPopupShow.Size = new System.Drawing.Size(440, 18);
            this.rbPopupShow.TabIndex = 0;
            this.rbPopupShow.Text = "表示する";
            // 
            // rbPopupUnShow
            // 
            this.rbPopupUnShow.Location = new System.Drawing.Point(8, 21);
            this.rbPopupUnShow.Name = "rbPopupUnShow";
            this.rbPopupUnShow.Size = new System.Drawing.Size(440, 18);
            this.rbPopupUnShow.TabIndex = 1;
            this.rbPopupUnShow.Text = "表示しない";
            // 
            // lblMailSendTitle
            // 
            this.lblMailSendTitle.Location = new System.Drawing.Point(15, 460);
            this.lblMailSendTitle.Name = "lblMailSendTitle";
            this.lblMailSendTitle.Size = new System.Drawing.Size(480, 20);
            this.lblMailSendTitle.Text = "異常監視結果メール送信";
            // 
            // plResultMailSend
            // 
            this.plResultMailSend.Controls.Add(this.lblMailSendType);
            this.plResultMailSend.Controls.Add(this.groupBox4);
            this.plResultMailSend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plResultMailSend.Location = new System.Drawing.Point(15, 482);
            this.plResultMailSend.Name = "plResultMailSend";
            this.plResultMailSend.Size = new System.Drawing.Size(480, 66);
            this.plResultMailSend.TabIndex = 2;
            // 
            // lblMailSendType
            // 
            this.lblMailSendType.Location = new System.Drawing.Point(8, 4);
            this.lblMailSendType.Name = "lblMailSendType";
            this.lblMailSendType.Size = new System.Drawing.Size(460, 16);
            this.lblMailSendType.Text = "メール送信";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbMailSend);
            this.groupBox4.Controls.Add(this.rbMailNoSend);
            this.groupBox4.Location = new System.Drawing.Point(8, 20);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(462, 40);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            // 
            // rbMailSend
            // 
            this.rbMailSend.Location = new System.Drawing.Point(8, 4);
            this.rbMailSend.Name = "rbMailSend";
            this.rbMailSend.Size = new System.Drawing.Size(440, 18);
            this.rbMailSend.TabIndex = 0;
            this.rbMailSend.Text = "送信する";
            // 
            // rbMailNoSend
            // 
            this.rbMailNoSend.Location = new System.Drawing.Point(8, 21);
            this.rbMailNoSend.Name = "rbMailNoSend";
            this.rbMailNoSend.Size = new System.Drawing.Size(440, 18);
            this.rbMailNoSend.TabIndex = 1;
            this.rbMailNoSend.Text = "送信しない";
            // 
            // btnRegisterSetting
            // 
            this.btnRegisterSetting.Location = new System.Drawing.Point(285, 556);
            this.btnRegisterSetting.Name = "btnRegisterSetting";
            this.btnRegisterSetting.Size = new System.Drawing.Size(100, 45);
            this.btnRegisterSetting.TabIndex = 3;
            this.btnRegisterSetting.Text = "登録";
            this.btnRegisterSetting.UseVisualStyleBackColor = true;
            // 
            // btnMainReturn
            // 
            this.btnMainReturn.Location = new System.Drawing.Point(395, 556);
            this.btnMainReturn.Name = "btnMainReturn";
            this.btnMainReturn.Size = new System.Drawing.Size(100, 45);
            this.btnMainReturn.TabIndex = 4;
            this.btnMainReturn.Text = "戻る";
            this.btnMainReturn.UseVisualStyleBackColor = true;
            // 
            // lblMailTitle
            // 
            this.lblMailTitle.Location = new System.Drawing.Point(505, 62);
            this.lblMailTitle.Name = "lblMailTitle";
            this.lblMailTitle.Size = new System.Drawing.Size(475, 20);
            this.lblMailTitle.Text = "メール設定";
            // 
            // plMailSetting
            // 
            this.plMailSetting.Controls.Add(this.lblMailServer);
            this.plMailSetting.Controls.Add(this.lblMailServerName);
            this.plMailSetting.Controls.Add(this.txtSMTPServerName);
            this.plMailSetting.Controls.Add(this.lblMailServerNameRange);
            this.plMailSetting.Controls.Add(this.lblMailServerNameRangeAst1);
            this.plMailSetting.Controls.Add(this.lblMailServerPortNo);
            this.plMailSetting.Controls.Add(this.txtSMTPServerPortNo);
            this.plMailSetting.Controls.Add(this.lblMailServerPortNoRange);
            this.plMailSetting.Controls.Add(this.lblMailServerEncode);
            this.plMailSetting.Controls.Add(this.groupBox1);
            this.plMailSetting.Controls.Add(this.lblMailAuthenSetting);
            this.plMailSetting.Controls.Add(this.lblMailAuthenSmtp);
            this.plMailSetting.Controls.Add(this.groupBox2);
            this.plMailSetting.Controls.Add(this.lblMailAuthenMode);
            this.plMailSetting.Controls.Add(this.groupBox3);
            this.plMailSetting.Controls.Add(this.lblMailAuthenId);
            this.plMailSetting.Controls.Add(this.txtSMTPAuthID);
            this.plMailSetting.Controls.Add(this.lblAuthIDRange);
            this.plMailSetting.Controls.Add(this.lblMailAuthenPassword);
            this.plMailSetting.Controls.Add(this.txtSMTPAuthPassword);
            this.plMailSetting.Controls.Add(this.lblAuthPasswordRange);
            this.plMailSetting.Controls.Add(this.lblMailSubmitAdd);
            this.plMailSetting.Controls.Add(this.lblMailSubmitAdd1);
            this.plMailSetting.Controls.Add(this.txtSMTPDstEmailAddr1);
            this.plMailSetting.Controls.Add(this.lblDstEmailAddrRange1);
            this.plMailSetting.Controls.Add(this.lblMailSubmitAdd2);
            this.plMailSetting.Controls.Add(this.txtSMTPDstEmailAddr2);
            this.plMailSetting.Controls.Add(this.lblDstEmailAddrRange2);
            this.plMailSetting.Controls.Add(this.lblMailSubmitAdd3);
            this.plMailSetting.Controls.Add(this.txtSMTPDstEmailAddr3);
            this.plMailSetting.Controls.Add(this.lblDstEmailAddrRange3);
            this.plMailSetting.Controls.Add(this.lblMailSubmitAddAdmin);
            this.plMailSetting.Controls.Add(this.txtSMTPManagerEmailAddr);
            this.plMailSetting.Controls.Add(this.lblManagerEmailAddrRange);
            this.plMailSetting.Controls.Add(this.lblAddressAdminRange);
            this.plMailSetting.Controls.Add(this.lblMailSubmitTrigger);
            this.plMailSetting.Controls.Add(this.lblMailSubmitTriggerAddress);
            this.plMailSetting.Controls.Add(this.lblMailSubmitTriggerTitle1);
            this.plMailSetting.Controls.Add(this.lblMailSubmitTriggerTitle2);
            this.plMailSetting.Controls.Add(this.lblMailSubmitTriggerTitle3);
            this.plMailSetting.Controls.Add(this.lblMailSendLineNormal);
            this.plMailSetting.Controls.Add(this.cmbLineNormal1);
            this.plMailSetting.Controls.Add(this.cmbLineNormal2);
            this.plMailSetting.Controls.Add(this.cmbLineNormal3);
            this.plMailSetting.Controls.Add(this.lblMailSendLineAbnormal);
            this.plMailSetting.Controls.Add(this.cmbLineAbnormal1);
            this.plMailSetting.Controls.Add(this.cmbLineAbnormal2);
            this.plMailSetting.Controls.Add(this.cmbLineAbnormal3);
            this.plMailSetting.Controls.Add(this.lblSendTriggerLineAbnormalRange);
            this.plMailSetting.Controls.Add(this.lblMailSendTroubleNormal);
            this.plMailSetting.Controls.Add(this.cmbTroubleNormal1);
            this.plMailSetting.Controls.Add(this.cmbTroubleNormal2);
            this.plMailSetting.Controls.Add(this.cmbTroubleNormal3);
            this.plMailSetting.Controls.Add(this.label6);
            this.plMailSetting.Controls.Add(this.lblMailSendTroubleAbnormal);
            this.plMailSetting.Controls.Add(this.cmbTroubleAbnormal1);
            this.plMailSetting.Controls.Add(this.cmbTroubleAbnormal2);
            this.plMailSetting.Controls.Add(this.cmbTroubleAbnormal3);
            this.plMailSetting.Controls.Add(this.lblSendTriggerTroubleAbnormalRange);
            this.plMailSetting.Controls.Add(this.label5);
            this.plMailSetting.Controls.Add(this.lblMailSubmitTriggerName);
            this.plMailSetting.Controls.Add(this.lblMailSubmitTriggerSubject);
            this.plMailSetting.Controls.Add(this.lblMailTitleLineNormal);
            this.plMailSetting.Controls.Add(this.txtSMTPLineTitleNormal);
            this.plMailSetting.Controls.Add(this.lblSendTriggerNameTroubleRange);
            this.plMailSetting.Controls.Add(this.lblMailTitleLineAbnormal);
            this.plMailSetting.Controls.Add(this.txtSMTPLineTitleAbnormal);
            this.plMailSetting.Controls.Add(this.lblSendTriggerNameLineAbnormalRange);
            this.plMailSetting.Controls.Add(this.lblMailTitleTroubleNormal);
            this.plMailSetting.Controls.Add(this.txtSMTPTroubleTitleNormal);
            this.plMailSetting.Controls.Add(this.label2);
            this.plMailSetting.Controls.Add(this.lblMailTitleTroubleAbnormal);
            this.plMailSetting.Controls.Add(this.txtSMTPTroubleTitleAbnormal);
            this.plMailSetting.Controls.Add(this.lblSendTriggerNameTroubleAbnormalRange);
            this.plMailSetting.Controls.Add(this.label1);
            this.plMailSetting.Controls.Add(this.lblSendTriggerNameLineRange);
            this.plMailSetting.Controls.Add(this.lblSendTriggerLineRange);
            this.plMailSetting.Controls.Add(this.lblMailTest);
            this.plMailSetting.Controls.Add(this.btnMailSend);
            this.plMailSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plMailSetting.Location = new System.Drawing.Point(505, 84);
            this.plMailSetting.Name = "plMailSetting";
            this.plMailSetting.Size = new System.Drawing.Size(475, 765);
            this.plMailSetting.TabIndex = 5;
            // 
            // lblMailServer
            // 
            this.lblMailServer.Location = new System.Drawing.Point(8, 6);
            this.lblMailServer.Name = "lblMailServer";
            this.lblMailServer.Size = new System.Drawing.Size(460, 18);
            this.lblMailServer.Text = "SMTPサーバ";
            // 
            // lblMailServerName
            // 
            this.lblMailServerName.Location = new System.Drawing.Point(16, 30);
            this.lblMailServerName.Name = "lblMailServerName";
            this.lblMailServerName.Size = new System.Drawing.Size(200, 18);
            this.lblMailServerName.Text = "サーバ名";
            // 
            // txtSMTPServerName
            // 
            this.txtSMTPServerName.Location = new System.Drawing.Point(220, 27);
            this.txtSMTPServerName.Name = "txtSMTPServerName";
            this.txtSMTPServerName.Size = new System.Drawing.Size(200, 20);
            this.txtSMTPServerName.TabIndex = 0;
            // 
            // lblMailServerNameRange
            // 
            this.lblMailServerNameRange.Location = new System.Drawing.Point(30, 50);
            this.lblMailServerNameRange.Name = "lblMailServerNameRange";
            this.lblMailServerNameRange.Size = new System.Drawing.Size(440, 16);
            // 
            // lblMailServerNameRangeAst1
            // 
            this.lblMailServerNameRangeAst1.Location = new System.Drawing.Point(30, 66);
            this.lblMailServerNameRangeAst1.Name = "lblMailServerNameRangeAst1";
            this.lblMailServerNameRangeAst1.Size = new System.Drawing.Size(440, 16);
            // 
            // lblMailServerPortNo
            // 
            this.lblMailServerPortNo.Location = new System.Drawing.Point(16, 88);
            this.lblMailServerPortNo.Name = "lblMailServerPortNo";
            this.lblMailServerPortNo.Size = new System.Drawing.Size(200, 18);
            this.lblMailServerPortNo.Text = "ポート番号";
            // 
            // txtSMTPServerPortNo
            // 
            this.txtSMTPServerPortNo.Location = new System.Drawing.Point(220, 85);
            this.txtSMTPServerPortNo.Name = "txtSMTPServerPortNo";
            this.txtSMTPServerPortNo.Size = new System.Drawing.Size(60, 20);
            this.txtSMTPServerPortNo.TabIndex = 1;
            // 
            // lblMailServerPortNoRange
            // 
            this.lblMailServerPortNoRange.Location = new System.Drawing.Point(285, 88);
            this.lblMailServerPortNoRange.Name = "lblMailServerPortNoRange";
            this.lblMailServerPortNoRange.Size = new System.Drawing.Size(185, 18);
            // 
            // lblMailServerEncode
            // 
            this.lblMailServerEncode.Location = new System.Drawing.Point(16, 118);
            this.lblMailServerEncode.Name = "lblMailServerEncode";
            this.lblMailServerEncode.Size = new System.Drawing.Size(200, 18);
            this.lblMailServerEncode.Text = "暗号化方式";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbSmtpCryptNot);
            this.groupBox1.Controls.Add(this.rbSmtpCryptTls);
            this.groupBox1.Controls.Add(this.rbSmtpCryptStartTls);
            this.groupBox1.Location = new System.Drawing.Point(220, 107);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 32);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // rbSmtpCryptNot
            // 
            this.rbSmtpCryptNot.Location = new System.Drawing.Point(6, 9);
            this.rbSmtpCryptNot.Name = "rbSmtpCryptNot";
            this.rbSmtpCryptNot.Size = new System.Drawing.Size(70, 22);
            this.rbSmtpCryptNot.TabIndex = 0;
            this.rbSmtpCryptNot.Text = "なし";
            // 
            // rbSmtpCryptTls
            // 
            this.rbSmtpCryptTls.Location = new System.Drawing.Point(80, 9);
            this.rbSmtpCryptTls.Name = "rbSmtpCryptTls";
            this.rbSmtpCryptTls.Size = new System.Drawing.Size(60, 22);
            this.rbSmtpCryptTls.TabIndex = 1;
            this.rbSmtpCryptTls.Text = "TLS";
            // 
            // rbSmtpCryptStartTls
            // 
            this.rbSmtpCryptStartTls.Location = new System.Drawing.Point(144, 9);
            this.rbSmtpCryptStartTls.Name = "rbSmtpCryptStartTls";
            this.rbSmtpCryptStartTls.Size = new System.Drawing.Size(100, 22);
            this.rbSmtpCryptStartTls.TabIndex = 2;
            this.rbSmtpCryptStartTls.Text = "STARTTLS";
            // 
            // lblMailAuthenSetting
            // 
            this.lblMailAuthenSetting.Location = new System.Drawing.Point(8, 147);
            this.lblMailAuthenSetting.Name = "lblMailAuthenSetting";
            this.lblMailAuthenSetting.Size = new System.Drawing.Size(460, 18);
            this.lblMailAuthenSetting.Text = "認証設定";
            // 
            // lblMailAuthenSmtp
            // 
            this.lblMailAuthenSmtp.Location = new System.Drawing.Point(16, 173);
            this.lblMailAuthenSmtp.Name = "lblMailAuthenSmtp";
            this.lblMailAuthenSmtp.Size = new System.Drawing.Size(200, 18);
            this.lblMailAuthenSmtp.Text = "SMTP認証";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbSmtpAuthOn);
            this.groupBox2.Controls.Add(this.rbSmtpAuthOff);
            this.groupBox2.Location = new System.Drawing.Point(220, 162);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 32);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // rbSmtpAuthOn
            // 
            this.rbSmtpAuthOn.Location = new System.Drawing.Point(6, 9);
            this.rbSmtpAuthOn.Name = "rbSmtpAuthOn";
            this.rbSmtpAuthOn.Size = new System.Drawing.Size(70, 22);
            this.rbSmtpAuthOn.TabIndex = 0;
            this.rbSmtpAuthOn.Text = "あり";
            // 
            // rbSmtpAuthOff
            // 
            this.rbSmtpAuthOff.Location = new System.Drawing.Point(80, 9);
            this.rbSmtpAuthOff.Name = "rbSmtpAuthOff";
            this.rbSmtpAuthOff.Size = new System.Drawing.Size(70, 22);
            this.rbSmtpAuthOff.TabIndex = 1;
            this.rbSmtpAuthOff.Text = "なし";
            // 
            // lblMailAuthenMode
            // 
            this.lblMailAuthenMode.Location = new System.Drawing.Point(16, 207);
            this.lblMailAuthenMode.Name = "lblMailAuthenMode";
            this.lblMailAuthenMode.Size = new System.Drawing.Size(200, 18);
            this.lblMailAuthenMode.Text = "認証方式";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbSmtpAuthModeLogin);
            this.groupBox3.Controls.Add(this.rbSmtpAuthModeCram);
            this.groupBox3.Location = new System.Drawing.Point(220, 196);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(250, 32);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            // 
            // rbSmtpAuthModeLogin
            // 
            this.rbSmtpAuthModeLogin.Location = new System.Drawing.Point(6, 9);
            this.rbSmtpAuthModeLogin.Name = "rbSmtpAuthModeLogin";
            this.rbSmtpAuthModeLogin.Size = new System.Drawing.Size(75, 22);
            this.rbSmtpAuthModeLogin.TabIndex = 0;
            this.rbSmtpAuthModeLogin.Text = "LOGIN";
            // 
            // rbSmtpAuthModeCram
            // 
            this.rbSmtpAuthModeCram.Location = new System.Drawing.Point(85, 9);
            this.rbSmtpAuthModeCram.Name = "rbSmtpAuthModeCram";
            this.rbSmtpAuthModeCram.Size = new System.Drawing.Size(110, 22);
            this.rbSmtpAuthModeCram.TabIndex = 1;
            this.rbSmtpAuthModeCram.Text = "CRAM-MD5";
            // 
            // lblMailAuthenId
            // 
            this.lblMailAuthenId.Location = new System.Drawing.Point(16, 239);
            this.lblMailAuthenId.Name = "lblMailAuthenId";
            this.lblMailAuthenId.Size = new System.Drawing.Size(200, 18);
            this.lblMailAuthenId.Text = "アカウント名";
            // 
            // txtSMTPAuthID
            // 
            this.txtSMTPAuthID.Location = new System.Drawing.Point(220, 236);
            this.txtSMTPAuthID.Name = "txtSMTPAuthID";
            this.txtSMTPAuthID.Size = new System.Drawing.Size(200, 20);
            this.txtSMTPAuthID.TabIndex = 5;
            // 
            // lblAuthIDRange
            // 
            this.lblAuthIDRange.Location = new System.Drawing.Point(425, 239);
            this.lblAuthIDRange.Name = "lblAuthIDRange";
            this.lblAuthIDRange.Size = new System.Drawing.Size(45, 18);
            // 
            // lblMailAuthenPassword
            // 
            this.lblMailAuthenPassword.Location = new System.Drawing.Point(16, 265);
            this.lblMailAuthenPassword.Name = "lblMailAuthenPassword";
            this.lblMailAuthenPassword.Size = new System.Drawing.Size(200, 18);
            this.lblMailAuthenPassword.Text = "パスワード";
            // 
            // txtSMTPAuthPassword
            // 
            this.txtSMTPAuthPassword.Location = new System.Drawing.Point(220, 262);
            this.txtSMTPAuthPassword.Name = "txtSMTPAuthPassword";
            this.txtSMTPAuthPassword.Size = new System.Drawing.Size(200, 20);
            this.txtSMTPAuthPassword.TabIndex = 6;
            // 
            // lblAuthPasswordRange
            // 
            this.lblAuthPasswordRange.Location = new System.Drawing.Point(425, 265);
            this.lblAuthPasswordRange.Name = "lblAuthPasswordRange";
            this.lblAuthPasswordRange.Size = new System.Drawing.Size(45, 18);
            // 
            // lblMailSubmitAdd
            // 
            this.lblMailSubmitAdd.Location = new System.Drawing.Point(8, 293);
            this.lblMailSubmitAdd.Name = "lblMailSubmitAdd";
            this.lblMailSubmitAdd.Size = new System.Drawing.Size(460, 18);
            this.lblMailSubmitAdd.Text = "送信先アドレス設定";
            // 
            // lblMailSubmitAdd1
            // 
            this.lblMailSubmitAdd1.Location = new System.Drawing.Point(16, 317);
            this.lblMailSubmitAdd1.Name = "lblMailSubmitAdd1";
            this.lblMailSubmitAdd1.Size = new System.Drawing.Size(200, 18);
            this.lblMailSubmitAdd1.Text = "送信先アドレス1";
            // 
            // txtSMTPDstEmailAddr1
            // 
            this.txtSMTPDstEmailAddr1.Location = new System.Drawing.Point(220, 314);
            this.txtSMTPDstEmailAddr1.Name = "txtSMTPDstEmailAddr1";
            this.txtSMTPDstEmailAddr1.Size = new System.Drawing.Size(230, 20);
            this.txtSMTPDstEmailAddr1.TabIndex = 7;
            // 
            // lblDstEmailAddrRange1
            // 
            this.lblDstEmailAddrRange1.Location = new System.Drawing.Point(452, 317);
            this.lblDstEmailAddrRange1.Name = "lblDstEmailAddrRange1";
            this.lblDstEmailAddrRange1.Size = new System.Drawing.Size(18, 18);
            // 
            // lblMailSubmitAdd2
            // 
            this.lblMailSubmitAdd2.Location = new System.Drawing.Point(16, 343);
            this.lblMailSubmitAdd2.Name = "lblMailSubmitAdd2";
            this.lblMailSubmitAdd2.Size = new System.Drawing.Size(200, 18);
            this.lblMailSubmitAdd2.Text = "送信先アドレス2";
            // 
            // txtSMTPDstEmailAddr2
            // 
            this.txtSMTPDstEmailAddr2.Location = new System.Drawing.Point(220, 340);
            this.txtSMTPDstEmailAddr2.Name = "txtSMTPDstEmailAddr2";
            this.txtSMTPDstEmailAddr2.Size = new System.Drawing.Size(230, 20);
            this.txtSMTPDstEmailAddr2.TabIndex = 8;
            // 
            // lblDstEmailAddrRange2
            // 
            this.lblDstEmailAddrRange2.Location = new System.Drawing.Point(452, 343);
            this.lblDstEmailAddrRange2.Name = "lblDstEmailAddrRange2";
            this.lblDstEmailAddrRange2.Size = new System.Drawing.Size(18, 18);
            // 
            // lblMailSubmitAdd3
            // 
            this.lblMailSubmitAdd3.Location = new System.Drawing.Point(16, 369);
            this.lblMailSubmitAdd3.Name = "lblMailSubmitAdd3";
            this.lblMailSubmitAdd3.Size = new System.Drawing.Size(200, 18);
            this.lblMailSubmitAdd3.Text = "送信先アドレス3";
            // 
            // txtSMTPDstEmailAddr3
            // 
            this.txtSMTPDstEmailAddr3.Location = new System.Drawing.Point(220, 366);
            this.txtSMTPDstEmailAddr3.Name = "txtSMTPDstEmailAddr3";
            this.txtSMTPDstEmailAddr3.Size = new System.Drawing.Size(230, 20);
            this.txtSMTPDstEmailAddr3.TabIndex = 9;
            // 
            // lblDstEmailAddrRange3
            // 
            this.lblDstEmailAddrRange3.Location = new System.Drawing.Point(452, 369);
            this.lblDstEmailAddrRange3.Name = "lblDstEmailAddrRange3";
            this.lblDstEmailAddrRange3.Size = new System.Drawing.Size(18, 18);
            // 
            // lblMailSubmitAddAdmin
            // 
            this.lblMailSubmitAddAdmin.Location = new System.Drawing.Point(16, 395);
            this.lblMailSubmitAddAdmin.Name = "lblMailSubmitAddAdmin";
            this.lblMailSubmitAddAdmin.Size = new System.Drawing.Size(200, 18);
            this.lblMailSubmitAddAdmin.Text = "管理者アドレス";
            // 
            // txtSMTPManagerEmailAddr
            // 
            this.txtSMTPManagerEmailAddr.Location = new System.Drawing.Point(220, 392);
            this.txtSMTPManagerEmailAddr.Name = "txtSMTPManagerEmailAddr";
            this.txtSMTPManagerEmailAddr.Size = new System.Drawing.Size(230, 20);
            this.txtSMTPManagerEmailAddr.TabIndex = 10;
            // 
            // lblManagerEmailAddrRange
            // 
            this.lblManagerEmailAddrRange.Location = new System.Drawing.Point(452, 395);
            this.lblManagerEmailAddrRange.Name = "lblManagerEmailAddrRange";
            this.lblManagerEmailAddrRange.Size = new System.Drawing.Size(18, 18);
            // 
            // lblAddressAdminRange
            // 
            this.lblAddressAdminRange.Location = new System.Drawing.Point(30, 415);
            this.lblAddressAdminRange.Name = "lblAddressAdminRange";
            this.lblAddressAdminRange.Size = new System.Drawing.Size(440, 16);
            // 
            // lblMailSubmitTrigger
            // 
            this.lblMailSubmitTrigger.Location = new System.Drawing.Point(8, 437);
            this.lblMailSubmitTrigger.Name = "lblMailSubmitTrigger";
            this.lblMailSubmitTrigger.Size = new System.Drawing.Size(460, 18);
            this.lblMailSubmitTrigger.Text = "送信トリガ設定";
            // 
            // lblMailSubmitTriggerAddress
            // 
            this.lblMailSubmitTriggerAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSubmitTriggerAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMailSubmitTriggerAddress.Location = new System.Drawing.Point(16, 459);
            this.lblMailSubmitTriggerAddress.Name = "lblMailSubmitTriggerAddress";
            this.lblMailSubmitTriggerAddress.Size = new System.Drawing.Size(200, 22);
            this.lblMailSubmitTriggerAddress.Text = "送信先";
            // 
            // lblMailSubmitTriggerTitle1
            // 
            this.lblMailSubmitTriggerTitle1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSubmitTriggerTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMailSubmitTriggerTitle1.Location = new System.Drawing.Point(216, 459);
            this.lblMailSubmitTriggerTitle1.Name = "lblMailSubmitTriggerTitle1";
            this.lblMailSubmitTriggerTitle1.Size = new System.Drawing.Size(85, 22);
            this.lblMailSubmitTriggerTitle1.Text = "アドレス1";
            // 
            // lblMailSubmitTriggerTitle2
            // 
            this.lblMailSubmitTriggerTitle2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSubmitTriggerTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMailSubmitTriggerTitle2.Location = new System.Drawing.Point(301, 459);
            this.lblMailSubmitTriggerTitle2.Name = "lblMailSubmitTriggerTitle2";
            this.lblMailSubmitTriggerTitle2.Size = new System.Drawing.Size(85, 22);
            this.lblMailSubmitTriggerTitle2.Text = "アドレス2";
            // 
            // lblMailSubmitTriggerTitle3
            // 
            this.lblMailSubmitTriggerTitle3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSubmitTriggerTitle3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMailSubmitTriggerTitle3.Location = new System.Drawing.Point(386, 459);
            this.lblMailSubmitTriggerTitle3.Name = "lblMailSubmitTriggerTitle3";
            this.lblMailSubmitTriggerTitle3.Size = new System.Drawing.Size(85, 22);
            this.lblMailSubmitTriggerTitle3.Text = "アドレス3";
            // 
            // lblMailSendLineNormal
            // 
            this.lblMailSendLineNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSendLineNormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMailSendLineNormal.Location = new System.Drawing.Point(16, 481);
            this.lblMailSendLineNormal.Name = "lblMailSendLineNormal";
            this.lblMailSendLineNormal.Size = new System.Drawing.Size(200, 22);
            this.lblMailSendLineNormal.Text = "回線監視 正常";
            // 
            // cmbLineNormal1
            // 
            this.cmbLineNormal1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineNormal1.Location = new System.Drawing.Point(217, 481);
            this.cmbLineNormal1.Name = "cmbLineNormal1";
            this.cmbLineNormal1.Size = new System.Drawing.Size(83, 22);
            this.cmbLineNormal1.TabIndex = 11;
            // 
            // cmbLineNormal2
            // 
            this.cmbLineNormal2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineNormal2.Location = new System.Drawing.Point(302, 481);
            this.cmbLineNormal2.Name = "cmbLineNormal2";
            this.cmbLineNormal2.Size = new System.Drawing.Size(83, 22);
            this.cmbLineNormal2.TabIndex = 12;
            // 
            // cmbLineNormal3
            // 
            this.cmbLineNormal3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineNormal3.Location = new System.Drawing.Point(387, 481);
            this.cmbLineNormal3.Name = "cmbLineNormal3";
            this.cmbLineNormal3.Size = new System.Drawing.Size(83, 22);
            this.cmbLineNormal3.TabIndex = 13;
            // 
            // lblMailSendLineAbnormal
            // 
            this.lblMailSendLineAbnormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSendLineAbnormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMailSendLineAbnormal.Location = new System.Drawing.Point(16, 503);
            this.lblMailSendLineAbnormal.Name = "lblMailSendLineAbnormal";
            this.lblMailSendLineAbnormal.Size = new System.Drawing.Size(200, 22);
            this.lblMailSendLineAbnormal.Text = "回線監視 異常";
            // 
            // cmbLineAbnormal1
            // 
            this.cmbLineAbnormal1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineAbnormal1.Location = new System.Drawing.Point(217, 503);
            this.cmbLineAbnormal1.Name = "cmbLineAbnormal1";
            this.cmbLineAbnormal1.Size = new System.Drawing.Size(83, 22);
            this.cmbLineAbnormal1.TabIndex = 14;
            // 
            // cmbLineAbnormal2
            // 
            this.cmbLineAbnormal2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineAbnormal2.Location = new System.Drawing.Point(302, 503);
            this.cmbLineAbnormal2.Name = "cmbLineAbnormal2";
            this.cmbLineAbnormal2.Size = new System.Drawing.Size(83, 22);
            this.cmbLineAbnormal2.TabIndex = 15;
            // 
            // cmbLineAbnormal3
            // 
            this.cmbLineAbnormal3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineAbnormal3.Location = new System.Drawing.Point(387, 503);
            this.cmbLineAbnormal3.Name = "cmbLineAbnormal3";
            this.cmbLineAbnormal3.Size = new System.Drawing.Size(83, 22);
            this.cmbLineAbnormal3.TabIndex = 16;
            // 
            // lblSendTriggerLineAbnormalRange
            // 
            this.lblSendTriggerLineAbnormalRange.Location = new System.Drawing.Point(472, 503);
            this.lblSendTriggerLineAbnormalRange.Name = "lblSendTriggerLineAbnormalRange";
            this.lblSendTriggerLineAbnormalRange.Size = new System.Drawing.Size(4, 22);
            // 
            // lblMailSendTroubleNormal
            // 
            this.lblMailSendTroubleNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSendTroubleNormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMailSendTroubleNormal.Location = new System.Drawing.Point(16, 525);
            this.lblMailSendTroubleNormal.Name = "lblMailSendTroubleNormal";
            this.lblMailSendTroubleNormal.Size = new System.Drawing.Size(200, 22);
            this.lblMailSendTroubleNormal.Text = "機器障害監視 正常";
            // 
            // cmbTroubleNormal1
            // 
            this.cmbTroubleNormal1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTroubleNormal1.Location = new System.Drawing.Point(217, 525);
            this.cmbTroubleNormal1.Name = "cmbTroubleNormal1";
            this.cmbTroubleNormal1.Size = new System.Drawing.Size(83, 22);
            this.cmbTroubleNormal1.TabIndex = 17;
            // 
            // cmbTroubleNormal2
            // 
            this.cmbTroubleNormal2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTroubleNormal2.Location = new System.Drawing.Point(302, 525);
            this.cmbTroubleNormal2.Name = "cmbTroubleNormal2";
            this.cmbTroubleNormal2.Size = new System.Drawing.Size(83, 22);
            this.cmbTroubleNormal2.TabIndex = 18;
            // 
            // cmbTroubleNormal3
            // 
            this.cmbTroubleNormal3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTroubleNormal3.Location = new System.Drawing.Point(387, 525);
            this.cmbTroubleNormal3.Name = "cmbTroubleNormal3";
            this.cmbTroubleNormal3.Size = new System.Drawing.Size(83, 22);
            this.cmbTroubleNormal3.TabIndex = 19;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(472, 525);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(4, 22);
            // 
            // lblMailSendTroubleAbnormal
            // 
            this.lblMailSendTroubleAbnormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSendTroubleAbnormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMailSendTroubleAbnormal.Location = new System.Drawing.Point(16, 547);
            this.lblMailSendTroubleAbnormal.Name = "lblMailSendTroubleAbnormal";
            this.lblMailSendTroubleAbnormal.Size = new System.Drawing.Size(200, 22);
            this.lblMailSendTroubleAbnormal.Text = "機器障害監視 異常";
            // 
            // cmbTroubleAbnormal1
            // 
            this.cmbTroubleAbnormal1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTroubleAbnormal1.Location = new System.Drawing.Point(217, 547);
            this.cmbTroubleAbnormal1.Name = "cmbTroubleAbnormal1";
            this.cmbTroubleAbnormal1.Size = new System.Drawing.Size(83, 22);
            this.cmbTroubleAbnormal1.TabIndex = 20;
            // 
            // cmbTroubleAbnormal2
            // 
            this.cmbTroubleAbnormal2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTroubleAbnormal2.Location = new System.Drawing.Point(302, 547);
            this.cmbTroubleAbnormal2.Name = "cmbTroubleAbnormal2";
            this.cmbTroubleAbnormal2.Size = new System.Drawing.Size(83, 22);
            this.cmbTroubleAbnormal2.TabIndex = 21;
            // 
            // cmbTroubleAbnormal3
            // 
            this.cmbTroubleAbnormal3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTroubleAbnormal3.Location = new System.Drawing.Point(387, 547);
            this.cmbTroubleAbnormal3.Name = "cmbTroubleAbnormal3";
            this.cmbTroubleAbnormal3.Size = new System.Drawing.Size(83, 22);
            this.cmbTroubleAbnormal3.TabIndex = 22;
            // 
            // lblSendTriggerTroubleAbnormalRange
            // 
            this.lblSendTriggerTroubleAbnormalRange.Location = new System.Drawing.Point(472, 547);
            this.lblSendTriggerTroubleAbnormalRange.Name = "lblSendTriggerTroubleAbnormalRange";
            this.lblSendTriggerTroubleAbnormalRange.Size = new System.Drawing.Size(4, 22);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(472, 569);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(4, 12);
            // 
            // lblMailSubmitTriggerName
            // 
            this.lblMailSubmitTriggerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSubmitTriggerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMailSubmitTriggerName.Location = new System.Drawing.Point(16, 581);
            this.lblMailSubmitTriggerName.Name = "lblMailSubmitTriggerName";
            this.lblMailSubmitTriggerName.Size = new System.Drawing.Size(200, 22);
            this.lblMailSubmitTriggerName.Text = "メール種別";
            // 
            // lblMailSubmitTriggerSubject
            // 
            this.lblMailSubmitTriggerSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailSubmitTriggerSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMailSubmitTriggerSubject.Location = new System.Drawing.Point(216, 581);
            this.lblMailSubmitTriggerSubject.Name = "lblMailSubmitTriggerSubject";
            this.lblMailSubmitTriggerSubject.Size = new System.Drawing.Size(255, 22);
            this.lblMailSubmitTriggerSubject.Text = "件名";
            // 
            // lblMailTitleLineNormal
            // 
            this.lblMailTitleLineNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailTitleLineNormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMailTitleLineNormal.Location = new System.Drawing.Point(16, 603);
            this.lblMailTitleLineNormal.Name = "lblMailTitleLineNormal";
            this.lblMailTitleLineNormal.Size = new System.Drawing.Size(200, 22);
            this.lblMailTitleLineNormal.Text = "回線監視 正常";
            // 
            // txtSMTPLineTitleNormal
            // 
            this.txtSMTPLineTitleNormal.Location = new System.Drawing.Point(218, 604);
            this.txtSMTPLineTitleNormal.Name = "txtSMTPLineTitleNormal";
            this.txtSMTPLineTitleNormal.Size = new System.Drawing.Size(251, 20);
            this.txtSMTPLineTitleNormal.TabIndex = 23;
            // 
            // lblSendTriggerNameTroubleRange
            // 
            this.lblSendTriggerNameTroubleRange.Location = new System.Drawing.Point(472, 603);
            this.lblSendTriggerNameTroubleRange.Name = "lblSendTriggerNameTroubleRange";
            this.lblSendTriggerNameTroubleRange.Size = new System.Drawing.Size(4, 22);
            // 
            // lblMailTitleLineAbnormal
            // 
            this.lblMailTitleLineAbnormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailTitleLineAbnormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMailTitleLineAbnormal.Location = new System.Drawing.Point(16, 625);
            this.lblMailTitleLineAbnormal.Name = "lblMailTitleLineAbnormal";
            this.lblMailTitleLineAbnormal.Size = new System.Drawing.Size(200, 22);
            this.lblMailTitleLineAbnormal.Text = "回線監視 異常";
            // 
            // txtSMTPLineTitleAbnormal
            // 
            this.txtSMTPLineTitleAbnormal.Location = new System.Drawing.Point(218, 626);
            this.txtSMTPLineTitleAbnormal.Name = "txtSMTPLineTitleAbnormal";
            this.txtSMTPLineTitleAbnormal.Size = new System.Drawing.Size(251, 20);
            this.txtSMTPLineTitleAbnormal.TabIndex = 24;
            // 
            // lblSendTriggerNameLineAbnormalRange
            // 
            this.lblSendTriggerNameLineAbnormalRange.Location = new System.Drawing.Point(472, 625);
            this.lblSendTriggerNameLineAbnormalRange.Name = "lblSendTriggerNameLineAbnormalRange";
            this.lblSendTriggerNameLineAbnormalRange.Size = new System.Drawing.Size(4, 22);
            // 
            // lblMailTitleTroubleNormal
            // 
            this.lblMailTitleTroubleNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailTitleTroubleNormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMailTitleTroubleNormal.Location = new System.Drawing.Point(16, 647);
            this.lblMailTitleTroubleNormal.Name = "lblMailTitleTroubleNormal";
            this.lblMailTitleTroubleNormal.Size = new System.Drawing.Size(200, 22);
            this.lblMailTitleTroubleNormal.Text = "機器障害監視 正常";
            // 
            // txtSMTPTroubleTitleNormal
            // 
            this.txtSMTPTroubleTitleNormal.Location = new System.Drawing.Point(218, 648);
            this.txtSMTPTroubleTitleNormal.Name = "txtSMTPTroubleTitleNormal";
            this.txtSMTPTroubleTitleNormal.Size = new System.Drawing.Size(251, 20);
            this.txtSMTPTroubleTitleNormal.TabIndex = 25;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(472, 647);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(4, 22);
            // 
            // lblMailTitleTroubleAbnormal
            // 
            this.lblMailTitleTroubleAbnormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMailTitleTroubleAbnormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMailTitleTroubleAbnormal.Location = new System.Drawing.Point(16, 669);
            this.lblMailTitleTroubleAbnormal.Name = "lblMailTitleTroubleAbnormal";
            this.lblMailTitleTroubleAbnormal.Size = new System.Drawing.Size(200, 22);
            this.lblMailTitleTroubleAbnormal.Text = "機器障害監視 異常";
            // 
            // txtSMTPTroubleTitleAbnormal
            // 
            this.txtSMTPTroubleTitleAbnormal.Location = new System.Drawing.Point(218, 670);
            this.txtSMTPTroubleTitleAbnormal.Name = "txtSMTPTroubleTitleAbnormal";
            this.txtSMTPTroubleTitleAbnormal.Size = new System.Drawing.Size(251, 20);
            this.txtSMTPTroubleTitleAbnormal.TabIndex = 26;
            // 
            // lblSendTriggerNameTroubleAbnormalRange
            // 
            this.lblSendTriggerNameTroubleAbnormalRange.Location = new System.Drawing.Point(472, 669);
            this.lblSendTriggerNameTroubleAbnormalRange.Name = "lblSendTriggerNameTroubleAbnormalRange";
            this.lblSendTriggerNameTroubleAbnormalRange.Size = new System.Drawing.Size(4, 22);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(472, 691);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(4, 4);
            // 
            // lblSendTriggerNameLineRange
            // 
            this.lblSendTriggerNameLineRange.Location = new System.Drawing.Point(16, 695);
            this.lblSendTriggerNameLineRange.Name = "lblSendTriggerNameLineRange";
            this.lblSendTriggerNameLineRange.Size = new System.Drawing.Size(455, 16);
            // 
            // lblSendTriggerLineRange
            // 
            this.lblSendTriggerLineRange.Location = new System.Drawing.Point(16, 711);
            this.lblSendTriggerLineRange.Name = "lblSendTriggerLineRange";
            this.lblSendTriggerLineRange.Size = new System.Drawing.Size(455, 16);
            // 
            // lblMailTest
            // 
            this.lblMailTest.Location = new System.Drawing.Point(16, 736);
            this.lblMailTest.Name = "lblMailTest";
            this.lblMailTest.Size = new System.Drawing.Size(200, 18);
            this.lblMailTest.Text = "送信テスト";
            // 
            // btnMailSend
            // 
            this.btnMailSend.Location = new System.Drawing.Point(220, 730);
            this.btnMailSend.Name = "btnMailSend";
            this.btnMailSend.Size = new System.Drawing.Size(100, 28);
            this.btnMailSend.TabIndex = 27;
            this.btnMailSend.Text = "送信";
            this.btnMailSend.UseVisualStyleBackColor = true;
            // 
            // lblSpace
            // 
            this.lblSpace.Location = new System.Drawing.Point(15, 851);
            this.lblSpace.Name = "lblSpace";
            this.lblSpace.Size = new System.Drawing.Size(10, 10);
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(13, 10);
            this.rctTitle.Name = "rctTitle";
            this.rctTitle.Size = new System.Drawing.Size(967, 45);
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shapeContainer1.Size = new System.Drawing.Size(982, 60);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // Engineering
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 870);
            this.Controls.Add(this.lblMainTitle);
            this.Controls.Add(this.lblAutomaticWatch);
            this.Controls.Add(this.plAutomaticOverwatchSetting);
            this.Controls.Add(this.lblWatchResultPopup);
            this.Controls.Add(this.plShowPopup);
            this.Controls.Add(this.lblMailSendTitle);
            this.Controls.Add(this.plResultMailSend);
            this.Controls.Add(this.btnRegisterSetting);
            this.Controls.Add(this.btnMainReturn);
            this.Controls.Add(this.lblMailTitle);
            this.Controls.Add(this.plMailSetting);
            this.Controls.Add(this.lblSpace);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "Engineering";
            this.Text = "Engineering";
            this.plAutomaticOverwatchSetting.ResumeLayout(false);
            this.plAutomaticOverwatchSetting.PerformLayout();
            this.grpLineWatchType.ResumeLayout(false);
            this.grpTroubleWatchType.ResumeLayout(false);
            this.plShowPopup.ResumeLayout(false);
            this.plShowPopup.PerformLayout();
            this.grpPopupShow.ResumeLayout(false);
            this.plResultMailSend.ResumeLayout(false);
            this.plResultMailSend.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.plMailSetting.ResumeLayout(false);
            this.plMailSetting.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
