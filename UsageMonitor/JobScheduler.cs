using System;
using System.Net;
using System.Text;
using System.Threading;
using LoggerdotNET;
using Utility.Model;

/// <summary>
/// Queues jobs for the server. One background worker posts each job's XML, in order, to the
/// settings' ServerUrl; a post that fails is logged and the job dropped.
/// </summary>
public static class JobScheduler
{
    private static readonly BlockingQueue<JobInfo> s_jobs = new BlockingQueue<JobInfo>(100);

    static JobScheduler()
    {
        var worker = new Thread(PostJobs) { IsBackground = true, Name = "JobScheduler" };
        worker.Start();
    }

    /// <summary>
    /// The flag is not read here.
    /// </summary>
    public static void ScheduleJob(JobInfo job, bool flag)
    {
        s_jobs.Enqueue(job);
    }

    private static void PostJobs()
    {
        while (true)
        {
            var job = s_jobs.Dequeue();
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                    client.UploadString(UsageMonitorService.nixSettings.ServerUrl, job.jobXml);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }
    }
}
