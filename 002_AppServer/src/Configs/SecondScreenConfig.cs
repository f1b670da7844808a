/*
 * Stores screen descriptions in an XML file under the application's startup folder, reads them
 * back, and builds them from the monitors currently attached. Save writes a new config that holds
 * only the one screen passed, overwriting the file, so the readers see at most that screen after a
 * save. GetScreensFromXML and GetFirstScreens read the same file with XmlSerializer and fall back
 * to an empty config when it can't be opened.
 */
using Data;
using Data.CommonMethods;
using Plugins;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace AppServer.Configs
{
    public class SecondScreenConfig
    {
        #region Properties

        public List<SecondScreen> Screens
        {
            get
            {
                return _screens;
            }
            set
            {
                _screens = value;
            }
        }

        static string ConfigFilename
        {
            get
            {
                return Application.StartupPath + "\\XMLFormLayout\\SecondScreenConfig.xml";
            }
        }

        #endregion

        #region Methods


        /// <summary>
        /// Starting with an empty list keeps Screens non-null on a new config, which Save relies on
        /// when it adds its screen.
        /// </summary>
        private List<SecondScreen> _screens = new List<SecondScreen>();

        public static void Save(SecondScreen secondScreen)
        {
            SecondScreenConfig config = new SecondScreenConfig();
            config.Screens.Add(secondScreen);
            XmlSerializer serializer = new XmlSerializer(typeof(SecondScreenConfig));
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(ConfigFilename))
            {
                serializer.Serialize(writer, config);
            }
        }

        public static List<SecondScreen> GetConnctedScreens()
        {
            Screen[] screensCollections = Screen.AllScreens;
            List<SecondScreen> screens = new List<SecondScreen>();
            // Ids start at 1 and follow the order of Screen.AllScreens, so two monitors get Ids 1
            // and 2.
            int i = 1;
            foreach (Screen screen in screensCollections)
            {
                SecondScreen secondScreen = new SecondScreen();
                secondScreen.Id = i++;
                secondScreen.DeviceName = screen.DeviceName;
                // Bounds gives the monitor's full size in pixels, taskbar area included.
                secondScreen.Height = screen.Bounds.Height;
                secondScreen.Width = screen.Bounds.Width;

                screens.Add(secondScreen);
            }

            return screens;

        }

        public static List<SecondScreen> GetScreensFromXML()
        {
            SecondScreenConfig config = null;

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SecondScreenConfig));
                using (System.IO.StreamReader reader = new System.IO.StreamReader(ConfigFilename))
                {
                    config =
                        serializer.Deserialize(reader) as SecondScreenConfig;
                }


            }
            catch (System.IO.IOException)
            {
                // Only an IOException, such as a missing file, leads here, giving an empty list;
                // errors raised by Deserialize itself are not caught.
                config = new SecondScreenConfig();
            }

            return config.Screens;
        }

        public static SecondScreen GetFirstScreens()
        {
            SecondScreenConfig config = null;

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SecondScreenConfig));
                using (System.IO.StreamReader reader = new System.IO.StreamReader(ConfigFilename))
                {
                    config =
                        serializer.Deserialize(reader) as SecondScreenConfig;
                }


            }
            catch (System.IO.IOException)
            {
                config = new SecondScreenConfig();
            }
            // Returns null both when the stored list is empty and when it came back null.
            if (config.Screens != null && config.Screens.Count > 0)
            {
                return config.Screens[0];
            }
            return null;
        }

        #endregion
    }
}
