using System.IO;
using System.Linq;
using LibIx.Commons;
using LibIx.SupervisionTool.Files;
using Xunit;

namespace Tests.LibIx
{
    public class SettingAddressListFileTest
    {
        private static string _NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sal_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Theory]
        [InlineData("IXGSettingAddressList.txt")]
        [InlineData("SettingAddressList.txt")]
        public void Upgrade_EncryptsPasswordAndRenames(string plainName)
        {
            string dir = _NewDir();
            File.WriteAllLines(Path.Combine(dir, plainName), new[]
            {
                "old header",
                "0&&&1&&&2&&&3&&&4&&&5&&&6&&&7&&&secret&&&9",
            });

            SettingAddressListFile.Upgrade(dir);

            Assert.False(File.Exists(Path.Combine(dir, plainName)));
            string[] lines = File.ReadAllLines(Path.Combine(dir, SettingAddressListFile.FILE_NAME_ENC));
            Assert.Equal("SupervisionToolSettingData", lines[0]);
            string[] fields = lines[1].Split(new[] { "&&&" }, System.StringSplitOptions.None);
            Assert.NotEqual("secret", fields[8]);
            Assert.Equal("secret", DPAPIUtil.Decrypt(fields[8]));
            Assert.Equal("7", fields[7]);
        }

        [Fact]
        public void Upgrade_WithoutAddressBook_WritesNothing()
        {
            string dir = _NewDir();
            SettingAddressListFile.Upgrade(dir);
            Assert.Empty(Directory.GetFiles(dir));
        }
    }
}
