using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using LibIx;
using LibIx.Commons;
using LibIx.Entities.Setting;
using LibIx.SettingData;
using Tests.Support;
using Xunit;

namespace Tests.LibIx
{
    public class SettingDataTest
    {
        private static string _ImageDir(params string[] names)
        {
            string dir = Path.Combine(Path.GetTempPath(), "img_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            foreach (string name in names)
            {
                File.WriteAllText(Path.Combine(dir, name), "bin:" + name);
            }
            return dir;
        }

        private static string _TarXz(string dir)
        {
            string archive = dir + ".tar.xz";
            var tar = Process.Start(new ProcessStartInfo("tar", $"-cJf \"{archive}\" -C \"{dir}\" .") { UseShellExecute = false });
            tar.WaitForExit();
            return archive;
        }

        [Fact]
        public void WallpapersImport_ThenImagesGet_GivesTheFilesInNoOrder()
        {
            using (var conn = SettingDb.Create())
            {
                SettingDb.Execute(conn, "INSERT INTO M_TERM VALUES(7,'0001',1)");
                string dir = _ImageDir("TOP_2_b.png", "TOP_1_a.png");

                DbImageFiles.WallpapersImport(conn, "0001", Directory.GetFiles(dir));

                var images = DbImageFiles.ImagesGet(conn, 7, IxgConsts.EImageFileType.WelcomeWallpaper, true).ToList();
                Assert.Equal(new[] { "a", "b" }, images.Select(x => x.FileNameWithoutExtension));
                Assert.Equal("TOP_1_a.png", images[0].ImageFileNameForTransfer);
                Assert.Equal(IxgConsts.ETrue1False2.False, images[0].UseKbn);
                Assert.Equal("bin:TOP_1_a.png", System.Text.Encoding.UTF8.GetString(images[0].ImageData));
                Assert.Null(DbImageFiles.ImagesGet(conn, 7, IxgConsts.EImageFileType.All, false).First().ImageData);
            }
        }

        [Fact]
        public void ImagesArchiveImport_ReplacesImagesAndSkipsUnknownFiles()
        {
            using (var conn = SettingDb.Create())
            {
                SettingDb.Execute(conn, "INSERT INTO M_TERM VALUES(7,'0001',1)");
                DbImageFiles.WallpapersImport(conn, "0001", Directory.GetFiles(_ImageDir("TOP_1_old.png")));
                string archive = _TarXz(_ImageDir("TOP_1_new.png", "THUMBNAIL_3_x_y.png", "readme.txt"));
                M_TERM term = new M_TERM { TERM_ID = 7, TERM_NO_CD = "0001", TERM_KBN = 1 };

                DbImageFiles.ImagesArchiveImport(conn, term, archive);

                var images = DbImageFiles.ImagesGet(conn, 7, IxgConsts.EImageFileType.All, false).ToList();
                Assert.Equal(new[] { "THUMBNAIL_3_x_y.png", "TOP_1_new.png" }, images.Select(x => x.ImageFileNameForTransfer));
                Assert.False(Directory.Exists(Path.Combine(Path.GetDirectoryName(archive), DbImageFiles.EXTRACT_DIR_NAME)));
            }
        }

        [Fact]
        public void TransferImageFileName_SplitsPrefixNoAndName()
        {
            var name = new DbImageFiles.TransferImageFileName("THUMBNAIL_3_a_b.png");
            Assert.Equal(new object[] { IxgConsts.EImageFileType.Thumbnail, 3, "a_b.png" }, new object[] { name.ImageFileType, name.No, name.FileName });
            Assert.Equal("THUMBNAIL_3_a_b.png", name.FullName());
            Assert.Throws<ArgumentException>(() => new DbImageFiles.TransferImageFileName("IMAGE_1_a.png"));
        }

        [Fact]
        public void NewixDb_BulkUpdateAndIpAddressSettingFix()
        {
            using (var conn = SettingDb.Create())
            {
                SettingDb.Execute(conn, "CREATE TABLE T_0001(KEYNAME TEXT NOT NULL, VALUE TEXT)");
                NewixDb.BulkUpdate(conn, "T_0001", new string[0], new[]
                {
                    new NewixTermTable { KEYNAME = "NE_IPV4_SRC_ADDR_1", VALUE = "192" },
                    new NewixTermTable { KEYNAME = "NE_SUBNET_MASK_4", VALUE = "0" },
                    new NewixTermTable { KEYNAME = "SI_ADDRESS_BOOK", VALUE = "old" },
                });
                NewixDb.BulkUpdate(conn, "T_0001", new[] { "SI_ADDRESS_BOOK" }, new[] { new NewixTermTable { KEYNAME = "SI_ADDRESS_BOOK", VALUE = "new" } });

                NewixDb.IpAddressSettingFix(conn, new[] { "T_0001" }, CancellationToken.None);

                Assert.Equal(1L, SettingDb.Scalar(conn, "SELECT COUNT(*) FROM T_0001"));
                Assert.Equal("new", SettingDb.Scalar(conn, "SELECT VALUE FROM T_0001 WHERE KEYNAME='SI_ADDRESS_BOOK'"));
            }
        }

        [Fact]
        public void SiAddressBook_RoundTripsItsValues()
        {
            var book = new NewixDb.SI_ADDRESS_BOOK_VER4 { TermTableName = "T_0001", NetworkCameraNo = "1,2", SipSetting = "sip:a&b" };
            var read = new NewixDb.SI_ADDRESS_BOOK_VER3();
            read.FromSettingValue(book.ToSettingValue());
            Assert.Equal(new[] { "T_0001", "1,2", "sip:a&b" }, new[] { read.TermTableName, read.NetworkCameraNo, read.SipSetting });
        }

        [Fact]
        public void IxgDataConsistency_SetsIvrLanguageAndPinCipher()
        {
            using (var conn = SettingDb.Create())
            {
                SettingDb.Execute(conn, "INSERT INTO M_TERM VALUES(1,'0001',1); INSERT INTO M_GWA(GWA_ID,IVR_INITIAL_LANGUAGE_KBN) VALUES(1,2);"
                    + "INSERT INTO M_TERM VALUES(2,'0002',2); INSERT INTO M_SG VALUES(2,'12345',NULL)");

                IxgDbDataConsistency.IxgDataConsistency(conn, new M_TERM { TERM_ID = 1, TERM_KBN = 1 });
                IxgDbDataConsistency.IxgDataConsistency(conn, new M_TERM { TERM_ID = 2, TERM_KBN = 2 });

                Assert.Equal((long)IxgConsts.ETrue1False2.True, SettingDb.Scalar(conn, "SELECT IVR_LANGUAGE_ENG_KBN FROM M_GWA"));
                Assert.Equal((long)IxgConsts.ETrue1False2.False, SettingDb.Scalar(conn, "SELECT IVR_LANGUAGE_JPN_KBN FROM M_GWA"));
                Assert.Equal("12345", DPAPIUtil.Decrypt((string)SettingDb.Scalar(conn, "SELECT PIN_26BIT_WIEGAND_CD_CIPHER_TEXT FROM M_SG")));
            }
        }

        [Fact]
        public void UpdateIVRLanguageKbn_RefusesALanguageWithoutColumn()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => IxgDbDataConsistency.UpdateIVRLanguageKbn(new M_GWA { IVR_INITIAL_LANGUAGE_KBN = 6 }));
        }
    }
}
