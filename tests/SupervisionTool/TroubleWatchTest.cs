using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SupervisionTool.Controls;
using Tests.Support;
using Xunit;

namespace Tests.SupervisionTool
{
    /// <summary>
    /// The trouble watch of the monitoring screen, run by ParentSteps.exe ("trouble" / "auto") against the
    /// terminal stand-in (own state file, 127.0.0.80-86, the TCP ports of Config\SupervisionReadOnly.XML),
    /// the loopback SMTP server of tools/smtp_server.py and, for the log download, the machine's sshd.
    /// </summary>
    public class TroubleWatchTest
    {
        /// <summary>The SFTP account of the log download (made by the setup: useradd, chpasswd).</summary>
        private const string FTP_USER = "termlog";
        private const string FTP_PASSWORD = "termlogpass";

        /// <summary>
        /// Wraps complete JSON terminal objects, joined with commas, in the state document the
        /// terminal script reads, with two fixed ports, 20001 and 20002, the same ports the tests
        /// below probe with TerminalStandIn.
        /// </summary>
        internal static string _State(params string[] terminals)
        {
            return "{\"ports\": {\"ss\": 20001, \"sv\": 20002}, \"trouble_id\": \"trouble\", \"trouble_password\": \"troublepass\", \"terminals\": ["
                + string.Join(",", terminals) + "]}";
        }

        /// <summary>A plain address book: node, name, location, device type (DeviceTypeList), IPv4; building 1, room 10x.</summary>
        internal static string _Book(params string[] terminals)
        {
            return "SupervisionToolSettingData\n" + string.Join("", terminals.Select((x, i) =>
            {
                // Each entry is split on commas into node, name, location, device type and
                // address, so none of these may itself contain a comma or the fields would shift.
                string[] f = x.Split(',');
                // The room number ends in the entry's 1-based position: the first entry gets 101,
                // the second 102, which is the second field of each expected row and the last
                // field of each record.
                return $"{f[0]}&&&{f[1]}&&&{f[2]}&&&{f[3]}&&&1&&&{f[4]}&&&&&&admin&&&admin&&&1&&&10{i + 1}\n";
            }));
        }

        internal static string _Caption(string keyName)
        {
            // Looks the caption up by KEYNAME in the build output's Config folder; First throws
            // when the key is missing, so a renamed caption fails here rather than in a
            // comparison.
            return ParentStepsProcess.Caption("ConfigMemberCaption_ENG.XML", keyName);
        }

        /// <summary>Runs ParentSteps.exe STEP book.txt SMTP_PORT with the address book BOOK; its KEY=VALUE lines.</summary>
        internal static Dictionary<string, string> _RunWatchSteps(string step, string book, int smtpPort)
        {
            // Language C and a two-minute limit are fixed; ParentStepsProcess writes the book as
            // book.txt in the run's fresh working folder, which is why the relative name works,
            // and fails the test on a nonzero exit code.
            return ParentStepsProcess.Run(step + " book.txt " + smtpPort, "C", 120000, book);
        }

        /// <summary>A record line without its time.</summary>
        internal static string _Record(Dictionary<string, string> values, int n)
        {
            // Indexing throws KeyNotFoundException when the run printed fewer records than asked
            // for.
            string line = values["RECORD" + n];
            // Drops everything up to and including the first &&& (the +3 skips the separator
            // itself), so the time that leads each record line is never compared.
            return line.Substring(line.IndexOf("&&&") + 3);
        }

        /// <summary>
        /// Fourteen empty cells close a row whose terminal has no per-part results; the abnormal
        /// row below has |× followed by thirteen |- instead, the same fourteen separators.
        /// </summary>
        private static readonly string _NoParts = string.Concat(Enumerable.Repeat("|", 14));

