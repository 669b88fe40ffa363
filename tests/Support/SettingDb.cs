/*
 * Makes a new SQLite database file with a random name in the temp folder, runs the SettingDb.sql
 * script from the build output on it and returns the open connection. Execute and Scalar each run
 * one SQL text on such a connection through a command that is disposed afterwards.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace Tests.Support
{
    /// <summary>A new settings database made from the library's SettingDb.sql.</summary>
    public static class SettingDb
    {
        public static SQLiteConnection Create()
        {
            string path = Path.Combine(Path.GetTempPath(), "setting_" + Path.GetRandomFileName() + ".db");
            // The caller owns the open connection; the database file stays in the temp folder
            // after it is closed.
            var conn = new SQLiteConnection("Data Source=" + path);
            conn.Open();
            Execute(conn, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SettingDb.sql")));
            return conn;
        }

        public static void Execute(SQLiteConnection conn, string sql)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(SQLiteConnection conn, string sql)
        {
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                return cmd.ExecuteScalar();
            }
        }
    }
}
