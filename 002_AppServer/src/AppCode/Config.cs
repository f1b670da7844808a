/*
 * Stores the connection list as XML in config.xml in the program's startup folder. Each getter
 * reads the file again, so a Save is seen by the next call. A missing or unreadable file
 * (IOException) gives an empty list instead of an error.
 */
using Data;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace AppServer.AppCode
{
    /// <summary>
    /// The saved company connections, kept in config.xml beside the executable (the same shape as
    /// ReminderService.Settings.Config, so the program and the services read one file).
    /// </summary>
    public class Config
    {
        private List<Connection> _connections = new List<Connection>();

        public List<Connection> Connections
        {
            get { return _connections; }

            set { _connections = value; }
        }

        private static string ConfigFilename
        {
            // Built from Application.StartupPath, so the file follows the executable and not the
            // current directory.
            get { return System.Windows.Forms.Application.StartupPath + @"\config.xml"; }
        }

        public static void Save(Config config)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Config));

            // StreamWriter creates the file or overwrites it completely.
            using (StreamWriter writer = new StreamWriter(ConfigFilename))
            {
                serializer.Serialize(writer, config);
            }
        }

        private static Config Read()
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

            return config;
        }

        public static List<Connection> GetConnections()
        {
            return Read().Connections;
        }

        public static Connection GetFirstConnections()
        {
            Config config = Read();

            // The setter accepts null, so the list is checked before index 0; an empty or null
            // list returns null.
            if (config.Connections != null && config.Connections.Count > 0)
            {
                return (config.Connections[0]);
            }
            else
            {
                return null;
            }
        }
    }
}