        [Fact]
        public void ManualWatch_NormalAndAbnormalTerminal_GiveRowsRecordsPopupAndOneMail()
        {
            // The first terminal is given its term_info and breakdown values directly and the
            // second one warning; the expected records show them passed through, the first ending
            // 1, 16383, 0, the second 2, 2, 2, a.
            string state = _State(
                "{\"address\": \"127.0.0.80\", \"admin_id\": \"admin\", \"admin_password\": \"admin\", \"term_info\": 16383, \"breakdown_status\": 0, \"log_file\": \"\"}",
                "{\"address\": \"127.0.0.81\", \"admin_id\": \"admin\", \"admin_password\": \"admin\", \"warnings\": [\"192.168.0.21\"]}");
            // The script serves both addresses; the probe only waits until the second one accepts
            // on port 20001 before the watch starts.
            using (new TerminalStandIn(state, "127.0.0.81", 20001))
            using (SmtpServer smtp = new SmtpServer())
            {
                Dictionary<string, string> values = _RunWatchSteps("trouble",
                    _Book("0001,Lobby station,Lobby,2,127.0.0.80", "0002,Entrance door,Entrance,4,127.0.0.81"), smtp.Port);

                Assert.Equal("1|101|0001|Lobby station|Lobby|2|127.0.0.80|" + _Caption("ST_OVER_WATCH_OK") + _NoParts, values["ROW1"]);
                Assert.Equal("1|102|0002|Entrance door|Entrance|4|127.0.0.81|" + _Caption("ST_OVER_WATCH_ABNORMAL") + "|×" + string.Concat(Enumerable.Repeat("|-", 13)), values["ROW2"]);
                Assert.Equal("A&&&0001&&&Lobby station&&&Lobby&&&2&&&127.0.0.80&&&1&&&16383&&&0&&&&&&1&&&101", _Record(values, 1));
                Assert.Equal("A&&&0002&&&Entrance door&&&Entrance&&&4&&&127.0.0.81&&&2&&&2&&&2&&&a&&&1&&&102", _Record(values, 2));
                // One record per terminal in the book: two terminals, so a third record must not
                // appear.
                Assert.False(values.ContainsKey("RECORD3"));
                Assert.Equal(_Caption("MSG_ERR_OVER_DETECT_TROUBLE") + "\\nEntrance door\\n\\n" + _Caption("MSG_OVER_WATCH_TROUBLE_MANUAL_FINISH") + "\\n" + _Caption("MSG_WATCH_TROUBLEOVERWATCH"),
                    values["POPUP1"]);
                Assert.Equal("True", values["MAIL_SENT"]);
                // Single fails unless exactly one mail was saved for the run, and that mail names
                // only the abnormal terminal by its node number.
                string mail = File.ReadAllText(Directory.GetFiles(smtp.MailDir, "*.eml").Single());
                Assert.Contains("X-RcptTo: <ops1@example.com>", mail);
                Assert.Contains(": 0002\r\n", mail);
                Assert.DoesNotContain(": 0001\r\n", mail);
            }
        }

