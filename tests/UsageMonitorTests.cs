/*
 * Runs the service's parts against a loopback HttpListener that acts as the server, in a fresh
 * temporary working directory. JobScheduler's background worker posts the jobs, so ReceiveBody
 * waits for the request rather than for the call that queued it.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Xml.Linq;
using SQLiteUtility;
using Utility.Settings;
using Xunit;

public class UsageMonitorTests : IDisposable
{
    private readonly string m_previousDirectory = Environment.CurrentDirectory;
    private readonly HttpListener m_server = new HttpListener();

    public UsageMonitorTests()
    {
        // DataUsage.db, Settings.xml and UsageMonitor.log are relative paths, so each test gets
        // its own copies here.
        Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        // Port 0 lets the system pick a free port. It is released at once so that HttpListener can
        // take it.
        var port = new TcpListener(IPAddress.Loopback, 0);
        port.Start();
        var serverUrl = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
        port.Stop();
        m_server.Prefixes.Add(serverUrl);
        m_server.Start();
        // The job worker reads ServerUrl at each post, so replacing the live settings sends jobs
        // to this test's listener.
        UsageMonitorService.nixSettings = new NixSettings { DeviceName = "Laptop-01", ServerUrl = serverUrl };
    }

    public void Dispose()
    {
        m_server.Close();
        Environment.CurrentDirectory = m_previousDirectory;
    }

    /// <summary>
    /// The body of the next request that reaches the test's server.
    /// </summary>
    private string ReceiveBody()
    {
        var context = m_server.GetContextAsync();
        // The post happens on another thread, so this waits up to ten seconds for it.
        Assert.True(context.Wait(10000), "nothing reached the server");
        using (var reader = new StreamReader(context.Result.Request.InputStream))
        {
            var body = reader.ReadToEnd();
            // Closing the response ends the client's upload, which lets the worker move on to its
            // next job.
            context.Result.Response.Close();
            return body;
        }
    }

    [Fact]
    public void EnqueuedJobReachesTheServerAndBlankOnesAreDropped()
    {
        // The test expects the blank job to be dropped, so the first body received is the second
        // job.
        DataUsageTracker.EnqueueJob(" ");
        DataUsageTracker.EnqueueJob("<DataUsage>1</DataUsage>");

        Assert.Equal("<DataUsage>1</DataUsage>", ReceiveBody());
    }

    [Fact]
    public void EmailAlertReachesTheServerEscaped()
    {
        AlertNotifier.SendEmail(AlertMessageFactory.CreateEmailAlert("Limit <reached>", "2 GB & more", "admin@example.com"));

        var body = ReceiveBody();
        // XElement escapes markup characters, so the raw body holds entities while the parsed
        // values equal the original text.
        Assert.Contains("Limit &lt;reached&gt;", body);
        var alert = XElement.Parse(body);
        Assert.Contains(alert.Elements(), e => e.Value == "admin@example.com");
        Assert.Contains(alert.Elements(), e => e.Value == "Limit <reached>");
        Assert.Contains(alert.Elements(), e => e.Value == "2 GB & more");
    }

    [Fact]
    public void QueryWithParametersReadsWhatAStatementWrote()
    {
        DBUtility.ExecuteQueryForUpdate("CREATE TABLE usage (mac TEXT, sent INTEGER)", null, null);
        // The value is bound as text. SQLite's INTEGER affinity stores 1500 as an integer, which
        // GetInt64 then reads.
        DBUtility.ExecuteQueryForUpdate("INSERT INTO usage (mac, sent) VALUES (@mac, @sent)", new[] { "@mac", "@sent" }, new[] { "00-1A-2B", "1500" });

        // The callback must copy the value out while the reader is open, because the reader and
        // connection are disposed once it returns.
        var sent = DBUtility.ExecuteQuery("SELECT sent FROM usage WHERE mac = @mac", new[] { "@mac" }, new[] { "00-1A-2B" },
            reader => { reader.Read(); return reader.GetInt64(0); });

        Assert.Equal(1500L, sent);
    }

    [Fact]
    public void MobilePolicyWithoutAValidCycleIsLeftAlone()
    {
        var settings = UsageMonitorService.nixSettings;
        // 4 matches no DataUsageCycle value. No Settings.xml afterwards means nothing was saved.
        settings.DataUsagePolicy.MobilePolicy.DataUsageCycle = "4";

        DataUsageTracker.ApplyMobilePolicy();

        Assert.Same(settings, UsageMonitorService.nixSettings);
        Assert.False(File.Exists("Settings.xml"));
    }

    [Fact]
    public void CustomCycleWindowIsTheOneThatHoldsToday()
    {
        var policy = UsageMonitorService.nixSettings.DataUsagePolicy.MobilePolicy;
        // A 10-day period starting 24 days ago gives the windows start to start+10, start+10 to
        // start+20, then start+20 to start+30. Today is day 24, so it falls in the last of these.
        var start = DateTime.Today.AddDays(-24);
        policy.DataUsageCycle = "3";
        policy.DataUsageCycleDay = start.ToString("M-d-yyyy");
        policy.CustomNoOfDays = "10";

        var window = (DateTime[])typeof(DataUsageTracker).GetMethod("GetResetDates", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

        Assert.Equal(start.AddDays(20), window[0]);
        Assert.Equal(start.AddDays(30).AddMilliseconds(-2), window[1]);
    }

    [Fact]
    public void ServiceStartsWithItsSettingsAndLogsWhatFails()
    {
        SettingsHelper.Save(new NixSettings { DeviceName = "FromFile" });
        var service = new UsageMonitorService();
        var onStart = typeof(UsageMonitorService).GetMethod("OnStart", BindingFlags.NonPublic | BindingFlags.Instance);
        onStart.Invoke(service, new object[] { new string[0] });
        // InitializeInterfaces needs StringResources, whose lookups throw. OnStart logs the
        // failure, so it is the first log line.
        var lines = LoggerTests.WaitForLines("UsageMonitor.log", 1);
        typeof(UsageMonitorService).GetMethod("OnStop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, null);

        Assert.Equal("FromFile", UsageMonitorService.nixSettings.DeviceName);
        Assert.Contains("string table is not part of this source", lines[0]);
    }
}
