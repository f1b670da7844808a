// Stand-in for the UAE identity card reader plug-in (Plugins.IDReaderUAE2 over the Emirates ID card
// toolkit). There is no card reader here, so reading a card fails as it does when no reader is
// connected: InitializeToolkit throws, and the callers show the message.
using AE.EmiratesId.IdCard.DataModels;

namespace Plugins.IDReaderUAE2
{
    public class IDCardReaderV2
    {
        /// <summary>Reads the public data of the card in the reader.</summary>
        public CardPublicData InitializeToolkit()
        {
            throw new IDCardReaderException("No Emirates ID card reader is connected.");
        }
    }

    public class IDCardReaderException : System.Exception
    {
        public IDCardReaderException(string message) : base(message)
        {
        }
    }
}
