namespace SupervisionTool.Displays
{
    public partial class Parent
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
            // Mono's NotifyIcon(IContainer) does not add itself to the container: disposed here so that
            // its finalizer does not remove a still shown tray icon after the display has closed.
            if (disposing && (notifyIcon1 != null))
            {
                notifyIcon1.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// The size and location are not set here: InitializeSystem has already applied the saved ones.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.TopPicture = new System.Windows.Forms.PictureBox();
            this.TopPictureR = new System.Windows.Forms.PictureBox();
            this.msMenu = new System.Windows.Forms.MenuStrip();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AbnormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AbnormalHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddressCreateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EngineeringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.VideoFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FinishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TopPanel.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopPicture
            // 
            this.TopPicture.Dock = System.Windows.Forms.DockStyle.Left;
            this.TopPicture.Image = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath + Commons.SSConst.SYSTEM_ICON, 32, 32).ToBitmap();
            this.TopPicture.Name = "TopPicture";
            this.TopPicture.Size = new System.Drawing.Size(40, 40);
            this.TopPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.TopPicture.TabStop = false;
            // 
            // TopPictureR
            // 
            // Read through a stream: the file name is handed to the managed file API (Image.FromFile would pass it to GDI+ as is).
            this.TopPictureR.BackgroundImage = new System.Drawing.Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(System.Windows.Forms.Application.StartupPath + Commons.SSConst.TOP_R_IMAGE)));
            this.TopPictureR.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TopPictureR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TopPictureR.Name = "TopPictureR";
            this.TopPictureR.TabStop = false;
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.TopPictureR);
            this.TopPanel.Controls.Add(this.TopPicture);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(1024, 40);
            this.TopPanel.TabIndex = 1;
            // 
            // msMenu (its items are built by CreateMenu)
            // 
            this.msMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.msMenu.Name = "msMenu";
            this.msMenu.TabIndex = 0;
            // 
            // contextMenuStrip1 (texts are set by InitializeContextMenuFontAndText)
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AbnormalToolStripMenuItem,
            this.AbnormalHistoryToolStripMenuItem,
            this.AddressCreateToolStripMenuItem,
            this.EngineeringToolStripMenuItem,
            this.VideoFileToolStripMenuItem,
            this.FinishToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // AbnormalToolStripMenuItem
            // 
            this.AbnormalToolStripMenuItem.Image = Commons.SSCommon.g_ImgWarWatch;
            this.AbnormalToolStripMenuItem.Name = Commons.SSConst.TOOL_STRIP_MENU_ABNORMAL;
            // 
            // AbnormalHistoryToolStripMenuItem
            // 
            this.AbnormalHistoryToolStripMenuItem.Image = Commons.SSCommon.g_ImgWarLog;
            this.AbnormalHistoryToolStripMenuItem.Name = Commons.SSConst.TOOL_STRIP_MENU_ABNORMAL_HISTORY;
            // 
            // AddressCreateToolStripMenuItem
            // 
            this.AddressCreateToolStripMenuItem.Image = Commons.SSCommon.g_ImgAddressAdd;
            this.AddressCreateToolStripMenuItem.Name = Commons.SSConst.TOOL_STRIP_MENU_ADDRESS_CREATE;
            // 
            // EngineeringToolStripMenuItem
            // 
            this.EngineeringToolStripMenuItem.Image = Commons.SSCommon.g_ImgEnvironmentSet;
            this.EngineeringToolStripMenuItem.Name = Commons.SSConst.TOOL_STRIP_MENU_ENGINEERING;
            // 
            // VideoFileToolStripMenuItem
            // 
            this.VideoFileToolStripMenuItem.Image = Commons.SSCommon.g_ImgVideoFileDownload;
            this.VideoFileToolStripMenuItem.Name = Commons.SSConst.TOOL_STRIP_MENU_VIDEOFILE;
            // 
            // FinishToolStripMenuItem
            // 
            this.FinishToolStripMenuItem.Name = Commons.SSConst.TOOL_STRIP_MENU_FINISH;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath + Commons.SSConst.SYSTEM_ICON, 16, 16);
            this.notifyIcon1.Visible = true;
            // 
            // Parent
            // 
            this.Controls.Add(this.TopPanel);
            this.Controls.Add(this.msMenu);
            this.Icon = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath + Commons.SSConst.SYSTEM_ICON);
            this.MainMenuStrip = this.msMenu;
            this.Name = "Parent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopPanel.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
