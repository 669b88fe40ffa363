using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Tests.Support;
using Xunit;

namespace Tests.SupervisionTool
{
    /// <summary>
    /// The program's own start: SupervisionTool.exe (Program.Main into the main window) in a fresh copy of its build
    /// output folder, on a machine with no data yet, where the main window opens the tool settings dialog.
    /// </summary>
    public class StartupTest
    {
        [Theory]
        [InlineData("C", "ENG")]              // no language of the machine fits: English
        [InlineData("ja_JP.UTF-8", "JPN")]    // the machine's language
        public void FirstStart_GoesThroughProgramMainIntoTheMainWindow(string lang, string abbreviation)
        {
            string repo = TerminalStandIn.RepoRoot;
            string build = Path.Combine(repo, "001_SupervisionTool", AppDomain.CurrentDomain.BaseDirectory.Substring(Path.Combine(repo, "tests").Length + 1));
            string dir = Path.Combine(Path.GetTempPath(), "start_" + Path.GetRandomFileName());
            Process.Start("cp", $"-r \"{build}\" \"{dir}\"").WaitForExit();
            // without the data folder and the log of a start from the build output folder (tools/start.sh)
            foreach (string made in new[] { "Valbeto", "Log" }.Select(x => Path.Combine(dir, x)).Where(Directory.Exists))
            {
                Directory.Delete(made, true);
            }
            string openLine = "Name=[SupervisionToolSetting],Node=["
                + ParentStepsProcess.Caption("DialogMemberCaption_" + abbreviation + ".XML", "SYS_LBL_DISPLAY_TEXT") + "]: Open screen";
            var info = new ProcessStartInfo("mono", "SupervisionTool.exe") { UseShellExecute = false, WorkingDirectory = dir };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["LANG"] = lang;
            info.EnvironmentVariables.Remove("LC_ALL");
            try
            {
                using (Process process = Process.Start(info))
                {
                    // Parent_Shown opens the dialog: no administrator yet
                    for (int i = 0; i < 600 && !process.HasExited && !Log(dir).Contains(openLine); i++)
                    {
                        Thread.Sleep(100);
                    }
                    if (!process.HasExited)
                    {
                        process.Kill();
                    }
                    process.WaitForExit();
                }

                Assert.Contains(openLine, Log(dir));
                string dataDir = Path.Combine(dir, "Valbeto", "Ixg", "SupervisionTool");
                // ReplaceXMLFile's copy, and the system folder named by the installed SupervisionToolSetting.XML
                Assert.True(File.Exists(Path.Combine(dataDir, "Config", "ListHeaderStyle_" + abbreviation + ".XML")));
                Assert.True(Directory.Exists(Path.Combine(dataDir, "SystemData", "System1")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>The program's log files (Log\ beside the program).</summary>
        private static string Log(string dir)
        {
            string logDir = Path.Combine(dir, "Log");
            return Directory.Exists(logDir) ? string.Concat(Directory.GetFiles(logDir).Select(File.ReadAllText)) : string.Empty;
        }
    }
}
