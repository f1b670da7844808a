namespace Data.CommonMethods
{
    /// <summary>
    /// Serial-port and timeout settings for a card terminal. TerminalId, PortName and BaudRate
    /// start with defaults that stored settings overwrite.
    /// </summary>
    public class PaymentMachine
    {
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
