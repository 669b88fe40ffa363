using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LibIx.Commons;
using LibIx.Security;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using SupervisionTool.Controls;
using SupervisionTool.Displays;
using Tests.Support;
using Xunit;
using static Tests.Support.ScreenRunner;

namespace Tests.SupervisionTool
{
    /// <summary>
    /// The address book screen: Import (its handler after the file dialog) of the sample address book in
    /// stubs/addressbook and of a wrong one, into a system folder of a temporary data folder.
    /// </summary>
    [Collection(SupervisionToolStatics.NAME)]
    public class AddressCreateTest : IDisposable
    {
        private readonly string _dataDir = Path.Combine(Path.GetTempPath(), "address_" + Path.GetRandomFileName());
        private readonly string _systemDir;
        private readonly string _sample = Path.Combine(TerminalStandIn.RepoRoot, "stubs", "addressbook", "IXGSettingAddressList.txt");

        public AddressCreateTest()
        {
            SupervisionToolStatics.UseBuildOutput();
            Assert.True(SSCommon.LoadSupervisionReadOnlyFile());
            _systemDir = Path.Combine(_dataDir, "SystemData", "SiteA");
            Directory.CreateDirectory(_systemDir);
            Directory.CreateDirectory(Path.Combine(_dataDir, "Config"));
            // the data folder's copy of the column styles (made by ReplaceXMLFile at the start)
            File.Copy(Path.Combine(SSCommon.g_ApplicationPath, "Config", "ListHeaderStyle_ENG.XML"), Path.Combine(_dataDir, "Config", "ListHeaderStyle_ENG.XML"));
            SSCommon.g_ProgramDataPath = _dataDir;
            SSCommon.g_LoadSystemDirectry = _systemDir;
            SSCommon.g_FileHeaderCaptionList = @"\ListHeaderCaption_ENG.XML";
            SSCommon.g_FileHeaderStyleList = @"\ListHeaderStyle_ENG.XML";
            DPAPIUtil.SetOptionalEntropy(IxCmdEncryptor.GetSupervisionToolOptionalEntropy());
            Assert.True(SSCommon.IsInputStyleFileLoad());
            // LanguageCommon reads the texts from Application.StartupPath\Config (the runner's folder here):
            // they are set as the ENG file has them.
            MessageCommon.MsgErrAddressImport = "The address book could not be imported.";
            MessageCommon.MsgConfAddressImport = "The address book has been imported.";
            MainDataList.TerminalList.Clear();
        }

        public void Dispose()
        {
            MainDataList.TerminalList.Clear();
            SSCommon.g_LoadSystemDirectry = string.Empty;
            Directory.Delete(_dataDir, true);
        }

        [Fact]
        public void ImportSample_StoresItEncryptedAndShowsItsTerminals()
        {
            List<string> shown = null;
            string copied = null;
            List<string> boxes = RunScreen(screen =>
            {
                Assert.True(Import(screen, _sample));
                shown = GridRows(screen);
                // the context menu's Copy on the first terminal's password cell
                SystemConfigGrid grid = Field<SystemConfigGrid>(screen, "grdAddress");
                grid.Select(grid.Rows.Fixed, grid.Cols["BI_ADMIN_PASS"].Index, false);
                grid.ContextMenuStrip.Items[0].PerformClick();
                copied = Clipboard.GetText();
            });

            Assert.Equal(new[] { MessageCommon.MsgConfAddressImport }, boxes);
            Assert.Equal(new[] { "0001", "0002", "0003" }, MainDataList.TerminalList.Keys);
            Assert.Equal(new[] { "127.0.0.2", "127.0.0.3", "198.51.100.4" }, MainDataList.TerminalList.Values.Select(x => x.TerminalData["NE_IPV4_SRC_ADDR"]));
            Assert.All(MainDataList.TerminalList.Values, x => Assert.Equal("admin", x.TerminalData["BI_ADMIN_PASS"]));
            Assert.Equal(new[] { "1", "4", "3" }, MainDataList.TerminalList.Values.Select(x => x.TerminalData["BI_DEVICE_TYPE"]));

            // stored encrypted (field 8) in the system folder, the plain copy renamed
            Assert.False(File.Exists(Path.Combine(_systemDir, "IXGSettingAddressList.txt")));
            string[] stored = File.ReadAllLines(Path.Combine(_systemDir, "IXGSettingAddressList_ENC.txt"));
            Assert.Equal(4, stored.Length);
            Assert.All(stored.Skip(1), x => Assert.NotEqual("admin", x.Split(new[] { "&&&" }, StringSplitOptions.None)[8]));

            // the grid: No., node, name, ... one row per terminal; hidden EDIT_ROW / ROW_STATUS
            Assert.Equal("1|0001|Lobby station|Lobby|1|1|127.0.0.2||admin|admin|1|101", shown[0]);
            Assert.Equal(3, shown.Count - 1);
            Assert.Equal("EDIT_ROW,ROW_STATUS", shown.Last());
            // copied as the screen shows it
            Assert.Equal("*****\n", copied);

            // a restart: the address book is read from the system folder and shown again
            MainDataList.TerminalList.Clear();
            Assert.True(SSCommon.IsExistsAddressFiles());
            RunScreen(screen => shown = GridRows(screen));
            Assert.Equal("3|0003|Garage door|Garage|3|1|198.51.100.4||admin|admin|2|201", shown[2]);
        }

