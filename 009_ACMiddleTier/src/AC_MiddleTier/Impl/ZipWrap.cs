using System;
using System.IO;
using System.IO.Compression;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The setup and cal files' zip archives: files of a folder into one archive (entries named
    /// relative to the folder), and an archive back into a folder.
    /// </summary>
    internal static class ZipWrap
    {
        /// <summary>Zips every file under folder.</summary>
        public static void ZipFiles(string folder, string zipFilePath)
        {
            ZipFiles(folder, zipFilePath, Directory.GetFiles(folder, "*", SearchOption.AllDirectories));
        }

        /// <summary>Zips the given files (full paths under folder); an existing archive is replaced.</summary>
        public static void ZipFiles(string folder, string zipFilePath, string[] files)
        {
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (File.Exists(zipFilePath))
                File.Delete(zipFilePath);
            using (ZipArchive archive = ZipFile.Open(zipFilePath, ZipArchiveMode.Create))
            {
                foreach (string file in files)
                {
                    string full = Path.GetFullPath(file);
                    // The archives standing in the folder (the one being written, the preset, default and
                    // last setups) are no entries: recalling one would overwrite the archive being read.
                    if (full.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
                        continue;
                    string entryName = full.StartsWith(root, StringComparison.OrdinalIgnoreCase) ? full.Substring(root.Length) : Path.GetFileName(full);
                    archive.CreateEntryFromFile(full, entryName.Replace(Path.DirectorySeparatorChar, '/'));
                }
            }
        }

        /// <summary>Unzips the archive into folder, replacing files of the same name.</summary>
        public static void UnzipFiles(string zipFilePath, string folder)
        {
            Directory.CreateDirectory(folder);
            using (ZipArchive archive = ZipFile.OpenRead(zipFilePath))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string target = Path.Combine(folder, entry.FullName.Replace('/', Path.DirectorySeparatorChar));
                    if (entry.Name.Length == 0)
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }
        }
    }
}
