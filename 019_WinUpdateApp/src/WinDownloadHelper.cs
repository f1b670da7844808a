/*
 * Downloads a platform-specific zip archive over FTP into a local temp folder, extracts it, and
 * then copies the extracted files over the running application's directory. DownloadFiles stores
 * the caller's progress bar in a static field so the static FTP progress callback can update it.
 * ReplaceFiles is meant to run after extraction, using the returned extract directory as its
 * source, and relies on CopyFolder for the two subfolders it carries over.
 */
using FluentFTP;
using FluentFTP.Client.BaseClient;
using FluentFTP.Proxy;
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace WinUpdateApp
{
    public class WinDownloadHelper
    {
        /// <summary>
        /// Shared between the instance download method and the static progress callback, so it
        /// holds only the bar from the latest DownloadFiles call.
        /// </summary>
        private static ProgressBar _progressBar;

        /// <summary>
        /// Any archive that ZipFile can open counts as valid, even one with no entries; only
        /// InvalidDataException is turned into false.
        /// </summary>
        public static bool IsZipValid(string zipFilePath)
        {
            try
            {
                using (ZipArchive archive = ZipFile.OpenRead(zipFilePath))
                {
                    foreach (var entry in archive.Entries)
                    {
                        return true; // Archive is valid
                    }
                    return true; // Archive is valid
                }
            }
            catch (InvalidDataException)
            {
                return false; // Archive is corrupted
            }
        }

        public async Task<string> DownloadFiles(ProgressBar progressBar1)
        {
            _progressBar = progressBar1;


            // Replace with your FTP server details

            string baseDirectory = "C:\\temp";
            if (!Directory.Exists(baseDirectory))
            {
                Directory.CreateDirectory(baseDirectory);
            }
            string ftpUrl = "ftp://203.0.113.10";

            string username = "your-ftp-user";
            string password = "your-ftp-password";
        
            FtpClient ftpClient = new FtpClient(ftpUrl);
            string zipFilePath = "ERP32.zip";

            // The archive name follows the OS bitness, not the process bitness, so a 32-bit
            // process on 64-bit Windows still gets ERP64.zip.
            if (Environment.Is64BitOperatingSystem)
            {
                zipFilePath = "ERP64.zip";
            }

            ftpClient.Credentials = new NetworkCredential(username, password);
            ftpClient.Connect();
            // The local copy overwrites any earlier download, and UploadProgress is called as the
            // transfer advances.
            ftpClient.DownloadFile(baseDirectory + "\\" + zipFilePath, "/public_html/" + zipFilePath, FtpLocalExists.Overwrite, FtpVerify.Retry, UploadProgress);
            ftpClient.Disconnect();
            string extractDirectory = baseDirectory + "\\Extract";

            // Clearing an existing extract folder means the archive unpacks into an empty
            // directory each time.
            if (Directory.Exists(extractDirectory))
            {
                Directory.Delete(extractDirectory, true);
                Directory.CreateDirectory(extractDirectory);
            }
            ZipFile.ExtractToDirectory(baseDirectory + "\\" + zipFilePath, extractDirectory ?? "");

            return extractDirectory;
        }



        static void UploadProgress(FtpProgress progress)
        {
            if (progress.Progress != 1.0f)
            {
                // Invoke runs the value update on the thread that owns the bar, since the callback
                // may arrive on another thread.
                _progressBar.Invoke(new Action(() =>
                {
                    _progressBar.Value = (int)progress.Progress;
                }));
                // The offsets roughly centre the text; with a 200 by 23 bar it is drawn at (90, 4)
                // because of integer division.
                _progressBar.CreateGraphics().DrawString(_progressBar.Value + "%", SystemFonts.DefaultFont, System.Drawing.Brushes.Black, new System.Drawing.PointF(_progressBar.Width / 2 - 10, _progressBar.Height / 2 - 7));
            }
        }



        /// <summary>
        /// With no destination given, files go to the running application's base directory, and the
        /// same path is returned.
        /// </summary>
        public async Task<string> ReplaceFiles(string baseDirectory, string destFile = null)
        {
            if (destFile == null)
            {
                destFile = AppDomain.CurrentDomain.BaseDirectory;
            }

           

            foreach (var file in System.IO.Directory.GetFiles(baseDirectory))
            {
                string fileName = Path.GetFileName(file);

                // Only top-level files are copied, and any whose name contains one of these
                // strings, such as FluentFTP.dll, keeps its existing destination copy.
                if (!fileName.Contains("config.xml") && !fileName.Contains("WinUpdateApp") && !fileName.Contains("FluentFTP"))
                {
                    System.IO.File.Copy(baseDirectory + "\\" + fileName, destFile + "\\" + fileName, true);
                }

            }

            //Copy images from temp to current Directory. Be carefull. From Source to dest
            CopyFolder(baseDirectory + "\\images", destFile + "\\images");
            // Apart from these two folders, subdirectories of the extracted tree are not copied.
            CopyFolder(baseDirectory + "\\AttendanceMachine", destFile + "\\AttendanceMachine");

            return destFile;
        }



        /// <summary>
        /// Mirrors sourceFolder into destFolder, overwriting same-named files while leaving extra
        /// destination files in place.
        /// </summary>
        private void CopyFolder(string sourceFolder, string destFolder)
        {
            if (!Directory.Exists(destFolder))
                Directory.CreateDirectory(destFolder);

            // Copy files
            string[] files = Directory.GetFiles(sourceFolder);
            foreach (string file in files)
            {
                string fileName = Path.GetFileName(file);
                string destFile = Path.Combine(destFolder, fileName);
                File.Copy(file, destFile, true);
            }

            // Copy subdirectories recursively
            string[] subDirectories = Directory.GetDirectories(sourceFolder);
            // Each subdirectory recurses with a matching destination path, so the whole tree is
            // copied at any depth.
            foreach (string subDir in subDirectories)
            {
                string subDirName = Path.GetFileName(subDir);
                string destSubDir = Path.Combine(destFolder, subDirName);
                CopyFolder(subDir, destSubDir);
            }
        }



    }
}
