/*
 * Runs the main window's menus, screen switching, closing and automatic watch threads. CreateMenu
 * builds the menu bar from SSConst keys and wires every item to MenuBar_Click.
 * ChangeLanguage_MenuBar loads captions into MainDataList.MainMenuItems, which SetMenuText applies
 * to the menu bar and the tray menu. Menu clicks route by item name to ChildDisplay_Do,
 * CheckChildDisplay or SystemClose, and m_eDisplayWindow records the shown screen so a language
 * change can rebuild it. Closing goes through FormClosing, which stops watching before saving
 * settings, and each automatic watch thread loops on Win32 events, running one watch per timer
 * signal until its close event is set.
 */
using System.Security.Principal;
using System.Net.Sockets;
using System.Windows.Forms;
using SupervisionTool.Forms;
using SupervisionTool.Dialogs;
using Renci.SshNet;
using Renci.SshNet.Common;
using Renci.SshNet.Security;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml;
using LibIx;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;

namespace SupervisionTool.Displays
{
    public partial class Parent : ParentDisplay
    {
        /// <summary>
        /// Four delegate types share the same signature of a message type and a text, one for the
        /// line watch messages, one for the trouble watch messages and one for each kind's finish
        /// message.
        /// </summary>
        private delegate void ShowLineWatchDelegate(MessageType msgType, string strMessage);
        private delegate void ShowLineWatchFinishDelegate(MessageType msgType, string strMessage);
        private delegate void ShowTroubleWatchDelegate(MessageType msgType, string strMessage);
        private delegate void ShowTroubleWatchFinishDelegate(MessageType msgType, string strMessage);

        /// <summary>フォームを閉じる処理（UIスレッドで実行する）</summary>
        private delegate void EndFormDelegate();

        /// <summary>メッセージフォームを閉じる処理（UIスレッドで実行する）</summary>
        private delegate void EndMsgFormDelegate();

        /// <summary>子画面切替処理（UIスレッドで実行する）</summary>
        private delegate void ChangeChildDisplayDelegate(int iChildDisplay);

        /// <summary>終了の種別</summary>
        private enum CloseMode
        {
            /// <summary>×ボタン等、画面から閉じた</summary>
            NONE = 0,
            /// <summary>SystemClose（メニューの終了、ログインの終了）</summary>
            SYSTEM_CLOSE,
        }

        /// <summary>表示中の子画面の種別</summary>
        private enum DISPLAY_WINDOW
        {
            /// <summary>子画面なし</summary>
            NONE = 0,
            /// <summary>異常監視画面</summary>
            ABNORMAL_OVERWATCH,
            /// <summary>アドレス帳画面</summary>
            ADDRESS_CREATE,
            /// <summary>環境設定画面</summary>
            ENGINEERING,
            /// <summary>異常記録画面</summary>
            ABNORMAL_RECORD,
            /// <summary>映像ファイル画面</summary>
            VIDEO_FILE,
        }

        /// <summary>strLineAbnormalNode の排他用</summary>
        private readonly object m_lockLineAbnormalNodeObject = new object();

        /// <summary>strTroubleAbnormalNode の排他用</summary>
        private readonly object m_lockTroubleAbnormalNodeObject = new object();

        /// <summary>TroubleAbnormalList への追加と機器障害メールの排他用</summary>
        private readonly object m_lockAddTroubleDataObject = new object();

        /// <summary>LineAbnormalList への追加と回線故障メールの排他用</summary>
        private readonly object m_lockAddLineDataObject = new object();

        /// <summary>メニューバーの言語項目名の接頭辞（"LANGUAGE_" + 言語略称、Tag に言語番号）</summary>
        private const string MENU_LANGUAGE_ITEM = SSConst.MENU_LANGUAGE + "_";

