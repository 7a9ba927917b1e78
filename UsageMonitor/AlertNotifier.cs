using LoggerdotNET;

public static class AlertNotifier
{
    /// <summary>
    /// Shows the alert on the device by writing it to the device log. The flag is not read here.
    /// </summary>
    public static void ShowOnDevice(string subject, string body, string messageAt, bool flag)
    {
        Logger.LogMessage(messageAt + " " + subject + ": " + body);
    }

    /// <summary>
    /// Hands an alert for the MDM console to the server.
    /// </summary>
    public static void SendToMdm(string message)
    {
        DataUsageTracker.EnqueueJob(message);
    }

    /// <summary>
    /// Hands an e-mail alert request to the server.
    /// </summary>
    public static void SendEmail(string message)
    {
        DataUsageTracker.EnqueueJob(message);
    }
}
