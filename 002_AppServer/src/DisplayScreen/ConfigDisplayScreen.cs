/*
 * Persists the display-screen settings (a port name and an active flag) as XML in the
 * application's startup folder. Save writes the whole object, and GetConfigDisplayScreen reads it
 * back or falls back to a default instance when the file can't be read.
 */
using System.IO;
using System.Xml.Serialization;

namespace AppServer.DisplayScreen
{
    public class ConfigDisplayScreen
    {
        public string PortName { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// Resolved on each access from the executable's folder, so Save and the reader always use
        /// the same file.
        /// </summary>
        private static string ConfigFilename
        { get { return System.Windows.Forms.Application.StartupPath + @"\ConfigDisplayScreen.xml"; } }

        public static void Save(ConfigDisplayScreen config)
        {
          
            XmlSerializer serializer = new XmlSerializer(typeof(ConfigDisplayScreen));
            using (StreamWriter writer = new StreamWriter(ConfigFilename))
            {
                serializer.Serialize(writer, config);
            }
        }

        public static ConfigDisplayScreen GetConfigDisplayScreen()
        {
            ConfigDisplayScreen config = null;
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ConfigDisplayScreen));
                using (StreamReader reader = new StreamReader(ConfigFilename))
                {
                    config = serializer.Deserialize(reader) as ConfigDisplayScreen;
                }
            }
            catch (System.IO.IOException)
            {
                // Reached when the file is missing, since FileNotFoundException is an IOException;
                // malformed XML throws InvalidOperationException instead, which is not caught
                // here.
                config = new ConfigDisplayScreen();
            }
            return config;
        }
    }
}
