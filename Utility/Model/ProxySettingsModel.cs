/*
 * Proxy settings read from and written to XML under a ProxySettings root; the enabled flag travels
 * as text through ProxyEnabledString.
 */
using System;
using System.Xml.Serialization;

namespace Utility.Model
{
    [Serializable]
    [XmlRoot("ProxySettings")]
    public class ProxySettingsModel
    {
        [XmlElement("ProxyEnabled")]
        public string ProxyEnabledString
        {
            // Writes the flag as "True" or "False".
            get { return this.ProxyEnabled.ToString(); }
            set
            {
                bool _result = false;
                // Text that bool.TryParse rejects, such as "yes", leaves ProxyEnabled as it was,
                // which is false on a new object.
                if (bool.TryParse(value.ToLower(), out _result))
                {
                    this.ProxyEnabled = _result;
                }
            }
        }

        [XmlIgnore]
        public bool ProxyEnabled { get; set; }

        public string ProxyType { get; set; }

        public string ProxyServer { get; set; }

        public string ProxyPort { get; set; }
    }
}
