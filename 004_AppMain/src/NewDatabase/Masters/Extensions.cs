/*
 * String helpers that name database files with a local-time stamp suffix and strip extensions from
 * paths.
 */
using System;
using System.IO;

namespace AppMain.NewDatabase.Masters
{
    public static class Extensions
    {
        public static string ToFileName(this string databaseName, string extension = null, string dateTimeFormat = null)
        {
            string name = $"{DateTime.Now.ToString(dateTimeFormat ?? "yyyyMMdd_HH-mm-ss")}";
            // With a null or empty extension, the name has no trailing dot. Otherwise the
            // extension follows a dot, e.g. Sales with bak gives Sales_yyyyMMdd_HH-mm-ss.bak
            // filled in.
            if (!String.IsNullOrEmpty(extension)) return $"{databaseName}_{name}.{extension}";

            return $"{databaseName}_{name}";
        }

        public static string WithoutExtension(this string filepath) => Path.GetFileNameWithoutExtension(filepath);
    }
}
