using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Controls;
using SupervisionTool.Displays;

namespace ParentSteps
{
    /// <summary>
    /// The trouble or line watch on the main window (not shown; its handle exists so that the watch's messages
    /// reach it): "trouble BOOK SMTP_PORT" ("line ...") clicks the monitoring screen's manual trouble (line)
    /// watch button and waits for the end; "auto BOOK SMTP_PORT" sets a 1 s cycle trouble watch, waits
    /// for two automatic runs and clicks the finish button. BOOK is a plain address book
    /// (IXGSettingAddressList.txt). Printed: the shown grid rows, the results, the record lines, the popups, the
    /// files of Log_OfUser.
    /// </summary>
    internal static class WatchSteps
    {
        public static void Run(string step, string book, int smtpPort)
        {
            bool bLine = step.StartsWith("line");
            string kind = bLine ? "Line" : "Trouble";
            MainDataList.SystemData.SystemName = "SiteW";
            MainDataList.SystemData.Transmission = SSConst.VALUE_IPV4;
            SSCommon.g_LoadSystemDirectry = SSCommon.g_ProgramDataPath + @"\SystemData\SiteW";
            SSCommon.NormalCreateFolder(SSCommon.g_LoadSystemDirectry);
            File.Copy(book, SSCommon.g_LoadSystemDirectry + @"\IXGSettingAddressList.txt");
            SSCommon.IsExistsAddressFiles();
            ConfigurationData config = MainDataList.ConfigData;
            config.SetValue(ConfigurationData.KEY_FU_POPUP_SHOW, "1");
            config.SetValue(SSConst.KEY_FU_MAIL_SEND, "1");
            config.SetValue(SSConst.KEY_DATA_SMTP_SERVER_NAME, "127.0.0.1");
            config.SetValue(SSConst.KEY_DATA_SMTP_PORT_NO, smtpPort.ToString());
            config.SetValue(SSConst.KEY_DATA_DST_EMAIL_ADDR_1, "ops1@example.com");
            config.SetValue(SSConst.KEY_DATA_DST_EMAIL_ADMIN_ADDR, "admin@example.com");
            if (step == "auto")
            {
                config.TroubleWatchType = ConfigurationData.WATCH_TYPE_CYCLE;
                config.SetValue(SSConst.KEY_WO_CYCLE_TIMER + "2", "1000");
            }
            // as after the login: the window is not in the tray
            SupervisionFlg.Background = false;
            // one terminal after the other, in the order of the book
            MainDataList.SupervisionReadOnly.iTroubleWatchThreadCount = 1;
            MainDataList.SupervisionReadOnly.iLineWatchThreadCount = 1;
            List<string> popups = new List<string>();
            string recordFile = bLine ? SSCommon.CreateLineOverWatchRecordFileName(DateTime.Now) : SSCommon.CreateTroubleOverWatchRecordFileName(DateTime.Now);

            // an error box (such as that of a terminal whose check failed) is answered as it opens
            System.Windows.Forms.Timer boxCloser = new System.Windows.Forms.Timer { Interval = 100 };
            boxCloser.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList().ForEach(x => x.DialogResult = DialogResult.OK);
            boxCloser.Start();
            using (Parent parent = new Parent())
            {
                IntPtr handle = parent.Handle;
                parent.SwitchShowChildForm(new AbnormalOverwatch(false));
                AbnormalOverwatch screen = (AbnormalOverwatch)parent.MdiChildren.Single();
                if (step == "auto")
                {
                    Pump(popups, 30000, () => RecordLines(recordFile).Count(x => x.Split(new[] { "&&&" }, StringSplitOptions.None)[1] == "B") >= 2 * MainDataList.TerminalList.Count);
                    Thread first = Field<Thread>(parent, "m_Thread" + kind + "Automatic");
                    Print("AUTO_THREAD_ALIVE", first.IsAlive.ToString());
                    // finish: the watches stop (ABNORMAL_STOP) and the automatic one starts again (ABNORMAL_AGAIN)
                    Click(screen, "btnManual" + kind + "WatchFinish");
                    Pump(popups, 10000, () => Field<Thread>(parent, "m_Thread" + kind + "Automatic") != first);
                    Thread again = Field<Thread>(parent, "m_Thread" + kind + "Automatic");
                    Print("FIRST_AUTO_THREAD_ENDED", (!first.IsAlive).ToString());
                    Print("AUTO_THREAD_STARTED_AGAIN", (again != null && again != first && again.IsAlive).ToString());
                }
                else
                {
                    Click(screen, "btnManual" + kind + "Watch");
                    Pump(popups, 60000, () => SupervisionFlg.THREAD_STATUS.END == (bLine ? SupervisionFlg.LineThreadStatus : SupervisionFlg.TroubleThreadStatus));
                    // the end message comes through the message thread
                    Pump(popups, 3000, () => popups.Any(x => x.Contains(bLine ? MessageCommon.MsgOverWatchLineManualFinish : MessageCommon.MsgOverWatchTroubleManualFinish)));
                }
                Thread mail = Field<Thread>(parent, "m_ThreadMail" + kind);
                Print("MAIL_SENT", (mail != null && mail.Join(30000)).ToString());

                screen = (AbnormalOverwatch)parent.MdiChildren.Single();
                BaseGrid grid = Field<BaseGrid>(screen, bLine ? "grdLine" : "grdTerminal");
                for (int row = 2; row < grid.Rows.Count; row++)
                {
                    if (grid.Rows[row].Visible)
                        Print("ROW" + (row - 1), string.Join("|", Enumerable.Range(0, grid.Cols.Count).Select(col => Convert.ToString(grid[row, col]))));
                }
                foreach (var result in parent.GetAbnormalList(bLine))
                {
                    Print("RESULT " + result.Key, result.Value.Success + "|" + result.Value.ResultType);
                }
            }
            List<string> records = RecordLines(recordFile);
            for (int i = 0; i < records.Count; i++)
            {
                Print("RECORD" + (i + 1), records[i]);
            }
            for (int i = 0; i < popups.Count; i++)
            {
                Print("POPUP" + (i + 1), popups[i]);
            }
            string logDir = SSCommon.g_LoadSystemDirectry + @"\Log_OfUser";
            if (Directory.Exists(logDir))
            {
                foreach (string file in Directory.GetFiles(logDir, "*", SearchOption.AllDirectories).OrderBy(x => x))
                {
                    string name = file.Substring(logDir.Length + 1).Replace('\\', '/');
                    Print("LOG_OF_USER " + name, name.EndsWith(".gz") ? "(gzip)" : File.ReadAllText(file));
                }
            }
        }

