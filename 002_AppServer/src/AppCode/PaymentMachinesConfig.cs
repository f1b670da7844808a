using Data.CommonMethods;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace AppServer.AppCode
{
    /// <summary>
    /// The card payment machines of this computer, kept in PaymentMachines.xml beside the
    /// executable (like the company connections in config.xml).
    /// </summary>
    public class PaymentMachinesConfig
    {
        private List<PaymentMachine> _paymentMachines = new List<PaymentMachine>();

        public List<PaymentMachine> PaymentMachines
        {
            get { return _paymentMachines; }
            set { _paymentMachines = value; }
        }

        private static string ConfigFilename
        {
            get { return System.Windows.Forms.Application.StartupPath + @"\PaymentMachines.xml"; }
        }

        private static void save(List<PaymentMachine> paymentMachines)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(PaymentMachinesConfig));
            using (StreamWriter writer = new StreamWriter(ConfigFilename))
            {
                serializer.Serialize(writer, new PaymentMachinesConfig { PaymentMachines = paymentMachines });
            }
        }

        public static List<PaymentMachine> GetPaymentMachines()
        {
            PaymentMachinesConfig config = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(PaymentMachinesConfig));
                using (StreamReader reader = new StreamReader(ConfigFilename))
                {
                    config = serializer.Deserialize(reader) as PaymentMachinesConfig;
                }
            }
            catch (IOException)
            {
                config = new PaymentMachinesConfig();
            }
            return config?.PaymentMachines ?? new List<PaymentMachine>();
        }

        /// <summary>
        /// The machine with terminalId; when none has it (or terminalId is empty), the default
        /// machine, else the first one; null when no machine is configured.
        /// </summary>
        public static PaymentMachine GetFirstConnections(string terminalId)
        {
            var machines = GetPaymentMachines();
            return machines.FirstOrDefault(o => !string.IsNullOrEmpty(terminalId) && o.TerminalId == terminalId)
                ?? machines.FirstOrDefault(o => o.IsDefault)
                ?? machines.FirstOrDefault();
        }

        /// <summary>
        /// True when no configured machine has terminalId.
        /// </summary>
        public static bool IsUniqueID(string terminalId)
        {
            return !GetPaymentMachines().Any(o => o.TerminalId == terminalId);
        }

        /// <summary>
        /// Adds the machine under a new Id; a default machine takes the default from the others.
        /// </summary>
        public static void AddPaymentMachine(PaymentMachine paymentMachine)
        {
            var machines = GetPaymentMachines();
            paymentMachine.Id = Guid.NewGuid().ToString();
            if (paymentMachine.IsDefault) machines.ForEach(o => o.IsDefault = false);
            machines.Add(paymentMachine);
            save(machines);
        }

        /// <summary>
        /// Replaces the machine stored under id.
        /// </summary>
        public static void EditPaymentMachine(PaymentMachine paymentMachine, string id)
        {
            var machines = GetPaymentMachines();
            int index = machines.FindIndex(o => o.Id == id);
            if (index < 0) throw new Exception("This payment machine does not exist");
            paymentMachine.Id = id;
            if (paymentMachine.IsDefault) machines.ForEach(o => o.IsDefault = false);
            machines[index] = paymentMachine;
            save(machines);
        }

        /// <summary>
        /// Removes the machine with the Id of paymentMachine; false when it was not stored.
        /// </summary>
        public static bool DeletePaymentMachine(PaymentMachine paymentMachine)
        {
            if (paymentMachine == null) return false;
            var machines = GetPaymentMachines();
            int removed = machines.RemoveAll(o => o.Id == paymentMachine.Id);
            if (removed == 0) return false;
            save(machines);
            return true;
        }
    }
}
