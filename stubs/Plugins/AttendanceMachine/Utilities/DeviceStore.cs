// Stand-in for the ZK attendance machine plug-in (zkemkeeper SDK): where a machine's punches are held.
//
// There is no attendance machine here. A machine "at" an address is a text file made for a try or a
// test, named after the address and port the settings give:
//
//     <folder>/<ip>_<port>.txt        e.g. AttendanceMachine/Devices/192.168.1.201_4370.txt
//
// <folder> is, first found: the appSettings key "AttendanceMachineFolder" of the running program's
// .config file, the environment variable ATTENDANCE_MACHINE_FOLDER, else the folder
// "AttendanceMachine/Devices" beside the executable.
//
// The machine answers (connects) only when its file exists; with no file there is no machine at that
// address. Each line of the file is one punch the machine holds:
//
//     <enroll number>,<yyyy-MM-dd HH:mm:ss>[,<in/out mode>[,<work code>]]
//
// e.g. "12,2026-12-13 08:01:00,0" (in/out mode 0 = check-in, 1 = check-out; both default to 0).
// Blank lines and lines starting with '#' are skipped. An empty file is a machine holding no punches.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;

namespace Plugins.AttendanceMachine.Utilities
{
    public static class DeviceStore
    {
        public const string FolderSettingKey = "AttendanceMachineFolder";
        public const string FolderEnvironmentVariable = "ATTENDANCE_MACHINE_FOLDER";

        public static string Folder
        {
            get
            {
                string folder = null;
                try
                {
                    folder = ConfigurationManager.AppSettings[FolderSettingKey];
                }
                catch (ConfigurationErrorsException)
                {
                }
                if (string.IsNullOrWhiteSpace(folder))
                    folder = Environment.GetEnvironmentVariable(FolderEnvironmentVariable);
                if (string.IsNullOrWhiteSpace(folder))
                    folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AttendanceMachine", "Devices");
                return folder;
            }
        }

        /// <summary>The file that stands for the machine at this address.</summary>
        public static string GetDeviceFile(string ipAddress, int port)
        {
            string name = (ipAddress ?? "").Trim() + "_" + port.ToString(CultureInfo.InvariantCulture) + ".txt";
            return Path.Combine(Folder, name);
        }

        public static bool Exists(string ipAddress, int port)
        {
            return !string.IsNullOrWhiteSpace(ipAddress) && File.Exists(GetDeviceFile(ipAddress, port));
        }

        public static IList<Punch> ReadPunches(string deviceFile)
        {
            var punches = new List<Punch>();
            int lineNumber = 0;
            foreach (string rawLine in File.ReadAllLines(deviceFile))
            {
                lineNumber++;
                string line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;

                string[] parts = line.Split(',');
                if (parts.Length < 2)
                    throw new FormatException(string.Format("{0}({1}): a punch needs an enroll number and a time.", deviceFile, lineNumber));

                var punch = new Punch
                {
                    EnrollNumber = int.Parse(parts[0].Trim(), CultureInfo.InvariantCulture),
                    Time = DateTime.ParseExact(parts[1].Trim(), new[] { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm" }, CultureInfo.InvariantCulture, DateTimeStyles.None),
                    InOutMode = parts.Length > 2 && parts[2].Trim().Length > 0 ? int.Parse(parts[2].Trim(), CultureInfo.InvariantCulture) : 0,
                    WorkCode = parts.Length > 3 && parts[3].Trim().Length > 0 ? int.Parse(parts[3].Trim(), CultureInfo.InvariantCulture) : 0
                };
                punches.Add(punch);
            }
            return punches;
        }

        /// <summary>Empties the machine's log: the machine stays, holding no punches.</summary>
        public static void ClearPunches(string deviceFile)
        {
            File.WriteAllText(deviceFile, string.Empty);
        }
    }

    public class Punch
    {
        public int EnrollNumber { get; set; }
        public DateTime Time { get; set; }
        public int InOutMode { get; set; }
        public int WorkCode { get; set; }
    }
}