        /// <summary>
        /// メニューバーを作成する（SSConst の MENU_* を項目名とし、文言は ChangeLanguage_MenuBar が設定する）
        /// </summary>
        private void CreateMenu()
        {
            // Clearing first lets CreateMenu run again without doubling every item.
            msMenu.Items.Clear();
            ToolStripMenuItem file = AddMenuItem(msMenu.Items, SSConst.MENU_FILE, null);
            AddMenuItem(file.DropDownItems, SSConst.MENU_FILE_NEW, SSCommon.g_ImgAddressAdd);
            AddMenuItem(file.DropDownItems, SSConst.MENU_FILE_NOTIFICATION_AREA, SSCommon.g_ImgNotificationArea);
            AddMenuItem(file.DropDownItems, SSConst.MENU_FILE_EXIT, null);
            ToolStripMenuItem edit = AddMenuItem(msMenu.Items, SSConst.MENU_EDIT, null);
            AddMenuItem(edit.DropDownItems, SSConst.MENU_EDIT_ENVIRONMENT, SSCommon.g_ImgEnvironmentSet);
            AddMenuItem(edit.DropDownItems, SSConst.MENU_EDIT_SETTING, SSCommon.g_ImgAppSet);
            AddMenuItem(edit.DropDownItems, SSConst.MENU_EDIT_MAIL, SSCommon.g_ImgMailSet);
            ToolStripMenuItem language = AddMenuItem(msMenu.Items, SSConst.MENU_LANGUAGE, null);
            // One item per LanguageDic entry. Its name is MENU_LANGUAGE_ITEM plus the
            // abbreviation, so the caption XML can key it, and its Tag holds the language number
            // that SetMenuText checks and MenuBar_Click passes on. For abbreviation "EN" the name
            // is MENU_LANGUAGE_ITEM + "EN".
            foreach (IxgConsts.LanguageInfo info in IxgConsts.LanguageDic.Values)
            {
                AddMenuItem(language.DropDownItems, MENU_LANGUAGE_ITEM + info.Abbreviation, null).Tag = info.No;
            }
            ToolStripMenuItem tool = AddMenuItem(msMenu.Items, SSConst.MENU_TOOL, null);
            AddMenuItem(tool.DropDownItems, SSConst.MENU_TOOL_MONI, SSCommon.g_ImgWarWatch);
            AddMenuItem(tool.DropDownItems, SSConst.MENU_TOOL_HIS, SSCommon.g_ImgWarLog);
            AddMenuItem(tool.DropDownItems, SSConst.MENU_TOOL_VIDEOFILE, SSCommon.g_ImgVideoFileDownload);
            ToolStripMenuItem help = AddMenuItem(msMenu.Items, SSConst.MENU_HELP, null);
            AddMenuItem(help.DropDownItems, SSConst.MENU_HELP_VER, SSCommon.g_ImgVersion);
            // Texts are set only after all items exist, so the recursive SetMenuText reaches each
            // of them.
            ChangeLanguage_MenuBar();
        }

        /// <summary>
        /// メニュー項目を追加する
        /// </summary>
        private ToolStripMenuItem AddMenuItem(ToolStripItemCollection items, string strName, Image image)
        {
            // Name is set to the key because MenuBar_Click switches on Name and SetMenuText looks
            // captions up by Name. Until captions load, the key itself is the shown text.
            ToolStripMenuItem item = new ToolStripMenuItem(strName, image) { Name = strName };
            // Parent menus get the handler too. Their Tag is null, so their clicks fall through
            // the default case and do nothing.
            item.Click += MenuBar_Click;
            items.Add(item);
            return item;
        }

        /// <summary>
        /// メニューバーと通知領域メニューの文言を Config\IxgSMenuBarCaption_{言語}.xml から設定する
        /// （&lt;MENU KEYNAME="項目名" TEXT="文言" /&gt;、読んだ文言は MainDataList.MainMenuItems に置く）
        /// </summary>
        public void ChangeLanguage_MenuBar()
        {
            string strFile = Application.StartupPath + SSConst.CONFIG_DIRECTORY + SSCommon.g_FileMenuBar;
            // With no caption file the method only logs. MainMenuItems and every menu text keep
            // their previous values.
            if (!File.Exists(strFile))
            {
                SSCommon.WriteLog("Error::Parent::" + MethodBase.GetCurrentMethod().Name + "::FileNotFound=[" + strFile + "]");
                return;
            }
            // Only after the file is known to exist is the dictionary emptied. Items whose key is
            // absent from the new file then keep their old text, because SetMenuText only writes
            // found keys.
            MainDataList.MainMenuItems.Clear();
            using (XmlReader xr = XmlReader.Create(strFile))
            {
                while (xr.Read())
                {
                    if (xr.NodeType == XmlNodeType.Element && xr.LocalName == "MENU")
                    {
                        // The indexer overwrites, so if a KEYNAME appears twice the last TEXT
                        // wins.
                        MainDataList.MainMenuItems[xr.GetAttribute("KEYNAME")] = xr.GetAttribute("TEXT");
                    }
                }
            }
            msMenu.Font = new Font(SSCommon.g_DefaultFont, 9f);
            SetMenuText(msMenu.Items);
            // The tray menu is filled from the same dictionary, so its item names must match
            // KEYNAME values in the same file.
            InitializeContextMenuFontAndText();
        }

