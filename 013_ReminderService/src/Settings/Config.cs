/*
 * Keeps the list of database connections in config.xml beside the executable, written and read
 * with XmlSerializer. Save overwrites the file with a whole Config, and both readers deserialize
 * the file again on every call, with nothing cached.
 */
using Data;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ReminderService.Settings
{
    public class Config
    {
        private List<Connection> _connections = new List<Connection>();

        public List<Connection> Connections
        {
            get{ return _connections; }

            set { _connections = value; }
        }

        private static string ConfigFilename
        {
            // The path is built from the Windows Forms startup folder, so it follows where the
            // executable lives, not the current working directory.
            get { return System.Windows.Forms.Application.StartupPath + @"\config.xml"; }
        }

        public static void Save(Config config)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Config));

            using (StreamWriter writer = new StreamWriter(ConfigFilename))
            {
                serializer.Serialize(writer, config);
            }
        }

        public static List<Connection> GetConnections()
        {
            Config config = null;

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Config));

                using (StreamReader reader = new StreamReader(ConfigFilename))
                {
                    config = (serializer.Deserialize(reader) as Config);
                }
            }
            catch (IOException)
            {
                // A missing or unreadable file falls back to an empty Config and so an empty list;
                // malformed XML makes XmlSerializer throw InvalidOperationException, which is not
                // caught here.
                config = new Config();
            }

            // This may return null if the XML deserializes to something that is not a Config,
            // because the as cast then gives null and config.Connections throws.
            return config.Connections;
        }
        public static Connection GetFirstConnections()
        {
            Config config = null;

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Config));

                using (StreamReader reader = new StreamReader(ConfigFilename))
                {
                    config = (serializer.Deserialize(reader) as Config);
                }
            }
            catch (IOException)
            {
                config = new Config();
            }
            // Only the first entry is used, and an empty list gives the caller null.
            if (config.Connections != null && config.Connections.Count > 0)
            {
                return(config.Connections[0]);
            }
            else
            {
                return null;
            }
        }
    }
}
