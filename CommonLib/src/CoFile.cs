using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CommonLib
{
    /// <summary>
    /// File names suggested for saving.
    /// </summary>
    public static class CoFile
    {
        /// <summary>
        /// stem + ext when no such file exists, else the first free "stem(n)" + ext. ext may come with or without the dot.
        /// </summary>
        public static string GetAvailableFileName(string stem, string ext)
        {
            if (!string.IsNullOrEmpty(ext) && !ext.StartsWith("."))
                ext = "." + ext;
            string name = stem + ext;
            for (int n = 1; File.Exists(name); n++)
                name = string.Format("{0}({1}){2}", stem, n, ext);
            return name;
        }

        /// <summary>
        /// The files' names without folder and extension, joined with "_" (the caller adds the extension).
        /// </summary>
        public static string GetMergedFileName(List<string> files)
        {
            return string.Join("_", files.Select(f => Path.GetFileNameWithoutExtension(f)));
        }

        public static string ChangeExtention(string file, string ext)
        {
            return Path.ChangeExtension(file, ext);
        }
    }
}
