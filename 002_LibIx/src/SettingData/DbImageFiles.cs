/*
 * Moves wallpaper and thumbnail images between the SQLite settings database and transfer files.
 * Each transfer file's name is a kind prefix, a number and the original file name, joined by
 * underscores. ImagesGet builds a UNION of per-kind SELECTs from the static SQL table and streams
 * the rows as ImageFileInfo, whose ImageFileNameForTransfer builds such a name. The two import
 * methods go the other way: they first delete the terminal's existing image rows, then parse each
 * file name with TransferImageFileName.Divide and insert one row per file. The delete must come
 * first, because both import paths only add rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.IO;

using LibIx.Entities.Setting;
using System.Data.Common;

using LibAip4.Net.System.Data.Common;
using LibAip4.Net.System.IO.FileSystem;

using static LibIx.IxgConsts;

namespace LibIx.SettingData
{
    /// <summary>
    /// Dbの画像ファイル（データ）
    /// </summary>
    public class DbImageFiles
    {
        /// <summary>壁掛けWallpaperのNo</summary>
        private const int _WALLPAPER_NO = 1;

        /// <summary>展開ディレクトリ名</summary>
        public static readonly string EXTRACT_DIR_NAME = "_extract";

        /// <summary>
        /// Each SELECT returns six columns in the same order so that the UNION lines up: 0 is the
        /// prefix literal, 1 the ID, 2 the use flag, 3 the file name, 4 the image bytes and 5 the
        /// display number. Wallpaper rows take _WALLPAPER_NO as their number, and thumbnail rows
        /// take the constant 1 as their use flag. ImagesGet reads the columns by these positions.
        /// </summary>
        private static readonly IReadOnlyDictionary<EImageFileType, string> _loadImageSelectSqlDic = new Dictionary<EImageFileType, string>
            {
                {
                     EImageFileType.WelcomeWallpaper
                    ,$@"
SELECT
  '{IxgConsts.TransferImageFilePrefix.TOP_PREFIX}'
  ,{nameof(M_WALLPAPER.WALLPAPER_ID)}
  ,{nameof(M_WALLPAPER.WALLPAPER_USE_KBN)}
  ,{nameof(M_WALLPAPER.WALLPAPER_FILE_NAME_PATH)}
  ,{nameof(M_WALLPAPER.WALLPAPAER_BIN)}
  ,{_WALLPAPER_NO}
 FROM {nameof(M_WALLPAPER)}
 WHERE
  {nameof(M_TERM.TERM_ID)}=@TERM_ID"
                },

                {
                     EImageFileType.Thumbnail
                    ,$@"
SELECT
  '{IxgConsts.TransferImageFilePrefix.THUMBNAIL_PREFIX}'
  ,{nameof(M_THUMBNAIL.THUMBNAIL_ID)}
  ,{1}
  ,{nameof(M_THUMBNAIL.THUMBNAIL_FILE_NAME_PATH)}
  ,{nameof(M_THUMBNAIL.THUMBNAIL_BIN)}
  ,{nameof(M_THUMBNAIL.THUMBNAIL_NO)}
 FROM {nameof(M_THUMBNAIL)}
 WHERE
  {nameof(M_TERM.TERM_ID)}=@TERM_ID"
                },
            };

        /// <summary>
        /// 転送用画像ファイルの情報
        /// </summary>
        public class TransferImageFileName
        {
            /// <summary>Image file 種別</summary>
            public EImageFileType ImageFileType
            {
                get;
                set;
            } = EImageFileType.WelcomeWallpaper;

            /// <summary>No</summary>
            /// <remarks>壁掛けWallpaperは1固定</remarks>
            public int No
            {
                get;
                set;
            } = 1;

            /// <summary>FileName</summary>
            public string FileName
            {
                get;
                set;
            } = string.Empty;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="transferImageFileName">転送用画像ファイル名</param>
            public TransferImageFileName(string transferImageFileName)
            {
                // 分解
                if (!Divide(out var imageType, out var no, out var fileName, transferImageFileName))
                {
                    // Thrown when the name has fewer than three underscore-separated parts or its
                    // first part is neither prefix. A second part that is not an integer fails
                    // earlier, with the FormatException from int.Parse inside Divide.
                    throw new ArgumentException(nameof(transferImageFileName));
                }

                ImageFileType = imageType;
                No = no;
                FileName = fileName;
            }

            /// <summary>
            /// FullName
            /// </summary>
            /// <returns>転送用画像ファイルFullName</returns>
            public string FullName()
            {
                // Builds the reverse of Divide. With prefix P, No 2 and FileName "a_b.png", the
                // parts P, 2 and a_b.png join to "P_2_a_b.png". For any other type no prefix is
                // added, giving "2_a_b.png", which Divide would not accept.
                List<string> ret = new List<string>();
                switch (ImageFileType)
                {
                    case EImageFileType.WelcomeWallpaper:
                        ret.Add(IxgConsts.TransferImageFilePrefix.TOP_PREFIX);
                        break;
                    case EImageFileType.Thumbnail:
                        ret.Add(IxgConsts.TransferImageFilePrefix.THUMBNAIL_PREFIX);
                        break;
                    default:
                        break;
                }

                ret.Add(No.ToString());
                ret.Add(FileName);

                return string.Join("_", ret);
            }

            /// <summary>
            /// 転送用画像ファイル名から[種別・NO・ファイル名]を分ける
            /// </summary>
            /// <param name="imageFileType">イメージファイル種別</param>
            /// <param name="no">NO</param>
            /// <param name="fileName">ファイル名（転送用ファイル名を分ける前のファイル名）</param>
            /// <param name="transferFileName">転送用画像ファイル名</param>
            /// <returns>False : 失敗</returns>
            public static bool Divide(
                 out IxgConsts.EImageFileType imageFileType
                ,out int no, out string fileName
                ,string transferFileName)
            {
                // Splitting on every underscore means "P_3_my_pic.png" yields four parts. The
                // check needs at least a prefix, a number and one name part, and the first part
                // must equal a prefix exactly.
                string[] splitted = transferFileName.Split('_');
                if (splitted.Length >= 3
                    &&
                        (
                            TransferImageFilePrefix.THUMBNAIL_PREFIX == splitted[0]
                            || TransferImageFilePrefix.TOP_PREFIX == splitted[0]
                        )
                )
                {
                    // The guard above admits only the two prefixes, so the default branch is
                    // reached only by the wallpaper prefix.
                    switch (splitted[0])
                    {
                        case TransferImageFilePrefix.THUMBNAIL_PREFIX:
                            imageFileType = IxgConsts.EImageFileType.Thumbnail;
                            break;
                        case TransferImageFilePrefix.TOP_PREFIX:
                        default:
                            imageFileType = IxgConsts.EImageFileType.WelcomeWallpaper;
                            break;
                    }
                    // int.Parse throws FormatException for a non-numeric second part, so Divide
                    // can throw as well as return false.
                    no = int.Parse(splitted[1]);
                    // ファイル名にスプリットした文字が使われている場合もあるため、3つめ以降のデータをつなげる
                    fileName = string.Join("_", splitted.Skip(2));

                    return true;
                }

                // Out parameters must be assigned on every path; callers rely on the false return,
                // not on these values.
                imageFileType = IxgConsts.EImageFileType.All;
                no = 0;
                fileName = string.Empty;
                return false;
            }
        }
        /// <summary>
        /// 画像ファイル情報
        /// </summary>
        public class ImageFileInfo
        {
            /// <summary>ImagePrefix</summary>
            public string ImagePrefix
            {
                get;
                set;
            }
            /// <summary>ID</summary>
            public long Id
            {
                get;
                set;
            }
            /// <summary>表示順</summary>
            public int No
            {
                get;
                set;
            }

            /// <summary>初期表示用</summary>
            public IxgConsts.ETrue1False2 UseKbn
            {
                get;
                set;
            }

            /// <summary>画像ファイル.拡張子なし</summary>
            public string FileNameWithoutExtension
            {
                get;
                set;
            }
            /// <summary>画像.バイナリ</summary>
            public byte[] ImageData
            {
                get;
                set;
            }

            /// <summary>
            /// 転送用のファイル名
            /// </summary>
            /// <remarks>[ImagePrefix]_[No]_[FileName]</remarks>
            public string ImageFileNameForTransfer
            {
                // With prefix P, No 1 and name "lobby" this gives "P_1_lobby.png". Divide splits
                // that back into No 1 and FileName "lobby.png", and the import methods strip the
                // extension again.
                get => ImagePrefix +"_"+ No.ToString() +"_"+ FileNameWithoutExtension + ".png";
            }
        }
        /// <summary>
        /// Dbから画像ファイル情報を取得
        /// </summary>
        /// <param name="dbConn">Dbコネクション</param>
        /// <param name="termId">端末ID</param>
        /// <param name="imageTypes">取得する画像を指定</param>
        /// <param name="withImageBin">False:Bin省略</param>
        /// <returns>画像ファイル情報</returns>
        public static IEnumerable<ImageFileInfo> ImagesGet(SQLiteConnection dbConn, long termId, IxgConsts.EImageFileType imageTypes, bool withImageBin)
        {
            // Keeps the SQL of every kind whose flag bits are all set in imageTypes. A value
            // matching neither kind leaves the array empty and throws below. Because this method
            // is an iterator, this check and the query run only when the caller starts
            // enumerating, not at the call itself.
            string[] loadSqlList
                = _loadImageSelectSqlDic
                    .Where(x => imageTypes.HasFlag(x.Key))
                    .Select(x => x.Value)
                    .ToArray();
            if (!loadSqlList.Any())
            {
                throw new ArgumentOutOfRangeException(nameof(imageTypes));
            }

            // select ....
            // union
            // select ....
            // order by 1,2/*ID*/
            using (SQLiteCommand cmd = dbConn.CreateCommand())
            {
                string unionSql = string.Join(" UNION ", loadSqlList);
                // ORDER BY 1,2 sorts by the prefix literal and then by ID, so all rows of one kind
                // come together. UNION, unlike UNION ALL, also drops rows that are identical in
                // all six columns.
                cmd.CommandText = $"{unionSql} ORDER BY 1,2";

                cmd.Parameters.Clear();
                // Every SELECT uses the same @TERM_ID name, so one parameter serves all parts of
                // the UNION.
                cmd.Parameters.Add(new SQLiteParameter("@TERM_ID", termId));

                // The reader and command stay open while the caller enumerates and are disposed
                // when enumeration ends or the enumerator is disposed. The connection must
                // therefore remain open until then.
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string imagePrefix = reader.GetString(0);

                        // Columns are read by position from the shared SELECT layout: index 5 is
                        // the number and index 3 the name without extension, as the import methods
                        // store it.
                        ImageFileInfo imageFileInfo
                            = new ImageFileInfo
                            {
                                ImagePrefix = imagePrefix
                                ,Id = reader.GetInt64(1)
                                ,UseKbn = Enum.TryParse(reader.GetInt32(2).ToString(), out IxgConsts.ETrue1False2 tf) ? tf : IxgConsts.ETrue1False2.False /* 不正値ならとりあえずFalse */
                                ,No = reader.GetInt32(5)
                                ,FileNameWithoutExtension = reader.GetString(3)
                            };
                        if (withImageBin)
                        {
                            // GetBytes with a null buffer returns the field's total length, which
                            // sizes the array; the second call then copies the bytes into it. When
                            // withImageBin is false, the column is still selected but never read.
                            imageFileInfo.ImageData = new byte[(reader.GetBytes(4, 0, null, 0, 0))];
                            _ = reader.GetBytes(4, 0, imageFileInfo.ImageData, 0, imageFileInfo.ImageData.Length);
                        }
                        else
                        {
                            imageFileInfo.ImageData = null;
                        }

                        yield return imageFileInfo;
                    }
                }
            }
        }

        /// <summary>
        /// 壁紙画像アーカイブをDbからインポートする
        /// </summary>
        /// <param name="dbConn">対象拠点Db</param>
        /// <param name="termNo">転送先端末No</param>
        /// <param name="imageFilesPath">壁紙アーカイブファイル一覧</param>
        public static void WallpapersImport(SQLiteConnection dbConn, string termNo, IEnumerable<string> imageFilesPath)
        {
            // First throws InvalidOperationException if no terminal has this TERM_NO_CD, before
            // anything is deleted.
            M_TERM term = NorveviaDbEntityLight.SelectFetchToNewInstances<M_TERM>(dbConn, $"{nameof(M_TERM.TERM_NO_CD)}=@TERM_NO_CD", null, null, new SQLiteParameter("@TERM_NO_CD", termNo)).First();

            // DELETE FROM M_WALLPAPER WHERE TERM_ID = ...
            NorveviaDbEntityLight.SelectFetchToNewInstances<M_WALLPAPER>(dbConn, $"{nameof(M_WALLPAPER.TERM_ID)}={term.TERM_ID}").ForEach(x => x.RelationDelete(dbConn, false));

            // insert 準備
            var wallpaper = new M_WALLPAPER();
            // One prepared insert command and one M_WALLPAPER instance serve every file. Each pass
            // sets TERM_ID, the use flag, the name and the bytes before InsertExecute.
            using (var insertCmd = wallpaper.InsertPrepare(dbConn, true))
            {
                // ファイルを解析し 1:壁掛け　の場合はDb更新
                var transferFiles
                    = imageFilesPath.Select(
                        x => new { FullPath = x, FieInfo = new DbImageFiles.TransferImageFileName(Path.GetFileName(x)) }
                    ).OrderBy(
                        x => x.FieInfo.No
                    );

                // File.. import
                foreach (var transferFile in transferFiles)
                {
                    // Files arrive in ascending No order. Because OrderBy is deferred, the names
                    // are parsed when the foreach begins, after the delete above. A name that
                    // Divide rejects throws ArgumentException at that point.
                    using (var read = new FileStream(transferFile.FullPath, FileMode.Open))
                    {
                        byte[] bin = new byte[read.Length];
                        read.Read(bin, 0, bin.Length);

                        // DB
                        wallpaper.TERM_ID = term.TERM_ID;
                        // Every imported wallpaper gets the use flag False. The number from the
                        // file name decides only the insert order and is not stored.
                        wallpaper.WALLPAPER_USE_KBN = (int)IxgConsts.ETrue1False2.False;
                        // The stored name drops the extension, so "P_2_lobby.png" stores "lobby".
                        wallpaper.WALLPAPER_FILE_NAME_PATH = Path.GetFileNameWithoutExtension(transferFile.FieInfo.FileName);
                        wallpaper.WALLPAPAER_BIN = bin;

                        wallpaper.InsertExecute(insertCmd);
                    }

                    // for Debug
                    LibAip4.Net.Application.AppCommon.Logger.Debug($"Import: TermNo[{termNo}]: {nameof(M_WALLPAPER)}: FileName[{transferFile.FieInfo.FileName}]");
                }
            }
        }

        /// <summary>
        /// 画像ファイルの圧縮ファイルからImportする
        /// </summary>
        /// <param name="dbConn">対象拠点Db</param>
        /// <param name="term">転送先端末</param>
        /// <param name="archiveFilePath">画像圧縮ファイルパス</param>
        public static void ImagesArchiveImport(SQLiteConnection dbConn, M_TERM term, string archiveFilePath)
        {
            // delete
            NorveviaDbEntityLight.SelectFetchToNewInstances<M_WALLPAPER>(dbConn, $"{nameof(M_WALLPAPER.TERM_ID)}={term.TERM_ID}").ForEach(x => x.RelationDelete(dbConn, false));
            // nameof yields only the member name TERM_ID, so this filter targets the thumbnail
            // table's own TERM_ID column. Both kinds are cleared before any insert runs.
            NorveviaDbEntityLight.SelectFetchToNewInstances<M_THUMBNAIL>(dbConn, $"{nameof(M_WALLPAPER.TERM_ID)}={term.TERM_ID}").ForEach(x => x.RelationDelete(dbConn, false));

            // 展開インポート
            _ImagesArchiveExtractAndImport(dbConn, term, archiveFilePath);
        }

        /// <summary>
        /// 展開インポート
        /// </summary>
        /// <param name="dbConn">対象拠点Db</param>
        /// <param name="term">転送先端末</param>
        /// <param name="archiveFilePath">画像圧縮ファイルパス</param>
        private static void _ImagesArchiveExtractAndImport(SQLiteConnection dbConn, M_TERM term, string archiveFilePath)
        {
            // Extraction goes into a directory named by EXTRACT_DIR_NAME, placed beside the
            // archive file.
            using (var extractDir = new TemporaryDirectoryWork(Path.Combine(Path.GetDirectoryName(archiveFilePath), EXTRACT_DIR_NAME), false))
            {
                // The archive is read as an XZ-compressed tar.
                LibAip4.Net.System.IO.FileSystem.Tar.ExtractToFile(
                        archiveFilePath
                        ,new LibAip4.Net.System.IO.FileSystem.Tar.Param { Compression = LibAip4.Net.System.IO.FileSystem.Tar.ECompression.XZ }, extractDir.Path
                    );

                // Directory.GetFiles without a search option lists only the top level, so files
                // inside subdirectories of the archive are not imported.
                foreach (var extractedFile in Directory.GetFiles(extractDir.Path))
                {
                    using (var read = new FileStream(extractedFile, FileMode.Open))
                    {
                        string fileName = Path.GetFileName(extractedFile);
                        // A name that does not parse goes to the skip branch below.
                        var fi = TransferImageFileName.Divide(out _, out _, out _, fileName) ? new TransferImageFileName(fileName) : null;
                        // For a name that did not parse, fi?.FileName is null and
                        // GetFileNameWithoutExtension returns null. That value is used only in the
                        // branches that require fi.
                        string fileNameNoExt = Path.GetFileNameWithoutExtension(fi?.FileName);
                        byte[] bin = new byte[read.Length];
                        read.Read(bin, 0, bin.Length);

                        INorveviaDbEntityLight wf;
                        // Wallpapers get the use flag False and lose the number from their name.
                        // Thumbnails keep it as THUMBNAIL_NO, which ImagesGet later returns as the
                        // display number.
                        if (fi != null && fileName.StartsWith(IxgConsts.TransferImageFilePrefix.TOP_PREFIX))
                        {
                            wf = new M_WALLPAPER
                            {
                                TERM_ID = term.TERM_ID,
                                WALLPAPER_USE_KBN = (int)IxgConsts.ETrue1False2.False,
                                WALLPAPER_FILE_NAME_PATH = fileNameNoExt,
                                WALLPAPAER_BIN = bin,
                            };
                        }
                        else if (fi != null && fileName.StartsWith(IxgConsts.TransferImageFilePrefix.THUMBNAIL_PREFIX))
                        {
                            wf = new M_THUMBNAIL
                            {
                                TERM_ID = term.TERM_ID,
                                THUMBNAIL_NO = fi.No,
                                THUMBNAIL_FILE_NAME_PATH = fileNameNoExt,
                                THUMBNAIL_BIN = bin,
                            };
                        }
                        else
                        {
                            // とりあえず無視
                            LibAip4.Net.Application.AppCommon.Logger.Debug($"SKIP: Unknown image file[{extractedFile}]");
                            // continue leaves the using block, so the FileStream is still
                            // disposed.
                            continue;
                        }

                        // Each file gets its own insert call, unlike the single prepared command
                        // in WallpapersImport.
                        NorveviaDbEntityLight.Insert(wf, dbConn, true);
                    }
                }
            }
        }
    }
}
