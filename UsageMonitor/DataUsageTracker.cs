/*
 * Tracks per-adapter network byte counts in a SQLite database and enforces a mobile data policy
 * held in the shared UsageMonitorService.nixSettings. InitializeInterfaces records the current
 * adapters. RecordInterfaceUsage turns an adapter's cumulative IPv4 counters into deltas against
 * the stored totals and writes both back. ApplyMobilePolicy works out the current usage window,
 * sums mobile usage inside it, sends warning and threshold alerts once per crossing, and blocks or
 * unblocks mobile data before saving and refreshing the settings. UploadUsageHistory queues one
 * data-usage job per stored log row, and PurgeOldUsage runs cleanup queries with a three-month
 * cutoff.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Net.NetworkInformation;

using Utility;
using Utility.Enums;
using Utility.Model;
using Utility.Settings;

using SQLiteUtility;

public sealed class DataUsageTracker
{
    /// <summary>
    /// Holds no state; every member is static.
    /// </summary>
    public DataUsageTracker()
    {
    }

    /// <summary>
    /// Call before RecordInterfaceUsage so the adapter list in the database reflects the interfaces
    /// present at start.
    /// </summary>
    public static void InitializeInterfaces()
    {
        SaveNetworkInterfaceMacAddresses();
    }

    /// <summary>
    /// Builds one JSON payload per log row and queues each as a separate job, so a database with N
    /// rows yields N jobs.
    /// </summary>
    public static void UploadUsageHistory(string deviceName)
    {
        // GetDataUsageModel returns an empty list rather than null when there are no rows, so the
        // loop simply runs zero times.
        var dataUsageLogList = DBUtility.ExecuteQuery(StringResources.GetString(1050294874), null, null, res => { return GetDataUsageModel(res); }) as List<DataUsageModel>;

        for(int i = 0; i < dataUsageLogList.Count; i++)
        {
            var gsonObj = new Newtonsoft.Json.Linq.JObject();
            var dataUsageLog = new Newtonsoft.Json.Linq.JObject();
            var othersArray = new Newtonsoft.Json.Linq.JArray();

            // Counts are written as strings, not JSON numbers.
            dataUsageLog[StringResources.GetString(1050295648)] = dataUsageLogList[i].SentWiFi.ToString();
            dataUsageLog[StringResources.GetString(1050295637)] = dataUsageLogList[i].ReceivedWiFi.ToString();
            dataUsageLog[StringResources.GetString(1050295626)] = dataUsageLogList[i].SentMobile.ToString();
            dataUsageLog[StringResources.GetString(1050295743)] = dataUsageLogList[i].ReceivedMobile.ToString();
            // Both times default to the upload moment and are replaced only when the stored text
            // parses.
            var startTime = DateTime.UtcNow;
            var endTime = DateTime.UtcNow;
            // A time that does not parse keeps its fallback, the time of the upload.
            if (DateTime.TryParse(dataUsageLogList[i].StartTime, out var parsedStartTime))
                startTime = parsedStartTime;
            // A parsed time is taken as local unless the text carries an offset, so
            // ToUniversalTime shifts it before formatting.
            dataUsageLog[StringResources.GetString(1050295732)] = startTime.ToUniversalTime().ToString(StringResources.GetString(1050311459));
            if (DateTime.TryParse(dataUsageLogList[i].EndTime, out var parsedEndTime))
                endTime = parsedEndTime;
            dataUsageLog[StringResources.GetString(1050295723)] = endTime.ToUniversalTime().ToString(StringResources.GetString(1050311459));
            // The single log object is wrapped in an array under one key, so each job carries an
            // array of exactly one entry.
            othersArray.Add(dataUsageLog);
            gsonObj[StringResources.GetString(1050301725)] = othersArray;
            EnqueueJob(AlertMessageFactory.CreateDataUsageJob(deviceName, gsonObj.ToString()));
        }
    }

    /// <summary>
    /// The cutoff uses local time: run on 31 May it goes back to 28 February, because AddMonths
    /// clamps to the last valid day.
    /// </summary>
    public static void PurgeOldUsage()
    {
        var keepDataFrom = DateTime.Now;
        keepDataFrom = keepDataFrom.AddMonths(-3);
        var keepDateString = keepDataFrom.ToString(StringResources.GetString(1050311459));
        // The formatted cutoff is spliced into the query text with string.Format rather than
        // passed as a parameter.
        var keepQuery = string.Format(StringResources.GetString(1050295714), keepDateString);
        DBUtility.ExecuteQueryForUpdate(keepQuery, null, null);
        DBUtility.ExecuteQueryForUpdate(StringResources.GetString(1050295770), null, null);
    }

    /// <summary>
    /// Runs only when the cycle setting is in range; the order warning, threshold, block matters
    /// because each check reads and may update the shared settings before the final save.
    /// </summary>
    public static void ApplyMobilePolicy()
    {
        var mobilePolicy = UsageMonitorService.nixSettings.DataUsagePolicy.MobilePolicy;
        var resetDates = new DateTime[2];
        long sumMobileData;
        long warningLimit;
        long thresholdLimit;

        if (AllowReset())
        {
            resetDates = GetResetDates();
            if (resetDates != null && resetDates.Length == 2)
            {
                // Both window ends come from GetResetDates, so the sum covers just the current
                // cycle.
                sumMobileData = GetSumMobileDataFromDb(resetDates[0], resetDates[1]);
                warningLimit = mobilePolicy.WarningLimitProp;
                thresholdLimit = mobilePolicy.ThresholdLimitProp;

                CheckForWarningLimit(warningLimit, sumMobileData);
                CheckForThresholdLimit(thresholdLimit, sumMobileData);
                CheckForBlock(warningLimit, thresholdLimit, sumMobileData);

                // The alert checks already save when their limit is non-zero; this save also
                // covers the case where both limits are zero.
                SettingsHelper.Save(UsageMonitorService.nixSettings);
                SettingsRefresher.Refresh(UsageMonitorService.nixSettings);
            }
        }
    }

    /// <summary>
    /// Called per adapter; the MAC text built here must match the format used in
    /// SaveNetworkInterfaceMacAddresses, because it is the lookup key for the stored row.
    /// </summary>
    public static void RecordInterfaceUsage(NetworkInterface nwi)
    {
        var currentTime = DateTime.Now;
        string interfaceMac = string.Join(StringResources.GetString(1050297117), nwi.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString(StringResources.GetString(1050294883))));
        // dataUsageInfo is null when no row exists for this MAC yet.
        var dataUsageInfo = DBUtility.ExecuteQuery(StringResources.GetString(1050295809), new string[] { StringResources.GetString(1050296249) }, new string[] { interfaceMac }, dataUsageResult => { return GetDataUsageInfo(dataUsageResult); }) as DataUsageModel;
        // Computed even without a stored row so the adapter's current totals can be saved as the
        // baseline for the next call.
        var dataUsage = GetDataUsage(dataUsageInfo, nwi);

        if (dataUsageInfo != null)
        {
            var endTime = DateTime.Now.ToString(StringResources.GetString(1050311459));
            // Parameters bind by position: the end time fills the first two names, then the sent
            // and received deltas, a fixed resource value, and the MAC.
            DBUtility.ExecuteQueryForUpdate(StringResources.GetString(1050296279),
                new string[] { StringResources.GetString(1050296231), StringResources.GetString(1050296214), StringResources.GetString(1050296199), StringResources.GetString(1050296311), StringResources.GetString(1050296291), StringResources.GetString(1050296249) },
                new string[] { endTime, endTime, dataUsage.Sent.ToString(), dataUsage.Received.ToString(), StringResources.GetString(1050310257), interfaceMac });
        }

        // Skips the write when both counters read zero, as on an idle or unused adapter.
        if (dataUsage.TotalSent != 0 || dataUsage.TotalReceived != 0)
        {
            InsertNetworkInterfaceInformation(dataUsage, interfaceMac);
        }
    }

    /// <summary>
    /// Blank or whitespace-only payloads are dropped without scheduling anything.
    /// </summary>
    public static void EnqueueJob(string jobXml)
    {
        if (!string.IsNullOrWhiteSpace(jobXml))
        {
            var job = new JobInfo { jobXml = jobXml, jobStatus = JobStatus.NotDone, jobType = JobType.Client, jobName = JobName.DataUsage };
            JobScheduler.ScheduleJob(job, false);
        }
    }

    /// <summary>
    /// Check if data usage policy has a reset date/cycle
    /// </summary>
    /// <returns>True - if there is a valid reset date/cycle, else False.</returns>
    private static bool AllowReset()
    {
        var mobilePolicy = UsageMonitorService.nixSettings.DataUsagePolicy.MobilePolicy;
        // True only when the cycle value lies between Monthly and Custom inclusive by enum value,
        // so any value outside that ordinal range disables all policy checks.
        return !(mobilePolicy.DataUsageCycleProp < (int)DataUsageCycle.Monthly || mobilePolicy.DataUsageCycleProp > (int)DataUsageCycle.Custom);
    }

    // Datausage model
    private static object GetDataUsageModel(SQLiteDataReader sqlRes)
    {
        // Reads columns by position: start time, end time, then WiFi sent/received and mobile
        // sent/received as 64-bit integers.
        var dataUsageList = new List<DataUsageModel>();
        DataUsageModel dataUsageModel = null;

        try
        {
            while (sqlRes.HasRows && sqlRes.Read())
            {
                var startTime = sqlRes.GetString(0);
                var endTime = sqlRes.GetString(1);
                var sentWiFi = sqlRes.GetInt64(2);
                var receivedWiFi = sqlRes.GetInt64(3);
                var sentMobile = sqlRes.GetInt64(4);
                var receivedMobile = sqlRes.GetInt64(5);

                dataUsageModel = new DataUsageModel(startTime, endTime, sentWiFi, receivedWiFi, sentMobile, receivedMobile);

                dataUsageList.Add(dataUsageModel);
            }
        }
        catch (Exception) { }
        finally
        {
            // The reader is closed on every path, including when it had no rows.
            sqlRes.Close();
        }

        return dataUsageList;
    }

    /// <summary>
    /// Check if total data usage from DB has exceeded the warning/threshold limit and block or unblock mobile data.
    /// </summary>
    /// <param name="warningLimit">Data usage warning limit (in bytes)</param>
    /// <param name="thresholdLimit">Data usage threshold limit (in bytes)</param>
    /// <param name="sumMobileData">Data usage from DB (in bytes)</param>
    private static void CheckForBlock(long warningLimit, long thresholdLimit, long sumMobileData)
    {
        var mobilePolicy = UsageMonitorService.nixSettings.DataUsagePolicy.MobilePolicy;
        if (mobilePolicy.WarningBlockDataUsage || mobilePolicy.ThresholdBlockDataUsage)
        {
            // Stays zero when neither block flag is set, but that branch is skipped anyway by the
            // outer condition.
            long blockDataUsageLimit = 0;
            if (mobilePolicy.WarningBlockDataUsage && mobilePolicy.ThresholdBlockDataUsage)
            {
                // With both flags on, the smaller non-zero limit wins; if one is zero the other is
                // used. Example: warning 500 MB, threshold 0 gives 500 MB; warning 500 MB,
                // threshold 800 MB also gives 500 MB.
                blockDataUsageLimit = warningLimit != 0 && thresholdLimit != 0 ? Math.Min(warningLimit, thresholdLimit) : Math.Max(warningLimit, thresholdLimit);
            } 
            else if (mobilePolicy.WarningBlockDataUsage)
            {
                blockDataUsageLimit = warningLimit;
            }
            else if (mobilePolicy.ThresholdBlockDataUsage)
            {
                blockDataUsageLimit = thresholdLimit;
            }

            // A zero limit never blocks; usage exactly equal to the limit is not over it.
            if (blockDataUsageLimit != 0 && sumMobileData > blockDataUsageLimit)
            {
                UtilityClass.BlockMobileData();
            }
            else
            {
                // Any case that is not over the limit actively unblocks, which lifts a block once
                // a new cycle starts and the sum drops.
                UtilityClass.UnblockMobileData();
            }
        }
    }

    /// <summary>
    /// Check if total data usage from DB has exceeded the warning limit and prepare the notification alert.
    /// </summary>
    /// <param name="warningLimit">Data usage warning limit (in bytes)</param>
    /// <param name="sumMobileData">Data usage from DB (in bytes)</param>
    private static void CheckForWarningLimit(long warningLimit, long sumMobileData)
    {
        var nixSettings = UsageMonitorService.nixSettings;
        var mobilePolicy = nixSettings.DataUsagePolicy.MobilePolicy;
        // A zero warning limit disables the check and leaves the sent-state unchanged.
        if (warningLimit != 0)
        {
            if (sumMobileData > warningLimit)
            {
                var subject = StringResources.GetString(1050292789) + nixSettings.DeviceName;
                var body = string.Format(StringResources.GetString(1050292861), nixSettings.DeviceName,
                      nixSettings.DataUsagePolicy.MobilePolicy.WarningLimit, UtilityClass.GetDataUnitType(nixSettings.DataUsagePolicy.MobilePolicy.WarningLimitTypeProp), DateTime.UtcNow.ToString(StringResources.GetString(1050311459)));
                var messageAt = DateTime.Now.ToString(StringResources.GetString(1050300266));

                // WarningLimitAlertSent records the furthest channel already used: -1 none, 0
                // device, 1 MDM, 2 email. Each channel fires only while the state is below its
                // level, so each alert goes out once per crossing. If the device alert is off, the
                // state stays at -1 and MDM can still fire.
                if (mobilePolicy.WarningAlertToDevice && nixSettings.WarningLimitAlertSent < 0)
                {
                    AlertNotifier.ShowOnDevice(subject, body, messageAt, false);
                    nixSettings.WarningLimitAlertSent = 0;
                }
                if (mobilePolicy.WarningAlertToMDM && nixSettings.WarningLimitAlertSent < 1)
                {
                    nixSettings.WarningLimitAlertSent = 1;
                    AlertNotifier.SendToMdm(AlertMessageFactory.CreateMdmAlert(subject, body));
                }
                if (!string.IsNullOrWhiteSpace(mobilePolicy.WarningEmailAddress) && nixSettings.WarningLimitAlertSent < 2)
                {
                    nixSettings.WarningLimitAlertSent = 2;
                    AlertNotifier.SendEmail(AlertMessageFactory.CreateEmailAlert(subject, body, mobilePolicy.WarningEmailAddress));
                }
            }
            else
            {
                // Dropping back to or below the limit, as after a cycle reset, re-arms all three
                // channels.
                nixSettings.WarningLimitAlertSent = -1;
            }

            SettingsHelper.Save(nixSettings);
            SettingsRefresher.Refresh(UsageMonitorService.nixSettings);
        }
    }

    /// <summary>
    /// Check if total data usage from DB has exceeded the threshold limit and prepare the notification alert.
    /// </summary>
    /// <param name="thresholdLimit">Data usage threshold limit (in bytes)</param>
    /// <param name="sumMobileData">Data usage from DB (in bytes)</param>
    private static void CheckForThresholdLimit(long thresholdLimit, long sumMobileData)
    {
        var nixSettings = UsageMonitorService.nixSettings;
        var mobilePolicy = nixSettings.DataUsagePolicy.MobilePolicy;
        // Same state rules as the warning check, kept in the separate ThresholdLimitAlertSent
        // value so the two alerts re-arm independently.
        if (thresholdLimit != 0)
        {
            if (sumMobileData > thresholdLimit)
            {
                // The subject is built with string.Format here, while the warning subject is
                // concatenated.
                var subject = string.Format(StringResources.GetString(1050292908), nixSettings.DeviceName);
                var body = string.Format(StringResources.GetString(1050292977), nixSettings.DeviceName,
                      nixSettings.DataUsagePolicy.MobilePolicy.ThresholdLimit, UtilityClass.GetDataUnitType(nixSettings.DataUsagePolicy.MobilePolicy.ThresholdLimitTypeProp), DateTime.UtcNow.ToString(StringResources.GetString(1050311459)));
                var messageAt = DateTime.Now.ToString(StringResources.GetString(1050300266));

                if (mobilePolicy.AlertToDevice && nixSettings.ThresholdLimitAlertSent < 0)
                {
                    AlertNotifier.ShowOnDevice(subject, body, messageAt, false);
                    nixSettings.ThresholdLimitAlertSent = 0;
                }
                if (mobilePolicy.AlertToMDM && nixSettings.ThresholdLimitAlertSent < 1)
                {
                    nixSettings.ThresholdLimitAlertSent = 1;
                    AlertNotifier.SendToMdm(AlertMessageFactory.CreateMdmAlert(subject, body));
                }
                if (!string.IsNullOrWhiteSpace(mobilePolicy.EmailAddress) && nixSettings.ThresholdLimitAlertSent < 2)
                {
                    nixSettings.ThresholdLimitAlertSent = 2;
                    AlertNotifier.SendEmail(AlertMessageFactory.CreateEmailAlert(subject, body, mobilePolicy.EmailAddress));
                }
            }
            else
            {
                // Re-arms the threshold channels once usage is back at or under the limit.
                nixSettings.ThresholdLimitAlertSent = -1;
            }

            SettingsHelper.Save(nixSettings);
            SettingsRefresher.Refresh(UsageMonitorService.nixSettings);
        }
    }

    /// <summary>
    /// Returns the start and end of the cycle containing today, each end being the next cycle start
    /// minus 2 ms. Entries stay at default DateTime when no branch matches.
    /// </summary>
    private static DateTime[] GetResetDates()
    {
        var mobilePolicy = UsageMonitorService.nixSettings.DataUsagePolicy.MobilePolicy;
        var resetDateTimes = new DateTime[2];
        var currentTime = DateTime.Now;
        // Works from midnight today so all window starts fall on a day boundary.
        currentTime = currentTime.Date;

        if (mobilePolicy.DataUsageCycleProp == (int)DataUsageCycle.Monthly && mobilePolicy.DataUsageCycleDayProp >= 1 && mobilePolicy.DataUsageCycleDayProp <= 31)
        { // Reset on a fixed monthly date
            // Example: cycle day 15, today 10 March: 10 < 15 moves back to February, giving 15 Feb
            // to 15 Mar minus 2 ms. On 20 March it gives 15 Mar to 15 Apr minus 2 ms.
            if (mobilePolicy.DataUsageCycleDayProp <= 28)
            {
                if (currentTime.Day < mobilePolicy.DataUsageCycleDayProp)
                    currentTime = currentTime.AddMonths(-1);

                currentTime = new DateTime(currentTime.Year, currentTime.Month, mobilePolicy.DataUsageCycleDayProp);
                resetDateTimes[0] = currentTime;
                currentTime = currentTime.AddMonths(1);
                currentTime = currentTime.AddMilliseconds(-2);
                resetDateTimes[1] = currentTime;
            }
        }
        else if (mobilePolicy.DataUsageCycleProp == (int)DataUsageCycle.Daily)
        { // Reset on everyday at midnight.
            resetDateTimes[0] = currentTime;
            currentTime = currentTime.AddDays(1);
            currentTime = currentTime.AddMilliseconds(-2);
            resetDateTimes[1] = currentTime;
        }
        else if (mobilePolicy.DataUsageCycleProp == (int)DataUsageCycle.Weekly && mobilePolicy.DataUsageCycleDayProp >= 1 && mobilePolicy.DataUsageCycleDayProp <= 7)
        { // Reset on a fixed weekday
            // DayOfWeek counts Sunday as 0 to Saturday as 6, compared against the configured value
            // 1–7.
            var currentDay = (int)currentTime.DayOfWeek;
            if (currentDay != mobilePolicy.DataUsageCycleDayProp)
            {
                // Example: today Wednesday (3), configured Friday (5): 3 < 5 steps back a week,
                // then +2 days gives last Friday. Configured Monday (1) gives -2 days, this
                // Monday.
                if (currentDay < mobilePolicy.DataUsageCycleDayProp)
                    currentTime = currentTime.AddDays(-7);

                currentTime = currentTime.AddDays(mobilePolicy.DataUsageCycleDayProp - currentDay);
            }
            resetDateTimes[0] = currentTime;
            currentTime = currentTime.AddDays(7);
            currentTime = currentTime.AddMilliseconds(-2);
            resetDateTimes[1] = currentTime;
        }
        else if (mobilePolicy.DataUsageCycleProp == (int)DataUsageCycle.Custom)
        { // Reset on a custom date and number of days
            // DataUsageCycleDayCustom is used as the anchor of the first window, with no
            // time-of-day stripping.
            var tempDate = mobilePolicy.DataUsageCycleDayCustom;

            var tempDate2 = mobilePolicy.DataUsageCycleDayCustom;
            tempDate2 = tempDate2.AddDays(mobilePolicy.CustomNoOfDaysProp);
            tempDate2 = tempDate2.AddMilliseconds(-2);

            // Still inside the first window, so the anchor itself is the start.
            if (currentTime < tempDate2)
            {
                resetDateTimes[0] = tempDate;
                resetDateTimes[1] = tempDate2;
            }
            else
            {
                // Example: anchor 1 Jan, 10-day cycle, today 25 Jan: 24 days, 24 / 10 = 2 whole
                // cycles, so the window is 21 Jan to 31 Jan minus 2 ms.
                var noOfDays = (currentTime - tempDate).Days;
                var multiples = noOfDays / mobilePolicy.CustomNoOfDaysProp;

                tempDate = tempDate.AddDays(multiples * mobilePolicy.CustomNoOfDaysProp);
                resetDateTimes[0] = tempDate;

                tempDate = tempDate.AddDays(mobilePolicy.CustomNoOfDaysProp);
                tempDate = tempDate.AddMilliseconds(-2);
                resetDateTimes[1] = tempDate;
            }
        }

        return resetDateTimes;
    }

    private static void SaveNetworkInterfaceMacAddresses()
    {
        // A fixed query runs before the new adapter list is built.
        DBUtility.ExecuteQueryForUpdate(StringResources.GetString(1050293024), null, null);
        var macAddresses = new List<string>();
        foreach (var nwi in NetworkInterface.GetAllNetworkInterfaces())
        {
            // Loopback and tunnel adapters are excluded; all others, including ones that are down,
            // are listed.
            if (nwi.NetworkInterfaceType != NetworkInterfaceType.Loopback && nwi.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
            {
                // The type name is compared case-insensitively against a resource value to pick
                // one of two labels.
                string interfaceType = nwi.NetworkInterfaceType.ToString().Equals(StringResources.GetString(1050293308), StringComparison.InvariantCultureIgnoreCase) ? StringResources.GetString(1050307605) : StringResources.GetString(1050310257);
                string interfaceName = nwi.Description;
                // Each MAC byte is formatted with a resource format string and the pieces joined
                // with a resource separator; RecordInterfaceUsage builds the same key.
                string interfaceMac = string.Join(StringResources.GetString(1050297117), nwi.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString(StringResources.GetString(1050294883))));
                macAddresses.Add(string.Format(StringResources.GetString(1050293295), interfaceType, interfaceName, interfaceMac));
            }
        }
        string commaSeparatedMacAddress = string.Join(StringResources.GetString(1050293349), macAddresses.ToArray());
        // Single quotes are doubled because the list is inserted into the SQL text as a literal
        // rather than as a parameter.
        DBUtility.ExecuteQueryForUpdate(string.Format(StringResources.GetString(1050293335), commaSeparatedMacAddress.Replace("'", "''")), null, null);
    }

    private static DataUsageModel GetDataUsage(DataUsageModel dataUsageInfo, NetworkInterface nwi)
    {
        // These are cumulative counters since the adapter's statistics last reset, not per-call
        // amounts.
        var currentTotalSent = nwi.GetIPv4Statistics().BytesSent;
        var currentTotalReceived = nwi.GetIPv4Statistics().BytesReceived;
        var totalSent = 0L;
        var totalReceived = 0L;

        // With no stored row, both deltas stay 0 and only the current totals are returned as the
        // new baseline.
        if (dataUsageInfo != null)
        { // There already exists an entry for this adapter in the DB
            if (dataUsageInfo.TotalSent <= currentTotalSent && dataUsageInfo.TotalReceived <= currentTotalReceived)
            { // Bytes sent/received totals have not been restarted since the last usage log recorded, therefore it can continue.
                // Example: stored sent 1,000, current 1,500 gives a delta of 500.
                totalSent = currentTotalSent - dataUsageInfo.TotalSent;
                totalReceived = currentTotalReceived - dataUsageInfo.TotalReceived;
            }
            else
            { // Bytes sent/received totals is already less than the data usage recorded/last usage, therefore it has been restarted.
                // If either counter went backwards, the whole current reading counts as new usage
                // since the reset.
                totalSent = currentTotalSent;
                totalReceived = currentTotalReceived;
            }
        }

        var dataUsage = new DataUsageModel(totalSent, totalReceived, currentTotalSent, currentTotalReceived);
        return dataUsage;
    }

    /// <summary>
    /// Update bytes sent, bytes received totals of the network interface.
    /// </summary>
    /// <param name="usage">Data usage</param>
    /// <param name="interfaceMac">MAC address of network interface</param>
    private static void InsertNetworkInterfaceInformation(DataUsageModel usage, string interfaceMac)
    {
        // Stores the cumulative totals, not the deltas, so the next GetDataUsage call measures
        // from this reading.
        DBUtility.ExecuteQueryForUpdate(StringResources.GetString(1050293606),
            new string[] { StringResources.GetString(1050293832), StringResources.GetString(1050293933), StringResources.GetString(1050296249) }, new string[] { usage.TotalSent.ToString(), usage.TotalReceived.ToString(), interfaceMac });
    }

    /// <summary>
    /// Get data usage of Mobile since date reset date.
    /// </summary>
    /// <param name="startDateTime">Start date and time of current data usage cycle</param>
    /// <param name="endDateTime">End date and time of current data usage cycle</param>
    /// <returns>Data usage (in bytes)</returns>
    private static long GetSumMobileDataFromDb(DateTime startDateTime, DateTime endDateTime)
    {
        // Both window ends use the same format string as the stored times, so the query's range
        // test works on the formatted text.
        string startTime = startDateTime.ToString(StringResources.GetString(1050311459));
        string endTime = endDateTime.ToString(StringResources.GetString(1050311459));
        // The summary reader yields a model whose TotalMobileData holds the first column of the
        // first row.
        var sumMobileData = (DBUtility.ExecuteQuery(StringResources.GetString(1050293902),
                new string[] { StringResources.GetString(1050294156), StringResources.GetString(1050294251) }, new string[] { startTime, endTime }, dataUsageResult => { return GetDataUsageSummary(dataUsageResult); }) as DataUsageModel).TotalMobileData;
        return sumMobileData;
    }

    // Datausage model
    private static object GetDataUsageSummary(SQLiteDataReader sqlRes)
    {
        DataUsageModel dataUsageModel = null;
        // With no rows the method returns null.
        if (sqlRes.HasRows && sqlRes.Read())
        {
            try
            {
                // The model is created before the read, so a read failure leaves a model with
                // TotalMobileData unset rather than null.
                dataUsageModel = new DataUsageModel();
                dataUsageModel.TotalMobileData = sqlRes.GetInt64(0);
            }
            catch (Exception)
            {
            }
            finally
            {
                sqlRes.Close();
            }
        }
        return dataUsageModel;
    }

    // Datausage model
    private static object GetDataUsageInfo(SQLiteDataReader sqlRes)
    {
        DataUsageModel dataUsageModel = null;
        if (sqlRes.HasRows && sqlRes.Read())
        {
            try
            {
                dataUsageModel = new DataUsageModel();
                // Columns by position: interface id, stored sent total, stored received total,
                // start time, sync flag.
                dataUsageModel.InterfaceId = sqlRes.GetInt32(0);
                dataUsageModel.TotalSent = sqlRes.GetInt64(1);
                dataUsageModel.TotalReceived = sqlRes.GetInt64(2);
                dataUsageModel.StartTime = sqlRes.GetString(3);
                // If any column read throws, the partly filled model is still returned.
                dataUsageModel.Sync = sqlRes.GetInt32(4);
            }
            catch (Exception)
            {
            }
            finally
            {
                sqlRes.Close();
            }
        }
        return dataUsageModel;
    }
}
