using Utility.Settings;

public static class SettingsRefresher
{
    /// <summary>
    /// Makes the given settings the ones the service works with.
    /// </summary>
    public static void aqx(NixSettings settings)
    {
        UsageMonitorService.xn = settings;
    }
}
