/*
 * Holds a first-occurrence string replace and a zip extractor. DecompressToDirectory walks the zip
 * stream entry by entry and resolves each name against the full target path. It skips any entry
 * that resolves outside that path, creates missing parent folders and copies file data in
 * 2048-byte chunks.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Assets.Plugins
{
    public static class Util
    {
        /// <summary>
        /// Returns input unchanged when oldValue is absent. Replacing "-" with "+" in "a-b-c" gives
        /// "a+b-c".
        /// </summary>
        public static string ReplaceFirst(this string input, string oldValue, string newValue, int startAt = 0)
        {
            int posn = input.IndexOf(oldValue, startAt);
            return posn < 0 ? input : input.Substring(0, posn) + newValue + input.Substring(posn + oldValue.Length);
        }

        public static void DecompressToDirectory(this Stream source, string targetPath)
        {
            targetPath = Path.GetFullPath(targetPath);
            using (var zipfile = new ZipInputStream(source))
            {
                ZipEntry theEntry;
                while ((theEntry = zipfile.GetNextEntry()) != null)
                {
                    var name = theEntry.Name;
                    // Drops one leading backslash from directory names; on Windows a rooted second
                    // argument makes Path.Combine discard targetPath.
                    if (theEntry.IsDirectory && theEntry.Name.StartsWith("\\"))
                    {
                        name = theEntry.Name.ReplaceFirst("\\", string.Empty);
                    }

                    string filename = Path.GetFullPath(Path.Combine(targetPath, name));
                    if (!IsWithinDirectory(filename, targetPath))
                        continue;

                    string dirName = Path.GetDirectoryName(filename);

                    if (!string.IsNullOrEmpty(dirName) && !Directory.Exists(dirName))
                        Directory.CreateDirectory(dirName);

                    if (!theEntry.IsDirectory)
                    {
                        byte[] data = new byte[2048];
                        using (FileStream streamWriter = File.Create(filename))
                        {
                            int size;
                            // Read returns 0 at the end of the current entry, so each file
                            // receives only its own entry's data.
                            while ((size = zipfile.Read(data, 0, data.Length)) > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                        }
                    }
                }
            }
        }

        private static bool IsWithinDirectory(string fullPath, string baseDir)
        {
            string root = baseDir;
            // The trailing separator stops a sibling such as /out2/x from matching /out by prefix.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            return fullPath == baseDir || fullPath.StartsWith(root, StringComparison.Ordinal);
        }
    }
}
