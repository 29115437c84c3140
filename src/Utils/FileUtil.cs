/*
 * Reports whether a file was already checked in this process; the first call for a full path
 * returns false and records it.
 */
using System.Collections.Generic;
using System.IO;

namespace Utils
{
    public class FileUtil
    {
        private static HashSet<string> readFiles = new HashSet<string>();

        public static bool CheckFileHasRead(string file)
        {
            return !readFiles.Add(Path.GetFullPath(file));
        }
    }
}
