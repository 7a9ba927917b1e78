namespace Utility.Model
{
    /// <summary>
    /// Uses public fields, not properties, so binding that reads properties alone will not see
    /// them.
    /// </summary>
    public class JobInfo
    {
        /// <summary>
        /// A new job always begins as SCHEDULED. The other fields stay at their defaults until the
        /// caller sets them.
        /// </summary>
        public JobInfo()
        {
            jobStatus = Enums.JobStatus.SCHEDULED;
        }
        /// <summary>
        /// job's id
        /// </summary>
        public string jobId;

        /// <summary>
        /// job's xml that need to be deployed
        /// </summary>
        public string jobXml;

        /// <summary>
        /// job's type
        /// </summary>
        public Enums.JobType jobType;

        /// <summary>
        /// job's status
        /// </summary>
        public Enums.JobStatus jobStatus;

        /// <summary>
        /// Name of the job to be deployed
        /// </summary>
        public Enums.JobName jobName;
    }
}
