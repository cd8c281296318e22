/*
 * Checks command-line style string arrays: whether any entry after the first is an existing file,
 * and whether any entry ends in .M3 in any letter case. Both stop at the first match and return
 * false when nothing matches.
 */
using System;
using System.IO;

namespace M3toVdtConverter_01
{
    public static class FileUtillity
    {
        // Element 0 is the program path, so only the entries after it are looked at.
        public static bool CheckFileExist(String[] cmds)
        {
            for (int i = 1; i < cmds.Length; i++)
            {
                // File.Exists is false for a folder, so a directory path never counts here.
                if (File.Exists(cmds[i]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike CheckFileExist, this scans from element 0 and only looks at the name.
        /// </summary>
        public static bool CheckM3Exist(String[] names)
        {
            foreach (String name in names)
            {
                if (name.EndsWith(".M3", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