        /// <summary>
        /// メニュー項目（下位項目を含む）に文言を設定し、表示言語の項目にチェックを付ける
        /// </summary>
        private void SetMenuText(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                // Items without a caption entry keep whatever text they already had.
                if (MainDataList.MainMenuItems.TryGetValue(item.Name, out string strText))
                {
                    item.Text = strText;
                }
                if (item is ToolStripMenuItem menuItem)
                {
                    // The static Equals compares the Tag and the display language by value
                    // equality, so the two must be of the same type to match. Items without a Tag
                    // are always left unchecked. With Tag "1" and display language "1", the item
                    // is checked.
                    menuItem.Checked = menuItem.Tag != null && Equals(menuItem.Tag, LanguageCommon.g_DisplayLanguage);
                    // Sub-items are handled by recursion, so the whole tree is updated from the
                    // top collection.
                    SetMenuText(menuItem.DropDownItems);
                }
            }
        }

        /// <summary>
        /// 通知領域アイコンとそのメニューのフォントと文言を設定する
        /// </summary>
        private void InitializeContextMenuFontAndText()
        {
            contextMenuStrip1.Font = new Font(SSCommon.g_DefaultFont, 9f);
            SetMenuText(contextMenuStrip1.Items);
            string strCaption = SSConstLanguage.LanguageData.CmnMessageCaption;
            // NotifyIcon.Text accepts at most 63 characters.
            notifyIcon1.Text = strCaption.Length > 63 ? strCaption.Substring(0, 63) : strCaption;
        }

