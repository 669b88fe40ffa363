using System;
using System.Data.SQLite;
using System.IO;
using System.Net;
using LibIx;
using LibIx.SettingData;
using LibIx.Network.TcpCommand;

namespace LibIxExample
{
    /// <summary>
    /// Example of the LibIx library: asks a terminal for its FTP information, then imports the
    /// wallpapers of a folder into a new settings database and lists what the database holds.
    /// Usage: LibIxExample.exe &lt;terminal address&gt; &lt;port&gt; &lt;id&gt; &lt;password&gt; &lt;wallpaper folder&gt; &lt;new database file&gt;
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 6)
            {
                Console.WriteLine("usage: LibIxExample.exe <terminal address> <port> <id> <password> <wallpaper folder> <new database file>");
                return 2;
            }

            var client = new TcpCommandClient(IPAddress.Parse(args[0]), int.Parse(args[1]), args[2], args[3]);
            var ftp = client.SendFtpGetVer1CommandAsync().Result;
            Console.WriteLine($"FTP information: result={ftp.ExecutionResult} user={ftp.FtpUser} password={ftp.FtpPassword} address={ftp.Address}");

            using (var conn = new SQLiteConnection("Data Source=" + args[5]))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SettingDb.sql"))
                        + "INSERT INTO M_TERM(TERM_ID, TERM_NO_CD, TERM_KBN) VALUES(1, '0001', 1);";
                    cmd.ExecuteNonQuery();
                }

                DbImageFiles.WallpapersImport(conn, "0001", Directory.GetFiles(args[4], "*.png"));
                foreach (var image in DbImageFiles.ImagesGet(conn, 1, IxgConsts.EImageFileType.All, true))
                {
                    Console.WriteLine($"Imported: {image.ImageFileNameForTransfer} ({image.ImageData.Length} bytes)");
                }
            }
            return 0;
        }
    }
}
