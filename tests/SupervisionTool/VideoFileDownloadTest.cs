/*
 * Opens the VideoFileDownload form through ScreenRunner on its own UI thread, calls its private
 * handlers by name and reads its grid and terminal combo box by reflection, while TerminalStandIn
 * answers the recording-list request for two terminals. The constructor loads the read-only
 * settings and sets the message texts the screen combines; StandIn fills
 * MainDataList.TerminalList, which the screen reads when it is built. Because that list and the
 * selected terminal are static, the collection runs these tests one at a time and Dispose clears
 * both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Displays;
using Tests.Support;
using Xunit;
using static Tests.Support.ScreenRunner;
using LanguageData = SupervisionTool.Commons.SSConstLanguage.LanguageData;

namespace Tests.SupervisionTool
{
    /// <summary>
    /// The video file screen driven through its own handlers (on a UI thread of its own) against the
    /// terminal stand-in's recording-list CGI (HTTPS 443 on 127.0.0.70 / 127.0.0.71).
    /// </summary>
    [Collection(SupervisionToolStatics.NAME)]
    public class VideoFileDownloadTest : IDisposable
    {
        public VideoFileDownloadTest()
        {
            // Must come before LoadSupervisionReadOnlyFile so the file is read from the build
            // output; a failed load fails every test at construction.
            SupervisionToolStatics.UseBuildOutput();
            Assert.True(SSCommon.LoadSupervisionReadOnlyFile());
            // The captions are read from Application.StartupPath\Config (the runner's folder here):
            // the texts checked are set as the ENG files have them.
            MessageCommon.MsgListDownloadErr = "The video data list could not be acquired.";
            MessageCommon.MsgListDownloadErr1 = "\r\nThe terminal returned an error.";
            MessageCommon.MsgListDownloadErr2 = "\r\nThe ID or password of the terminal is not correct.";
            MessageCommon.MsgListDownloadErr3 = "\r\nThe request parameters are not valid.";
            MessageCommon.MsgListDownloadErr4 = "\r\nThere is no recording data.";
            MessageCommon.MsgListDownloadErr5 = "\r\nThe terminal is already preparing recording data. Try again later.";
            MessageCommon.MsgErrVdNouseCgi = "The CGI of the terminal is not enabled.\r\n[strReplace1]\r\n[strReplace2]\r\nThen get the [strReplace3] again.";
            MessageCommon.MsgErrVdCgiUseCgi = "This tool gets the video data list through the CGI of the terminal.";
            MessageCommon.MsgErrVdCgiNotUse = "Enable the CGI in the settings of the terminal.";
            LanguageData.VioDownloadLblDataList = "Video data list";
            // The screen sets the selected node itself when built; clearing it keeps a previous
            // test's choice from carrying over.
            SSCommon.g_VideoDownloadSelectTerNum = string.Empty;
        }

        public void Dispose()
        {
            // Clears the terminals StandIn added, so a later test of the collection starts with
            // none.
            MainDataList.TerminalList.Clear();
            SSCommon.g_VideoDownloadSelectTerNum = string.Empty;
        }

        [Fact]
        public void ListGet_ShowsTheTerminalsRecordingsEntryByEntry()
        {
            // characters that must be escaped in the CGI's query
            string password = "p&W+1#%41";
            string recordings = @"[{""case"": 3, ""page"": 1, ""date"": ""2026/12/01"", ""time"": ""10:00:00"", ""file"": ""REC_0003_01.mp4""},
                {""case"": 3, ""page"": 2, ""date"": ""2026/12/01"", ""time"": ""10:05:30"", ""file"": ""REC_0003_02.mp4""},
                {""case"": 4, ""page"": 1, ""date"": ""2026/12/02"", ""time"": ""23:59:59"", ""file"": ""REC_0004_01.mp4""}]";
            // Terminal 002's code 25 is never requested here; only the list of 001 is fetched.
            using (StandIn(password, recordings, 25))
            {
                string[][] rows = null;
                List<string> boxes = RunScreen(screen =>
                {
                    // Building the screen already selects the first terminal, 001.
                    Assert.Equal("001", SSCommon.g_VideoDownloadSelectTerNum);
                    Click(screen, "btnListGet_Click");
                    rows = Rows(screen);
                });

                // No message box at all, neither while the screen is built nor on the fetch.
                Assert.Empty(boxes);
                // the terminal's certificate is taken for this request only, not for every TLS connection of the program
                Assert.Null(System.Net.ServicePointManager.ServerCertificateValidationCallback);
                // Each recording becomes one row, in the order given, with case, page, date, time
                // and file as text.
                Assert.Equal(new[]
                {
                    new[] { "3", "1", "2026/12/01", "10:00:00", "REC_0003_01.mp4" },
                    new[] { "3", "2", "2026/12/01", "10:05:30", "REC_0003_02.mp4" },
                    new[] { "4", "1", "2026/12/02", "23:59:59", "REC_0004_01.mp4" },
                }, rows);
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(21)]
        [InlineData(22)]
        [InlineData(23)]
        [InlineData(24)]
        [InlineData(25)]
        public void ListGet_ErrorCodeOfTheCgi_GivesItsMessage(int code)
        {
            // Codes 1 and 21 to 24 add one detail line to the common text; for 25 the placeholders
            // of the CGI text become the two CGI texts and the list label, so it ends with Then
            // get the Video data list again.
            Dictionary<int, string> messages = new Dictionary<int, string>
            {
                { 1, MessageCommon.MsgListDownloadErr + MessageCommon.MsgListDownloadErr1 },
                { 21, MessageCommon.MsgListDownloadErr + MessageCommon.MsgListDownloadErr2 },
                { 22, MessageCommon.MsgListDownloadErr + MessageCommon.MsgListDownloadErr3 },
                { 23, MessageCommon.MsgListDownloadErr + MessageCommon.MsgListDownloadErr4 },
                { 24, MessageCommon.MsgListDownloadErr + MessageCommon.MsgListDownloadErr5 },
                { 25, "The CGI of the terminal is not enabled.\r\n" + MessageCommon.MsgErrVdCgiUseCgi + "\r\n" + MessageCommon.MsgErrVdCgiNotUse + "\r\nThen get the Video data list again." },
            };
            using (StandIn("admin", @"[{""case"": 1, ""page"": 1, ""date"": ""2026/12/01"", ""time"": ""09:00:00"", ""file"": ""A.mp4""}]", code))
            {
                string[][] rows = null;
                List<string> boxes = RunScreen(screen =>
                {
                    // the list of the first terminal is shown, then the second terminal is picked
                    Click(screen, "btnListGet_Click");
                    Assert.Single(Rows(screen));
                    // Changing the selection moves the static selection to 002 and empties the
                    // grid before the second fetch.
                    Field<ComboBox>(screen, "cmbTerminal").SelectedIndex = 1;
                    Assert.Equal("002", SSCommon.g_VideoDownloadSelectTerNum);
                    Assert.Empty(Rows(screen));
                    Click(screen, "btnListGet_Click");
                    rows = Rows(screen);
                });

                // Exactly one box, with the text for the code, and no rows for the failing
                // terminal.
                Assert.Equal(new[] { messages[code] }, boxes);
                Assert.Empty(rows);
            }
        }

        /// <summary>
        /// Starts the stand-in with terminal 001 (127.0.0.70, one recording list) and terminal 002
        /// (127.0.0.71, answering Return=code), and puts both into the address book.
        /// </summary>
        private static TerminalStandIn StandIn(string password, string recordings, int code)
        {
            // Terminal 001 answers cgi_return 0 with the given recordings; 002 answers the given
            // code and has no recordings.
            string state = @"{""terminals"": [
  {""address"": ""127.0.0.70"", ""admin_id"": ""admin"", ""admin_password"": " + Json(password) + @", ""cgi_return"": 0,
   ""recordings"": " + recordings + @"},
  {""address"": ""127.0.0.71"", ""admin_id"": ""admin"", ""admin_password"": ""admin"", ""cgi_return"": " + code + @"}]}";
            // Cleared first so the address book holds exactly these two terminals.
            MainDataList.TerminalList.Clear();
            AddTerminal("001", "Lobby", "127.0.0.70", password);
            AddTerminal("002", "Gate", "127.0.0.71", "admin");
            // Waits until the first terminal's address accepts on port 443.
            return new TerminalStandIn(state, "127.0.0.70", 443);
        }

        private static string Json(string text)
        {
            // Backslashes are doubled before quotes are escaped; in the other order the backslash
            // just added for a quote would be doubled too, whereas here a"b becomes "a\"b".
            return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        private static void AddTerminal(string nodeNo, string name, string address, string password)
        {
            TerminalDataList terminal = new TerminalDataList();
            terminal.TerminalData[SSConst.KEY_BI_NODE_NO] = nodeNo;
            terminal.TerminalData[SSConst.KEY_BI_DEVICE_NAME] = name;
            terminal.TerminalData[SSConst.KEY_BI_DEVICE_TYPE] = "1";
            terminal.TerminalData[SSConst.KEY_NE_IP_VERSION] = "1";
            terminal.TerminalData[SSConst.KEY_NE_IPV4_SRC_ADDR] = address;
            terminal.TerminalData[SSConst.KEY_NE_IPV6_SRC_ADDR] = string.Empty;
            terminal.TerminalData[SSConst.KEY_BI_ADMIN_ID] = "admin";
            terminal.TerminalData[SSConst.KEY_BI_ADMIN_PASS] = password;
            // Keyed by node number, so adding the same node again replaces the earlier terminal.
            MainDataList.TerminalList[nodeNo] = terminal;
        }

        /// <summary>The rows of the recording grid below its header, as text.</summary>
        private static string[][] Rows(VideoFileDownload screen)
        {
            C1FlexGrid grid = Field<C1FlexGrid>(screen, "grdRecording");
            // Starts below the fixed header rows and turns each cell into text, an empty cell into
            // an empty string; an empty grid gives an empty array.
            return Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed)
                .Select(r => Enumerable.Range(0, grid.Cols.Count).Select(c => Convert.ToString(grid[r, c])).ToArray())
                .ToArray();
        }

        /// <summary>Runs the steps on a new screen (ScreenRunner.Run); returns the texts of the message boxes shown.</summary>
        private static List<string> RunScreen(Action<VideoFileDownload> steps)
        {
            // Two minutes for building the screen and all steps; message boxes shown meanwhile are
            // answered and their texts collected.
            return ScreenRunner.Run(() => new VideoFileDownload(), steps, 120000);
        }
    }
}