        [Fact]
        public void ManualWatch_TerminalThatDoesNotAnswer_IsACommunicationFailure()
        {
            // Neither terminal answers: the one in the state is marked stopped and the other
            // address is served by the silent listener below, so both rows end as communication
            // failures.
            string state = _State(
                "{\"address\": \"127.0.0.82\", \"admin_id\": \"admin\", \"admin_password\": \"admin\", \"warnings\": []}",
                "{\"address\": \"127.0.0.83\", \"stopped\": true}");
            // 127.0.0.86: takes the request and closes the connection without a reply
            TcpListener silent = new TcpListener(IPAddress.Parse("127.0.0.86"), 20001);
            silent.Start();
            Thread closer = new Thread(() =>
            {
                try
                {
                    // Accepts until silent.Stop makes AcceptTcpClient throw, which ends the loop
                    // through the catch; each client's first read is taken, then disposing the
                    // client closes the connection with no reply.
                    while (true)
                    {
                        using (TcpClient client = silent.AcceptTcpClient())
                        {
                            client.GetStream().Read(new byte[94], 0, 94);
                        }
                    }
                }
                catch (Exception)
                {
                    // stopped at the end of the test
                }
            });
            // A background thread still blocked in AcceptTcpClient cannot keep the test process
            // alive.
            closer.IsBackground = true;
            closer.Start();
            try
            {
                // The probe address is not in the book; it only tells that the script is listening
                // before the watch runs.
                using (new TerminalStandIn(state, "127.0.0.82", 20001))
                using (SmtpServer smtp = new SmtpServer())
                {
                    Dictionary<string, string> values = _RunWatchSteps("trouble",
                        _Book("0003,Garage door,Garage,3,127.0.0.83", "0004,Back door,Yard,4,127.0.0.86"), smtp.Port);

                    string failure = _Caption("ST_OVER_WATCH_COMMUNICATION_FAILURE");
                    Assert.Equal("1|101|0003|Garage door|Garage|3|127.0.0.83|" + failure + _NoParts, values["ROW1"]);
                    Assert.Equal("1|102|0004|Back door|Yard|4|127.0.0.86|" + failure + _NoParts, values["ROW2"]);
                    // Both failures give 2, two empty fields and c, unlike the a of the abnormal
                    // terminal in the previous test.
                    Assert.Equal("A&&&0003&&&Garage door&&&Garage&&&3&&&127.0.0.83&&&2&&&&&&&&&c&&&1&&&101", _Record(values, 1));
                    Assert.Equal("A&&&0004&&&Back door&&&Yard&&&4&&&127.0.0.86&&&2&&&&&&&&&c&&&1&&&102", _Record(values, 2));
                    string mail = File.ReadAllText(Directory.GetFiles(smtp.MailDir, "*.eml").Single());
                    Assert.Contains("(" + failure + ")", mail);
                }
            }
            finally
            {
                // Stopping in finally ends the accept loop even when an assertion has failed.
                silent.Stop();
            }
        }

        [Fact]
        public void MonitoringGridHeader_OverTheGridsFirst505Columns_KeepsTheNamedOnes()
        {
            using (BaseGrid grid = new BaseGrid())
            {
                grid.Cols[0].Name = "TRMONI_NODE_NO";
                grid.Cols[1].Name = "TRMONI_STATUS";
                List<string> names = new List<string>();

                // Only the two named columns are kept: CreateHeader returns 2 and the grid is left
                // with exactly two columns.
                Assert.Equal(2, grid.CreateHeader(ref names));
                Assert.Equal(2, grid.Cols.Count);
            }
        }

        [Fact]
        public void ManualWatch_LastTerminalsCheckFailing_StillEndsTheWatch()
        {
            // device type 6 is none of DeviceTypeList: the terminal's check ends in an exception
            using (SmtpServer smtp = new SmtpServer())
            {
                // No TerminalStandIn runs here; the test only needs the run to reach the finish
                // popup after the single terminal's check has failed.
                Dictionary<string, string> values = _RunWatchSteps("trouble", _Book("0006,Side door,Side,6,127.0.0.87"), smtp.Port);

                Assert.Contains(_Caption("MSG_OVER_WATCH_TROUBLE_MANUAL_FINISH"), values["POPUP1"]);
            }
        }

