using Utility.Settings;

public static class SettingsRefresher
{
    /// <summary>
    /// Makes the given settings the ones the service works with.
    /// </summary>
    public static void Refresh(NixSettings settings)
    {
        UsageMonitorService.nixSettings = settings;
    }
}
