/*
 * Registers one attendance machine as a local background service. Register rejects a zero
 * interval, copies the AttendanceService folder from the application's base directory into a
 * per-machine folder under a fixed service root, and writes a config.xml holding one connection.
 * That connection is copied from the current connection and then given the machine's interval, IP
 * address and port. On Windows it then starts a command shell to run the service's install
 * command, and a confirmation message is shown on every platform.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using AppServer.AppCode;
using AppServer.Commons;
using Data;
using Data.VO.HR.Attendance;
using FDM.HR.Attendance;
using Microsoft.Win32;
namespace Settings.AttendanceMachine
{
    public class RegisterAttendanceMachine
    {
        public void Register(AttendanceMachineVO attendanceMachine)
        {
            // The interval is written into the service config as DefaultExpiration, so 15 minutes
            // becomes the string "15"; zero is refused before any folder is touched.
            if (attendanceMachine.IntervalMinute == 0)
            {
                throw new Exception("Please indicate Interval in Minutes");
            }
            var folderName = "AttendanceService";
            var serviceDirectory = @"C:/ContosoService/AttendanceService";
            if (!File.Exists(serviceDirectory))
                Directory.CreateDirectory(serviceDirectory);
            // The per-machine folder is named after attendanceMachine.Name, so two machines with
            // the same Name share a folder and the later registration overwrites the earlier
            // files.
            serviceDirectory = serviceDirectory + "/" + attendanceMachine.Name;
            Directory.CreateDirectory(serviceDirectory);
            var sourcedDirectory = AppDomain.CurrentDomain.BaseDirectory + folderName;
            // Directories are recreated first so that every File.Copy below has an existing
            // destination; Replace swaps the source prefix for the target prefix, keeping relative
            // subpaths.
            foreach (var sourcePath in Directory.GetDirectories(sourcedDirectory, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(sourcePath.Replace(sourcedDirectory, serviceDirectory));
            foreach (var sourcePath in Directory.GetFiles(sourcedDirectory, "*.*", SearchOption.AllDirectories))
                File.Copy(sourcePath, sourcePath.Replace(sourcedDirectory, serviceDirectory), true);
            var config = new Config();
            config.Connections = Config.GetConnections();
            // Emptying the list ensures the written config carries exactly the one connection
            // added below.
            config.Connections.Clear();
            // The copy keeps the interval, IP and port edits out of Connection.CurrentConnection,
            // which the running application still uses.
            var connection = CopyConnection(Connection.CurrentConnection);
            connection.DefaultExpiration = attendanceMachine.IntervalMinute.ToString();
            connection.IPAddress = attendanceMachine.IpAddress ;
            connection.MachinePort = attendanceMachine.Port.ToInt();
            config.Connections.Add(connection);
            var serializer = new XmlSerializer(typeof(Config));
            using (var writer = new StreamWriter(serviceDirectory + "/config.xml"))
            {
                serializer.Serialize(writer, config);
            }
            // The Windows service is installed on Windows only; elsewhere the service host is the
            // Topshelf stand-in, run in the console from the folder above, where it reads config.xml.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
            var process = new System.Diagnostics.Process();
            var startInfo = new System.Diagnostics.ProcessStartInfo();
            startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
            startInfo.FileName = "cmd.exe";
            startInfo.WorkingDirectory = serviceDirectory;
            startInfo.Verb = "runas";
            // The executable name is built from folderName, so the install runs
            // AttendanceService.exe from the per-machine folder set as the working directory.
            startInfo.Arguments = @"/user:Administrator cmd/k " + folderName + ".exe install";
            startInfo.UseShellExecute = true;
            process.StartInfo = startInfo;
            // Start does not wait for the shell, so the message below can appear before
            // installation has finished.
            process.Start();
            var attendanceName = AppHelper.getAttendanceName(connection);
            var registrySubkey = Registry.LocalMachine.OpenSubKey(string.Format(@"SYSTEM\CurrentControlSet\Services\{0}", attendanceName ), true);
            }
            AppHelper.ShowMessage("The Service has been registered for " + attendanceMachine.Name);
        }

        /// <summary>
        /// Round-trips the connection through XmlSerializer in memory to produce a separate object;
        /// only members that XmlSerializer writes carry over.
        /// </summary>
        private static Connection CopyConnection(Connection source)
        {
            var serializer = new XmlSerializer(typeof(Connection));
            using (var stream = new MemoryStream())
            {
                serializer.Serialize(stream, source);
                stream.Position = 0;
                return (Connection)serializer.Deserialize(stream);
            }
        }
    }
}
