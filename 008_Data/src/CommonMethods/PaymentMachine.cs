namespace Data.CommonMethods
{
    /// <summary>
    /// Serial-port and timeout settings for a card terminal. TerminalId, PortName and BaudRate
    /// start with defaults that stored settings overwrite.
    /// </summary>
    public class PaymentMachine
    {
        public enum TerminalTypes
        {
            Visa,
            Ngenius
        }

        /// <summary>
        /// Identifies the saved machine in the configuration.
        /// </summary>
        public string Id { get; set; }
        public TerminalTypes TerminalType { get; set; }
        /// <summary>
        /// Host of a network terminal (N-Genius); PortName then holds its TCP port.
        /// </summary>
        public string server { get; set; }
        public bool IsDefault { get; set; }
        public string TerminalId { get; set; } = "YOUR_TERMINAL_ID";
        public string PortName { get; set; } = "COM9";
        public int BaudRate { get; set; } = 9600;
        public short Timeout { get; set; }
        public int TxnTimeout { get; set; }
        public int UploadTimeout { get; set; }
        public bool FlgTrace { get; set; }
        public bool FlgWaitRes { get; set; }
        public int DelayTimeout { get; set; }
        public string TracePath { get; set; } = "";
        public bool Delay { get; set; } = true;

    }

}
