using System;
using Utility.Model;

namespace Utility.Settings
{
    /// <summary>
    /// The usage monitor's settings, kept as XML by SettingsHelper.
    /// </summary>
    [Serializable]
    public class NixSettings
    {
        public NixSettings()
        {
            DataUsagePolicy = new DataUsagePolicyModel();
            WarningLimitAlertSent = -1;
            ThresholdLimitAlertSent = -1;
        }

        public string DeviceName { get; set; }

        /// <summary>
        /// Address of the server that the usage and alert jobs are posted to.
        /// </summary>
        public string ServerUrl { get; set; }

        public DataUsagePolicyModel DataUsagePolicy { get; set; }

        /// <summary>
        /// The level of warning alerts sent in this crossing: -1 none, 0 device, 1 MDM, 2 e-mail.
        /// </summary>
        public int WarningLimitAlertSent { get; set; }

        /// <summary>
        /// Same levels as WarningLimitAlertSent, for the threshold alerts.
        /// </summary>
        public int ThresholdLimitAlertSent { get; set; }
    }
}
