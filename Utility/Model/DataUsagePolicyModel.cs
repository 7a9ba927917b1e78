/*
 * Serves as the root of the data usage policy XML under the element name DataUsagePolicy, holding
 * a default flag and a mobile policy.
 */
using System;
using System.Xml.Serialization;

namespace Utility.Model
{
    /// <summary>
    /// DataUsagePolicyModel
    /// </summary>
    [Serializable]
    [XmlRoot("DataUsagePolicy")]
    public class DataUsagePolicyModel
    {
        public DataUsagePolicyModel()
        {
            // A new policy counts as default and starts with a non-null mobile policy.
            IsDefault = true;
            MobilePolicy = new MobilePolicyModel();
        }

        /// <summary>
        /// IsDefault
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// MobilePolicy
        /// </summary>
        public MobilePolicyModel MobilePolicy { get; set; }

    }
}
