namespace SupervisionTool.Dialogs
{
    partial class SupervisionToolSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupervisionToolSetting));
            this.lblSetting = new System.Windows.Forms.Label();
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shcTitle = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.btnCancel = new LibIx.Controls.IxButton();
            this.btnRegisterSetting = new LibIx.Controls.IxButton();
            this.grbSupport = new System.Windows.Forms.GroupBox();
            this.txtAdminPassConfirm = new SupervisionTool.Controls.BaseTextBox();
            this.lblPasswordConfirmMark = new System.Windows.Forms.Label();
            this.lblPasswordConfirm = new System.Windows.Forms.Label();
            this.lblIdMark = new System.Windows.Forms.Label();
            this.lblPasswordMark = new System.Windows.Forms.Label();
            this.txtAdminPass = new SupervisionTool.Controls.BaseTextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblIdPass = new System.Windows.Forms.Label();
            this.txtAdminId = new SupervisionTool.Controls.BaseTextBox();
            this.lblId = new System.Windows.Forms.Label();
            this.grbSystem = new System.Windows.Forms.GroupBox();
            this.lblSysNameMark = new System.Windows.Forms.Label();
            this.lblTransMark = new System.Windows.Forms.Label();
            this.txtCall = new SupervisionTool.Controls.BaseTextBox();
            this.txtData = new SupervisionTool.Controls.BaseTextBox();
            this.txtComp = new SupervisionTool.Controls.BaseTextBox();
            this.lblCall = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.lblComp = new System.Windows.Forms.Label();
            this.lblReferenceInput = new System.Windows.Forms.Label();
            this.cmbTrans = new SupervisionTool.Controls.BaseComboBox();
            this.lblTrans = new System.Windows.Forms.Label();
            this.lblSysName = new System.Windows.Forms.Label();
            this.txtSysName = new SupervisionTool.Controls.BaseTextBox();
            this.lblEssentialItem = new System.Windows.Forms.Label();
            this.grbSupport.SuspendLayout();
            this.grbSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSetting
            // 
            this.lblSetting.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSetting.Location = new System.Drawing.Point(14, 11);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Size = new System.Drawing.Size(761, 43);
            this.lblSetting.TabIndex = 1;
            this.lblSetting.Text = "監視ﾂｰﾙの設定";
            this.lblSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(13, 10);
            this.rctTitle.Name = "Rect2";
            this.rctTitle.Size = new System.Drawing.Size(763, 45);
            // 
            // shcTitle
            // 
            this.shcTitle.Location = new System.Drawing.Point(0, 0);
            this.shcTitle.Margin = new System.Windows.Forms.Padding(0);
            this.shcTitle.Name = "shcTitle";
            this.shcTitle.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shcTitle.Size = new System.Drawing.Size(796, 494);
            this.shcTitle.TabIndex = 0;
            this.shcTitle.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(675, 440);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 45);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "ｷｬﾝｾﾙ";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnRegisterSetting
            // 
            this.btnRegisterSetting.Location = new System.Drawing.Point(569, 440);
            this.btnRegisterSetting.Name = "btnRegisterSetting";
            this.btnRegisterSetting.Size = new System.Drawing.Size(100, 45);
            this.btnRegisterSetting.TabIndex = 5;
            this.btnRegisterSetting.Text = "登録";
            this.btnRegisterSetting.UseVisualStyleBackColor = true;
            // 
            // grbSupport
            // 
            this.grbSupport.Controls.Add(this.txtAdminPassConfirm);
            this.grbSupport.Controls.Add(this.lblPasswordConfirmMark);
            this.grbSupport.Controls.Add(this.lblPasswordConfirm);
            this.grbSupport.Controls.Add(this.lblIdMark);
            this.grbSupport.Controls.Add(this.lblPasswordMark);
            this.grbSupport.Controls.Add(this.txtAdminPass);
            this.grbSupport.Controls.Add(this.lblPassword);
            this.grbSupport.Controls.Add(this.lblIdPass);
            this.grbSupport.Controls.Add(this.txtAdminId);
            this.grbSupport.Controls.Add(this.lblId);
            this.grbSupport.Location = new System.Drawing.Point(13, 79);
            this.grbSupport.Name = "grbSupport";
            this.grbSupport.Size = new System.Drawing.Size(290, 183);
            this.grbSupport.TabIndex = 3;
            this.grbSupport.TabStop = false;
            this.grbSupport.Text = "監視ﾂｰﾙの設定";
            // 
            // txtAdminPassConfirm
            // 
            this.txtAdminPassConfirm.InputMask = "";
            this.txtAdminPassConfirm.KeyName = "";
            this.txtAdminPassConfirm.Location = new System.Drawing.Point(125, 143);
            this.txtAdminPassConfirm.MaxLength = 32;
            this.txtAdminPassConfirm.Name = "txtAdminPassConfirm";
            this.txtAdminPassConfirm.Size = new System.Drawing.Size(159, 19);
            this.txtAdminPassConfirm.TabIndex = 9;
            // 
            // lblPasswordConfirmMark
            // 
            this.lblPasswordConfirmMark.AutoSize = true;
            this.lblPasswordConfirmMark.ForeColor = System.Drawing.Color.Red;
            this.lblPasswordConfirmMark.Location = new System.Drawing.Point(160, 126);
            this.lblPasswordConfirmMark.Name = "lblPasswordConfirmMark";
            this.lblPasswordConfirmMark.Size = new System.Drawing.Size(17, 12);
            this.lblPasswordConfirmMark.TabIndex = 8;
            this.lblPasswordConfirmMark.Text = "※";
            // 
            // lblPasswordConfirm
            // 
            this.lblPasswordConfirm.AutoSize = true;
            this.lblPasswordConfirm.Location = new System.Drawing.Point(22, 126);
            this.lblPasswordConfirm.Name = "lblPasswordConfirm";
            this.lblPasswordConfirm.Size = new System.Drawing.Size(132, 12);
            this.lblPasswordConfirm.TabIndex = 7;
            this.lblPasswordConfirm.Text = "管理者ﾊﾟｽﾜｰﾄﾞ（確認用）";
            // 
            // lblIdMark
            // 
            this.lblIdMark.AutoSize = true;
            this.lblIdMark.ForeColor = System.Drawing.Color.Red;
            this.lblIdMark.Location = new System.Drawing.Point(78, 43);
            this.lblIdMark.Name = "lblIdMark";
            this.lblIdMark.Size = new System.Drawing.Size(17, 12);
            this.lblIdMark.TabIndex = 2;
            this.lblIdMark.Text = "※";
            // 
            // lblPasswordMark
            // 
            this.lblPasswordMark.AutoSize = true;
            this.lblPasswordMark.ForeColor = System.Drawing.Color.Red;
            this.lblPasswordMark.Location = new System.Drawing.Point(112, 84);
            this.lblPasswordMark.Name = "lblPasswordMark";
            this.lblPasswordMark.Size = new System.Drawing.Size(17, 12);
            this.lblPasswordMark.TabIndex = 5;
            this.lblPasswordMark.Text = "※";
            // 
            // txtAdminPass
            // 
            this.txtAdminPass.InputMask = "";
            this.txtAdminPass.KeyName = "";
            this.txtAdminPass.Location = new System.Drawing.Point(125, 101);
            this.txtAdminPass.MaxLength = 32;
            this.txtAdminPass.Name = "txtAdminPass";
            this.txtAdminPass.Size = new System.Drawing.Size(159, 19);
            this.txtAdminPass.TabIndex = 6;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(22, 84);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(84, 12);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "管理者ﾊﾟｽﾜｰﾄﾞ";
            // 
            // lblIdPass
            // 
            this.lblIdPass.AutoSize = true;
            this.lblIdPass.Location = new System.Drawing.Point(11, 21);
            this.lblIdPass.Name = "lblIdPass";
            this.lblIdPass.Size = new System.Drawing.Size(91, 12);
            this.lblIdPass.TabIndex = 0;
            this.lblIdPass.Text = "ID、ﾊﾟｽﾜｰﾄﾞ設定";
            // 
            // txtAdminId
            // 
            this.txtAdminId.InputMask = "";
            this.txtAdminId.KeyName = "";
            this.txtAdminId.Location = new System.Drawing.Point(125, 59);
            this.txtAdminId.MaxLength = 32;
            this.txtAdminId.Name = "txtAdminId";
            this.txtAdminId.Size = new System.Drawing.Size(159, 19);
            this.txtAdminId.TabIndex = 3;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(22, 43);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(52, 12);
            this.lblId.TabIndex = 1;
            this.lblId.Text = "管理者ID";
            // 
            // grbSystem
            // 
            this.grbSystem.Controls.Add(this.lblSysNameMark);
            this.grbSystem.Controls.Add(this.lblTransMark);
            this.grbSystem.Controls.Add(this.txtCall);
            this.grbSystem.Controls.Add(this.txtData);
            this.grbSystem.Controls.Add(this.txtComp);
            this.grbSystem.Controls.Add(this.lblCall);
            this.grbSystem.Controls.Add(this.lblData);
            this.grbSystem.Controls.Add(this.lblComp);
            this.grbSystem.Controls.Add(this.lblReferenceInput);
            this.grbSystem.Controls.Add(this.cmbTrans);
            this.grbSystem.Controls.Add(this.lblTrans);
            this.grbSystem.Controls.Add(this.lblSysName);
            this.grbSystem.Controls.Add(this.txtSysName);
            this.grbSystem.Location = new System.Drawing.Point(309, 79);
            this.grbSystem.Name = "grbSystem";
            this.grbSystem.Size = new System.Drawing.Size(467, 351);
            this.grbSystem.TabIndex = 4;
            this.grbSystem.TabStop = false;
            this.grbSystem.Text = "ｼｽﾃﾑの設定";
            // 
            // lblSysNameMark
            // 
            this.lblSysNameMark.AutoSize = true;
            this.lblSysNameMark.ForeColor = System.Drawing.Color.Red;
            this.lblSysNameMark.Location = new System.Drawing.Point(89, 42);
            this.lblSysNameMark.Name = "lblSysNameMark";
            this.lblSysNameMark.Size = new System.Drawing.Size(17, 12);
            this.lblSysNameMark.TabIndex = 1;
            this.lblSysNameMark.Text = "※";
            // 
            // lblTransMark
            // 
            this.lblTransMark.AutoSize = true;
            this.lblTransMark.ForeColor = System.Drawing.Color.Red;
            this.lblTransMark.Location = new System.Drawing.Point(73, 82);
            this.lblTransMark.Name = "lblTransMark";
            this.lblTransMark.Size = new System.Drawing.Size(17, 12);
            this.lblTransMark.TabIndex = 4;
            this.lblTransMark.Text = "※";
            // 
            // txtCall
            // 
            this.txtCall.InputMask = "";
            this.txtCall.KeyName = "";
            this.txtCall.Location = new System.Drawing.Point(15, 283);
            this.txtCall.Multiline = true;
            this.txtCall.Name = "txtCall";
            this.txtCall.Size = new System.Drawing.Size(379, 42);
            this.txtCall.TabIndex = 12;
            // 
            // txtData
            // 
            this.txtData.InputMask = "";
            this.txtData.KeyName = "";
            this.txtData.Location = new System.Drawing.Point(15, 218);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(379, 42);
            this.txtData.TabIndex = 10;
            // 
            // txtComp
            // 
            this.txtComp.InputMask = "";
            this.txtComp.KeyName = "";
            this.txtComp.Location = new System.Drawing.Point(16, 153);
            this.txtComp.Multiline = true;
            this.txtComp.Name = "txtComp";
            this.txtComp.Size = new System.Drawing.Size(379, 42);
            this.txtComp.TabIndex = 8;
            // 
            // lblCall
            // 
            this.lblCall.AutoSize = true;
            this.lblCall.Location = new System.Drawing.Point(13, 268);
            this.lblCall.Name = "lblCall";
            this.lblCall.Size = new System.Drawing.Size(75, 12);
            this.lblCall.TabIndex = 11;
            this.lblCall.Text = "問合せ先情報";
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(14, 203);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(125, 12);
            this.lblData.TabIndex = 9;
            this.lblData.Text = "設定ﾃﾞｰﾀ作成会社情報";
            // 
            // lblComp
            // 
            this.lblComp.AutoSize = true;
            this.lblComp.Location = new System.Drawing.Point(14, 138);
            this.lblComp.Name = "lblComp";
            this.lblComp.Size = new System.Drawing.Size(77, 12);
            this.lblComp.TabIndex = 7;
            this.lblComp.Text = "施工会社情報";
            // 
            // lblReferenceInput
            // 
            this.lblReferenceInput.AutoSize = true;
            this.lblReferenceInput.Location = new System.Drawing.Point(14, 117);
            this.lblReferenceInput.Name = "lblReferenceInput";
            this.lblReferenceInput.Size = new System.Drawing.Size(235, 12);
            this.lblReferenceInput.TabIndex = 6;
            this.lblReferenceInput.Text = "施工会社、設定ﾃﾞｰﾀ作成会社、問合せ先情報";
            // 
            // cmbTrans
            // 
            this.cmbTrans.FormattingEnabled = true;
            this.cmbTrans.KeyName = "";
            this.cmbTrans.Location = new System.Drawing.Point(187, 79);
            this.cmbTrans.Name = "cmbTrans";
            this.cmbTrans.Size = new System.Drawing.Size(107, 20);
            this.cmbTrans.TabIndex = 5;
            // 
            // lblTrans
            // 
            this.lblTrans.AutoSize = true;
            this.lblTrans.Location = new System.Drawing.Point(14, 82);
            this.lblTrans.Name = "lblTrans";
            this.lblTrans.Size = new System.Drawing.Size(53, 12);
            this.lblTrans.TabIndex = 3;
            this.lblTrans.Text = "通信方式";
            // 
            // lblSysName
            // 
            this.lblSysName.AutoSize = true;
            this.lblSysName.Location = new System.Drawing.Point(14, 42);
            this.lblSysName.Name = "lblSysName";
            this.lblSysName.Size = new System.Drawing.Size(69, 12);
            this.lblSysName.TabIndex = 0;
            this.lblSysName.Text = "ｼｽﾃﾑの名称";
            // 
            // txtSysName
            // 
            this.txtSysName.InputMask = "";
            this.txtSysName.KeyName = "";
            this.txtSysName.Location = new System.Drawing.Point(187, 39);
            this.txtSysName.Name = "txtSysName";
            this.txtSysName.Size = new System.Drawing.Size(189, 19);
            this.txtSysName.TabIndex = 2;
            // 
            // lblEssentialItem
            // 
            this.lblEssentialItem.ForeColor = System.Drawing.Color.Red;
            this.lblEssentialItem.Location = new System.Drawing.Point(536, 63);
            this.lblEssentialItem.Name = "lblEssentialItem";
            this.lblEssentialItem.Size = new System.Drawing.Size(241, 19);
            this.lblEssentialItem.TabIndex = 2;
            this.lblEssentialItem.Text = "※入力必須項目";
            this.lblEssentialItem.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // SupervisionToolSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(796, 494);
            this.Controls.Add(this.lblEssentialItem);
            this.Controls.Add(this.grbSystem);
            this.Controls.Add(this.grbSupport);
            this.Controls.Add(this.btnRegisterSetting);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblSetting);
            this.Controls.Add(this.shcTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SupervisionToolSetting";
            this.Text = "SupervisionToolSetting";
            this.grbSupport.ResumeLayout(false);
            this.grbSupport.PerformLayout();
            this.grbSystem.ResumeLayout(false);
            this.grbSystem.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblSetting;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shcTitle;
        private LibIx.Controls.IxButton btnCancel;
        private LibIx.Controls.IxButton btnRegisterSetting;
        private System.Windows.Forms.GroupBox grbSupport;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblIdPass;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.GroupBox grbSystem;
        private System.Windows.Forms.Label lblCall;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.Label lblComp;
        private System.Windows.Forms.Label lblReferenceInput;
        private System.Windows.Forms.Label lblTrans;
        private System.Windows.Forms.Label lblSysName;
        private System.Windows.Forms.Label lblIdMark;
        private System.Windows.Forms.Label lblPasswordMark;
        private System.Windows.Forms.Label lblSysNameMark;
        private System.Windows.Forms.Label lblTransMark;
        private SupervisionTool.Controls.BaseTextBox txtAdminPass;
        private SupervisionTool.Controls.BaseTextBox txtAdminId;
        private SupervisionTool.Controls.BaseTextBox txtCall;
        private SupervisionTool.Controls.BaseTextBox txtData;
        private SupervisionTool.Controls.BaseTextBox txtComp;
        private SupervisionTool.Controls.BaseComboBox cmbTrans;
        private SupervisionTool.Controls.BaseTextBox txtSysName;
        private System.Windows.Forms.Label lblEssentialItem;
        private System.Windows.Forms.Label lblPasswordConfirmMark;
        private System.Windows.Forms.Label lblPasswordConfirm;
        private SupervisionTool.Controls.BaseTextBox txtAdminPassConfirm;
    }
}