        /// <summary>
        /// メニューバーの項目の処理
        /// </summary>
        private void MenuBar_Click(object sender, EventArgs e)
        {
            try
            {
                // Every item built by AddMenuItem uses this handler, and all of them are
                // ToolStripMenuItems, so the cast holds for them.
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                switch (item.Name)
                {
                    case SSConst.MENU_FILE_NEW:
                        Parent_NewShow();
                        break;
                    case SSConst.MENU_FILE_NOTIFICATION_AREA:
                        ChildDisplay_Do(SSConst.BACKGROUND_START);
                        break;
                    case SSConst.MENU_FILE_EXIT:
                        SystemClose();
                        break;
                    case SSConst.MENU_EDIT_ENVIRONMENT:
                        CheckChildDisplay(SSConst.ENGINEERING);
                        break;
                    case SSConst.MENU_EDIT_SETTING:
                        // The settings dialog is modal, and using disposes it once it closes.
                        using (SupervisionToolSetting setting = new SupervisionToolSetting())
                        {
                            setting.ShowDialog(this);
                        }
                        break;
                    case SSConst.MENU_EDIT_MAIL:
                        // The mail settings are part of the environment screen: it is opened and
                        // scrolled to its mail panel.
                        CheckChildDisplay(SSConst.ENGINEERING);
                        // Find searches nested controls by name. If no control named plMailSetting
                        // exists, the environment screen is simply shown without scrolling.
                        Control[] mailPanel = m_PersonalForm.Controls.Find("plMailSetting", true);
                        if (mailPanel.Length > 0)
                        {
                            m_PersonalForm.ScrollControlIntoView(mailPanel[0]);
                        }
                        break;
                    case SSConst.MENU_TOOL_MONI:
                        CheckChildDisplay(SSConst.MAIN_RETURN);
                        break;
                    case SSConst.MENU_TOOL_HIS:
                        CheckChildDisplay(SSConst.ABNORMAL_RECORD);
                        break;
                    case SSConst.MENU_TOOL_VIDEOFILE:
                        CheckChildDisplay(SSConst.TERNUM_SELECT);
                        break;
                    case SSConst.MENU_HELP_VER:
                        // The version dialog is modeless (AppVersion closes itself).
                        new AppVersion().Show(this);
                        break;
                    default:
                        // Language items have no case of their own and land here. Only a string
                        // Tag leads to a language change.
                        if (item.Tag is string strLanguage)
                        {
                            ChangeDisplayLanguage(strLanguage);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and shown to the user so they do not escape the menu's event
                // handler.
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                SSCommon.MessageError(ex.Message);
            }
        }

        /// <summary>
        /// 表示言語を切り替えて保存し、メニュー、タイトル、表示中の画面の文言を入れ替える
        /// </summary>
        /// <param name="strLanguage">言語番号（IxgConsts.LanguageDic のキー）</param>
        private void ChangeDisplayLanguage(string strLanguage)
        {
            // The new language is set globally, stored in the settings data and written to the
            // settings file before ChangeLanguage re-texts this form. The title is then read from
            // the language data as it stands after the switch.
            LanguageCommon.g_DisplayLanguage = strLanguage;
            MainDataList.SupervisionData.strLanguage = strLanguage;
            SSCommon.WriteSupervisionToolSettingFile();
            LanguageCommon.ChangeLanguage(this);
            Text = SSConstLanguage.LanguageData.CmnMessageCaption;
            // The screens set their captions when they are built, so the shown one is built again.
            switch (m_eDisplayWindow)
            {
                case DISPLAY_WINDOW.ABNORMAL_OVERWATCH:
                    ChildDisplay_Do(SSConst.MAIN_RETURN);
                    break;
                case DISPLAY_WINDOW.ADDRESS_CREATE:
                    ChildDisplay_Do(SSConst.ADDRESS);
                    break;
                case DISPLAY_WINDOW.ENGINEERING:
                    ChildDisplay_Do(SSConst.ENGINEERING);
                    break;
                case DISPLAY_WINDOW.ABNORMAL_RECORD:
                    ChildDisplay_Do(SSConst.ABNORMAL_RECORD);
                    break;
                case DISPLAY_WINDOW.VIDEO_FILE:
                    ChildDisplay_Do(SSConst.TERNUM_SELECT);
                    break;
            }
        }

        /// <summary>
        /// 通知領域メニューの処理：ログイン（未ログイン時）の後、画面を表示して選んだ子画面に切り替える
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int iChildDisplay;
                // The tray menu items are matched by their Name, not by the shown text.
                switch (((ToolStripItem)sender).Name)
                {
                    // Exit closes at once, without the login that the other entries go through.
                    case SSConst.TOOL_STRIP_MENU_FINISH:
                        SystemClose();
                        return;
                    case SSConst.TOOL_STRIP_MENU_ABNORMAL_HISTORY:
                        iChildDisplay = SSConst.ABNORMAL_RECORD;
                        break;
                    case SSConst.TOOL_STRIP_MENU_ENGINEERING:
                        iChildDisplay = SSConst.ENGINEERING;
                        break;
                    case SSConst.TOOL_STRIP_MENU_ADDRESS_CREATE:
                        iChildDisplay = SSConst.ADDRESS;
                        break;
                    case SSConst.TOOL_STRIP_MENU_VIDEOFILE:
                        iChildDisplay = SSConst.TERNUM_SELECT;
                        break;
                    // Any other tray item, such as the one for opening the window, leads to the
                    // monitoring screen.
                    default:
                        iChildDisplay = SSConst.MAIN_RETURN;
                        break;
                }
                // Parent_ShownAgain asks for the login when needed and shows the window with the
                // monitoring screen; the chosen screen then replaces it.
                Parent_ShownAgain(sender, e);
                // The chosen screen is switched to only when the login state is AddressBookExist.
                // Otherwise, or when the monitoring screen was chosen, the window stays as
                // Parent_ShownAgain left it.
                if (SSCommon.LoginStatus.AddressBookExist == SSCommon.g_LoginCondition && SSConst.MAIN_RETURN != iChildDisplay)
                {
                    CheckChildDisplay(iChildDisplay);
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                SSCommon.MessageError(ex.Message);
            }
        }

        /// <summary>
        /// 初回表示：管理者ID・パスワードが未登録ならシステム設定画面で登録させ、その後ログイン画面を表示する
        /// </summary>
        private void Parent_Shown(object sender, EventArgs e)
        {
            try
            {
                // Registration is asked for if either the administrator ID or the password is
                // empty.
                if (string.IsNullOrEmpty(MainDataList.SupervisionData.strAdminId) || string.IsNullOrEmpty(MainDataList.SupervisionData.strAdminPass))
                {
                    using (SupervisionToolSetting setting = new SupervisionToolSetting())
                    {
                        setting.ShowDialog(this);
                    }
                    // Without an administrator nobody can log in.
                    if (string.IsNullOrEmpty(MainDataList.SupervisionData.strAdminId) || string.IsNullOrEmpty(MainDataList.SupervisionData.strAdminPass))
                    {
                        SystemClose();
                        return;
                    }
                }
                // Setting Logout here makes Parent_ShownAgain go through the login screen.
                SSCommon.g_LoginCondition = SSCommon.LoginStatus.Logout;
                Parent_ShownAgain(sender, e);
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
                SSCommon.MessageError(ex.Message);
            }
        }

        /// <summary>
        /// 終了時：監視を止め、画面の位置とサイズを保存する
        /// </summary>
        private void Parent_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The flag is set before the watches are stopped, so it is already true while
                // StopWatch runs.
                SupervisionFlg.CloseBtnFlag = true;
                StopWatch();
                // Geometry is saved only for a visible window in normal state. A maximized,
                // minimized or tray-hidden window therefore keeps the last normal bounds in the
                // settings.
                if (FormWindowState.Normal == WindowState && Visible)
                {
                    MainDataList.SupervisionData.iMainDispWidth = Width;
                    MainDataList.SupervisionData.iMainDispHeight = Height;
                    MainDataList.SupervisionData.iMainDispX = Location.X;
                    MainDataList.SupervisionData.iMainDispY = Location.Y;
                }
                // The settings file is written even when the geometry was not updated.
                SSCommon.WriteSupervisionToolSettingFile();
            }
            catch (Exception ex)
            {
                // Errors while closing are only logged, with no message box, and the close goes
                // on.
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
        }

