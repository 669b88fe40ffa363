using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace Tests.Support
{
    /// <summary>The test helper program ParentSteps.exe: the program's classes in their own process.</summary>
    public static class ParentStepsProcess
    {
        private static readonly string _BaseDir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Runs ParentSteps.exe ARGUMENTS under LANG=language in an empty working folder (the data folder lands
        /// there under Mono), with the address book text, if any, written there as book.txt; its KEY=VALUE lines.
        /// </summary>
        public static Dictionary<string, string> Run(string arguments, string language, int timeoutMs, string book)
        {
            string workDir = Path.Combine(Path.GetTempPath(), "parentsteps_" + Path.GetRandomFileName());
            Directory.CreateDirectory(workDir);
            if (book != null)
            {
                File.WriteAllText(Path.Combine(workDir, "book.txt"), book);
            }
            var info = new ProcessStartInfo("mono", $"\"{Path.Combine(_BaseDir, "ParentSteps.exe")}\" {arguments}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8,
                WorkingDirectory = workDir,
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["LANG"] = language;
            info.EnvironmentVariables.Remove("LC_ALL");
            try
            {
                using (Process process = Process.Start(info))
                {
                    string output = process.StandardOutput.ReadToEnd();
                    Assert.True(process.WaitForExit(timeoutMs));
                    Assert.True(process.ExitCode == 0, "ParentSteps exit code " + process.ExitCode + ": " + output);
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
        public static string Caption(string file, string keyName)
        {
            return XDocument.Load(Path.Combine(_BaseDir, "Config", file)).Descendants()
                .First(x => (string)x.Attribute("KEYNAME") == keyName).Attribute("TEXT").Value;
        }
    }
}
