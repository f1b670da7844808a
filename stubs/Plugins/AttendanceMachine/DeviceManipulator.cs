// Stand-in for the ZK attendance machine plug-in's log reader (zkemkeeper SDK's ReadGeneralLogData /
// SSR_GetGeneralLogData and ClearGLog): it reads the punches the machine holds, i.e. the lines of its
// punch file (see Utilities/DeviceStore.cs), and hands them over as AttendanceMachineVO records.
using System;
using System.Collections.Generic;
using Data.VO.HR.Attendance;
using Plugins.AttendanceMachine.Utilities;

namespace Plugins.AttendanceMachine
{
    public class DeviceManipulator
    {
        /// <summary>
        /// The punches held by the connected machine between fromDate and toDate (both included);
        /// none when the client is not connected or the machine holds none.
        /// </summary>
        public ICollection<AttendanceMachineVO> GetLogData(ZkemClient objZkeeper, int machineNumber, DateTime fromDate, DateTime toDate)
        {
            ICollection<AttendanceMachineVO> logs = new List<AttendanceMachineVO>();
            if (objZkeeper == null || !objZkeeper.IsConnected)
                return logs;

            foreach (Punch punch in DeviceStore.ReadPunches(objZkeeper.DeviceFile))
            {
                if (punch.Time < fromDate || punch.Time > toDate)
                    continue;

                logs.Add(new AttendanceMachineVO
                {
                    MachineNumber = machineNumber,
                    IndRegID = punch.EnrollNumber,
                    DateTimeRecord = punch.Time,
                    dwInOutMode = punch.InOutMode,
                    dwWorkCode = punch.WorkCode,
                    IpAddress = objZkeeper.IpAddress,
                    Port = objZkeeper.Port.ToString()
                });
            }
            return logs;
        }

        /// <summary>Clears the connected machine's log; false when no machine is connected.</summary>
        public bool ClearGLog(ZkemClient objZkeeper, int machineNumber)
        {
            if (objZkeeper == null || !objZkeeper.IsConnected)
                return false;

            DeviceStore.ClearPunches(objZkeeper.DeviceFile);
            return true;
        }
    }
}
