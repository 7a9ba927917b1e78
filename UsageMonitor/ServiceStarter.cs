/*
 * Windows service entry point that hands UsageMonitorService to the service control manager.
 */
using System.ServiceProcess;

static class ServiceStarter
{
    static void Main()
    {
        ServiceBase[] ServicesToRun;
        ServicesToRun = new ServiceBase[]
        {
            new UsageMonitorService()
        };
        ServiceBase.Run(ServicesToRun);
    }
}
