/*
 * Reads policy and proxy models from XML fragments and round-trips the settings file. Each test
 * works in a fresh temporary directory, where Settings.xml lands, and restores the thread culture
 * that one theory changes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using Utility.Model;
using Utility.Settings;
using Xunit;

public class UtilityTests : IDisposable
{
    private readonly string m_previousDirectory = Environment.CurrentDirectory;
    private readonly CultureInfo m_previousCulture = Thread.CurrentThread.CurrentCulture;

    public UtilityTests()
    {
        Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = m_previousDirectory;
        Thread.CurrentThread.CurrentCulture = m_previousCulture;
    }

    private static T Read<T>(string xml)
    {
        return (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
    }

    private static MobilePolicyModel ReadMobilePolicy(string mobilePolicyXml)
    {
        // Wraps the fragment in the DataUsagePolicy and MobilePolicy elements that the serializer
        // expects.
        return Read<DataUsagePolicyModel>("<DataUsagePolicy><MobilePolicy>" + mobilePolicyXml + "</MobilePolicy></DataUsagePolicy>").MobilePolicy;
    }

    /// <summary>
    /// 500 MB is 500 × 1024 × 1024 = 524288000 bytes, and 1.5 GB is 1.5 × 1024³ = 1610612736. An
    /// empty limit gives 0, and so does unit 5, which is no DataUnit. The de-DE row expects "1.5"
    /// to read the same under a comma-decimal culture.
    /// </summary>
    [Theory]
    [InlineData("500", "0", 524288000L)]
    [InlineData("1.5", "1", 1610612736L)]
    [InlineData("", "1", 0L)]
    [InlineData("500", "5", 0L)]
    [InlineData("1.5", "1", 1610612736L, "de-DE")]
    public void LimitsAreReadInBytes(string limit, string unit, long bytes, string culture = "")
    {
        // An empty name gives the invariant culture.
        Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
        var policy = ReadMobilePolicy("<WarningLimit>" + limit + "</WarningLimit><WarningLimitType>" + unit + "</WarningLimitType>"
            + "<ThresholdLimit>" + limit + "</ThresholdLimit><ThresholdLimitType>" + unit + "</ThresholdLimitType>");

        Assert.Equal(bytes, policy.WarningLimitProp);
        Assert.Equal(bytes, policy.ThresholdLimitProp);
    }

    /// <summary>
    /// Cycle 1 (weekly) reads the day as 3, while cycle 2 (daily) leaves it at 0. EnableDataUsage
    /// is expected true even though the XML omits it.
    /// </summary>
    [Theory]
    [InlineData("1", 3)]
    [InlineData("2", 0)]
    public void CycleDayIsReadOnlyForMonthlyAndWeeklyCycles(string cycle, int day)
    {
        var policy = ReadMobilePolicy("<DataUsageCycle>" + cycle + "</DataUsageCycle><DataUsageCycleDay>3</DataUsageCycleDay>");

        Assert.Equal(day, policy.DataUsageCycleDayProp);
        Assert.True(policy.EnableDataUsage);
    }

    [Fact]
    public void CustomCycleDateIsReadAsMonthDayYear()
    {
        // The date is month first, so 3-7-2024 is 7 March 2024.
        var policy = ReadMobilePolicy("<DataUsageCycle>3</DataUsageCycle><DataUsageCycleDay>3-7-2024</DataUsageCycleDay>");

        Assert.Equal(new DateTime(2024, 3, 7), policy.DataUsageCycleDayCustom);
    }

    /// <summary>
    /// Any text other than a case-insensitive "true" is expected to read as false rather than
    /// throw.
    /// </summary>
    [Theory]
    [InlineData("TRUE", true)]
    [InlineData("maybe", false)]
    public void ProxyEnabledIsReadCaseInsensitively(string text, bool enabled)
    {
        var proxy = Read<ProxySettingsModel>("<ProxySettings><ProxyEnabled>" + text + "</ProxyEnabled></ProxySettings>");

        Assert.Equal(enabled, proxy.ProxyEnabled);
    }

    [Fact]
    public void SavedSettingsLoadAgain()
    {
        // No file exists yet, so Load returns the defaults: -1 for both alert levels.
        var settings = SettingsHelper.Load();
        Assert.Equal(-1, settings.WarningLimitAlertSent);
        Assert.Equal(-1, settings.ThresholdLimitAlertSent);

        settings.DeviceName = "Laptop-01";
        settings.WarningLimitAlertSent = 1;
        settings.ThresholdLimitAlertSent = 2;
        settings.DataUsagePolicy.MobilePolicy.WarningLimit = "1.5";
        settings.DataUsagePolicy.MobilePolicy.WarningLimitType = "1";
        SettingsHelper.Save(settings);

        var loaded = SettingsHelper.Load();
        Assert.Equal("Laptop-01", loaded.DeviceName);
        Assert.Equal(1, loaded.WarningLimitAlertSent);
        Assert.Equal(2, loaded.ThresholdLimitAlertSent);
        // 1.5 with unit 1 (GB) survives the round trip as 1610612736 bytes.
        Assert.Equal(1610612736L, loaded.DataUsagePolicy.MobilePolicy.WarningLimitProp);
    }
}