        private static List<string> RecordLines(string file)
        {
            return File.Exists(file) ? File.ReadAllLines(file, SSCommon.g_FileFormatEncoding).ToList() : new List<string>();
        }

        /// <summary>
        /// Runs the message loop until the condition holds or the time is over; keeps the last text of each
        /// watch popup and closes a popup (its OK button) once it holds an end message, as a user would.
        /// </summary>
        private static void Pump(List<string> popups, int timeoutMs, Func<bool> done)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end && !done())
            {
                Application.DoEvents();
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    Control[] text = form.Controls.Find("txtMessage", false);
                    if (text.Length == 1)
                    {
                        if (form.Tag == null)
                        {
                            form.Tag = popups.Count;
                            popups.Add(string.Empty);
                        }
                        popups[(int)form.Tag] = text[0].Text;
                        if (new[] { MessageCommon.MsgOverWatchTroubleManualFinish, MessageCommon.MsgOverWatchTroubleAutomaticFinish, MessageCommon.MsgOverWatchLineManualFinish, MessageCommon.MsgOverWatchLineAutomaticFinish }
                            .Any(x => text[0].Text.Contains(x)))
                        {
                            form.AcceptButton.PerformClick();
                        }
                    }
                }
                Thread.Sleep(20);
            }
        }

        /// <summary>The button's click (the window is not shown, so PerformClick would do nothing).</summary>
        private static void Click(Form form, string button)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<Control>(form, button), new object[] { EventArgs.Empty });
        }

        private static T Field<T>(object target, string name) where T : class
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        private static void Print(string key, string value)
        {
            Console.WriteLine(key + "=" + (value ?? string.Empty).Replace("\r", "\\r").Replace("\n", "\\n"));
        }
    }
}
