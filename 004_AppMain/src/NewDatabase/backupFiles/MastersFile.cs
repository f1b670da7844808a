/*
 * Builds the fixed catalog of company templates shipped as backup files in the application's
 * NewDatabase\Masters folder. Each entry carries a display name and description chosen by the
 * app's right-to-left setting, plus the backup's base name and full path.
 */
using System;
using System.Collections.Generic;

namespace AppMain.NewDatabase.backupFiles
{
    public class MastersFile
    {
        public string Name { get; set; }
        public string Descrition { get; set; }
        public string Path { get; set; }
        /// <summary>
        /// Base name of the backup without extension; it matches the file name at the end of Path.
        /// </summary>
        public string BackupFileName { get; set; }
        /// <summary>
        /// Every call returns a new list of exactly three entries in a fixed order: the empty
        /// company, then the business template, then the construction template. The paths are
        /// built, but the files are not checked for existence.
        /// </summary>
        public static IList<MastersFile> GetAllSQLBackUpFiles()
        {

            List<MastersFile> list = new List<MastersFile>();
            string path = AppDomain.CurrentDomain.BaseDirectory + "NewDatabase\\Masters\\";

            MastersFile masterFile = new MastersFile();
            // The right-to-left setting is read for each entry; when it is on, Arabic-script text
            // is used for the name and description.
            if (AppServer.AppCode.AppHelper.RightToLeft)
            {
                masterFile.Name = "شركة فارغه";
                masterFile.Descrition = "هذه الشركة تحتوي على البيانات الاساسية من دون تعريق شجرة الحسابات";

            }
            else
            {
                masterFile.Name = "Empty Company";
                masterFile.Descrition = "this company contains the basic information excluding the chart of accounts";
            }
            masterFile.BackupFileName = "EmptyCompany";
            masterFile.Path = path + @"EmptyCompany.bak";
            list.Add(masterFile);


            // Each entry needs a fresh instance, because reusing the previous one would change the
            // item already added to the list.
            masterFile = new MastersFile();
            if (AppServer.AppCode.AppHelper.RightToLeft)
            {
                masterFile.Name = "دليل المعايير الدولية التجارية";
                masterFile.Descrition = "";

            }
            else
            {
                masterFile.Name = "International business Standards Company";
                masterFile.Descrition = "International business standards Company";
            }
            masterFile.BackupFileName = "Company1";
            masterFile.Path = path + @"Company1.bak";
            list.Add(masterFile);


            masterFile = new MastersFile();
            if (AppServer.AppCode.AppHelper.RightToLeft)
            {
                masterFile.Name = "دليل المعايير الدولية مقاولات";
                masterFile.Descrition = "";

            }
            else
            {
                masterFile.Name = "International Construction Standards Company";
                masterFile.Descrition = "International Construction standards Company";
            }

            masterFile.BackupFileName = "Company2";
            masterFile.Path = path + @"Company2.bak";
            list.Add(masterFile);

            return list;
        }
    }
}
