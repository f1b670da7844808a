// Stand-in for the ZK attendance machine plug-in's connection check (zkemkeeper SDK): reports whether
// a machine answers at an address, i.e. whether its punch file exists (see Utilities/DeviceStore.cs).
namespace Plugins.AttendanceMachine
{
    public class ZKCommunication
    {
        private readonly ZkemClient _client = new ZkemClient();

        public bool connectToClockDevice(string ipAddress, int port)
        {
            return _client.Connect_Net(ipAddress, port);
        }

        public void Disconnect()
        {
            _client.Disconnect();
        }
    }
}
