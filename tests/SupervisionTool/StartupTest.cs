using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace Tests.SupervisionTool
{
    /// <summary>The start of the program (Program.Main up to the main window) on a machine with no data yet.</summary>
    public class StartupTest
    {
        private static readonly string _BaseDir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>Runs StartSteps.exe in an empty working folder (the data folder lands there under Mono).</summary>
        private static Dictionary<string, string> _RunStartSteps(string lang)
        {
            string workDir = Path.Combine(Path.GetTempPath(), "start_" + Path.GetRandomFileName());
            Directory.CreateDirectory(workDir);
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(_BaseDir, "StartSteps.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8,
                WorkingDirectory = workDir,
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["LANG"] = lang;
            info.EnvironmentVariables.Remove("LC_ALL");
            try
            {
                using (Process process = Process.Start(info))
                {
                    string output = process.StandardOutput.ReadToEnd();
                    Assert.True(process.WaitForExit(60000));
                    Assert.True(process.ExitCode == 0, "StartSteps exit code " + process.ExitCode + ": " + output);
                    return output.Split('\n').Select(x => x.TrimEnd('\r')).Where(x => x.Contains("="))
                        .ToDictionary(x => x.Substring(0, x.IndexOf('=')), x => x.Substring(x.IndexOf('=') + 1));
                }
            }
            finally
            {
                Directory.Delete(workDir, true);
            }
        }

        /// <summary>A TEXT of a caption file in the build output's Config folder.</summary>
        private static string _Caption(string file, string keyName)
        {
            return XDocument.Load(Path.Combine(_BaseDir, "Config", file)).Descendants()
                .First(x => (string)x.Attribute("KEYNAME") == keyName).Attribute("TEXT").Value;
        }

        [Theory]
        [InlineData("C", "2", "ENG")]
        [InlineData("ja_JP.UTF-8", "1", "JPN")]
        public void FirstStart_LoadsSettingsAndCaptionsOfTheSystemLanguage(string lang, string code, string abbreviation)
        {
            Dictionary<string, string> values = _RunStartSteps(lang);

            Assert.Equal(code, values["SYSTEM_LANGUAGE"]);
            Assert.Equal(code, values["DISPLAY_LANGUAGE"]);
            Assert.Equal(_Caption("ConfigMemberCaption_" + abbreviation + ".XML", "CMN_MESSAGE_CAPTION"), values["CMN_MESSAGE_CAPTION"]);
            Assert.Equal(_Caption("DialogMemberCaption_" + abbreviation + ".XML", "DLG_TITLE_LOGIN"), values["DLG_TITLE_LOGIN"]);
            Assert.Equal(_Caption("DetailMemberCaption_" + abbreviation + ".XML", "GRID_PROGRAM"), values["GRID_CAPTION_PROGRAM"]);
            Assert.Equal("20001", values["TCP_PORT_NUMBER_SS"]);
            Assert.Equal("System1", values["SYSTEM_NAME"]);
            Assert.Equal("True", values["SYSTEM_FOLDER_EXISTS"]);
            Assert.Equal("0", values["TERMINALS"]);
            Assert.Equal("IX-MV7", values["DEVICE_TYPE_1"]);
            Assert.Equal("65535", values["INPUT_STYLE_FU_SMTP_PORT_NO"]);
            Assert.Equal("IPv4,IPv6", values["TRANS_METHOD"]);
            Assert.Equal("True", values["USER_LIST_HEADER_STYLE"]);
        }
    }
}
