using System.Xml.Linq;

/// <summary>
/// Builds the XML of the messages sent to the server. XElement escapes the text it is given.
/// </summary>
public static class AlertMessageFactory
{
    /// <summary>
    /// The job that uploads one usage record (json) of the device named deviceName.
    /// </summary>
    public static string CreateDataUsageJob(string deviceName, string json)
    {
        return new XElement("DataUsage", new XElement("DeviceName", deviceName), new XElement("Usage", json)).ToString();
    }

    /// <summary>
    /// An alert shown on the MDM console.
    /// </summary>
    public static string CreateMdmAlert(string subject, string body)
    {
        return new XElement("MDMAlert", new XElement("Subject", subject), new XElement("Body", body)).ToString();
    }

    /// <summary>
    /// A request that the server e-mails the alert to email.
    /// </summary>
    public static string CreateEmailAlert(string subject, string body, string email)
    {
        return new XElement("EmailAlert", new XElement("EmailAddress", email), new XElement("Subject", subject), new XElement("Body", body)).ToString();
    }
}
