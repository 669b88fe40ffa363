/*
 * Tests the abnormal record screen end to end. Each test writes record lines into per-day files in
 * a temporary system folder, then drives the screen on its own UI thread through ScreenRunner: it
 * picks a day, presses Display and reads back the grid cells and the texts of any message boxes.
 * The constructor points the global system and program data paths at that folder and fixes the
 * status and message texts, so the expected rows can be written in English. WriteRecord, PickDay
 * and Rows are the shared steps: records go in, the day goes into the three combo boxes, and the
 * grid comes out as string arrays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Displays;
using Tests.Support;
using Xunit;
using static Tests.Support.ScreenRunner;

namespace Tests.SupervisionTool
{
    /// <summary>
    /// The abnormal record screen driven through its own handlers (on a UI thread of its own), on record
    /// files written the way the trouble watch writes them (Logger.Instance.log into the file named by
    /// SSCommon.Create*OverWatchRecordFileName) in a system folder of its own.
    /// </summary>
    [Collection(SupervisionToolStatics.NAME)]
    public class AbnormalRecordTest : IDisposable
    {
        /// <summary>
        /// A random folder name per test instance, so each test gets record files of its own;
        /// Dispose deletes it with everything in it.
        /// </summary>
        private readonly string _systemDir = Path.Combine(Path.GetTempPath(), "abnormalrecord_" + Path.GetRandomFileName());
        /// <summary>
        /// A fixed day in the past; both tests also write a record on the following day, which must
        /// not show when this day is picked.
        /// </summary>
        private readonly DateTime _day = DateTime.Today.AddDays(-3);

        public AbnormalRecordTest()
        {
            SupervisionToolStatics.UseBuildOutput();
            Directory.CreateDirectory(_systemDir);
            // Both global paths point at the temporary folder, so the record files named by
            // SSCommon.Create*OverWatchRecordFileName are written and read there.
            SSCommon.g_LoadSystemDirectry = _systemDir;
            SSCommon.g_ProgramDataPath = _systemDir;
            // A fresh SupervisionToolData with language "2", replacing whatever an earlier test in
            // the collection left in the static MainDataList.
            MainDataList.SupervisionData = new SupervisionToolData { strLanguage = "2" };
            Assert.True(SSCommon.LoadSupervisionReadOnlyFile());
            // LanguageCommon reads the texts from Application.StartupPath\Config, which under the test
            // runner is the runner's folder: the texts are set as the ENG files have them.
            MessageCommon.MsgWarOverWatchDataNotFound = "There are no watch records for this day.";
            // The expected cells below use these texts: kind "B" shows as Automatic and "A" as
            // Manual, result "2" as the abnormal finish and "1" as the normal one, and cause "a"
            // as Abnormal and "c" as Communication failure.
            StatusCommon.OverWatchManual = "Manual";
            StatusCommon.OverWatchAutomatic = "Automatic";
            StatusCommon.OverWatchOK = "Watch finished (normal)";
            StatusCommon.OverWatchNG = "Watch finished (abnormal)";
            StatusCommon.OverWatchAbnormal = "Abnormal";
            StatusCommon.OverWatchCommunicationFailure = "Communication failure";
        }

        public void Dispose()
        {
            // The recursive delete also removes the record files written through
            // Logger.Instance.log.
            Directory.Delete(_systemDir, true);
        }

        [Fact]
        public void Display_ShowsTheRecordsOfThePickedDayAndKind()
        {
            // The trouble file gets two records for the picked day. A third record goes to the
            // next day's trouble file and a fourth to the same day's line file, so only the first
            // two may reach the trouble list and only the last the line list.
            string trouble = SSCommon.CreateTroubleOverWatchRecordFileName(_day);
            WriteRecord(trouble, _day.AddHours(9), "B", "1", "Entrance", "Lobby", "IX-DV", "127.0.0.2", "2", "3", "1", "a", "01", "101");
            WriteRecord(trouble, _day.AddHours(9).AddSeconds(2), "A", "2", "Gate", "Parking", "IX-SS", "127.0.0.3", "2", "", "", "c", "", "");
            WriteRecord(SSCommon.CreateTroubleOverWatchRecordFileName(_day.AddDays(1)), _day.AddDays(1), "B", "9", "Other day", "", "", "", "1", "", "", "", "", "");
            WriteRecord(SSCommon.CreateLineOverWatchRecordFileName(_day), _day.AddHours(10), "B", "1", "Entrance", "Lobby", "IX-DV", "127.0.0.2", "1", "", "", "", "", "");

            List<string[]> troubleRows = null;
            List<string[]> lineRows = null;
            // All steps run inside one RunScreen call, so both lists come from the same screen
            // instance; the lambda fills the outer variables.
            List<string> boxes = RunScreen(screen =>
            {
                PickDay(screen, _day);
                Click(screen, "btnDisp_Click");
                troubleRows = Rows(screen);
                // Switching to the line history and pressing Display again reloads the grid from
                // the line record file of the same day.
                Field<RadioButton>(screen, "rbLineHistory").Checked = true;
                Click(screen, "btnDisp_Click");
                lineRows = Rows(screen);
            });

            // No message box at all, because both kinds had records for the day.
            Assert.Empty(boxes);
            // Each row has 11 cells built from the time and the 12 items. For
            // "B","1",...,"2","3","1","a","01","101" this gives Automatic, the node, names, model
            // and address, the abnormal finish, then "3", "1" and Abnormal; the last two items do
            // not appear.
            Assert.Equal(new[]
            {
                new[] { SSCommon.GetMsgDateTimeStringJpn(_day.AddHours(9)), "Automatic", "1", "Entrance", "Lobby", "IX-DV", "127.0.0.2", "Watch finished (abnormal)", "3", "1", "Abnormal" },
                new[] { SSCommon.GetMsgDateTimeStringJpn(_day.AddHours(9).AddSeconds(2)), "Manual", "2", "Gate", "Parking", "IX-SS", "127.0.0.3", "Watch finished (abnormal)", "", "", "Communication failure" },
            }, troubleRows);
            // The line record with result "1" shows the normal finish and leaves the last three
            // cells empty.
            Assert.Equal(new[]
            {
                new[] { SSCommon.GetMsgDateTimeStringJpn(_day.AddHours(10)), "Automatic", "1", "Entrance", "Lobby", "IX-DV", "127.0.0.2", "Watch finished (normal)", "", "", "" },
            }, lineRows);
        }

        [Fact]
        public void Display_DayWithoutRecords_GivesTheMessageAndAnEmptyList()
        {
            // Only the next day has a record, so the picked day has no trouble file to read.
            WriteRecord(SSCommon.CreateTroubleOverWatchRecordFileName(_day.AddDays(1)), _day.AddDays(1), "B", "9", "Other day", "", "", "", "1", "", "", "", "", "");

            List<string[]> rows = null;
            List<string> boxes = RunScreen(screen =>
            {
                PickDay(screen, _day);
                Click(screen, "btnDisp_Click");
                rows = Rows(screen);
            });

            // Exactly one box, the not-found warning, and the grid has no data rows left.
            Assert.Equal(new[] { MessageCommon.MsgWarOverWatchDataNotFound }, boxes);
            Assert.Empty(rows);
        }

        /// <summary>One record line as the trouble watch builds it: the time, then the 12 items, joined by "&amp;&amp;&amp;".</summary>
        private static void WriteRecord(string file, DateTime time, params string[] items)
        {
            // The time text comes from the same GetMsgDateTimeStringJpn that the expected rows
            // use, so the first cell matches whatever that format is.
            Logger.Instance.log(file, SSCommon.GetMsgDateTimeStringJpn(time) + SSConst.SEPARATOR_DATA + string.Join(SSConst.SEPARATOR_DATA, items));
        }

        private static void PickDay(AbnormalRecord screen, DateTime day)
        {
            // Year and month are set before the day.
            Field<ComboBox>(screen, "cmbYear").SelectedItem = day.Year;
            Field<ComboBox>(screen, "cmbMonth").SelectedItem = day.Month;
            Field<ComboBox>(screen, "cmbDay").SelectedItem = day.Day;
            // Fails the test at once if the day combo did not take the day.
            Assert.Equal(day.Day, Field<ComboBox>(screen, "cmbDay").SelectedItem);
        }

        private static List<string[]> Rows(AbnormalRecord screen)
        {
            // The fixed header rows are skipped, and Convert.ToString turns a null cell into "",
            // so empty items compare as "".
            C1FlexGrid grid = Field<C1FlexGrid>(screen, "grdRecord");
            return Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed)
                .Select(r => Enumerable.Range(0, grid.Cols.Count).Select(c => Convert.ToString(grid[r, c])).ToArray()).ToList();
        }

        /// <summary>Runs the steps on a new screen (ScreenRunner.Run); returns the texts of the message boxes shown.</summary>
        private static List<string> RunScreen(Action<AbnormalRecord> steps)
        {
            // A new AbnormalRecord is built by the factory on every call, so each test starts on
            // its own screen.
            return ScreenRunner.Run(() => new AbnormalRecord(), steps, 60000);
        }
    }
}