        /// <summary>
        /// 終了後：通知領域のアイコンを消す
        /// </summary>
        private void Parent_Closed(object sender, FormClosedEventArgs e)
        {
            // The tray icon is hidden so it does not stay in the notification area after the form
            // is gone.
            notifyIcon1.Visible = false;
            SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::CloseMode=[" + m_CloseMode + "]");
        }

        /// <summary>
        /// 監視を止める。監視中なら、StopAbnormalOverWatch が表示する待機画面を閉じるスレッドを先に起こす。
        /// </summary>
        private void StopWatch()
        {
            // The helper thread is started only if the line watch or the trouble watch is in START
            // state.
            if (SupervisionFlg.THREAD_STATUS.START == SupervisionFlg.LineThreadStatus || SupervisionFlg.THREAD_STATUS.START == SupervisionFlg.TroubleThreadStatus)
            {
                // The closing thread is started before StopAbnormalOverWatch, which shows the
                // waiting screen, so that this screen can be closed once stopping ends. As a
                // background thread it does not keep the process alive.
                Thread closeThread = new Thread(StopAbnormalOverWatchCloseThread);
                closeThread.IsBackground = true;
                closeThread.Start();
            }
            StopAbnormalOverWatch();
        }

        /// <summary>
        /// The size at the start of a drag is stored so that ResizeEnd can tell a resize from a
        /// move.
        /// </summary>
        private void Parent_ResizeBegin(object sender, EventArgs e)
        {
            m_Width = Width;
            m_Height = Height;
        }

        private void Parent_ResizeEnd(object sender, EventArgs e)
        {
            // ResizeEnd is also raised after the window is only moved. Comparing against the
            // stored size skips the child resize in that case.
            if (m_Width != Width || m_Height != Height)
            {
                ResizeChildDisplay();
            }
        }

        /// <summary>
        /// 最大化・元に戻す（ResizeBegin/End の起きない変更）の時に子画面のサイズを合わせる
        /// </summary>
        private void Parent_SizeChanged(object sender, EventArgs e)
        {
            // SizeChanged fires on every size step. Only a change of window state is handled here,
            // and drag resizes are left to ResizeEnd.
            if (m_WindowState != WindowState)
            {
                m_WindowState = WindowState;
                // When minimized, no resize is done, since the small minimized size would shrink
                // the child screen too.
                if (FormWindowState.Minimized != WindowState)
                {
                    ResizeChildDisplay();
                }
            }
        }

        /// <summary>
        /// 子画面のサイズを画面サイズから求め、表示中の子画面に渡す
        /// </summary>
        private void ResizeChildDisplay()
        {
            // The child size is the window size less a fixed margin. If the window is 1200x800 and
            // m_ChildDisplaySizeDiff is 20x100, the child gets 1180x700.
            m_ChildDisplaySize.Width = Width - m_ChildDisplaySizeDiff.Width;
            m_ChildDisplaySize.Height = Height - m_ChildDisplaySizeDiff.Height;
            // The size is still kept in m_ChildDisplaySize when no child screen is shown, since
            // CloseMdiChildren sets m_PersonalForm to null.
            if (m_PersonalForm != null)
            {
                m_PersonalForm.ChangeWindowSize(m_ChildDisplaySize);
            }
        }