        [Fact]
        public void ManualWatch_ReplyNamingALogFile_DownloadsTheLogOverSftp()
        {
            using (TcpClient ssh = new TcpClient())
            {
                // A 3-second connect check fails the test early, with setup hints, when nothing
                // listens on port 22, instead of letting the download fail inside the watch.
                Assert.True(ssh.BeginConnect(IPAddress.Parse("127.0.0.84"), 22, null, null).AsyncWaitHandle.WaitOne(3000) && ssh.Connected,
                    "sshd does not answer on 127.0.0.84:22: start it (mkdir -p /run/sshd && /usr/sbin/sshd) and make the user " + FTP_USER + " (README).");
            }
            // FTPCommon's path for a device type other than IX-MV7
            string logName = "device_check_" + Path.GetRandomFileName().Replace(".", "") + ".log";
            // The random part, with its dot removed, keeps runs from sharing a log name; the gzip
            // copy goes where the watch fetches it and is removed in finally.
            string remote = "/home/root/valbeto/" + logName + ".gz";
            Directory.CreateDirectory("/home/root/valbeto");
            // The GZipStream is disposed before the file, so the compressed data is flushed before
            // the file closes.
            using (FileStream file = File.Create(remote))
            using (GZipStream gzip = new GZipStream(file, CompressionMode.Compress))
            {
                byte[] text = Encoding.UTF8.GetBytes("log of " + logName + "\n");
                gzip.Write(text, 0, text.Length);
            }
            // log_file names the .gz copy, and the SFTP account comes from the constants above.
            string state = _State("{\"address\": \"127.0.0.84\", \"term_info\": 3, \"breakdown_status\": 0, \"log_file\": \"" + logName + ".gz\", "
                + "\"ftp_user\": \"" + FTP_USER + "\", \"ftp_password\": \"" + FTP_PASSWORD + "\"}");
            try
            {
                // This terminal is probed on port 20002, the second port of _State.
                using (new TerminalStandIn(state, "127.0.0.84", 20002))
                using (SmtpServer smtp = new SmtpServer())
                {
                    Dictionary<string, string> values = _RunWatchSteps("trouble", _Book("0004,Lobby station,Lobby,2,127.0.0.84"), smtp.Port);

                    Assert.Equal("A&&&0004&&&Lobby station&&&Lobby&&&2&&&127.0.0.84&&&1&&&3&&&0&&&&&&1&&&101", _Record(values, 1));
                    // The log is reported under the node number and the name without .gz, with its
                    // text readable; its line break appears as backslash-n in the printed value,
                    // hence the escaped \\n below.
                    Assert.True(values.ContainsKey("LOG_OF_USER 0004/" + logName),
                        "the log was not downloaded into Log_OfUser\\0004 (does the account " + FTP_USER + " / " + FTP_PASSWORD + " exist?)");
                    Assert.Equal("log of " + logName + "\\n", values["LOG_OF_USER 0004/" + logName]);
                }
            }
            finally
            {
                // Runs even when an assertion fails, so no log is left in the remote folder.
                File.Delete(remote);
            }
        }

        [Fact]
        public void AutomaticWatch_RunsOnItsCycleAndStopsWithTheFinishButton()
        {
            string state = _State("{\"address\": \"127.0.0.85\", \"admin_id\": \"admin\", \"admin_password\": \"admin\", \"warnings\": [\"192.168.0.21\"]}");
            using (new TerminalStandIn(state, "127.0.0.85", 20001))
            using (SmtpServer smtp = new SmtpServer())
            {
                // The auto step runs the watch on its cycle; its flags show the watch thread
                // alive, ended by the finish button and started again.
                Dictionary<string, string> values = _RunWatchSteps("auto", _Book("0005,Entrance door,Entrance,4,127.0.0.85"), smtp.Port);

                Assert.Equal(new[] { "True", "True", "True" },
                    new[] { values["AUTO_THREAD_ALIVE"], values["FIRST_AUTO_THREAD_ENDED"], values["AUTO_THREAD_STARTED_AGAIN"] });
                // Automatic records begin with B where manual ones begin with A; the two cycles
                // give identical lines once the time is stripped.
                Assert.Equal("B&&&0005&&&Entrance door&&&Entrance&&&4&&&127.0.0.85&&&2&&&2&&&2&&&a&&&1&&&101", _Record(values, 1));
                Assert.Equal(_Record(values, 1), _Record(values, 2));
                Assert.Contains(_Caption("MSG_OVER_WATCH_TROUBLE_AUTOMATIC_FINISH"), values["POPUP1"]);
                // At least two mails, as at least two cycles were recorded; more may arrive before
                // the watch is finished.
                Assert.True(Directory.GetFiles(smtp.MailDir, "*.eml").Length >= 2);
            }
        }
    }
}