        [Fact]
        public void ImportWrongFieldOrTitle_IsRefusedAndKeepsTheAddressBook()
        {
            RunScreen(screen => Assert.True(Import(screen, _sample)));
            string encFile = Path.Combine(_systemDir, "IXGSettingAddressList_ENC.txt");
            byte[] before = File.ReadAllBytes(encFile);

            // second terminal: device type "A" (Numeric expected)
            string wrong = Path.Combine(_dataDir, "wrong.txt");
            File.WriteAllLines(wrong, File.ReadAllLines(_sample).Select(x => x.Replace("Entrance&&&4&&&", "Entrance&&&A&&&")));
            // right fields under another title line than ADDRESS_FILE_TITLE
            string otherTitle = Path.Combine(_dataDir, "title.txt");
            File.WriteAllLines(otherTitle, new[] { "AddressList" }.Concat(File.ReadAllLines(_sample).Skip(1).Select(x => x.Replace("Entrance&&&4&&&", "Entrance&&&2&&&"))));
            // second terminal's name one character longer than its MAXLENGTH (24)
            string longName = Path.Combine(_dataDir, "long.txt");
            File.WriteAllLines(longName, File.ReadAllLines(_sample).Select(x => x.Replace("Entrance door", new string('E', 25))));
            List<string> boxes = RunScreen(screen =>
            {
                Assert.False(Import(screen, wrong));
                Assert.False(Import(screen, otherTitle));
                Assert.False(Import(screen, longName));
            });

            Assert.Equal(Enumerable.Repeat(MessageCommon.MsgErrAddressImport, 3), boxes);
            Assert.Equal(before, File.ReadAllBytes(encFile));
            Assert.False(File.Exists(Path.Combine(_systemDir, "IXGSettingAddressList.txt")));
            Assert.Equal(new[] { "0001", "0002", "0003" }, MainDataList.TerminalList.Keys);
            Assert.Equal("4", MainDataList.TerminalList["0002"].TerminalData["BI_DEVICE_TYPE"]);
        }

        private static bool Import(AddressCreate screen, string file)
        {
            return (bool)typeof(AddressCreate).GetMethod("ImportAddressBook", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(screen, new object[] { file });
        }

        /// <summary>The visible cells of each data row joined by '|', then the names of the hidden columns.</summary>
        private static List<string> GridRows(AddressCreate screen)
        {
            SystemConfigGrid grid = Field<SystemConfigGrid>(screen, "grdAddress");
            List<int> visible = Enumerable.Range(0, grid.Cols.Count).Where(c => grid.Cols[c].Visible).ToList();
            List<string> rows = Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed)
                .Select(r => string.Join("|", visible.Select(c => Convert.ToString(grid[r, c])))).ToList();
            rows.Add(string.Join(",", Enumerable.Range(0, grid.Cols.Count).Where(c => !grid.Cols[c].Visible).Select(c => grid.Cols[c].Name)));
            return rows;
        }

        /// <summary>Runs the steps on a new screen (ScreenRunner.Run); returns the texts of the message boxes shown.</summary>
        private static List<string> RunScreen(Action<AddressCreate> steps)
        {
            return ScreenRunner.Run(() => new AddressCreate(true, true, true), steps, 120000);
        }
    }
}
