/*
 * XML root WifiDetails holding a list of Wi-Fi configurations.
 */
namespace Utility.Model
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [XmlRoot("WifiDetails")]
    public class WifiModel
    {
        private List<WifiConfigurationModel> wifiDetail;

        /// <summary>
        /// Each list item is written as a WifiDetail element directly under the root, with no
        /// wrapping list element.
        /// </summary>
        [XmlElement("WifiDetail")]
        public List<WifiConfigurationModel> wifiSettingsModel
        {
            get
            {
                return this.wifiDetail;
            }

            set
            {
                this.wifiDetail = value;
            }
        }
    }
}
