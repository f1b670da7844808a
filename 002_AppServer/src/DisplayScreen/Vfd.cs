using System;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace AppServer.DisplayScreen
{
    /// <summary>
    /// Control codes of the customer pole display (ESC/POS VFD command set).
    /// </summary>
    public enum VfdCommands : byte
    {
        MoveCursorToTopLeft = 0x0B,
        ClearScreen = 0x0C,
        CarriageReturn = 0x0D,
        LineFeed = 0x0A
    }

    /// <summary>
    /// The customer pole display (VFD) on a serial port. Connect answers false when the port is
    /// not set or cannot be opened (no display); sending is skipped while not connected.
    /// </summary>
    public class Vfd
    {
        private SerialPort _port;

        public string PortName { get; set; }

        public int BaudRate { get; set; } = 9600;

        public bool IsConnected
        {
            get { return _port != null && _port.IsOpen; }
        }

        public bool Connect()
        {
            if (IsConnected) return true;
            if (string.IsNullOrEmpty(PortName)) return false;
            if (!SerialPort.GetPortNames().Contains(PortName, StringComparer.OrdinalIgnoreCase)) return false;
            try
            {
                _port = new SerialPort(PortName, BaudRate, Parity.None, 8, StopBits.One);
                _port.Open();
                return true;
            }
            catch (Exception)
            {
                _port?.Dispose();
                _port = null;
                return false;
            }
        }

        public void Disconnect()
        {
            if (_port == null) return;
            if (_port.IsOpen) _port.Close();
            _port.Dispose();
            _port = null;
        }

        public void SendData(byte data)
        {
            if (!IsConnected) return;
            _port.Write(new[] { data }, 0, 1);
        }

        public void SendData(string text)
        {
            if (!IsConnected || string.IsNullOrEmpty(text)) return;
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            _port.Write(bytes, 0, bytes.Length);
        }

        public void SendCommand(params VfdCommands[] commands)
        {
            if (!IsConnected) return;
            byte[] bytes = commands.Select(o => (byte)o).ToArray();
            _port.Write(bytes, 0, bytes.Length);
        }
    }
}
