/*
 * Holds a mobile data-usage policy that XmlSerializer reads and writes under a MobilePolicy root.
 * Each setting is kept as the raw string or bool found in the XML. The XmlIgnore properties below
 * derive typed values from those strings on every read, with nothing cached. The derived values
 * build on each other: the two cycle-day readers branch on DataUsageCycleProp, and the two byte
 * limits choose their unit through WarningLimitTypeProp or ThresholdLimitTypeProp.
 */
using System;
using System.Xml.Serialization;
using Utility.Enums;

namespace Utility.Model
{
    [Serializable]
    [XmlRoot("MobilePolicy")]
    public class MobilePolicyModel
    {
        /// <summary>
        /// XmlSerializer runs this constructor before it fills in elements, so a document that
        /// omits EnableDataUsage still comes out with data usage enabled.
        /// </summary>
        public MobilePolicyModel()
        {
            this.EnableDataUsage = true;
        }

        public bool EnableDataUsage { get; set; }

        public string DataUsageCycle { get; set; }

        /// <summary>
        /// One string serves two formats: a day number when the cycle is Monthly or Weekly, and an
        /// M-d-yyyy date when it is Custom; DataUsageCycleDayProp and DataUsageCycleDayCustom each
        /// read only their own case.
        /// </summary>
        public string DataUsageCycleDay { get; set; }

        public string CustomNoOfDays { get; set; }

        public bool Warning { get; set; }

        public string WarningLimit { get; set; }

        public string WarningLimitType { get; set; }

        public bool Threshold { get; set; }

        public string ThresholdLimit { get; set; }

        public string ThresholdLimitType { get; set; }

        public bool AlertToMDM { get; set; }

        public bool AlertToDevice { get; set; }

        public bool AlertToEmail { get; set; }

        public string EmailAddress { get; set; }

        public string WarningEmailAddress { get; set; }

        public bool WarningAlertToEmail { get; set; }

        public bool WarningAlertToDevice { get; set; }

        public bool WarningBlockDataUsage { get; set; }

        public bool ThresholdBlockDataUsage { get; set; }

        public bool WarningAlertToMDM { get; set; }

        public bool WarningBlockDataProfile { get; set; }

        public bool BlockDataProfile { get; set; }

        public bool ApplyJobWarning { get; set; }

        public bool ApplyJobThreshold { get; set; }

        public string ApplyJobIdWarning { get; set; }

        public string ApplyJobIdThreshold { get; set; }

        [XmlIgnore]
        public int DataUsageCycleProp
        {
            get
            {
                // -1 marks a blank string only; a non-blank value that fails to parse makes
                // TryParse set result to 0, so "abc" yields 0 while null or "  " yields -1.
                int result = -1;
                if (!String.IsNullOrWhiteSpace(this.DataUsageCycle))
                    Int32.TryParse(this.DataUsageCycle, out result);
                return result;
            }
        }

        [XmlIgnore]
        public int CustomNoOfDaysProp
        {
            get
            {
                // Same rule as DataUsageCycleProp: blank text gives -1, while unparsable text
                // gives 0.
                int result = -1;
                if (!String.IsNullOrWhiteSpace(this.CustomNoOfDays))
                    Int32.TryParse(this.CustomNoOfDays, out result);
                return result;
            }
        }

        [XmlIgnore]
        public int WarningLimitTypeProp
        {
            get
            {
                // Same rule: -1 for blank text and 0 for text that fails to parse; neither matches
                // MB or GB in WarningLimitProp.
                int result = -1;
                if (!String.IsNullOrWhiteSpace(this.WarningLimitType))
                    Int32.TryParse(this.WarningLimitType, out result);
                return result;
            }
        }

        [XmlIgnore]
        public int ThresholdLimitTypeProp
        {
            get
            {
                int result = -1;
                if (!String.IsNullOrWhiteSpace(this.ThresholdLimitType))
                    Int32.TryParse(this.ThresholdLimitType, out result);
                return result;
            }
        }

        [XmlIgnore]
        public int DataUsageCycleDayProp
        {
            get
            {
                // Returns 0 for any cycle other than Monthly or Weekly, including a blank cycle
                // (-1). It also returns 0 when the day text is blank or fails to parse.
                int result = 0;
                if (this.DataUsageCycleProp == (int)Utility.Enums.DataUsageCycle.Monthly || this.DataUsageCycleProp == (int)Utility.Enums.DataUsageCycle.Weekly)
                {
                    if (!String.IsNullOrWhiteSpace(this.DataUsageCycleDay))
                        Int32.TryParse(this.DataUsageCycleDay, out result);
                }
                return result;
            }
        }

        [XmlIgnore]
        public DateTime DataUsageCycleDayCustom
        {
            get
            {
                DateTime result = DateTime.MinValue;
                if (this.DataUsageCycleProp == (int)Utility.Enums.DataUsageCycle.Custom)
                {
                    // The M-d-yyyy pattern puts the month first, takes a one- or two-digit month
                    // and day and needs a four-digit year; any other text leaves result at
                    // DateTime.MinValue, as does any cycle other than Custom.
                    if (!String.IsNullOrWhiteSpace(this.DataUsageCycleDay))
                        DateTime.TryParseExact(this.DataUsageCycleDay, "M-d-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out result);
                }
                return result;
            }
        }

        [XmlIgnore]
        public long WarningLimitProp
        {
            get
            {
                double _dataUsageLimit = 0;
                long _result = 0;
                if (!String.IsNullOrWhiteSpace(WarningLimit))
                {
                    // Parsed with the invariant culture, like the date format above, so "1.5" is one
                    // and a half whatever the machine locale.
                    Double.TryParse(this.WarningLimit, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _dataUsageLimit);
                    // Only MB and GB are converted. Any other unit type, including -1 for a blank
                    // type, leaves the limit at 0 bytes even when the number parsed, and limit
                    // text that fails to parse reaches ConvertToBytes as 0.
                    if (this.WarningLimitTypeProp == (int)DataUnit.MB)
                        _result = UtilityClass.ConvertToBytes(_dataUsageLimit, DataUnit.MB);
                    else if (this.WarningLimitTypeProp == (int)DataUnit.GB)
                        _result = UtilityClass.ConvertToBytes(_dataUsageLimit, DataUnit.GB);
                }

                return _result;
            }
        }

        [XmlIgnore]
        public long ThresholdLimitProp
        {
            get
            {
                // Mirrors WarningLimitProp, using the threshold limit text and
                // ThresholdLimitTypeProp.
                double _dataUsageLimit = 0;
                long _result = 0;
                if (!String.IsNullOrWhiteSpace(ThresholdLimit))
                {
                    Double.TryParse(this.ThresholdLimit, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _dataUsageLimit);
                    if (this.ThresholdLimitTypeProp == (int)DataUnit.MB)
                        _result = UtilityClass.ConvertToBytes(_dataUsageLimit, DataUnit.MB);
                    else if (this.ThresholdLimitTypeProp == (int)DataUnit.GB)
                        _result = UtilityClass.ConvertToBytes(_dataUsageLimit, DataUnit.GB);
                }

                return _result;
            }
        }
    }
}
