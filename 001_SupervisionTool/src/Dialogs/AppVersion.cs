using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LibIx.Controls;
using SupervisionTool.Commons;
using SupervisionTool.Controls;
using SupervisionTool.ConfigFiles;

namespace SupervisionTool.Dialogs
{
    public class AppVersion : SupervisionTool.Forms.DialogDisplay
    {
        #region Constructor

        /// <summary>
        /// constructor
        /// </summary>
        public AppVersion()
        {
            // The steps run in a fixed order. InitializeComponent creates every control the later
            // steps touch. SetData must follow InitializeFontAndLabelText because it appends the
            // version to lblVersion's localized text; if it ran earlier, that text would overwrite
            // the appended version.
            try
            {
                //InitializeComponent
                this.InitializeComponent();

                //InitializeFontAndLabelText
                this.InitializeFontAndLabelText();

                //SetTitle
                this.SetTitle(SSConstLanguage.LanguageData.VerLblDisplayTitle);

                //Setting
                this.txtSettingData.TabStop = false;
                this.txtSettingData.ReadOnly = true;
                // With TabStop off and ReadOnly on, the box only displays the contact text and
                // tabbing never moves focus into it; the yellow background sets it apart from
                // editable fields.
                this.txtSettingData.BackColor = Color.LightYellow;

                //Data
                this.SetData();

                //Event
                this.btnClose.Click += this.btnClose_Click;
            }
            catch (Exception ex)
            {
                // Reached for any exception from the steps above, including those the helper
                // methods rethrow; the form is still returned, possibly with some steps not done.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// InitializeFontAndLabelText
        /// </summary>
        private void InitializeFontAndLabelText()
        {
            try
            {
                //Font
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25f, FontStyle.Bold);
                // Each font uses the shared SSCommon.g_DefaultFont family, replacing the family
                // the designer set, so the dialog follows the application-wide font.
                this.lblVersion.Font = new Font(SSCommon.g_DefaultFont, 11.25f);
                this.lblCopyright.Font = new Font(SSCommon.g_DefaultFont, 11.25f);
                this.lblReferenceInput.Font = new Font(SSCommon.g_DefaultFont, 11.25f);
                this.txtSettingData.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.btnClose.Font = new Font(SSCommon.g_DefaultFont, 9);

                //TEXT
                this.lblTitle.Text = SSConstLanguage.LanguageData.VerLblDisplayTitle;
                // lblCopyright gets no text here; SetData builds it from two language entries.
                this.lblVersion.Text = SSConstLanguage.LanguageData.VerLblVersion;
                this.lblReferenceInput.Text = SSConstLanguage.LanguageData.VerLblReferenceInput;
                this.btnClose.Text = SSConstLanguage.LanguageData.DlgCommonBtnClose;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Event

        /// <summary>
        /// <para>btnClose_Click</para>
        /// <para>CloseボタンClickイベント</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                //モーダレスダイアログを閉じます。
                this.Close();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// <para>SetData</para>
        /// <para>DataSet</para>
        /// </summary>
        private void SetData()
        {
            try
            {
                //バージョン情報
                this.lblVersion.Text += "    " + Application.ProductVersion;

                //コピーライト
                this.lblCopyright.Text = SSConstLanguage.LanguageData.VerLblCopyright + Environment.NewLine + SSConstLanguage.LanguageData.VerLblAllRights;

                //Setting
                this.txtSettingData.Multiline = true;
                // The designer's placeholder text is cleared and replaced by three entries joined
                // by Environment.NewLine with no trailing newline, e.g. A, B and C give
                // "A\r\nB\r\nC" on Windows. A null entry adds nothing, but its line break still
                // appears.
                this.txtSettingData.Text = string.Empty;
                this.txtSettingData.Text += MainDataList.SystemData.ConstCampany;
                this.txtSettingData.Text += Environment.NewLine;
                this.txtSettingData.Text += MainDataList.SystemData.CreateCompany;
                this.txtSettingData.Text += Environment.NewLine;
                this.txtSettingData.Text += MainDataList.SystemData.CallCompany;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is non-null only once InitializeComponent has run; the child controls
            // themselves are disposed by the base form through its Controls collection.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppVersion));
            this.txtSettingData = new SupervisionTool.Controls.BaseTextBoxNoEdit();
            this.lblReferenceInput = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.btnClose = new LibIx.Controls.IxButton();
            this.shcTitle = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.SuspendLayout();
            // 
            // txtSettingData
            // 
            this.txtSettingData.InputMask = "";
            this.txtSettingData.KeyName = "";
            this.txtSettingData.Location = new System.Drawing.Point(14, 212);
            this.txtSettingData.Multiline = true;
            this.txtSettingData.Name = "txtSettingData";
            this.txtSettingData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSettingData.ShortcutsEnabled = false;
            this.txtSettingData.Size = new System.Drawing.Size(660, 150);
            this.txtSettingData.TabIndex = 5;
            this.txtSettingData.Text = "設定Data制作\r\n　　XXXX会社\r\n　　電話番号  XX-XXXX-XXXX\r\n　　\r\n施工\r\n　　XXXX会社" +
    "\r\n　　電話番号  XX-XXXX-XXXX";
            this.txtSettingData.WordWrap = false;
            // 
            // lblReferenceInput
            // 
            this.lblReferenceInput.AutoSize = true;
            this.lblReferenceInput.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblReferenceInput.Location = new System.Drawing.Point(12, 187);
            this.lblReferenceInput.Name = "lblReferenceInput";
            this.lblReferenceInput.Size = new System.Drawing.Size(520, 15);
            this.lblReferenceInput.TabIndex = 4;
            this.lblReferenceInput.Text = "●Construction company, company preparing data for monitoring, other contacts";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(15, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(656, 43);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "ﾊﾞｰｼﾞｮﾝ情報";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVersion.Location = new System.Drawing.Point(15, 93);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(658, 20);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "監視ﾂｰﾙ ﾊﾞｰｼﾞｮﾝ    x.x.x.x";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCopyright
            // 
            this.lblCopyright.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCopyright.Location = new System.Drawing.Point(42, 113);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(593, 68);
            this.lblCopyright.TabIndex = 3;
            this.lblCopyright.Text = "Copyright© XXXX-XXXX Valbeto Co.,Ltd.\r\nAll Rights reserved.";
            this.lblCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(576, 385);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(95, 45);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // shcTitle
            // 
            this.shcTitle.Location = new System.Drawing.Point(0, 0);
            this.shcTitle.Margin = new System.Windows.Forms.Padding(0);
            this.shcTitle.Name = "shcTitle";
            this.shcTitle.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shcTitle.Size = new System.Drawing.Size(687, 441);
            this.shcTitle.TabIndex = 0;
            this.shcTitle.TabStop = false;
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(15, 17);
            this.rctTitle.Name = "Rect2";
            this.rctTitle.Size = new System.Drawing.Size(658, 45);
            // 
            // AppVersion
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(687, 441);
            this.Controls.Add(this.txtSettingData);
            this.Controls.Add(this.lblReferenceInput);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.shcTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AppVersion";
            this.Text = "VersionForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// <para>btnClose</para>
        /// <para>Closeボタン</para>
        /// </summary>
        private IxButton btnClose;
        /// <summary>
        /// <para>lblCopyright</para>
        /// <para>copyRightラベル</para>
        /// </summary>
        private System.Windows.Forms.Label lblCopyright;
        /// <summary>
        /// <para>lblVersion</para>
        /// <para>バージョンラベル</para>
        /// </summary>
        private System.Windows.Forms.Label lblVersion;
        /// <summary>
        /// rctTitle is drawn inside shcTitle, which covers the whole client area, as the orange
        /// frame around lblTitle.
        /// </summary>
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shcTitle;
        /// <summary>
        /// <para>lblTitle</para>
        /// <para>タイトルラベル</para>
        /// </summary>
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// <para>IContainer</para>
        /// <para>コンポーネント</para>
        /// </summary>
        private IContainer components;
        /// <summary>
        /// <para>lblReferenceInput</para>
        /// <para>参考情報入力のみラベル</para>
        /// </summary>
        private System.Windows.Forms.Label lblReferenceInput;
        /// <summary>
        /// <para>設定DataTextBox</para>
        /// </summary>
        private BaseTextBoxNoEdit txtSettingData;
        #endregion
    }
}
