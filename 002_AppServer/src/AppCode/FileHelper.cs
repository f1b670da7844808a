using System.IO;

namespace AppServer.AppCode
{
    /// <summary>
    /// Reads and writes the small text files the program keeps beside itself (the licence file).
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// Writes content to path/fileName; an existing file is replaced only when overwrite is
        /// true.
        /// </summary>
        public void createFile(string path, string fileName, string content, bool overwrite)
        {
            string fullName = Path.Combine(path, fileName);
            if (File.Exists(fullName) && !overwrite) return;
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            File.WriteAllText(fullName, content);
        }

        /// <summary>
        /// The text of path/fileName, or an empty string when the file does not exist.
        /// </summary>
        public string readFile(string path, string fileName)
        {
            string fullName = Path.Combine(path, fileName);
            if (!File.Exists(fullName)) return string.Empty;
            return File.ReadAllText(fullName);
        }
    }
}