        /// <summary>
        /// 子画面の切替（SSConst の画面コード 1～14）
        /// </summary>
        private void ChildDisplay_Do(int iChildDisplay)
        {
            SSCommon.WriteLog("Debug::Parent::" + MethodBase.GetCurrentMethod().Name + "::iChildDisplay=[" + iChildDisplay + "]");
            // Pairs of codes share a screen. A code without a case does nothing apart from the
            // debug log.
            switch (iChildDisplay)
            {
                case SSConst.MAIN_RETURN:
                    // The false argument marks the plain monitoring screen, while the manual start
                    // cases below pass true.
                    SwitchShowChildForm(new AbnormalOverwatch(false));
                    break;
                case SSConst.MANUALLINE_START:
                case SSConst.MANUALTROUBLE_START:
                    // The argument is true for a manual line watch and false for a manual trouble
                    // watch. The screen changes only if StartManualWatch returns true.
                    if (StartManualWatch(SSConst.MANUALLINE_START == iChildDisplay))
                    {
                        SwitchShowChildForm(new AbnormalOverwatch(true));
                    }
                    break;
                case SSConst.ADDRESS_CREATE:
                case SSConst.ADDRESS:
                    SwitchShowChildForm(new AddressCreate(true, true, true));
                    break;
                case SSConst.ENGINEERING_SET:
                case SSConst.ENGINEERING:
                    SwitchShowChildForm(new Engineering(true, true));
                    break;
                case SSConst.SYSTEM_CLOSE:
                    SystemClose();
                    break;
                case SSConst.VIDEODOWNLOAD_NEXT:
                case SSConst.TERNUM_SELECT:
                    SwitchShowChildForm(new VideoFileDownload());
                    break;
                case SSConst.BACKGROUND_START:
                    // To the notification area: the window is hidden until the tray icon is used.
                    SupervisionFlg.Background = true;
                    // The taskbar button is hidden along with the window, so only the tray icon is
                    // left.
                    ShowInTaskbar = false;
                    Visible = false;
                    break;
                case SSConst.ABNORMAL_RECORD:
                    SwitchShowChildForm(new AbnormalRecord());
                    break;
                case SSConst.ABNORMAL_STOP:
                    // Stopping the watch leaves the current child screen in place.
                    StopWatch();
                    break;
                case SSConst.ABNORMAL_AGAIN:
                    RestartAutomaticWatch();
                    break;
            }
        }

        /// <summary>
        /// システムを終了する（FormClosing で監視停止と画面位置の保存を行う）
        /// </summary>
        private void SystemClose()
        {
            // The mode is recorded so Parent_Closed can log how the form was closed. Stopping the
            // watch and saving the settings happen in Parent_FormClosing, which Close raises.
            m_CloseMode = CloseMode.SYSTEM_CLOSE;
            m_bClose = true;
            Close();
        }

        /// <summary>
        /// 共通メッセージフォーム（SSCommon.g_MsgForm）を閉じる（UIスレッドで実行する）
        /// </summary>
        private void EndThreadForm()
        {
            // The null check and the reset to null make a second call do nothing.
            if (SSCommon.g_MsgForm != null)
            {
                SSCommon.g_MsgForm.Close();
                SSCommon.g_MsgForm = null;
            }
        }

        /// <summary>
        /// 表示中の子画面をすべて閉じる
        /// </summary>
        private void CloseMdiChildren()
        {
            // MdiChildren returns a new array, so closing and disposing children inside the loop
            // does not disturb the iteration.
            foreach (Form child in MdiChildren)
            {
                child.Close();
                child.Dispose();
            }
            // These are cleared so ResizeChildDisplay and ChangeDisplayLanguage see that no child
            // screen is shown.
            m_PersonalForm = null;
            m_eDisplayWindow = DISPLAY_WINDOW.NONE;
        }

