namespace Utility.Enums
{
    public enum JobStatus
    {
        SCHEDULED,
        NotDone
    }

    public enum JobType
    {
        Client
    }

    public enum JobName
    {
        DataUsage
    }

    public enum InterfaceType
    {
    }

    public enum RSPermission
    {
    }

    public enum WifiSecurityType
    {
    }

    /// <summary>
    /// The values are the ones a policy's DataUsageCycle holds as text.
    /// </summary>
    public enum DataUsageCycle
    {
        Monthly = 0,
        Weekly = 1,
        Daily = 2,
        Custom = 3
    }

    /// <summary>
    /// The values are the ones a policy's limit types hold as text.
    /// </summary>
    public enum DataUnit
    {
        MB,
        GB
    }
}
