/*
 * Checks that each data file the program writes can be read back. Each fact points
 * SSCommon.g_ProgramDataPath at its own random folder under the temp path, writes one kind of file
 * (through the program's writer or as a plain file), clears the matching data in MainDataList and
 * loads it again to compare. xUnit runs the constructor before each fact and Dispose after it. The
 * Collection attribute keeps these facts from running in parallel with others in the
 * SupervisionToolStatics.NAME collection, since all of them change the program's static fields.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SupervisionTool.Commons;
using SupervisionTool.ConfigFiles;
using Xunit;

namespace Tests.SupervisionTool
{
    /// <summary>The files the program writes in its data folder, written and read back.</summary>
    [Collection(SupervisionToolStatics.NAME)]
    public class SettingsFileTest : IDisposable
    {
        /// <summary>
        /// A random file name gives each test instance its own folder, so files from one fact never
        /// reach another.
        /// </summary>
        private readonly string _dataDir = Path.Combine(Path.GetTempPath(), "data_" + Path.GetRandomFileName());

        public SettingsFileTest()
        {
            SupervisionToolStatics.UseBuildOutput();
            Directory.CreateDirectory(_dataDir);
            SSCommon.g_ProgramDataPath = _dataDir;
        }

        public void Dispose()
        {
            // Recursive, so everything a fact wrote under the folder is removed with it.
            Directory.Delete(_dataDir, true);
        }

        [Fact]
        public void SupervisionToolSetting_ReadBackWithDecryptedPasswordAndLanguage()
        {
            // The folder named by the relative path is created first. The load then returns the
            // data folder joined with that relative path.
            Directory.CreateDirectory(_dataDir + @"\SystemData\SiteA");
            MainDataList.SupervisionData = new SupervisionToolData
            {
                strAdminId = "admin", strAdminPass = "Secret1", strLastSessionRelativePath = @"\SystemData\SiteA",
                iMainDispWidth = 800, iMainDispHeight = 600, iMainDispX = 10, iMainDispY = 20, strLanguage = "1",
            };
            Assert.Equal(DialogResult.OK, SSCommon.WriteSupervisionToolSettingFile());
            // The password must not appear in plain text in the written XML.
            Assert.DoesNotContain("Secret1", File.ReadAllText(_dataDir + @"\SupervisionToolSetting.XML"));

            MainDataList.SupervisionData = new SupervisionToolData();
            // "2" is the language code passed to the load, yet the stored language "1" is what
            // ends up in g_DisplayLanguage.
            string systemPath = SSCommon.LoadSupervisionToolSettingFile("2");

            SupervisionToolData data = MainDataList.SupervisionData;
            Assert.Equal(_dataDir + @"\SystemData\SiteA", systemPath);
            Assert.Equal(new object[] { "admin", "Secret1", @"\SystemData\SiteA", 800, 600, 10, 20, "1" },
                new object[] { data.strAdminId, data.strAdminPass, data.strLastSessionRelativePath, data.iMainDispWidth, data.iMainDispHeight, data.iMainDispX, data.iMainDispY, data.strLanguage });
            Assert.Equal("1", LanguageCommon.g_DisplayLanguage);
        }

        [Fact]
        public void SystemSetting_ReadBack()
        {
            // The space in the name and the &, < and > in the values check that such characters
            // survive writing and reading back.
            string systemPath = _dataDir + @"\SystemData\Site B";
            MainDataList.SystemData = new SystemSettingData
            {
                SystemName = "Site B", Transmission = "IPv6", ConstCampany = "Builder & Co.", CreateCompany = "Maker", CallCompany = "Desk <1>",
            };
            Assert.Equal(DialogResult.OK, SSCommon.WriteSystemDataFile(systemPath));

            MainDataList.SystemData = new SystemSettingData();
            // IsLoadFileSystemData reads from g_LoadSystemDirectry, so it is pointed at the folder
            // just written.
            SSCommon.g_LoadSystemDirectry = systemPath;
            Assert.True(SSCommon.IsLoadFileSystemData());

            SystemSettingData data = MainDataList.SystemData;
            Assert.Equal(new[] { "Site B", "IPv6", "Builder & Co.", "Maker", "Desk <1>" },
                new[] { data.SystemName, data.Transmission, data.ConstCampany, data.CreateCompany, data.CallCompany });
        }

        [Fact]
        public void AddressBook_PlainFileIsEncryptedThenLoaded()
        {
            string systemPath = _dataDir + @"\SystemData\SiteC";
            Directory.CreateDirectory(systemPath);
            // The first line is a header. Fields of the terminal line are split by &&& and empty
            // fields keep their place. Here the fourth and fifth fields (1, 1) become the device
            // type and IP version, the sixth the IPv4 address, and the empty seventh field sits
            // before the admin id.
            File.WriteAllLines(systemPath + @"\IXGSettingAddressList.txt", new[]
            {
                "SupervisionToolSettingData",
                "0001&&&Entrance&&&Gate&&&1&&&1&&&127.0.0.2&&&&&&admin&&&pass1&&&1&&&101&&&",
            });
            SSCommon.g_LoadSystemDirectry = systemPath;

            // Loading the plain book writes an _ENC file beside it and fills TerminalList, keyed
            // by each line's first field.
            Assert.True(SSCommon.IsExistsAddressFiles());

            Assert.True(File.Exists(systemPath + @"\IXGSettingAddressList_ENC.txt"));
            TerminalDataList terminal = MainDataList.TerminalList["0001"];
            Assert.Equal(new[] { "Entrance", "1", "1", "127.0.0.2", "admin", "pass1", "101" },
                new[] { terminal.TerminalData["BI_DEVICE_NAME"], terminal.TerminalData["BI_DEVICE_TYPE"], terminal.TerminalData["NE_IP_VERSION"],
                        terminal.TerminalData["NE_IPV4_SRC_ADDR"], terminal.TerminalData["BI_ADMIN_ID"], terminal.TerminalData["BI_ADMIN_PASS"],
                        terminal.TerminalData["BI_ROOM_NO_CD"] });
        }

        [Fact]
        public void HistoryFiles_OlderThanTheLimitAreDeleted()
        {
            string systemPath = _dataDir + @"\SystemData\SiteD";
            SSCommon.g_LoadSystemDirectry = systemPath;
            // A file dated 13 months back falls before the 12-month limit, while the current one
            // does not.
            string oldFile = SSCommon.CreateTroubleOverWatchRecordFileName(DateTime.Now.AddMonths(-13));
            string newFile = SSCommon.CreateTroubleOverWatchRecordFileName(DateTime.Now);
            Logger.Instance.log(oldFile, "old");
            Logger.Instance.log(newFile, "new");

            SSCommon.DeteleHistoryFile(DateTime.Now.AddMonths(-12));

            // Polls up to 100 times every 50 ms, about 5 seconds, in case the deletion completes
            // after DeteleHistoryFile has returned.
            for (int i = 0; i < 100 && File.Exists(oldFile); i++)
            {
                Thread.Sleep(50);
            }
            Assert.False(File.Exists(oldFile));
            // The newer file keeps its one logged line, ended by the platform's line end.
            Assert.Equal("new" + Environment.NewLine, File.ReadAllText(newFile));
        }
    }
}
