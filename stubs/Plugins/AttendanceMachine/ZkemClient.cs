// Stand-in for the ZK attendance machine plug-in's client over the zkemkeeper SDK (CZKEM's Connect_Net).
// A machine answers only where its punch file exists (see Utilities/DeviceStore.cs); otherwise the
// connection fails as it does when no machine is at that address.
using Plugins.AttendanceMachine.Utilities;

namespace Plugins.AttendanceMachine
{
    public class ZkemClient
    {
        public bool IsConnected { get; private set; }
        public string IpAddress { get; private set; }
        public int Port { get; private set; }

        internal string DeviceFile { get; private set; }

        public bool Connect_Net(string ipAddress, int port)
        {
            IpAddress = ipAddress;
            Port = port;
            IsConnected = DeviceStore.Exists(ipAddress, port);
            DeviceFile = IsConnected ? DeviceStore.GetDeviceFile(ipAddress, port) : null;
            return IsConnected;
        }

        public void Disconnect()
        {
            IsConnected = false;
            DeviceFile = null;
        }
    }
}
