using System.Xml.Linq;

/// <summary>
/// Builds the XML of the messages sent to the server. XElement escapes the text it is given.
/// </summary>
public static class AlertMessageFactory
{
    /// <summary>
    /// The job that uploads one usage record (json) of the device named by requestData.
    /// </summary>
    public static string ll(string requestData, string json)
    {
        return new XElement("DataUsage", new XElement("DeviceName", requestData), new XElement("Usage", json)).ToString();
    }

    /// <summary>
    /// An alert shown on the MDM console.
    /// </summary>
    public static string lm(string subject, string body)
    {
        return new XElement("MDMAlert", new XElement("Subject", subject), new XElement("Body", body)).ToString();
    }

    /// <summary>
    /// A request that the server e-mails the alert to email.
    /// </summary>
    public static string lo(string subject, string body, string email)
    {
        return new XElement("EmailAlert", new XElement("EmailAddress", email), new XElement("Subject", subject), new XElement("Body", body)).ToString();
    }
}
