// Stand-in for the maker's general library (LibAip4, also named LibNorvevia4), written for this project:
// a working folder and the tar(.xz) extraction, handing on to SharpCompress. Called members only.
using System;
using System.IO;
using SharpCompress.Common;
using SharpCompress.Readers;

namespace LibAip4.Net.System.IO.FileSystem
{
    /// <summary>A working folder made on construction and removed on Dispose unless kept.</summary>
    public sealed class TemporaryDirectoryWork : IDisposable
    {
        private readonly bool _keep;

        public TemporaryDirectoryWork(string path, bool keep)
        {
            Path = path;
            _keep = keep;
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
            Directory.CreateDirectory(path);
        }

        /// <summary>Folder path.</summary>
        public string Path { get; }

        public void Dispose()
        {
            if (!_keep && Directory.Exists(Path))
            {
                Directory.Delete(Path, true);
            }
        }
    }

    /// <summary>Tar archives.</summary>
    public static class Tar
    {
        /// <summary>Compression of the archive.</summary>
        public enum ECompression
        {
            None,
            XZ,
        }

        /// <summary>Extraction parameters.</summary>
        public class Param
        {
            public ECompression Compression { get; set; }
        }

        /// <summary>Extracts every file entry of the archive into the folder (paths kept).</summary>
        public static void ExtractToFile(string archiveFilePath, Param param, string dstDirPath)
        {
            using (Stream file = File.OpenRead(archiveFilePath))
            using (IReader reader = ReaderFactory.Open(file))
            {
                while (reader.MoveToNextEntry())
                {
                    if (!reader.Entry.IsDirectory)
                    {
                        reader.WriteEntryToDirectory(dstDirPath, new ExtractionOptions { ExtractFullPath = true, Overwrite = true });
                    }
                }
            }
        }
    }
}
