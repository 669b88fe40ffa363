/*
 * Writes the given state JSON to a randomly named temp file, starts stubs/terminal/terminal.py on
 * it, and returns from the constructor once a TCP connection to the given address and port
 * succeeds. RepoRoot finds the checkout by walking up from the build output, and Dispose kills the
 * script and deletes the state file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Tests.Support
{
    /// <summary>Runs stubs/terminal/terminal.py with a state file for the length of a test.</summary>
    public sealed class TerminalStandIn : IDisposable
    {
        private readonly Process _process;

        public TerminalStandIn(string stateJson, string waitAddress, int waitPort)
        {
            StatePath = Path.Combine(Path.GetTempPath(), "terminals_" + Path.GetRandomFileName() + ".json");
            File.WriteAllText(StatePath, stateJson);
            _process = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(RepoRoot, "stubs", "terminal", "terminal.py")}\" \"{StatePath}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // Both output streams are drained and discarded so the script never blocks on a full
            // pipe.
            _process.OutputDataReceived += (s, e) => { };
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            // Up to 100 tries 100 ms apart, about ten seconds, before the TimeoutException below.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (var client = new TcpClient(waitAddress, waitPort)) { return; }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("terminal stand-in did not start");
        }

        /// <summary>The state file: rewrite it to change the answers.</summary>
        public string StatePath { get; }

        /// <summary>The checkout's root folder.</summary>
        public static string RepoRoot
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "stubs", "terminal", "terminal.py")))
                {
                    // Trimming the trailing separator first makes GetDirectoryName go up one
                    // folder instead of only removing that separator.
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                }
                return dir;
            }
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.Kill();
                _process.WaitForExit(5000);
            }
            // The state file is deleted only after the process has been stopped.
            File.Delete(StatePath);
        }
    }
}
