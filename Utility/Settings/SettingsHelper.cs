using System.IO;
using System.Xml.Serialization;

namespace Utility.Settings
{
    /// <summary>
    /// Keeps the settings in Settings.xml in the working directory.
    /// </summary>
    public static class SettingsHelper
    {
        private const string SettingsFile = "Settings.xml";

        private static readonly XmlSerializer s_serializer = new XmlSerializer(typeof(NixSettings));

        public static void Save(NixSettings settings)
        {
            using (var stream = new FileStream(SettingsFile, FileMode.Create, FileAccess.Write))
            {
                s_serializer.Serialize(stream, settings);
            }
        }

        /// <summary>
        /// Without a settings file the defaults are returned: nothing sent, the default policy.
        /// </summary>
        public static NixSettings Load()
        {
            if (!File.Exists(SettingsFile))
                return new NixSettings();

            using (var stream = new FileStream(SettingsFile, FileMode.Open, FileAccess.Read))
            {
                return (NixSettings)s_serializer.Deserialize(stream);
            }
        }
    }
}
