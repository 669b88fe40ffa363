/*
 * Runs one scenario of the supervision tool in its own process and prints what it observed. Main
 * first replays the program's start steps in Start. Only if that succeeds does it dispatch on the
 * first argument, either to a step method here or to WatchSteps. Each step builds real forms
 * (Parent, Login, SupervisionToolSetting), fills controls found by name through Find, clicks
 * buttons through ClickClosingMessages and writes KEY=VALUE lines with Print. The steps rely on
 * the static state in SSCommon and MainDataList that Start loads, so Start must come first.
 * Several steps replace MainDataList.SupervisionData and reload the settings file to see what a
 * later start would read.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LibAip4.Net.Application;
using LibIx.Commons;
using LibIx.Security;
using NLog.Config;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Dialogs;
using SupervisionTool.Displays;
using SupervisionTool.Transmissions;

namespace ParentSteps
{
    /// <summary>
    /// Runs one step (start, login, settings, language, or a watch step) through the program's classes
    /// after the start steps of Program.Main (without the calendar setup and the single-instance mutex), and
    /// prints what it saw as KEY=VALUE lines. Message boxes are closed as they appear; their text is printed.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Language code returned by SSCommon.SetSystemLanguage in Start. Steps pass it again to
        /// LoadSupervisionToolSettingFile when they reload the settings file.
        /// </summary>
        private static string s_LanguageCode;

        /// <summary>
        /// Windows Forms controls and their message loop need a single-threaded apartment, so the
        /// entry point is marked STAThread.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            // UTF-8 without a byte order mark, so non-ASCII captions such as the Japanese ones of
            // the language step arrive intact and the first key gets no BOM prefix.
            Console.OutputEncoding = new UTF8Encoding(false);
            // Exit code 1 means the setup failed, 2 an unknown step and 0 a finished step, so the
            // caller can tell these apart from the printed lines.
            if (!Start())
                return 1;
            switch (args[0])
            {
                case "start": StepStart(); break;
                case "login": StepLogin(); break;
                case "settings": StepSettings(); break;
                case "language": StepLanguage(); break;
                case "trouble":
                case "auto":
                // The watch steps take two more arguments: the address book file and the SMTP
                // port, parsed as an int.
                case "line": WatchSteps.Run(args[0], args[1], int.Parse(args[2])); break;
                default: return 2;
            }
            return 0;
        }

        /// <summary>The setup of the steps: the start steps of Program.Main (Program.cs:31-123).</summary>
        private static bool Start()
        {
            AppCommon.LoggerInit((Action<LoggingConfiguration>)null);
            // Every later path, including SystemData, the settings XML and the history files, is
            // built from g_ProgramDataPath, so it is set before anything else touches the disk.
            SSCommon.g_ProgramDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), @"Valbeto\Ixg\SupervisionTool");
            SSCommon.HiddenCreateFolder(SSCommon.g_ProgramDataPath);
            MainDataList.SupervisionReadOnly.bWriteLog = true;
            s_LanguageCode = SSCommon.SetSystemLanguage();
            // The language code selects the default font and the message box caption from the
            // per-language dictionaries. A code missing from either dictionary makes the indexer
            // throw here.
            SSCommon.g_DefaultFont = LanguageCommon.LanguageDetailDic[s_LanguageCode].FontName;
            SSConstLanguage.LanguageData.CmnMessageCaption = MessageCommon.FixedMessageDic[s_LanguageCode].WindowTitle;
            // The optional entropy is set before any file is loaded or written, so every load and
            // write in the steps uses the same entropy.
            DPAPIUtil.SetOptionalEntropy(IxCmdEncryptor.GetSupervisionToolOptionalEntropy());
            // Each failing check ends the setup with false, which Main turns into exit code 1.
            if (!SSCommon.IsExistsConfigFiles())
                return false;
            SSCommon.NormalCreateFolder(SSCommon.g_ProgramDataPath + @"\SystemData");
            SSCommon.g_ApplicationPath = Application.StartupPath;
            if (!SSCommon.ReplaceXMLFile())
                return false;
            // The result is the system folder of the last session. The check below treats a null
            // or empty result as no system folder and then skips pruning the history files.
            SSCommon.g_LoadSystemDirectry = SSCommon.LoadSupervisionToolSettingFile(s_LanguageCode);
            SSCommon.LoadSupervisionReadOnlyFile();
            SSCommon.LoadConfigurationDataFile();
            if (!SSCommon.IsLoadFileSystemData())
                return false;
            LanguageCommon.ChangeLanguage(null);
            if (!string.IsNullOrEmpty(SSCommon.g_LoadSystemDirectry))
                SSCommon.DeteleHistoryFile(DateTime.Now.AddMonths(MainDataList.SupervisionReadOnly.iPreviousFileDeletionMonth * -1));
            TermCommunicationOutputLog.GetRequiredCommandInfo(typeof(TransConst));
            // The address file check is the final step, and its result is the result of Start.
            return SSCommon.IsExistsAddressFiles();
        }

        /// <summary>The main window as Program.Main builds it (not shown: showing it opens the login).</summary>
        private static void StepStart()
        {
            using (Parent parent = new Parent())
            {
                Print("TITLE", parent.Text);
                Print("MENU", string.Join("|", parent.MainMenuStrip.Items.Cast<ToolStripItem>().Select(x => x.Text)));
                // Menu items are looked up by their Name, which stays the same in every language,
                // while the printed values are the captions.
                Print("TOOL_MENU", string.Join("|", ((ToolStripMenuItem)parent.MainMenuStrip.Items["TOOL"]).DropDownItems.Cast<ToolStripItem>().Select(x => x.Text)));
                // The tray menu is a private field of Parent, reached by reflection. Renaming that
                // field makes GetField return null and the step fails.
                ContextMenuStrip tray = (ContextMenuStrip)typeof(Parent).GetField("contextMenuStrip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(parent);
                Print("TRAY_MENU", string.Join("|", tray.Items.Cast<ToolStripItem>().Select(x => x.Text)));
                Print("SIZE", parent.Width + "x" + parent.Height);
                // Read after the window is built. Under a fresh data folder no administrator is
                // stored yet.
                Print("ADMIN_ID", MainDataList.SupervisionData.strAdminId);
            }
        }

        /// <summary>The stored (encrypted, read back) administrator, then three login attempts.</summary>
        private static void StepLogin()
        {
            MainDataList.SupervisionData.strAdminId = "admin";
            MainDataList.SupervisionData.strAdminPass = "Secret1";
            // The administrator is written through the program's own writer, then the raw file
            // text is searched for the plain password.
            SSCommon.WriteSupervisionToolSettingFile();
            Print("PLAIN_PASSWORD_IN_FILE", File.ReadAllText(SSCommon.g_ProgramDataPath + @"\SupervisionToolSetting.XML").Contains("Secret1").ToString());
            // A fresh SupervisionToolData before the reload makes the login attempts use only what
            // the file gives back, not what was set in memory.
            MainDataList.SupervisionData = new SupervisionToolData();
            SSCommon.LoadSupervisionToolSettingFile(s_LanguageCode);

            // Each attempt is {key prefix, id, password}. The prefix names the printed keys, so
            // the first attempt prints WRONG_STATE and WRONG_MESSAGE.
            foreach (string[] attempt in new[] { new[] { "WRONG", "admin", "Secret2" }, new[] { "EMPTY", "admin", "" }, new[] { "RIGHT", "admin", "Secret1" } })
            {
                // The state is reset before each attempt so that an accepted attempt cannot carry
                // over into the next one.
                SSCommon.g_LoginCondition = SSCommon.LoginStatus.Logout;
                using (Login login = new Login())
                {
                    // Shown so that PerformClick on its button has an effect.
                    login.Show();
                    Find(login, "txtId").Text = attempt[1];
                    Find(login, "txtPass").Text = attempt[2];
                    // The returned text is that of any box opened by the click. An empty string
                    // means none opened.
                    string message = ClickClosingMessages((Button)Find(login, "btnLogin"), login);
                    Print(attempt[0] + "_STATE", SSCommon.g_LoginCondition.ToString());
                    Print(attempt[0] + "_MESSAGE", message);
                }
            }
        }

        /// <summary>The settings dialog of the first start: a wrong confirmation, then Register; the files are read back.</summary>
        private static void StepSettings()
        {
            // Printed before the dialog opens, giving the stored administrator id at the first
            // start.
            Print("ADMIN_BEFORE", MainDataList.SupervisionData.strAdminId);
            // As at the first start: the main window is built (it loads the combo items), then the dialog opens.
            using (Parent parent = new Parent())
            using (SupervisionToolSetting setting = new SupervisionToolSetting())
            {
                setting.Show();
                Find(setting, "txtAdminId").Text = "admin";
                Find(setting, "txtAdminPass").Text = "Secret1";
                // The confirmation deliberately differs from the password, so the first Register
                // click is refused.
                Find(setting, "txtAdminPassConfirm").Text = "Secret9";
                Find(setting, "txtSysName").Text = "SiteA";
                ComboBox trans = (ComboBox)Find(setting, "cmbTrans");
                // IndexOf yields -1 if IPv6 is not among the items the Parent loaded, and setting
                // -1 clears the selection.
                trans.SelectedIndex = trans.Items.IndexOf("IPv6");
                Find(setting, "txtComp").Text = "Builder";
                Print("MISMATCH_MESSAGE", ClickClosingMessages((Button)Find(setting, "btnRegisterSetting"), setting));
                // Checked right after the refused click to show that a mismatch writes no settings
                // file.
                Print("WRITTEN_AFTER_MISMATCH", File.Exists(SSCommon.g_ProgramDataPath + @"\SupervisionToolSetting.XML").ToString());
                Find(setting, "txtAdminPassConfirm").Text = "Secret1";
                // With the matching confirmation, Register is clicked again. The dialog's disposed
                // state is then printed as CLOSED.
                Print("REGISTER_MESSAGE", ClickClosingMessages((Button)Find(setting, "btnRegisterSetting"), setting));
                Print("CLOSED", setting.IsDisposed.ToString());
            }

            // The next start reads them back.
            MainDataList.SupervisionData = new SupervisionToolData();
            MainDataList.SystemData = new SystemSettingData();
            // g_LoadSystemDirectry must be set from this reload before IsLoadFileSystemData, which
            // reads the system file from that folder.
            SSCommon.g_LoadSystemDirectry = SSCommon.LoadSupervisionToolSettingFile(s_LanguageCode);
            SSCommon.IsLoadFileSystemData();
            Print("ADMIN_ID", MainDataList.SupervisionData.strAdminId);
            Print("ADMIN_PASS", MainDataList.SupervisionData.strAdminPass);
            Print("LAST_SESSION_PATH", MainDataList.SupervisionData.strLastSessionRelativePath);
            // Backslashes become slashes so that Path.GetFileName returns the last folder name
            // even where the backslash is not a path separator.
            Print("SYSTEM_FOLDER", Path.GetFileName(SSCommon.g_LoadSystemDirectry.Replace('\\', '/')));
            Print("SYSTEM_NAME", MainDataList.SystemData.SystemName);
            Print("TRANS_METHOD", MainDataList.SystemData.Transmission);
            Print("CONSTRUCTION_COMPANY", MainDataList.SystemData.ConstCampany);
        }

        /// <summary>The LANGUAGE menu's Japanese item on the main window showing the monitoring screen.</summary>
        private static void StepLanguage()
        {
            using (Parent parent = new Parent())
            {
                // A monitoring screen is opened as an MDI child, so the switch has a child caption
                // to change, which PrintCaptions reads from MdiChildren.
                parent.SwitchShowChildForm(new AbnormalOverwatch(false));
                PrintCaptions("BEFORE", parent);
                ToolStripMenuItem language = (ToolStripMenuItem)parent.MainMenuStrip.Items["LANGUAGE"];
                language.DropDownItems["LANGUAGE_JPN"].PerformClick();
                PrintCaptions("AFTER", parent);
            }
            // Reloading into a fresh SupervisionToolData shows that the menu choice was written to
            // the settings file, not only applied on screen.
            MainDataList.SupervisionData = new SupervisionToolData();
            SSCommon.LoadSupervisionToolSettingFile(s_LanguageCode);
            Print("STORED_LANGUAGE", MainDataList.SupervisionData.strLanguage);
        }

        private static void PrintCaptions(string prefix, Parent parent)
        {
            Print(prefix + "_TITLE", parent.Text);
            Print(prefix + "_FILE_MENU", parent.MainMenuStrip.Items["FILE"].Text);
            // Captions of all MDI children are joined with "|", so a single screen prints just its
            // caption.
            Print(prefix + "_SCREEN", string.Join("|", parent.MdiChildren.Select(x => x.Text)));
            Print(prefix + "_LANGUAGE", LanguageCommon.g_DisplayLanguage);
        }

        /// <summary>Clicks the button; every message box that opens meanwhile is closed, its texts are returned.</summary>
        private static string ClickClosingMessages(Button button, Form form)
        {
            // Texts of several boxes are appended with no separator between them.
            StringBuilder messages = new StringBuilder();
            // A Windows Forms timer ticks on the UI thread, and it still ticks while a message box
            // runs its own modal loop inside PerformClick. Disposing it when the using ends stops
            // any further ticks.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Every open form except the clicked form and the main window is treated as a
                    // message box. ToList copies the set first, because Close changes
                    // Application.OpenForms during the loop.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(x => x != form && !(x is Parent)).ToList())
                    {
                        // The box text is kept in a private field read by reflection. Forms
                        // without that field contribute their caption instead.
                        FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        messages.Append(text != null ? text.GetValue(open) : open.Text);
                        open.Close();
                    }
                };
                timer.Start();
                button.PerformClick();
            }
            return messages.ToString();
        }

        private static Control Find(Form form, string name)
        {
            // Searches all nested controls. Single throws unless exactly one control carries the
            // name.
            return form.Controls.Find(name, true).Single();
        }

        private static void Print(string key, string value)
        {
            // Carriage returns and line feeds are escaped so that each value stays on one output
            // line, keeping the KEY=VALUE output readable line by line.
            Console.WriteLine(key + "=" + (value ?? string.Empty).Replace("\r", "\\r").Replace("\n", "\\n"));
        }
    }
}
