using System;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using System.Timers;
using LoggerdotNET;
using Utility.Settings;

/// <summary>
/// The usage monitor service. Its log, settings and database live in the working directory.
/// </summary>
public class UsageMonitorService : ServiceBase
{
    private const double PassIntervalMilliseconds = 60000;

    /// <summary>
    /// The live settings.
    /// </summary>
    public static NixSettings nixSettings;

    private Timer m_timer;

    public UsageMonitorService()
    {
        ServiceName = "UsageMonitorService";
    }

    protected override void OnStart(string[] args)
    {
        Logger.SetFileStoreLogPath("UsageMonitor.log");
        nixSettings = SettingsHelper.Load();
        try
        {
            DataUsageTracker.InitializeInterfaces();
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }

        m_timer = new Timer(PassIntervalMilliseconds);
        m_timer.Elapsed += OnPass;
        m_timer.Start();
    }

    protected override void OnStop()
    {
        m_timer.Stop();
    }

    /// <summary>
    /// Records each adapter's usage, then applies the mobile policy, uploads the history and
    /// purges old rows. A failure is logged and the next pass runs as usual.
    /// </summary>
    private void OnPass(object sender, ElapsedEventArgs e)
    {
        if (!nixSettings.DataUsagePolicy.MobilePolicy.EnableDataUsage)
            return;

        try
        {
            foreach (var nwi in NetworkInterface.GetAllNetworkInterfaces())
            {
                // The same adapters that SaveNetworkInterfaceMacAddresses records.
                if (nwi.NetworkInterfaceType != NetworkInterfaceType.Loopback && nwi.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                    DataUsageTracker.RecordInterfaceUsage(nwi);
            }
            DataUsageTracker.ApplyMobilePolicy();
            DataUsageTracker.UploadUsageHistory(nixSettings.DeviceName);
            DataUsageTracker.PurgeOldUsage();
        }
        catch (Exception ex)
        {
            Logger.LogException(ex);
        }
    }
}
