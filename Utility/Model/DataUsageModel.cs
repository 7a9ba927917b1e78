/*
 * Holds network traffic byte counts for serialization: interface identity, interval and cumulative
 * sent/received totals, and a WiFi versus mobile split over a start/end window kept as strings.
 * Each constructor fills a different subset of properties, so which fields carry meaning depends
 * on how the instance was built. Fields a constructor skips keep the language defaults, which are
 * zero for counters and null for strings.
 */
using System;

namespace Utility.Model
{
    /// <summary>
    /// DataUsageModel
    /// </summary>
    [Serializable]
    public class DataUsageModel
    {
        public DataUsageModel()
        {
            // Strings start empty rather than null here, so a default-built instance has no null
            // description or address; StartTime and EndTime are not assigned and stay null.
            InterfaceId = 0;
            NetworkDescription = string.Empty;
            PhysicalAddress = string.Empty;
            Sent = 0;
            Received = 0;
            TotalSent = 0;
            TotalReceived = 0;
            Sync = 0;
            TotalMobileData = 0;
            SentWiFi = 0;
            ReceivedWiFi = 0;
            SentMobile = 0;
            ReceivedWiFi = 0;
        }

        /// <summary>
        /// Window constructor: only the two times and the four WiFi/mobile counters are set, while
        /// Sent, Received, the totals and the interface fields keep their defaults.
        /// </summary>
        public DataUsageModel(string startTime, string endTime, long sent_WiFi, long received_WiFi, long sent_Mobile, long received_Mobile)
        {
            StartTime = startTime;
            EndTime = endTime;
            SentWiFi = sent_WiFi;
            ReceivedWiFi = received_WiFi;
            SentMobile = sent_Mobile;
            ReceivedMobile = received_Mobile;
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public DataUsageModel(long sentBytes,long receivedBytes,
            long totalSentBytes,long totalReceivedBytes)
        {
            // Stores interval and cumulative counts exactly as given, with no check that a total
            // is at least its interval value; all string fields stay null.
            Sent = sentBytes;
            Received = receivedBytes;
            TotalSent = totalSentBytes;
            TotalReceived = totalReceivedBytes;
        }

        /// <summary>
        /// InterfaceId
        /// </summary>
        public int InterfaceId { get; set; }

        /// <summary>
        /// NetworkDescription
        /// </summary>
        public string NetworkDescription { get; set; }

        /// <summary>
        /// PhysicalAddress
        /// </summary>
        public string PhysicalAddress { get; set; }

        /// <summary>
        /// StartTime
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// Sent
        /// </summary>
        public long Sent { get; set; }

        /// <summary>
        /// Received
        /// </summary>
        public long Received { get; set; }

        /// <summary>
        /// TotalSent
        /// </summary>
        public long TotalSent { get; set; }

        /// <summary>
        /// TotalReceived
        /// </summary>
        public long TotalReceived { get; set; }

        /// <summary>
        /// SentWiFi
        /// </summary>
        public long SentWiFi { get; set; }

        /// <summary>
        /// ReceivedWiFi
        /// </summary>
        public long ReceivedWiFi { get; set; }

        /// <summary>
        /// SentMobile
        /// </summary>
        public long SentMobile { get; set; }

        /// <summary>
        /// ReceivedMobile
        /// </summary>
        public long ReceivedMobile { get; set; }

        public string EndTime { get; set; }

        public long Sync { get; set; }

        public long TotalMobileData { get; set; }

    }
}
