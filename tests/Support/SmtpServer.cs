/*
 * Starts tools/smtp_server.py with python3 on a loopback port found free, passing the mode, the
 * account and a new mail folder, and blocks until the script reports ready. Tests send to Port and
 * read the saved .eml files from MailDir before Dispose kills the process and deletes that folder
 * with its mails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Tests.Support
{
    /// <summary>Runs tools/smtp_server.py on a free loopback port for the length of a test.</summary>
    public sealed class SmtpServer : IDisposable
    {
        private readonly Process _process;

        /// <summary>A plain server (no encryption) with the account smtpuser / smtppass.</summary>
        public SmtpServer()
            : this("plain", "smtpuser", "smtppass")
        {
        }

        public SmtpServer(string mode, string user, string password)
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once so the
            // script can bind it, leaving a short gap in which another process could take the
            // port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            MailDir = Path.Combine(Path.GetTempPath(), "smtp_" + Path.GetRandomFileName());
            string script = Path.Combine(TerminalStandIn.RepoRoot, "tools", "smtp_server.py");
            _process = Process.Start(new ProcessStartInfo(File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3",
                $"\"{script}\" --port {Port} --mode {mode} --user {user} --password {password} --maildir \"{MailDir}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // Standard error is read and discarded so a full pipe cannot stall the script.
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginErrorReadLine();
            var ready = _process.StandardOutput.ReadLineAsync();
            // Waits up to 60 seconds for a first line that is exactly ready; any other line fails
            // the test.
            Assert.True(ready.Wait(60000) && ready.Result == "ready", "SMTP server did not start");
        }

        public int Port { get; }

        /// <summary>The folder the server saves each received mail in.</summary>
        public string MailDir { get; }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.Kill();
                _process.WaitForExit(5000);
            }
            Directory.Delete(MailDir, true);
        }
    }
}