        /// <summary>
        /// 表示中の子画面の種別を記録する
        /// </summary>
        private void SetDisplayWindowType(ChildDisplay tcForm)
        {
            // A form of any other type leaves m_eDisplayWindow unchanged.
            if (tcForm is AbnormalOverwatch)
            {
                m_eDisplayWindow = DISPLAY_WINDOW.ABNORMAL_OVERWATCH;
            }
            else if (tcForm is AddressCreate)
            {
                m_eDisplayWindow = DISPLAY_WINDOW.ADDRESS_CREATE;
            }
            else if (tcForm is Engineering)
            {
                m_eDisplayWindow = DISPLAY_WINDOW.ENGINEERING;
            }
            else if (tcForm is AbnormalRecord)
            {
                m_eDisplayWindow = DISPLAY_WINDOW.ABNORMAL_RECORD;
            }
            else if (tcForm is VideoFileDownload)
            {
                m_eDisplayWindow = DISPLAY_WINDOW.VIDEO_FILE;
            }
        }

        /// <summary>
        /// 回線故障常時監視スレッド：環境設定の回線故障監視の予定で m_timerLine を掛け、その時刻ごとに監視を1回行う
        /// </summary>
        private void LineAutomaticTread()
        {
            // This is only a thread entry point that fixes the kind to line watching.
            AutomaticWatchThread(true);
        }

        /// <summary>
        /// 機器障害常時監視スレッド：環境設定の機器障害監視の予定で m_timerTrouble を掛け、その時刻ごとに監視を1回行う
        /// </summary>
        private void TroubleAutomaticThread()
        {
            // This is only a thread entry point that fixes the kind to trouble watching.
            AutomaticWatchThread(false);
        }

        /// <summary>
        /// 常時監視スレッド：環境設定の予定（時刻指定・周期）で m_timerLine / m_timerTrouble を掛け、その時刻ごとに監視を1回行う
        /// （手動監視の最中の時刻は見送る）。g_hLineAutoCloseEvent / g_hTroubleAutoCloseEvent（StopAbnormalOverWatch /
        /// StopAutomaticOverWatch）で終わる。
        /// </summary>
        /// <param name="bLine">true:回線故障監視 / false:機器障害監視</param>
        private void AutomaticWatchThread(bool bLine)
        {
            // The timer is chosen outside the try block so that the finally block can always stop
            // it.
            System.Timers.Timer timer = bLine ? m_timerLine : m_timerTrouble;
            try
            {
                IntPtr hTimerEvent = bLine ? m_hLineTimerEvent : m_hTroubleTimerEvent;
                // Order matters here. Index 0 is the close event and index 1 is the timer event.
                // When both are set, WaitForMultipleObjects reports the lowest index, so closing
                // wins.
                IntPtr[] handles = { bLine ? SSCommon.g_hLineAutoCloseEvent : SSCommon.g_hTroubleAutoCloseEvent, hTimerEvent };
                int iError;
                // The timer event is reset before the first wait so that a signal left from an
                // earlier run does not start a watch at once.
                Win32Api.ResetEvent(hTimerEvent, out iError);
                while (true)
                {
                    // The interval is worked out again on each pass, so the next wait follows the
                    // current schedule settings.
                    timer.Interval = GetAutomaticWatchInterval(bLine);
                    timer.Start();
                    // Any result other than 1 ends the thread: the close event at index 0, a
                    // failure, or an abandoned wait.
                    if (1 != Win32Api.WaitForMultipleObjects(handles, false, WAIT_INFINITE, out iError))
                    {
                        break;
                    }
                    // If a watch of the same kind, such as a manual one, is still running, this
                    // scheduled time is skipped and the loop waits for the next one.
                    if (SupervisionFlg.THREAD_STATUS.START == GetWatchStatus(bLine))
                    {
                        SSCommon.WriteLog("Info::Parent::" + MethodBase.GetCurrentMethod().Name + "::Line=[" + bLine + "] ThreadStatus=[START] Skip");
                        continue;
                    }
                    // START is set before OverWatch runs, so a timer signal or a manual start
                    // arriving meanwhile sees the watch as busy.
                    SetWatchStatus(bLine, SupervisionFlg.THREAD_STATUS.START);
                    OverWatch(bLine, true);
                }
            }
            catch (Exception ex)
            {
                SSCommon.WriteLog("Exception::Parent::" + MethodBase.GetCurrentMethod().Name + "::" + ex);
            }
            finally
            {
                // The timer is stopped in finally so it does not keep firing after the thread
                // ends, even after an exception.
                timer.Stop();
            }
        }
    }
}
