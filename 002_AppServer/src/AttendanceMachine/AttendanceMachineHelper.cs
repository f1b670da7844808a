/*
 * Probes, reads and clears attendance machines reached by the IpAddress and Port of an
 * AttendanceMachineVO. Register_ConnectAttendanceMachine first copies and registers the device SDK
 * on Windows through ExecuteCommand, then opens and at once closes a ZKCommunication link to build
 * a status message. GetLogData and ClearGLog each open their own ZkemClient and hand it, with
 * machine number 1, to DeviceManipulator. Port goes through Convert.ToInt32 on every path, so a
 * value it cannot convert throws before any connection is tried.
 */
using Data.VO.HR.Attendance;
using Plugins.AttendanceMachine;
using Plugins.AttendanceMachine.Utilities;
using System;
using System.Collections.Generic;
using System.IO;

namespace AppServer.AttendanceMachine
{
    public class AttendanceMachineHelper
    {
        public static string Register_ConnectAttendanceMachine(AttendanceMachineVO attendanceMachine)
        {

            // The device's SDK is copied and registered on Windows only; elsewhere the machine is the
            // Plugins stand-in, which needs no SDK. A file is copied only when no file of that name
            // is in the destination yet, so existing copies are never replaced.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
            // Built by plain concatenation, so the path holds only when BaseDirectory ends in a
            // separator.
            var source = AppDomain.CurrentDomain.BaseDirectory + "AttendanceMachine\\SDK64";
            var destination = "C:\\Windows\\SysWOW64";
            foreach (var item in Directory.GetFiles(source))
            {
                if (!File.Exists(destination + "\\" + Path.GetFileName(item)))
                {
                    File.Copy(item, Path.Combine(destination, Path.GetFileName(item)), true);
                }
            }

            // Runs after the copy loop so the DLL is already in SysWOW64 when the 32-bit regsvr32
            // registers it.
            AttendanceMachineHelper.ExecuteCommand("%windir%\\syswow64\\regsvr32.exe %windir%\\syswow64\\zkemkeeper.dll");
            AttendanceMachineHelper.ExecuteCommand(@"regsvr32 %windir%\System32\zkemkeeper.dll");
            }

            ZKCommunication zkCommunication = new ZKCommunication();
            // Only a reachability check: the link is closed on the next line whatever the result.
            bool isConnected = zkCommunication.connectToClockDevice(attendanceMachine.IpAddress, Convert.ToInt32(attendanceMachine.Port));
            zkCommunication.Disconnect();
            if (isConnected)
            {
                return "Attendance Machine " + attendanceMachine.Name + " is connected";
            }

            return "Attendance Machine " + attendanceMachine.Name + " is NOT connected, please the settings";

        }



        /// <summary>
        /// Runs the text through cmd /C so %windir% is expanded, with no window, and blocks until
        /// cmd exits; the exit code is not read.
        /// </summary>
        public static void ExecuteCommand(string Command)
        {

            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = "cmd.exe";
            process.StartInfo.Arguments = "/C " + Command;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.UseShellExecute = true;
            process.Start();
            process.WaitForExit();

        }

        /// <summary>
        /// Returns an empty list when the connection fails, so callers see the same result for an
        /// unreachable machine as for one with no records in the range.
        /// </summary>
        public ICollection<AttendanceMachineVO> GetLogData(AttendanceMachineVO attendanceMachie, DateTime fromDate, DateTime toDate)
        {
            var zkemClient = new ZkemClient();
            var isConnected = zkemClient.Connect_Net(attendanceMachie.IpAddress, Convert.ToInt32(attendanceMachie.Port));
            ICollection<AttendanceMachineVO> _attendanceMachineVOs = new List<AttendanceMachineVO>();
            if (isConnected)
                _attendanceMachineVOs = new DeviceManipulator().GetLogData(zkemClient, 1, fromDate, toDate);

            return _attendanceMachineVOs;
        }

        public string ClearGLog(AttendanceMachineVO attendanceMachie)
        {
            var zkemClient = new ZkemClient();
            var isConnected = zkemClient.Connect_Net(attendanceMachie.IpAddress, Convert.ToInt32(attendanceMachie.Port));
            // The returned message depends only on the boolean from DeviceManipulator.ClearGLog
            // for machine 1.
            var clearGLog = new DeviceManipulator().ClearGLog(zkemClient, 1);
            if (clearGLog)
            {
                return "Clear GLog has been done";
            }

            return "Clear GLog has NOT been done";
        }
    }
}
