/*
 * Holds one row of a time window as plain values: a numeric time zone type, start and end times
 * kept as unparsed strings, and a list of day strings. Each property reads or writes its field
 * directly, with no checks.
 */
namespace Utility.Model
{
    using System.Collections.Generic;

    public class TimeFenceRow
    {
        private int timeZoneType;

        private string startTime;

        private string endTime;

        /// <summary>
        /// Stays null until Days is set; the getter returns the stored list itself, so changes made
        /// through it show in this row.
        /// </summary>
        private List<string> days;

        public int TimeZoneType
        {
            get
            {
                return this.timeZoneType;
            }

            set
            {
                this.timeZoneType = value;
            }
        }

        public string StartTime
        {
            get
            {
                return this.startTime;
            }

            set
            {
                this.startTime = value;
            }
        }

        public string EndTime
        {
            get
            {
                return this.endTime;
            }

            set
            {
                this.endTime = value;
            }
        }

        public List<string> Days
        {
            get
            {
                return this.days;
            }

            set
            {
                this.days = value;
            }
        }
    }
}
