/*
 * Holds the list of database and machine connections and serializes it as XML to config.xml in the
 * application's startup folder. Save writes a whole Config1 to the file, replacing any earlier
 * content. GetConnections returns every stored entry, while GetFirstConnections returns only the
 * first entry. When reading fails with an IOException, such as a missing file, both readers fall
 * back to an empty configuration.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Data;

namespace AttendanceService.Settings
{
    public class Config1
    {
        /// <summary>
        /// Initialized so that a fresh Config1, such as the IOException fallback, has an empty list
        /// rather than null.
        /// </summary>
        private List<Connection> _connections = new List<Connection>();
        public List<Connection> Connections
        {
            get
            {
                return _connections;
            }
            set
            {
                _connections = value;
            }
        }

        /// <summary>
        /// Resolved against the executable's folder, not the current working directory.
        /// </summary>
        private static string ConfigFilename => System.Windows.Forms.Application.StartupPath + @"\config.xml";

        public static void Save(Config1 config)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Config1));
            // StreamWriter creates the file or overwrites an existing one.
            using (StreamWriter writer = new StreamWriter(ConfigFilename))
            {
                serializer.Serialize(writer, config);
            }
        }

        public static List<Connection> GetConnections()
        {
            Config1 config = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Config1));
                using (StreamReader reader = new StreamReader(ConfigFilename))
                {
                    config = serializer.Deserialize(reader) as Config1;
                }
            }
            catch (IOException)
            {
                // FileNotFoundException derives from IOException, so a missing file ends up here
                // and yields an empty list.
                config = new Config1();
            }

            return config.Connections;
        }

        public static Connection GetFirstConnections()
        {
            Config1 config = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Config1));
                using (StreamReader reader = new StreamReader(ConfigFilename))
                {
                    config = serializer.Deserialize(reader) as Config1;
                }
            }
            catch (IOException)
            {
                config = new Config1();
            }
            // With no entries, the caller receives null and must handle the lack of a connection
            // itself.
            if (config.Connections != null && config.Connections.Count > 0)
            {
                return config.Connections[0];
            }
            else
            {
                return null;
            }
        }

    }
}
